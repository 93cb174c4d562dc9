/*
 * Dockable "Parameters" window with text boxes for a title, a multi-line description, and a
 * creator id and name that are read-only and skipped by Tab. The form has no logic of its own, and
 * the boxes are public fields reachable from outside the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace My_collection
{
	public class frm_param : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		System.ComponentModel.IContainer components;

		public frm_param()
		{
			this.InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		void InitializeComponent()
		{
			this.title = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.description = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.CreatedUserName = new System.Windows.Forms.TextBox();
			this.CreatedUserId = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.title.Location = new System.Drawing.Point(97, 18);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(346, 20);
			this.title.TabIndex = 0;
			this.label1.Location = new System.Drawing.Point(12, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Title:";
			this.label2.Location = new System.Drawing.Point(12, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "Description:";
			this.description.Location = new System.Drawing.Point(97, 44);
			this.description.Multiline = true;
			this.description.Name = "description";
			this.description.Size = new System.Drawing.Size(346, 147);
			this.description.TabIndex = 2;
			this.label3.Location = new System.Drawing.Point(12, 200);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 23);
			this.label3.TabIndex = 5;
			this.label3.Text = "Created By:";
			this.CreatedUserName.Location = new System.Drawing.Point(97, 223);
			this.CreatedUserName.Name = "CreatedUserName";
			this.CreatedUserName.ReadOnly = true;
			this.CreatedUserName.Size = new System.Drawing.Size(346, 20);
			this.CreatedUserName.TabIndex = 4;
			this.CreatedUserName.TabStop = false;
			this.CreatedUserId.Location = new System.Drawing.Point(97, 197);
			this.CreatedUserId.Name = "CreatedUserId";
			this.CreatedUserId.ReadOnly = true;
			this.CreatedUserId.Size = new System.Drawing.Size(91, 20);
			this.CreatedUserId.TabIndex = 6;
			this.CreatedUserId.TabStop = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 266);
			this.Controls.Add(this.CreatedUserId);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.CreatedUserName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.description);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.title);
			this.Name = "frm_param";
			this.TabText = "Parameters";
			this.Text = "Parameters";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		public System.Windows.Forms.TextBox CreatedUserName;
		public System.Windows.Forms.TextBox CreatedUserId;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox description;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox title;
	}
}
