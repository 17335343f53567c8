using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvdeNor;
using BelteTroTypes;

namespace ElbeDex
{
    /// <summary>
    /// The Define Portfolios step: the grid of asset weights with one column per portfolio, the
    /// list of portfolios, and the time series a portfolio's track record is chosen from.
    /// WFDefinePortfoliosViewController fills them and stores the weights as cells are edited;
    /// New Portfolio adds a column, a double click on a series makes it the track record of the
    /// portfolio in work. The name box above the list renames the portfolio selected in the list
    /// (on Enter), and the list's right-click menu deletes it, as the other pages' lists do.
    /// </summary>
    public class FormDefinePortfolios : XtraUserControl, ISubForm
    {
        #region Private member variables

        private FormMain m_MainForm = null;
        private WFDefinePortfoliosViewController m_ViewController = null;
        private GUIClientHelper m_GUIClientHelper = null;

        #endregion

        #region constructors

        public static FormDefinePortfolios Create(FormMain mainForm)
        {
            return new FormDefinePortfolios(mainForm);
        }

        public FormDefinePortfolios(FormMain mainForm)
        {
            // InitializeComponent has to run first, because the controls registered below are
            // created there and are still null before it.
            InitializeComponent();

            m_MainForm = mainForm;
            m_ViewController = new WFDefinePortfoliosViewController(m_MainForm.Session);
            // The helper is built on the same controller, so the delete it offers goes through the
            // controller that fills this page.
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);
            RegisterExternalObservers();
        }

        #endregion

        #region Implementation of ISubForm

        public void OnFormStart()
        {
            m_ViewController.RepopulateForm();
        }

        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        #endregion

