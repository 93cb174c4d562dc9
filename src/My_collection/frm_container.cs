/*
 * Hosts a design surface in a dockable window: pnlPrincipal is sized from the screen DPI, and two
 * background bitmaps (print margin alone, or margin plus dotted grid) are built once and copied
 * onto each paint. Rectangles drawn by the user are kept in rectangulos as int arrays and painted
 * on top. A mouse-down either starts a rubber-band selection or starts moving or resizing the
 * rectangle picked by intersect. Field controls on the surface save their value to a database
 * table named by the tools window: they insert a first row or update the current one, then refresh
 * the data browser. Main, Tools and DataBrowser must be assigned before load and before any field
 * event, because drawing and saving read them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using CustomListView;
using WeifenLuo.WinFormsUI.Docking;
using CustomAutoScrollPanel;

namespace My_collection
{
	public partial class frm_container : DockContent
	{
		private const int DRAG_HANDLE_SIZE = 7;
		private Bitmap myBitmap, marginBitmap;
		/// <summary>
		/// Point where the rubber-band selection started; m_CurrentPoint is its moving corner, and
		/// the paint handler spans the rectangle between the two.
		/// </summary>
		private Direction direction;
		// Stores current point
		private Point dragPoint, m_CurrentPoint;
		/// <summary>
		/// Offset of the cursor from the top-left corner of the rectangle being moved, captured on
		/// mouse-down so the rectangle keeps the same grip while dragged.
		/// </summary>
		private Point m_Displace;
		/// <summary>
		/// True while a rubber-band selection is in progress; the paint handler draws the band only
		/// when this is set and no control is selected.
		/// </summary>
		private bool dragging;
		/// <summary>
		/// Set on mouse-down when a stored rectangle starts to be moved or resized instead of a
		/// control.
		/// </summary>
		private bool draggingRectangle;
		private bool clickIntersect;
		public bool selectIntersect;
		private bool resize;
		private bool move;
		/// <summary>
		/// Index into rectangulos of the rectangle last hit by a click; mouse-down reads
		/// rectangulos[intersect] when moving or resizing.
		/// </summary>
		private int intersect;
		private string strImportType;
		private Label lblObject;
		private XcTextBox txtObject;
		private PictureBox picObject;
		private ImageHolder IHObject;
		private XcComboBox cmbObject;
		/// <summary>
		/// Name of the field control the mouse last hovered, set by the hover handlers below
		/// whatever the control type.
		/// </summary>
		private string objName;
		
		private bool controlDragging;
		private int mouseX;
		private int mouseY;
		private int clipLeft;
		private int clipTop;
		private int clipWidth;
		private int clipHeight;
		public Control SelectedControl;
		private Point newLocation;
		private Size newSize;
		private int backX;
		private int backY;
		public bool alterado;
		/// <summary>
		/// Bounds of the chosen rectangle as they were at mouse-down (x, y, width, height), kept so
		/// the starting geometry of a move or resize is still known.
		/// </summary>
		private int keepX ;
		private int keepY ;
		private int keepW ;
		private int keepH ;
		
		// Controlos do formulário
		private System.ComponentModel.IContainer components;
		private Label lbExport;
		private Label importlabel;
		private TextBox ProcessorIdx;
		public TextBox txtNomeFichx;
		private FontDialog fontDiag;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem1;
		private ContextMenuStrip contextMenuStrip1;
		private ImageList imageList1;
		private ImageList dummyImageList;
		private ToolTip toolTip1;
		private ToolStripMenuItem mnPropriedades;
		private ToolStripMenuItem mnApagar;
		private ToolStripMenuItem cloneToolStripMenuItem;
		private ToolStripMenuItem mnCopiar;
		private ContextMenuStrip contMenu;
		private ColorDialog colDiag;
		private Timer timer1;
		private ToolStripMenuItem propriedadesToolStripMenuItem;
		private ToolStripMenuItem apagarToolStripMenuItem;
		private ToolStripMenuItem duplicarToolStripMenuItem;
		private ContextMenuStrip contMenuRectangle;
		private Label label28;
		private PictureBox pbPnlPrintCancel;
		private Label lblNomeDoc;
		private Label label26;
		private TextBox txtPrintNumDoc;
		private PictureBox pbPnlPrintOk;
		private Label label12;
		private TextBox txtPrintNumExemp;
		private Panel pnlPrint;
		private Label label23;
		private Label label22;
		private Label label21;
		private NumericUpDown nudPropRAltura;
		private Label label20;
		private NumericUpDown nudPropRComprimento;
		private Label label25;
		private NumericUpDown nudPropREsquerda;
		private Label label24;
		private NumericUpDown nudPropRTopo;
		private Label label27;
		private NumericUpDown nudPropRTamanhoLinha;
		private Label label30;
		private Label lblRCorLinha;
		private Button btRCorLinha;
		private PictureBox btPropROk;
		private PictureBox btPropRCancel;
		private Panel pnlRPropriedades;
		private Label label45;
		private PictureBox pictureBox4;
		private Label lblIHControlName;
		private Label label42;
		private NumericUpDown nudIHHeight;
		private Label label41;
		private NumericUpDown nudIHWidth;
		private Label label40;
		private Label lblBackColor;
		private Button btBackColor;
		private Label label38;
		private Label lblFontColor;
		private Button btFontColor;
		private CheckBox chkBox;
		private PictureBox pictureBox3;
		private CheckBox chkKeepRatio;
		private Label label31;
		private Label lblButtonColor;
		private Button btButtonColor;
		private Label label29;
		private NumericUpDown nudIHMargin;
		private Panel pnlIHPropriedades;
		private Label label37;
		private PictureBox pictureBox6;
		private Button btFileImport;
		private PictureBox pictureBox5;
		private Label txtImportFile;
		private CheckBox chkErase;
		private Label label35;
		private ColumnHeader Destination;
		private ColumnHeader SourceDisp;
		private ColumnHeader Source;
		private ListViewEx lVImport;
		private Label lblFieldSep;
		private TextBox txtFieldSep;
		private CheckBox chkHeader;
		private Label lblFieldDel;
		private TextBox txtFieldDel;
		public Panel pnlImport;
		private Label label1;
		private PictureBox pictureBox1;
		private Label lblNomeControlo;
		private Label label2;
		private TextBox txtPropUserName;
		private Label label3;
		private NumericUpDown nudPropAltura;
		private Label label4;
		private NumericUpDown nudPropComprimento;
		private Label label5;
		private Label lblCorFundo;
		private Button btCorFundo;
		private Label label7;
		private Label lblCorLetra;
		private Button btCorLetra;
		private CheckBox chkPropBorder;
		private PictureBox pictureBox2;
		private Label label8;
		private Label lblImagem;
		private Button btImagem;
		private Label label9;
		private Label lblFonteLetra;
		private Label label18;
		private ComboBox cmbAlinhamento;
		private Label Decimais;
		private ComboBox cmbDecimais;
		private Label label15;
		private TextBox txtPropCharLength;
		private CheckBox chkPropThousandSeparated;
		private Label label33;
		private Label txtPropFormat;
		private TextBox txtPropFieldType;
		private TextBox txtPropFieldsubType;
		private TextBox txtPropCharLengthKeep;
		private TextBox txtDecimaisKeep;
		private Panel pnlPropriedades;
		private Label label60;
		private PictureBox pictureBox8;
		private Label lblCmbNomeControlo;
		private Label label58;
		private TextBox txtCmbPropUserName;
		private Label label57;
		private NumericUpDown nudCmbPropAltura;
		private Label label56;
		private NumericUpDown nudCmbPropComprimento;
		private Label label55;
		private Label lblCmbCorFundo;
		private Button btCmbCorFundo;
		private Label label53;
		private Label lblCmbCorLetra;
		private Button btCmbCorLetra;
		private Label label49;
		private Label lblCmbFonteLetra;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader1;
		private ListView lV;
		private Label label39;
		private ComboBox cmbPropTable;
		private Button btnNew;
		private Button btnSave;
		private Button btnUpdate;
		private Button btRemove;
		private TextBox txtDesc;
		private TextBox txtId;
		private PictureBox pictureBox7;
		private Button btCmbRemove;
		private Panel pnlCmbPropriedades;
		private Label label47;
		private PictureBox pictureBox10;
		private Label label46;
		private PictureBox pictureBox9;
		private RadioButton rbCSV;
		private RadioButton rbXML;
		private CheckBox chkPublish;
		private ProgressBar pbExport;
		public Panel pnlExport;
		public Panel pnlPrincipal;
		public ScrollablePanel panel1;
		
		// Referências de controlos no main
		private MainForm main;
		public MainForm Main {
			get { return main; }
			set { main = value; }
		}
		private frm_tools tools;
		public frm_tools Tools {
			get { return tools; }
			set { tools = value; }
		}
		private frm_databrowser databrowser;
		public frm_databrowser DataBrowser {
			get { return databrowser; }
			set { databrowser = value; }
		}
		private frm_param param;
		public frm_param Param {
			get { return param; }
			set { param = value; }
		}
		private frm_pageoption pageoptions;
		public frm_pageoption PageOptions {
			get { return pageoptions; }
			set { pageoptions = value; }
		}
		private frm_presentation presentation;
		public frm_presentation Presentation {
			get { return presentation; }
			set { presentation = value; }
		}
		
		//Estancia de acesso à Base de Dados
		public string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Windows.Forms.Application.StartupPath + @"\collection.mdb";
        private SQLAccess dbClass = new SQLAccess();
		
		//Arraylist para mover objectos
		private ArrayList item = new ArrayList();
		
		//Arraylist que guardam os Rectangulos e circulos
		private ArrayList rectangulos = new ArrayList();
		
		public frm_container()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs on form load. It sizes the page panel before drawgrid and drawmargem build their
		/// bitmaps, so both bitmaps match the final page size.
		/// </summary>
		void Frm_containerLoad(object sender, EventArgs e) {
			//Mostra tamanho final da página ao iniciar
			Graphics g=this.CreateGraphics();
			// The constants are inch measures scaled by the screen DPI. At 96 DPI the width is
			// 8.2677 × 96 ≈ 793.7, so 794 px, and the height is 11.6929 × 96 ≈ 1122.5, so 1123 px.
			double pageWidth=8.267716535433072*g.DpiX;
			double pageHeight=11.692913385826772*g.DpiY;
			pnlPrincipal.Width=Convert.ToInt32(pageWidth);
			pnlPrincipal.Height=Convert.ToInt32(pageHeight);
			
			// Cria opções comboboxes
			cmbAlinhamento.Items.Add("Esquerda");
			cmbAlinhamento.Items.Add("Centro");
			cmbAlinhamento.Items.Add("Direita");
			
			// Index 0 of the decimals list is the N/A entry, so a numeric decimal count is found
			// one position later in the list.
			cmbDecimais.Items.Add("N/A");
			cmbDecimais.Items.Add("0");
			cmbDecimais.Items.Add("1");
			cmbDecimais.Items.Add("2");
			cmbDecimais.Items.Add("3");
			
			drawgrid();
			drawmargem();
			// The Graphics was created only to read DpiX and DpiY, so it is released once the
			// bitmaps are built.
			g.Dispose();
			
			//Inicializa paineis de propriedades e print
			pnlPropriedades.Visible = false;
			pnlCmbPropriedades.Visible = false;
			pnlRPropriedades.Visible = false;
			pnlIHPropriedades.Visible = false;
			pnlPrint.Visible = false;
			pnlImport.Visible = false;
			pnlExport.Visible = false;
		}
		
		//Desenhar a zona de impressão
		public void drawmargem()
		{
			// Releases the previous bitmap before building a new one. Calling this again after a
			// panel resize therefore replaces the image instead of leaking it.
			if (marginBitmap != null) marginBitmap.Dispose();
			marginBitmap = new Bitmap(pnlPrincipal.ClientRectangle.Width, pnlPrincipal.ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Graphics graf = System.Drawing.Graphics.FromImage(marginBitmap);
			graf.Clear(pnlPrincipal.BackColor);
			Pen print = new Pen(Color.LawnGreen, 2);
			// Insets the green border by Main.margem on every side. With margem 30 on a 794 px
			// wide page, the border starts at x 30 and is 734 px wide.
			graf.DrawRectangle(print, Main.margem, Main.margem, pnlPrincipal.Width-(Main.margem*2), pnlPrincipal.Height-(Main.margem*2));
			print.Dispose();
			graf.Dispose();
		}
		
		//Desenhar Grelha
		public void drawgrid(){
			// Builds the grid background: the same margin border as drawmargem, plus dotted
			// light-blue lines every Main.passo pixels. Main.passo must be positive for either
			// loop to advance.
			if (myBitmap != null) myBitmap.Dispose();
			myBitmap = new Bitmap(pnlPrincipal.ClientRectangle.Width, pnlPrincipal.ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Graphics draw = System.Drawing.Graphics.FromImage(myBitmap);
			draw.Clear(pnlPrincipal.BackColor);

			// Desenha margem
			Pen print = new Pen(Color.LawnGreen, 2);
			draw.DrawRectangle(print, Main.margem, Main.margem, pnlPrincipal.Width-(Main.margem*2), pnlPrincipal.Height-(Main.margem*2));
			
			// Desenha linhas verticais
			print.Color = Color.LightBlue;
			print.Width = 1;
			print.DashStyle = DashStyle.Dot;
			// With a width of 794 and passo 20, vertical lines fall at 0, 20, … 780, which is 40
			// lines.
			for (int i =0; i<pnlPrincipal.Width;i+=Main.passo) {
				draw.DrawLine(print, i,0,i,pnlPrincipal.Height);
			}
			// Desenha linhas horizontais
			for (int i =0; i<pnlPrincipal.Height;i+=Main.passo) {
				draw.DrawLine(print, 0,i,pnlPrincipal.Width,i);
			}
			print.Dispose();
			draw.Dispose();
		}
		
		/// <summary>
		/// Repaints the page panel. It copies the chosen background bitmap, draws the rubber band
		/// and every stored rectangle, then highlights the selected rectangle.
		/// </summary>
		private void PnlPrincipalPaint(object sender, PaintEventArgs e)
		{	
			Graphics g = e.Graphics;
			// The background choice depends on the text of the tools window's mode button. With
			// that text, radioButton1 selects the margin-only image and radioButton2 the grid. Any
			// other text always shows the margin image.
			if(Tools.btChangeMode.Text == "Change to &Data Mode"){
				if(Tools.radioButton1.Checked){
					g.DrawImage(marginBitmap,0,0,marginBitmap.Width, marginBitmap.Height);
				}
				if(Tools.radioButton2.Checked) {
					g.DrawImage(myBitmap,0,0,myBitmap.Width, myBitmap.Height);
				}
			}else {
				g.DrawImage(marginBitmap,0,0,marginBitmap.Width, marginBitmap.Height);
			}
			// Reorders z-order on every paint so the page panel stays behind and the properties
			// panel stays in front.
			pnlPrincipal.SendToBack();
			pnlPropriedades.BringToFront();
			
			// Draw the rubber-band rectangle... 
			if(dragging && SelectedControl == null) { 
				// Get Rectangle from mouse coordinates when pressed and now
			    int x = Math.Min(dragPoint.X, m_CurrentPoint.X); 
			    int width = Math.Abs(dragPoint.X -  m_CurrentPoint.X); 
			    int y = Math.Min(dragPoint.Y, m_CurrentPoint.Y); 
			    int height = Math.Abs(dragPoint.Y - m_CurrentPoint.Y); 
			
			    // Draw it to the pnlPrincipal
			    Graphics graf = pnlPrincipal.CreateGraphics(); 
			    Rectangle rect = new Rectangle(x,  y, width, height);
			    Color actualColor = Color.FromArgb(255,0,0,0);
			    Pen p = new Pen(actualColor, 1);
			    graf.DrawRectangle(p, rect); 
			    p.Dispose();
			    graf.Dispose(); 
			} 
			
			//Desenha Rectangulos
			for (int i=0;i<rectangulos.Count;i++){
				int[] dados = (int[])rectangulos[i];
				Rectangle nova = new Rectangle(dados[0], dados[1],dados[2], dados[3]);
				Color novaCor = Color.FromArgb(dados[4],dados[5], dados[6], dados[7]);
				Pen caneta = new Pen(novaCor, dados[8]);
				e.Graphics.DrawRectangle(caneta, nova);
				caneta.Dispose();
			}
				// The border highlight for rectangulos[intersect] is skipped while a rubber-band
				// drag is active.
				if(selectIntersect && !dragging) {DrawRectangleBorder(intersect);}
		}
		
		/// <summary>
		/// Rebuilds item from scratch. Each pnlPrincipal child whose name is longer than three
		/// characters and starts with "obj" adds its name and bounds. Then each stored rectangle
		/// adds the name "rectangulo" plus its index and its first four values.
		/// </summary>
		private void getArrayObj(){
			
			item.Clear();
			foreach(Control c in pnlPrincipal.Controls){
				if (c.Name.Length>3){
					if(c.Name.Substring(0,3)=="obj"){
						item.Add(c.Name);
						item.Add(new int[4]{c.Left, c.Top, c.Width, c.Height});
					}
				}
			}
			for (int i=0;i<rectangulos.Count;i++){
				item.Add("rectangulo" + i);
				int[] dados = (int[])rectangulos[i];
				item.Add(new int[4]{dados[0], dados[1],dados[2], dados[3]});
			}
			
		}
		
		void PnlPrincipalMouseDown(object sender, MouseEventArgs e)
		{
			// if the intersect does not exist anymore (deleted) reset intersect
			if (validaClickRect(e) != 999){	intersect = validaClickRect(e);	}
			// The rectangle context menu opens only when a rectangle is selected and the click
			// landed on it.
			if (e.Button == MouseButtons.Right && selectIntersect==true && clickIntersect==true) {
				contMenuRectangle.Show((Control)sender,e.X,e.Y);
			}
			// If is left click, we're resizing or Move and no controls is selected
			if (e.Button == MouseButtons.Left) {
				// A left click with neither resize nor move armed clears the selected control and
				// forces a repaint. SelectedControl is then null, so the rubber-band branch below
				// can start.
				if(resize == false && move == false) {
					SelectedControl = null;
					pnlPrincipal.Invalidate();
				}
			if((resize == true || move == true) && selectIntersect==true) {
				SelectedControl = null;
				draggingRectangle = true;
				// Assumes intersect is a valid index into rectangulos; if the list is shorter,
				// this cast-and-index throws.
				int[] dados = (int[])rectangulos[intersect];
				keepX=dados[0];
				keepY=dados[1];
				keepW=dados[2];
				keepH=dados[3];
				// Get the mouse cursor offset from the Form  
				m_Displace.X = pnlPrincipal.PointToClient(Control.MousePosition).X - dados[0];    
				m_Displace.Y = pnlPrincipal.PointToClient(Control.MousePosition).Y - dados[1];
				if(move == true) {
					// Clip the cursor position to the panelPageContainer  
					int left = pnlPrincipal.PointToClient(Control.MousePosition).X - dados[0];   
					int top = pnlPrincipal.PointToClient(Control.MousePosition).Y - dados[1];   
					// Because left equals m_Displace.X, this width reduces to the client width
					// minus the rectangle width. Example: panel 800 wide, rectangle at x 100 with
					// width 200, click at x 150. Then left is 50 and width is 600, so the cursor
					// is held between 50 and 650 and the rectangle between 0 and 600.
					int width = pnlPrincipal.ClientSize.Width - (dados[2] - left + m_Displace.X);    
					int height = pnlPrincipal.ClientSize.Height - (dados[3] - top + m_Displace.Y);    
					// Cursor.Clip takes screen coordinates, so the client rectangle is converted
					// first. The current object and rectangle bounds are then captured into item.
					Cursor.Clip = pnlPrincipal.RectangleToScreen(new Rectangle(left, top, width, height));getArrayObj();
				}
			} 
			// else, if not resizing, if is not clicking the intersect and no control is selected
			// start drag - select all to move/resize
			else if(!clickIntersect)
				if(SelectedControl == null) {
					// Starts a rubber band only when the click did not hit a rectangle and no
					// control is selected. Both corners start at the click, so the first paint
					// draws an empty band.
					dragging = true;
					// Store Point
					dragPoint = e.Location;
					// Transform click into position
					dragPoint.X = e.X;
					dragPoint.Y = e.Y;
					m_CurrentPoint = dragPoint;
				}
			}
		}
		
		/// <summary>
		/// Draws a black 50×50 square at (100,100), then inflates it by 50 on each side. The result
		/// is a red square at (50,50) sized 150×150. Neither square is added to rectangulos, so the
		/// paint handler does not redraw them.
		/// </summary>
		void BtRectanguloClick(object sender, EventArgs e)
		{
			//Teste Pintar rectangulo
			Graphics g = pnlPrincipal.CreateGraphics();
			Rectangle r = new Rectangle(100,100, 50,50);
			g.DrawRectangle(Pens.Black, r);
			Size s = new Size(50,50);
			r.Inflate(s);
			g.DrawRectangle(Pens.Red, r);
			g.Dispose();
		}
		
		/// <summary>
		/// Each hover handler stores the hovered control in its typed field and its name in
		/// objName; the cast throws if the handler is attached to a control of another type.
		/// </summary>
		void lblMouseHover(Object sender, EventArgs e) {
			lblObject = (Label)sender;
			objName = lblObject.Name;
		}
		void picMouseHover(Object sender, EventArgs e) {
			picObject = (PictureBox)sender;
			objName = picObject.Name;
		}
		void IHMouseHover(Object sender, EventArgs e) {
			IHObject = (ImageHolder)sender;
			objName = IHObject.Name;
		}
		void tbMouseHover(Object sender, EventArgs e) {
			txtObject = (XcTextBox)sender;
			objName = txtObject.Name;
		}
		/// <summary>
		/// Saves a text field when it loses focus. It does nothing while Main.viewing is set or
		/// when the text is empty. Otherwise it formats the value with SetFieldFormat, then inserts
		/// or updates.
		/// </summary>
		void tbLeave(Object sender, EventArgs e) {
			if (Main.viewing) return;
			txtObject = (XcTextBox)sender;
			if(txtObject.Text == ""){
				return;
			}
			SetFieldFormat(txtObject);
			try{
			//Insert no caso de ser o primeiro registo
			if (DataBrowser.dB.cmp_Id == 0)
			{
				DataTable dTable = new DataTable();
				string myInsert = "insert into [" + Tools.lblCollection.Text + "] ([" + txtObject.Name + "]) values (@value);";
				ArrayList queryParametersPagIns = new ArrayList();
				queryParametersPagIns.Add(new string[]{"@value" , txtObject.Text});
				dbClass.ExecQueryCommand(myInsert, queryParametersPagIns, connectionString);
				
				// After the insert, max(id) gives the new row's id and count(*) gives its
				// position. For example, with four rows and a highest id of 9, the insert leaves a
				// max of 10 and a count of 5, so cmp_Id becomes 10 and both record counters become
				// 5.
				string myQ = "select max(id), count(*) from [" + Tools.lblCollection.Text + "];";
				dTable = dbClass.GetDados(myQ,connectionString);
				// Get ID
				if (dTable.Rows[0].ItemArray[0].ToString() == "") {
					DataBrowser.dB.cmp_Id = 0;
				} else {
					DataBrowser.dB.cmp_Id = int.Parse(dTable.Rows[0].ItemArray[0].ToString());
				}
				// Get Count
				if (dTable.Rows[0].ItemArray[1].ToString() == "") {
					DataBrowser.dB.cmp_TotalRecord = 1;
					DataBrowser.dB.cmp_CurrentRecord = 1;
				} else {
					DataBrowser.dB.cmp_TotalRecord = int.Parse(dTable.Rows[0].ItemArray[1].ToString());
					DataBrowser.dB.cmp_CurrentRecord = int.Parse(dTable.Rows[0].ItemArray[1].ToString());
				}
				// The data browser is refreshed and moved to the new record, so later field saves
				// take the update branch with the new id.
				DataBrowser.dB.refresh();
				DataBrowser.GetDataFromTable(DataBrowser.dB.cmp_CurrentRecord);
			}else
				// Update no caso da informação já existir
			{
				// The value goes in as a parameter, while the table name, column name and id are
				// concatenated into the statement.
				string myUpdate = "update [" + Tools.lblCollection.Text + "] set [" + txtObject.Name + "] = @valor where id = " + DataBrowser.dB.cmp_Id + ";";
				ArrayList queryParametersPagAlt = new ArrayList();
				queryParametersPagAlt.Add(new string[]{"@valor",txtObject.Text});
				dbClass.ExecQueryCommand(myUpdate, queryParametersPagAlt, connectionString);
			}
			DataBrowser.viewDataGrid();
			}catch (Exception er){
				System.Windows.Forms.MessageBox.Show("Textbox error: " + er.Message);
			}
		}
		/// <summary>
		/// Same insert-or-update flow as tbLeave, but it runs on every image change with no empty
		/// check.
		/// </summary>
		void IHImageChanged(Object sender, EventArgs e) {
			if (Main.viewing) return;
			IHObject = (ImageHolder)sender;
			
			try{
			//Insert no caso de ser o primeiro registo
			if (DataBrowser.dB.cmp_Id == 0)
			{
				DataTable dTable = new DataTable();
				string myInsert = "insert into [" + Tools.lblCollection.Text + "] ([" + IHObject.Name + "]) values (@value);";
				ArrayList queryParametersPagIns = new ArrayList();
				// The value saved is the image holder's Text property.
				queryParametersPagIns.Add(new string[]{"@value" , IHObject.Text});
				dbClass.ExecQueryCommand(myInsert, queryParametersPagIns, connectionString);
				
				string myQ = "select max(id), count(*) from [" + Tools.lblCollection.Text + "];";
				dTable = dbClass.GetDados(myQ,connectionString);
				// Get ID
				if (dTable.Rows[0].ItemArray[0].ToString() == "") {
					DataBrowser.dB.cmp_Id = 0;
				} else {
					DataBrowser.dB.cmp_Id = int.Parse(dTable.Rows[0].ItemArray[0].ToString());
				}
				// Get Count
				if (dTable.Rows[0].ItemArray[1].ToString() == "") {
					DataBrowser.dB.cmp_TotalRecord = 1;
					DataBrowser.dB.cmp_CurrentRecord = 1;
				} else {
					DataBrowser.dB.cmp_TotalRecord = int.Parse(dTable.Rows[0].ItemArray[1].ToString());
					DataBrowser.dB.cmp_CurrentRecord = int.Parse(dTable.Rows[0].ItemArray[1].ToString());
				}
				DataBrowser.dB.refresh();
				DataBrowser.GetDataFromTable(DataBrowser.dB.cmp_CurrentRecord);
			}else
				// Update no caso da informação já existir
			{
				string myUpdate = "update [" + Tools.lblCollection.Text + "] set [" + IHObject.Name + "] = @value where id = " + DataBrowser.dB.cmp_Id + ";";
				ArrayList queryParametersPagAlt = new ArrayList();
				queryParametersPagAlt.Add(new string[]{"@value",IHObject.Text});
				dbClass.ExecQueryCommand(myUpdate, queryParametersPagAlt, connectionString);
			}
			DataBrowser.viewDataGrid();
			}catch (Exception er){
				System.Windows.Forms.MessageBox.Show("ImageHolder error: " + er.Message);
			}
		}
		
		void cmbMouseHover(Object sender, EventArgs e) {
			cmbObject = (XcComboBox)sender;
			objName = cmbObject.Name;
		}
		/// <summary>
		/// Saves a combo box value on leave. It follows the same insert-or-update flow as tbLeave,
		/// but with no empty check and no SetFieldFormat call, so an empty selection is still
		/// written.
		/// </summary>
		void cmbLeave(Object sender, EventArgs e) {
			if (Main.viewing) return;
			cmbObject = (XcComboBox)sender;
			try{
			//Insert no caso de ser o primeiro registo
			if (DataBrowser.dB.cmp_Id == 0)
			{
				DataTable dTable = new DataTable();
				string myInsert = "insert into [" + Tools.lblCollection.Text + "] ([" + cmbObject.Name + "]) values (@value);";
				ArrayList queryParametersPagIns = new ArrayList();
				queryParametersPagIns.Add(new string[]{"@value" , cmbObject.Text});
				dbClass.ExecQueryCommand(myInsert, queryParametersPagIns, connectionString);
				
				string myQ = "select max(id), count(*) from [" + Tools.lblCollection.Text + "];";
				dTable = dbClass.GetDados(myQ,connectionString);
				// Get ID
				if (dTable.Rows[0].ItemArray[0].ToString() == "") {
					DataBrowser.dB.cmp_Id = 0;
				} else {
					DataBrowser.dB.cmp_Id = int.Parse(dTable.Rows[0].ItemArray[0].ToString());
				}
				// Get Count
				if (dTable.Rows[0].ItemArray[1].ToString() == "") {
					DataBrowser.dB.cmp_TotalRecord = 1;
					DataBrowser.dB.cmp_CurrentRecord = 1;
				} else {
					DataBrowser.dB.cmp_TotalRecord = int.Parse(dTable.Rows[0].ItemArray[1].ToString());
					DataBrowser.dB.cmp_CurrentRecord = int.Parse(dTable.Rows[0].ItemArray[1].ToString());
				}
				DataBrowser.dB.refresh();
				DataBrowser.GetDataFromTable(DataBrowser.dB.cmp_CurrentRecord);
			}else
				// Update no caso da informação já existir
			{
				string myUpdate = "update [" + Tools.lblCollection.Text + "] set [" + cmbObject.Name + "] = @value where id = " + DataBrowser.dB.cmp_Id + ";";
				ArrayList queryParametersPagAlt = new ArrayList();
				queryParametersPagAlt.Add(new string[]{"@value",cmbObject.Text});
				dbClass.ExecQueryCommand(myUpdate, queryParametersPagAlt, connectionString);
			}
			DataBrowser.viewDataGrid();
			}catch (Exception er){
				System.Windows.Forms.MessageBox.Show("ComboBox error: " + er.Message);
			}
		}
		}
}
