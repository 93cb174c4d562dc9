// Stand-in for CustomListView.ListViewEx (an outside control): a ListView whose chosen cells are edited with a drop-down list.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace CustomListView
{
	public class ListViewEx : ListView
	{
		readonly Dictionary<(int, int), StringCollection> cells = new Dictionary<(int, int), StringCollection>();
		readonly ComboBox editor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
		ListViewItem.ListViewSubItem editing;

		public ListViewEx()
		{
			editor.SelectionChangeCommitted += (s, e) => EndEdit(true);
			editor.Leave += (s, e) => EndEdit(true);
			editor.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter)
					EndEdit(e.KeyCode == Keys.Enter);
			};
		}

		// Row -1 stands for every row, also rows added later; a later call for the same cell replaces the list.
		public void AddComboBoxCell(int row, int col, StringCollection items)
		{
			cells[(row, col)] = items;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			EndEdit(true);
			ListViewItem item = GetItemAt(e.X, e.Y);
			if (e.Button != MouseButtons.Left || item == null || View != View.Details)
				return;
			int left = item.Bounds.Left;
			for (int col = 0; col < Columns.Count; left += Columns[col++].Width)
			{
				if (e.X < left || e.X >= left + Columns[col].Width)
					continue;
				StringCollection items;
				if (cells.TryGetValue((item.Index, col), out items) || cells.TryGetValue((-1, col), out items))
					BeginEdit(item, col, left, items);
				return;
			}
		}

		void BeginEdit(ListViewItem item, int col, int left, StringCollection items)
		{
			while (item.SubItems.Count <= col)
				item.SubItems.Add("");
			editing = item.SubItems[col];
			editor.Items.Clear();
			foreach (string s in items)
				editor.Items.Add(s);
			editor.SelectedItem = editing.Text;
			// Mono draws a ListView's own child controls under its items, so the editor sits on the parent.
			Parent.Controls.Add(editor);
			editor.Bounds = Parent.RectangleToClient(RectangleToScreen(new Rectangle(left, item.Bounds.Top, Columns[col].Width, item.Bounds.Height)));
			editor.Visible = true;
			editor.BringToFront();
			editor.Focus();
			editor.DroppedDown = true;
		}

		void EndEdit(bool keep)
		{
			if (editing == null)
				return;
			ListViewItem.ListViewSubItem cell = editing;
			editing = null;
			if (keep && editor.SelectedItem != null)
				cell.Text = (string)editor.SelectedItem;
			editor.Visible = false;
		}
	}
}
