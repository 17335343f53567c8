// Stands in for the DevExpress control suite (DevExpress.XtraGrid and its Views, Columns namespaces):
// GridControl is a DataGridView that its main view (GridView, BandedGridView) fills with the DataSource's rows
// and columns; the view reports the focused row and cell values, edits cells and raises the grid events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>The grid: a DataGridView shown and driven by its MainView.</summary>
    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;
        object m_source;
        string m_member = "";
        BaseView m_mainView;
        int m_update;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
            DataError += (s, e) => e.ThrowException = false;
            EditingControlShowing += (s, e) => { e.Control.KeyDown -= OnEditorKeyDown; e.Control.KeyDown += OnEditorKeyDown; };
        }
        void OnEditorKeyDown(object sender, KeyEventArgs e) => EditorKeyDown?.Invoke(this, e);

        /// <summary>A banded view's band captions, each over its shown columns in the header's upper half,
        /// the columns' captions in its lower half.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!(m_mainView is Views.BandedGrid.BandedGridView view)) return;
            int half = ColumnHeadersHeight / 2;
            foreach (var band in view.CaptionedBands())
            {
                var shown = band.Columns.Where(c => c?.m_gridColumn?.DataGridView == this && c.m_gridColumn.Displayed).Select(c => c.m_gridColumn).ToList();
                if (shown.Count == 0) continue;
                var cells = shown.Select(c => GetColumnDisplayRectangle(c.Index, false)).ToList();
                DrawHeader(e.Graphics, band.Caption, new Rectangle(cells.Min(c => c.Left), 0, cells.Max(c => c.Right) - cells.Min(c => c.Left), half), TextFormatFlags.HorizontalCenter);
                for (int i = 0; i < shown.Count; i++)
                    DrawHeader(e.Graphics, shown[i].HeaderText, new Rectangle(cells[i].Left, half, cells[i].Width, ColumnHeadersHeight - half), TextFormatFlags.Left);
            }
        }
        void DrawHeader(Graphics g, string text, Rectangle r, TextFormatFlags align)
        {
            g.FillRectangle(SystemBrushes.Control, r);
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            TextRenderer.DrawText(g, text, Font, r, ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        public new object DataSource { get => m_source; set { m_source = value; Bind(); } }
        public new string DataMember { get => m_member; set { m_member = value ?? ""; Bind(); } }
        /// <summary>The grid's view: a grid view until another is set, as the grid creates one by default.</summary>
        public BaseView MainView
        {
            get { if (m_mainView == null) MainView = new Views.Grid.GridView(); return m_mainView; }
            set { m_mainView = value; if (value != null) { if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.GridControl = this; } Bind(); }
        }
        public BaseView DefaultView => MainView;
        /// <summary>
        /// FocusedView is always the main view in this stub, whereas the DevExpress grid returns a
        /// detail view when one has focus.
        /// </summary>
        public BaseView FocusedView => MainView;
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object MenuManager { get; set; }
        /// <summary>
        /// No navigator is shown in this stub whatever this is set to, while DevExpress shows one
        /// under the rows when it is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public event KeyEventHandler EditorKeyDown;
        public event KeyEventHandler ProcessGridKey;

        /// <summary>The list the source and member name, before the view's filters.</summary>
        internal object ResolvedSource()
        {
            object s = m_source;
            if (s is DataSet ds) s = string.IsNullOrEmpty(m_member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[m_member];
            return s;
        }
        internal void Bind()
        {
            if (m_update > 0) return;
            (m_mainView as ColumnView)?.BindToGrid();
        }
        public void ForceInitialize() => Bind();
        public void BeginUpdate() => m_update++;
        public void EndUpdate() { if (--m_update <= 0) { m_update = 0; Bind(); } }
        public void RefreshDataSource() => Bind();
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            ProcessGridKey?.Invoke(this, e);
            return e.Handled || base.ProcessDataGridViewKey(e);
        }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { if (!Contains(item)) base.InsertItem(index, item); }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
    }
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public GridLevelNode Add(string relationName, BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(n); return n; }
    }
    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }

    /// <summary>Colours a cell (or row) whose value meets the condition.</summary>
    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }
        public bool ApplyToRow { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Meets(object value)
        {
            int Cmp(object a, object b) { try { return Comparer.Default.Compare(Convert.ChangeType(a, b.GetType()), b); } catch { return string.Compare(a?.ToString(), b?.ToString(), StringComparison.Ordinal); } }
            if (value == null || value == DBNull.Value || Value1 == null) return Condition == FormatConditionEnum.Equal && (value == null || value == DBNull.Value) && Value1 == null;
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return Cmp(value, Value1) == 0;
                case FormatConditionEnum.NotEqual: return Cmp(value, Value1) != 0;
                case FormatConditionEnum.Less: return Cmp(value, Value1) < 0;
                case FormatConditionEnum.Greater: return Cmp(value, Value1) > 0;
                case FormatConditionEnum.LessOrEqual: return Cmp(value, Value1) <= 0;
                case FormatConditionEnum.GreaterOrEqual: return Cmp(value, Value1) >= 0;
                case FormatConditionEnum.Between: return Value2 != null && Cmp(value, Value1) > 0 && Cmp(value, Value2) < 0;
                case FormatConditionEnum.NotBetween: return Value2 != null && !(Cmp(value, Value1) > 0 && Cmp(value, Value2) < 0);
                // An Expression condition never matches in this stub, unlike DevExpress, which
                // evaluates the condition's expression for each row.
                default: return false;
            }
        }
    }
    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A grid cell edited in place by its repository item's editor (a plain cell: a text box cell brings its own editor).</summary>
    internal class RepositoryCell : DataGridViewCell
    {
        internal RepositoryItem Item;
        /// <summary>The editor's type; for a grid cell the view first picks the cell's repository item.</summary>
        public override Type EditType
        {
            get
            {
                if (RowIndex >= 0 && DataGridView is GridControl g && g.MainView is ColumnView v && OwningColumn?.Tag is GridColumn column)
                    Item = v.ResolveCellEditor(RowIndex, column, GetValue(RowIndex));
                return Item is RepositoryItemComboBox ? typeof(GridComboBoxEditor) : typeof(GridTextEditor);
            }
        }
        public override Type FormattedValueType => typeof(string);
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
            (DataGridView.EditingControl as IGridEditor)?.Attach(Item, GetValue(rowIndex), DataGridView);
        }
        public override object Clone() { var c = (RepositoryCell)base.Clone(); c.Item = Item; return c; }
        /// <summary>Draws the background, border and display text.</summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (var back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor)) graphics.FillRectangle(back, cellBounds);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            var a = cellStyle.Alignment;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
                | (a == DataGridViewContentAlignment.MiddleRight || a == DataGridViewContentAlignment.TopRight || a == DataGridViewContentAlignment.BottomRight ? TextFormatFlags.Right
                : a == DataGridViewContentAlignment.MiddleCenter || a == DataGridViewContentAlignment.TopCenter || a == DataGridViewContentAlignment.BottomCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(graphics, formattedValue?.ToString() ?? "", cellStyle.Font, Rectangle.Inflate(cellBounds, -2, 0), selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor, flags);
        }
        /// <summary>Reads the edited text as the column's type; a percent text ("12.5 %") is the fraction it shows.</summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            Type t = Nullable.GetUnderlyingType(ValueType ?? typeof(object)) ?? ValueType ?? typeof(object);
            if (formattedValue is string text)
            {
                if (text.Length == 0 && t != typeof(string)) return DBNull.Value;
                bool percent = text.TrimEnd().EndsWith("%");
                if ((t == typeof(double) || t == typeof(decimal) || t == typeof(float)) && double.TryParse(text.Trim().TrimEnd('%'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out double v))
                    return Convert.ChangeType(percent ? v / 100 : v, t);
                if (t == typeof(object) || t == typeof(string)) return text;
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    internal interface IGridEditor { void Attach(RepositoryItem item, object value, DataGridView grid); }

    /// <summary>The in-place text editor: a TextEdit with the cell's repository item, showing the value in its edit format.</summary>
    internal class GridTextEditor : XtraEditors.TextEdit, IDataGridViewEditingControl, IGridEditor
    {
        bool m_attaching;
        public void Attach(RepositoryItem item, object value, DataGridView grid)
        {
            m_attaching = true;
            m_host = grid;
            AssignProperties(item as RepositoryItemTextEdit ?? new RepositoryItemTextEdit());
            var fmt = Properties.EditFormat;
            Text = value == null || value == DBNull.Value ? "" : fmt.FormatType != FormatType.None && fmt.FormatString.Length > 0 ? fmt.GetDisplayText(value) : Convert.ToString(value);
            m_attaching = false;
        }
        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.IBeam;
        public bool RepositionEditingControlOnValueChange => false;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode) { case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.Delete: return true; default: return !dataGridViewWantsInputKey; }
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) SelectAll(); }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_attaching) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }

    /// <summary>The in-place list editor: a ComboBoxEdit with the cell's repository item.</summary>
    internal class GridComboBoxEditor : XtraEditors.ComboBoxEdit, IDataGridViewEditingControl, IGridEditor
    {
        bool m_attaching;
        public void Attach(RepositoryItem item, object value, DataGridView grid)
        {
            m_attaching = true;
            AssignProperties((RepositoryItemComboBox)item);
            EditValue = value == DBNull.Value ? null : value;
            m_attaching = false;
        }
        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => Text; set => EditValue = value; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode) { case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown: case Keys.F4: return true; default: return !dataGridViewWantsInputKey; }
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;
        public void PrepareEditingControlForEdit(bool selectAll) { }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (m_attaching) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>A filter on one column, in the grid's criteria syntax ("[Field] = 'x'").</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString; }
        public string FilterString { get; } = "";
        public static ColumnFilterInfo Empty => new ColumnFilterInfo();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        internal Action Changed;
        public void AddRange(GridColumnSortInfo[] items) { foreach (var i in items) base.InsertItem(Count, i); Changed?.Invoke(); }
        public void ClearAndAddRange(GridColumnSortInfo[] items) { base.ClearItems(); AddRange(items); }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
    }

    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>A column of a view: its field, caption, visibility, format and editor.</summary>
    public class GridColumn
    {
        string m_fieldName = "", m_caption = "";
        bool m_visible;
        int m_visibleIndex = -1, m_width = 75;
        ColumnFilterInfo m_filter = ColumnFilterInfo.Empty;
        internal ColumnView m_view;
        internal DataGridViewColumn m_gridColumn;

        public string Name { get; set; } = "";
        public string FieldName { get => m_fieldName; set { m_fieldName = value ?? ""; m_view?.Relayout(); } }
        public string Caption { get => m_caption; set { m_caption = value ?? ""; if (m_gridColumn != null) m_gridColumn.HeaderText = GetCaption(); } }
        public string ToolTip { get; set; }
        public string GetCaption() => string.IsNullOrEmpty(m_caption) ? m_fieldName : m_caption;
        public bool Visible
        {
            get => m_visible;
            set
            {
                if (m_visible == value) return;
                m_visible = value;
                if (value && m_visibleIndex < 0 && m_view != null) m_visibleIndex = m_view.Columns.Count(c => c.m_visible && c != this);
                if (!value) m_visibleIndex = -1;
                m_view?.Relayout();
            }
        }
        public int VisibleIndex
        {
            get => m_visible ? m_visibleIndex : -1;
            set { m_visibleIndex = value; m_visible = value >= 0; m_view?.Relayout(); }
        }
        /// <summary>A width below MinWidth is raised to it, as the grid keeps a column at least MinWidth wide.</summary>
        public int Width { get => m_gridColumn?.Width ?? m_width; set { m_width = value; if (m_gridColumn != null) m_gridColumn.Width = Math.Max(2, Math.Max(MinWidth, value)); } }
        public int MinWidth { get; set; }
        /// <summary>
        /// MaxWidth is never applied in this stub, unlike DevExpress, which keeps the column no
        /// wider than a non-zero MaxWidth.
        /// </summary>
        public int MaxWidth { get; set; }
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex => m_view?.Columns.IndexOf(this) ?? -1;
        /// <summary>
        /// Setting GroupIndex groups nothing in this stub, whereas in DevExpress a non-negative
        /// value groups the view's rows by the column.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        /// <summary>
        /// SortIndex is stored but never read in this stub, so only SortOrder sorts; in DevExpress
        /// a non-negative SortIndex puts the column into the sort.
        /// </summary>
        public int SortIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder
        {
            get => m_view?.SortInfo.FirstOrDefault(s => s.Column == this)?.SortOrder ?? ColumnSortOrder.None;
            set
            {
                if (m_view == null) return;
                foreach (var s in m_view.SortInfo.Where(s => s.Column == this).ToList()) m_view.SortInfo.Remove(s);
                if (value != ColumnSortOrder.None) m_view.SortInfo.Add(new GridColumnSortInfo(this, value));
            }
        }
        public ColumnSortMode SortMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>
        /// Neither UnboundType nor UnboundExpression computes anything in this stub, so an unbound
        /// column shows only what its cells are set to; DevExpress evaluates the expression for
        /// each row.
        /// </summary>
        public string UnboundExpression { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit => ColumnEdit;
        public GridSummaryItemCollection Summary { get; } = new GridSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public ColumnView View => m_view;
        /// <summary>The type of the column's values in the data source.</summary>
        public Type ColumnType => m_view?.FieldType(m_fieldName) ?? typeof(object);
        public ColumnFilterInfo FilterInfo { get => m_filter; set { m_filter = value ?? ColumnFilterInfo.Empty; m_view?.OnColumnFilterChanged(); } }
        public void ClearFilter() => FilterInfo = ColumnFilterInfo.Empty;
        public void BestFit() => m_gridColumn?.DataGridView?.AutoResizeColumn(m_gridColumn.Index, DataGridViewAutoSizeColumnMode.AllCells);
        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView m_view;
        public GridColumnCollection(ColumnView view) { m_view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.m_view = m_view; base.InsertItem(Count, c); } m_view.Relayout(); }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddField(fieldName); c.Caption = caption; c.Visible = true; return c; }
        protected override void InsertItem(int index, GridColumn item) { item.m_view = m_view; base.InsertItem(index, item); m_view.Relayout(); }
        protected override void RemoveItem(int index) { this[index].m_view = null; base.RemoveItem(index); m_view.Relayout(); }
        protected override void ClearItems() { foreach (var c in this) c.m_view = null; base.ClearItems(); m_view.Relayout(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ScrollVisibility { Never, Always, Auto }

    /// <summary>A view of a grid: the part that owns the layout and raises the grid's events.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl m_grid;
        public GridControl GridControl { get => m_grid; set { if (m_grid == value) return; m_grid = value; if (value != null) Attach(value); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string ViewCaption { get; set; }
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        protected virtual void Attach(GridControl grid)
        {
            grid.Click += (s, e) => { if (grid.MainView == this) Click?.Invoke(this, e); };
            grid.DoubleClick += (s, e) => { if (grid.MainView == this) DoubleClick?.Invoke(this, e); };
            grid.KeyDown += (s, e) => { if (grid.MainView == this) KeyDown?.Invoke(this, e); };
            grid.KeyUp += (s, e) => { if (grid.MainView == this) KeyUp?.Invoke(this, e); };
            grid.KeyPress += (s, e) => { if (grid.MainView == this) KeyPress?.Invoke(this, e); };
            grid.MouseDown += (s, e) => { if (grid.MainView == this) MouseDown?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e)); };
            grid.MouseUp += (s, e) => { if (grid.MainView == this) MouseUp?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e)); };
            grid.MouseMove += (s, e) => { if (grid.MainView == this) MouseMove?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e)); };
            grid.GotFocus += (s, e) => { if (grid.MainView == this) GotFocus?.Invoke(this, e); };
            grid.LostFocus += (s, e) => { if (grid.MainView == this) LostFocus?.Invoke(this, e); };
        }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void RefreshData() { }
        public virtual void LayoutChanged() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public void Focus() => GridControl?.Focus();
        public bool IsEditing => GridControl?.IsCurrentCellInEditMode ?? false;
        public void ShowEditor() => GridControl?.BeginEdit(true);
        public void HideEditor() => GridControl?.CancelEdit();
        /// <summary>
        /// Always true in this stub, while DevExpress returns false when the editor's value fails
        /// validation and is not posted.
        /// </summary>
        public bool PostEditor() { GridControl?.EndEdit(); return true; }
        public void CloseEditor() => GridControl?.EndEdit();
        public bool IsFocusedView => GridControl?.MainView == this;
        public bool IsVisible => GridControl?.Visible ?? false;
    }

    public class ColumnViewOptionsBehavior
    {
        internal Action Changed;
        bool m_editable = true, m_readOnly; DefaultBoolean m_allowDelete = DefaultBoolean.Default;
        public bool Editable { get => m_editable; set { m_editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => m_readOnly; set { m_readOnly = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowDeleteRows { get => m_allowDelete; set { m_allowDelete = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowAddRows { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool SummariesIgnoreNullValues { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        bool m_multi; GridMultiSelectMode m_mode;
        public bool MultiSelect { get => m_multi; set { m_multi = value; Changed?.Invoke(); } }
        public GridMultiSelectMode MultiSelectMode { get => m_mode; set { m_mode = value; Changed?.Invoke(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public FilterEditorViewMode DefaultFilterEditorView { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        /// <summary>
        /// The find panel is never shown in this stub and these settings are only stored, unlike
        /// DevExpress, which opens the panel on Ctrl+F when AllowFindPanel is true.
        /// </summary>
        public bool AllowFindPanel { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public FindMode FindMode { get; set; }
        public bool HighlightFindResults { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool AlwaysVisible { get; set; }
    }

    /// <summary>A view over rows and columns: the grid engine of the stand-in.</summary>
    public abstract class ColumnView : BaseView
    {
        object m_viewSource;
        int m_focused = GridControl.InvalidRowHandle, m_update, m_prevFocused = GridControl.InvalidRowHandle;
        internal bool m_binding;
        Tuple<int, GridColumn> m_posted;
        /// <summary>The table the view filled its columns from itself, and their fields.</summary>
        object m_populatedFrom;
        string[] m_populatedFields;
        readonly List<int> m_rowsOfHandles = new List<int>();
        string m_activeFilter = "";

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo.Changed = ApplySort;
            OptionsBehavior.Changed = ApplyOptions;
            OptionsSelection.Changed = ApplyOptions;
        }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowFilterEventHandler CustomRowFilter;
        public event InitNewRowEventHandler InitNewRow;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler DataSourceChanged;
        public event EventHandler SelectionChanged;
        internal event EventHandler FilterChanged;

        // ---- data ----
        /// <summary>The rows the view shows: the grid's source or, for a look-up's view, its own.</summary>
        public object DataSource { get => GridControl != null ? GridControl.ResolvedSource() : m_viewSource; internal set { m_viewSource = value; } }
        internal Type FieldType(string field)
        {
            var pd = Properties(DataSource)?.Find(field, true);
            return pd?.PropertyType ?? (DataSource as DataTable)?.Columns[field]?.DataType;
        }
        static PropertyDescriptorCollection Properties(object source)
        {
            if (source == null) return null;
            if (source is ITypedList tl) return tl.GetItemProperties(null);
            if (source is IListSource ls) return Properties(ls.GetList());
            if (source is IList l) { if (l.Count > 0) return TypeDescriptor.GetProperties(l[0]); var t = l.GetType().GetProperty("Item", new[] { typeof(int) })?.PropertyType; return t != null && t != typeof(object) ? TypeDescriptor.GetProperties(t) : null; }
            return null;
        }
        /// <summary>The column filters and ActiveFilterString as a DataView row filter.</summary>
        string RowFilter()
        {
            var parts = Columns.Select(c => c.FilterInfo.FilterString).Concat(new[] { m_activeFilter }).Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => "(" + ToDataViewSyntax(f) + ")");
            return string.Join(" AND ", parts);
        }
        /// <summary>
        /// Only these four operators are rewritten in this stub, and any other form of the criteria
        /// language passes to the DataView filter as written; DevExpress parses the whole language.
        /// </summary>
        static string ToDataViewSyntax(string criteria)
        {
            string s = criteria.Replace("!=", "<>").Replace("==", "=");
            s = Regex.Replace(s, @"&&", " AND ");
            s = Regex.Replace(s, @"\|\|", " OR ");
            return s;
        }
        internal object FilteredSource(object source)
        {
            string filter = RowFilter(), sort = SortString();
            DataTable table = source as DataTable ?? (source as DataView)?.Table;
            if (table == null || (source is DataView && filter.Length == 0 && sort.Length == 0)) return source;
            if (source is DataView given && !string.IsNullOrEmpty(given.RowFilter)) filter = filter.Length == 0 ? given.RowFilter : "(" + given.RowFilter + ") AND " + filter;
            if (sort.Length == 0 && source is DataView sorted) sort = sorted.Sort;
            var view = new DataView(table);
            // a filter or sort naming a field the table lacks is left out, as the grid shows no such rows order
            try { view.Sort = sort; } catch (Exception ex) when (ex is IndexOutOfRangeException || ex is ArgumentException) { }
            try { view.RowFilter = filter; } catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException) { }
            return view;
        }
        string SortString() => string.Join(", ", SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None).Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
        public string ActiveFilterString { get => m_activeFilter; set { m_activeFilter = value ?? ""; OnColumnFilterChanged(); } }
        internal void OnColumnFilterChanged()
        {
            if (GridControl != null && m_update == 0) BindToGrid();
            FilterChanged?.Invoke(this, EventArgs.Empty);
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }
        public void ClearColumnsFilter() { foreach (var c in Columns) c.FilterInfo = ColumnFilterInfo.Empty; }

        public void PopulateColumns() => PopulateColumnsFrom(DataSource);
        void PopulateColumnsFrom(object source)
        {
            var props = Properties(source);
            if (props == null) return;
            Columns.Clear();
            m_update++;
            int i = 0;
            // a table's column shows its caption
            DataTable table = source as DataTable ?? (source as DataView)?.Table;
            foreach (PropertyDescriptor pd in props)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                Columns.Add(new GridColumn { FieldName = pd.Name, Caption = table?.Columns[pd.Name]?.Caption ?? pd.DisplayName, Name = "col" + pd.Name, VisibleIndex = i++ });
            }
            m_update--;
            Relayout();
        }
        public void PopulateColumns(object dataSource) { m_viewSource = dataSource; PopulateColumnsFrom(dataSource); }

        /// <summary>
        /// Mono's X11 message loops take this lock to read the X server's events. Binding again moves
        /// a scrolled grid's scroll bars, and Mono then waits for the server's answer to the scroll; while
        /// another thread runs a window's message loop (the status window during a calculation) that
        /// loop could take the answer and the wait would never end. Holding the lock keeps the answer
        /// for the wait. (A plain object where the program runs without Mono's X11 driver.)
        /// </summary>
        static readonly object XlibLock = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms")?.GetField("XlibLock", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)?.GetValue(null) ?? new object();

        /// <summary>Binds the grid to the source (through a filtered, sorted view of a table) and lays out the columns.</summary>
        internal void BindToGrid()
        {
            var grid = GridControl;
            if (grid == null || grid.MainView != this || m_binding) return;
            int keep = grid.CurrentCell?.RowIndex ?? -1;
            m_binding = true;
            try
            {
                object source = grid.ResolvedSource();
                // columns the view made itself from another table are made again from the one now bound
                bool ownColumns = m_populatedFrom != null && m_populatedFrom != source && Columns.Select(c => c.FieldName).SequenceEqual(m_populatedFields);
                if ((Columns.Count == 0 || ownColumns) && OptionsBehavior.AutoPopulateColumns && source != null)
                {
                    m_binding = false; PopulateColumns(); m_binding = true;
                    m_populatedFrom = source; m_populatedFields = Columns.Select(c => c.FieldName).ToArray();
                }
                lock (XlibLock)
                {
                    ((DataGridView)grid).DataSource = null;
                    BuildColumns();
                    object shown = FilteredSource(source);
                    ((DataGridView)grid).DataSource = shown;
                }
                ApplyOptions();
                ApplyRowFilter();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
            finally { m_binding = false; }
            // the focused row stays where it was when the new data still has it
            if (keep > 0 && keep < RowCount) FocusedRowHandle = keep; else RaiseFocusedRowChangedIfMoved();
        }
        internal void Relayout()
        {
            if (GridControl == null || GridControl.MainView != this || m_update > 0 || m_binding) return;
            m_binding = true;
            try { BuildColumns(); ApplyOptions(); }
            finally { m_binding = false; }
        }
        void BuildColumns()
        {
            var grid = GridControl;
            grid.Columns.Clear();
            foreach (var c in Columns) c.m_gridColumn = null;
            foreach (var c in VisibleColumns)
            {
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && (FieldType(c.FieldName) == typeof(bool)))) dc = new DataGridViewCheckBoxColumn();
                else dc = new DataGridViewColumn(new RepositoryCell { Item = c.ColumnEdit });
                dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                dc.DataPropertyName = c.FieldName;
                dc.HeaderText = c.GetCaption();
                dc.Width = Math.Max(2, c.Width);
                if (c.MinWidth > 2) dc.MinimumWidth = c.MinWidth;
                // Only FixedStyle.Left freezes a column in this stub, so a column fixed Right
                // scrolls with the others, while DevExpress anchors it at the grid's right edge.
                dc.Frozen = c.Fixed == FixedStyle.Left;
                // a fixed column keeps its width when the others fill the grid (a frozen column cannot fill)
                if (dc.Frozen) dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dc.SortMode = c.OptionsColumn.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                dc.Tag = c;
                c.m_gridColumn = dc;
                grid.Columns.Add(dc);
            }
            // a banded view's captioned bands take the header's upper half, their columns' captions its lower (the grid draws both)
            if (this is BandedGrid.BandedGridView banded && banded.CaptionedBands().Any())
            {
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grid.ColumnHeadersHeight = 2 * grid.RowTemplate.Height;
            }
        }
        void ApplyOptions()
        {
            var grid = GridControl;
            if (grid == null || grid.MainView != this) return;
            bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            grid.ReadOnly = false;
            foreach (var c in Columns.Where(c => c.m_gridColumn != null))
                c.m_gridColumn.ReadOnly = !editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || (c.ColumnEdit?.ReadOnly ?? false);
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.SelectionMode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            grid.AllowUserToDeleteRows = editable && OptionsBehavior.AllowDeleteRows == DefaultBoolean.True;
            ApplyViewOptions(grid);
        }
        protected virtual void ApplyViewOptions(GridControl grid) { }
        void ApplySort()
        {
            if (GridControl != null && m_update == 0) BindToGrid();
        }
        void ApplyRowFilter()
        {
            var grid = GridControl;
            if (CustomRowFilter == null || grid == null) return;
            CurrencyManager cm = grid.BindingContext != null && grid.DataSource != null ? grid.BindingContext[((DataGridView)grid).DataSource] as CurrencyManager : null;
            cm?.SuspendBinding();
            foreach (DataGridViewRow row in grid.Rows)
            {
                var e = new RowFilterEventArgs(ListSourceIndex(row.Index));
                CustomRowFilter(this, e);
                if (e.Handled) try { row.Visible = e.Visible; } catch (InvalidOperationException) { }
            }
            cm?.ResumeBinding();
        }
        /// <summary>The editor of a cell: its column's ColumnEdit (a GridView lets CustomRowCellEdit choose).</summary>
        protected virtual RepositoryItem CellEditor(int rowHandle, GridColumn column, object value) => column?.ColumnEdit;
        internal RepositoryItem ResolveCellEditor(int rowHandle, GridColumn column, object value) => CellEditor(rowHandle, column, value);

        // ---- rows ----
        protected DataGridView Grid => GridControl;
        public int RowCount => Grid?.Rows.Count ?? ((FilteredSource(m_viewSource) as IListSource)?.GetList() ?? FilteredSource(m_viewSource) as IList)?.Count ?? 0;
        public int DataRowCount => RowCount;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        /// <summary>The index of the row in the data source (its underlying table or list).</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return -1;
            return ListSourceIndex(rowHandle);
        }
        int ListSourceIndex(int rowHandle)
        {
            object item = Grid.Rows[rowHandle].DataBoundItem;
            if (item is DataRowView drv) return drv.Row.Table.Rows.IndexOf(drv.Row);
            if (GridControl.ResolvedSource() is IList l) return l.IndexOf(item);
            return rowHandle;
        }
        public int GetRowHandle(int dataSourceIndex)
        {
            for (int h = 0; h < RowCount; h++) if (ListSourceIndex(h) == dataSourceIndex) return h;
            return GridControl.InvalidRowHandle;
        }
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName, column);
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, fieldName, Columns.ColumnByFieldName(fieldName));
        public object GetListSourceRowCellValue(int listSourceRow, GridColumn column) => GetRowCellValue(GetRowHandle(listSourceRow), column);
        object GetRowCellValue(int rowHandle, string fieldName, GridColumn column)
        {
            object item = GetRow(rowHandle);
            if (item == null) return null;
            if (item is DataRowView drv && drv.Row.Table.Columns.Contains(fieldName)) return drv[fieldName];
            var pd = TypeDescriptor.GetProperties(item).Find(fieldName, true);
            if (pd != null) return pd.GetValue(item);
            if (column?.m_gridColumn != null) return Grid.Rows[rowHandle].Cells[column.m_gridColumn.Index].Value;
            return null;
        }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object v = GetRowCellValue(rowHandle, column);
            return DisplayText(column, v, rowHandle);
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        internal string DisplayText(GridColumn column, object value, int rowHandle)
        {
            if (column == null) return value?.ToString() ?? "";
            var fmt = column.DisplayFormat.FormatType != FormatType.None ? column.DisplayFormat : column.ColumnEdit?.DisplayFormat ?? column.DisplayFormat;
            // A cell whose editor (the one the view picks for its row) uses its mask as its display format shows its value by that mask.
            if (rowHandle >= 0 && rowHandle < RowCount && CellEditor(rowHandle, column, value) is RepositoryItemTextEdit edit && edit.Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(edit.Mask.EditMask))
                fmt = new FormatInfo { FormatType = FormatType.Custom, FormatString = edit.Mask.EditMask };
            string text = fmt.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, rowHandle >= 0 && rowHandle < RowCount ? ListSourceIndex(rowHandle) : -1);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            object item = GetRow(rowHandle);
            if (item == null) return;
            if (item is DataRowView drv && drv.Row.Table.Columns.Contains(column.FieldName)) drv.Row[column.FieldName] = value ?? DBNull.Value;
            else
            {
                var pd = TypeDescriptor.GetProperties(item).Find(column.FieldName, true);
                if (pd != null) pd.SetValue(item, value);
                else if (column.m_gridColumn != null) Grid.Rows[rowHandle].Cells[column.m_gridColumn.Index].Value = value;
            }
            Grid.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);

        public int FocusedRowHandle
        {
            get
            {
                var g = Grid;
                if (g == null) return GridControl.InvalidRowHandle;
                if (g.CurrentCell != null) return g.CurrentCell.RowIndex;
                if (m_focused >= 0 && m_focused < g.Rows.Count) return m_focused;
                return g.Rows.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            }
            set
            {
                var g = Grid;
                if (g == null) return;
                m_focused = value;
                if (value >= 0 && value < g.Rows.Count && !g.Rows[value].IsNewRow)
                {
                    var col = FocusedColumn?.m_gridColumn ?? g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                    try { if (col != null && g.Rows[value].Visible) g.CurrentCell = g.Rows[value].Cells[col.Index]; } catch (InvalidOperationException) { }
                    if (!OptionsSelection.MultiSelect || g.SelectedRows.Count <= 1) { g.ClearSelection(); g.Rows[value].Selected = true; }
                }
                RaiseFocusedRowChangedIfMoved();
            }
        }
        internal void RaiseFocusedRowChangedIfMoved()
        {
            int now = FocusedRowHandle;
            if (now == m_prevFocused) return;
            int prev = m_prevFocused;
            m_prevFocused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }
        public GridColumn FocusedColumn
        {
            get => Grid?.CurrentCell != null ? Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn : null;
            set
            {
                var g = Grid;
                if (g == null || value?.m_gridColumn == null) return;
                int r = FocusedRowHandle;
                if (r >= 0 && r < g.Rows.Count) try { g.CurrentCell = g.Rows[r].Cells[value.m_gridColumn.Index]; } catch (InvalidOperationException) { }
            }
        }
        public int[] GetSelectedRows()
        {
            var g = Grid;
            if (g == null) return new int[0];
            var rows = g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Concat(g.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)).Distinct().OrderBy(i => i).ToArray();
            if (rows.Length == 0 && FocusedRowHandle >= 0) rows = new[] { FocusedRowHandle };
            return rows;
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = true; SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.Rows[rowHandle].Selected = false; SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) if (IsValidRowHandle(h)) Grid.Rows[h].Selected = true;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        public void SelectAll() { Grid?.SelectAll(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void ClearSelection() { Grid?.ClearSelection(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);

        /// <summary>Copies the selected rows' display texts, tab separated, to the clipboard.</summary>
        public void CopyToClipboard()
        {
            var cols = VisibleColumns;
            var lines = GetSelectedRows().Select(h => string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c))));
            string text = string.Join(Environment.NewLine, lines);
            if (text.Length > 0) Clipboard.SetText(text);
        }

        // ---- editing ----
        public bool UpdateCurrentRow()
        {
            Grid?.EndEdit();
            var item = GetFocusedRow();
            (item as IEditableObject)?.EndEdit();
            // Always true in this stub, unlike DevExpress, which returns false when the row fails
            // validation.
            return true;
        }
        public void AddNewRow()
        {
            var g = GridControl;
            if (g == null) return;
            var cm = g.BindingContext[((DataGridView)g).DataSource] as CurrencyManager;
            cm?.AddNew();
            int h = RowCount - 1;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(h));
            FocusedRowHandle = h;
        }
        public void DeleteRow(int rowHandle)
        {
            object item = GetRow(rowHandle);
            if (item is DataRowView drv) drv.Row.Delete();
            else if (GridControl?.ResolvedSource() is IList l && !l.IsReadOnly) l.Remove(item);
        }
        public void DeleteSelectedRows() { foreach (int h in Enumerable.Reverse(GetSelectedRows())) DeleteRow(h); }

        // ---- lifecycle ----
        public override void BeginUpdate() => m_update++;
        public override void EndUpdate() { if (--m_update <= 0) { m_update = 0; if (GridControl != null) BindToGrid(); } }
        public void BeginSort() => m_update++;
        public void EndSort() => EndUpdate();
        public void ClearSorting() => SortInfo.Clear();
        public override void RefreshData() { if (GridControl != null) { GridControl.Refresh(); if (CustomRowFilter != null) ApplyRowFilter(); } }
        public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.InvalidateRow(rowHandle); }
        public override void LayoutChanged() => Relayout();
        public override void BeginInit() => m_update++;
        public override void EndInit()
        {
            m_update = Math.Max(0, m_update - 1);
            if (m_update > 0 || GridControl == null) return;
            if (GridControl.ResolvedSource() != null) BindToGrid(); else Relayout();
        }
        protected void RaiseInitNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));

        protected override void Attach(GridControl grid)
        {
            base.Attach(grid);
            // The previous column is always null in this stub, whereas DevExpress passes the
            // column that last had focus.
            grid.CurrentCellChanged += (s, e) => { if (grid.MainView == this && !m_binding) { RaiseFocusedRowChangedIfMoved(); FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(null, FocusedColumn)); } };
            grid.CellBeginEdit += (s, e) =>
            {
                if (grid.MainView != this) return;
                var args = new CancelEventArgs();
                ShowingEditor?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            grid.EditingControlShowing += (s, e) => { if (grid.MainView == this) ShownEditor?.Invoke(this, EventArgs.Empty); };
            grid.CellEndEdit += (s, e) =>
            {
                if (grid.MainView != this) return;
                HiddenEditor?.Invoke(this, EventArgs.Empty);
                // A value typed into the cell is reported once the editor is closed, as the grid posts it: a handler
                // may then rebind the grid's source, which it cannot while the DataGridView still commits the edit.
                var posted = m_posted; m_posted = null;
                if (posted != null && posted.Item1 < grid.Rows.Count) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(posted.Item1, posted.Item2, GetRowCellValue(posted.Item1, posted.Item2)));
            };
            grid.CellValidating += (s, e) =>
            {
                if (grid.MainView != this || !grid.IsCurrentCellInEditMode || CellValueChanging == null) return;
                var col = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                CellValueChanging(this, new CellValueChangedEventArgs(e.RowIndex, col, e.FormattedValue));
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (grid.MainView != this || m_binding || e.RowIndex < 0) return;
                var col = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                (grid.Rows[e.RowIndex].DataBoundItem as IEditableObject)?.EndEdit();
                if (grid.IsCurrentCellInEditMode) { m_posted = Tuple.Create(e.RowIndex, col); return; }
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, GetRowCellValue(e.RowIndex, col)));
            };
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty && (grid.CurrentCell is DataGridViewCheckBoxCell || grid.EditingControl is XtraEditors.ComboBoxEdit)) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grid.CellFormatting += (s, e) =>
            {
                if (grid.MainView != this || e.RowIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn col) || grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
                if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell) return;
                e.Value = DisplayText(col, e.Value, e.RowIndex);
                e.FormattingApplied = true;
                FormatCell(col, e.RowIndex, e.CellStyle);
            };
            grid.UserDeletedRow += (s, e) => RaiseFocusedRowChangedIfMoved();
            grid.DataBindingComplete += (s, e) => { if (grid.MainView == this && !m_binding && e.ListChangedType == ListChangedType.Reset) { ApplyRowFilter(); } };
        }
        protected virtual void FormatCell(GridColumn column, int rowHandle, DataGridViewCellStyle style)
        {
            foreach (var fc in FormatConditions)
            {
                if (fc.Column == null || (fc.Column != column && !fc.ApplyToRow)) continue;
                if (!fc.Meets(GetRowCellValue(rowHandle, fc.Column))) continue;
                if (fc.Appearance.Options.UseForeColor || !fc.Appearance.ForeColor.IsEmpty) style.ForeColor = fc.Appearance.ForeColor;
                if (fc.Appearance.Options.UseBackColor || !fc.Appearance.BackColor.IsEmpty) style.BackColor = fc.Appearance.BackColor;
                if (fc.Appearance.Font != null) style.Font = fc.Appearance.Font;
            }
        }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        { Graphics = graphics; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; Cell = new Grid.ViewInfo.GridCellInfo(rowHandle, column, bounds); }
        public object Cell { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GridMenuType { User, Summary, Column, Group, Row }

    /// <summary>
    /// None of these appearances is applied to the grid in this stub, while DevExpress paints rows
    /// with them (EvenRow and OddRow only when they are enabled in OptionsView).
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        internal Action Changed;
        bool m_headers = true, m_indicator = true, m_horz = true, m_vert = true, m_autoWidth = true; NewItemRowPosition m_newRow;
        public bool ShowColumnHeaders { get => m_headers; set { m_headers = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get => m_indicator; set { m_indicator = value; Changed?.Invoke(); } }
        public bool ShowHorzLines { get => m_horz; set { m_horz = value; Changed?.Invoke(); } }
        public bool ShowVertLines { get => m_vert; set { m_vert = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get => m_autoWidth; set { m_autoWidth = value; Changed?.Invoke(); } }
        public NewItemRowPosition NewItemRowPosition { get => m_newRow; set { m_newRow = value; Changed?.Invoke(); } }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowPreview { get; set; }
        /// <summary>
        /// No auto filter row is shown in this stub whatever this is set to, unlike DevExpress,
        /// which shows one under the column headers when it is true.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
    }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowSort { get; set; } = true;
    }
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }
    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
    }

    /// <summary>The table view of a grid: the options, hit testing, cell editors and drawing events.</summary>
    public class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed = () => { if (GridControl != null && GridControl.MainView == this) ApplyViewOptions(GridControl); }; }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string NewItemRowText { get; set; } = "";
        public string PreviewFieldName { get; set; } = "";
        public int FixedLineWidth { get; set; } = 2;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public Rectangle CustomizationFormBounds { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public int LeftCoord { get => GridControl?.HorizontalScrollingOffset ?? 0; set { if (GridControl != null) GridControl.HorizontalScrollingOffset = value; } }
        public int TopRowIndex { get => GridControl?.FirstDisplayedScrollingRowIndex ?? 0; set { if (GridControl != null && value >= 0 && value < RowCount) GridControl.FirstDisplayedScrollingRowIndex = value; } }

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowStyleEventHandler RowStyle;
        /// <summary>
        /// CalcPreviewText is never raised in this stub because no preview rows are drawn, whereas
        /// DevExpress raises it for each row it previews.
        /// </summary>
        public event CalcPreviewTextEventHandler CalcPreviewText;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler LeftCoordChanged;
        public event EventHandler TopRowChanged;
        /// <summary>
        /// MasterRowExpanded is never raised in this stub, as no master row expands.
        /// </summary>
        public event CustomMasterRowEventHandler MasterRowExpanded;

        protected override void ApplyViewOptions(GridControl grid)
        {
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            // The DataGridView's new row always comes last, so NewItemRowPosition.Top shows it at
            // the bottom in this stub, unlike DevExpress, which places it above the data rows.
            grid.AllowUserToAddRows = OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.Editable;
            grid.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            foreach (DataGridViewColumn frozen in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Frozen))
                frozen.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
        }

        /// <summary>Where the rows are drawn: the grid's rows, or for a look-up's view the rows it would show.</summary>
        public GridViewInfo GetViewInfo()
        {
            var info = new GridViewInfo();
            var g = GridControl;
            int rowHeight = g?.RowTemplate.Height ?? 22, header = OptionsView.ShowColumnHeaders ? (g?.ColumnHeadersHeight ?? 23) : 0;
            for (int h = 0; h < RowCount; h++)
            {
                Rectangle r = g != null && g.IsHandleCreated ? g.GetRowDisplayRectangle(h, false) : new Rectangle(0, header + h * rowHeight, g?.Width ?? 200, rowHeight);
                info.RowsInfo.Add(new GridRowInfo(h, r, g == null || !g.IsHandleCreated || !r.IsEmpty));
            }
            info.HeaderHeight = header;
            return info;
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hi = new GridHitInfo { HitPoint = pt, RowHandle = GridControl.InvalidRowHandle };
            var g = GridControl;
            if (g == null) return hi;
            var ht = g.HitTest(pt.X, pt.Y);
            if (ht.ColumnIndex >= 0) hi.Column = g.Columns[ht.ColumnIndex].Tag as GridColumn;
            if (ht.RowIndex >= 0) hi.RowHandle = ht.RowIndex;
            hi.InRow = ht.Type == DataGridViewHitTestType.Cell || ht.Type == DataGridViewHitTestType.RowHeader;
            hi.InRowCell = ht.Type == DataGridViewHitTestType.Cell;
            hi.InColumn = hi.InColumnPanel = ht.Type == DataGridViewHitTestType.ColumnHeader;
            return hi;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        // master-detail rows are not shown by the stand-in: every master row is empty.
        public bool IsMasterRowEmpty(int rowHandle) => true;
        public void SetMasterRowExpanded(int rowHandle, bool expanded) { }
        public bool GetMasterRowExpanded(int rowHandle) => false;
        public BaseView GetDetailView(int rowHandle, int relationIndex) => null;
        /// <summary>
        /// Group rows do not exist in this stub, so these calls do nothing, whereas DevExpress
        /// expands or collapses every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void BestFitColumns() => GridControl?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        /// <summary>
        /// Summaries are never computed or drawn in this stub, so this only repaints; DevExpress
        /// recalculates the footer and group summaries.
        /// </summary>
        public void UpdateSummary() => GridControl?.Invalidate();
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;

        protected override void Attach(GridControl grid)
        {
            base.Attach(grid);
            grid.MouseUp += (s, e) =>
            {
                if (grid.MainView != this || e.Button != MouseButtons.Right) return;
                var hi = CalcHitInfo(e.Location);
                var args = new PopupMenuShowingEventArgs(hi, e.Location);
                PopupMenuShowing?.Invoke(this, args);
            };
            grid.CellPainting += (s, e) =>
            {
                if (grid.MainView != this || CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn col)) return;
                var app = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
                var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, app, e.RowIndex, col, GetRowCellValue(e.RowIndex, col), e.FormattedValue?.ToString() ?? "");
                CustomDrawCell(this, args);
                if (args.Handled) e.Handled = true;
                else { e.CellStyle.BackColor = app.BackColor; e.CellStyle.ForeColor = app.ForeColor; if (app.Font != null) e.CellStyle.Font = app.Font; }
            };
            // the columns laid out again when the data is bound raise no change of width (only a resize does)
            grid.ColumnWidthChanged += (s, e) => { if (grid.MainView == this && !m_binding && e.Column.Tag is GridColumn c) ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c)); };
            grid.Scroll += (s, e) => { if (grid.MainView != this) return; if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) LeftCoordChanged?.Invoke(this, EventArgs.Empty); else TopRowChanged?.Invoke(this, EventArgs.Empty); };
            grid.UserAddedRow += (s, e) => { if (grid.MainView == this) RaiseInitNewRow(e.Row.Index - 1); };
        }

        protected override void FormatCell(GridColumn column, int rowHandle, DataGridViewCellStyle style)
        {
            base.FormatCell(column, rowHandle, style);
            if (RowStyle == null) return;
            var app = new AppearanceObject();
            RowStyle(this, new RowStyleEventArgs(rowHandle, app));
            if (!app.BackColor.IsEmpty) style.BackColor = app.BackColor;
            if (!app.ForeColor.IsEmpty) style.ForeColor = app.ForeColor;
            if (app.Font != null) style.Font = app.Font;
        }

        protected override RepositoryItem CellEditor(int rowHandle, GridColumn column, object value)
        {
            var args = new CustomRowCellEditEventArgs(rowHandle, column, value, column?.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            return args.RepositoryItem;
        }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo, Point point) { HitInfo = hitInfo; Point = point; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        /// <summary>
        /// Allow is not read in this stub, which opens no menu of its own; in DevExpress, false
        /// stops the built-in menu from showing.
        /// </summary>
        public bool Allow { get; set; } = true;
        public GridMenuType MenuType => HitInfo.InColumnPanel ? GridMenuType.Column : GridMenuType.Row;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; CellValue = cellValue; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class CalcPreviewTextEventArgs : EventArgs
    {
        public CalcPreviewTextEventArgs(int rowHandle, string previewText) { RowHandle = rowHandle; PreviewText = previewText; }
        public int RowHandle { get; }
        public string PreviewText { get; set; }
    }
    public delegate void CalcPreviewTextEventHandler(object sender, CalcPreviewTextEventArgs e);
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds, bool visible) { RowHandle = rowHandle; Bounds = bounds; Visible = visible; }
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        internal bool Visible { get; }
    }
    public class GridRowInfoCollection : Collection<GridRowInfo>
    {
        public int GetLastVisibleRowIndex() => this.LastOrDefault(r => r.Visible)?.RowHandle ?? -1;
        public GridRowInfo GetInfoByHandle(int rowHandle) => this.FirstOrDefault(r => r.RowHandle == rowHandle);
    }
    /// <summary>The drawn rows of a grid view.</summary>
    public class GridViewInfo
    {
        public GridRowInfoCollection RowsInfo { get; } = new GridRowInfoCollection();
        internal int HeaderHeight { get; set; }
        public int CalcRealViewHeight(Rectangle maxBounds) => Math.Min(maxBounds.Height, RowsInfo.Count == 0 ? HeaderHeight : RowsInfo.Max(r => r.Bounds.Bottom));
    }

    /// <summary>The drawing state of a cell; an empty CellButtonRect hides the cell's button.</summary>
    public class GridCellInfo
    {
        public GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds) { RowHandle = rowHandle; Column = column; Bounds = bounds; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public Rectangle CellButtonRect { get; set; }
    }

    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public bool InRow { get; set; }
        public bool InRowCell { get; set; }
        public bool InColumn { get; set; }
        public bool InColumnPanel { get; set; }
        public bool IsValid => InRow || InColumn;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandOptions
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
    }

    /// <summary>A caption over a group of columns.</summary>
    public class GridBand
    {
        public string Name { get; set; }
        public string Caption { get; set; } = "";
        /// <summary>
        /// A band's Width, MinWidth, VisibleIndex and Fixed are not read in this stub; a band's
        /// caption spans only its shown columns, while DevExpress sizes and orders bands by these.
        /// </summary>
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public FixedStyle Fixed { get; set; }
        public GridBandOptions OptionsBand { get; } = new GridBandOptions();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        /// <summary>
        /// Child bands are never drawn in this stub, unlike DevExpress, which nests them under
        /// their parent's caption.
        /// </summary>
        public GridBandCollection Children { get; } = new GridBandCollection();
    }
    public class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
    }

    /// <summary>A table view whose columns sit under band captions.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }
        public GridBandCollection Bands { get; } = new GridBandCollection();
        internal IEnumerable<GridBand> CaptionedBands() => Bands.Where(b => b.Visible && b.OptionsBand.ShowCaption && !string.IsNullOrEmpty(b.Caption));
    }
}
