// Stands in for the Janus Windows Forms control suite (Janus.Windows.ButtonBar): the navigation button bar,
// groups of items under their headers, scrolled when they run past its foot. Clicking an item selects it
// and raises ItemClick. Visual style, drag and hover members only keep their values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
	public enum Alignment { Near, Center, Far }

	public enum ButtonBarView { Default, Auto, SmallIcons, LargeIcons, List }

	public enum DragMode { None, Group, Item, WindowsDefault }

	public enum SelectionArea { Default, SelectedItemOnly, Full, Background }

	public enum VisualStyle { Standard, Office2003, Office2007, Office2010 }

	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(ButtonBarItem item) { Item = item; }
		public ButtonBarItem Item { get; }
	}

	public delegate void ItemEventHandler(object sender, ItemEventArgs e);

	public class ButtonBarItem
	{
		private bool m_visible = true;
		internal ButtonBar Owner;
		public string Key { get; set; }
		public string Text { get; set; }
		public string TagString { get; set; }
		public object Tag { get; set; }
		public bool Visible { get => m_visible; set { m_visible = value; Owner?.Invalidate(); } }
	}

	public class ButtonBarItemCollection : Collection<ButtonBarItem>
	{
		internal ButtonBarGroup Group;
		public void AddRange(ButtonBarItem[] items) { foreach (ButtonBarItem i in items) Add(i); }
		public ButtonBarItem this[string key] => this.FirstOrDefault(i => i.Key == key);
		protected override void InsertItem(int index, ButtonBarItem item) { base.InsertItem(index, item); item.Owner = Group?.Owner; Group?.Owner?.Invalidate(); }
	}

	public class ButtonBarGroup
	{
		private bool m_visible = true;
		private ButtonBar m_owner;
		public ButtonBarGroup() { Items = new ButtonBarItemCollection { Group = this }; }
		public ButtonBarItemCollection Items { get; }
		public string Key { get; set; }
		public string Text { get; set; }
		public Alignment TextAlignment { get; set; }
		public ButtonBarView View { get; set; }
		public bool Visible { get => m_visible; set { m_visible = value; m_owner?.Invalidate(); } }

		internal ButtonBar Owner
		{
			get => m_owner;
			set { m_owner = value; foreach (ButtonBarItem i in Items) i.Owner = value; }
		}
	}

	public class ButtonBarGroupCollection : Collection<ButtonBarGroup>
	{
		private readonly ButtonBar m_owner;
		internal ButtonBarGroupCollection(ButtonBar owner) { m_owner = owner; }
		public void AddRange(ButtonBarGroup[] groups) { foreach (ButtonBarGroup g in groups) Add(g); }
		public ButtonBarGroup this[string key] => this.FirstOrDefault(g => g.Key == key);
		protected override void InsertItem(int index, ButtonBarGroup item) { base.InsertItem(index, item); item.Owner = m_owner; m_owner.Invalidate(); }
	}

	/// <summary>Draws each visible group's header and its visible items; a click selects an item.</summary>
	public class ButtonBar : ScrollableControl, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { Invalidate(); }
		private const int RowHeight = 22;
		private ButtonBarItem m_selected;
		private readonly List<KeyValuePair<Rectangle, ButtonBarItem>> m_itemRects = new List<KeyValuePair<Rectangle, ButtonBarItem>>();

		public ButtonBar()
		{
			Groups = new ButtonBarGroupCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			BackColor = SystemColors.Window;
			AutoScroll = true;
		}

		public ButtonBarGroupCollection Groups { get; }
		public bool AllowDragGroups { get; set; }
		public DragMode DragMode { get; set; }
		public SelectionArea SelectionArea { get; set; }
		public bool ShadowOnHover { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager { get; set; }

		public event ItemEventHandler ItemClick;

		public ButtonBarItem SelectedItem
		{
			get => m_selected;
			set { m_selected = value; Invalidate(); }
		}

		/// <summary>Clicks the item: selects it and raises ItemClick.</summary>
		public void PerformItemClick(ButtonBarItem item)
		{
			SelectedItem = item;
			ItemClick?.Invoke(this, new ItemEventArgs(item));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			m_itemRects.Clear();
			int rows = Groups.Where(g => g.Visible).Sum(g => 1 + g.Items.Count(i => i.Visible));
			if (AutoScrollMinSize.Height != rows * RowHeight)
				AutoScrollMinSize = new Size(0, rows * RowHeight);
			int y = AutoScrollPosition.Y;
			int width = ClientSize.Width;
			foreach (ButtonBarGroup g in Groups.Where(g => g.Visible))
			{
				Rectangle header = new Rectangle(0, y, width, RowHeight);
				e.Graphics.FillRectangle(SystemBrushes.Control, header);
				TextRenderer.DrawText(e.Graphics, g.Text, new Font(Font, FontStyle.Bold), new Rectangle(4, y, width - 4, RowHeight), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
				y += RowHeight;
				foreach (ButtonBarItem item in g.Items.Where(i => i.Visible))
				{
					Rectangle r = new Rectangle(0, y, width, RowHeight);
					m_itemRects.Add(new KeyValuePair<Rectangle, ButtonBarItem>(r, item));
					if (item == m_selected)
						e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
					TextRenderer.DrawText(e.Graphics, item.Text, Font, new Rectangle(16, y, width - 16, RowHeight), item == m_selected ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter);
					y += RowHeight;
				}
			}
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			foreach (KeyValuePair<Rectangle, ButtonBarItem> kv in m_itemRects)
				if (kv.Key.Contains(e.Location))
				{
					PerformItemClick(kv.Value);
					break;
				}
		}
	}
}
