using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using log4net;

using BelteTroTypes;
using SoldaNor;

using EvdeNor;
using EvdeNor.Datasets;

using DevExpress.XtraBars;

namespace ElbeDex
{
    public partial class FormPortfolioAttributes : XtraUserControl, ISubForm
    {
        private readonly static ILog m_Log = LogManager.GetLogger("FormPortfolioAttributes");

        #region Form Data Members
        private FormMain m_MainForm; 
        private String m_DisplayFormat; 
        private SeriesPoint m_HotTrackedPoint;
        private WFPortfolioAttributesViewController m_ViewController;
        private GridHitInfo m_DisplayedAttributeHitInfo = null;
        private DevExpress.XtraGrid.GridControl m_DragDropStartControl = null;
        private GUIClientHelper m_GUIClientHelper;
        #endregion

        #region CreateForm
        public static FormPortfolioAttributes Create(FormMain mainForm)
        {
            return new FormPortfolioAttributes(mainForm);
        }
        #endregion

        #region Constructor and Initialization

        /// <summary>
        /// Constructor to initialize data members of the FormPortfolioAttributes
        /// </summary>
        /// <param name="mainForm"></param>
        public FormPortfolioAttributes(FormMain mainForm)
        {
            InitializeComponent();

            m_MainForm = mainForm;
            m_ViewController = new EvdeNor.WFPortfolioAttributesViewController(mainForm.Session);
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);
            // Passing null gives this screen no side-note panel.
            m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
            m_MainForm.InitializeSideNotePanel(null);

            // Set Panel look and feel
            EvdeNor.WFFormattingHelper.FormatPanelManager(m_panelManager);

            // Collapse the Customize Panel initially
            m_panel_Attributes.Closed = true;
            
            // Registration needs the controls that InitializeComponent creates, so it must run
            // after it.
            RegisterExternalObserverCallbacks();
        }

