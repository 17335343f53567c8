namespace ElbeDex
{
    partial class FormFactorAnalysis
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
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_RegressionType = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RegressionTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_RegressionType = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_FactorAnalysisType = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_FactorAnalysisTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_FactorAnalysisType = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_RiskFactors = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RiskFactorsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_RiskFactors = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_RiskFactors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_Content = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolio = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_SelectedPortfolio = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_SelectedPortfolio = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_AllPortfolios = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AllPortfoliosContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_AllPortfolios = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AllPorfolios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_AllAssets = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AllAssetsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_AllAssets = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AllAssets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.m_barDock_Top = new DevExpress.XtraBars.BarDockControl();
            this.m_barDock_Bottom = new DevExpress.XtraBars.BarDockControl();
            this.m_barDock_Left = new DevExpress.XtraBars.BarDockControl();
            this.m_barDock_Right = new DevExpress.XtraBars.BarDockControl();
            this.m_barButton_ExpandVisibleRows = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_CollapseVisibleRows = new DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_SelectAllFactors = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RegressionType)).BeginInit();
            this.m_panel_RegressionType.SuspendLayout();
            this.m_panel_RegressionTypeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RegressionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_FactorAnalysisType)).BeginInit();
            this.m_panel_FactorAnalysisType.SuspendLayout();
            this.m_panel_FactorAnalysisTypeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_FactorAnalysisType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskFactors)).BeginInit();
            this.m_panel_RiskFactors.SuspendLayout();
            this.m_panel_RiskFactorsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RiskFactors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RiskFactors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).BeginInit();
            this.m_panel_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).BeginInit();
            this.m_panel_SelectedPortfolio.SuspendLayout();
            this.m_panel_SelectedPortfolioContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfolios)).BeginInit();
            this.m_panel_AllPortfolios.SuspendLayout();
            this.m_panel_AllPortfoliosContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllPortfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllPorfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllAssets)).BeginInit();
            this.m_panel_AllAssets.SuspendLayout();
            this.m_panel_AllAssetsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllAssets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllAssets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.AllowPanelResize = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Always;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.BorderPanel = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Top;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_panel_Main.Id = new System.Guid("9a47ec69-1fa2-4769-86ba-7402e916400e");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Parameters.Id = new System.Guid("898ff3f3-50a6-4e65-83b0-17234efa99b3");
            this.m_panel_Parameters.StaticGroup = true;
            this.m_panel_RegressionType.Id = new System.Guid("d908aa77-797f-4e61-80f4-3d13356377fd");
            this.m_panel_Parameters.Panels.Add(this.m_panel_RegressionType);
            this.m_panel_FactorAnalysisType.Id = new System.Guid("1f44cd4a-2c08-44bf-ad7a-4c43d7906129");
            this.m_panel_Parameters.Panels.Add(this.m_panel_FactorAnalysisType);
            this.m_panel_RiskFactors.Id = new System.Guid("9e482558-4767-45cf-8530-59d60744097e");
            this.m_panel_Parameters.Panels.Add(this.m_panel_RiskFactors);
            this.m_panel_Main.Panels.Add(this.m_panel_Parameters);
            this.m_panel_Content.Id = new System.Guid("8a36d06f-3a68-40ff-9c3a-5fa55b8b01d2");
            this.m_panel_Content.StaticGroup = true;
            this.m_panel_SelectedPortfolio.Id = new System.Guid("45d1c2fb-1455-40cb-984c-b63a40836707");
            this.m_panel_Content.Panels.Add(this.m_panel_SelectedPortfolio);
            this.m_panel_AllPortfolios.Id = new System.Guid("0f71d5ca-6998-47aa-af30-ea53e054e10d");
            this.m_panel_Content.Panels.Add(this.m_panel_AllPortfolios);
            this.m_panel_AllAssets.Id = new System.Guid("c0251d61-ba6b-4d92-917d-f888a03b8bec");
            this.m_panel_Content.Panels.Add(this.m_panel_AllAssets);
            this.m_panel_Main.Panels.Add(this.m_panel_Content);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("9a47ec69-1fa2-4769-86ba-7402e916400e"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(601, 569), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("898ff3f3-50a6-4e65-83b0-17234efa99b3"), new System.Guid("9a47ec69-1fa2-4769-86ba-7402e916400e"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 150, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("d908aa77-797f-4e61-80f4-3d13356377fd"), new System.Guid("898ff3f3-50a6-4e65-83b0-17234efa99b3"), 163, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("1f44cd4a-2c08-44bf-ad7a-4c43d7906129"), new System.Guid("898ff3f3-50a6-4e65-83b0-17234efa99b3"), 146, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("9e482558-4767-45cf-8530-59d60744097e"), new System.Guid("898ff3f3-50a6-4e65-83b0-17234efa99b3"), 284, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("8a36d06f-3a68-40ff-9c3a-5fa55b8b01d2"), new System.Guid("9a47ec69-1fa2-4769-86ba-7402e916400e"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 415, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("45d1c2fb-1455-40cb-984c-b63a40836707"), new System.Guid("8a36d06f-3a68-40ff-9c3a-5fa55b8b01d2"), -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("0f71d5ca-6998-47aa-af30-ea53e054e10d"), new System.Guid("8a36d06f-3a68-40ff-9c3a-5fa55b8b01d2"), -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("c0251d61-ba6b-4d92-917d-f888a03b8bec"), new System.Guid("8a36d06f-3a68-40ff-9c3a-5fa55b8b01d2"), -1, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("9a47ec69-1fa2-4769-86ba-7402e916400e"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("898ff3f3-50a6-4e65-83b0-17234efa99b3"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("d908aa77-797f-4e61-80f4-3d13356377fd"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("1f44cd4a-2c08-44bf-ad7a-4c43d7906129"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("9e482558-4767-45cf-8530-59d60744097e"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("8a36d06f-3a68-40ff-9c3a-5fa55b8b01d2"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("45d1c2fb-1455-40cb-984c-b63a40836707"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("0f71d5ca-6998-47aa-af30-ea53e054e10d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("c0251d61-ba6b-4d92-917d-f888a03b8bec"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Location = new System.Drawing.Point(107, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(601, 569);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            this.m_panel_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(601, 150);
            this.m_panel_Parameters.TabIndex = 4;
            // 
            // m_panel_RegressionType
            // 
            this.m_panel_RegressionType.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RegressionType.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RegressionType.InnerContainer = this.m_panel_RegressionTypeContainer;
            this.m_panel_RegressionType.Location = new System.Drawing.Point(0, 0);
            this.m_panel_RegressionType.Name = "m_panel_RegressionType";
            this.m_panel_RegressionType.Size = new System.Drawing.Size(163, 150);
            this.m_panel_RegressionType.TabIndex = 4;
            this.m_panel_RegressionType.Text = "Regression Type";
            // 
            // m_panel_RegressionTypeContainer
            // 
            this.m_panel_RegressionTypeContainer.Controls.Add(this.m_listBox_RegressionType);
            this.m_panel_RegressionTypeContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_RegressionTypeContainer.Name = "m_panel_RegressionTypeContainer";
            this.m_panel_RegressionTypeContainer.Size = new System.Drawing.Size(161, 126);
            this.m_panel_RegressionTypeContainer.TabIndex = 0;
            // 
            // m_listBox_RegressionType
            // 
            this.m_listBox_RegressionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_RegressionType.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_RegressionType.Name = "m_listBox_RegressionType";
            this.m_listBox_RegressionType.Size = new System.Drawing.Size(161, 126);
            this.m_listBox_RegressionType.TabIndex = 1;
            this.m_listBox_RegressionType.SelectedValueChanged += new System.EventHandler(this.OnRegressionTypeListBoxSelectedValueChanged);
            // 
            // m_panel_FactorAnalysisType
            // 
            this.m_panel_FactorAnalysisType.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_FactorAnalysisType.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_FactorAnalysisType.InnerContainer = this.m_panel_FactorAnalysisTypeContainer;
            this.m_panel_FactorAnalysisType.Location = new System.Drawing.Point(167, 0);
            this.m_panel_FactorAnalysisType.Name = "m_panel_FactorAnalysisType";
            this.m_panel_FactorAnalysisType.Size = new System.Drawing.Size(146, 150);
            this.m_panel_FactorAnalysisType.TabIndex = 4;
            this.m_panel_FactorAnalysisType.Text = "Factor Analysis Type";
            // 
            // m_panel_FactorAnalysisTypeContainer
            // 
            this.m_panel_FactorAnalysisTypeContainer.Controls.Add(this.m_listBox_FactorAnalysisType);
            this.m_panel_FactorAnalysisTypeContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_FactorAnalysisTypeContainer.Name = "m_panel_FactorAnalysisTypeContainer";
            this.m_panel_FactorAnalysisTypeContainer.Size = new System.Drawing.Size(144, 126);
            this.m_panel_FactorAnalysisTypeContainer.TabIndex = 0;
            // 
            // m_listBox_FactorAnalysisType
            // 
            this.m_listBox_FactorAnalysisType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_FactorAnalysisType.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_FactorAnalysisType.Name = "m_listBox_FactorAnalysisType";
            this.m_listBox_FactorAnalysisType.Size = new System.Drawing.Size(144, 126);
            this.m_listBox_FactorAnalysisType.TabIndex = 0;
            this.m_listBox_FactorAnalysisType.SelectedValueChanged += new System.EventHandler(this.OnFactorAnalysisTypeListBoxSelectedValueChanged);
            // 
            // m_panel_RiskFactors
            // 
            this.m_panel_RiskFactors.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RiskFactors.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_RiskFactors.InnerContainer = this.m_panel_RiskFactorsContainer;
            this.m_panel_RiskFactors.Location = new System.Drawing.Point(317, 0);
            this.m_panel_RiskFactors.Name = "m_panel_RiskFactors";
            this.m_panel_RiskFactors.Size = new System.Drawing.Size(284, 150);
            this.m_panel_RiskFactors.TabIndex = 4;
            this.m_panel_RiskFactors.Text = "Risk Factors";
            // 
            // m_panel_RiskFactorsContainer
            // 
            this.m_panel_RiskFactorsContainer.Controls.Add(this.m_grid_RiskFactors);
            this.m_panel_RiskFactorsContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_RiskFactorsContainer.Name = "m_panel_RiskFactorsContainer";
            this.m_panel_RiskFactorsContainer.Size = new System.Drawing.Size(282, 126);
            this.m_panel_RiskFactorsContainer.TabIndex = 0;
            // 
            // m_grid_RiskFactors
            // 
            this.m_grid_RiskFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_RiskFactors.Location = new System.Drawing.Point(0, 0);
            this.m_grid_RiskFactors.MainView = this.m_gridView_RiskFactors;
            this.m_grid_RiskFactors.Name = "m_grid_RiskFactors";
            this.m_grid_RiskFactors.Size = new System.Drawing.Size(282, 126);
            this.m_grid_RiskFactors.TabIndex = 0;
            this.m_grid_RiskFactors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_RiskFactors});
            // 
            // m_gridView_RiskFactors
            // 
            this.m_gridView_RiskFactors.GridControl = this.m_grid_RiskFactors;
            this.m_gridView_RiskFactors.Name = "m_gridView_RiskFactors";
            this.m_gridView_RiskFactors.OptionsView.ShowGroupPanel = false;
            this.m_gridView_RiskFactors.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnRiskFactorsGridViewPopupMenuShowing);
            this.m_gridView_RiskFactors.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnRiskFactorsGridViewCellValueChanged);
            this.m_gridView_RiskFactors.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnRiskFactorsGridViewCellValueChanging);
            // 
            // m_panel_Content
            // 
            this.m_panel_Content.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Content.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.m_panel_Content.Location = new System.Drawing.Point(0, 154);
            this.m_panel_Content.Name = "m_panel_Content";
            this.m_panel_Content.SelectedPanel = this.m_panel_SelectedPortfolio;
            this.m_panel_Content.Size = new System.Drawing.Size(601, 415);
            this.m_panel_Content.TabIndex = 4;
            this.m_panel_Content.Text = "Factor Analysis";
            // 
            // m_panel_SelectedPortfolio
            // 
            this.m_panel_SelectedPortfolio.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.InnerContainer = this.m_panel_SelectedPortfolioContainer;
            this.m_panel_SelectedPortfolio.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolio.Name = "m_panel_SelectedPortfolio";
            this.m_panel_SelectedPortfolio.Size = new System.Drawing.Size(601, 396);
            this.m_panel_SelectedPortfolio.TabIndex = 4;
            this.m_panel_SelectedPortfolio.Text = "Selected Portfolio";
            // 
            // m_panel_SelectedPortfolioContainer
            // 
            this.m_panel_SelectedPortfolioContainer.Controls.Add(this.m_grid_SelectedPortfolio);
            this.m_panel_SelectedPortfolioContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_SelectedPortfolioContainer.Name = "m_panel_SelectedPortfolioContainer";
            this.m_panel_SelectedPortfolioContainer.Size = new System.Drawing.Size(599, 372);
            this.m_panel_SelectedPortfolioContainer.TabIndex = 0;
            // 
            // m_grid_SelectedPortfolio
            // 
            this.m_grid_SelectedPortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_SelectedPortfolio.Location = new System.Drawing.Point(0, 0);
            this.m_grid_SelectedPortfolio.MainView = this.m_gridView_SelectedPortfolio;
            this.m_grid_SelectedPortfolio.Name = "m_grid_SelectedPortfolio";
            this.m_grid_SelectedPortfolio.Size = new System.Drawing.Size(599, 372);
            this.m_grid_SelectedPortfolio.TabIndex = 0;
            this.m_grid_SelectedPortfolio.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_SelectedPortfolio});
            // 
            // m_gridView_SelectedPortfolio
            // 
            this.m_gridView_SelectedPortfolio.GridControl = this.m_grid_SelectedPortfolio;
            this.m_gridView_SelectedPortfolio.Name = "m_gridView_SelectedPortfolio";
            this.m_gridView_SelectedPortfolio.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_SelectedPortfolio.OptionsView.ShowGroupPanel = false;
            this.m_gridView_SelectedPortfolio.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnMasterGridViewCustomDrawCell);
            this.m_gridView_SelectedPortfolio.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnGridViewCustomRowCellEdit);
            this.m_gridView_SelectedPortfolio.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
            // 
            // m_panel_AllPortfolios
            // 
            this.m_panel_AllPortfolios.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllPortfolios.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllPortfolios.InnerContainer = this.m_panel_AllPortfoliosContainer;
            this.m_panel_AllPortfolios.Location = new System.Drawing.Point(0, 0);
            this.m_panel_AllPortfolios.Name = "m_panel_AllPortfolios";
            this.m_panel_AllPortfolios.Size = new System.Drawing.Size(601, 396);
            this.m_panel_AllPortfolios.TabIndex = 4;
            this.m_panel_AllPortfolios.Text = "Portfolios";
            // 
            // m_panel_AllPortfoliosContainer
            // 
            this.m_panel_AllPortfoliosContainer.Controls.Add(this.m_grid_AllPortfolios);
            this.m_panel_AllPortfoliosContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_AllPortfoliosContainer.Name = "m_panel_AllPortfoliosContainer";
            this.m_panel_AllPortfoliosContainer.Size = new System.Drawing.Size(599, 372);
            this.m_panel_AllPortfoliosContainer.TabIndex = 0;
            // 
            // m_grid_AllPortfolios
            // 
            this.m_grid_AllPortfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AllPortfolios.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AllPortfolios.MainView = this.m_gridView_AllPorfolios;
            this.m_grid_AllPortfolios.Name = "m_grid_AllPortfolios";
            this.m_grid_AllPortfolios.Size = new System.Drawing.Size(599, 372);
            this.m_grid_AllPortfolios.TabIndex = 0;
            this.m_grid_AllPortfolios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_AllPorfolios});
            // 
            // m_gridView_AllPorfolios
            // 
            this.m_gridView_AllPorfolios.GridControl = this.m_grid_AllPortfolios;
            this.m_gridView_AllPorfolios.Name = "m_gridView_AllPorfolios";
            this.m_gridView_AllPorfolios.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_AllPorfolios.OptionsView.ShowGroupPanel = false;
            this.m_gridView_AllPorfolios.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnMasterGridViewCustomDrawCell);
            this.m_gridView_AllPorfolios.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnGridViewCustomRowCellEdit);
            this.m_gridView_AllPorfolios.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
            this.m_gridView_AllPorfolios.Click += new System.EventHandler(this.OnAllPorfoliosGridViewClick);
            // 
            // m_panel_AllAssets
            // 
            this.m_panel_AllAssets.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllAssets.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_AllAssets.InnerContainer = this.m_panel_AllAssetsContainer;
            this.m_panel_AllAssets.Location = new System.Drawing.Point(0, 0);
            this.m_panel_AllAssets.Name = "m_panel_AllAssets";
            this.m_panel_AllAssets.Size = new System.Drawing.Size(601, 396);
            this.m_panel_AllAssets.TabIndex = 4;
            this.m_panel_AllAssets.Text = "Assets";
            // 
            // m_panel_AllAssetsContainer
            // 
            this.m_panel_AllAssetsContainer.Controls.Add(this.m_grid_AllAssets);
            this.m_panel_AllAssetsContainer.Location = new System.Drawing.Point(1, 24);
            this.m_panel_AllAssetsContainer.Name = "m_panel_AllAssetsContainer";
            this.m_panel_AllAssetsContainer.Size = new System.Drawing.Size(599, 372);
            this.m_panel_AllAssetsContainer.TabIndex = 0;
            // 
            // m_grid_AllAssets
            // 
            this.m_grid_AllAssets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AllAssets.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AllAssets.MainView = this.m_gridView_AllAssets;
            this.m_grid_AllAssets.Name = "m_grid_AllAssets";
            this.m_grid_AllAssets.Size = new System.Drawing.Size(599, 372);
            this.m_grid_AllAssets.TabIndex = 0;
            this.m_grid_AllAssets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_AllAssets});
            // 
            // m_gridView_AllAssets
            // 
            this.m_gridView_AllAssets.GridControl = this.m_grid_AllAssets;
            this.m_gridView_AllAssets.Name = "m_gridView_AllAssets";
            this.m_gridView_AllAssets.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_AllAssets.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnMasterGridViewCustomDrawCell);
            this.m_gridView_AllAssets.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnGridViewCustomRowCellEdit);
            this.m_gridView_AllAssets.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size(104, 575);
            this.m_panel_LeftNavigation.TabIndex = 5;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(229)))));
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_Portfolios.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_listBox_Portfolios.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(104, 575);
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.SelectedValueChanged += new System.EventHandler(this.OnPortfoliosListBoxSelectedValueChanged);
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.m_barDock_Top);
            this.m_barManager.DockControls.Add(this.m_barDock_Bottom);
            this.m_barManager.DockControls.Add(this.m_barDock_Left);
            this.m_barManager.DockControls.Add(this.m_barDock_Right);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barButton_ExpandVisibleRows,
            this.m_barButton_CollapseVisibleRows,
            this.m_barButton_SelectAllFactors});
            this.m_barManager.MaxItemId = 5;
            // 
            // m_barDock_Top
            // 
            this.m_barDock_Top.CausesValidation = false;
            this.m_barDock_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_barDock_Top.Location = new System.Drawing.Point(0, 0);
            this.m_barDock_Top.Size = new System.Drawing.Size(711, 0);
            // 
            // m_barDock_Bottom
            // 
            this.m_barDock_Bottom.CausesValidation = false;
            this.m_barDock_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_barDock_Bottom.Location = new System.Drawing.Point(0, 575);
            this.m_barDock_Bottom.Size = new System.Drawing.Size(711, 0);
            // 
            // m_barDock_Left
            // 
            this.m_barDock_Left.CausesValidation = false;
            this.m_barDock_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_barDock_Left.Location = new System.Drawing.Point(0, 0);
            this.m_barDock_Left.Size = new System.Drawing.Size(0, 575);
            // 
            // m_barDock_Right
            // 
            this.m_barDock_Right.CausesValidation = false;
            this.m_barDock_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_barDock_Right.Location = new System.Drawing.Point(711, 0);
            this.m_barDock_Right.Size = new System.Drawing.Size(0, 575);
            // 
            // m_barButton_ExpandVisibleRows
            // 
            this.m_barButton_ExpandVisibleRows.Caption = "Expand Visible Rows";
            this.m_barButton_ExpandVisibleRows.Id = 1;
            this.m_barButton_ExpandVisibleRows.Name = "m_barButton_ExpandVisibleRows";
            this.m_barButton_ExpandVisibleRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExpandVisibleRowsBarButtonItemClick);
            // 
            // m_barButton_CollapseVisibleRows
            // 
            this.m_barButton_CollapseVisibleRows.Caption = "Collapse Visible Rows";
            this.m_barButton_CollapseVisibleRows.Id = 3;
            this.m_barButton_CollapseVisibleRows.Name = "m_barButton_CollapseVisibleRows";
            this.m_barButton_CollapseVisibleRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCollapseVisibleRowsBarButtonItemClick);
            // 
            // m_barButton_SelectAllFactors
            // 
            this.m_barButton_SelectAllFactors.Caption = "Select All";
            this.m_barButton_SelectAllFactors.Id = 4;
            this.m_barButton_SelectAllFactors.Name = "m_barButton_SelectAllFactors";
            this.m_barButton_SelectAllFactors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSelectAllFactorsBarButtonItemClick);
            // 
            // FormFactorAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Controls.Add(this.m_barDock_Left);
            this.Controls.Add(this.m_barDock_Right);
            this.Controls.Add(this.m_barDock_Bottom);
            this.Controls.Add(this.m_barDock_Top);
            this.Name = "FormFactorAnalysis";
            this.Size = new System.Drawing.Size(711, 575);
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RegressionType)).EndInit();
            this.m_panel_RegressionType.ResumeLayout(false);
            this.m_panel_RegressionTypeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_RegressionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_FactorAnalysisType)).EndInit();
            this.m_panel_FactorAnalysisType.ResumeLayout(false);
            this.m_panel_FactorAnalysisTypeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_FactorAnalysisType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskFactors)).EndInit();
            this.m_panel_RiskFactors.ResumeLayout(false);
            this.m_panel_RiskFactorsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RiskFactors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RiskFactors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).EndInit();
            this.m_panel_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).EndInit();
            this.m_panel_SelectedPortfolio.ResumeLayout(false);
            this.m_panel_SelectedPortfolioContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_SelectedPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_SelectedPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllPortfolios)).EndInit();
            this.m_panel_AllPortfolios.ResumeLayout(false);
            this.m_panel_AllPortfoliosContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllPortfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllPorfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AllAssets)).EndInit();
            this.m_panel_AllAssets.ResumeLayout(false);
            this.m_panel_AllAssetsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AllAssets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AllAssets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Content;
        private Janus.Windows.UI.Dock.UIPanel m_panel_RegressionType;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RegressionTypeContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_FactorAnalysisType;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_FactorAnalysisTypeContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_RiskFactors;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RiskFactorsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolio;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AllPortfolios;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AllPortfoliosContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AllAssets;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AllAssetsContainer;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_RegressionType;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_FactorAnalysisType;
        private DevExpress.XtraGrid.GridControl m_grid_RiskFactors;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_RiskFactors;
        private DevExpress.XtraGrid.GridControl m_grid_SelectedPortfolio;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_SelectedPortfolio;
        private DevExpress.XtraGrid.GridControl m_grid_AllPortfolios;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AllPorfolios;
        private DevExpress.XtraGrid.GridControl m_grid_AllAssets;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AllAssets;
        private DevExpress.XtraBars.BarDockControl m_barDock_Left;
        private DevExpress.XtraBars.BarDockControl m_barDock_Right;
        private DevExpress.XtraBars.BarDockControl m_barDock_Bottom;
        private DevExpress.XtraBars.BarDockControl m_barDock_Top;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarButtonItem m_barButton_ExpandVisibleRows;
        private DevExpress.XtraBars.BarButtonItem m_barButton_CollapseVisibleRows;
        private DevExpress.XtraBars.BarButtonItem m_barButton_SelectAllFactors;
    }
}
