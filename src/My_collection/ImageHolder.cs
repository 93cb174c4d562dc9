/*
 * A user control that shows one picture in pb above two buttons docked at the bottom: Change picks
 * a new file and View opens the picture in its own window. The control's Text holds the image's
 * file name, resolved under Application.StartupPath plus cmp_Default_Path. Changing Text, picking
 * a file or dropping one copies the file into that folder through copyFile if needed, then loads
 * it through a stream. Layout is redone on every Resize and after each load. pb is first stretched
 * to the box between the margins and the buttons, then changingAspect shrinks and centres it to
 * the image's proportions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace My_collection
{
	public class ImageHolder:System.Windows.Forms.UserControl
	{
		
		/// <summary>
		/// Public, but its position and size are recomputed on every resize and load, so bounds set
		/// from outside are overwritten on the next pass.
		/// </summary>
		public System.Windows.Forms.PictureBox pb;
		/// <summary>
		/// ChangeClick raises this whenever the dialog returns a file name, even one that failed to
		/// load. ImageHolderTextChanged raises it only after a successful load.
		/// </summary>
		public event ImageChangedHandler ImageChanged;
		public delegate void ImageChangedHandler(object sender,EventArgs e);
		
		/// <summary>
		/// Gap in pixels between pb and the left, top and right edges. It is subtracted twice from
		/// the height left for pb and only takes effect at the next resize or load.
		/// </summary>
		public int cmp_Margin_Width {
			get {
				return intMarginWidth;
			}
			set {
				intMarginWidth = value;
			}
		}
		
		/// <summary>
		/// When true, changingAspect resizes pb to the image's width-to-height proportion. When
		/// false pb keeps the full margin box, and StretchImage mode distorts the image to fill it.
		/// </summary>
		public bool cmp_Respect_Ratio {
			get {
				return blnRespectRatio;
			}
			set {
				blnRespectRatio = value;
			}
		}
		
		/// <summary>
		/// Folder below Application.StartupPath into which copyFile places images and against which
		/// Text is resolved.
		/// </summary>
		public string cmp_Default_Path {
			get {
				return strDefaultPath;
			}
			set {
				strDefaultPath = value;
			}
		}
		
		/// <summary>
		/// Applied to both buttons' background only in ImageHolderResize, so like the other colours
		/// it shows after the next resize.
		/// </summary>
		public Color cmp_ColorButton {
			get {
				return clrButton;
			}
			set {
				clrButton = value;
			}
		}
		
		public Color cmp_ColorFont {
			get {
				return clrFont;
			}
			set {
				clrFont = value;
			}
		}
		
		/// <summary>
		/// Background of the whole control, set on resize. FrmFormClosing replaces it with
		/// ControlDark until the next resize restores it.
		/// </summary>
		public Color cmp_ColorForm {
			get {
				return clrForm;
			}
			set {
				clrForm = value;
			}
		}
		
		/// <summary>
		/// At most one viewer window at a time: ViewClick closes the previous one before building
		/// another, and Text changes and disposal also close it.
		/// </summary>
		private Form frm;
		private PictureBox frm_pb;
		
		private IContainer components;
		
		private int intMarginWidth=10;
		private bool blnRespectRatio;
		private string strDefaultPath;
		private Color clrFont;
		private Color clrButton;
		private Color clrForm;
		/// <summary>
		/// Size of the current image, refreshed by ChangeClick and changingAspect before any ratio
		/// is computed from it.
		/// </summary>
		private int intPictureWidth;
		private int intPictureHeight;

		/// <summary>
		/// Loads an image at construction only when cmp_Default_Path and Text already name an
		/// existing file. Otherwise View stays disabled until a Text change or the Change button
		/// loads one.
		/// </summary>
		public ImageHolder()
		{
			InitializeComponent();
			if(File.Exists(Application.StartupPath + "\\" + this.cmp_Default_Path + "\\" + this.Text)) {
				try {
					// Image.FromFile keeps the file open while the image lives, unlike the
					// stream-and-copy loads used elsewhere in this control.
					pb.Image = Image.FromFile((Application.StartupPath + "\\" + this.cmp_Default_Path + "\\" + this.Text).Replace('\\', Path.DirectorySeparatorChar));
					view.Enabled = true;
				} catch {
					pb.Image = null;
					view.Enabled = false;
				}
			}
			// ViewClick reads pb.Image without a null check, so View is enabled only when an image
			// is present.
			if (pb.Image == null) view.Enabled=false; else view.Enabled=true;
			pb.AllowDrop = true;
			// InitializeComponent resumed layout without performing it. This performs the pending
			// layout now.
			this.ResumeLayout(true);
		}
		
		void ImageHolderLoad(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// pb is reset to the full box inside the margins above both buttons before changingAspect,
		/// which derives its sizes from that box. Example: a 260x228 control with two 20 px buttons
		/// and margin 10 gives pb 240 wide and 228-40-20=168 high at (10,10).
		/// </summary>
		void ImageHolderResize(object sender, EventArgs e)
		{
			view.BackColor = cmp_ColorButton;
			view.ForeColor = cmp_ColorFont;
			change.BackColor = cmp_ColorButton;
			change.ForeColor = cmp_ColorFont;
			this.BackColor = cmp_ColorForm;
			
			pb.Height = this.Height - change.Height - view.Height - cmp_Margin_Width * 2;
			pb.Width = this.Width - cmp_Margin_Width * 2;
			pb.Left = cmp_Margin_Width;
			pb.Top = cmp_Margin_Width;
			changingAspect();
		}
		
		/// <summary>
		/// Runs only when cmp_Respect_Ratio is set and an image is loaded. It scales by the image's
		/// longer side against pb's current size, and if the other side then overflows the box it
		/// rescales by that side instead and centres pb. Example: an 800x400 image in a 240x168 box
		/// gives rate 800/240≈3.33 and height 120, which fits. pb becomes 240x120 with
		/// Top=(228-40)/2-60=34.
		/// </summary>
		private void changingAspect() {
			int intNewPbHeight=0;
			int intNewPbWidth=0;
			int intWidthConstraint=0;
			int intHeightConstraint=0;
			double dblPixelRate=0;
			// pb mirrors the control's own BorderStyle on every pass.
			pb.BorderStyle = BorderStyle;
			if (cmp_Respect_Ratio && pb.Image!=null) {
				intPictureWidth = pb.Image.Width;
				intPictureHeight = pb.Image.Height;
				if (intPictureWidth > intPictureHeight) {
					dblPixelRate = Convert.ToDouble(intPictureWidth) / Convert.ToDouble(pb.Width);
					intNewPbHeight = Convert.ToInt32(intPictureHeight / dblPixelRate);
					intHeightConstraint = this.Height - change.Height - view.Height - cmp_Margin_Width * 2;
					// Height overflow: pin height to the available space, derive width from the
					// new rate and centre pb both ways.
					if (intNewPbHeight > intHeightConstraint) {
						pb.Height = intHeightConstraint;
						dblPixelRate = Convert.ToDouble(intPictureHeight) / Convert.ToDouble(pb.Height);
						intNewPbWidth = Convert.ToInt32(intPictureWidth / dblPixelRate);
						pb.Width = intNewPbWidth;
						// Centres pb vertically in the area above the two buttons; Left centres it
						// across the whole control width.
						pb.Top = (this.Height - change.Height - view.Height) / 2 - intHeightConstraint / 2;
						pb.Left = this.Width / 2 - intNewPbWidth / 2;
					} else {
						pb.Height = intNewPbHeight;
						pb.Top = (this.Height - change.Height - view.Height) / 2 - intNewPbHeight / 2;
					}
				}
				// A separate test on the image's own size, so only portrait and square images
				// enter here. Example: a 400x800 image in a 240x168 box gives rate 800/168≈4.76
				// and width 84. That fits, so pb is 84 wide with Left=130-42=88.
				if (intPictureHeight >= intPictureWidth) {
					dblPixelRate = Convert.ToDouble(intPictureHeight) / Convert.ToDouble(pb.Height);
					intNewPbWidth = Convert.ToInt32(intPictureWidth / dblPixelRate);
					intWidthConstraint = this.Width - cmp_Margin_Width * 2;
					// Width overflow: pin width to the space between the margins and derive the
					// height from the new rate.
					if (intNewPbWidth > intWidthConstraint) {
						pb.Width = intWidthConstraint;
						dblPixelRate = Convert.ToDouble(intPictureWidth) / Convert.ToDouble(pb.Width);
						intNewPbHeight = Convert.ToInt32(intPictureHeight / dblPixelRate);
						pb.Height = intNewPbHeight;
						pb.Top = (this.Height - change.Height - view.Height) / 2 - intNewPbHeight / 2;
						pb.Left = this.Width / 2 - intWidthConstraint / 2;
					} else {
						pb.Width = intNewPbWidth;
						pb.Left = this.Width / 2 - intNewPbWidth / 2;
					}
				}
			}
		}
		
		/// <summary>
		/// Clearing FileName first makes an empty name after ShowDialog mean the dialog was
		/// cancelled. Setting Text to the copied file's name fires ImageHolderTextChanged when the
		/// name differs, and the image is then loaded again here. InitialDirectory is remembered
		/// only after a successful load.
		/// </summary>
		void ChangeClick(object sender, EventArgs e) {
			FD.FileName="";
			if (FD.InitialDirectory == "")
				FD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			FD.ShowDialog();
			if(FD.FileName=="") return;
			if(File.Exists(FD.FileName)) {
				try {
					this.Text=copyFile(FD.FileName);
					FileStream fsPicture = new System.IO.FileStream(Application.StartupPath + "\\" + cmp_Default_Path + "\\" + this.Text,FileMode.Open,FileAccess.Read);
					// Copying the decoded image into a new Bitmap lets both using blocks release
					// the file, so copyFile can overwrite it later.
					using (fsPicture) using (Image imgPicture = Image.FromStream(fsPicture)) pb.Image = new Bitmap(imgPicture);
					pb.Height = this.Height - change.Height - view.Height - cmp_Margin_Width * 2;
					pb.Width = this.Width - cmp_Margin_Width * 2;
					pb.Left = cmp_Margin_Width;
					pb.Top = cmp_Margin_Width;
					intPictureWidth = pb.Image.Width;
					intPictureHeight = pb.Image.Height;
					changingAspect();
					view.Enabled = true;
					FD.InitialDirectory=Path.GetDirectoryName(FD.FileName);
				} catch {
					MessageBox.Show("This is not an image file!","Error");
				}
			} else {
				// A name that no longer exists clears Text, the image and View.
				this.Text="";
				pb.Image=null;
				view.Enabled = false;
			}
			if (ImageChanged != null) ImageChanged(this,e);
		}
		
		/// <summary>
		/// Separators are normalised to backslashes so the LastIndexOf splits find the folder and
		/// file name. The file is copied into StartupPath plus cmp_Default_Path unless it already
		/// lives there, and only the bare file name is returned. Example: source pics\a.jpg returns
		/// "a.jpg" after copying to the image folder.
		/// </summary>
		private string copyFile(string strFile) {
			 strFile=strFile.Replace(Path.DirectorySeparatorChar,'\\');
			 FileInfo fiFile=new FileInfo(strFile);
			 int intRemoteLocIndex=strFile.LastIndexOf("\\");
			 string strFolderImages=(strFile.Substring (0,intRemoteLocIndex));
			 int intFileNameLength=strFile.Length-strFile.LastIndexOf("\\")-1;
			 string strFileName=strFile.Substring(strFile.LastIndexOf ("\\")+1,intFileNameLength);
			 string strImageFolder=Application.StartupPath +cmp_Default_Path;
			 string strFullPath=strImageFolder+"\\"+strFileName;
			 Directory.CreateDirectory(strImageFolder);
			 // Trimmed, case-insensitive comparison; when the source already sits in the image
			 // folder no copy is made.
			 if(strFolderImages.ToLower().Trim()!=strImageFolder.ToLower().Trim()) {
				 if(File.Exists (strFullPath)) {
					 // Answering No keeps the existing file, and the returned name then loads that
					 // file instead of the chosen one.
					 if(MessageBox.Show("This image already exists in the destination folder...\n\rWould you like to replace the existing file?", "Copy Image", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)==DialogResult.Yes) {
						 fiFile.CopyTo(strFullPath,true);
					 }
				 } else {
					 fiFile.CopyTo(strFullPath);
				 }
			 }
			 // Removes the folder and one separator from the destination path, leaving just the
			 // file name.
			 intRemoteLocIndex=strFullPath.Length-strImageFolder.Length-1;
			 strFullPath=strFullPath.Substring (strImageFolder.Length+1,intRemoteLocIndex);
			 return(strFullPath);
		}	

		/// <summary>
		/// Builds a fixed tool window showing the image at natural size, or scaled to fit the
		/// virtual screen less 50 px in width and 150 px in height, centred on the screen. Example:
		/// a 3000x1000 image on a 1920x1080 screen has limits 1870x930 and ratios 1.60 and 1.08.
		/// Width wins, so the picture is 1870x623 and stretched.
		/// </summary>
		void ViewClick(object sender, EventArgs e)
		{
			bool blnResized=false;
			int intWidth=pb.Image.Width;
			int intHeight=pb.Image.Height;
			int intMaxWidth,intMaxHeight;
			Rectangle rectBounds = SystemInformation.VirtualScreen;
			intMaxWidth=rectBounds.Width - 50;
			intMaxHeight=rectBounds.Height - 150;
			double dblRatioWidth=0;
			double dblRatioHeight=0;
			if(frm!=null) frm.Close();
			frm=new Form();
			frm.Name="frm_ImageHolder_Image";
			frm.FormClosing+=new FormClosingEventHandler(FrmFormClosing);
			if(intWidth>intMaxWidth) {
				dblRatioWidth =Convert.ToDouble(intWidth)/Convert.ToDouble(intMaxWidth);
			}
			if(intHeight>intMaxHeight) {
				dblRatioHeight =Convert.ToDouble(intHeight)/Convert.ToDouble(intMaxHeight);
			}
			if(dblRatioWidth>0 || dblRatioHeight>0) {
				blnResized=true;
				// The larger ratio decides. When only one side overflows the other ratio stays 0,
				// so the overflowing side is always the one used.
				if(dblRatioHeight<dblRatioWidth) {
					intWidth=intMaxWidth;
					intHeight=Convert.ToInt32(intHeight/dblRatioWidth);
				} else {
					intHeight=intMaxHeight;
					intWidth=Convert.ToInt32(intWidth/dblRatioHeight);
				}
			}
			frm.Width=intWidth;
			// The extra 50 px below the picture holds the Close link.
			frm.Height=intHeight+50;
			frm.FormBorderStyle=FormBorderStyle.FixedToolWindow;
			frm_pb = new System.Windows.Forms.PictureBox();
			this.frm_pb.Location = new System.Drawing.Point(0, 0);
			this.frm_pb.Name = "frm_pb";
			frm_pb.Size = new System.Drawing.Size(frm.Width,frm.Height-50);
			if(blnResized) {
				this.frm_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode .StretchImage;
			} else {
				this.frm_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
			}
			this.frm_pb.TabIndex = 0;
			this.frm_pb.TabStop = false;
			frm.Controls.Add(frm_pb);
			LinkLabel lblClose=new LinkLabel();
			lblClose.Location=new Point(frm.Width/2 -20,frm.Height-45);
			lblClose.Size=new Size(40,23);
			lblClose.Font=new Font("Tahoma",8,FontStyle.Regular);
			lblClose.TabIndex = 0;
			lblClose.TabStop =true;
			lblClose.Text="Close";
			lblClose.LinkClicked+=new LinkLabelLinkClickedEventHandler(CloseForm);
			frm.Controls.Add(lblClose);
			frm.Show();
			// The viewer reloads the file from disk through Text rather than reusing pb.Image.
			frm_pb.Image=Image.FromFile((Application.StartupPath + "\\" + this.cmp_Default_Path + "\\" + this.Text).Replace('\\', Path.DirectorySeparatorChar));
			frm.Left=Convert.ToInt32(Convert.ToDouble(SystemInformation.VirtualScreen.Width)/2-Convert.ToDouble(frm.Width)/2);
			frm.Top=Convert.ToInt32(Convert.ToDouble(SystemInformation.VirtualScreen.Height)/2-Convert.ToDouble(frm.Height)/2);
		}
		
		/// <summary>
		/// ImageHolderResize later restores the background from cmp_ColorForm.
		/// </summary>
		void FrmFormClosing(object sender, EventArgs e)
		{
			this.BackColor=System.Drawing.SystemColors .ControlDark;
		}
		
		void CloseForm(object sender, EventArgs e) {
			frm.Close();
		}
		
		/// <summary>
		/// Runs on every Text change, including those made by ChangeClick and PbDragDrop. Any
		/// failure, such as an empty or missing name, disposes and clears the current image and
		/// disables View without raising ImageChanged.
		/// </summary>
		void ImageHolderTextChanged(object sender, EventArgs e)
		{
			if(frm != null) {
				frm.Close();
			}
			try {
				FileStream fsPicture;
				fsPicture = new System.IO.FileStream(Application.StartupPath + "\\" + cmp_Default_Path + "\\" + this.Text,FileMode.Open,FileAccess.Read);
				using (fsPicture) using (Image imgPicture = Image.FromStream(fsPicture)) pb.Image = new Bitmap(imgPicture);
				view.Enabled = true;
				pb.Height = this.Height - change.Height - view.Height - cmp_Margin_Width * 2;
				pb.Width = this.Width - cmp_Margin_Width * 2;
				pb.Left = cmp_Margin_Width;
				pb.Top = cmp_Margin_Width;
				changingAspect();
				if (ImageChanged != null) ImageChanged(this,e);
			} catch  {
				if (pb.Image != null) {
					pb.Image.Dispose ();	
					pb.Image = null;
				}
				view.Enabled = false;
			}
		}
		
		/// <summary>
		/// Only the first dropped file is used. Its copied name goes into Text, which fires
		/// ImageHolderTextChanged when it changes, and the image is then loaded here through a
		/// stream.
		/// </summary>
		void PbDragDrop(object sender, DragEventArgs e)
		{
			Array objFiles=(System.Array)(e.Data.GetData(DataFormats.FileDrop));
			try {
			 this.Text=copyFile(objFiles.GetValue(0).ToString());
			 string strImageFile=Application.StartupPath + "\\" + this.cmp_Default_Path + "\\" + this.Text ;
			 FileStream fsPicture=new FileStream(strImageFile,FileMode.Open,FileAccess.Read);
			 using (fsPicture) using (Image imgPicture = Image.FromStream(fsPicture)) pb.Image=new Bitmap(imgPicture);
			} catch {
				MessageBox.Show("This is not an image file!","Error");
			}
		}
		
		/// <summary>
		/// Only file-drop data is accepted, shown as a copy; anything else gets the no-drop cursor.
		/// </summary>
		void PbDragEnter(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect=DragDropEffects.Copy;
			} else {
				e.Effect=DragDropEffects.None ;
			}
		}
		
		/// <summary>
		/// The viewer window is closed after base disposal so it does not stay open once this
		/// control is gone.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
			if (frm!=null) {
				frm.Close();
			}
		}
		
		private System.Windows.Forms.Button view;
		private System.Windows.Forms.Button change;
		private System.Windows.Forms.OpenFileDialog FD;
		/// <summary>
		/// Both buttons are docked at the bottom and 20 px high, which the layout code subtracts
		/// from pb's height. pb uses StretchImage, so the image always fills pb's current bounds.
		/// </summary>
		void InitializeComponent() {
			this.view = new System.Windows.Forms.Button();
			this.change = new System.Windows.Forms.Button();
			this.FD = new System.Windows.Forms.OpenFileDialog();
			this.pb = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
			this.SuspendLayout();
			// 
			// view
			// 
			this.view.BackColor = System.Drawing.Color.LightSteelBlue;
			this.view.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.view.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.view.Font = new System.Drawing.Font("Tahoma", 6F);
			this.view.Location = new System.Drawing.Point(0, 208);
			this.view.Name = "view";
			this.view.Size = new System.Drawing.Size(260, 20);
			this.view.TabIndex = 1;
			this.view.Text = "&View";
			this.view.UseVisualStyleBackColor = false;
			this.view.Click += new System.EventHandler(this.ViewClick);
			// 
			// change
			// 
			this.change.BackColor = System.Drawing.Color.LightSteelBlue;
			this.change.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.change.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.change.Font = new System.Drawing.Font("Tahoma", 6F);
			this.change.Location = new System.Drawing.Point(0, 188);
			this.change.Name = "change";
			this.change.Size = new System.Drawing.Size(260, 20);
			this.change.TabIndex = 2;
			this.change.Text = "&Change";
			this.change.UseVisualStyleBackColor = false;
			this.change.Click += new System.EventHandler(this.ChangeClick);
			// 
			// pb
			// 
			this.pb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb.Location = new System.Drawing.Point(20, 23);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(100, 50);
			this.pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pb.TabIndex = 3;
			this.pb.TabStop = false;
			this.pb.DragDrop += new System.Windows.Forms.DragEventHandler(this.PbDragDrop);
			this.pb.DragEnter += new System.Windows.Forms.DragEventHandler(this.PbDragEnter);
			// 
			// ImageHolder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.pb);
			this.Controls.Add(this.change);
			this.Controls.Add(this.view);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "ImageHolder";
			this.Size = new System.Drawing.Size(260, 228);
			this.Load += new System.EventHandler(this.ImageHolderLoad);
			this.TextChanged += new System.EventHandler(this.ImageHolderTextChanged);
			this.Resize += new System.EventHandler(this.ImageHolderResize);
			((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
