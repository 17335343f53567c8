// Stands in for the DevExpress control suite (DevExpress.XtraBars, Docking, Alerter): bars are ToolStrips in their
// dock controls, popup menus are ContextMenuStrips, and every item raises ItemClick when chosen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Keys key1, Keys key2) { Key = key1 | key2; SecondKey = key2; }
        public Keys Key { get; }
        public Keys SecondKey { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command shown on bars and menus; PerformClick raises ItemClick.</summary>
    public class BarItem : Component
    {
        string m_caption = "";
        bool m_enabled = true;
        BarItemVisibility m_visibility;
        internal event EventHandler Changed;
        public string Caption { get => m_caption; set { m_caption = value ?? ""; OnChanged(); } }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int ImageIndex { get; set; } = -1;
        public BarShortcut ItemShortcut { get; set; }
        public bool Enabled { get => m_enabled; set { m_enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get => m_visibility; set { m_visibility = value; OnChanged(); } }
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public virtual void PerformClick() => PerformClick(null);
        /// <summary>Raises ItemClick; the sender is the bar manager, whose PressedLink is this item's link.</summary>
        internal virtual void PerformClick(BarItemLink link)
        {
            if (!m_enabled) return;
            link = link ?? new BarItemLink(this, false);
            if (Manager != null) Manager.PressedLink = link;
            ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this, link));
        }
        internal bool Shown => m_visibility == BarItemVisibility.Always || m_visibility == BarItemVisibility.OnlyInRuntime;
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; Manager = manager; manager?.Items.Add(this); }
        public BarButtonStyle ButtonStyle { get; set; }
        /// <summary>
        /// Down only keeps its value. Clicking a button whose ButtonStyle is Check does not toggle
        /// it here, and the tool strip never shows it pressed. DevExpress toggles and shows the
        /// pressed state.
        /// </summary>
        public bool Down { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool ActAsDropDown { get; set; }
        public object DropDownControl { get; set; }
    }

    public class BarCheckItem : BarItem
    {
        bool m_checked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check) { Manager = manager; m_checked = check; }
        public bool Checked
        {
            get => m_checked;
            set { if (m_checked == value) return; m_checked = value; OnChanged(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }
        public event ItemClickEventHandler CheckedChanged;
        internal override void PerformClick(BarItemLink link) { if (!Enabled) return; Checked = !Checked; base.PerformClick(link); }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; }
        public int Width { get; set; }
    }
    public enum BarStaticItemSize { None, Content, Spring }

    /// <summary>An editor on a bar; EditValue is its value.</summary>
    public class BarEditItem : BarItem
    {
        object m_value;
        public RepositoryItem Edit { get; set; }
        public int Width { get; set; } = 100;
        public int EditHeight { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object EditValue { get => m_value; set { if (Equals(m_value, value)) return; m_value = value; OnChanged(); EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler EditValueChanged;
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public event EventHandler Popup;
        internal void RaisePopup() => Popup?.Invoke(this, EventArgs.Empty);
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption { get => Item.Caption; set => Item.Caption = value; }
        public bool Visible { get; set; } = true;
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); Add(l); return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { foreach (var l in this.Where(l => l.Item == item).ToList()) Remove(l); }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's list of links; adding turns them into item links.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection m_links;
        public LinksInfo(BarItemLinkCollection links) { m_links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); m_links.Add(item.Item, item.BeginGroup); }
    }

    /// <summary>Builds the Windows Forms items that show bar items.</summary>
    static class BarItemViews
    {
        public static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool menu, BarManager manager)
        {
            foreach (var link in links)
            {
                if (link.Item.Manager == null) link.Item.Manager = manager;
                if (!link.Visible || !link.Item.Shown) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(Create(link, menu));
            }
        }
        static ToolStripItem Create(BarItemLink link, bool menu)
        {
            BarItem item = link.Item;
            ToolStripItem view;
            if (item is BarSubItem sub)
            {
                var dd = menu ? (ToolStripDropDownItem)new ToolStripMenuItem(item.Caption, item.Glyph) : new ToolStripDropDownButton(item.Caption, item.Glyph);
                dd.DropDownOpening += (s, e) => { sub.RaisePopup(); dd.DropDownItems.Clear(); Fill(dd.DropDownItems, sub.ItemLinks, true, item.Manager); };
                dd.DropDownItems.Add(new ToolStripMenuItem(""));
                view = dd;
            }
            else if (item is BarEditItem edit)
            {
                if (edit.Edit is RepositoryItemComboBox combo)
                {
                    var cb = new ToolStripComboBox { DropDownStyle = combo.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList, Width = edit.Width };
                    cb.Items.AddRange(combo.Items.ToArray());
                    cb.SelectedItem = edit.EditValue;
                    cb.SelectedIndexChanged += (s, e) => edit.EditValue = cb.SelectedItem;
                    view = cb;
                }
                else if (edit.Edit is RepositoryItemCheckEdit)
                {
                    var mi = new ToolStripMenuItem(item.Caption) { CheckOnClick = true, Checked = edit.EditValue is bool b && b };
                    mi.CheckedChanged += (s, e) => edit.EditValue = mi.Checked;
                    view = mi;
                }
                else
                {
                    var tb = new ToolStripTextBox { Text = edit.EditValue?.ToString() ?? "", Width = edit.Width };
                    tb.TextChanged += (s, e) => edit.EditValue = tb.Text;
                    view = tb;
                }
                if (!menu) view.ToolTipText = item.Caption;
            }
            else if (item is BarStaticItem) view = new ToolStripLabel(item.Caption, item.Glyph);
            else
            {
                ToolStripItem b = menu ? new ToolStripMenuItem(item.Caption, item.Glyph) : (ToolStripItem)new ToolStripButton(item.Caption, item.Glyph);
                if (item is BarCheckItem ci) { if (b is ToolStripMenuItem m) m.Checked = ci.Checked; else ((ToolStripButton)b).Checked = ci.Checked; }
                // Only the shortcut's text is shown. No key press raises ItemClick in this stub,
                // while DevExpress clicks the item when its shortcut is pressed on the form.
                if (item.ItemShortcut != null && b is ToolStripMenuItem mk) mk.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(item.ItemShortcut.Key & ~Keys.ControlKey | (item.ItemShortcut.Key.HasFlag(Keys.ControlKey) ? Keys.Control : 0));
                b.Click += (s, e) => item.PerformClick(link);
                view = b;
            }
            if (view.Image == null && item.ImageIndex >= 0)
            {
                var images = item.Manager?.Images;
                if (images is ImageCollection ic && item.ImageIndex < ic.Images.Count) view.Image = ic.Images[item.ImageIndex];
                else if (images is ImageList il && item.ImageIndex < il.Images.Count) view.Image = il.Images[item.ImageIndex];
            }
            view.Enabled = item.Enabled;
            view.Tag = item;
            return view;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool AllowRename { get; set; }
    }

    /// <summary>A tool bar, menu or status bar of a BarManager, shown as a ToolStrip.</summary>
    public class Bar
    {
        public Bar() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        internal ToolStrip View { get; set; }
        internal void Refill()
        {
            if (View == null) return;
            View.Items.Clear();
            BarItemViews.Fill(View.Items, ItemLinks, false, Manager);
        }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
    }

    public class BarManagerItems : Collection<BarItem>
    {
        readonly BarManager m_manager;
        public BarManagerItems(BarManager manager) { m_manager = manager; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { item.Manager = m_manager; base.InsertItem(index, item); }
    }

    /// <summary>Holds the bars, items and dock controls of a form and puts the bars on it.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        readonly Dictionary<Control, PopupMenu> m_contextMenus = new Dictionary<Control, PopupMenu>();
        public BarManager() { Items = new BarManagerItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Control Form { get; set; }
        public Bars Bars { get; } = new Bars();
        public BarManagerItems Items { get; }
        public BarItemLink PressedLink { get; set; }
        public List<Control> DockControls { get; } = new List<Control>();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public Bar MainMenu { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object Controller { get; set; }
        public void BeginInit() { }
        /// <summary>Shows each bar as a ToolStrip in the dock control of its side.</summary>
        public void EndInit()
        {
            foreach (var bar in Bars)
            {
                if (bar.View != null || !bar.Visible) continue;
                if (bar.Manager == null) bar.Manager = this;
                bool status = bar == StatusBar;
                bar.View = status ? new StatusStrip() : bar == MainMenu ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                bar.View.Dock = DockStyle.Top;
                bar.Refill();
                // Only items linked when EndInit runs refresh the strip. A link added to a bar
                // afterwards stays unshown until one of those items changes, whereas DevExpress
                // shows added links at once.
                foreach (var link in bar.ItemLinks) link.Item.Changed += (s, e) => bar.Refill();
                var dock = DockControls.OfType<BarDockControl>().FirstOrDefault(d => d.Dock == ToDock(bar.DockStyle));
                if (dock != null) { dock.Controls.Add(bar.View); dock.Height = dock.Controls.Cast<Control>().Sum(c => c.Height); }
                else Form?.Controls.Add(bar.View);
            }
        }
        static DockStyle ToDock(BarDockStyle s) => s == BarDockStyle.Bottom ? DockStyle.Bottom : s == BarDockStyle.Left ? DockStyle.Left : s == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
        /// <summary>Shows the popup menu when the control is right-clicked.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (!m_contextMenus.ContainsKey(control)) control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right && m_contextMenus.TryGetValue(control, out var m) && m != null) m.ShowPopup(control.PointToScreen(e.Location)); };
            m_contextMenus[control] = menu;
        }
        public PopupMenu GetPopupContextMenu(Control control) => control != null && m_contextMenus.TryGetValue(control, out var m) ? m : null;
    }

    /// <summary>The strip of a form's side that holds its bars.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { Height = 0; }
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>A context menu of bar items, shown as a ContextMenuStrip.</summary>
    public class PopupMenu : Component, System.ComponentModel.ISupportInitialize
    { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { }
        ContextMenuStrip m_strip;
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public bool Visible => m_strip?.Visible ?? false;
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ShowPopup(BarManager manager, Point point) { Manager = manager; ShowPopup(point); }
        public void ShowPopup(Point point)
        {
            var cancel = new CancelEventArgs();
            BeforePopup?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            HidePopup();
            m_strip = new ContextMenuStrip();
            BarItemViews.Fill(m_strip.Items, ItemLinks, true, Manager);
            m_strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            m_strip.Show(point);
        }
        public void HidePopup() { m_strip?.Close(); m_strip = null; }
    }

    /// <summary>A panel of controls shown as a drop-down at a point.</summary>
    public class PopupControlContainer : Panel, System.ComponentModel.ISupportInitialize
    { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { }
        ToolStripDropDown m_dropDown;
        public PopupControlContainer() { }
        public PopupControlContainer(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public void ShowPopup(Point point)
        {
            HidePopup();
            Visible = true;
            m_dropDown = new ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty };
            m_dropDown.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = System.Windows.Forms.Padding.Empty });
            m_dropDown.Show(point);
        }
        public void ShowPopup(BarManager manager, Point point) { Manager = manager; ShowPopup(point); }
        public void HidePopup() { m_dropDown?.Close(); m_dropDown = null; }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockingOptions
    {
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
    }

    /// <summary>Keeps the docking settings of a form.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public int DockModeVS2005FadeFramesCount { get; set; }
        public int DockModeVS2005FadeSpeed { get; set; }
        public System.Collections.Specialized.StringCollection TopZIndexControls { get; } = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// BeginInit and EndInit do nothing here, and this stub makes and lays out no dock panels.
        /// The DevExpress DockManager docks, floats and hides the panels of its form.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>Shows a short message in a small window at the corner of the owner's screen.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public int AutoFormDelay { get; set; } = 7000;
        /// <summary>
        /// These two only keep their values. The window made below has no pin button and only the
        /// tool window's own close box, while the DevExpress alert window draws its own pin and
        /// close buttons.
        /// </summary>
        public bool ShowPinButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public void Show(Form owner, string caption, string text) => Show(owner, caption, text, null);
        public void Show(Form owner, string caption, string text, Image image)
        {
            var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(300, 110), TopMost = true };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8), Image = image, ImageAlign = ContentAlignment.MiddleLeft });
            Rectangle area = Screen.FromControl((Control)owner ?? form).WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Stop(); timer.Dispose(); form.Close(); };
            form.Shown += (s, e) => timer.Start();
            form.Show(owner);
        }
    }
}