        private void RegisterExternalObservers()
        {
            // One control can stand under several element IDs, and the controller reaches it
            // through each of them. Dropping a line cuts off the updates sent under that ID. The
            // scenario entries are registered apart from the plain ones.
            m_ViewController.RegisterComponent(TGUIElementID.kDefinePortfolios_Grid, m_grid_Portfolios);
            // The list's delete menu names this ID as its callback, so a delete reaches the
            // portfolio grid through this entry.
            m_ViewController.RegisterComponent(TGUIElementID.kDefinePortfolios_GridCleared, m_grid_Portfolios);
            m_ViewController.RegisterComponent(TGUIElementID.kDefinePortfolios_List, m_listBox_Portfolios);
            m_ViewController.RegisterComponent(TGUIElementID.kTimeSeries_Grid, m_grid_TimeSeries);
            m_ViewController.RegisterComponent(TGUIElementID.kDefinePortfolios_SetTrackRecord, m_panel_TrackRecord);
            m_ViewController.RegisterComponent(TGUIElementID.kDefinePortfolios_TrackRecord, m_grid_TimeSeries);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDefinePortfolios_GridCurrentPortfolio, m_grid_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDefinePortfolios_GridBenchmarkOne, m_grid_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kDefinePortfolios_GridBenchmarkTwo, m_grid_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kTimeSeries_GridSelectedPortfolio, m_grid_TimeSeries);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.kTimeSeries_GridFrequency, m_grid_TimeSeries);
        }

        #region Event handlers

        private void OnNewPortfolioClick(object sender, EventArgs e)
        {
            m_ViewController.AddPortfolio();
        }

        private void OnPortfoliosListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = m_listBox_Portfolios.SelectedItem as DataRowView;
            // With nothing selected the name box is emptied.
            m_textEdit_PortfolioName.Text = row == null ? "" : (string)row["PortfolioDisplayName"];
        }

        private void OnPortfolioNameKeyDown(object sender, KeyEventArgs e)
        {
            DataRowView row = m_listBox_Portfolios.SelectedItem as DataRowView;
            // Only Enter renames, only with a portfolio selected, and an empty name is never sent.
            if (e.KeyCode == Keys.Enter && row != null && m_textEdit_PortfolioName.Text.Length > 0)
            {
                // The portfolio is found by its PortfolioID, not by the shown name.
                m_ViewController.SetPortfolioName((int)row["PortfolioID"], m_textEdit_PortfolioName.Text);
            }
        }

        /// <summary>
        /// Right-click only: the item under the cursor is selected first, so the delete entry acts
        /// on the clicked portfolio.
        /// </summary>
        private void OnPortfoliosListBoxMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                // A click below the last item gives -1 and leaves nothing selected.
                m_listBox_Portfolios.SelectedIndex = m_listBox_Portfolios.IndexFromPoint(e.Location);
                // A new menu is built on every click, on m_barManager, whose Form is this control.
                DevExpress.XtraBars.PopupMenu pm = new DevExpress.XtraBars.PopupMenu(m_barManager);
                m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListboxWithCallback(m_barManager, pm, 0, m_listBox_Portfolios, TGUIElementID.kDefinePortfolios_GridCleared);
                // e.Location is relative to the list, so it is turned into screen coordinates.
                pm.ShowPopup(m_listBox_Portfolios.PointToScreen(e.Location));
            }
        }

        private void OnTimeSeriesDoubleClick(object sender, EventArgs e)
        {
            DataRow row = m_gridView_TimeSeries.GetFocusedDataRow();
            // With no focused data row, as in an empty grid, nothing changes.
            if (row != null)
            {
                // kDefinePortfolios_SetTrackRecord is the ID the track record panel is registered
                // under.
                m_ViewController.SetSelectedPortfolioTrackRecord((string)row["SeriesName"], (string)row["Source"], TGUIElementID.kDefinePortfolios_SetTrackRecord);
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns m_barManager, so disposing it also frees the bar manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks the last added control first. The Fill grid is added first, so it takes
        /// the space the list, panel, name box and button leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_grid_Portfolios = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_Portfolios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_gridColumn_DisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_gridColumn_AssetType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_TrackRecord = new Janus.Windows.UI.Dock.UIPanel();
            this.m_grid_TimeSeries = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_TimeSeries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_button_NewPortfolio = new DevExpress.XtraEditors.SimpleButton();
            this.m_textEdit_PortfolioName = new DevExpress.XtraEditors.TextEdit();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.SuspendLayout();
            //
            // m_grid_Portfolios
            //
            this.m_grid_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Portfolios.MainView = this.m_gridView_Portfolios;
            this.m_grid_Portfolios.Name = "m_grid_Portfolios";
            this.m_gridView_Portfolios.GridControl = this.m_grid_Portfolios;
            this.m_gridView_Portfolios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_gridColumn_DisplayName,
            this.m_gridColumn_AssetType});
            this.m_gridColumn_DisplayName.Caption = "Asset";
            this.m_gridColumn_DisplayName.FieldName = "DisplayName";
            this.m_gridColumn_DisplayName.Name = "m_gridColumn_DisplayName";
            this.m_gridColumn_DisplayName.OptionsColumn.AllowEdit = false;
            this.m_gridColumn_DisplayName.Visible = true;
            this.m_gridColumn_DisplayName.VisibleIndex = 0;
            this.m_gridColumn_AssetType.Caption = "Type";
            this.m_gridColumn_AssetType.FieldName = "AssetType";
            this.m_gridColumn_AssetType.Name = "m_gridColumn_AssetType";
            this.m_gridColumn_AssetType.OptionsColumn.AllowEdit = false;
            this.m_gridColumn_AssetType.Visible = true;
            this.m_gridColumn_AssetType.VisibleIndex = 1;
            //
            // m_listBox_Portfolios
            //
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(160, 400);
            this.m_listBox_Portfolios.SelectedIndexChanged += new System.EventHandler(this.OnPortfoliosListBoxSelectedIndexChanged);
            this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPortfoliosListBoxMouseClick);
            //
            // m_textEdit_PortfolioName
            //
            this.m_textEdit_PortfolioName.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_textEdit_PortfolioName.Name = "m_textEdit_PortfolioName";
            this.m_textEdit_PortfolioName.Size = new System.Drawing.Size(160, 20);
            this.m_textEdit_PortfolioName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPortfolioNameKeyDown);
            //
            // m_barManager
            //
            this.m_barManager.Form = this;
            //
            // m_button_NewPortfolio
            //
            this.m_button_NewPortfolio.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_button_NewPortfolio.Name = "m_button_NewPortfolio";
            this.m_button_NewPortfolio.Size = new System.Drawing.Size(160, 23);
            this.m_button_NewPortfolio.Text = "New Portfolio";
            this.m_button_NewPortfolio.Click += new System.EventHandler(this.OnNewPortfolioClick);
            //
            // m_panel_TrackRecord
            //
            this.m_panel_TrackRecord.Controls.Add(this.m_grid_TimeSeries);
            this.m_panel_TrackRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panel_TrackRecord.Name = "m_panel_TrackRecord";
            this.m_panel_TrackRecord.Size = new System.Drawing.Size(900, 160);
            this.m_panel_TrackRecord.Text = "Track Record";
            this.m_grid_TimeSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_TimeSeries.MainView = this.m_gridView_TimeSeries;
            this.m_grid_TimeSeries.Name = "m_grid_TimeSeries";
            this.m_gridView_TimeSeries.GridControl = this.m_grid_TimeSeries;
            this.m_gridView_TimeSeries.DoubleClick += new System.EventHandler(this.OnTimeSeriesDoubleClick);
            //
            // FormDefinePortfolios
            //
            this.Controls.Add(this.m_grid_Portfolios);
            this.Controls.Add(this.m_listBox_Portfolios);
            this.Controls.Add(this.m_panel_TrackRecord);
            this.Controls.Add(this.m_textEdit_PortfolioName);
            this.Controls.Add(this.m_button_NewPortfolio);
            this.Name = "FormDefinePortfolios";
            this.Size = new System.Drawing.Size(900, 500);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl m_grid_Portfolios;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Portfolios;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_DisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn m_gridColumn_AssetType;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        private Janus.Windows.UI.Dock.UIPanel m_panel_TrackRecord;
        private DevExpress.XtraGrid.GridControl m_grid_TimeSeries;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_TimeSeries;
        private DevExpress.XtraEditors.SimpleButton m_button_NewPortfolio;
        private DevExpress.XtraEditors.TextEdit m_textEdit_PortfolioName;
        private DevExpress.XtraBars.BarManager m_barManager;
    }
}
