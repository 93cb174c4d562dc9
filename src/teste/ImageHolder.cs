/*
 * Provides a user control that shows a thumbnail of an image whose path, relative to
 * Application.StartupPath, is stored in the control's Text. Load and every Text change read that
 * file into the picture box as an in-memory copy. Change lets the user pick a file, copies it into
 * cmp_Default_Path if it is elsewhere, and stores the relative path in Text. View opens a
 * borderless-tool child form inside cmp_mdiForm that shows the full image, scaled down to fit when
 * needed. Hovering grows the control by 42 pixels to reveal the buttons, and clicking the picture
 * shrinks it again. The cmp_ properties must be set before Load, because the layout and the viewer
 * depend on them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace teste
{
	public class ImageHolder : UserControl
	{
		/// <summary>
		/// Holds the one viewer window opened by ViewClick. It is closed before a new one opens,
		/// when Text changes, and when the control is disposed.
		/// </summary>
		private Form        frm;					// form referinte.
		private PictureBox  frm_pb;
		
		private int     intMiniWidth;				// mini Width.
		private int     intMiniHeight;				// mini Height.
		private string  strDefaultPath;				// root Path.
		private Form    frmMdiForm;					// MDI Form.
		private Form    frmInitForm;				// Parent Form.
		private Color   clrButton;					// Color of Button.
		private Color   clrForm;					// ColorForm.
		private IContainer components;
		private OpenFileDialog FD;
		private Button change;
		private Button view;
		private PictureBox pb;
		// GET AND SET INTERFACES.
		public int cmp_Mini_Width
		{
		  get{ return intMiniWidth; }
		  set{ intMiniWidth = value; }
		}
			
		public int cmp_Mini_Height
		{
		  get{ return intMiniHeight; }
		  set{ intMiniHeight = value; }
		}
			
		public string cmp_Default_Path
		{
		  get{ return strDefaultPath; }
		  set{ strDefaultPath = value; }
		}
			
		public Form cmp_mdiForm
		{
		  get{ return frmMdiForm; }
		  set{ frmMdiForm = value; }
		}
			
		public Form cmp_InitForm
		{
		  get{ return frmInitForm; }
		  set{ frmInitForm = value; }
		}
			
		public Color cmp_ColorButton
		{
		  get{ return clrButton; }
		  set{ clrButton = value; }
		}
			
		public Color cmp_ColorForm
		{
		  get{ return clrForm; }
		  set{ clrForm = value; }
		}
		
		public ImageHolder()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}
		
		// mouse events - hover.
		void PbMouseHover(object sender, EventArgs e)
		{
		  // Grows only from exactly the mini height, so repeated hover events don't keep adding
		  // height. The 42 pixels match the button layout in alter_size: change starts at
		  // height+22 and is 20 tall, so it ends at height+42.
		  if (this.Height==cmp_Mini_Height)
		    this.Height+=42;
		}

		// alter size.
		private void alter_size(int width, int height)
		{
		  // The picture fills the given size minus a 1-pixel border, and both buttons sit below
		  // it, outside the control, until hover enlarges it. With 80x60, for example, pb is 78x58
		  // at (1,1), view starts at top 61 and change at 82, so both are fully visible at height
		  // 102.
		  this.Width  = width;
		  this.Height = height;
		  
		  pb.Left = 1;
		  pb.Top  = 1;
		 
		  pb.Width  = width - 2;
		  pb.Height = height - 2;
		  
		  view.Left = 0;
		  view.Top  = height+1;
		  view.Width= width;

		  change.Left = 0;
		  change.Top  = height+22;
		  change.Width= width;
		}
		
		// copy file.
		private string copyFile(string strFile)
		{
		  FileInfo fileToCopy = new FileInfo(strFile);
		  // With "C:\img\a.jpg", for example, the last backslash is at index 6, so fPath is
		  // "C:\img", fPos is 12-6-1=5, fName is "a.jpg", and fSelf is cmp_Default_Path plus
		  // "\a.jpg".
		  string     fPath = strFile.Substring(0, (strFile.LastIndexOf("\\")));
		  int     fPos  = strFile.Length - strFile.LastIndexOf("\\") - 1;
		  string     fName = strFile.Substring(strFile.LastIndexOf("\\") + 1, fPos);;
		  string     fSelf = cmp_Default_Path + "\\" + fName;
		  
		  // This is an exact string comparison. A file already inside cmp_Default_Path is not
		  // copied, and its path is simply made relative below.
		  if (fPath!=cmp_Default_Path)
		  {
		    if (System.IO.File.Exists(fSelf))
		    {
		      // If the user answers No, the existing file stays as it is and its path is still
		      // returned.
		      if (MessageBox.Show("This image already exists in the destination folder...\n\rWould you like to replace the existing file?","Copy Image",MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
		      {
			fileToCopy.CopyTo(fSelf,true);
		      }
		    }
		    else
		    {
		      fileToCopy.CopyTo(fSelf);
		    }
		  }
		
		  // Strips StartupPath and one separator, so cmp_Default_Path must begin with
		  // Application.StartupPath. For example, "C:\app\images\a.jpg" with StartupPath "C:\app"
		  // gives "images\a.jpg", the form that Load, TextChanged and ViewClick prefix again.
		  fPos  = fSelf.Length - Application.StartupPath.Length - 1;
		  fSelf = fSelf.Substring(Application.StartupPath.Length+1, fPos);
		// return
		return fSelf;
		}
							
		// Load Image Holder
		void ImageHolderLoad(object sender, EventArgs e)
		{
		  bool exi;
		  // The existence check uses Text as given, so a relative path is resolved against the
		  // current directory. The load below builds the path from Application.StartupPath
		  // instead.
		  exi = System.IO.File.Exists(this.Text);
		  
		  if (exi==true)
		  {
		    try
		    {
		      // A copy of the picture is shown, so the file is not kept open.
		      using (Image img = Image.FromFile(Application.StartupPath + "\\" + this.Text))
		        pb.Image    = new Bitmap(img);
		      view.Enabled  = true;
		    }
		    catch
		    {
		      pb.Image    = null;
		      view.Enabled  = false;
		    }
		  }

		  alter_size(cmp_Mini_Width, cmp_Mini_Height);
		
		  // Recomputed here because when Text names no existing file, the try block above is
		  // skipped and view would otherwise keep its designer state.
		  if (pb.Image==null)
		    view.Enabled  = false;
		  else
		    view.Enabled  = true;
		
		  // load colors.
		  view.BackColor      = cmp_ColorButton;
		  change.BackColor      = cmp_ColorButton;
		  this.BackColor      = cmp_ColorForm;
		}
		
		// click - change.
		void ChangeClick(object sender, EventArgs e)
		{
			// FileName is cleared first, so an empty name afterwards is the only sign of cancel.
			// The ShowDialog result itself is not checked.
			FD.InitialDirectory = cmp_Default_Path;
			FD.FileName = "";
			FD.ShowDialog();
		    
		  if (FD.FileName=="")
		    return;
		  
		  bool exi;
		  exi = System.IO.File.Exists(FD.FileName);
		  
		  if (exi==true)
		  {
		    try
		    {
		      // Setting Text fires ImageHolderTextChanged, which reloads pb from the copied file.
		      // The preview is then reloaded from the source file, as a copy that keeps no file open.
		      this.Text = copyFile(FD.FileName);
		      Image old = pb.Image;
		      using (Image img = Image.FromFile(FD.FileName))
		        pb.Image  = new Bitmap(img);
		      if (old != null)
		        old.Dispose();
		      view.Enabled  = true;
		    }
		    catch
		    {
		      MessageBox.Show("This is not an image file!","Error");
		    }
		  }
		  else
		  {
		    // Setting Text to "" also fires ImageHolderTextChanged, whose load fails and likewise
		    // clears the picture.
		    this.Text   = "";
		    pb.Image    = null;
		    view.Enabled  = false;
		  }
		}
		
		// click -> Close Form
		void CloseForm(object sender, EventArgs e)
		{
		  frm.Close();
		}

		// Form Closing.
		void FrmFormClosing(object sender, EventArgs e)
		{
			// Replaces the Silver set by ViewClick with ControlDark, not with cmp_ColorForm.
			this.BackColor      = SystemColors.ControlDark;
		}
			
		// click on picture box - mouse.
		void PbClick(object sender, EventArgs e)
		{
		  // Shrinks only when the control is taller than the picture plus its 2-pixel border, that
		  // is, after a hover has expanded it.
		  if (this.Height>pb.Height+2)
		    this.Height-=42;
		}
		
		// click - view.
		void ViewClick(object sender, EventArgs e)
		{
			bool op = false;
			this.BackColor = Color.Silver;
			int fWidth  = pb.Image.Width;
			int fHeight = pb.Image.Height;
			// div is width over height. For a 1600x1200 image in a 1000x700 MDI form, div is
			// 1.333. The width is capped to 1000, giving height 750; that exceeds 700, so height
			// becomes 550 and width 550*1.333=733.3, which "00000" rounds to 733. pb.Image must be
			// non-null here, and view is disabled whenever it is null.
			double div  = double.Parse(fWidth.ToString()) /double.Parse(fHeight.ToString());
			
			if (fWidth > cmp_mdiForm.Width)
			{
				fWidth  = cmp_mdiForm.Width;
				double calc = fWidth / div;
				fHeight = int.Parse(calc.ToString("00000"));
				op = true;
			}
			
			if (fHeight > cmp_mdiForm.Height)
			{
				fHeight = cmp_mdiForm.Height - 150;
				double calc  = fHeight * div;
				fWidth  = int.Parse(calc.ToString("00000"));
				op = true;
			}
			
			// Start of Form creation.
			if (frm != null)
			  frm.Close();
			
			// Form.
			frm = new Form();
			frm.Name        = "frm_ImageHolder_Image";
			// The extra 21 pixels below the picture leave room for the Close link placed at
			// fHeight+5.
			frm.ClientSize    = new Size(fWidth, fHeight+21);
			frm.BackColor     = cmp_ColorForm;
			frm.FormClosing   += new FormClosingEventHandler(FrmFormClosing);
			// A non-top-level form parented to cmp_mdiForm lives inside that form's client area,
			// so Top and Left are measured from that form.
			frm.TopLevel    = false;
			frm.Parent      = cmp_mdiForm;
			frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			// Adds the control's own position to cmp_InitForm's, so the viewer opens at the
			// control's lower-right corner when the control sits directly on cmp_InitForm.
			frm.Top       = cmp_InitForm.Top + this.Top + this.Height;
			frm.Left      = cmp_InitForm.Left + this.Left + this.Width;
			
			// These checks pull the viewer back inside the bottom and right edges. A viewer larger
			// than the MDI form ends up with a negative Top or Left.
			if ((frm.Top + frm.Height) > cmp_mdiForm.Height)
			{
				frm.Top     = cmp_mdiForm.Height - frm.Height;
			}
			
			if ((frm.Left + frm.Width) > cmp_mdiForm.Width)
			{
				frm.Left    = cmp_mdiForm.Width - frm.Width;
			}
			
			// picture box.
			frm_pb = new PictureBox();
			frm_pb.Location   = new Point(3, 3);
		    frm_pb.Name     = "frm_pb";
		    frm_pb.Size     = new Size(fWidth, fHeight);
		    
			// Stretching is used only when the size was reduced above. Otherwise the image is
			// drawn at its real size in a box of that same size.
			if (op==true)
			{
		      frm_pb.SizeMode   = PictureBoxSizeMode.StretchImage;
			}
			else
			{
			  frm_pb.SizeMode   = PictureBoxSizeMode.Normal;
			}
		      
		    frm_pb.TabIndex   = 0;
		    frm_pb.TabStop    = false;
		    frm.Controls.Add(frm_pb);
		    
			// Link label.
			var lnk = new LinkLabel();
			// Centres the 40-pixel-wide link under the picture.
			lnk.Location= new Point((fWidth/2)-20, fHeight+5);
			lnk.Size    = new Size(40, 23);
			lnk.Font    = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, 0);
			lnk.TabIndex= 0;
			lnk.TabStop = true;
			lnk.Text    = "Close";
			lnk.LinkClicked += new LinkLabelLinkClickedEventHandler(CloseForm);
			frm.Controls.Add(lnk);
			frm.Show();
			
			// carry the image.
			using (Image img = Image.FromFile(Application.StartupPath + "\\" + this.Text))
			  frm_pb.Image = new Bitmap(img);
		}
		
		// Text changed.
		void ImageHolderTextChanged(object sender, EventArgs e)
		{
			if (frm!=null)
			  frm.Close();
			
			// The previous picture is released, and the new one is a copy that keeps no file open.
			Image old = pb.Image;
			try
			{
			  using (Image img = Image.FromFile(Application.StartupPath + "\\" + this.Text))
			    pb.Image    = new Bitmap(img);
			  view.Enabled  = true;
			}
			catch
			{
			  pb.Image    = null;
			  view.Enabled  = false;
			}
			if (old != null)
			  old.Dispose();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
			
			// The viewer's parent is the MDI form, not this control, so base.Dispose does not
			// dispose it and it is closed here.
			if (frm!=null)
			  frm.Close();
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.pb = new System.Windows.Forms.PictureBox();
			this.view = new System.Windows.Forms.Button();
			this.change = new System.Windows.Forms.Button();
			this.FD = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
			this.SuspendLayout();
			// 
			// pb
			// 
			this.pb.Location = new System.Drawing.Point(3, 3);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(78, 52);
			this.pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pb.TabIndex = 0;
			this.pb.TabStop = false;
			this.pb.Click += new System.EventHandler(this.PbClick);
			this.pb.MouseHover += new System.EventHandler(this.PbMouseHover);
			// 
			// view
			// 
			this.view.BackColor = System.Drawing.Color.LightSteelBlue;
			this.view.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.view.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.view.Location = new System.Drawing.Point(3, 59);
			this.view.Name = "view";
			this.view.Size = new System.Drawing.Size(102, 20);
			this.view.TabIndex = 1;
			this.view.Text = "&View";
			this.view.UseVisualStyleBackColor = false;
			this.view.Click += new System.EventHandler(this.ViewClick);
			// 
			// change
			// 
			this.change.BackColor = System.Drawing.Color.LightSteelBlue;
			this.change.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.change.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.change.Location = new System.Drawing.Point(3, 77);
			this.change.Name = "change";
			this.change.Size = new System.Drawing.Size(102, 20);
			this.change.TabIndex = 2;
			this.change.Text = "&Change";
			this.change.UseVisualStyleBackColor = false;
			this.change.Click += new System.EventHandler(this.ChangeClick);
			// 
			// ImageHolder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.change);
			this.Controls.Add(this.view);
			this.Controls.Add(this.pb);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "ImageHolder";
			this.Size = new System.Drawing.Size(116, 100);
			this.Load += new System.EventHandler(this.ImageHolderLoad);
			this.TextChanged += new System.EventHandler(this.ImageHolderTextChanged);
			((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
