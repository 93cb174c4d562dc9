namespace teste
{
	partial class ProgressBarDB
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label regStatus;
		private System.Windows.Forms.ProgressBar progBar;
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this.progBar = new System.Windows.Forms.ProgressBar();
			this.regStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// progBar
			//
			this.progBar.Location = new System.Drawing.Point(4, 4);
			this.progBar.Name = "progBar";
			this.progBar.Size = new System.Drawing.Size(237, 23);
			this.progBar.Step = 1;
			this.progBar.TabIndex = 0;
			this.progBar.Value = 20;
			//
			// regStatus
			//
			this.regStatus.Location = new System.Drawing.Point(248, 4);
			this.regStatus.Name = "regStatus";
			this.regStatus.Size = new System.Drawing.Size(71, 23);
			this.regStatus.TabIndex = 1;
			this.regStatus.Text = "-/-";
			//
			// ProgressBarDB
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.regStatus);
			this.Controls.Add(this.progBar);
			this.Name = "ProgressBarDB";
			this.Size = new System.Drawing.Size(322, 39);
			this.Load += new System.EventHandler(this.ProgressBarDBLoad);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressBarDBPaint);
			this.ResumeLayout(false);
		}
	}
}
