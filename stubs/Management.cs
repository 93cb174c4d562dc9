// Stand-in for WMI (System.Management), which Mono lacks: answers the one query this program makes,
// Win32_Processor's ProcessorId, with a stable id of this machine taken from /etc/machine-id.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace System.Management
{
	public class ManagementClass
	{
		string path;

		public ManagementClass(string path) { this.path = path; }

		public ManagementObjectCollection GetInstances()
		{
			// Any path but Win32_Processor throws here, where WMI would return that class's
			// instances, and the one instance has only ProcessorId.
			if (path != "Win32_Processor")
				throw new NotImplementedException(path);
			string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim()
				: BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "");
			var cpu = new ManagementObject();
			cpu.Properties.Add("ProcessorId", id.Substring(0, 16).ToUpperInvariant());
			return new ManagementObjectCollection { cpu };
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>
	{
	}

	public class ManagementObject
	{
		public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
	}

	public class PropertyDataCollection
	{
		Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

		public PropertyData this[string name] => items[name];
		internal void Add(string name, object value) { items[name] = new PropertyData { Value = value }; }
	}

	public class PropertyData
	{
		public object Value { get; internal set; }
	}
}
