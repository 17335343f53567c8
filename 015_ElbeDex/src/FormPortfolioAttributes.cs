namespace ElbeDex {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraGrid.Columns;
	using BelteTroTypes;
	using EvdeNor;
	using EvdeNor.Datasets;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraBars;
	using DevExpress.XtraGrid;
	using DevExpress.XtraCharts;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Base.ViewInfo;

	/// <summary>
	/// This class is the portfolio attributes panel of the application GUI. Its main purpose is to
	/// contain the gui elements of that panel on screen.
	/// </summary>
	public partial class FormPortfolioAttributes : DevExpress.XtraEditors.XtraUserControl, ISubForm
	{

		private FormMain m_MainForm;
		/// <summary>
		/// This holds the numeric format used for axis labels and hot-track labels. While it is
		/// null, ToString falls back to the default format.
		/// </summary>
		private String m_DisplayFormat;
		/// <summary>
		/// This holds the series point under the mouse, or null when there is none. It decides
		/// which bar shows its value label.
		/// </summary>
		private SeriesPoint m_HotTrackedPoint = null;

		/// <summary>
		/// This object is the view controller for the window. It contains all the logic
		/// for how this view will operate.
		/// </summary>
		private WFPortfolioAttributesViewController m_ViewController;
		/// <summary>
		/// This stays non-null only between an armed mouse-down and either the start of a drag or
		/// the next press.
		/// </summary>
		private GridHitInfo m_DisplayedAttributeHitInfo = null;
		private GridControl m_DragDropStartControl = null;
		private ElbeDex.GUIClientHelper m_GUIClientHelper;

		/// <summary>
		/// Create the form, passing it the main form object so it can reference the
		/// ViewController and the environment data stored there. We're creating the case
		/// where the FormMain class is responsible for creating all the form panels.
		/// </summary>
		public static FormPortfolioAttributes Create(FormMain mainForm)
		{
			return new FormPortfolioAttributes(mainForm);
		}

		/// <summary>
		/// A constructor that takes the main form object as its argument to get
		/// at the environment data stored there. Also initialize the left navigation panel
		/// with the common elements and sets the side notes pane to off.
		/// </summary>
		public FormPortfolioAttributes(FormMain mainForm)
		{
			InitializeComponent();
			m_MainForm = mainForm;
			// The view controller must exist before the helper, because the helper is built around
			// it.
			m_ViewController = new WFPortfolioAttributesViewController(mainForm.Session);
			m_GUIClientHelper = new ElbeDex.GUIClientHelper(m_ViewController);

			m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
			// Passing null turns the side notes pane off for this form.
			m_MainForm.InitializeSideNotePanel(null);

			WFFormattingHelper.FormatPanelManager( m_panelManager );
			// The customization panel starts closed. DoOnCustomizePortfolioAttributesClick uses
			// its Closed state as the open/close toggle.
			m_panel_Attributes.Closed = true;
			// Registration comes last so that all designer controls exist before the view
			// controller keeps references to them.
			this.RegisterExternalObserverCallbacks();
		}


		/// <summary>
		/// Notifies the form that an "exiting" event has been called. This allows
		/// any cleanup that needs to be done to be called. Specifically, this calls
		/// OnFormExit() on the ViewController.
		/// </summary>
		public void OnFormExit()
		{
			((ViewController)m_ViewController).OnFormExit();
		}
		
		/// <summary>
		/// Retrieves data for the forms on form start up.
		/// </summary>
		public void OnFormStart()
		{
			// The attribute list is set up before the form is repopulated, because the grids draw
			// their rows and columns from it.
			m_ViewController.InitializePortfolioAttributesList();
			m_ViewController.RepopulateForm();
		}


		/// <summary>
		/// Each control is registered as an observer, which receives data updates, as a scenario
		/// component, or as both. The relative grids are registered with null, so no control is
		/// attached to those IDs on this form.
		/// </summary>
		private void RegisterExternalObserverCallbacks()
		{
			//Components registration
			//Portoflios
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributesListBoxObserver, m_listBox_Portfolios);
			//PortfolioWeights
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributesPortfolioWeightsGridObserver, m_grid_PortfolioWeights);
			//Portfolio Attributes
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributesPortfolioAttributesGridObserver, m_grid_PortfolioAttributes);
			//Comparison Type absolute allocations
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributesAbsoluteAllocationsGridObserver, m_grid_AbsoluteAllocations);
			//Comparison Type absolute attributes
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributesAbsoluteAttributesGridObserver, m_grid_AbsoluteAttributes);

			//Scenario components registration
			//Portoflios
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesListBox, m_listBox_Portfolios);
			//Selected Portfolio
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesSelectedPortfolioPanel, m_panel_SelectedPortfolio);
			//PortfolioWeights
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesPortfolioWeightsGrid, m_grid_PortfolioWeights);
			//Portfolio Attributes
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesPortfolioAttributesGrid, m_grid_PortfolioAttributes);
			//Allocations Chart
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesAllocationsChart, m_chart_PortfolioWeights);
			//Comparison Type absolute allocations
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesAbsoluteAllocationsGrid, m_grid_AbsoluteAllocations);
			//Comparison Type absolute attributes
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesAbsoluteAttributesGrid, m_grid_AbsoluteAttributes);
			//Comparison portfolio attributes
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributeRetrieveSortingForPortfolioAttributes, m_grid_PortfolioAttributes);
			//NonComparison portfolio attributes
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.RetrieveSortingFormPortfolioAttributeNonComparisonPortfolioAttributes, m_grid_PortfolioAttributes);
			//Comparison absolute attributes
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributeRetrieveSortingForComparisonAbsoluteAttributes, m_grid_AbsoluteAttributes);
			//NonComparison absolute attributes
			((ViewController)m_ViewController).RegisterComponent(TGUIElementID.FormPortfolioAttributeRetrieveSortingForNonComparisonAbsoluteAttributes, m_grid_AbsoluteAttributes);
			//Comparison relative attributes
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesRelativeAttributesGrid, null);
			//NonComparison relative attributes
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesRelativeAllocationsGrid, null);
			//Comparison relative allocations
			((ViewController)m_ViewController).RegisterScenarioComponent(TGUIElementID.FormPortfolioAttributesRelativeAttributesGrid_2, null);
		}

		/// <summary>
		/// Detect if the left mouse button clicked on a row in the available attributes
		/// grid and save that hit information for checking whether a drag/drop has been 
		/// initiated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DoOnGridViewMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GridView view = sender as GridView;
			m_DisplayedAttributeHitInfo = null;

			GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

			// Verify no modifier key and that we're in the left button - we don't want to
			// break multi-row select operations by initiating a drag event in that case.
			// Also we want to make sure that we're in a row and not caption or something.
			if (Control.ModifierKeys == Keys.None &&
				e.Button == MouseButtons.Left &&
				hitInfo.RowHandle >= 0)
			{
				m_DisplayedAttributeHitInfo = hitInfo;
				// The source grid is remembered so that DragOver and DragDrop can tell a reorder
				// within one grid from a move between grids.
				m_DragDropStartControl = view.GridControl;
			}
			else
			{
				// Let's make sure we clear the start information for drag/drop.
				m_DisplayedAttributeHitInfo = null;
				m_DragDropStartControl = null;
			}
		}

		/// <summary>
		/// Detects if the left mouse button has been pressed, which indicates the user is
		/// dragging, and launches a drag & drop operation if the move is sufficiently far
		/// from the last known place to be considered a move.
		/// </summary>
		private void DoOnGridViewMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GridView view = sender as GridView;

			// We only want to move if the left button was pressed
			if (e.Button == MouseButtons.Left &&
				m_DisplayedAttributeHitInfo != null)
			{
				// Use the recommended system drag region size to see if we're beyond it
				Size dragSize = SystemInformation.DragSize;
				// Creates a rectangle centered at the HitPoint area.
				Rectangle dragRect = new Rectangle(
				new Point(m_DisplayedAttributeHitInfo.HitPoint.X -
						dragSize.Width / 2, m_DisplayedAttributeHitInfo.HitPoint.Y -
						dragSize.Height / 2), dragSize);

				// If we're outside the drag region, kick off the drag event
				if (!dragRect.Contains(new Point(e.X, e.Y)))
				{
					// The payload holds every selected row, not only the one under the cursor, so
					// multi-row selections move together.
					int[] selectedRows = view.GetSelectedRows();
					DataRow[] selectedRowArray = new DataRow[selectedRows.Length];

					for (int i = 0; i < selectedRows.Length; i++)
						selectedRowArray[i] = view.GetDataRow(selectedRows[i]);

					// We pass the array of row objects as the drag/drop payload. We
					// use the Move here to indicate that we would like to move the
					// item from one control to another - i.e., for the attribute
					// display we'd like to toggle the "displayed" field.
					view.GridControl.DoDragDrop(selectedRowArray,
						DragDropEffects.Move);

					// Clear the drag information
					m_DisplayedAttributeHitInfo = null;

					// Tell the framework to stop handling the mouse move event.
					DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
				}
			}
		}

		/// <summary>
		/// Determines if the grid can accept a set of data rows for drop and sets the 
		/// drag & drop efect as appropriate.
		/// </summary>
		private void DoOnGridDragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(DataRow[])))
			{
                GridControl grid = sender as GridControl;
                GridView view = grid.MainView as GridView;
                GridHitInfo hit = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));

                // Verify that the drop is over another row of the same grid
				// or over a grid other than the one the drag started from
				if ((hit.InRow && hit.RowHandle != m_DisplayedAttributeHitInfo.RowHandle) ||
					grid != m_DragDropStartControl)
				{
					e.Effect = DragDropEffects.Move;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// If the drop happened on a grid other than the one the drag started from, just
		/// toggle the 'Displayed' flags on the rows. If it takes place on the same
		/// grid, just relocate the dragged row(s) to the drop location.
		/// </summary>
		private void DoOnGridDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
            GridControl grid = sender as GridControl;
            GridView view = grid.MainView as GridView;
            // Get the dragged rows
			DataRow[] rows = (DataRow[])e.Data.GetData(typeof(DataRow[]));
			if (rows != null)
			{
				// When the drop lands on a grid other than the one the drag began on, each row's
				// Displayed flag is flipped instead of the row being moved. A row that was dragged
				// twice ends up back at its first value.
				if (grid != m_DragDropStartControl)
				{
					for (int i = 0; i < rows.Length; i++)
						rows[i].SetField<bool>("Displayed",
							!rows[i].Field<bool>("Displayed"));
				}
				else
				{
					// We need to move the rows counting backwards since otherwise we'll be changing
					// indexes as we're going by moving rows.
					int handle;
					GridHitInfo hit;
					// Walk the dragged rows from last to first. Each MoveRow shifts the positions
					// of the rows after it, so a forward walk would look up handles that an
					// earlier move had already changed.
					for (int i = rows.Length - 1; i >= 0; i--)
					{
						// The row's position in the PortfolioAttributes table is turned into a
						// view handle, since the view may order rows differently from the table.
						int index = m_ViewController.PortfolioAttributesDataSource.PortfolioAttributes.Rows.IndexOf(rows[i]);
						handle = view.GetRowHandle(index);
						// The drop target is worked out again on every pass because earlier moves
						// in this loop can put a different row under the cursor.
						hit = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
						WFViewController.MoveRow(handle, hit.RowHandle, view);
					}
				}
			}
		}

		/// <summary>
		/// Synchronizes the focused row with the selected row when changing the value of
		/// a cell.
		/// </summary>
		private void m_gridView_AvailableAttributes_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			GridView view = sender as GridView;
			// The new value is written as it changes, so a checkbox toggle takes effect at once
			// rather than only when the cell loses focus.
			view.SetFocusedRowCellValue(e.Column, e.Value);
		}

		/// <summary> 
		/// This function is the action for when a new portfolio in the list box is selected. It uses the
		/// m_ViewController to inform the application of the new selection.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listBox_Portfolios_OnSelectedValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.ListBoxControl list = sender as DevExpress.XtraEditors.ListBoxControl;
			// Don't fire the selection value changed event if we're automatically updating the
			// index — we don't want to end up in recursive updates.
			if (list.Tag == null)
			{
				DataRowView selectRow = list.SelectedValue as DataRowView;
				if (selectRow != null)
				{
					PortfoliosDataSet.PortfoliosListRow portfolioRow = selectRow.Row as PortfoliosDataSet.PortfoliosListRow;
					if (portfolioRow != null)
					{
						int portfolioId = portfolioRow.PortfolioID;
						m_ViewController.SetSelectedPortfolioID(portfolioId, TGUIElementID.FormPortfolioAttributesListBox);
					}
				}
			}
		}


		/// <summary>
		/// Format the value axis labels of the chart with the display format.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_chart_PortfolioWeights_OnCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
		{
			XYDiagram diagram = m_chart_PortfolioWeights.Diagram as XYDiagram;
			// The X axis holds category names on the rotated chart, so only value-axis labels are
			// reformatted. AxisValue is cast to double on the assumption that the value axis is
			// numeric.
			if (e.Item.Axis == diagram.AxisX)
				return;
			e.Item.Text = ((double)e.Item.AxisValue).ToString(m_DisplayFormat);
		}

		/// <summary>
		/// Adds additional drawing to the chart area, specifically the % on the right
		/// side of the hot tracked bar 
		/// </summary>
		private void m_chart_PortfolioWeights_OnCustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
		{
			// Every label is blanked first, so only the hot-tracked bar shows its value.
			e.LabelText = "";
			if (e.SeriesPoint == m_HotTrackedPoint)
				e.LabelText = e.SeriesPoint.Values[0].ToString(m_DisplayFormat);
		}

		/// <summary>
		/// Handle being over a chart element. 
		/// </summary>
		private void m_chart_PortfolioWeights_OnObjectHotTracked(object sender, HotTrackEventArgs e)
		{
			SeriesPoint point = e.AdditionalObject as SeriesPoint;
			// The chart is redrawn only when the hot-tracked point actually changes, because every
			// Refresh redraws all series points. The value becomes null when the cursor leaves all
			// points, which hides the label.
			if (!Object.ReferenceEquals(point, m_HotTrackedPoint))
			{
				m_HotTrackedPoint = point;
				m_chart_PortfolioWeights.Refresh();
			}
		}

		/// <summary>
		/// Sync the horizontal scroll position of the allocations and attributes views
		/// </summary>
		private void m_gridView_AbsoluteAttributes_OnLeftCoordChanged(object sender, EventArgs e)
		{
			// Assigning LeftCoord on the other views raises their own LeftCoordChanged handlers.
			// These pass the same value back, so the views settle on one scroll position.
			m_gridView_AbsoluteAllocations.LeftCoord = m_gridView_AbsoluteAttributes.LeftCoord;
			m_gridView_RelativeAllocations.LeftCoord = m_gridView_AbsoluteAttributes.LeftCoord;
			m_gridView_RelativeAttributes.LeftCoord = m_gridView_AbsoluteAttributes.LeftCoord;
		}

		/// <summary>
		/// Sync the horizontal scroll position of the allocations and attributes views
		/// </summary>
		private void m_gridView_AbsoluteAllocations_OnLeftCoordChanged(object sender, EventArgs e)
		{
			m_gridView_AbsoluteAttributes.LeftCoord = m_gridView_AbsoluteAllocations.LeftCoord;
			m_gridView_RelativeAllocations.LeftCoord = m_gridView_AbsoluteAllocations.LeftCoord;
			m_gridView_RelativeAttributes.LeftCoord = m_gridView_AbsoluteAllocations.LeftCoord;
		}

		/// <summary>
		/// Sync the horizontal scroll position of the allocations and attributes views
		/// </summary>
		private void m_gridView_RelativeAttributes_OnLeftCoordChanged(object sender, EventArgs e)
		{
			m_gridView_AbsoluteAllocations.LeftCoord = m_gridView_RelativeAttributes.LeftCoord;
			m_gridView_AbsoluteAttributes.LeftCoord = m_gridView_RelativeAttributes.LeftCoord;
			m_gridView_RelativeAllocations.LeftCoord = m_gridView_RelativeAttributes.LeftCoord;
		}

		/// <summary>
		/// Sync the horizontal scroll position of the allocations and attributes views
		/// </summary>
		private void m_gridView_RelativeAllocations_OnLeftCoordChanged(object sender, EventArgs e)
		{
			m_gridView_AbsoluteAllocations.LeftCoord = m_gridView_RelativeAllocations.LeftCoord;
			m_gridView_AbsoluteAttributes.LeftCoord = m_gridView_RelativeAllocations.LeftCoord;
			m_gridView_RelativeAttributes.LeftCoord = m_gridView_RelativeAllocations.LeftCoord;
		}

		/// <summary>
		/// Handle mapping from attribute display type to user-displayable string
		/// </summary>
		private void m_gridView_AvailableAttributes_OnCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			// Only the Attribute column holds a TPortfolioAttributeType. Other columns keep their
			// default text.
			if (e.Column.FieldName == m_ViewController.PortfolioAttributesDataSource.PortfolioAttributes.AttributeColumn.ColumnName)
			{
				e.DisplayText = Utility.PortfolioAttributeTypeToString((TPortfolioAttributeType)e.Value);
			}
		}



		private void m_button_CustomizeAttributes_OnClick(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Event handler of the UI element leveraged to facilitate customizing the 
		/// portfolio attributes displayed on this form to the user's liking.
		/// </summary>
		/// <param name="sender">
		/// Required to perform aspects of the Send/Receive pattern for event handling.  
		/// </param>
		/// <param name="e">
		/// Required to perform aspects of the Send/Receive pattern for event handling.
		/// </param>
		/// <notes>
		/// The user logic resides in the DoOnCustomizePortfolioAttributesClick() method.
		/// </notes>
		private void m_button_CustomizeAttributes_MouseClick(object sender, MouseEventArgs e)
		{
			DoOnCustomizePortfolioAttributesClick();
		}


		/// <summary>
		/// Open the panel to display customizing the portfolio attributes displayed in 
		/// this application, or close it if it is open.  
		/// </summary>
		private void DoOnCustomizePortfolioAttributesClick()
		{
			// if the panel is open close it and do time consuming operations.
			if (!this.m_panel_Attributes.Closed)
			{
				m_panel_Attributes.Closed = true;
				m_ViewController.SetSelectedPortfolioAttributeList();
			}
			else
			{
				// The DataSource and DataMember are set inside BeginUpdate/EndUpdate so the grid
				// does not rebuild after each assignment. It is then refreshed so it picks up
				// flags edited since the last opening.
				m_grid_AvailableAttributes.BeginUpdate();
				m_grid_AvailableAttributes.DataSource = m_ViewController.PortfolioAttributesDataSource;
				m_grid_AvailableAttributes.DataMember = m_ViewController.PortfolioAttributesDataSource.PortfolioAttributes.ToString();
				m_grid_AvailableAttributes.EndUpdate();
				m_grid_AvailableAttributes.RefreshDataSource();
				m_panel_Attributes.Closed = false;
				// Focus moves to the grid so keyboard and drag input work as soon as the panel
				// opens.
				m_grid_AvailableAttributes.Focus(); 
			}
		}


		private void m_gridView_PortfolioAttributes_OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// The grid's built-in menu is suppressed and replaced with one that offers customizing
			// plus the copy items. The same handler serves the absolute and relative attribute
			// grids.
			e.Allow = false;
			PopupMenu menu = new PopupMenu( m_barManager );
			menu.AddItem(m_barButton_PopupCustomizeAttributes);
			// The argument 1 here and 0 in the other menus is passed to the helper along with the
			// menu. In this menu the customize item is already added above.
			this.m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, menu, 1, sender as GridView);
			menu.ShowPopup((sender as GridView).GridControl.PointToScreen(e.Point));
		}


		private void m_barButton_PopupCustomizeAttributes_OnItemClick(object sender, ItemClickEventArgs e)
		{
			DoOnCustomizePortfolioAttributesClick();
		}

		/// <summary>
		/// Set the selected portfolio in the GUI Clients
		/// </summary>
		private void OnGridClickSetSelectedPortfolioId(object sender, EventArgs e)
		{
			// Get the HitInfo for the mouse relative to the calling grid
			GridControl grid = sender as GridControl;
			Point gridPoint = grid.PointToClient(Control.MousePosition);
			GridView view = grid.MainView as GridView;
			GridHitInfo gridHitInfo = view.CalcHitInfo(gridPoint);

			// See if the mouse is over a column (which is the portfolio ID) and that it's not attribute name column
			if (gridHitInfo.InColumn &&
				gridHitInfo.Column.FieldName != m_ViewController.PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName &&
				gridHitInfo.Column.FieldName != m_ViewController.PortfolioAttributesDataSource.AbsoluteAttributesDisplay.AttributeColumn.ColumnName)
			{
				// Get the ID represented by the column and set that portfolio as being selected.
				m_ViewController.SetSelectedPortfolioID(Convert.ToInt32(gridHitInfo.Column.FieldName), TGUIElementID.FormPortfolioAttributesListBox);
			}
		}

		/// <summary>
		/// When right-clicked, this grid fires an event to show a popup menu with the 
		/// "Copy" option on it.
		/// </summary>
		private void DoOnGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Respond when the user right-clicks
			if (e.Button.Equals(MouseButtons.Right))
			{
                GridControl grid = sender as GridControl;
                PopupMenu menu = new PopupMenu( m_barManager );
				this.m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, menu, 0, grid.MainView as GridView);
				menu.ShowPopup(grid.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// When right-clicked, this chart fires an event to show a popup menu with the 
		/// "Copy" option on it.
		/// </summary>
		private void DoOnChartMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Respond when the user right-clicks
			if (e.Button.Equals(MouseButtons.Right))
			{
                ChartControl chart = sender as ChartControl;
				PopupMenu menu = new PopupMenu( m_barManager );
				this.m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, menu, 0, chart);
				menu.ShowPopup(chart.PointToScreen(e.Location));
			}
		}


		/// <summary>
		/// Mainly exists to connect the left click selected the right clicked item.
		/// </summary>
		private void m_listBox_Portfolios_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Respond when the user right-clicks
			if (e.Button.Equals(MouseButtons.Right))
			{
				DevExpress.XtraEditors.ListBoxControl list = sender as DevExpress.XtraEditors.ListBoxControl;
				// The item under the cursor is selected before the menu opens, so the delete entry
				// works on the item that was right-clicked rather than on the previous selection.
				list.SelectedIndex = list.IndexFromPoint(e.Location);
				PopupMenu menu = new PopupMenu( m_barManager );
				this.m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListbox(m_barManager, menu, 0, list);
				menu.ShowPopup(list.PointToScreen(e.Location));
			}
		}
	}
}
