/*
 * Lets the user move and resize child controls and stored rectangles on pnlPrincipal with the
 * mouse. Timer1Tick polls the cursor and hit-tests the grab-handle zones around the selected
 * control or the selected rectangle. From that it sets direction, resize, move and the cursor
 * shape, and the mouse handlers then read direction to reshape the target. timer1 is stopped
 * during a drag or while hovering a control, and restarted on mouse-up or leave, so direction
 * stays fixed for a whole drag. objMouseDown selects a control and stores its grab offset in
 * mouseX/mouseY, which objMouseMove uses to place it, snapping either to other items' edges or to
 * a Main.passo grid. Frames, handles and guide lines are painted straight onto the panel with
 * CreateGraphics, so a panel repaint erases them until they are drawn again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace My_collection
{
	public partial class frm_container : DockContent
	{
		/// <summary>
		/// Draws a dotted gray frame and eight 7x7 grab handles around sender, in pnlPrincipal
		/// coordinates. The corner and edge-midpoint handles line up with the zones Timer1Tick
		/// tests, so the resize cursor appears over a drawn handle. The drawing happens outside any
		/// Paint handler and lasts only until the panel next repaints, which is why
		/// PnlPrincipalMouseUp calls this again.
		/// </summary>
		private void DrawControlBorder(object sender)
		{
			var o = (Control)sender;
			Rectangle rect, p1, p2, p3, p4, p5, p6, p7, p8;
		    var grafico = pnlPrincipal.CreateGraphics();
			
			// The frame starts 3 px up and left of the control and is 7 px larger: a control at
			// (100,50) sized 80x30 gets a frame at (97,47) sized 87x37.
			rect = new Rectangle(new Point(o.Location.X - 3, o.Location.Y - 3), new Size(o.Size.Width + 7, o.Size.Height + 7)); // single border
			
			// Corner handles sit wholly outside the control: the top-left one spans X-7..X-1, and
			// the right and bottom handles start at X+Width or Y+Height. Midpoint handles subtract
			// 3 so that the 7 px square is centred on Width/2 or Height/2.
			p1 = new Rectangle(new Point(o.Location.X - 7, o.Location.Y - 7), new Size(7, 7)); // top left
			p2 = new Rectangle(new Point(o.Location.X + o.Width / 2 - 3, o.Location.Y - 7), new Size(7, 7)); // top middle
			p3 = new Rectangle(new Point(o.Location.X + o.Width, o.Location.Y - 7), new Size(7, 7));  // top right
			
			p4 = new Rectangle(new Point(o.Location.X - 7, o.Location.Y + o.Height / 2 - 3), new Size(7, 7)); // middle vertical left
			p5 = new Rectangle(new Point(o.Location.X + o.Width, o.Location.Y + o.Height / 2 - 3), new Size(7, 7)); // middle vertical right
			
			p6 = new Rectangle(new Point(o.Location.X - 7, o.Location.Y + o.Height), new Size(7, 7)); // bottom left
			p7 = new Rectangle(new Point(o.Location.X + o.Width / 2 - 3, o.Location.Y + o.Height), new Size(7, 7)); // bottom middle
			p8 = new Rectangle(new Point(o.Location.X + o.Width, o.Location.Y + o.Height), new Size(7, 7)); // bottom right

		    ControlPaint.DrawBorder(grafico, rect, Color.Gray, ButtonBorderStyle.Dotted);
			
			ControlPaint.DrawGrabHandle(grafico, p1, true, true);
			ControlPaint.DrawGrabHandle(grafico, p2, true, true);
			ControlPaint.DrawGrabHandle(grafico, p3, true, true);
			
			ControlPaint.DrawGrabHandle(grafico, p4, true, true);
			ControlPaint.DrawGrabHandle(grafico, p5, true, true);
			
			ControlPaint.DrawGrabHandle(grafico, p6, true, true);
			ControlPaint.DrawGrabHandle(grafico, p7, true, true);
			ControlPaint.DrawGrabHandle(grafico, p8, true, true);
		    
		    // The Graphics from CreateGraphics is owned by this method and is released here.
		    grafico.Dispose();
		}
		
		/// <summary>
		/// Handles panel mouse moves for three cases in turn: resizing the selected control while
		/// the left button is held, rubber-banding a new rectangle (dragging), and reshaping or
		/// moving the selected rectangle (draggingRectangle). The first block does not return after
		/// a resize, so the later checks still run in the same call.
		/// </summary>
		void PnlPrincipalMouseMove(object sender, MouseEventArgs e)
		{
			if (SelectedControl != null && (e.Button == MouseButtons.Left))
			{
			    // timer1 is stopped so Timer1Tick cannot change direction while the button is
			    // down; PnlPrincipalMouseUp restarts it.
			    timer1.Stop();
			    pnlPrincipal.Invalidate();
			    // PictureBox controls skip the minimum-size clamp. For other controls, a height
			    // under 15 or a width under 20 is set back to the minimum and direction becomes
			    // None. With the timer stopped, no new direction can be picked, so this ends the
			    // resize for the rest of the drag.
			    if (SelectedControl.GetType() != typeof(PictureBox)) {
			        if (SelectedControl.Height < 15) {
                        SelectedControl.Height = 15;
                        direction=Direction.None;
                        Cursor = Cursors.Default;
                        alterado = deveGuardar(true);
                        return;
                    }
                    if (SelectedControl.Width < 20) {
                        SelectedControl.Width = 20;
                        direction=Direction.None;
                        Cursor = Cursors.Default;
                        alterado = deveGuardar(true);
                        return;
                    }
                }
			    // The mouse position is converted to panel client coordinates, the same space as
			    // SelectedControl.Location. On the N or W side, the edge follows the mouse and the
			    // size shrinks by the distance moved, so the opposite edge stays fixed. On the S
			    // or E side, the size becomes the mouse position minus Location.
			    var mouseLocation = pnlPrincipal.PointToClient(Control.MousePosition);
			    if (direction == Direction.NW) {
			        newLocation = new Point(mouseLocation.X, mouseLocation.Y);
			        // Example: a control at (100,50) sized 80x30 with the mouse at (90,45) gets
			        // location (90,45) and size 80-(90-100)=90 by 30-(45-50)=35, so its
			        // bottom-right corner stays at (180,80).
			        newSize = new Size(SelectedControl.Size.Width - (newLocation.X - SelectedControl.Location.X), SelectedControl.Size.Height - (newLocation.Y - SelectedControl.Location.Y));
			        SelectedControl.Location = newLocation;
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			    else if (direction == Direction.SE) {
			        newLocation = new Point(mouseLocation.X, mouseLocation.Y);
			        // This reduces to the mouse position minus Location: with the control at
			        // (100,50) sized 80x30 and the mouse at (200,90), the size becomes
			        // 80+(200-80-100)=100 by 30+(90-30-50)=40, and Location is unchanged.
			        newSize = new Size(SelectedControl.Size.Width + (newLocation.X - SelectedControl.Size.Width - SelectedControl.Location.X), SelectedControl.Height + (newLocation.Y - SelectedControl.Height - SelectedControl.Location.Y));
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			    else if (direction == Direction.N) {
			        newLocation = new Point(SelectedControl.Location.X, mouseLocation.Y);
			        // The top follows the mouse Y and the height grows by as much as the top moved
			        // up, so the bottom edge stays put.
			        newSize = new Size(SelectedControl.Width, SelectedControl.Height - (mouseLocation.Y - SelectedControl.Location.Y));
			        SelectedControl.Location = newLocation;
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			    else if (direction == Direction.S) {
			        newLocation = new Point(mouseLocation.X, mouseLocation.Y);
			        // Only the height changes, to the mouse Y minus the control's top.
			        newSize = new Size(SelectedControl.Width, mouseLocation.Y - SelectedControl.Location.Y);
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			    else if (direction == Direction.W) {
			        newLocation = new Point(mouseLocation.X, SelectedControl.Location.Y);
			        // The left edge follows the mouse X, and the width changes by the opposite
			        // amount, so the right edge stays put.
			        newSize = new Size(SelectedControl.Width - (mouseLocation.X - SelectedControl.Location.X), SelectedControl.Height);
			        SelectedControl.Location = newLocation;
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			    else if (direction == Direction.E) {
			        newLocation = new Point(mouseLocation.X, mouseLocation.Y);
			        // Only the width changes, to the mouse X minus the control's left.
			        newSize = new Size(mouseLocation.X - SelectedControl.Location.X, SelectedControl.Height);
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			    else if (direction == Direction.SW) {
			        newLocation = new Point(mouseLocation.X, SelectedControl.Location.Y);
			        // The left edge follows the mouse as in W, while the height is set as in S.
			        newSize = new Size(SelectedControl.Width - (mouseLocation.X - SelectedControl.Location.X), mouseLocation.Y - SelectedControl.Location.Y);
			        SelectedControl.Location = newLocation;
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			    else if (direction == Direction.NE) {
			        newLocation = new Point(SelectedControl.Location.X, mouseLocation.Y);
			        // The top edge follows the mouse as in N, while the width is set as in E.
			        newSize = new Size(mouseLocation.X - SelectedControl.Location.X, SelectedControl.Height - (mouseLocation.Y - SelectedControl.Location.Y));
			        SelectedControl.Location = newLocation;
			        SelectedControl.Size = newSize;
			        alterado = deveGuardar(true);
			    }
			}
			
			// While a new rectangle is being rubber-banded, only the current corner is stored and
			// a repaint is requested; returning here keeps the rectangle branch from running.
			if (dragging)
			{
				m_CurrentPoint=e.Location;
				pnlPrincipal.Invalidate();
				return;
			}
			
			// Reshapes or moves the selected rectangle, which is the int[] at
			// rectangulos[intersect] with x, y, width and height in its first four slots. rect
			// refers to the stored array, so writing rect[0..3] changes the list entry directly.
			if (draggingRectangle)
			{
			    timer1.Stop();
				pnlPrincipal.Invalidate();
				
				var mouseLocation = pnlPrincipal.PointToClient(Control.MousePosition);
			    var rect = (int[])rectangulos[intersect];
			    
			    // A width or height under 20 is reset to 20 and direction is cleared, which ends
			    // the resize for this drag just as it does for controls.
			    if (rect[2] < 20) {
			        rect[2] = 20;
                    direction=Direction.None;
                    Cursor = Cursors.Default;
			        return;
			    }
			    if (rect[3] < 20) {
			        rect[3] = 20;
                    direction=Direction.None;
                    Cursor = Cursors.Default;
			        return;
			    }
			    
			    // The eight cases use the same edge arithmetic as the control branch, with rect[0]
			    // and rect[1] as the location and rect[2] and rect[3] as the size. Each case
			    // writes all four slots back and returns.
			    if (direction == Direction.NW) {
                    newLocation = new Point(mouseLocation.X, mouseLocation.Y);
                    newSize = new Size(rect[2] - (newLocation.X - rect[0]), rect[3] - (newLocation.Y - rect[1]));
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
                    pnlPrincipal.Invalidate();
			        return;
			    }
                if (direction == Direction.SE) {
                    newLocation = new Point(rect[0], rect[1]);
                    // As for controls, this reduces to width = mouse X - rect[0] and height =
                    // mouse Y - rect[1]; the origin is rewritten with its old values.
                    newSize = new Size(rect[2] + (mouseLocation.X - rect[2] - rect[0]), rect[3] + (mouseLocation.Y - rect[3] - rect[1]));
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
                    pnlPrincipal.Invalidate();
			        return;
			    }
			    if (direction == Direction.N) {
                    newLocation = new Point(rect[0], mouseLocation.Y);
                    newSize = new Size(rect[2], rect[3] - (mouseLocation.Y - rect[1]));
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
                    pnlPrincipal.Invalidate();
			        return;
			    }
			    if (direction == Direction.S) {
                    newLocation = new Point(rect[0], rect[1]);
                    newSize = new Size(rect[2], mouseLocation.Y - rect[1]);
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
			        pnlPrincipal.Invalidate();
			        return;
			    }
			    if (direction == Direction.W) {
                    newLocation = new Point(mouseLocation.X, rect[1]);
                    newSize = new Size(rect[2] - (mouseLocation.X - rect[0]), rect[3]);
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
			        pnlPrincipal.Invalidate();
			        return;
			    }
			    if (direction == Direction.E) {
                    newLocation = new Point(rect[0], rect[1]);
                    newSize = new Size(mouseLocation.X - rect[0], rect[3]);
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
			        pnlPrincipal.Invalidate();
			        return;
			    }
			    if (direction == Direction.SW) {
                    newLocation = new Point(mouseLocation.X, rect[1]);
                    newSize = new Size(rect[2] - (mouseLocation.X - rect[0]), mouseLocation.Y - rect[1]);
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
			        pnlPrincipal.Invalidate();
			        return;
			    }
			    if (direction == Direction.NE) {
                    newLocation = new Point(rect[0], mouseLocation.Y);
                    newSize = new Size(mouseLocation.X - rect[0], rect[3] - (mouseLocation.Y - rect[1]));
                    rect[0] = newLocation.X;
                    rect[1] = newLocation.Y;
                    rect[2] = newSize.Width;
                    rect[3] = newSize.Height;
                    pnlPrincipal.Invalidate();
			        return;
			    }
			    // Timer1Tick sets Move when the cursor is on an edge band away from the handles.
			    // The negated e.X and e.Y go into mouseX/mouseY before rectMouseMove is called.
			    if (direction == Direction.Move) {
                    mouseX = -e.X;
                    mouseY = -e.Y;
				    rectMouseMove();
			    }
			}// fim draggingRectangle
		}
		
		/// <summary>
		/// Ends whichever drag is active and adds a rubber-banded rectangle if one was drawn. It
		/// flags a change if the selected rectangle's geometry differs from keepX..keepH, then
		/// restarts timer1 so hover hit-testing resumes.
		/// </summary>
		void PnlPrincipalMouseUp(object sender, MouseEventArgs e)
		{
            // The frame and handles are drawn again because the Invalidate calls made during the
            // drag erase them.
            if (SelectedControl != null) {
                DrawControlBorder(SelectedControl);
            }
			if(dragging && SelectedControl == null)
			{
                dragging = false;
				m_CurrentPoint=e.Location;
				// A click without movement adds nothing. The corner points are normalised with Min
				// and Abs so a drag in any direction gives a non-negative size: from (50,80) to
				// (20,100) gives x=20, y=80, w=30, h=20. A drag along a single axis still adds an
				// entry, with a zero width or height.
				if(m_CurrentPoint!=dragPoint)
				{
					int x=Math.Min(dragPoint.X,m_CurrentPoint.X);
					int w=Math.Abs( dragPoint.X-m_CurrentPoint.X);
					int y=Math.Min(dragPoint.Y,m_CurrentPoint.Y);
					int h=Math.Abs( dragPoint.Y-m_CurrentPoint.Y);
					// Slots 0-3 hold the geometry and the remaining five get fixed values. Setting
					// selectIntersect and pointing intersect at the last index makes the new entry
					// the selected rectangle.
					this.rectangulos.Add(new int[] {x,y,w,h,255,0,0,0,1});
					selectIntersect=true;
					intersect=this.rectangulos.Count-1;
					pnlPrincipal.Invalidate();
				}
			}
			
			if (draggingRectangle)
			{
				draggingRectangle=false;
				// Releases any cursor confinement.
				Cursor.Clip = Rectangle.Empty;
				pnlPrincipal.Invalidate();
			}
			// alterado is set from deveGuardar(true) only when x, y, width or height differ from
			// the keep values.
			if (selectIntersect) {
    			var rect = (int[])rectangulos[intersect];
    		    if (rect[0] != keepX || rect[1] != keepY || rect[2] != keepW || rect[3] != keepH) {
    		        alterado = deveGuardar(true);
    		    }
			}
            // Restarts the hover polling that PnlPrincipalMouseMove or objMouseEnter stopped.
            timer1.Start();
		}
		
		/// <summary>
		/// Polls the cursor position and picks direction, resize, move and the cursor shape from
		/// where the cursor sits. It tests against the selected control when selectIntersect is
		/// false, and against the selected rectangle when it is true. Tests run in order and the
		/// first match wins.
		/// </summary>
		void Timer1Tick(object sender, EventArgs e)
		{
			if (SelectedControl != null && !selectIntersect) {
				var mouseLocation = pnlPrincipal.PointToClient(Control.MousePosition);
			    // Each handle zone is a box of about 7 px outside an edge; NW takes X in [Left-7,
			    // Left] and Y in [Top-7, Top]. With the control at (100,50) sized 80x30, a cursor
			    // at (97,47) gives NW and the SizeNWSE cursor.
			    if (mouseLocation.X >= (SelectedControl.Location.X-7) && mouseLocation.X <= SelectedControl.Location.X && mouseLocation.Y >= (SelectedControl.Location.Y-7) && mouseLocation.Y <= SelectedControl.Location.Y) {
			        resize = true;
			        move = false;
			        direction = Direction.NW;
			        Cursor = Cursors.SizeNWSE;
			    }
			    else if (mouseLocation.X >= (SelectedControl.Location.X+SelectedControl.Width) && mouseLocation.X <= (SelectedControl.Location.X+SelectedControl.Width+7) && mouseLocation.Y >= (SelectedControl.Location.Y+SelectedControl.Height) && mouseLocation.Y <= (SelectedControl.Location.Y+SelectedControl.Height+7)) {
			        resize = true;
			        move = false;
			        direction = Direction.SE;
			        Cursor = Cursors.SizeNWSE;
			    }
			    else if (mouseLocation.X >= (SelectedControl.Location.X+SelectedControl.Width/2-3) && mouseLocation.X <= (SelectedControl.Location.X+SelectedControl.Width/2+3) && mouseLocation.Y >= SelectedControl.Location.Y-7 && mouseLocation.Y <= SelectedControl.Location.Y) {
			        resize = true;
			        move = false;
			        direction = Direction.N;
			        Cursor = Cursors.SizeNS;
			    }
			    else if (mouseLocation.X >= (SelectedControl.Location.X+SelectedControl.Width/2-3) && mouseLocation.X <= (SelectedControl.Location.X+SelectedControl.Width/2+3) && mouseLocation.Y >= (SelectedControl.Location.Y+SelectedControl.Height) && mouseLocation.Y <= (SelectedControl.Location.Y+SelectedControl.Height+7)) {
			        resize = true;
			        move = false;
			        direction = Direction.S;
			        Cursor = Cursors.SizeNS;
			    }
			    else if (mouseLocation.X >= (SelectedControl.Location.X-7) && mouseLocation.X <= SelectedControl.Location.X && mouseLocation.Y >= (SelectedControl.Location.Y+SelectedControl.Height/2-3) && mouseLocation.Y <= (SelectedControl.Location.Y+SelectedControl.Height/2+3)) {
			        resize = true;
			        move = false;
			        direction = Direction.W;
			        Cursor = Cursors.SizeWE;
			    }
			    else if (mouseLocation.X >= (SelectedControl.Location.X+SelectedControl.Width) && mouseLocation.X <= (SelectedControl.Location.X+SelectedControl.Width+7) && mouseLocation.Y >= (SelectedControl.Location.Y+SelectedControl.Height/2-3) && mouseLocation.Y <= (SelectedControl.Location.Y+SelectedControl.Height/2+3)) {
			        resize = true;
			        move = false;
			        direction = Direction.E;
			        Cursor = Cursors.SizeWE;
			    }
			    else if (mouseLocation.X >= (SelectedControl.Location.X+SelectedControl.Width) && mouseLocation.X <= (SelectedControl.Location.X+SelectedControl.Width+7) && mouseLocation.Y >= (SelectedControl.Location.Y-7) && mouseLocation.Y <= SelectedControl.Location.Y) {
			        resize = true;
			        move = false;
			        direction = Direction.NE;
			        Cursor = Cursors.SizeNESW;
			    }
			    else if (mouseLocation.X >= (SelectedControl.Location.X-7) && mouseLocation.X <= (SelectedControl.Location.X+7) && mouseLocation.Y >= (SelectedControl.Location.Y+SelectedControl.Height-7) && mouseLocation.Y <= (SelectedControl.Location.Y+SelectedControl.Height+7)) {
			        resize = true;
			        move = false;
			        direction = Direction.SW;
			        Cursor = Cursors.SizeNESW;
			    }
			    
			    else {
			        resize = false;
			        move = false;
			        Cursor = Cursors.Default;
			        direction = Direction.None;
			    }
			} else if (selectIntersect) {
                // The same handle zones are applied to rect. Each hit also clears dragging, so the
                // rubber-band branch of PnlPrincipalMouseMove, which returns early, does not
                // pre-empt the rectangle branch.
                var rect = (int[])rectangulos[intersect];
                var mouseLocation = pnlPrincipal.PointToClient(Control.MousePosition);
			    if (mouseLocation.X >= (rect[0]-7) && mouseLocation.X <= rect[0] && mouseLocation.Y >= (rect[1]-7) && mouseLocation.Y <= rect[1]) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.NW;
			        Cursor = Cursors.SizeNWSE;
			    }
			    else if (mouseLocation.X >= (rect[0]+rect[2]) && mouseLocation.X <= (rect[0]+rect[2]+7) && mouseLocation.Y >= (rect[1]+rect[3]) && mouseLocation.Y <= (rect[1]+rect[3]+7)) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.SE;
			        Cursor = Cursors.SizeNWSE;
			    }
			    else if (mouseLocation.X >= (rect[0]+rect[2]/2-3) && mouseLocation.X <= (rect[0]+rect[2]/2+3) && mouseLocation.Y >= rect[1]-7 && mouseLocation.Y <= rect[1]) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.N;
			        Cursor = Cursors.SizeNS;
			    }
			    else if (mouseLocation.X >= (rect[0]+rect[2]/2-3) && mouseLocation.X <= (rect[0]+rect[2]/2+3) && mouseLocation.Y >= (rect[1]+rect[3]) && mouseLocation.Y <= (rect[1]+rect[3]+7)) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.S;
			        Cursor = Cursors.SizeNS;
			    }
			    else if (mouseLocation.X >= (rect[0]-7) && mouseLocation.X <= rect[0] && mouseLocation.Y >= (rect[1]+rect[3]/2-3) && mouseLocation.Y <= (rect[1]+rect[3]/2+3)) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.W;
			        Cursor = Cursors.SizeWE;
			    }
			    else if (mouseLocation.X >= (rect[0]+rect[2]) && mouseLocation.X <= (rect[0]+rect[2]+7) && mouseLocation.Y >= (rect[1]+rect[3]/2-3) && mouseLocation.Y <= (rect[1]+rect[3]/2+3)) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.E;
			        Cursor = Cursors.SizeWE;
			    }
			    else if (mouseLocation.X >= (rect[0]+rect[2]) && mouseLocation.X <= (rect[0]+rect[2]+7) && mouseLocation.Y >= (rect[1]-7) && mouseLocation.Y <= rect[1]) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.NE;
			        Cursor = Cursors.SizeNESW;
			    }
			    else if (mouseLocation.X >= (rect[0]-7) && mouseLocation.X <= (rect[0]+7) && mouseLocation.Y >= (rect[1]+rect[3]-7) && mouseLocation.Y <= (rect[1]+rect[3]+7)) {
			        resize = true;
			        move = false;
			        dragging = false;
			        direction = Direction.SW;
			        Cursor = Cursors.SizeNESW;
			    }
			    else if (((mouseLocation.X >= (rect[0]+7) && mouseLocation.X <= (rect[0]+rect[2]/2-7))||(mouseLocation.X >= (rect[0]+rect[2]/2+7) && mouseLocation.X <= (rect[0]+rect[2]-7))) && mouseLocation.Y >= (rect[1]-7) && mouseLocation.Y <= (rect[1]+7)) {
			        resize = false;
			        move = true;
			        dragging = false;
			        direction = Direction.Move;
			        Cursor = Cursors.SizeAll;
			    }
			    else if (((mouseLocation.X >= (rect[0]+7) && mouseLocation.X <= (rect[0]+rect[2]/2-7))||(mouseLocation.X >= (rect[0]+rect[2]/2+7) && mouseLocation.X <= (rect[0]+rect[2]-7))) && mouseLocation.Y >= (rect[1]+rect[3]-7) && mouseLocation.Y <= (rect[1]+rect[3]+7)) {
			        resize = false;
			        move = true;
			        dragging = false;
			        direction = Direction.Move;
			        Cursor = Cursors.SizeAll;
			    }
			    else if (mouseLocation.X >= (rect[0]-7) && mouseLocation.X <= (rect[0]+7) && ((mouseLocation.Y >= (rect[1]+7) && mouseLocation.Y <= (rect[1]+rect[3]/2-7))||(mouseLocation.Y >= (rect[1]+rect[3]/2+7) && mouseLocation.Y <= (rect[1]+rect[3]-7)))) {
			        resize = false;
			        move = true;
			        dragging = false;
			        direction = Direction.Move;
			        Cursor = Cursors.SizeAll;
			    }
			    else if (mouseLocation.X >= (rect[0]+rect[2]-7) && mouseLocation.X <= (rect[0]+rect[2]+7) && ((mouseLocation.Y >= (rect[1]+7) && mouseLocation.Y <= (rect[1]+rect[3]/2-7))||(mouseLocation.Y >= (rect[1]+rect[3]/2+7) && mouseLocation.Y <= (rect[1]+rect[3]-7)))) {
			        resize = false;
			        move = true;
			        dragging = false;
			        direction = Direction.Move;
			        Cursor = Cursors.SizeAll;
			    }
			    
			    else {
			        resize = false;
			        move = false;
			        Cursor = Cursors.Default;
			        direction = Direction.None;
			    }
			} else {
		        resize = false;
		        move = false;
		        direction = Direction.None;
			    Cursor = Cursors.Default;
			}// fim intersect else
		}

		/// <summary>
		/// Entering a control pauses the hover polling so the SizeAll cursor set here is not
		/// replaced. The control is recorded in the field for its exact type; because GetType() is
		/// compared for equality, a subclass of these types is not recorded. objName gets the name
		/// whatever the type.
		/// </summary>
		void objMouseEnter(object sender, EventArgs e)
		{
		    timer1.Stop();
			Cursor = Cursors.SizeAll;
			Control o = (Control)sender;
			if(o.GetType() == typeof(PictureBox)) {
				picObject = ((PictureBox)o);
			}
			if(o.GetType() == typeof(Label)) {
				lblObject = ((Label)o);
			}
			if(o.GetType() == typeof(XcTextBox)) {
				txtObject = ((XcTextBox)o);
			}
			if(o.GetType() == typeof(XcComboBox)) {
				cmbObject = ((XcComboBox)o);
			}
			if(o.GetType() == typeof(ImageHolder)) {
				IHObject = ((ImageHolder)o);
			}
			objName = o.Name;
		}

		/// <summary>
		/// Restores the default cursor and resumes the hover polling that objMouseEnter paused.
		/// </summary>
		void objMouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
			timer1.Start();
		}

		/// <summary>
		/// On a left press, makes sender the selected control and clears any rectangle selection.
		/// It then confines the cursor and brings the control above every Label on the panel.
		/// </summary>
		void objMouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) {
			    
				controlDragging = true;
                pnlPrincipal.Invalidate();
                
				selectIntersect=false;
				
				SelectedControl= (Control)sender;
				var activeControl = (Control)sender;
				if(activeControl.GetType() == typeof(PictureBox)) {
					// mouseX/mouseY hold the negated grab point inside the control, and
					// objMouseMove adds them to the cursor position to get the control's new
					// top-left. Controls other than PictureBox get one extra pixel of offset.
					mouseX = -e.X;
					mouseY = -e.Y;
				}
				else {
					mouseX = -e.X - 1;
					mouseY = -e.Y - 1;
				}
				// clipLeft/clipTop equal the grab offset, so the cursor cannot go left of or above
				// the point where the control's left or top would reach 0. Grabbing at (10,5)
				// inside a control starts the clip at panel (10,5). The clip width and height are
				// the panel's client size minus the part of the control beyond the grab point.
				clipLeft = (pnlPrincipal.PointToClient(Control.MousePosition).X - activeControl.Location.X);
				clipTop = (pnlPrincipal.PointToClient(Control.MousePosition).Y - activeControl.Location.Y);
				clipWidth = (pnlPrincipal.ClientSize.Width - (activeControl.Width - clipLeft));
				clipHeight = (pnlPrincipal.ClientSize.Height - (activeControl.Height - clipTop));
				Cursor.Clip = pnlPrincipal.RectangleToScreen(new Rectangle(clipLeft, clipTop, clipWidth, clipHeight));
				
    			// The geometry at grab time is kept in keepX..keepH.
    			keepX = SelectedControl.Left;
    			keepY = SelectedControl.Top;
    			keepW = SelectedControl.Width;
    			keepH = SelectedControl.Height;

				activeControl.Invalidate();
				// The loop walks a copy because SendToBack reorders pnlPrincipal.Controls. Every
				// Label goes to the back, and then the active control comes to the front.
				foreach (Object o in new System.Collections.ArrayList(pnlPrincipal.Controls)) {
					if(o.GetType() == typeof(Label)) {
						Label l = (Label)o;
						l.SendToBack();
					}
				}
				activeControl.BringToFront();
                DrawControlBorder(activeControl);
				Cursor = Cursors.SizeAll; // set the move cursor
				getArrayObj();
			}
		}
	    
		/// <summary>
		/// Draws a red dotted guide line on the panel surface between two points. The line is not
		/// kept and disappears at the next repaint.
		/// </summary>
		private void drawline(int X, int Y, int X1, int Y1)
		{
		    var pen = new Pen(Color.Red);
		    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
		    var grafico = pnlPrincipal.CreateGraphics();
		    grafico.DrawLine(pen, X, Y, X1, Y1);
		    pen.Dispose();
		    grafico.Dispose();
		}
		/// <summary>
		/// Paints over a guide line with a solid line in the given colour. A positive X draws a
		/// vertical line at X over the form's full height. An X of 0 or less draws a horizontal
		/// line at Y over the form's full width, which is why callers pass 0 as X for horizontal
		/// lines.
		/// </summary>
		private void undrawline(int X, int Y, Color color)
		{
		    var pen = new Pen(color);
		    var grafico = pnlPrincipal.CreateGraphics();
		    if (X > 0) {
                grafico.DrawLine(pen, X, 0, X, this.Height);
		    } else {
                grafico.DrawLine(pen, 0, Y, this.Width, Y);
		    }
		    pen.Dispose();
		    grafico.Dispose();
		}

		/// <summary>
		/// Moves the selected control while controlDragging is set and no rectangle is selected.
		/// The proposed top-left is the cursor position plus the grab offset from objMouseDown.
		/// With radioButton1 checked the control aligns to other items, with radioButton2 checked
		/// it snaps to a Main.passo grid, and with neither checked it does not move.
		/// </summary>
		void objMouseMove(object sender, MouseEventArgs e)
		{
			if(controlDragging && !selectIntersect) {
                var activeControl = (Control)sender;
				
			    Point mousePos = pnlPrincipal.PointToClient(Control.MousePosition);
				
			    mousePos.Offset(mouseX, mouseY);
				if (Tools.radioButton1.Checked) {
				    bool foundHorizontal = false;
				    bool foundVertical = false;
				    var horizX = 0;
				    var horizY = 0;
				    var vertX = 0;
				    var vertWidth = 0;
				    var supY = 0;
				    int horizHeight = 0;
				    int vertHeight = 0;
				    // item holds alternating entries: a name string, then an int[] whose slots 0-3
				    // are read as x, y, width and height, so i advances twice per pass. The
				    // control's own entry is skipped by name, and only the first item within
				    // Main.passo on each axis is used.
				    for (int i = 0; i < item.Count; i++) {
				        string name = (string)item[i];
				        i++;
				        int[] valores = (int[])item[i];
				    	// Left-edge match: the proposed left lies within Main.passo of another
				    	// item's left, on either side.
				    	if (mousePos.X-valores[0] < Main.passo && mousePos.X >= valores[0] && activeControl.Name != name && !foundHorizontal) {
                            foundHorizontal = true;
                            horizX = valores[0];
				            horizY = valores[1];
				            horizHeight = valores[3];
				        } else 
                        	if (valores[0]-mousePos.X < Main.passo && valores[0] > mousePos.X && activeControl.Name != name && !foundHorizontal) {
                            foundHorizontal = true;
                            horizX = valores[0];
				            horizY = valores[1];
				            horizHeight = valores[3];
                        } 
                    	// Bottom-edge match: the proposed bottom (top plus the control's height)
                    	// lies within Main.passo of the item's bottom, and supY is the top that
                    	// makes the two bottoms equal. With passo 10, an item at (100,40) sized
                    	// 60x20 and a 25 px tall control proposed at (104,33): 104-100=4 gives
                    	// horizX=100, and bottoms 58 and 60 differ by 2, so supY=60-25=35.
                    	if (mousePos.Y+activeControl.Height-valores[1]-valores[3] < Main.passo && mousePos.Y+activeControl.Height >= valores[1]+valores[3] && activeControl.Name != name && !foundVertical) {
                            foundVertical = true;
                            vertX = valores[0];
				            supY = valores[1]+valores[3]-activeControl.Height;
				            vertWidth = valores[2];
				            vertHeight = valores[3];
                        } else 
                        	if (valores[1]+valores[3]-mousePos.Y-activeControl.Height < Main.passo && valores[1]+valores[3] > mousePos.Y+activeControl.Height && activeControl.Name != name && !foundVertical) {
                            foundVertical = true;
                            vertX = valores[0];
				            supY = valores[1]+valores[3]-activeControl.Height;
				            vertWidth = valores[2];
				            vertHeight = valores[3];
                        }
				    }
                    // When both edges match, the guide extents are taken from the control's
                    // position before it moves and span both items with a 10 px margin. The old
                    // guides at backX-1 and backY+Height+1 are painted over and the new position
                    // goes into backX/backY. A vertical guide is then drawn 1 px left of the
                    // control and a horizontal one 1 px below it.
                    if (foundVertical && foundHorizontal != false) {

                        int menorY = (activeControl.Top > horizY ? horizY-10 : activeControl.Top-10);
                        int maiorY = (activeControl.Top > horizY ? activeControl.Top+activeControl.Height+10 : horizY+horizHeight+10);
                        int menorX = (activeControl.Left > vertX ? vertX-10 : activeControl.Left-10);
                        int maiorX = (activeControl.Left > vertX ? activeControl.Left+activeControl.Width+10 : vertX+vertWidth+10);

                        activeControl.Left = horizX;
                        activeControl.Top = supY;
			            undrawline(backX-1, 0, activeControl.Parent.BackColor);
			            undrawline(0, backY+activeControl.Height+1, activeControl.Parent.BackColor);
                        backX = horizX;
                        backY = supY;
                        drawline(activeControl.Left - 1, menorY, activeControl.Left - 1, maiorY);
                        drawline(menorX, activeControl.Top+activeControl.Height+1, maiorX, activeControl.Top+activeControl.Height+1);
                    } else if (foundHorizontal) {
                        activeControl.Left = horizX;
                        activeControl.Top = mousePos.Y;
                        int menorY = (activeControl.Top > horizY ? horizY-10 : activeControl.Top-10);
                        int maiorY = (activeControl.Top > horizY ? activeControl.Top+activeControl.Height+10 : horizY+horizHeight+10);
			            undrawline(backX-1, 0, this.pnlPrincipal.BackColor);
			            undrawline(0, backY+activeControl.Height+1, this.pnlPrincipal.BackColor);
                        backX = horizX;
                        drawline(activeControl.Left - 1, menorY, activeControl.Left - 1, maiorY);
                    } else if (foundVertical) {
                        activeControl.Left = mousePos.X;
                        activeControl.Top = supY;
                        int menorX = (activeControl.Left > vertX ? vertX-10 : activeControl.Left-10);
                        int maiorX = (activeControl.Left > vertX ? activeControl.Left+activeControl.Width+10 : vertX+vertWidth+10);
			            undrawline(backX-1, 0, this.pnlPrincipal.BackColor);
			            undrawline(0, backY+activeControl.Height+1, this.pnlPrincipal.BackColor);
                        backY = supY;
                        drawline(menorX , activeControl.Top+activeControl.Height+1, maiorX, activeControl.Top+activeControl.Height+1);
                    } else {
                        activeControl.Left = mousePos.X;
                        activeControl.Top = mousePos.Y;
			            undrawline(backX-1, 0, this.pnlPrincipal.BackColor);
			            undrawline(0, backY+activeControl.Height+1, this.pnlPrincipal.BackColor);
                    }
				} 
				if (Tools.radioButton2.Checked) {
					// Integer division truncates toward zero, so with Main.passo 10 a proposed
					// (47,23) becomes (40,20) and (-3,5) becomes (0,0).
					int XX = mousePos.X/Main.passo * Main.passo;
					int YY = mousePos.Y/Main.passo * Main.passo;
                    activeControl.Left = XX;
                    activeControl.Top = YY;
				}
			}
		}
	}
}
