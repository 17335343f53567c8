// Stands in for the Janus Windows Forms control suite (Janus.Windows.UI.Dock): dock panels, panel groups
// and the panel manager. Panels hold their controls in an inner container; groups lay their panels out
// as the designer placed them: side by side or one above the other as tiles (sized from the design-time
// panel info), or, where the panels share one place, as tabs that switch the shown panel (the forms spell
// a group's style in several ways, one name for tabs and tiles alike, so the style decides only where the
// placement does not). Style, caption and drag settings only keep their values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{
	public enum PanelDockStyle { Left, Right, Top, Bottom, Fill }

	public enum PanelGroupStyle { VerticalTiles, HorizontalTiles, Tab, Tabbed, Default, Normal, HeaderGroup, HeaderSplitBar, Office2003Stacked, SplitGroup, VerticalGroup }

	public enum ActiveCaptionMode { None, Never, Always, All, Instance, InheritInactive, HasSelection, FocusedPanel, CurrentGroup, Both }

	public enum PanelCaptionStyle { Normal, Dark, File, Flat, Hide, Office2007, Picture, RoundedSolid, ShowDropDown, Small, TabCaption, Top, VS2005, VSNetStyle, Visual, VisualStudio, VisualStudio2003 }

	public enum PanelVisualStyle { Default, Custom, Office11, Office2003, Office2007, Office2010, VS2005 }

	public enum PanelInnerAreaStyle { Standard, Border, ContainerPanel, ControlContainer, ControlContainerNoBorder, ControlContainerNoShadow, ControlLightLightNoBorder, File, Fill, Flat, FormatStyle, UseFormatStyle, UseInnerControlBackColor, Window }

	public enum CaptionDoubleClickAction { None, AutoHide, Disable, EnableVisualMode, HideButtons, MaximizeGroup, MaximizeRestore }

	public enum TabAlignment { Top, Bottom, Left, Right }

	/// <summary>Kept formatting values of panel areas.</summary>
	public class PanelFormatStyle
	{
		public Color BackColor { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Font Font { get; set; }
	}

	/// <summary>Settings the panels of a manager inherit.</summary>
	public class PanelSettings
	{
		public ActiveCaptionMode ActiveCaptionMode { get; set; }
		public bool AutoHideButtonVisible { get; set; } = true;
		public PanelCaptionStyle CaptionStyle { get; set; }
		public bool CaptionVisible { get; set; } = true;
		public bool CloseButtonVisible { get; set; } = true;
		public CaptionDoubleClickAction CaptionDoubleClickAction { get; set; }
		public bool BorderCaption { get; set; } = true;
		public bool BorderPanel { get; set; } = true;
		public PanelInnerAreaStyle InnerAreaStyle { get; set; }
		public Size MinimumSize { get; set; }
		public TabAlignment TabAlignment { get; set; }
		public PanelFormatStyle InnerContainerFormatStyle { get; } = new PanelFormatStyle();
	}

	public class PanelPadding
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	public class PanelActionEventArgs : EventArgs
	{
		public PanelActionEventArgs(UIPanelBase panel) { Panel = panel; }
		public UIPanelBase Panel { get; }
	}

	public delegate void PanelActionEventHandler(object sender, PanelActionEventArgs e);

	/// <summary>Panels of a group or of a manager; adding one puts it into its group.</summary>
	public class UIPanelCollection : Collection<UIPanelBase>
	{
		private readonly UIPanelGroup m_group;
		private readonly UIPanelManager m_manager;

		internal UIPanelCollection(UIPanelGroup group, UIPanelManager manager)
		{
			m_group = group;
			m_manager = manager;
		}

		public UIPanelBase this[string key] => this.FirstOrDefault(p => p.Key == key || p.Name == key);

		public void AddRange(UIPanelBase[] panels) { foreach (UIPanelBase p in panels) Add(p); }

		protected override void InsertItem(int index, UIPanelBase item)
		{
			base.InsertItem(index, item);
			if (m_group != null)
			{
				item.ParentGroup = m_group;
				m_group.Controls.Add(item);
				item.PanelManager = m_group.PanelManager;
				m_group.PerformLayout();
			}
			else
			{
				item.PanelManager = m_manager;
			}
		}

		protected override void RemoveItem(int index)
		{
			UIPanelBase item = this[index];
			base.RemoveItem(index);
			if (m_group != null)
			{
				m_group.Controls.Remove(item);
				item.ParentGroup = null;
				m_group.PerformLayout();
			}
		}
	}

	/// <summary>Common part of panels and panel groups: id, key, caption and closed state.</summary>
	public abstract class UIPanelBase : Control, ISupportInitialize
	{
		internal const int CaptionHeight = 20;
		private UIPanelManager m_manager;
		private bool m_closed;
		private InheritableBoolean m_captionVisible;

		protected UIPanelBase()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
		}

		public Guid Id { get; set; }
		public string Key { get; set; }
		public InheritableBoolean CaptionVisible { get => m_captionVisible; set { m_captionVisible = value; PerformLayout(); Invalidate(); } }
		public InheritableBoolean BorderPanel { get; set; }
		public InheritableBoolean BorderCaption { get; set; }
		public InheritableBoolean AllowResize { get; set; }
		public PanelInnerAreaStyle InnerAreaStyle { get; set; }
		public PanelCaptionStyle CaptionStyle { get; set; }
		public CaptionDoubleClickAction CaptionDoubleClickAction { get; set; }
		public Size FloatingSize { get; set; }
		public Point FloatingLocation { get; set; }
		public int ImageIndex { get; set; } = -1;
		public int TabIndexGroup { get; set; }
		public InheritableBoolean AllowPanelDrag { get; set; }
		public InheritableBoolean AllowPanelDrop { get; set; }
		public InheritableBoolean AutoHideButtonVisible { get; set; }
		public InheritableBoolean CloseButtonVisible { get; set; }
		public bool AutoHide { get; set; }
		public AutoSizeMode AutoSizeMode { get; set; }
		/// <summary>Kept apart from the control's own limits: -1 leaves a side free. Read by the group layout.</summary>
		public new Size MaximumSize { get; set; }
		public new Size MinimumSize { get; set; }
		/// <summary>The place the designer gives the panel in its group; the layout itself sets Bounds.</summary>
		public new Point Location { get => base.Location; set { DesignLocation = value; base.Location = value; } }
		internal Point DesignLocation { get; private set; }
		/// <summary>Size from the design-time panel info, the weight of this panel in its group's tiles.</summary>
		internal int TileSize { get; set; }

		public UIPanelGroup ParentGroup { get; internal set; }

		public UIPanelManager PanelManager
		{
			get => m_manager;
			internal set
			{
				m_manager = value;
				if (this is UIPanelGroup group)
					foreach (UIPanelBase child in group.Panels)
						child.PanelManager = value;
			}
		}

		/// <summary>A closed panel is hidden; opening it shows it again.</summary>
		public bool Closed
		{
			get => m_closed;
			set
			{
				if (m_closed == value)
					return;
				m_closed = value;
				if (ParentGroup != null)
					ParentGroup.PerformLayout();
				else
					Visible = !value;
				m_manager?.OnPanelClosedChanged(this);
			}
		}

		/// <summary>A new text redraws the caption and the group's tab strip (its tab takes the text's width).</summary>
		public override string Text { get => base.Text; set { base.Text = value; Invalidate(); ParentGroup?.PerformLayout(); ParentGroup?.Invalidate(); } }

		/// <summary>The panel shows a caption unless told not to, or unless its group shows it as a tab.</summary>
		protected bool ShowsCaption
		{
			get
			{
				if (ParentGroup != null && ParentGroup.IsTabbed)
					return false;
				if (m_captionVisible == InheritableBoolean.True)
					return true;
				if (m_captionVisible == InheritableBoolean.False)
					return false;
				// A group that is not told to show a caption shows none while it has no text to show.
				if (this is UIPanelGroup && string.IsNullOrEmpty(Text))
					return false;
				return m_manager == null || m_manager.DefaultPanelSettings.CaptionVisible;
			}
		}

		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle r = base.DisplayRectangle;
				if (ShowsCaption)
				{
					r.Y += CaptionHeight;
					r.Height = Math.Max(0, r.Height - CaptionHeight);
				}
				return r;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ShowsCaption)
			{
				Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
				e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
				TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 4, CaptionHeight), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
		}

		public void BeginInit() { SuspendLayout(); }
		public void EndInit() { ResumeLayout(true); }
	}

	/// <summary>A panel: its controls live in its inner container, which fills the panel below the caption.</summary>
	public class UIPanel : UIPanelBase
	{
		private UIPanelInnerContainer m_inner;

		public UIPanelInnerContainer InnerContainer
		{
			get => m_inner;
			set
			{
				if (m_inner != null)
					Controls.Remove(m_inner);
				m_inner = value;
				if (value != null)
				{
					value.Dock = DockStyle.Fill;
					Controls.Add(value);
				}
			}
		}
	}

	/// <summary>The container of a panel's controls.</summary>
	public class UIPanelInnerContainer : Panel
	{
	}

	/// <summary>A group of panels, laid out as tiles or as tabs.</summary>
	public class UIPanelGroup : UIPanelBase
	{
		private const int TabHeight = 22;
		private PanelGroupStyle m_groupStyle;
		private UIPanelBase m_selected;
		private TabAlignment m_tabAlignment = TabAlignment.Top;
		private readonly List<Rectangle> m_tabRects = new List<Rectangle>();

		public UIPanelGroup()
		{
			Panels = new UIPanelCollection(this, null);
		}

		public UIPanelCollection Panels { get; }
		public bool StaticGroup { get; set; }
		public InheritableBoolean GroupNavigatorVisible { get; set; }
		public int SplitterSize { get; set; } = 4;

		public PanelGroupStyle GroupStyle
		{
			get => m_groupStyle;
			set { m_groupStyle = value; PerformLayout(); Invalidate(); }
		}

		public TabAlignment TabAlignment
		{
			get => m_tabAlignment;
			set { m_tabAlignment = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>Tabs where the designer put the panels (the open ones, or all when one is open) in one place.</summary>
		internal bool IsTabbed
		{
			get
			{
				List<UIPanelBase> placed = Placed;
				if (placed.Count > 1)
					return placed.All(p => p.DesignLocation == placed[0].DesignLocation);
				return m_groupStyle != PanelGroupStyle.HorizontalTiles && m_groupStyle != PanelGroupStyle.VerticalTiles && m_groupStyle != PanelGroupStyle.VerticalGroup && m_groupStyle != PanelGroupStyle.SplitGroup && m_groupStyle != PanelGroupStyle.Default;
			}
		}

		/// <summary>Tiles one above the other where the designer put them so, else side by side.</summary>
		private bool IsStacked
		{
			get
			{
				List<UIPanelBase> placed = Placed;
				if (placed.Count > 1)
					return placed.Max(p => p.DesignLocation.Y) - placed.Min(p => p.DesignLocation.Y) > placed.Max(p => p.DesignLocation.X) - placed.Min(p => p.DesignLocation.X);
				return m_groupStyle == PanelGroupStyle.HorizontalTiles || m_groupStyle == PanelGroupStyle.Default && (Dock == DockStyle.Top || Dock == DockStyle.Bottom);
			}
		}

		private List<UIPanelBase> Placed => OpenPanels.Count > 1 ? OpenPanels : Panels.ToList();

		private List<UIPanelBase> OpenPanels => Panels.Where(p => !p.Closed).ToList();

		/// <summary>The panel shown by a tab group; selecting another switches the page.</summary>
		public UIPanelBase SelectedPanel
		{
			get
			{
				List<UIPanelBase> open = OpenPanels;
				return m_selected != null && open.Contains(m_selected) ? m_selected : open.FirstOrDefault();
			}
			set
			{
				if (m_selected == value)
					return;
				m_selected = value;
				PerformLayout();
				Invalidate();
				SelectedPanelChanged?.Invoke(this, new PanelActionEventArgs(value));
				PanelManager?.OnSelectedPanelChanged(value);
			}
		}

		/// <summary>Raised when the group shows another of its panels.</summary>
		public event PanelActionEventHandler SelectedPanelChanged;

		/// <summary>Shows the panel; the flag (focus the panel) is not used.</summary>
		public void SelectPanel(UIPanelBase panel, bool activate) { SelectedPanel = panel; }

		/// <summary>Other controls placed on the group (an overlay docked to fill it) keep their docking.</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Rectangle area = DisplayRectangle;
			List<UIPanelBase> open = OpenPanels;
			foreach (UIPanelBase p in Panels)
				if (p.Closed)
					p.Visible = false;
			m_tabRects.Clear();
			if (IsTabbed)
				LayoutTabs(area, open);
			else
				LayoutTiles(area, open, IsStacked);
		}

		private void LayoutTabs(Rectangle area, List<UIPanelBase> open)
		{
			Rectangle page = area;
			Rectangle strip;
			if (m_tabAlignment == TabAlignment.Bottom)
			{
				strip = new Rectangle(area.Left, area.Bottom - TabHeight, area.Width, TabHeight);
				page.Height = Math.Max(0, area.Height - TabHeight);
			}
			else
			{
				strip = new Rectangle(area.Left, area.Top, area.Width, TabHeight);
				page.Y += TabHeight;
				page.Height = Math.Max(0, area.Height - TabHeight);
			}
			int x = strip.Left;
			foreach (UIPanelBase p in open)
			{
				int w = TextRenderer.MeasureText(p.Text ?? string.Empty, Font).Width + 16;
				m_tabRects.Add(new Rectangle(x, strip.Top, w, strip.Height));
				x += w;
			}
			UIPanelBase selected = SelectedPanel;
			foreach (UIPanelBase p in open)
			{
				p.Bounds = page;
				p.Visible = p == selected;
			}
		}

		private void LayoutTiles(Rectangle area, List<UIPanelBase> open, bool stacked)
		{
			if (open.Count == 0)
				return;
			int total = (stacked ? area.Height : area.Width) - SplitterSize * (open.Count - 1);
			double[] weights = open.Select(p => (double)(p.TileSize > 0 ? p.TileSize : Math.Max(1, stacked ? p.Height : p.Width))).ToArray();
			double[] sizes = new double[open.Count];
			bool[] fixedSize = new bool[open.Count];
			// Share the room by weight; a panel held by its maximum or minimum keeps that, the rest share what is left.
			for (int pass = 0; pass < open.Count; pass++)
			{
				double room = total - Enumerable.Range(0, open.Count).Where(i => fixedSize[i]).Sum(i => sizes[i]);
				double weightSum = Enumerable.Range(0, open.Count).Where(i => !fixedSize[i]).Sum(i => weights[i]);
				bool changed = false;
				for (int i = 0; i < open.Count; i++)
				{
					if (fixedSize[i])
						continue;
					sizes[i] = weightSum > 0 ? room * weights[i] / weightSum : 0;
					int max = stacked ? open[i].MaximumSize.Height : open[i].MaximumSize.Width;
					int min = stacked ? open[i].MinimumSize.Height : open[i].MinimumSize.Width;
					if (max > 0 && sizes[i] > max) { sizes[i] = max; fixedSize[i] = true; changed = true; }
					else if (min > 0 && sizes[i] < min) { sizes[i] = min; fixedSize[i] = true; changed = true; }
				}
				if (!changed)
					break;
			}
			double pos = stacked ? area.Top : area.Left;
			for (int i = 0; i < open.Count; i++)
			{
				int start = (int)Math.Round(pos);
				int end = (int)Math.Round(pos + sizes[i]);
				open[i].Bounds = stacked
					? new Rectangle(area.Left, start, area.Width, Math.Max(0, end - start))
					: new Rectangle(start, area.Top, Math.Max(0, end - start), area.Height);
				open[i].Visible = true;
				pos += sizes[i] + SplitterSize;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			List<UIPanelBase> open = OpenPanels;
			UIPanelBase selected = SelectedPanel;
			for (int i = 0; i < m_tabRects.Count && i < open.Count; i++)
			{
				Rectangle r = m_tabRects[i];
				e.Graphics.FillRectangle(open[i] == selected ? SystemBrushes.Window : SystemBrushes.Control, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
				TextRenderer.DrawText(e.Graphics, open[i].Text, Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			List<UIPanelBase> open = OpenPanels;
			for (int i = 0; i < m_tabRects.Count && i < open.Count; i++)
				if (m_tabRects[i].Contains(e.Location))
					SelectedPanel = open[i];
		}
	}

	/// <summary>
	/// Owns the top-level panels of a form. The design-time panel info (dock side, group style, sizes,
	/// visibility) is applied when EndPanelInfo is called.
	/// </summary>
	public class UIPanelManager : Component, ISupportInitialize
	{
		private class PanelInfo
		{
			public Guid Id;
			public Guid ParentId;
			public PanelGroupStyle? GroupStyle;
			public PanelDockStyle DockStyle;
			public Size Size;
			public int TileSize;
			public bool Visible;
		}

		private readonly List<PanelInfo> m_infos = new List<PanelInfo>();

		public UIPanelManager()
		{
			Panels = new UIPanelCollection(null, this);
		}

		public UIPanelManager(IContainer container) : this()
		{
			container?.Add(this);
		}

		public Control ContainerControl { get; set; }
		public UIPanelCollection Panels { get; }
		public PanelSettings DefaultPanelSettings { get; } = new PanelSettings();
		public PanelPadding PanelPadding { get; } = new PanelPadding();
		public bool AllowPanelDrag { get; set; } = true;
		public bool AllowPanelDrop { get; set; } = true;
		public bool AllowPanelResize { get; set; } = true;
		public bool EnableViewmode { get; set; }
		public PanelVisualStyle VisualStyle { get; set; }
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager { get; set; }

		public event PanelActionEventHandler SelectedPanelChanged;
		public event PanelActionEventHandler PanelClosed;

		internal void OnSelectedPanelChanged(UIPanelBase panel) => SelectedPanelChanged?.Invoke(this, new PanelActionEventArgs(panel));

		internal void OnPanelClosedChanged(UIPanelBase panel)
		{
			if (panel.Closed)
				PanelClosed?.Invoke(this, new PanelActionEventArgs(panel));
		}

		public void BeginPanelInfo() { m_infos.Clear(); }

		public void AddDockPanelInfo(Guid id, PanelDockStyle dockStyle, Size size, bool visible)
			=> m_infos.Add(new PanelInfo { Id = id, DockStyle = dockStyle, Size = size, Visible = visible });

		public void AddDockPanelInfo(Guid id, PanelGroupStyle groupStyle, PanelDockStyle dockStyle, bool staticGroup, Size size, bool visible)
			=> m_infos.Add(new PanelInfo { Id = id, GroupStyle = groupStyle, DockStyle = dockStyle, Size = size, Visible = visible });

		public void AddDockPanelInfo(Guid id, Guid parentId, int size, bool visible)
			=> m_infos.Add(new PanelInfo { Id = id, ParentId = parentId, TileSize = size, Visible = visible });

		public void AddDockPanelInfo(Guid id, Guid parentId, PanelGroupStyle groupStyle, bool staticGroup, int size, bool visible)
			=> m_infos.Add(new PanelInfo { Id = id, ParentId = parentId, GroupStyle = groupStyle, TileSize = size, Visible = visible });

		/// <summary>Panels here are never floated, so the floating info is taken and not used.</summary>
		public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible) { }
		public void AddFloatingPanelInfo(Guid id, PanelGroupStyle groupStyle, bool staticGroup, Point location, Size size, bool visible) { }

		public void EndPanelInfo()
		{
			foreach (PanelInfo info in m_infos)
			{
				UIPanelBase panel = FindPanel(info.Id);
				if (panel == null)
					continue;
				if (info.GroupStyle.HasValue && panel is UIPanelGroup group)
					group.GroupStyle = info.GroupStyle.Value;
				if (info.ParentId == Guid.Empty)
				{
					panel.Dock = ToDockStyle(info.DockStyle);
					if (!info.Size.IsEmpty)
						panel.Size = info.Size;
				}
				else
				{
					panel.TileSize = info.TileSize;
				}
				if (!info.Visible)
					panel.Closed = true;
			}
			ArrangeRootPanels();
		}

		public UIPanelBase FindPanel(Guid id) => AllPanels(Panels).FirstOrDefault(p => p.Id == id);

		private static IEnumerable<UIPanelBase> AllPanels(IEnumerable<UIPanelBase> panels)
		{
			foreach (UIPanelBase p in panels)
			{
				yield return p;
				if (p is UIPanelGroup g)
					foreach (UIPanelBase child in AllPanels(g.Panels))
						yield return child;
			}
		}

		private static DockStyle ToDockStyle(PanelDockStyle style)
		{
			switch (style)
			{
				case PanelDockStyle.Left: return DockStyle.Left;
				case PanelDockStyle.Right: return DockStyle.Right;
				case PanelDockStyle.Top: return DockStyle.Top;
				case PanelDockStyle.Bottom: return DockStyle.Bottom;
				default: return DockStyle.Fill;
			}
		}

		/// <summary>Puts the top-level panels into the container; the filling one docks last.</summary>
		private void ArrangeRootPanels()
		{
			if (ContainerControl == null)
				return;
			foreach (UIPanelBase p in Panels)
			{
				if (p.Parent == null)
					ContainerControl.Controls.Add(p);
				if (p.Dock == DockStyle.Fill)
					p.BringToFront();
			}
		}

		public void BeginInit() { }

		/// <summary>
		/// Panel groups the designer put straight into the container, not into Panels, are the manager's
		/// too: they take its panel settings and fill the container, as a page's main group does.
		/// </summary>
		public void EndInit()
		{
			if (ContainerControl != null)
				foreach (UIPanelBase p in ContainerControl.Controls.OfType<UIPanelBase>().Where(p => !Panels.Contains(p)).ToList())
				{
					Panels.Add(p);
					p.Dock = DockStyle.Fill;
				}
			ArrangeRootPanels();
		}
	}
}