        public void OnFormExit()
        {
            this.m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Set the datasource for listbox 
        /// </summary>
        public void OnFormStart()
        {
            // The attribute list must be initialised before RepopulateForm fills the registered
            // controls.
            m_ViewController.InitializePortfolioAttributesList();
            m_ViewController.RepopulateForm();
        }


        private void RegisterExternalObserverCallbacks()
        {
            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationPortfolioListBox, this.m_listBox_Portfolios);

            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGrid, this.m_grid_PortfolioWeights);
            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridPortfolios, this.m_grid_PortfolioAttributes);

            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationAbsoluteWeightsGrid, this.m_grid_AbsoluteAllocations);
            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridPortfolios, this.m_grid_AbsoluteAttributes);

            // The scenario registrations below sit alongside the component registrations above.
            // Several controls are registered under more than one element ID, and three IDs are
            // registered with no control at all.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationPortfolioListBoxSelection, m_listBox_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationPortfolioPanel, m_panel_SelectedPortfolio);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGridSelection, m_grid_PortfolioWeights);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridSelection, m_grid_PortfolioAttributes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationChart, m_chart_PortfolioWeights);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationPortfolioDataGrid, m_grid_AbsoluteAllocations);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationAbsoluteDataGrid, m_grid_AbsoluteAttributes);
            // The displayed- and available-attribute IDs for each grid map to that same grid
            // control.
            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGrid, this.m_grid_PortfolioAttributes);
            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridWithLegend, this.m_grid_PortfolioAttributes);
            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGrid, this.m_grid_AbsoluteAttributes);
            m_ViewController.RegisterComponent(TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridWithLegend, this.m_grid_AbsoluteAttributes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationAbsoluteLossThresholdTextBox, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationRelativeLossThresholdTextBox, null);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kPortfoliosConfigurationConfidenceTextBox, null);

         }
        #endregion

        private void DoOnGridViewMouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // hit info for the row with attribute currently selected for display  
            m_DisplayedAttributeHitInfo = null;

            // hit info for the row on which mouseclick occured (in drag drop "to" grid)
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // A drag is armed only by a plain left click on a data row. Group and header rows have
            // negative handles, and any modifier key is left to the grid's own selection handling.
            if (Control.ModifierKeys == Keys.None && e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
            {
                m_DisplayedAttributeHitInfo = hitInfo;

                // set control (current attribute to display grid). To make drap-drop possible just inside the grid.
                m_DragDropStartControl = view.GridControl;
            }
            else
            {
                m_DisplayedAttributeHitInfo = null;
                // Resetting the start control here means a later drop cannot be mistaken for a
                // reorder within this grid.
                m_DragDropStartControl = null;
            }
        }

        private void DoOnGridViewMouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Make sure the left button is pressed and mouse down occurred on the proper control
            if (e.Button == MouseButtons.Left && m_DisplayedAttributeHitInfo != null)
            {
                // if mouse is moved more than a pre-defined range only then initiate the drag and drop operation
                Size dragSize = SystemInformation.DragSize;
                // The threshold box is centred on the mouse-down point and takes its size from the
                // system drag size. For example, with a 4x4 drag size and a press at (100, 50),
                // the box spans x 98..101 and y 48..51, and the drag starts only once the pointer
                // leaves that box.
                Rectangle dragRect = new Rectangle(new Point(m_DisplayedAttributeHitInfo.HitPoint.X - dragSize.Width / 2,
                                                   m_DisplayedAttributeHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                // If the mouse cursor is moved outside the rectangle...
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // Every selected row is dragged, not only the row under the cursor, so a
                    // multi-row selection moves as a group.
                    int[] iRows = view.GetSelectedRows();

                    // Create an array of rows that hold the dragged data
                    DataRow[] data = new DataRow[iRows.Length];
                    for (int i = 0; i < iRows.Length; i++)
                    {
                        data[i] = view.GetDataRow(iRows[i]);
                    }
 	                
                    // Initiate the drag-and-drop operation.
                    view.GridControl.DoDragDrop(data, DragDropEffects.Move);
                    // Clearing the hit info stops further mouse moves from starting a second drag
                    // before the next mouse-down.
                    m_DisplayedAttributeHitInfo = null;

                    // prevent any library related operation to default drag drop behavior and just allow
                    // to drag/ drop only one specific cell rather than whole row
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        private void DoOnGridDragOver(object sender, DragEventArgs e)
        {
            // check whether the data is sent in proper format (DataRow[])
            if (e.Data.GetDataPresent(typeof(DataRow[])))
            {
                DevExpress.XtraGrid.GridControl grid = sender as DevExpress.XtraGrid.GridControl;
                DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                // Determine the row over which the dragged cell will drop 
                GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));

                // if the location where drop is to be made within attributes grid or
                // same control but the location where it is carried is different than that of 
                // where it was initiated, then set move operation else do not allow any operation
                if ((hitInfo.InRow && hitInfo.RowHandle != m_DisplayedAttributeHitInfo.RowHandle) ||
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


        private void DoOnGridDragDrop(object sender, DragEventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.DoOnGridDragDrop(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            DevExpress.XtraGrid.GridControl grid = sender as DevExpress.XtraGrid.GridControl;
            DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            DataRow[] dataRows = e.Data.GetData(typeof(DataRow[])) as DataRow[];

            // proceed further only if the drag and drop was initiated properl (DataRow[] dataRows is not null)
            if (dataRows != null)
            {
                // A drop onto a grid other than the one where the drag started counts as hide/show
                // rather than reorder. m_DragDropStartControl is null when the drag did not start
                // from a plain left click on a row, so any drop then takes this branch.
                if (grid != m_DragDropStartControl)
                {
                    // if drag drop occured across grids (i.e. hide/ show attribute) then just toggle the checkbox value
                    for (int i = 0; i < dataRows.Length; i++)
                    {
                        // Each dropped row has its "Displayed" flag flipped, not set, so dropping
                        // a row that is already shown hides it.
                        dataRows[i].SetField<bool>("Displayed", !dataRows[i].Field<bool>("Displayed"));
                    }
                }
                else
                {
                    // if drag drop occured in attribute grid, then rearrange the position of attributes.(reorder column)

                    // start from the end of array since the last items need to locate before others

                    for (int i = dataRows.Length - 1; i >= 0; i--)
                    {
                        // Rows are located by their index in the PortfolioAttributes table of the
                        // view controller, so this reorder assumes the dragged rows came from that
                        // table; a row from another table gives IndexOf -1 and an invalid source
                        // handle.
                        int sourceHandle = view.GetRowHandle(m_ViewController.PortfolioAttributesDataSource.PortfolioAttributes.Rows.IndexOf(dataRows[i]));
                        // The drop point is the same for every dragged row, so this hit test gives
                        // the same target handle on each pass of the loop.
                        GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));

                        // if target Source cell is dragged out of the grid boundary, the destination rowhandle returned
                        // is int.minvalue. needs processing that in move row method to move the row to last.

                        WFViewController.MoveRow(sourceHandle, hitInfo.RowHandle, view); 
                    }
                }
            }
        }

        /// <summary>
        /// Method to handle CELL CHANGING event of the attribute to be displayed grid.
        /// No mouse click or cell click event cannot be used since drag drop operation 
        /// need to start with mouse down and move/ up and cell click or any such event
        /// is not fired after that. The latest cell click is caught from cell changing event and 
        /// the new value is written to the focused row immediately.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_gridView_AvailableAttributes_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            (sender as DevExpress.XtraGrid.Views.Grid.GridView).SetFocusedRowCellValue(e.Column, e.Value);
        }


        /// <summary>
        /// Event handler for the Available Portfolio List (a ListBoxControl)
        /// </summary>
        /// <param name="sender">Event Object reference</param>
        /// <param name="e">Null Event Args</param>
        private void m_listBox_Portfolios_OnSelectedValueChanged(object sender, EventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.m_listBox_Portfolios_OnSelectedValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            ListBoxControl listBox = sender as ListBoxControl;
            // A non-null Tag suppresses the selection handler. This lets the list be repopulated
            // without pushing a selection back to the view controller.
            if (listBox.Tag == null)
            {
                DataRowView selRow = listBox.SelectedValue as DataRowView;
                if (selRow != null)
                {
                    // Only typed PortfoliosList rows carry an ID; any other kind of bound row is
                    // ignored.
                    PortfoliosDataSet.PortfoliosListRow row = selRow.Row as PortfoliosDataSet.PortfoliosListRow;
                    if (row != null)
                    {
                        int selectedId = row.PortfolioID;
                        m_ViewController.SetSelectedPortfolioID(selectedId, TGUIElementID.kPortfoliosConfigurationPortfolioListBoxSelection);
                    }
                }
            }
        }



        #region Chart Event Handlers

        private void m_chart_PortfolioWeights_OnCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // leave the x-axis labels unchanged, format the value axis labels

            XYDiagram chartDiagram = (XYDiagram)m_chart_PortfolioWeights.Diagram;
            
            if (e.Item.Axis != chartDiagram.AxisX)
            {
                // Value-axis labels use m_DisplayFormat, which nothing in this class assigns. A
                // null format falls back to the general numeric format.
                e.Item.Text = ((double)e.Item.AxisValue).ToString(m_DisplayFormat);
            }
        }

        private void m_chart_PortfolioWeights_OnCustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            // blank all labels in series point 
            e.LabelText = "";

            // display label for highlighted segment
            if (e.SeriesPoint == m_HotTrackedPoint)
            {
                e.LabelText = e.SeriesPoint.Values[0].ToString(m_DisplayFormat);
            }
        }

        /// <summary>
        /// This event handler shows the labels only for the series point on which mouse is hot tracked
        /// </summary>
        /// <param name="sender">Event Object reference</param>
        /// <param name="e">Event Args</param>
        private void m_chart_PortfolioWeights_OnObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.m_chart_PortfolioWeights_OnObjectHotTracked(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            SeriesPoint newSeriesPointTracked = e.AdditionalObject as SeriesPoint;
            // The chart is redrawn only when the hovered point actually changes, which avoids a
            // full refresh on every mouse move over the same bar. Leaving the bars sets the point
            // to null, and that clears the label.
            if (!object.ReferenceEquals(newSeriesPointTracked, m_HotTrackedPoint))
            {
                m_HotTrackedPoint = newSeriesPointTracked;
                m_chart_PortfolioWeights.Refresh();
            }
        }

        #endregion

        #region Grid Scroll Events

        //Handler for the Absolute Attributes view Left coord changed
        private void m_gridView_AbsoluteAttributes_OnLeftCoordChanged(object sender, EventArgs e)
        {
            // All four comparison grids share one horizontal scroll position, so the column for a
            // portfolio lines up across them. Setting LeftCoord on the others raises their own
            // handlers, which write back the same value.
            m_gridView_AbsoluteAllocations.LeftCoord = m_gridView_AbsoluteAttributes.LeftCoord;
            m_gridView_RelativeAllocations.LeftCoord = m_gridView_AbsoluteAttributes.LeftCoord;
            m_gridView_RelativeAttributes.LeftCoord = m_gridView_AbsoluteAttributes.LeftCoord;
        }

        //Handler for the Absolute Allocations view Left coord changed
        private void m_gridView_AbsoluteAllocations_OnLeftCoordChanged(object sender, EventArgs e)
        {
            m_gridView_AbsoluteAttributes.LeftCoord = m_gridView_AbsoluteAllocations.LeftCoord;
            m_gridView_RelativeAllocations.LeftCoord = m_gridView_AbsoluteAllocations.LeftCoord;
            m_gridView_RelativeAttributes.LeftCoord = m_gridView_AbsoluteAllocations.LeftCoord;

        }

        //Handler for the Relative Attributes view Left coord changed
        private void m_gridView_RelativeAttributes_OnLeftCoordChanged(object sender, EventArgs e)
        {
            m_gridView_AbsoluteAllocations.LeftCoord = m_gridView_RelativeAttributes.LeftCoord;
            m_gridView_AbsoluteAttributes.LeftCoord = m_gridView_RelativeAttributes.LeftCoord;
            m_gridView_RelativeAllocations.LeftCoord = m_gridView_RelativeAttributes.LeftCoord;
        }

        //Handler for the Relative Allocations view Left coord changed
        private void m_gridView_RelativeAllocations_OnLeftCoordChanged(object sender, EventArgs e)
        {
            m_gridView_AbsoluteAllocations.LeftCoord = m_gridView_RelativeAllocations.LeftCoord;
            m_gridView_AbsoluteAttributes.LeftCoord = m_gridView_RelativeAllocations.LeftCoord;
            m_gridView_RelativeAttributes.LeftCoord = m_gridView_RelativeAllocations.LeftCoord;
        }

        #endregion

        // Event Handler to display respective display names for attributes. 
        private void m_gridView_AvailableAttributes_OnCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.Equals(this.m_ViewController.PortfolioAttributesDataSource.PortfolioAttributes.AttributeColumn.ColumnName))
            {
                // The raw attribute value is an enum, shown through its display-name mapping
                // instead of the enum name.
                e.DisplayText = Utility.PortfolioAttributeTypeToString((TPortfolioAttributeType)e.Value);
            }
        }

        #region Event Handlers for Customize Attributes Panel

        private void m_button_CustomizeAttributes_OnClick(object sender, EventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.m_button_CustomizeAttributes_OnClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
        }

        private void m_button_CustomizeAttributes_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.m_button_CustomizeAttributes_MouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            DoOnCustomizePortfolioAttributesClick();
        }

        void DoOnCustomizePortfolioAttributesClick()
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.DoOnCustomizePortfolioAttributesClick(this = {{{0}}})", this);            
            // The same click both opens and closes the panel. Closing it is what commits the
            // attribute choices, through SetSelectedPortfolioAttributeList.
            if (m_panel_Attributes.Closed != true)
            {
                //close the attributes panel 
                m_panel_Attributes.Closed = true;
                m_ViewController.SetSelectedPortfolioAttributeList();
            }
            else
            {
                // open the customize attributes panel
                m_grid_AvailableAttributes.BeginUpdate();
                // The grid is rebound each time the panel opens, so it shows the current state of
                // the controller's attribute table.
                m_grid_AvailableAttributes.DataSource = m_ViewController.PortfolioAttributesDataSource;
                // DataMember relies on ToString of the table returning the table name.
                m_grid_AvailableAttributes.DataMember = m_ViewController.PortfolioAttributesDataSource.PortfolioAttributes.ToString();
                m_grid_AvailableAttributes.EndUpdate();
                m_grid_AvailableAttributes.RefreshDataSource();
                m_panel_Attributes.Closed = false;
                m_grid_AvailableAttributes.Focus();
            }
        }


        private void m_gridView_PortfolioAttributes_OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The grid's built-in menu is suppressed, and a new popup with the customize item and
            // the copy items is built on each right-click.
            e.Allow = false;
            DevExpress.XtraBars.PopupMenu menu = new DevExpress.XtraBars.PopupMenu(m_barManager);
            menu.AddItem(m_barButton_PopupCustomizeAttributes);
            m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, menu, 1, sender as DevExpress.XtraGrid.Views.Grid.GridView);
            menu.ShowPopup((sender as DevExpress.XtraGrid.Views.Grid.GridView).GridControl.PointToScreen(e.Point));
        }

        private void m_barButton_PopupCustomizeAttributes_OnItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.m_barButton_PopupCustomizeAttributes_OnItemClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            DoOnCustomizePortfolioAttributesClick();
        }

        #endregion

        private void OnGridClickSetSelectedPortfolioId(object sender, EventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.OnGridClickSetSelectedPortfolioId(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // This is a Click event, which carries no coordinates, so the current cursor position
            // is used in their place.
            Point point = (sender as DevExpress.XtraGrid.GridControl).PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.GridView view = (sender as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(point);
            if (hitInfo.InColumn && hitInfo.Column.FieldName != m_ViewController.PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName && 
                hitInfo.Column.FieldName != m_ViewController.PortfolioAttributesDataSource.AbsoluteAttributesDisplay.AttributeColumn.ColumnName)
            {
                // In the summary grids every column except the name and attribute columns is named
                // after a portfolio ID, so the field name is parsed as that ID. Any other column
                // name would make Convert.ToInt32 throw.
                m_ViewController.SetSelectedPortfolioID(Convert.ToInt32(hitInfo.Column.FieldName), TGUIElementID.kPortfoliosConfigurationPortfolioListBoxSelection);
            }            
        }

        #region DevExp Specific Support Routines to Grid --> Image

        // MAKES POSSIBLE IMAGE(BMP) EXPORTS
        private void DoOnGridMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                DevExpress.XtraGrid.GridControl grid = sender as DevExpress.XtraGrid.GridControl;
                DevExpress.XtraBars.PopupMenu menu = new DevExpress.XtraBars.PopupMenu(m_barManager);
                m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, menu, 0, grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
                menu.ShowPopup(grid.PointToScreen(e.Location));
            }
        }
        private void DoOnChartMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                DevExpress.XtraCharts.ChartControl chart = sender as DevExpress.XtraCharts.ChartControl;
                DevExpress.XtraBars.PopupMenu menu = new DevExpress.XtraBars.PopupMenu(m_barManager);
                m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, menu, 0, chart);
                menu.ShowPopup(chart.PointToScreen(e.Location));
            }
        }
        #endregion

        private void m_listBox_Portfolios_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_Log.IsDebugEnabled) m_Log.DebugFormat("Entering: FormPortfolioAttributes.m_listBox_Portfolios_MouseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            if (e.Button.Equals(MouseButtons.Right))
            {
                DevExpress.XtraEditors.ListBoxControl listBox = sender as DevExpress.XtraEditors.ListBoxControl;
                // A right-click first selects the item under the cursor, so the delete action
                // applies to the portfolio that was clicked. Clicking below the last item yields
                // -1, which clears the selection.
                listBox.SelectedIndex = listBox.IndexFromPoint(e.Location);
                DevExpress.XtraBars.PopupMenu menu = new DevExpress.XtraBars.PopupMenu(m_barManager);
                m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListbox(m_barManager, menu, 0, listBox);
                menu.ShowPopup(listBox.PointToScreen(e.Location));
            }
        }

    }
}
