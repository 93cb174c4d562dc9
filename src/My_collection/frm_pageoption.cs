/*
 * Lets the user pick one of twelve fixed page sizes from radio buttons in a dockable tool window
 * and applies the choice to the container form's panel. Each button's CheckedChanged handler
 * passes the size in millimetres to changePageSize. That method resizes Cont.pnlPrincipal in
 * screen pixels, redraws the grid and margin, stores the size and checks the matching button. Cont
 * and Tools must be assigned before any button changes state, because the handlers and
 * changePageSize use them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace My_collection
{
	public class frm_pageoption : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		/// <summary>
		/// Last page size applied, in millimetres; changePageSize writes it through the properties.
		/// </summary>
		double pagesizewidth;
		double pagesizeheight;
		/// <summary>
		/// Container form whose panel changePageSize resizes and redraws; it must be set before any
		/// size is applied.
		/// </summary>
		frm_container cont;
		/// <summary>
		/// Only while its lblCollection holds text does a size change update the container's
		/// alterado flag.
		/// </summary>
		frm_tools tools;

		public double PageSizeWidth {
			get { return pagesizewidth; }
			set { pagesizewidth = value; }
		}
		public double PageSizeHeight {
			get { return pagesizeheight; }
			set { pagesizeheight = value; }
		}
		public frm_container Cont
		{
			get { return cont; }
			set { cont = value; }
		}
		public frm_tools Tools
		{
			get { return tools; }
			set { tools = value; }
		}
		System.ComponentModel.IContainer components;

		public frm_pageoption()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// CheckedChanged fires on the button being cleared and on the one being selected. The
		/// Checked test lets only the selected one apply its size. Every handler below follows this
		/// pattern with its own size, and assigns Cont.deveGuardar(true) to Cont.alterado only
		/// while Tools.lblCollection has text.
		/// </summary>
		private void RbPageSizeA4CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeA4.Checked) {
				this.changePageSize(210.0, 297.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}

		}
		void RbPageSizeA3CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeA3.Checked) {
				this.changePageSize(297.0, 420.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSizeA6CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeA6.Checked) {
				this.changePageSize(105.0, 148.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSizeA5CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeA5.Checked) {
				this.changePageSize(148.0, 210.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSizeB4CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeB4.Checked) {
				this.changePageSize(257.0, 364.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSizeB5CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeB5.Checked == true) {
				this.changePageSize(182.0, 257.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSizeA2CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeA2.Checked) {
				this.changePageSize(420.0, 594.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSizeB3CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizeB3.Checked) {
				this.changePageSize(364.0, 515.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSize0913CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSize0913.Checked) {
				this.changePageSize(90.0, 130.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSize1320CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSize1320.Checked) {
				this.changePageSize(130.0, 200.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSize2025CheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSize2025.Checked) {
				this.changePageSize(200.0, 250.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		void RbPageSizewideCheckedChanged(object sender, EventArgs e)
		{
			if (rbPageSizewide.Checked) {
				this.changePageSize(102.0, 181.0);
				if (Tools.lblCollection.Text.Length > 0)
                	Cont.alterado = Cont.deveGuardar(true);
			}
		}
		/// <summary>
		/// Converts millimetres to pixels as mm / 25.4 * DPI. For A4 at 96 DPI, 210 mm gives 793.7,
		/// rounded to 794 pixels, and 297 mm gives 1122.5, rounded to 1123.
		/// </summary>
		public void changePageSize( double width, double height)
		{
			// The Graphics of this form supplies the horizontal and vertical DPI, and it is
			// disposed once both have been used.
			Graphics dpi = this.CreateGraphics();
			double widthPixels = width / 25.4 * dpi.DpiX;
			double heightPixels = height / 25.4 * dpi.DpiY;
			Cont.pnlPrincipal.Width = Convert.ToInt32( widthPixels);
			Cont.pnlPrincipal.Height = Convert.ToInt32(heightPixels);
			// The grid and margin are redrawn after the resize so they follow the new panel size.
			Cont.drawgrid();
			Cont.drawmargem();
			dpi.Dispose();
			this.PageSizeWidth = width;
			this.PageSizeHeight = height;

			// Checks the button whose size matches exactly, and a size with no match leaves the
			// current selection as it is. If the matching button was not checked yet, checking it
			// raises its handler, which calls this method again with the same size. On that second
			// call the button is already checked, so no further event follows.
			if (width == 210 && height == 297) {
				rbPageSizeA4.Checked = true;
			}
			if (width == 297 && height == 420) {
				rbPageSizeA3.Checked = true;
			}
			if (width == 105 && height == 148) {
				rbPageSizeA6.Checked = true;
			}
			if (width == 148 && height == 210) {
				rbPageSizeA5.Checked = true;
			}
			if (width == 257 && height == 364) {
				rbPageSizeB4.Checked = true;
			}
			if (width == 182 && height == 257) {
				rbPageSizeB5.Checked = true;
			}
			if (width == 420 && height == 594) {
				rbPageSizeA2.Checked = true;
			}
			if (width == 364 && height == 515) {
				rbPageSizeB3.Checked = true;
			}
			if (width == 90 && height == 130) {
				rbPageSize0913.Checked = true;
			}
			if (width == 130 && height == 200) {
				rbPageSize1320.Checked = true;
			}
			if (width == 200 && height == 250) {
				rbPageSize2025.Checked = true;
			}
			if (width == 102 && height == 181) {
				rbPageSizewide.Checked = true;
			}

		}
		
		/// <summary>
		/// Disposes the designer components before the base DockContent disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the twelve buttons in one column about 30 pixels apart and wires each to its own
		/// handler. They share one parent, so checking one clears the others.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_pageoption));
			this.rbPageSizeA4 = new System.Windows.Forms.RadioButton();
			this.rbPageSizeA3 = new System.Windows.Forms.RadioButton();
			this.rbPageSizeA6 = new System.Windows.Forms.RadioButton();
			this.rbPageSizeA5 = new System.Windows.Forms.RadioButton();
			this.rbPageSizeB4 = new System.Windows.Forms.RadioButton();
			this.rbPageSizeB5 = new System.Windows.Forms.RadioButton();
			this.rbPageSizeA2 = new System.Windows.Forms.RadioButton();
			this.rbPageSizeB3 = new System.Windows.Forms.RadioButton();
			this.rbPageSize0913 = new System.Windows.Forms.RadioButton();
			this.rbPageSize1320 = new System.Windows.Forms.RadioButton();
			this.rbPageSize2025 = new System.Windows.Forms.RadioButton();
			this.rbPageSizewide = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			this.rbPageSizeA4.Location = new System.Drawing.Point(12, 13);
			this.rbPageSizeA4.Name = "rbPageSizeA4";
			this.rbPageSizeA4.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeA4.TabIndex = 0;
			this.rbPageSizeA4.TabStop = true;
			this.rbPageSizeA4.Text = "A4 297 x 210 mm";
			this.rbPageSizeA4.UseVisualStyleBackColor = true;
			this.rbPageSizeA4.CheckedChanged += new System.EventHandler(this.RbPageSizeA4CheckedChanged);
			this.rbPageSizeA3.Location = new System.Drawing.Point(12, 44);
			this.rbPageSizeA3.Name = "rbPageSizeA3";
			this.rbPageSizeA3.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeA3.TabIndex = 1;
			this.rbPageSizeA3.TabStop = true;
			this.rbPageSizeA3.Text = "A3 297 x 420 mm";
			this.rbPageSizeA3.UseVisualStyleBackColor = true;
			this.rbPageSizeA3.CheckedChanged += new System.EventHandler(this.RbPageSizeA3CheckedChanged);
			this.rbPageSizeA6.Location = new System.Drawing.Point(12, 75);
			this.rbPageSizeA6.Name = "rbPageSizeA6";
			this.rbPageSizeA6.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeA6.TabIndex = 2;
			this.rbPageSizeA6.TabStop = true;
			this.rbPageSizeA6.Text = "A6 105 x 148 mm";
			this.rbPageSizeA6.UseVisualStyleBackColor = true;
			this.rbPageSizeA6.CheckedChanged += new System.EventHandler(this.RbPageSizeA6CheckedChanged);
			this.rbPageSizeA5.Location = new System.Drawing.Point(12, 105);
			this.rbPageSizeA5.Name = "rbPageSizeA5";
			this.rbPageSizeA5.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeA5.TabIndex = 3;
			this.rbPageSizeA5.TabStop = true;
			this.rbPageSizeA5.Text = "A5 148 x 210 mm";
			this.rbPageSizeA5.UseVisualStyleBackColor = true;
			this.rbPageSizeA5.CheckedChanged += new System.EventHandler(this.RbPageSizeA5CheckedChanged);
			this.rbPageSizeB4.Location = new System.Drawing.Point(12, 135);
			this.rbPageSizeB4.Name = "rbPageSizeB4";
			this.rbPageSizeB4.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeB4.TabIndex = 4;
			this.rbPageSizeB4.TabStop = true;
			this.rbPageSizeB4.Text = "B4 257 x 364 mm";
			this.rbPageSizeB4.UseVisualStyleBackColor = true;
			this.rbPageSizeB4.CheckedChanged += new System.EventHandler(this.RbPageSizeB4CheckedChanged);
			this.rbPageSizeB5.Location = new System.Drawing.Point(12, 165);
			this.rbPageSizeB5.Name = "rbPageSizeB5";
			this.rbPageSizeB5.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeB5.TabIndex = 5;
			this.rbPageSizeB5.TabStop = true;
			this.rbPageSizeB5.Text = "B5 182 x 257 mm";
			this.rbPageSizeB5.UseVisualStyleBackColor = true;
			this.rbPageSizeB5.CheckedChanged += new System.EventHandler(this.RbPageSizeB5CheckedChanged);
			this.rbPageSizeA2.Location = new System.Drawing.Point(12, 195);
			this.rbPageSizeA2.Name = "rbPageSizeA2";
			this.rbPageSizeA2.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeA2.TabIndex = 6;
			this.rbPageSizeA2.TabStop = true;
			this.rbPageSizeA2.Text = "A2 420 x 594 mm";
			this.rbPageSizeA2.UseVisualStyleBackColor = true;
			this.rbPageSizeA2.CheckedChanged += new System.EventHandler(this.RbPageSizeA2CheckedChanged);
			this.rbPageSizeB3.Location = new System.Drawing.Point(12, 225);
			this.rbPageSizeB3.Name = "rbPageSizeB3";
			this.rbPageSizeB3.Size = new System.Drawing.Size(134, 24);
			this.rbPageSizeB3.TabIndex = 7;
			this.rbPageSizeB3.TabStop = true;
			this.rbPageSizeB3.Text = "B3 364 x 515 mm";
			this.rbPageSizeB3.UseVisualStyleBackColor = true;
			this.rbPageSizeB3.CheckedChanged += new System.EventHandler(this.RbPageSizeB3CheckedChanged);
			this.rbPageSize0913.Location = new System.Drawing.Point(12, 255);
			this.rbPageSize0913.Name = "rbPageSize0913";
			this.rbPageSize0913.Size = new System.Drawing.Size(134, 24);
			this.rbPageSize0913.TabIndex = 8;
			this.rbPageSize0913.TabStop = true;
			this.rbPageSize0913.Text = "9 x 13 cm (3.5 x 5\")";
			this.rbPageSize0913.UseVisualStyleBackColor = true;
			this.rbPageSize0913.CheckedChanged += new System.EventHandler(this.RbPageSize0913CheckedChanged);
			this.rbPageSize1320.Location = new System.Drawing.Point(12, 285);
			this.rbPageSize1320.Name = "rbPageSize1320";
			this.rbPageSize1320.Size = new System.Drawing.Size(134, 24);
			this.rbPageSize1320.TabIndex = 9;
			this.rbPageSize1320.TabStop = true;
			this.rbPageSize1320.Text = "13 x 20 cm (5 x 8\")";
			this.rbPageSize1320.UseVisualStyleBackColor = true;
			this.rbPageSize1320.CheckedChanged += new System.EventHandler(this.RbPageSize1320CheckedChanged);
			this.rbPageSize2025.Location = new System.Drawing.Point(12, 315);
			this.rbPageSize2025.Name = "rbPageSize2025";
			this.rbPageSize2025.Size = new System.Drawing.Size(134, 24);
			this.rbPageSize2025.TabIndex = 10;
			this.rbPageSize2025.TabStop = true;
			this.rbPageSize2025.Text = "20 x 25 cm (8 x 10\")";
			this.rbPageSize2025.UseVisualStyleBackColor = true;
			this.rbPageSize2025.CheckedChanged += new System.EventHandler(this.RbPageSize2025CheckedChanged);
			this.rbPageSizewide.Location = new System.Drawing.Point(12, 345);
			this.rbPageSizewide.Name = "rbPageSizewide";
			this.rbPageSizewide.Size = new System.Drawing.Size(145, 24);
			this.rbPageSizewide.TabIndex = 11;
			this.rbPageSizewide.TabStop = true;
			this.rbPageSizewide.Text = "16:9 wide (102 x 181mm)";
			this.rbPageSizewide.UseVisualStyleBackColor = true;
			this.rbPageSizewide.CheckedChanged += new System.EventHandler(this.RbPageSizewideCheckedChanged);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(159, 766);
			this.Controls.Add(this.rbPageSizewide);
			this.Controls.Add(this.rbPageSize2025);
			this.Controls.Add(this.rbPageSize1320);
			this.Controls.Add(this.rbPageSize0913);
			this.Controls.Add(this.rbPageSizeB3);
			this.Controls.Add(this.rbPageSizeA2);
			this.Controls.Add(this.rbPageSizeB5);
			this.Controls.Add(this.rbPageSizeB4);
			this.Controls.Add(this.rbPageSizeA5);
			this.Controls.Add(this.rbPageSizeA6);
			this.Controls.Add(this.rbPageSizeA3);
			this.Controls.Add(this.rbPageSizeA4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(13, 0);
			this.Name = "frm_pageoption";
			this.TabText = "Page Options";
			this.Text = "Page Options";
			this.ResumeLayout(false);
			}
		private System.Windows.Forms.RadioButton rbPageSizeA6;
		private System.Windows.Forms.RadioButton rbPageSizewide;
		private System.Windows.Forms.RadioButton rbPageSize2025;
		private System.Windows.Forms.RadioButton rbPageSize1320;
		private System.Windows.Forms.RadioButton rbPageSize0913;
		private System.Windows.Forms.RadioButton rbPageSizeB3;
		private System.Windows.Forms.RadioButton rbPageSizeA5;
		private System.Windows.Forms.RadioButton rbPageSizeB4;
		private System.Windows.Forms.RadioButton rbPageSizeB5;
		private System.Windows.Forms.RadioButton rbPageSizeA2;
		private System.Windows.Forms.RadioButton rbPageSizeA3;
		private System.Windows.Forms.RadioButton rbPageSizeA4;
	}
}
