namespace ElbeDex
{
    partial class FormExposureToLoss
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_listBox_ExposureToLossMethods = new DevExpress.XtraEditors.ListBoxControl();
            this.m_tabControl_parameters = new DevExpress.XtraTab.XtraTabControl();
            this.m_tab_parametersVaR = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_PortfolioValue = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblVaRThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_lblHorizon = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_VaRThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_HorizonVaR = new DevExpress.XtraEditors.SpinEdit();
            this.m_tab_parametersPOL = new DevExpress.XtraTab.XtraTabPage();
            this.m_lbl_POLHorizon = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_HorizonPoL = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblRelativeLossThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_AbsoluteLossThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_RelativeLossThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblAbsoluteLossThreshold = new DevExpress.XtraEditors.LabelControl();
            this.m_grid_SelectedExposureToLoss = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_SelectedExposureToLoss = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectedDisplayNameEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colFederalTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colStateTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colIncomeTaxWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDividendsWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colLongTermWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colUnrealizedGainsEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colEffectiveTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_chart_ExposureToLoss = new DevExpress.XtraCharts.ChartControl();
            this.m_grid_PortfolioWeights = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_PortfolioWeights = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_RiskMeasure = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RiskMeasureContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_SelectedPortfolioETL = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioETLContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_BottomContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolio = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_PortfolioWeights = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_PortfolioWeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Chart = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_AllPortfolioETL = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AllPortfolioETLContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_ExposureToLoss = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_ExposureToLoss = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_ExposureToLossMethods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_parameters)).BeginInit();
            this.m_tabControl_parameters.SuspendLayout();
            this.m_tab_parametersVaR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_VaRThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_HorizonVaR.Properties)).BeginInit();
            this.m_tab_parametersPOL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_HorizonPoL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_AbsoluteLossThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RelativeLossThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedExposureToLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedExposureToLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedDisplayNameEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colFederalTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colStateTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colIncomeTaxWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colDividendsWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colLongTermWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colUnrealizedGainsEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEffectiveTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_ExposureToLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
            this.m_panel_TopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskMeasure)).BeginInit();
            this.m_panel_RiskMeasure.SuspendLayout();
            this.m_panel_RiskMeasureContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            this.m_panel_ParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioETL)).BeginInit();
            this.m_panel_SelectedPortfolioETL.SuspendLayout();
            this.m_panel_SelectedPortfolioETLContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).BeginInit();
            this.m_panel_BottomContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).BeginInit();
            this.m_panel_SelectedPortfolio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioWeights)).BeginInit();
            this.m_panel_PortfolioWeights.SuspendLayout();
            this.m_panel_PortfolioWeightsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).BeginInit();
            this.m_panel_Chart.SuspendLayout();
            this.m_panel_ChartContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfolioETL)).BeginInit();
            this.m_panel_AllPortfolioETL.SuspendLayout();
            this.m_panel_AllPortfolioETLContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ExposureToLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExposureToLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size(104, 575);
            this.m_panel_LeftNavigation.TabIndex = 3;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(229)))));
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Items.AddRange(new object[] {
            "Current",
            "Benchmark",
            "Benchmark 2"});
            this.m_listBox_Portfolios.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_Portfolios.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_listBox_Portfolios.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(104, 575);
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.SelectedValueChanged += new System.EventHandler(this.m_listBox_Portfolios_OnSelectedValueChanged);
            this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listBox_Portfolios_MouseClick);
            // 
            // m_listBox_ExposureToLossMethods
            // 
            this.m_listBox_ExposureToLossMethods.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_ExposureToLossMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_ExposureToLossMethods.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_ExposureToLossMethods.Name = "m_listBox_ExposureToLossMethods";
            this.m_listBox_ExposureToLossMethods.Size = new System.Drawing.Size(198, 126);
            this.m_listBox_ExposureToLossMethods.TabIndex = 0;
            this.m_listBox_ExposureToLossMethods.SelectedIndexChanged += new System.EventHandler(this.m_listBox_ExposureToLossMethods_OnSelectedValueChanged);
            // 
            // m_tabControl_parameters
            // 
            this.m_tabControl_parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_parameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_parameters.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_parameters.Name = "m_tabControl_parameters";
            this.m_tabControl_parameters.PaintStyleName = "PropertyView";
            this.m_tabControl_parameters.SelectedTabPage = this.m_tab_parametersVaR;
            this.m_tabControl_parameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.m_tabControl_parameters.Size = new System.Drawing.Size(395, 126);
            this.m_tabControl_parameters.TabIndex = 7;
            this.m_tabControl_parameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tab_parametersVaR,
            this.m_tab_parametersPOL});
            // 
            // m_tab_parametersVaR
            // 
            this.m_tab_parametersVaR.Controls.Add(this.labelControl1);
            this.m_tab_parametersVaR.Controls.Add(this.m_spinEdit_PortfolioValue);
            this.m_tab_parametersVaR.Controls.Add(this.m_lblVaRThreshold);
            this.m_tab_parametersVaR.Controls.Add(this.m_lblHorizon);
            this.m_tab_parametersVaR.Controls.Add(this.m_spinEdit_VaRThreshold);
            this.m_tab_parametersVaR.Controls.Add(this.m_spinEdit_HorizonVaR);
            this.m_tab_parametersVaR.Name = "m_tab_parametersVaR";
            this.m_tab_parametersVaR.Size = new System.Drawing.Size(395, 126);
            this.m_tab_parametersVaR.Text = "Value at Risk (VaR)";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(73, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Portfolio Value:";
            // 
            // m_spinEdit_PortfolioValue
            // 
            this.m_spinEdit_PortfolioValue.EditValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Location = new System.Drawing.Point(143, 17);
            this.m_spinEdit_PortfolioValue.Name = "m_spinEdit_PortfolioValue";
            this.m_spinEdit_PortfolioValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_PortfolioValue.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_PortfolioValue.TabIndex = 4;
            this.m_spinEdit_PortfolioValue.EditValueChanged += new System.EventHandler(this.m_spinEdit_PortfolioValue_OnEditValueChanged);
            // 
            // m_lblVaRThreshold
            // 
            this.m_lblVaRThreshold.Location = new System.Drawing.Point(15, 77);
            this.m_lblVaRThreshold.Name = "m_lblVaRThreshold";
            this.m_lblVaRThreshold.Size = new System.Drawing.Size(51, 13);
            this.m_lblVaRThreshold.TabIndex = 3;
            this.m_lblVaRThreshold.Text = "Threshold:";
            // 
            // m_lblHorizon
            // 
            this.m_lblHorizon.Location = new System.Drawing.Point(15, 48);
            this.m_lblHorizon.Name = "m_lblHorizon";
            this.m_lblHorizon.Size = new System.Drawing.Size(98, 13);
            this.m_lblHorizon.TabIndex = 2;
            this.m_lblHorizon.Text = "Investment Horizon:";
            // 
            // m_spinEdit_VaRThreshold
            // 
            this.m_spinEdit_VaRThreshold.EditValue = new decimal(new int[] {
            3142,
            0,
            0,
            262144});
            this.m_spinEdit_VaRThreshold.Location = new System.Drawing.Point(143, 74);
            this.m_spinEdit_VaRThreshold.Name = "m_spinEdit_VaRThreshold";
            this.m_spinEdit_VaRThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_VaRThreshold.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_VaRThreshold.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_VaRThreshold.TabIndex = 1;
            this.m_spinEdit_VaRThreshold.EditValueChanged += new System.EventHandler(this.m_spinEdit_VaRThreshold_OnEditValueChanged);
            // 
            // m_spinEdit_HorizonVaR
            // 
            this.m_spinEdit_HorizonVaR.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_HorizonVaR.Location = new System.Drawing.Point(143, 45);
            this.m_spinEdit_HorizonVaR.Name = "m_spinEdit_HorizonVaR";
            this.m_spinEdit_HorizonVaR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_HorizonVaR.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_HorizonVaR.TabIndex = 0;
            this.m_spinEdit_HorizonVaR.EditValueChanged += new System.EventHandler(this.m_spinEdit_HorizonVaR_OnEditValueChanged);
            // 
            // m_tab_parametersPOL
            // 
            this.m_tab_parametersPOL.Controls.Add(this.m_lbl_POLHorizon);
            this.m_tab_parametersPOL.Controls.Add(this.m_spinEdit_HorizonPoL);
            this.m_tab_parametersPOL.Controls.Add(this.m_lblRelativeLossThreshold);
            this.m_tab_parametersPOL.Controls.Add(this.m_spinEdit_AbsoluteLossThreshold);
            this.m_tab_parametersPOL.Controls.Add(this.m_spinEdit_RelativeLossThreshold);
            this.m_tab_parametersPOL.Controls.Add(this.m_lblAbsoluteLossThreshold);
            this.m_tab_parametersPOL.Name = "m_tab_parametersPOL";
            this.m_tab_parametersPOL.Size = new System.Drawing.Size(397, 150);
            this.m_tab_parametersPOL.Text = "Probability of Loss (PoL)";
            // 
            // m_lbl_POLHorizon
            // 
            this.m_lbl_POLHorizon.Location = new System.Drawing.Point(12, 21);
            this.m_lbl_POLHorizon.Name = "m_lbl_POLHorizon";
            this.m_lbl_POLHorizon.Size = new System.Drawing.Size(98, 13);
            this.m_lbl_POLHorizon.TabIndex = 11;
            this.m_lbl_POLHorizon.Text = "Investment Horizon:";
            // 
            // m_spinEdit_HorizonPoL
            // 
            this.m_spinEdit_HorizonPoL.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_HorizonPoL.Location = new System.Drawing.Point(143, 18);
            this.m_spinEdit_HorizonPoL.Name = "m_spinEdit_HorizonPoL";
            this.m_spinEdit_HorizonPoL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_HorizonPoL.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_HorizonPoL.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_HorizonPoL.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_HorizonPoL.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_HorizonPoL.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_HorizonPoL.TabIndex = 10;
            this.m_spinEdit_HorizonPoL.EditValueChanged += new System.EventHandler(this.m_spinEdit_HorizonPoL_EditValueChanged);
            // 
            // m_lblRelativeLossThreshold
            // 
            this.m_lblRelativeLossThreshold.Location = new System.Drawing.Point(12, 75);
            this.m_lblRelativeLossThreshold.Name = "m_lblRelativeLossThreshold";
            this.m_lblRelativeLossThreshold.Size = new System.Drawing.Size(117, 13);
            this.m_lblRelativeLossThreshold.TabIndex = 9;
            this.m_lblRelativeLossThreshold.Text = "Relative Loss Threshold:";
            // 
            // m_spinEdit_AbsoluteLossThreshold
            // 
            this.m_spinEdit_AbsoluteLossThreshold.EditValue = new decimal(new int[] {
            3142,
            0,
            0,
            262144});
            this.m_spinEdit_AbsoluteLossThreshold.Location = new System.Drawing.Point(143, 44);
            this.m_spinEdit_AbsoluteLossThreshold.Name = "m_spinEdit_AbsoluteLossThreshold";
            this.m_spinEdit_AbsoluteLossThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_AbsoluteLossThreshold.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_AbsoluteLossThreshold.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_AbsoluteLossThreshold.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_AbsoluteLossThreshold.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_AbsoluteLossThreshold.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_AbsoluteLossThreshold.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_AbsoluteLossThreshold.TabIndex = 6;
            this.m_spinEdit_AbsoluteLossThreshold.EditValueChanged += new System.EventHandler(this.m_spinEdit_AbsoluteLossThreshold_OnEditValueChanged);
            // 
            // m_spinEdit_RelativeLossThreshold
            // 
            this.m_spinEdit_RelativeLossThreshold.EditValue = new decimal(new int[] {
            3142,
            0,
            0,
            262144});
            this.m_spinEdit_RelativeLossThreshold.Location = new System.Drawing.Point(143, 72);
            this.m_spinEdit_RelativeLossThreshold.Name = "m_spinEdit_RelativeLossThreshold";
            this.m_spinEdit_RelativeLossThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_RelativeLossThreshold.Properties.DisplayFormat.FormatString = "0.00";
            this.m_spinEdit_RelativeLossThreshold.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_RelativeLossThreshold.Properties.EditFormat.FormatString = "0.00";
            this.m_spinEdit_RelativeLossThreshold.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_RelativeLossThreshold.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_RelativeLossThreshold.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_RelativeLossThreshold.TabIndex = 8;
            this.m_spinEdit_RelativeLossThreshold.EditValueChanged += new System.EventHandler(this.m_spinEdit_RelativeLossThreshold_OnEditValueChanged);
            // 
            // m_lblAbsoluteLossThreshold
            // 
            this.m_lblAbsoluteLossThreshold.Location = new System.Drawing.Point(12, 47);
            this.m_lblAbsoluteLossThreshold.Name = "m_lblAbsoluteLossThreshold";
            this.m_lblAbsoluteLossThreshold.Size = new System.Drawing.Size(120, 13);
            this.m_lblAbsoluteLossThreshold.TabIndex = 7;
            this.m_lblAbsoluteLossThreshold.Text = "Absolute Loss Threshold:";
            // 
            // m_grid_SelectedExposureToLoss
            // 
            this.m_grid_SelectedExposureToLoss.AllowDrop = true;
            this.m_grid_SelectedExposureToLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_SelectedExposureToLoss.Location = new System.Drawing.Point(0, 0);
            this.m_grid_SelectedExposureToLoss.MainView = this.m_gridView_SelectedExposureToLoss;
            this.m_grid_SelectedExposureToLoss.Name = "m_grid_SelectedExposureToLoss";
            this.m_grid_SelectedExposureToLoss.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colSelectedDisplayNameEditor,
            this.colFederalTaxRateEditor,
            this.colStateTaxRateEditor,
            this.colIncomeTaxWeightEditor,
            this.colDividendsWeightEditor,
            this.colLongTermWeightEditor,
            this.colUnrealizedGainsEditor,
            this.colEffectiveTaxRateEditor});
            this.m_grid_SelectedExposureToLoss.Size = new System.Drawing.Size(599, 66);
            this.m_grid_SelectedExposureToLoss.TabIndex = 1;
            this.m_grid_SelectedExposureToLoss.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_SelectedExposureToLoss,
            this.gridView1});
            this.m_grid_SelectedExposureToLoss.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_grid_ExposureToLoss_OnProcessGridKey);
            this.m_grid_SelectedExposureToLoss.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
            // 
            // m_gridView_SelectedExposureToLoss
            // 
            this.m_gridView_SelectedExposureToLoss.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_SelectedExposureToLoss.GridControl = this.m_grid_SelectedExposureToLoss;
            this.m_gridView_SelectedExposureToLoss.Name = "m_gridView_SelectedExposureToLoss";
            this.m_gridView_SelectedExposureToLoss.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridView_SelectedExposureToLoss.OptionsCustomization.AllowFilter = false;
            this.m_gridView_SelectedExposureToLoss.OptionsCustomization.AllowGroup = false;
            this.m_gridView_SelectedExposureToLoss.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridView_SelectedExposureToLoss.OptionsCustomization.AllowSort = false;
            this.m_gridView_SelectedExposureToLoss.OptionsSelection.MultiSelect = true;
            this.m_gridView_SelectedExposureToLoss.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_SelectedExposureToLoss.OptionsView.ShowGroupPanel = false;
            // 
            // colSelectedDisplayNameEditor
            // 
            this.colSelectedDisplayNameEditor.AutoHeight = false;
            this.colSelectedDisplayNameEditor.LookAndFeel.SkinName = "Office 2007 Green";
            this.colSelectedDisplayNameEditor.Name = "colSelectedDisplayNameEditor";
            // 
            // colFederalTaxRateEditor
            // 
            this.colFederalTaxRateEditor.AutoHeight = false;
            this.colFederalTaxRateEditor.DisplayFormat.FormatString = "0.00";
            this.colFederalTaxRateEditor.EditFormat.FormatString = "0.00";
            this.colFederalTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFederalTaxRateEditor.Name = "colFederalTaxRateEditor";
            // 
            // colStateTaxRateEditor
            // 
            this.colStateTaxRateEditor.AutoHeight = false;
            this.colStateTaxRateEditor.DisplayFormat.FormatString = "0.00";
            this.colStateTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStateTaxRateEditor.EditFormat.FormatString = "0.00";
            this.colStateTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStateTaxRateEditor.Name = "colStateTaxRateEditor";
            // 
            // colIncomeTaxWeightEditor
            // 
            this.colIncomeTaxWeightEditor.AutoHeight = false;
            this.colIncomeTaxWeightEditor.DisplayFormat.FormatString = "0.00";
            this.colIncomeTaxWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeTaxWeightEditor.EditFormat.FormatString = "0.00";
            this.colIncomeTaxWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeTaxWeightEditor.Name = "colIncomeTaxWeightEditor";
            // 
            // colDividendsWeightEditor
            // 
            this.colDividendsWeightEditor.AutoHeight = false;
            this.colDividendsWeightEditor.DisplayFormat.FormatString = "0.00";
            this.colDividendsWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDividendsWeightEditor.EditFormat.FormatString = "0.00";
            this.colDividendsWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDividendsWeightEditor.Name = "colDividendsWeightEditor";
            // 
            // colLongTermWeightEditor
            // 
            this.colLongTermWeightEditor.AutoHeight = false;
            this.colLongTermWeightEditor.DisplayFormat.FormatString = "0.00";
            this.colLongTermWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLongTermWeightEditor.EditFormat.FormatString = "0.00";
            this.colLongTermWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLongTermWeightEditor.Name = "colLongTermWeightEditor";
            // 
            // colUnrealizedGainsEditor
            // 
            this.colUnrealizedGainsEditor.AutoHeight = false;
            this.colUnrealizedGainsEditor.DisplayFormat.FormatString = "0.00";
            this.colUnrealizedGainsEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnrealizedGainsEditor.Name = "colUnrealizedGainsEditor";
            // 
            // colEffectiveTaxRateEditor
            // 
            this.colEffectiveTaxRateEditor.AutoHeight = false;
            this.colEffectiveTaxRateEditor.DisplayFormat.FormatString = "0.00";
            this.colEffectiveTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEffectiveTaxRateEditor.EditFormat.FormatString = "0.00";
            this.colEffectiveTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEffectiveTaxRateEditor.Name = "colEffectiveTaxRateEditor";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.m_grid_SelectedExposureToLoss;
            this.gridView1.Name = "gridView1";
            // 
            // m_chart_ExposureToLoss
            // 
            this.m_chart_ExposureToLoss.BorderOptions.Visible = false;
            xyDiagram1.AxisX.Label.MaxWidth = 60;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Currency;
            xyDiagram1.AxisY.NumericOptions.Precision = 0;
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Title.Text = "Value at Risk";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.m_chart_ExposureToLoss.Diagram = xyDiagram1;
            this.m_chart_ExposureToLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_chart_ExposureToLoss.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.m_chart_ExposureToLoss.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.m_chart_ExposureToLoss.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.m_chart_ExposureToLoss.Location = new System.Drawing.Point(0, 0);
            this.m_chart_ExposureToLoss.Name = "m_chart_ExposureToLoss";
            this.m_chart_ExposureToLoss.PaletteName = "Mixed";
            sideBySideBarSeriesLabel1.LineVisible = true;
            sideBySideBarSeriesLabel1.Visible = false;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = "Series 1";
            sideBySideBarSeriesView1.Color = System.Drawing.Color.RoyalBlue;
            sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series1.View = sideBySideBarSeriesView1;
            sideBySideBarSeriesLabel2.LineVisible = true;
            sideBySideBarSeriesLabel2.Visible = false;
            series2.Label = sideBySideBarSeriesLabel2;
            series2.Name = "Series 2";
            this.m_chart_ExposureToLoss.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            sideBySideBarSeriesLabel3.LineVisible = true;
            this.m_chart_ExposureToLoss.SeriesTemplate.Label = sideBySideBarSeriesLabel3;
            this.m_chart_ExposureToLoss.Size = new System.Drawing.Size(326, 277);
            this.m_chart_ExposureToLoss.TabIndex = 2;
            chartTitle1.Antialiasing = false;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle1.MaxLineCount = 1;
            chartTitle1.Text = "Current Portfolio";
            chartTitle2.Antialiasing = false;
            chartTitle2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            chartTitle2.Text = "Value at Risk";
            this.m_chart_ExposureToLoss.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1,
            chartTitle2});
            this.m_chart_ExposureToLoss.CustomDrawAxisLabel += new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(this.OnExposureToLossChartCustomDrawAxisLabel);
            this.m_chart_ExposureToLoss.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnChartMouseClick);
            // 
            // m_grid_PortfolioWeights
            // 
            this.m_grid_PortfolioWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_PortfolioWeights.Location = new System.Drawing.Point(0, 0);
            this.m_grid_PortfolioWeights.MainView = this.m_gridView_PortfolioWeights;
            this.m_grid_PortfolioWeights.Name = "m_grid_PortfolioWeights";
            this.m_grid_PortfolioWeights.Size = new System.Drawing.Size(269, 277);
            this.m_grid_PortfolioWeights.TabIndex = 6;
            this.m_grid_PortfolioWeights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_PortfolioWeights,
            this.gridView3});
            this.m_grid_PortfolioWeights.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
            // 
            // m_gridView_PortfolioWeights
            // 
            this.m_gridView_PortfolioWeights.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_PortfolioWeights.GridControl = this.m_grid_PortfolioWeights;
            this.m_gridView_PortfolioWeights.Name = "m_gridView_PortfolioWeights";
            this.m_gridView_PortfolioWeights.OptionsView.ShowGroupPanel = false;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.m_grid_PortfolioWeights;
            this.gridView3.Name = "gridView3";
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(711, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 575);
            this.barDockControlBottom.Size = new System.Drawing.Size(711, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 575);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(711, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 575);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = ((Janus.Windows.UI.Dock.ActiveCaptionMode)(3));
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = ((Janus.Windows.UI.Dock.PanelCaptionStyle)(2));
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.VisualStyle = ((Janus.Windows.UI.Dock.PanelVisualStyle)(6));
            this.m_panel_Main.Id = new System.Guid("aa458eff-deed-4efc-92b0-3e719164b8f9");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_TopContent.Id = new System.Guid("0f3dd3ab-2077-4282-a645-3a61f9e7c123");
            this.m_panel_TopContent.StaticGroup = true;
            this.m_panel_RiskMeasure.Id = new System.Guid("315b4d14-a021-4e2d-b2b4-4137727701eb");
            this.m_panel_TopContent.Panels.Add(this.m_panel_RiskMeasure);
            this.m_panel_Parameters.Id = new System.Guid("2b331b1e-8444-4991-af45-de03ef99ff86");
            this.m_panel_TopContent.Panels.Add(this.m_panel_Parameters);
            this.m_panel_Main.Panels.Add(this.m_panel_TopContent);
            this.m_panel_SelectedPortfolioETL.Id = new System.Guid("4d232036-f2ae-44c2-b066-b7caccde1080");
            this.m_panel_Main.Panels.Add(this.m_panel_SelectedPortfolioETL);
            this.m_panel_BottomContent.Id = new System.Guid("365df427-6b19-4205-829e-94b170a113b8");
            this.m_panel_BottomContent.StaticGroup = true;
            this.m_panel_SelectedPortfolio.Id = new System.Guid("3c577068-9127-4014-9962-420cd425558a");
            this.m_panel_SelectedPortfolio.StaticGroup = true;
            this.m_panel_PortfolioWeights.Id = new System.Guid("16dc3a16-bf73-4fd8-98c8-cfbfb3cc8530");
            this.m_panel_SelectedPortfolio.Panels.Add(this.m_panel_PortfolioWeights);
            this.m_panel_Chart.Id = new System.Guid("f9a95234-bc14-4533-a0c1-8060d6298f1e");
            this.m_panel_SelectedPortfolio.Panels.Add(this.m_panel_Chart);
            this.m_panel_BottomContent.Panels.Add(this.m_panel_SelectedPortfolio);
            this.m_panel_AllPortfolioETL.Id = new System.Guid("def48e13-5b1b-497b-9cf6-2e3022d898cb");
            this.m_panel_BottomContent.Panels.Add(this.m_panel_AllPortfolioETL);
            this.m_panel_Main.Panels.Add(this.m_panel_BottomContent);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("aa458eff-deed-4efc-92b0-3e719164b8f9"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(601, 569), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("0f3dd3ab-2077-4282-a645-3a61f9e7c123"), new System.Guid("aa458eff-deed-4efc-92b0-3e719164b8f9"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 150, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("315b4d14-a021-4e2d-b2b4-4137727701eb"), new System.Guid("0f3dd3ab-2077-4282-a645-3a61f9e7c123"), 200, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("2b331b1e-8444-4991-af45-de03ef99ff86"), new System.Guid("0f3dd3ab-2077-4282-a645-3a61f9e7c123"), 397, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("4d232036-f2ae-44c2-b066-b7caccde1080"), new System.Guid("aa458eff-deed-4efc-92b0-3e719164b8f9"), 90, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("365df427-6b19-4205-829e-94b170a113b8"), new System.Guid("aa458eff-deed-4efc-92b0-3e719164b8f9"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 321, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("3c577068-9127-4014-9962-420cd425558a"), new System.Guid("365df427-6b19-4205-829e-94b170a113b8"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("16dc3a16-bf73-4fd8-98c8-cfbfb3cc8530"), new System.Guid("3c577068-9127-4014-9962-420cd425558a"), 269, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("f9a95234-bc14-4533-a0c1-8060d6298f1e"), new System.Guid("3c577068-9127-4014-9962-420cd425558a"), 326, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("def48e13-5b1b-497b-9cf6-2e3022d898cb"), new System.Guid("365df427-6b19-4205-829e-94b170a113b8"), -1, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("aa458eff-deed-4efc-92b0-3e719164b8f9"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("0f3dd3ab-2077-4282-a645-3a61f9e7c123"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("315b4d14-a021-4e2d-b2b4-4137727701eb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("2b331b1e-8444-4991-af45-de03ef99ff86"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("4d232036-f2ae-44c2-b066-b7caccde1080"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("365df427-6b19-4205-829e-94b170a113b8"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("3c577068-9127-4014-9962-420cd425558a"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("16dc3a16-bf73-4fd8-98c8-cfbfb3cc8530"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("f9a95234-bc14-4533-a0c1-8060d6298f1e"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("def48e13-5b1b-497b-9cf6-2e3022d898cb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Location = new System.Drawing.Point(107, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(601, 569);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            this.m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopContent.Name = "m_panel_TopContent";
            this.m_panel_TopContent.Size = new System.Drawing.Size(601, 150);
            this.m_panel_TopContent.TabIndex = 4;
            // 
            // m_panel_RiskMeasure
            // 
            this.m_panel_RiskMeasure.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RiskMeasure.InnerContainer = this.m_panel_RiskMeasureContainer;
            this.m_panel_RiskMeasure.Location = new System.Drawing.Point(0, 0);
            this.m_panel_RiskMeasure.Name = "m_panel_RiskMeasure";
            this.m_panel_RiskMeasure.Size = new System.Drawing.Size(200, 150);
            this.m_panel_RiskMeasure.TabIndex = 4;
            this.m_panel_RiskMeasure.Text = "Risk Measure";
            // 
            // m_panel_RiskMeasureContainer
            // 
            this.m_panel_RiskMeasureContainer.Controls.Add(this.m_listBox_ExposureToLossMethods);
            this.m_panel_RiskMeasureContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_RiskMeasureContainer.Name = "m_panel_RiskMeasureContainer";
            this.m_panel_RiskMeasureContainer.Size = new System.Drawing.Size(198, 126);
            this.m_panel_RiskMeasureContainer.TabIndex = 0;
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Parameters.InnerContainer = this.m_panel_ParametersContainer;
            this.m_panel_Parameters.Location = new System.Drawing.Point(204, 0);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(397, 150);
            this.m_panel_Parameters.TabIndex = 4;
            this.m_panel_Parameters.Text = "Parameters";
            // 
            // m_panel_ParametersContainer
            // 
            this.m_panel_ParametersContainer.Controls.Add(this.m_tabControl_parameters);
            this.m_panel_ParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_ParametersContainer.Name = "m_panel_ParametersContainer";
            this.m_panel_ParametersContainer.Size = new System.Drawing.Size(395, 126);
            this.m_panel_ParametersContainer.TabIndex = 0;
            // 
            // m_panel_SelectedPortfolioETL
            // 
            this.m_panel_SelectedPortfolioETL.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolioETL.InnerContainer = this.m_panel_SelectedPortfolioETLContainer;
            this.m_panel_SelectedPortfolioETL.Location = new System.Drawing.Point(0, 154);
            this.m_panel_SelectedPortfolioETL.Name = "m_panel_SelectedPortfolioETL";
            this.m_panel_SelectedPortfolioETL.Size = new System.Drawing.Size(601, 90);
            this.m_panel_SelectedPortfolioETL.TabIndex = 4;
            this.m_panel_SelectedPortfolioETL.Text = "Selected Portfolio Exposure to Loss";
            // 
            // m_panel_SelectedPortfolioETLContainer
            // 
            this.m_panel_SelectedPortfolioETLContainer.Controls.Add(this.m_grid_SelectedExposureToLoss);
            this.m_panel_SelectedPortfolioETLContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_SelectedPortfolioETLContainer.Name = "m_panel_SelectedPortfolioETLContainer";
            this.m_panel_SelectedPortfolioETLContainer.Size = new System.Drawing.Size(599, 66);
            this.m_panel_SelectedPortfolioETLContainer.TabIndex = 0;
            // 
            // m_panel_BottomContent
            // 
            this.m_panel_BottomContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.m_panel_BottomContent.Location = new System.Drawing.Point(0, 248);
            this.m_panel_BottomContent.Name = "m_panel_BottomContent";
            this.m_panel_BottomContent.SelectedPanel = this.m_panel_SelectedPortfolio;
            this.m_panel_BottomContent.Size = new System.Drawing.Size(601, 321);
            this.m_panel_BottomContent.TabAlignment = ((Janus.Windows.UI.Dock.TabAlignment)(2));
            this.m_panel_BottomContent.TabIndex = 4;
            this.m_panel_BottomContent.SelectedPanelChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.m_panel_BottomContent_SelectedPanelChanged);
            // 
            // m_panel_SelectedPortfolio
            // 
            this.m_panel_SelectedPortfolio.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_SelectedPortfolio.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolio.Name = "m_panel_SelectedPortfolio";
            this.m_panel_SelectedPortfolio.Size = new System.Drawing.Size(601, 302);
            this.m_panel_SelectedPortfolio.TabIndex = 4;
            this.m_panel_SelectedPortfolio.Text = "Selected Portfolio";
            // 
            // m_panel_PortfolioWeights
            // 
            this.m_panel_PortfolioWeights.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_PortfolioWeights.InnerContainer = this.m_panel_PortfolioWeightsContainer;
            this.m_panel_PortfolioWeights.Location = new System.Drawing.Point(1, 24);
            this.m_panel_PortfolioWeights.Name = "m_panel_PortfolioWeights";
            this.m_panel_PortfolioWeights.Size = new System.Drawing.Size(269, 277);
            this.m_panel_PortfolioWeights.TabIndex = 4;
            // 
            // m_panel_PortfolioWeightsContainer
            // 
            this.m_panel_PortfolioWeightsContainer.Controls.Add(this.m_grid_PortfolioWeights);
            this.m_panel_PortfolioWeightsContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_PortfolioWeightsContainer.Name = "m_panel_PortfolioWeightsContainer";
            this.m_panel_PortfolioWeightsContainer.Size = new System.Drawing.Size(269, 277);
            this.m_panel_PortfolioWeightsContainer.TabIndex = 0;
            // 
            // m_panel_Chart
            // 
            this.m_panel_Chart.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Chart.InnerContainer = this.m_panel_ChartContainer;
            this.m_panel_Chart.Location = new System.Drawing.Point(274, 24);
            this.m_panel_Chart.Name = "m_panel_Chart";
            this.m_panel_Chart.Size = new System.Drawing.Size(326, 277);
            this.m_panel_Chart.TabIndex = 4;
            // 
            // m_panel_ChartContainer
            // 
            this.m_panel_ChartContainer.Controls.Add(this.m_chart_ExposureToLoss);
            this.m_panel_ChartContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_ChartContainer.Name = "m_panel_ChartContainer";
            this.m_panel_ChartContainer.Size = new System.Drawing.Size(326, 277);
            this.m_panel_ChartContainer.TabIndex = 0;
            // 
            // m_panel_AllPortfolioETL
            // 
            this.m_panel_AllPortfolioETL.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllPortfolioETL.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllPortfolioETL.InnerContainer = this.m_panel_AllPortfolioETLContainer;
            this.m_panel_AllPortfolioETL.Location = new System.Drawing.Point(0, 0);
            this.m_panel_AllPortfolioETL.Name = "m_panel_AllPortfolioETL";
            this.m_panel_AllPortfolioETL.Size = new System.Drawing.Size(601, 302);
            this.m_panel_AllPortfolioETL.TabIndex = 4;
            this.m_panel_AllPortfolioETL.Text = "All Portfolios";
            // 
            // m_panel_AllPortfolioETLContainer
            // 
            this.m_panel_AllPortfolioETLContainer.Controls.Add(this.m_grid_ExposureToLoss);
            this.m_panel_AllPortfolioETLContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_AllPortfolioETLContainer.Name = "m_panel_AllPortfolioETLContainer";
            this.m_panel_AllPortfolioETLContainer.Size = new System.Drawing.Size(599, 278);
            this.m_panel_AllPortfolioETLContainer.TabIndex = 0;
            // 
            // m_grid_ExposureToLoss
            // 
            this.m_grid_ExposureToLoss.AllowDrop = true;
            this.m_grid_ExposureToLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_ExposureToLoss.Location = new System.Drawing.Point(0, 0);
            this.m_grid_ExposureToLoss.MainView = this.m_gridView_ExposureToLoss;
            this.m_grid_ExposureToLoss.Name = "m_grid_ExposureToLoss";
            this.m_grid_ExposureToLoss.Size = new System.Drawing.Size(599, 278);
            this.m_grid_ExposureToLoss.TabIndex = 2;
            this.m_grid_ExposureToLoss.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_ExposureToLoss,
            this.gridView2});
            this.m_grid_ExposureToLoss.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
            // 
            // m_gridView_ExposureToLoss
            // 
            this.m_gridView_ExposureToLoss.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_ExposureToLoss.GridControl = this.m_grid_ExposureToLoss;
            this.m_gridView_ExposureToLoss.Name = "m_gridView_ExposureToLoss";
            this.m_gridView_ExposureToLoss.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridView_ExposureToLoss.OptionsCustomization.AllowFilter = false;
            this.m_gridView_ExposureToLoss.OptionsCustomization.AllowGroup = false;
            this.m_gridView_ExposureToLoss.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridView_ExposureToLoss.OptionsCustomization.AllowSort = false;
            this.m_gridView_ExposureToLoss.OptionsSelection.MultiSelect = true;
            this.m_gridView_ExposureToLoss.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_ExposureToLoss.OptionsView.ShowGroupPanel = false;
            this.m_gridView_ExposureToLoss.Click += new System.EventHandler(this.OnExposureToLossGridViewClick);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.m_grid_ExposureToLoss;
            this.gridView2.Name = "gridView2";
            // 
            // FormExposureToLoss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormExposureToLoss";
            this.Size = new System.Drawing.Size(711, 575);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_ExposureToLossMethods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_parameters)).EndInit();
            this.m_tabControl_parameters.ResumeLayout(false);
            this.m_tab_parametersVaR.ResumeLayout(false);
            this.m_tab_parametersVaR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_VaRThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_HorizonVaR.Properties)).EndInit();
            this.m_tab_parametersPOL.ResumeLayout(false);
            this.m_tab_parametersPOL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_HorizonPoL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_AbsoluteLossThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RelativeLossThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedExposureToLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedExposureToLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colSelectedDisplayNameEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colFederalTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colStateTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colIncomeTaxWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colDividendsWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colLongTermWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colUnrealizedGainsEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEffectiveTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_ExposureToLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
            this.m_panel_TopContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskMeasure)).EndInit();
            this.m_panel_RiskMeasure.ResumeLayout(false);
            this.m_panel_RiskMeasureContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            this.m_panel_ParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioETL)).EndInit();
            this.m_panel_SelectedPortfolioETL.ResumeLayout(false);
            this.m_panel_SelectedPortfolioETLContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).EndInit();
            this.m_panel_BottomContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).EndInit();
            this.m_panel_SelectedPortfolio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioWeights)).EndInit();
            this.m_panel_PortfolioWeights.ResumeLayout(false);
            this.m_panel_PortfolioWeightsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).EndInit();
            this.m_panel_Chart.ResumeLayout(false);
            this.m_panel_ChartContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfolioETL)).EndInit();
            this.m_panel_AllPortfolioETL.ResumeLayout(false);
            this.m_panel_AllPortfolioETLContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ExposureToLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExposureToLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        private DevExpress.XtraTab.XtraTabControl m_tabControl_parameters;
        private DevExpress.XtraTab.XtraTabPage m_tab_parametersVaR;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_PortfolioValue;
        private DevExpress.XtraEditors.LabelControl m_lblVaRThreshold;
        private DevExpress.XtraEditors.LabelControl m_lblHorizon;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_VaRThreshold;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_HorizonVaR;
        private DevExpress.XtraTab.XtraTabPage m_tab_parametersPOL;
        private DevExpress.XtraEditors.LabelControl m_lbl_POLHorizon;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_HorizonPoL;
        private DevExpress.XtraEditors.LabelControl m_lblRelativeLossThreshold;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_AbsoluteLossThreshold;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_RelativeLossThreshold;
        private DevExpress.XtraEditors.LabelControl m_lblAbsoluteLossThreshold;
        private DevExpress.XtraGrid.GridControl m_grid_SelectedExposureToLoss;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_SelectedExposureToLoss;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colSelectedDisplayNameEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colFederalTaxRateEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colStateTaxRateEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colIncomeTaxWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colDividendsWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colLongTermWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colUnrealizedGainsEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colEffectiveTaxRateEditor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl m_grid_PortfolioWeights;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_PortfolioWeights;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraCharts.ChartControl m_chart_ExposureToLoss;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_ExposureToLossMethods;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_TopContent;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioETL;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioETLContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_RiskMeasure;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RiskMeasureContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ParametersContainer;
        private DevExpress.XtraGrid.GridControl m_grid_ExposureToLoss;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ExposureToLoss;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_BottomContent;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectedPortfolio;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AllPortfolioETL;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AllPortfolioETLContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_PortfolioWeights;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_PortfolioWeightsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Chart;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ChartContainer;
    }
}
