// Stand-in for a DockPanelSuite 3.x theme package (none is served here): the library's default parts, an
// auto-hide strip of no size, and a plain tab strip for panes and documents (captions are not drawn).
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
	public class StandInTheme : ThemeBase
	{
		public StandInTheme()
		{
			ThemeBase d = new DockPanel().Theme;
			Skin = d.Skin;
			ColorPalette = d.ColorPalette;
			ImageService = d.ImageService;
			PaintingService = d.PaintingService;
			DockPanelExtender s = d.Extender, x = Extender;
			x.AutoHideWindowFactory = s.AutoHideWindowFactory;
			x.DockIndicatorFactory = s.DockIndicatorFactory;
			x.DockOutlineFactory = s.DockOutlineFactory;
			x.DockPaneCaptionFactory = s.DockPaneCaptionFactory;
			x.DockPaneFactory = s.DockPaneFactory;
			x.DockPaneSplitterControlFactory = s.DockPaneSplitterControlFactory;
			x.DockPaneStripFactory = new PaneStripFactory();
			x.DockWindowFactory = s.DockWindowFactory;
			x.FloatWindowFactory = s.FloatWindowFactory;
			x.PaneIndicatorFactory = s.PaneIndicatorFactory;
			x.PanelIndicatorFactory = s.PanelIndicatorFactory;
			x.WindowSplitterControlFactory = s.WindowSplitterControlFactory;
			x.AutoHideStripFactory = new StripFactory();
		}

		class StripFactory : DockPanelExtender.IAutoHideStripFactory
		{
			public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
			{
				return new Strip(panel);
			}
		}

		class Strip : AutoHideStripBase
		{
			public Strip(DockPanel panel) : base(panel) { }

			protected override int MeasureHeight() { return 0; }

			/// <summary>
			/// Returns null for every point, so a click on the strip never picks an auto-hidden
			/// window, unlike the library's strips, which return the content whose tab is under the
			/// point.
			/// </summary>
			protected override IDockContent HitTest(Point point) { return null; }

			protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }

			protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
			{
				base.SetBoundsCore(x, y, 0, 0, specified);
			}
		}

		class PaneStripFactory : DockPanelExtender.IDockPaneStripFactory
		{
			public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
			{
				return new PaneStrip(pane);
			}
		}

		class PaneStrip : DockPaneStripBase
		{
			public PaneStrip(DockPane pane) : base(pane) { }

			protected override int MeasureHeight() { return Font.Height + 8; }

			/// <summary>
			/// Empty here, and tabs are laid end to end from x = 0, so a tab past the right edge is
			/// never brought into view as the library's strips do.
			/// </summary>
			protected override void EnsureTabVisible(IDockContent content) { }

			protected override void OnRefreshChanges() { Invalidate(); }

			protected override int HitTest(Point point)
			{
				for (int i = 0; i < Tabs.Count; i++)
					if (GetTabBounds(Tabs[i]).Contains(point))
						return i;
				return -1;
			}

			public override GraphicsPath GetOutline(int index)
			{
				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
				return path;
			}

			protected override Rectangle GetTabBounds(Tab tab)
			{
				int x = 0;
				for (int i = 0; i < Tabs.IndexOf(tab); i++)
					x += TabWidth(Tabs[i]);
				return new Rectangle(x, 0, TabWidth(tab), Height);
			}

			int TabWidth(Tab tab)
			{
				return TextRenderer.MeasureText(tab.Content.DockHandler.TabText, Font).Width + 12;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
				foreach (Tab tab in Tabs)
				{
					Rectangle r = GetTabBounds(tab);
					if (tab.Content == DockPane.ActiveContent)
						e.Graphics.FillRectangle(SystemBrushes.Window, r);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
					TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, r, SystemColors.ControlText);
				}
			}
		}
	}
}
