// Stand-in for CustomAutoScrollPanel.ScrollablePanel (an outside control): a Panel whose scrolling is set through properties.
using System.Drawing;
using System.Windows.Forms;

namespace CustomAutoScrollPanel
{
	/// <summary>
	/// Exposes the Panel's scroll position as positive offsets, since AutoScrollPosition reads back
	/// negated; each setter keeps the other axis, and AutoScroll stays on while either axis is
	/// enabled.
	/// </summary>
	public class ScrollablePanel : Panel
	{
		bool enableH = true, enableV = true;

		public int AutoScrollHPos
		{
			get { return -AutoScrollPosition.X; }
			set { AutoScrollPosition = new Point(value, -AutoScrollPosition.Y); }
		}

		public int AutoScrollVPos
		{
			get { return -AutoScrollPosition.Y; }
			set { AutoScrollPosition = new Point(-AutoScrollPosition.X, value); }
		}

		public int AutoScrollHorizontalMaximum { get { return HorizontalScroll.Maximum; } set { HorizontalScroll.Maximum = value; } }
		public int AutoScrollHorizontalMinimum { get { return HorizontalScroll.Minimum; } set { HorizontalScroll.Minimum = value; } }
		public int AutoScrollVerticalMaximum { get { return VerticalScroll.Maximum; } set { VerticalScroll.Maximum = value; } }
		public int AutoScrollVerticalMinimum { get { return VerticalScroll.Minimum; } set { VerticalScroll.Minimum = value; } }

		public bool EnableAutoScrollHorizontal { get { return enableH; } set { enableH = value; AutoScroll = enableH || enableV; } }
		public bool EnableAutoScrollVertical { get { return enableV; } set { enableV = value; AutoScroll = enableH || enableV; } }

		public bool VisibleAutoScrollHorizontal { get { return HorizontalScroll.Visible; } set { HorizontalScroll.Visible = value; } }
		public bool VisibleAutoScrollVertical { get { return VerticalScroll.Visible; } set { VerticalScroll.Visible = value; } }
	}
}
