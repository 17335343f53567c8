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
    /// portfolio in work.
    /// </summary>
    public class FormDefinePortfolios : XtraUserControl, ISubForm
    {
        #region Private member variables

        private FormMain m_MainForm = null;
        private WFDefinePortfoliosViewController m_ViewController = null;

        #endregion

        #region constructors

        public static FormDefinePortfolios Create(FormMain mainForm)
        {
            return new FormDefinePortfolios(mainForm);
        }

        public FormDefinePortfolios(FormMain mainForm)
        {
            InitializeComponent();

            m_MainForm = mainForm;
            m_ViewController = new WFDefinePortfoliosViewController(m_MainForm.Session);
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
            m_ViewController.RegisterComponent(TGUIElementID.kDefinePortfolios_Grid, m_grid_Portfolios);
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

        private void OnTimeSeriesDoubleClick(object sender, EventArgs e)
        {
            DataRow row = m_gridView_TimeSeries.GetFocusedDataRow();
            if (row != null)
            {
                m_ViewController.SetSelectedPortfolioTrackRecord((string)row["SeriesName"], (string)row["Source"], TGUIElementID.kDefinePortfolios_SetTrackRecord);
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
    }
}
