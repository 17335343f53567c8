// Stands in for the DevExpress control suite (DevExpress.XtraTab, XtraLayout, XtraTreeList, XtraVerticalGrid):
// tab pages switch in a TabControl, layout items keep their values, a TreeList is a TreeView of its nodes and a
// VGridControl is a DataGridView with one row per field and one column per record.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
    }

    /// <summary>A tab page; hiding it (PageVisible) takes its tab out of the control until shown again.</summary>
    public class XtraTabPage : TabPage
    {
        bool m_pageVisible = true;
        internal XtraTabControl m_owner;
        public new PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageVisible
        {
            get => m_pageVisible;
            set { if (m_pageVisible == value) return; m_pageVisible = value; m_owner?.UpdatePageVisibility(this); }
        }
        public bool PageEnabled { get => Enabled; set => Enabled = value; }
        public Image Image { get; set; }
        public string Tooltip { get; set; }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl m_owner;
        internal readonly List<XtraTabPage> m_pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { m_owner = owner; }
        public int Count => m_pages.Count;
        public XtraTabPage this[int index] => m_pages[index];
        public void Add(XtraTabPage page) { page.m_owner = m_owner; m_pages.Add(page); m_owner.UpdatePageVisibility(page); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Remove(XtraTabPage page) { m_pages.Remove(page); m_owner.RemoveShown(page); page.m_owner = null; }
        public void Insert(int index, XtraTabPage page) { page.m_owner = m_owner; m_pages.Insert(index, page); m_owner.UpdatePageVisibility(page); }
        public bool Contains(XtraTabPage page) => m_pages.Contains(page);
        public int IndexOf(XtraTabPage page) => m_pages.IndexOf(page);
        public void Clear() { foreach (var p in m_pages.ToList()) Remove(p); }
        public IEnumerator<XtraTabPage> GetEnumerator() => m_pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_pages.GetEnumerator();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>A TabControl over XtraTabPages; SelectedTabPage is the page shown.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage m_prev;
        bool m_showHeader = true;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public string PaintStyleName { get; set; }
        public DefaultBoolean ShowTabHeader
        {
            get => m_showHeader ? DefaultBoolean.True : DefaultBoolean.False;
            set { m_showHeader = value != DefaultBoolean.False; if (m_showHeader) { SizeMode = TabSizeMode.Normal; ItemSize = Size.Empty; } else { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(0, 1); } }
        }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        internal void UpdatePageVisibility(XtraTabPage page)
        {
            bool shown = base.TabPages.Contains(page);
            if (page.PageVisible && !shown)
            {
                int pos = 0;
                foreach (var p in TabPages.m_pages) { if (p == page) break; if (base.TabPages.Contains(p)) pos++; }
                base.TabPages.Insert(pos, page);
                if (page == m_pendingSelection) SelectedTabPage = page;
            }
            else if (!page.PageVisible && shown) base.TabPages.Remove(page);
        }
        internal void RemoveShown(XtraTabPage page) { if (base.TabPages.Contains(page)) base.TabPages.Remove(page); }
        XtraTabPage m_pendingSelection;
        /// <summary>The page shown; a page chosen before it is added is shown once it is.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && base.TabPages.Contains(value)) { m_pendingSelection = null; SelectedTab = value; } else m_pendingSelection = value; }
        }
        public int SelectedTabPageIndex { get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; } }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var args = new TabPageChangingEventArgs(m_prev, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var now = SelectedTabPage;
            var prev = m_prev;
            m_prev = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }
        public void BeginInit() { }
        public void EndInit() { m_prev = SelectedTabPage; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    /// <summary>An item of a layout: keeps its place, size and caption settings.</summary>
    public class BaseLayoutItem : Component, System.ComponentModel.ISupportInitialize
    { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { }
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public bool AllowHotTrack { get; set; }
        public LayoutVisibility Visibility { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        /// <summary>
        /// Setting Control neither adds it to the layout control nor moves it in this stub; the
        /// real item hosts and places its control.
        /// </summary>
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class OptionsItemText { public int TextToControlDistance { get; set; } }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
    }

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }
    public class LayoutOptionsView { public bool UseDefaultDragAndDropRendering { get; set; } = true; }

    /// <summary>A panel whose controls keep the places the designer gave them; Root keeps the item tree.</summary>
    public class LayoutControl : Panel, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        public LayoutControlGroup Root { get; set; } = new LayoutControlGroup();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutOptionsView OptionsView { get; } = new LayoutOptionsView();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public int MinWidth { get; set; }
        public int Width { get; set; } = 75;
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }
        internal int AbsoluteIndex { get; set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, TreeListColumn item) { item.AbsoluteIndex = index; base.InsertItem(index, item); for (int i = 0; i < Count; i++) this[i].AbsoluteIndex = i; }
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    using DevExpress.XtraTreeList.Columns;

    /// <summary>A node of a TreeList: one value per column, shown as a TreeNode.</summary>
    public class TreeListNode
    {
        internal readonly TreeNode m_view = new TreeNode();
        internal object[] m_values;
        internal TreeListNode(TreeList treeList, int id, object[] values, TreeListNode parent)
        {
            TreeList = treeList; Id = id; m_values = values; ParentNode = parent; Nodes = new TreeListNodes(treeList, this);
            m_view.Tag = this;
            UpdateText();
        }
        public TreeList TreeList { get; }
        public int Id { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        public bool HasChildren => Nodes.Count > 0;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool Expanded { get => m_view.IsExpanded; set { if (value) m_view.Expand(); else m_view.Collapse(); } }
        public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < m_values.Length ? m_values[columnIndex] : null;
        public object GetValue(TreeListColumn column) => GetValue(column.AbsoluteIndex);
        public object GetValue(string fieldName) { var c = TreeList.Columns[fieldName]; return c == null ? null : GetValue(c); }
        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex >= m_values.Length) Array.Resize(ref m_values, columnIndex + 1);
            m_values[columnIndex] = value;
            UpdateText();
        }
        public void SetValue(TreeListColumn column, object value) => SetValue(column.AbsoluteIndex, value);
        /// <summary>
        /// Node text joins the non-empty values with two spaces whatever the columns, their order
        /// or visibility; the real TreeList shows one cell per visible column.
        /// </summary>
        internal void UpdateText() => m_view.Text = string.Join("  ", m_values.Where(v => v != null && v.ToString().Length > 0).Select(v => v.ToString()));
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> m_nodes = new List<TreeListNode>();
        readonly TreeListNode m_owner;
        public TreeListNodes(TreeList treeList) : this(treeList, null) { }
        internal TreeListNodes(TreeList treeList, TreeListNode owner) { TreeList = treeList; m_owner = owner; }
        public TreeList TreeList { get; }
        public int Count => m_nodes.Count;
        public TreeListNode this[int index] => m_nodes[index];
        public TreeListNode FirstNode => m_nodes.FirstOrDefault();
        internal void AddNode(TreeListNode node)
        {
            m_nodes.Add(node);
            if (m_owner == null) TreeList.Nodes_.Add(node.m_view); else m_owner.m_view.Nodes.Add(node.m_view);
        }
        public void Clear()
        {
            m_nodes.Clear();
            if (m_owner == null) TreeList.Nodes_.Clear(); else m_owner.m_view.Nodes.Clear();
        }
        public void Remove(TreeListNode node) { m_nodes.Remove(node); node.m_view.Remove(); }
        public IEnumerator<TreeListNode> GetEnumerator() => m_nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_nodes.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// These options are only stored. This stub draws no column headers, indicator or grid lines
    /// whatever they hold, unlike the real TreeList.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    /// <summary>A TreeView of nodes with column values; AppendNode adds a node under a parent.</summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        int m_nextId;
        readonly Dictionary<int, TreeListNode> m_byId = new Dictionary<int, TreeListNode>();
        public TreeList() { Nodes = new TreeListNodes(this); }
        public new TreeListNodes Nodes { get; }
        internal TreeNodeCollection Nodes_ => base.Nodes;
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TreeListNode FocusedNode { get => SelectedNode?.Tag as TreeListNode; set => SelectedNode = value?.m_view; }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            object[] values = nodeData as object[] ?? (nodeData is IEnumerable e && !(nodeData is string) ? e.Cast<object>().ToArray() : new[] { nodeData });
            var node = new TreeListNode(this, m_nextId++, values, parentNode);
            m_byId[node.Id] = node;
            (parentNode?.Nodes ?? Nodes).AddNode(node);
            return node;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, m_byId.TryGetValue(parentNodeId, out var p) ? p : null);
        public TreeListNode FindNodeByID(int id) => m_byId.TryGetValue(id, out var n) ? n : null;
        public void ClearNodes() { Nodes.Clear(); m_byId.Clear(); }
        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad() => EndUpdate();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public RepositoryItem RowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public object Value { get; set; }
    }

    public class VGridRows : Collection<BaseRow>
    {
        internal Action Changed;
        public void AddRange(BaseRow[] rows) { foreach (var r in rows) Add(r); }
        protected override void InsertItem(int index, BaseRow item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public abstract class BaseRow
    {
        protected BaseRow() { ChildRows.Changed = () => Grid?.Rebuild(); }
        public string Name { get; set; }
        public int Height { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; } = new VGridRows();
        internal VGridControl Grid { get; set; }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; Properties.Caption = fieldName; }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    using DevExpress.XtraVerticalGrid.Rows;

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) { Row = row; RecordIndex = recordIndex; Value = value; }
        public BaseRow Row { get; }
        public int RecordIndex { get; }
        public int CellIndex => 0;
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraVerticalGrid.Events;
    using DevExpress.XtraVerticalGrid.Rows;

    public class VGridOptionsBehavior { public bool ResizeRowHeaders { get; set; } = true; public bool Editable { get; set; } = true; }
    public class VGridOptionsView { public bool ShowButtons { get; set; } = true; public bool ShowFocusedFrame { get; set; } = true; }

    public class VGridHitInfo
    {
        public int RecordIndex { get; set; } = -1;
        public BaseRow Row { get; set; }
        public Point PtMouse { get; set; }
    }

    /// <summary>A DataGridView with a row per field and a column per record of its DataSource; edits go to the record.</summary>
    public class VGridControl : DataGridView, ISupportInitialize
    {
        object m_source;
        string m_member = "";
        int m_update;
        bool m_building;
        IBindingList m_list;
        public VGridControl()
        {
            AllowUserToAddRows = false; AllowUserToDeleteRows = false; AllowUserToResizeRows = false;
            RowHeadersWidth = 150; ColumnHeadersVisible = false; BackgroundColor = SystemColors.Window;
            Rows_ = new VGridRows { Changed = Rebuild };
            DataError += (s, e) => e.ThrowException = false;
            CurrentCellDirtyStateChanged += (s, e) => { if (CurrentCell is DataGridViewComboBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit); };
        }
        VGridRows Rows_;
        public new VGridRows Rows => Rows_;
        public new object DataSource { get => m_source; set { m_source = value; Rebuild(); } }
        public new string DataMember { get => m_member; set { m_member = value ?? ""; Rebuild(); } }
        public new BorderStyles BorderStyle { get; set; }
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public int RowHeaderWidth { get => RowHeadersWidth; set => RowHeadersWidth = Math.Max(4, value); }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public new event CellValueChangedEventHandler CellValueChanged;
        public int FocusedRecord { get => CurrentCell?.ColumnIndex ?? -1; set { if (value >= 0 && value < Columns.Count && base.Rows.Count > 0) CurrentCell = base.Rows[0].Cells[value]; } }
        public int RecordCount => Records()?.Count ?? 0;

        IList Records()
        {
            object s = m_source;
            if (s is DataSet ds) s = string.IsNullOrEmpty(m_member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[m_member];
            if (s is IListSource ls) s = ls.GetList();
            return s as IList;
        }
        static IEnumerable<BaseRow> Flatten(IEnumerable<BaseRow> rows) { foreach (var r in rows) { if (!r.Visible) continue; yield return r; foreach (var c in Flatten(r.ChildRows)) yield return c; } }
        object GetValue(object record, string field)
        {
            if (record is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            return TypeDescriptor.GetProperties(record).Find(field, true)?.GetValue(record);
        }
        internal void Rebuild()
        {
            if (m_update > 0 || m_building) return;
            m_building = true;
            try
            {
                var list = Records();
                if (m_list != list as IBindingList) { if (m_list != null) m_list.ListChanged -= OnListChanged; m_list = list as IBindingList; if (m_list != null) m_list.ListChanged += OnListChanged; }
                base.Rows.Clear();
                Columns.Clear();
                int records = list?.Count ?? 0;
                for (int i = 0; i < Math.Max(1, records); i++) Columns.Add(new DataGridViewTextBoxColumn { HeaderText = (i + 1).ToString(), SortMode = DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                foreach (var row in Flatten(Rows_))
                {
                    row.Grid = this;
                    int r = base.Rows.Add();
                    var gr = base.Rows[r];
                    gr.Tag = row;
                    gr.HeaderCell.Value = row.Properties.Caption;
                    gr.Height = Math.Max(4, row.Height);
                    if (row is CategoryRow) { gr.ReadOnly = true; gr.DefaultCellStyle.BackColor = SystemColors.Control; gr.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold); continue; }
                    gr.ReadOnly = !OptionsBehavior.Editable || row.Properties.ReadOnly;
                    for (int c = 0; c < records; c++)
                    {
                        object v = GetValue(list[c], row.Properties.FieldName);
                        // Only a combo box editor changes the cell here. Any other RowEdit gives a
                        // plain text cell with just its display format, where the real grid uses
                        // the row's editor.
                        if (row.Properties.RowEdit is RepositoryItemComboBox combo)
                        {
                            var cell = new DataGridViewComboBoxCell { FlatStyle = FlatStyle.Flat };
                            foreach (var item in combo.Items) cell.Items.Add(item);
                            if (v != null && v != DBNull.Value && !cell.Items.Contains(v)) cell.Items.Add(v);
                            gr.Cells[c] = cell;
                        }
                        gr.Cells[c].Value = v;
                        if (row.Properties.RowEdit != null) gr.Cells[c].Style.Format = row.Properties.RowEdit.DisplayFormat.FormatString;
                    }
                }
            }
            finally { m_building = false; }
        }
        /// <summary>
        /// ItemChanged is ignored, so a value changed in a record outside the grid stays stale
        /// until the next rebuild; the real grid shows the change.
        /// </summary>
        void OnListChanged(object sender, ListChangedEventArgs e) { if (!m_building && e.ListChangedType != ListChangedType.ItemChanged) Rebuild(); }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (m_building || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var row = base.Rows[e.RowIndex].Tag as BaseRow;
            var list = Records();
            if (row == null || list == null || e.ColumnIndex >= list.Count) return;
            object record = list[e.ColumnIndex];
            object value = base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            m_building = true;
            try
            {
                if (record is DataRowView drv) { drv.Row[row.Properties.FieldName] = value ?? DBNull.Value; }
                else TypeDescriptor.GetProperties(record).Find(row.Properties.FieldName, true)?.SetValue(record, value);
            }
            finally { m_building = false; }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, e.ColumnIndex, value));
        }
        public VGridHitInfo CalcHitInfo(Point pt)
        {
            var ht = HitTest(pt.X, pt.Y);
            return new VGridHitInfo { PtMouse = pt, RecordIndex = ht.Type == DataGridViewHitTestType.Cell && ht.ColumnIndex < RecordCount ? ht.ColumnIndex : -1, Row = ht.RowIndex >= 0 ? base.Rows[ht.RowIndex].Tag as BaseRow : null };
        }
        public void BeginUpdate() => m_update++;
        public void EndUpdate() { if (--m_update <= 0) { m_update = 0; Rebuild(); } }
        public void BeginInit() { }
        public void EndInit() => Rebuild();
    }
}
