namespace My_collection
{
	partial class DataBrowser
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btRemoveFilter;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ComboBox cmbFields;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.TextBox txtCurrentRecord;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btDeleteRecord;
		private System.Windows.Forms.Button btNewRecord;
		private System.Windows.Forms.Button btLastRecord;
		private System.Windows.Forms.Button btNextRecord;
		private System.Windows.Forms.Button btPreviousRecord;
		private System.Windows.Forms.Button btFirstRecord;
		private System.Windows.Forms.Label label1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBrowser));
			this.label1 = new System.Windows.Forms.Label();
			this.btFirstRecord = new System.Windows.Forms.Button();
			this.btPreviousRecord = new System.Windows.Forms.Button();
			this.btNextRecord = new System.Windows.Forms.Button();
			this.btLastRecord = new System.Windows.Forms.Button();
			this.btNewRecord = new System.Windows.Forms.Button();
			this.lblTotal = new System.Windows.Forms.Label();
			this.btDeleteRecord = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btSearch = new System.Windows.Forms.Button();
			this.btRemoveFilter = new System.Windows.Forms.Button();
			this.txtCurrentRecord = new System.Windows.Forms.TextBox();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.cmbFields = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Record:";
			// 
			// btFirstRecord
			// 
			this.btFirstRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btFirstRecord.BackgroundImage")));
			this.btFirstRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btFirstRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFirstRecord.FlatAppearance.BorderSize = 0;
			this.btFirstRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFirstRecord.Location = new System.Drawing.Point(46, 7);
			this.btFirstRecord.Name = "btFirstRecord";
			this.btFirstRecord.Size = new System.Drawing.Size(32, 32);
			this.btFirstRecord.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btFirstRecord, "First Record");
			this.btFirstRecord.UseVisualStyleBackColor = true;
			this.btFirstRecord.Click += new System.EventHandler(this.BtFirstRecordClick);
			// 
			// btPreviousRecord
			// 
			this.btPreviousRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPreviousRecord.BackgroundImage")));
			this.btPreviousRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btPreviousRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btPreviousRecord.FlatAppearance.BorderSize = 0;
			this.btPreviousRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btPreviousRecord.Location = new System.Drawing.Point(84, 7);
			this.btPreviousRecord.Name = "btPreviousRecord";
			this.btPreviousRecord.Size = new System.Drawing.Size(32, 32);
			this.btPreviousRecord.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btPreviousRecord, "Previous Record");
			this.btPreviousRecord.UseVisualStyleBackColor = true;
			this.btPreviousRecord.Click += new System.EventHandler(this.BtPreviousRecordClick);
			// 
			// btNextRecord
			// 
			this.btNextRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNextRecord.BackgroundImage")));
			this.btNextRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btNextRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btNextRecord.FlatAppearance.BorderSize = 0;
			this.btNextRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btNextRecord.Location = new System.Drawing.Point(172, 7);
			this.btNextRecord.Name = "btNextRecord";
			this.btNextRecord.Size = new System.Drawing.Size(32, 32);
			this.btNextRecord.TabIndex = 3;
			this.toolTip1.SetToolTip(this.btNextRecord, "Next Record");
			this.btNextRecord.UseVisualStyleBackColor = true;
			this.btNextRecord.Click += new System.EventHandler(this.BtNextRecordClick);
			// 
			// btLastRecord
			// 
			this.btLastRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLastRecord.BackgroundImage")));
			this.btLastRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btLastRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btLastRecord.FlatAppearance.BorderSize = 0;
			this.btLastRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btLastRecord.Location = new System.Drawing.Point(210, 7);
			this.btLastRecord.Name = "btLastRecord";
			this.btLastRecord.Size = new System.Drawing.Size(32, 32);
			this.btLastRecord.TabIndex = 4;
			this.toolTip1.SetToolTip(this.btLastRecord, "Last Record");
			this.btLastRecord.UseVisualStyleBackColor = true;
			this.btLastRecord.Click += new System.EventHandler(this.BtLastRecordClick);
			// 
			// btNewRecord
			// 
			this.btNewRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNewRecord.BackgroundImage")));
			this.btNewRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btNewRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btNewRecord.FlatAppearance.BorderSize = 0;
			this.btNewRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btNewRecord.Location = new System.Drawing.Point(248, 7);
			this.btNewRecord.Name = "btNewRecord";
			this.btNewRecord.Size = new System.Drawing.Size(32, 32);
			this.btNewRecord.TabIndex = 6;
			this.toolTip1.SetToolTip(this.btNewRecord, "New Record");
			this.btNewRecord.UseVisualStyleBackColor = true;
			this.btNewRecord.Click += new System.EventHandler(this.BtNewRecordClick);
			// 
			// lblTotal
			// 
			this.lblTotal.Location = new System.Drawing.Point(324, 17);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(67, 23);
			this.lblTotal.TabIndex = 7;
			this.lblTotal.Text = "label2";
			// 
			// btDeleteRecord
			// 
			this.btDeleteRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeleteRecord.BackgroundImage")));
			this.btDeleteRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btDeleteRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeleteRecord.FlatAppearance.BorderSize = 0;
			this.btDeleteRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDeleteRecord.Location = new System.Drawing.Point(286, 7);
			this.btDeleteRecord.Name = "btDeleteRecord";
			this.btDeleteRecord.Size = new System.Drawing.Size(32, 32);
			this.btDeleteRecord.TabIndex = 9;
			this.toolTip1.SetToolTip(this.btDeleteRecord, "Delete current Record");
			this.btDeleteRecord.UseVisualStyleBackColor = true;
			this.btDeleteRecord.Click += new System.EventHandler(this.BtDeleteRecordClick);
			// 
			// btSearch
			// 
			this.btSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSearch.BackgroundImage")));
			this.btSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSearch.FlatAppearance.BorderSize = 0;
			this.btSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSearch.Location = new System.Drawing.Point(757, 7);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(32, 32);
			this.btSearch.TabIndex = 14;
			this.toolTip1.SetToolTip(this.btSearch, "Search");
			this.btSearch.UseVisualStyleBackColor = true;
			this.btSearch.Click += new System.EventHandler(this.BtSearchClick);
			// 
			// btRemoveFilter
			// 
			this.btRemoveFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btRemoveFilter.BackgroundImage")));
			this.btRemoveFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btRemoveFilter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRemoveFilter.FlatAppearance.BorderSize = 0;
			this.btRemoveFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btRemoveFilter.Location = new System.Drawing.Point(792, 6);
			this.btRemoveFilter.Name = "btRemoveFilter";
			this.btRemoveFilter.Size = new System.Drawing.Size(32, 32);
			this.btRemoveFilter.TabIndex = 15;
			this.toolTip1.SetToolTip(this.btRemoveFilter, "Clear search criteria");
			this.btRemoveFilter.UseVisualStyleBackColor = true;
			this.btRemoveFilter.Click += new System.EventHandler(this.BtRemoveFilterClick);
			// 
			// txtCurrentRecord
			// 
			this.txtCurrentRecord.Location = new System.Drawing.Point(122, 14);
			this.txtCurrentRecord.Name = "txtCurrentRecord";
			this.txtCurrentRecord.Size = new System.Drawing.Size(44, 20);
			this.txtCurrentRecord.TabIndex = 10;
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(593, 14);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(158, 20);
			this.txtSearch.TabIndex = 11;
			// 
			// cmbFields
			// 
			this.cmbFields.FormattingEnabled = true;
			this.cmbFields.Location = new System.Drawing.Point(455, 13);
			this.cmbFields.Name = "cmbFields";
			this.cmbFields.Size = new System.Drawing.Size(132, 21);
			this.cmbFields.TabIndex = 12;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(408, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 23);
			this.label2.TabIndex = 13;
			this.label2.Text = "Search";
			// 
			// DataBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btRemoveFilter);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbFields);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.txtCurrentRecord);
			this.Controls.Add(this.btDeleteRecord);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.btNewRecord);
			this.Controls.Add(this.btLastRecord);
			this.Controls.Add(this.btNextRecord);
			this.Controls.Add(this.btPreviousRecord);
			this.Controls.Add(this.btFirstRecord);
			this.Controls.Add(this.label1);
			this.Name = "DataBrowser";
			this.Size = new System.Drawing.Size(827, 42);
			this.Load += new System.EventHandler(this.DataBrowserLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
