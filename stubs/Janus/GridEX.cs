// Stands in for the Janus Windows Forms control suite (Janus.Windows.GridEX): the GridEX data grid, a
// DataGridView that shows its DataSource's rows and columns, edits cells, reports the current row and
// column and the selected rows, copies the selected rows as text and raises its row events. The new-record
// row takes the values given to its cells when the user starts it. Look, layout and style members only
// keep their values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, True, False }

	public enum ButtonAppearance { Regular, Flat, PopUp }

	public enum GridLines { Default, Both, Horizontal, Vertical, None }

	public enum BorderStyle { Default, None, Flat, Sunken, Raised, RaisedLight, SunkenLight }

	public enum NewRowPosition { Default, TopRow, BottomRow }

	public enum SelectionMode { None, SingleSelection, MultipleSelection }

	public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005, VS2010 }

	public enum EditType { Default, NoEdit, TextBox }

	public enum RowType { Record, NewRecord, GroupHeader, GroupFooter, TotalRow }

	public class GridEXLayout
	{
		public string LayoutString { get; set; }
	}

	public class GridEXEditorsControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
	}

	public class GridEXFormatStyle
	{
		public Color BackColor { get; set; }
	}

	public class RowActionEventArgs : EventArgs
	{
		public RowActionEventArgs(GridEXRow row)
		{
			Row = row;
		}

		public GridEXRow Row { get; }
	}

	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

	public class GridEX : DataGridView
	{
		private object m_dataSource;
		private InheritableBoolean m_allowEdit = InheritableBoolean.Default;
		private bool m_automaticSort = true;
		private SelectionMode m_selectionMode = SelectionMode.SingleSelection;
		private int m_frozenColumns;
		private readonly Dictionary<int, object> m_newRowValues = new Dictionary<int, object>();

		public GridEX()
		{
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			EditorsControlStyle = new GridEXEditorsControlStyle();
			NewRowFormatStyle = new GridEXFormatStyle();
			RootTable = new GridEXTable(this);
			Tables = new List<GridEXTable> { RootTable };
			SelectedItems = new GridEXSelectedItemCollection(this);
		}

		public event RowActionEventHandler RowDoubleClick;

		public bool AcceptsEscape { get; set; }
		public InheritableBoolean ExpandableGroups { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public NewRowPosition NewRowPosition { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public GridEXLayout DesignTimeLayout { get; set; }
		public GridEXEditorsControlStyle EditorsControlStyle { get; }
		public GridEXFormatStyle NewRowFormatStyle { get; }
		public GridEXTable RootTable { get; }
		public IList<GridEXTable> Tables { get; }
		public GridEXSelectedItemCollection SelectedItems { get; }

		public bool AllowColumnDrag
		{
			get => AllowUserToOrderColumns;
			set => AllowUserToOrderColumns = value;
		}

		public InheritableBoolean AllowEdit
		{
			get => m_allowEdit;
			set
			{
				m_allowEdit = value;
				ReadOnly = value == InheritableBoolean.False;
			}
		}

		public InheritableBoolean AllowAddNew
		{
			get => AllowUserToAddRows ? InheritableBoolean.True : InheritableBoolean.False;
			set => AllowUserToAddRows = value == InheritableBoolean.True;
		}

		public bool AlternatingColors
		{
			get => !AlternatingRowsDefaultCellStyle.BackColor.IsEmpty;
			set => AlternatingRowsDefaultCellStyle.BackColor = value ? SystemColors.ControlLight : Color.Empty;
		}

		public bool AutomaticSort
		{
			get => m_automaticSort;
			set
			{
				m_automaticSort = value;
				ApplyColumnSettings();
			}
		}

		public new BorderStyle BorderStyle
		{
			get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyle.None : BorderStyle.Default;
			set => base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
		}

		public GridLines GridLines
		{
			get => CellBorderStyle == DataGridViewCellBorderStyle.None ? GridLines.None : GridLines.Both;
			set => CellBorderStyle = value == GridLines.None ? DataGridViewCellBorderStyle.None
				: value == GridLines.Horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
				: value == GridLines.Vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single;
		}

		public InheritableBoolean RowHeaders
		{
			get => RowHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False;
			set => RowHeadersVisible = value == InheritableBoolean.True;
		}

		public int FrozenColumns
		{
			get => m_frozenColumns;
			set
			{
				m_frozenColumns = value;
				ApplyColumnSettings();
			}
		}

		public new SelectionMode SelectionMode
		{
			get => m_selectionMode;
			set
			{
				m_selectionMode = value;
				MultiSelect = value == SelectionMode.MultipleSelection;
				if (value == SelectionMode.None)
					ClearSelection();
			}
		}

		/// <summary>The grid shows a DataTable or DataView, or the first table of a DataSet.</summary>
		public new object DataSource
		{
			get => m_dataSource;
			set
			{
				m_dataSource = value;
				DataSet dataSet = value as DataSet;
				base.DataSource = dataSet == null ? value : dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
				ApplyColumnSettings();
			}
		}

		/// <summary>The number of data rows, the new-record row left out.</summary>
		public new int RowCount => Rows.Count - (AllowUserToAddRows && Rows.Count > 0 && Rows[Rows.Count - 1].IsNewRow ? 1 : 0);

		/// <summary>The position of the current row (the new-record row comes after the data rows), or -1.</summary>
		public int Row
		{
			get => CurrentCell != null ? CurrentCell.RowIndex : -1;
			set
			{
				if (value < 0 || value >= Rows.Count || ColumnCount == 0)
					return;
				int column = CurrentCell != null ? CurrentCell.ColumnIndex : Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
				CurrentCell = Rows[value].Cells[column];
			}
		}

		public int Col => CurrentCell != null ? CurrentCell.ColumnIndex : -1;

		public new GridEXRow CurrentRow => CurrentCell != null ? GetRow(CurrentCell.RowIndex) : null;

		public GridEXRow GetRow(int position)
		{
			return new GridEXRow(this, Rows[position]);
		}

		/// <summary>Builds the columns anew from the fields of the data source.</summary>
		public void RetrieveStructure()
		{
			object source = base.DataSource;
			base.DataSource = null;
			Columns.Clear();
			AutoGenerateColumns = true;
			base.DataSource = source;
			ApplyColumnSettings();
		}

		/// <summary>
		/// Reads the rows of the data source again. A new record that the list holds started but not
		/// added (a DataView's pending row, which Mono's grid starts when a bound table is cleared) is
		/// dropped first, the new-record row off meanwhile, so that the list and the grid agree on
		/// the rows when they are read.
		/// </summary>
		public void Refetch()
		{
			if (base.DataSource == null || BindingContext == null)
				return;
			CurrencyManager manager = (CurrencyManager)BindingContext[base.DataSource, DataMember];
			bool addRows = AllowUserToAddRows;
			AllowUserToAddRows = false;
			foreach (DataRowView row in manager.List.OfType<DataRowView>().Where(r => r.IsNew).ToList())
				row.CancelEdit();
			manager.Refresh();
			AllowUserToAddRows = addRows;
		}

		/// <summary>Commits the cell being edited to the data source.</summary>
		public void UpdateData()
		{
			EndEdit();
			if (base.DataSource != null && BindingContext != null)
				((CurrencyManager)BindingContext[base.DataSource, DataMember]).EndCurrentEdit();
		}

		/// <summary>The selected rows as text, a header line of column captions first; tabs between cells.</summary>
		public string GetClipString()
		{
			var visible = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
			var text = new StringBuilder();
			text.Append(string.Join("\t", visible.Select(c => c.HeaderText))).Append("\r\n");
			foreach (DataGridViewRow row in Rows.Cast<DataGridViewRow>().Where(r => r.Selected && !r.IsNewRow).OrderBy(r => r.Index))
			{
				text.Append(string.Join("\t", visible.Select(c => CellText(row.Cells[c.Index], c)))).Append("\r\n");
			}
			return text.ToString();
		}

		private static string CellText(DataGridViewCell cell, DataGridViewColumn column)
		{
			object value = cell.Value;
			if (value == null || value == DBNull.Value)
				return "";
			IFormattable formattable = value as IFormattable;
			string format = column.DefaultCellStyle.Format;
			return formattable != null && !string.IsNullOrEmpty(format) ? formattable.ToString(format, null) : value.ToString();
		}

		internal void SetNewRowValue(int column, object value)
		{
			m_newRowValues[column] = value;
		}

		protected override void OnDefaultValuesNeeded(DataGridViewRowEventArgs e)
		{
			foreach (KeyValuePair<int, object> value in m_newRowValues)
			{
				if (value.Key < e.Row.Cells.Count)
					e.Row.Cells[value.Key].Value = value.Value;
			}
			base.OnDefaultValuesNeeded(e);
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (e.RowIndex >= 0 && e.RowIndex < Rows.Count)
				RowDoubleClick?.Invoke(this, new RowActionEventArgs(GetRow(e.RowIndex)));
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			ApplyColumnSettings();
		}

		private void ApplyColumnSettings()
		{
			foreach (DataGridViewColumn column in Columns)
			{
				column.SortMode = m_automaticSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
				column.Frozen = column.Index < m_frozenColumns;
			}
		}
	}

	/// <summary>The grid's table of columns.</summary>
	public class GridEXTable
	{
		internal GridEXTable(GridEX grid)
		{
			Columns = new GridEXColumnCollection(grid);
		}

		public GridEXColumnCollection Columns { get; }
	}

	public class GridEXColumnCollection
	{
		private readonly GridEX m_grid;

		internal GridEXColumnCollection(GridEX grid)
		{
			m_grid = grid;
		}

		public int Count => m_grid.Columns.Count;

		public GridEXColumn this[int index] => new GridEXColumn(m_grid.Columns[index]);
	}

	public class GridEXColumn
	{
		private readonly DataGridViewColumn m_column;

		internal GridEXColumn(DataGridViewColumn column)
		{
			m_column = column;
		}

		public EditType EditType
		{
			get => m_column.ReadOnly ? EditType.NoEdit : EditType.TextBox;
			set => m_column.ReadOnly = value == EditType.NoEdit;
		}

		public string FormatString
		{
			get => m_column.DefaultCellStyle.Format;
			set => m_column.DefaultCellStyle.Format = value;
		}
	}

	/// <summary>A row of the grid: its kind, cells, selection and the data item it shows.</summary>
	public class GridEXRow
	{
		private readonly GridEX m_grid;
		private readonly DataGridViewRow m_row;

		internal GridEXRow(GridEX grid, DataGridViewRow row)
		{
			m_grid = grid;
			m_row = row;
			Cells = new GridEXCellCollection(this);
		}

		public RowType RowType => m_row.IsNewRow ? RowType.NewRecord : RowType.Record;

		public bool Selected
		{
			get => m_row.Selected;
			set => m_row.Selected = value;
		}

		public object DataRow => m_row.DataBoundItem;

		public GridEXCellCollection Cells { get; }

		internal GridEX Grid => m_grid;

		internal DataGridViewRow ViewRow => m_row;
	}

	public class GridEXCellCollection
	{
		private readonly GridEXRow m_row;

		internal GridEXCellCollection(GridEXRow row)
		{
			m_row = row;
		}

		public GridEXCell this[int index] => new GridEXCell(m_row, index);
	}

	public class GridEXCell
	{
		private readonly GridEXRow m_row;
		private readonly int m_column;

		internal GridEXCell(GridEXRow row, int column)
		{
			m_row = row;
			m_column = column;
		}

		/// <summary>A value given to a cell of the new-record row fills that cell when the record is started.</summary>
		public object Value
		{
			get => m_row.ViewRow.Cells[m_column].Value;
			set
			{
				if (m_row.ViewRow.IsNewRow)
					m_row.Grid.SetNewRowValue(m_column, value);
				else
					m_row.ViewRow.Cells[m_column].Value = value;
			}
		}
	}

	/// <summary>The selected rows, added and cleared by position.</summary>
	public class GridEXSelectedItemCollection
	{
		private readonly GridEX m_grid;

		internal GridEXSelectedItemCollection(GridEX grid)
		{
			m_grid = grid;
		}

		public void Add(int position)
		{
			m_grid.Rows[position].Selected = true;
		}

		public void Clear()
		{
			m_grid.ClearSelection();
		}
	}
}
