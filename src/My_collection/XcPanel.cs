/*
 * Declares a Panel subclass that adds no members or behavior.
 */
using System.Windows.Forms;

namespace My_collection
{	
	public class XcPanel : System.Windows.Forms.Panel
	{
		public XcPanel() 
		{
		}
	}
}
