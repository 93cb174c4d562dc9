/*
 * A TextBox subclass that carries extra per-field settings as plain properties. The setters only
 * store values and the getters return them, so nothing in this class formats text or validates
 * input. The constructor sets the control's name through InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace My_collection {
	public class XcTextBox : TextBox {
		private string fieldtype;
		private string username;
		private bool thousandseparated;
		private int Decimal;
		private string Format;
		private string fieldsubtype;
		/// <summary>
		/// Starts null, so Dispose skips it unless it is assigned.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public string XcFieldType {
			get {
				return this.fieldtype;
			}
			set {
				this.fieldtype = value;
			}
		}

		public string XcUserName {
			get {
				return this.username;
			}
			set {
				this.username = value;
			}
		}

		public bool XcThousandSeparated {
			get {
				return this.thousandseparated;
			}
			set {
				this.thousandseparated = value;
			}
		}

		/// <summary>
		/// Any int is accepted, with no range check.
		/// </summary>
		public int XcDecimal {
			get {
				return this.Decimal;
			}
			set {
				this.Decimal = value;
			}
		}

		public string XcFormat {
			get {
				return this.Format;
			}
			set {
				this.Format = value;
			}
		}

		public string XcFieldSubType {
			get {
				return this.fieldsubtype;
			}
			set {
				this.fieldsubtype = value;
			}
		}

		public XcTextBox() {
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe) {
			base.OnPaint(pe);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Called only from the constructor.
		/// </summary>
		private void InitializeComponent() {
			// XcTextBox
			this.Name = "XcTextBox";
		}
	}
}
