using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace teste
{
	partial class ComboList {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cmbTable;
		private System.Windows.Forms.Button btnOpenList;
		private System.Windows.Forms.TextBox txtId;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.ListView lV;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Form frm;
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComboList));
			this.cmbTable = new System.Windows.Forms.ComboBox();
			this.btnOpenList = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmbTable
			// 
			this.cmbTable.FormattingEnabled = true;
			this.cmbTable.Location = new System.Drawing.Point(0, 0);
			this.cmbTable.Name = "cmbTable";
			this.cmbTable.Size = new System.Drawing.Size(121, 21);
			this.cmbTable.TabIndex = 0;
			this.cmbTable.Leave += new System.EventHandler(this.CmbTableLeave);
			// 
			// btnOpenList
			// 
			this.btnOpenList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpenList.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenList.Image")));
			this.btnOpenList.Location = new System.Drawing.Point(127, 0);
			this.btnOpenList.Name = "btnOpenList";
			this.btnOpenList.Size = new System.Drawing.Size(21, 21);
			this.btnOpenList.TabIndex = 1;
			this.btnOpenList.UseVisualStyleBackColor = true;
			this.btnOpenList.Click += new System.EventHandler(this.BtnOpenListClick);
			this.btnOpenList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOpenList_MouseClick);
			this.btnOpenList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOpenList_MouseUp);
			// 
			// ComboList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnOpenList);
			this.Controls.Add(this.cmbTable);
			this.Name = "ComboList";
			this.Size = new System.Drawing.Size(169, 25);
			this.Load += new System.EventHandler(this.ComboListLoad);
			this.TextChanged += new System.EventHandler(this.ComboListTextChanged);
			this.ResumeLayout(false);
		}
	}
}
