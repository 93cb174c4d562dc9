// Stand-in for a DockPanelSuite 3.x theme package (none is served here): the library's default parts, with an
// auto-hide strip of no size, so docked and document contents show (tabs and captions are not drawn).
using System.Drawing;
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
			x.DockPaneStripFactory = s.DockPaneStripFactory;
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

			protected override IDockContent HitTest(Point point) { return null; }

			protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }

			protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
			{
				base.SetBoundsCore(x, y, 0, 0, specified);
			}
		}
	}
}
