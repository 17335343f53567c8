namespace ElbeDex
{
    partial class FormPortfolioAttributes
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPortfolioAttributes));
            this.m_chart_PortfolioWeights = new DevExpress.XtraCharts.ChartControl();
            this.m_grid_PortfolioAttributes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_PortfolioAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_grid_PortfolioWeights = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_PortfolioWeights = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_grid_AbsoluteAttributes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AbsoluteAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_grid_AbsoluteAllocations = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AbsoluteAllocations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_grid_RelativeAttributes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_RelativeAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_grid_RelativeAllocations = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_RelativeAllocations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.m_button_CustomizeAttributes = new DevExpress.XtraEditors.SimpleButton();
            this.m_grid_AvailableAttributes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_AvailableAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDisplayed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayedCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_editor_ColAttribute = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.m_barDock_Top = new DevExpress.XtraBars.BarDockControl();
            this.m_barDock_Bottom = new DevExpress.XtraBars.BarDockControl();
            this.m_barDock_Left = new DevExpress.XtraBars.BarDockControl();
            this.m_barDock_Right = new DevExpress.XtraBars.BarDockControl();
            this.m_barButton_PopupCustomizeAttributes = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Attributes = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_AttributesGrid = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AttributesGridContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_DoneButton = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_DoneButtonContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Content = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolio = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolioGrids = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_SelectedPortfolioWeights = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioWeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_SelectedPortfolioAttributes = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioAttributesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_SelectedPortfolioChart = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SelectedPortfolioChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Absolute = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_AbsoluteWeights = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AbsoluteWeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_AbsoluteAttributes = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_AbsoluteAttributesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Relative = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_RelativeWeights = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RelativeWeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_RelativeAttributes = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RelativeAttributesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_PortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AbsoluteAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AbsoluteAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AbsoluteAllocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AbsoluteAllocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RelativeAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RelativeAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RelativeAllocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RelativeAllocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AvailableAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AvailableAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colDisplayedCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_editor_ColAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Attributes)).BeginInit();
            this.m_panel_Attributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AttributesGrid)).BeginInit();
            this.m_panel_AttributesGrid.SuspendLayout();
            this.m_panel_AttributesGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DoneButton)).BeginInit();
            this.m_panel_DoneButton.SuspendLayout();
            this.m_panel_DoneButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).BeginInit();
            this.m_panel_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).BeginInit();
            this.m_panel_SelectedPortfolio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioGrids)).BeginInit();
            this.m_panel_SelectedPortfolioGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioWeights)).BeginInit();
            this.m_panel_SelectedPortfolioWeights.SuspendLayout();
            this.m_panel_SelectedPortfolioWeightsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioAttributes)).BeginInit();
            this.m_panel_SelectedPortfolioAttributes.SuspendLayout();
            this.m_panel_SelectedPortfolioAttributesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioChart)).BeginInit();
            this.m_panel_SelectedPortfolioChart.SuspendLayout();
            this.m_panel_SelectedPortfolioChartContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Absolute)).BeginInit();
            this.m_panel_Absolute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AbsoluteWeights)).BeginInit();
            this.m_panel_AbsoluteWeights.SuspendLayout();
            this.m_panel_AbsoluteWeightsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AbsoluteAttributes)).BeginInit();
            this.m_panel_AbsoluteAttributes.SuspendLayout();
            this.m_panel_AbsoluteAttributesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Relative)).BeginInit();
            this.m_panel_Relative.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RelativeWeights)).BeginInit();
            this.m_panel_RelativeWeights.SuspendLayout();
            this.m_panel_RelativeWeightsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RelativeAttributes)).BeginInit();
            this.m_panel_RelativeAttributes.SuspendLayout();
            this.m_panel_RelativeAttributesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // m_chart_PortfolioWeights
            // 
            this.m_chart_PortfolioWeights.BorderOptions.Visible = false;
            xyDiagram1.AxisX.Label.MaxWidth = 100;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridSpacing = 0.2D;
            xyDiagram1.AxisY.GridSpacingAuto = false;
            xyDiagram1.AxisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            xyDiagram1.AxisY.NumericOptions.Precision = 1;
            xyDiagram1.AxisY.Range.Auto = false;
            xyDiagram1.AxisY.Range.MaxValueSerializable = "1";
            xyDiagram1.AxisY.Range.MinValueSerializable = "0";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Title.Antialiasing = false;
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xyDiagram1.AxisY.Title.Text = "Weight (%)";
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.Rotated = true;
            this.m_chart_PortfolioWeights.Diagram = xyDiagram1;
            this.m_chart_PortfolioWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_chart_PortfolioWeights.Legend.Visible = false;
            this.m_chart_PortfolioWeights.Location = new System.Drawing.Point(0, 0);
            this.m_chart_PortfolioWeights.Name = "m_chart_PortfolioWeights";
            sideBySideBarSeriesLabel1.LineVisible = true;
            sideBySideBarSeriesLabel1.Visible = false;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = "selectedPortfolio";
            sideBySideBarSeriesView1.ColorEach = true;
            series1.View = sideBySideBarSeriesView1;
            this.m_chart_PortfolioWeights.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel2.LineVisible = true;
            this.m_chart_PortfolioWeights.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.m_chart_PortfolioWeights.Size = new System.Drawing.Size(352, 366);
            this.m_chart_PortfolioWeights.TabIndex = 6;
            chartTitle1.Antialiasing = false;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle1.Text = "Portfolio Allocation";
            this.m_chart_PortfolioWeights.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1});
            this.m_chart_PortfolioWeights.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnChartMouseClick);
            // 
            // m_grid_PortfolioAttributes
            // 
            this.m_grid_PortfolioAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_PortfolioAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_PortfolioAttributes.MainView = this.m_gridView_PortfolioAttributes;
            this.m_grid_PortfolioAttributes.Name = "m_grid_PortfolioAttributes";
            this.m_grid_PortfolioAttributes.Size = new System.Drawing.Size(350, 206);
            this.m_grid_PortfolioAttributes.TabIndex = 4;
            this.m_grid_PortfolioAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridView_PortfolioAttributes});
            // 
            // m_gridView_PortfolioAttributes
            // 
            this.m_gridView_PortfolioAttributes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_PortfolioAttributes.GridControl = this.m_grid_PortfolioAttributes;
            this.m_gridView_PortfolioAttributes.Name = "m_gridView_PortfolioAttributes";
            this.m_gridView_PortfolioAttributes.OptionsView.ShowGroupPanel = false;
            this.m_gridView_PortfolioAttributes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_PortfolioAttributes_OnPopupMenuShowing);
            // 
            // m_grid_PortfolioWeights
            // 
            this.m_grid_PortfolioWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_PortfolioWeights.Location = new System.Drawing.Point(0, 0);
            this.m_grid_PortfolioWeights.MainView = this.m_gridView_PortfolioWeights;
            this.m_grid_PortfolioWeights.Name = "m_grid_PortfolioWeights";
            this.m_grid_PortfolioWeights.Size = new System.Drawing.Size(350, 157);
            this.m_grid_PortfolioWeights.TabIndex = 5;
            this.m_grid_PortfolioWeights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridView_PortfolioWeights});
            this.m_grid_PortfolioWeights.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
            // 
            // m_gridView_PortfolioWeights
            // 
            this.m_gridView_PortfolioWeights.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_PortfolioWeights.GridControl = this.m_grid_PortfolioWeights;
            this.m_gridView_PortfolioWeights.Name = "m_gridView_PortfolioWeights";
            this.m_gridView_PortfolioWeights.OptionsView.ShowGroupPanel = false;
            // 
            // m_grid_AbsoluteAttributes
            // 
            this.m_grid_AbsoluteAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AbsoluteAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AbsoluteAttributes.MainView = this.m_gridView_AbsoluteAttributes;
            this.m_grid_AbsoluteAttributes.Name = "m_grid_AbsoluteAttributes";
            this.m_grid_AbsoluteAttributes.Size = new System.Drawing.Size(706, 214);
            this.m_grid_AbsoluteAttributes.TabIndex = 5;
            this.m_grid_AbsoluteAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridView_AbsoluteAttributes});
            this.m_grid_AbsoluteAttributes.Click += new System.EventHandler(this.OnGridClickSetSelectedPortfolioId);
            // 
            // m_gridView_AbsoluteAttributes
            // 
            this.m_gridView_AbsoluteAttributes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_AbsoluteAttributes.GridControl = this.m_grid_AbsoluteAttributes;
            this.m_gridView_AbsoluteAttributes.Name = "m_gridView_AbsoluteAttributes";
            this.m_gridView_AbsoluteAttributes.OptionsView.ColumnAutoWidth = false;
            this.m_gridView_AbsoluteAttributes.OptionsView.ShowGroupPanel = false;
            this.m_gridView_AbsoluteAttributes.LeftCoordChanged += new System.EventHandler(this.m_gridView_AbsoluteAttributes_OnLeftCoordChanged);
            this.m_gridView_AbsoluteAttributes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_PortfolioAttributes_OnPopupMenuShowing);
            // 
            // m_grid_AbsoluteAllocations
            // 
            this.m_grid_AbsoluteAllocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AbsoluteAllocations.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AbsoluteAllocations.MainView = this.m_gridView_AbsoluteAllocations;
            this.m_grid_AbsoluteAllocations.Name = "m_grid_AbsoluteAllocations";
            this.m_grid_AbsoluteAllocations.Size = new System.Drawing.Size(706, 149);
            this.m_grid_AbsoluteAllocations.TabIndex = 4;
            this.m_grid_AbsoluteAllocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridView_AbsoluteAllocations});
            this.m_grid_AbsoluteAllocations.Click += new System.EventHandler(this.OnGridClickSetSelectedPortfolioId);
            this.m_grid_AbsoluteAllocations.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
            // 
            // m_gridView_AbsoluteAllocations
            // 
            this.m_gridView_AbsoluteAllocations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_AbsoluteAllocations.GridControl = this.m_grid_AbsoluteAllocations;
            this.m_gridView_AbsoluteAllocations.Name = "m_gridView_AbsoluteAllocations";
            this.m_gridView_AbsoluteAllocations.OptionsView.ColumnAutoWidth = false;
            this.m_gridView_AbsoluteAllocations.OptionsView.ShowGroupPanel = false;
            this.m_gridView_AbsoluteAllocations.LeftCoordChanged += new System.EventHandler(this.m_gridView_AbsoluteAllocations_OnLeftCoordChanged);
            // 
            // m_grid_RelativeAttributes
            // 
            this.m_grid_RelativeAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_RelativeAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_RelativeAttributes.MainView = this.m_gridView_RelativeAttributes;
            this.m_grid_RelativeAttributes.Name = "m_grid_RelativeAttributes";
            this.m_grid_RelativeAttributes.Size = new System.Drawing.Size(706, 182);
            this.m_grid_RelativeAttributes.TabIndex = 7;
            this.m_grid_RelativeAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridView_RelativeAttributes});
            this.m_grid_RelativeAttributes.Visible = false;
            this.m_grid_RelativeAttributes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
            // 
            // m_gridView_RelativeAttributes
            // 
            this.m_gridView_RelativeAttributes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_RelativeAttributes.GridControl = this.m_grid_RelativeAttributes;
            this.m_gridView_RelativeAttributes.Name = "m_gridView_RelativeAttributes";
            this.m_gridView_RelativeAttributes.OptionsView.ColumnAutoWidth = false;
            this.m_gridView_RelativeAttributes.OptionsView.ShowGroupPanel = false;
            this.m_gridView_RelativeAttributes.LeftCoordChanged += new System.EventHandler(this.m_gridView_RelativeAttributes_OnLeftCoordChanged);
            this.m_gridView_RelativeAttributes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_PortfolioAttributes_OnPopupMenuShowing);
            // 
            // m_grid_RelativeAllocations
            // 
            this.m_grid_RelativeAllocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_RelativeAllocations.Location = new System.Drawing.Point(0, 0);
            this.m_grid_RelativeAllocations.MainView = this.m_gridView_RelativeAllocations;
            this.m_grid_RelativeAllocations.Name = "m_grid_RelativeAllocations";
            this.m_grid_RelativeAllocations.Size = new System.Drawing.Size(706, 183);
            this.m_grid_RelativeAllocations.TabIndex = 6;
            this.m_grid_RelativeAllocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridView_RelativeAllocations});
            this.m_grid_RelativeAllocations.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DoOnGridMouseClick);
            // 
            // m_gridView_RelativeAllocations
            // 
            this.m_gridView_RelativeAllocations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_RelativeAllocations.GridControl = this.m_grid_RelativeAllocations;
            this.m_gridView_RelativeAllocations.Name = "m_gridView_RelativeAllocations";
            this.m_gridView_RelativeAllocations.OptionsView.ColumnAutoWidth = false;
            this.m_gridView_RelativeAllocations.OptionsView.ShowGroupPanel = false;
            this.m_gridView_RelativeAllocations.LeftCoordChanged += new System.EventHandler(this.m_gridView_RelativeAllocations_OnLeftCoordChanged);
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(229)))));
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Location = new System.Drawing.Point(2, 2);
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(140, 717);
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.SelectedValueChanged += new System.EventHandler(this.m_listBox_Portfolios_OnSelectedValueChanged);
            this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listBox_Portfolios_MouseClick);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup3.Size = new System.Drawing.Size(653, 696);
            this.layoutControlGroup3.Text = "layoutControlGroup2";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // m_button_CustomizeAttributes
            // 
            this.m_button_CustomizeAttributes.AllowFocus = false;
            this.m_button_CustomizeAttributes.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_CustomizeAttributes.Image = ((System.Drawing.Image)(resources.GetObject("m_button_CustomizeAttributes.Image")));
            this.m_button_CustomizeAttributes.Location = new System.Drawing.Point(633, 0);
            this.m_button_CustomizeAttributes.Margin = new System.Windows.Forms.Padding(5);
            this.m_button_CustomizeAttributes.Name = "m_button_CustomizeAttributes";
            this.m_button_CustomizeAttributes.Padding = new System.Windows.Forms.Padding(5);
            this.m_button_CustomizeAttributes.Size = new System.Drawing.Size(75, 30);
            this.m_button_CustomizeAttributes.TabIndex = 8;
            this.m_button_CustomizeAttributes.Text = "Done";
            this.m_button_CustomizeAttributes.Click += new System.EventHandler(this.m_button_CustomizeAttributes_OnClick);
            this.m_button_CustomizeAttributes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_button_CustomizeAttributes_MouseClick);
            // 
            // m_grid_AvailableAttributes
            // 
            this.m_grid_AvailableAttributes.AllowDrop = true;
            this.m_grid_AvailableAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_AvailableAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_AvailableAttributes.MainView = this.m_gridView_AvailableAttributes;
            this.m_grid_AvailableAttributes.Name = "m_grid_AvailableAttributes";
            this.m_grid_AvailableAttributes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.m_editor_ColAttribute,
        this.colDisplayedCheckEdit});
            this.m_grid_AvailableAttributes.Size = new System.Drawing.Size(706, 242);
            this.m_grid_AvailableAttributes.TabIndex = 5;
            this.m_grid_AvailableAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridView_AvailableAttributes});
            this.m_grid_AvailableAttributes.DragDrop += new System.Windows.Forms.DragEventHandler(this.DoOnGridDragDrop);
            this.m_grid_AvailableAttributes.DragOver += new System.Windows.Forms.DragEventHandler(this.DoOnGridDragOver);
            // 
            // m_gridView_AvailableAttributes
            // 
            this.m_gridView_AvailableAttributes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_AvailableAttributes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colDisplayed,
        this.colAttribute,
        this.colOrder});
            this.m_gridView_AvailableAttributes.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.m_gridView_AvailableAttributes.GridControl = this.m_grid_AvailableAttributes;
            this.m_gridView_AvailableAttributes.Name = "m_gridView_AvailableAttributes";
            this.m_gridView_AvailableAttributes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_gridView_AvailableAttributes.OptionsView.EnableAppearanceEvenRow = true;
            this.m_gridView_AvailableAttributes.OptionsView.ShowColumnHeaders = false;
            this.m_gridView_AvailableAttributes.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_gridView_AvailableAttributes.OptionsView.ShowGroupPanel = false;
            this.m_gridView_AvailableAttributes.OptionsView.ShowHorzLines = false;
            this.m_gridView_AvailableAttributes.OptionsView.ShowIndicator = false;
            this.m_gridView_AvailableAttributes.OptionsView.ShowVertLines = false;
            this.m_gridView_AvailableAttributes.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.m_gridView_AvailableAttributes_CellValueChanging);
            this.m_gridView_AvailableAttributes.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.m_gridView_AvailableAttributes_OnCustomColumnDisplayText);
            this.m_gridView_AvailableAttributes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DoOnGridViewMouseDown);
            this.m_gridView_AvailableAttributes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DoOnGridViewMouseMove);
            // 
            // colDisplayed
            // 
            this.colDisplayed.Caption = " ";
            this.colDisplayed.ColumnEdit = this.colDisplayedCheckEdit;
            this.colDisplayed.FieldName = "Displayed";
            this.colDisplayed.Name = "colDisplayed";
            this.colDisplayed.OptionsColumn.FixedWidth = true;
            this.colDisplayed.Visible = true;
            this.colDisplayed.VisibleIndex = 0;
            this.colDisplayed.Width = 30;
            // 
            // colDisplayedCheckEdit
            // 
            this.colDisplayedCheckEdit.AutoHeight = false;
            this.colDisplayedCheckEdit.Name = "colDisplayedCheckEdit";
            // 
            // colAttribute
            // 
            this.colAttribute.AppearanceCell.Options.UseTextOptions = true;
            this.colAttribute.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAttribute.ColumnEdit = this.m_editor_ColAttribute;
            this.colAttribute.FieldName = "Attribute";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.OptionsColumn.AllowEdit = false;
            this.colAttribute.Visible = true;
            this.colAttribute.VisibleIndex = 1;
            this.colAttribute.Width = 676;
            // 
            // m_editor_ColAttribute
            // 
            this.m_editor_ColAttribute.AutoHeight = false;
            this.m_editor_ColAttribute.Name = "m_editor_ColAttribute";
            this.m_editor_ColAttribute.ReadOnly = true;
            // 
            // colOrder
            // 
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size(144, 721);
            this.m_panel_LeftNavigation.TabIndex = 4;
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.m_barDock_Top);
            this.m_barManager.DockControls.Add(this.m_barDock_Bottom);
            this.m_barManager.DockControls.Add(this.m_barDock_Left);
            this.m_barManager.DockControls.Add(this.m_barDock_Right);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.m_barButton_PopupCustomizeAttributes});
            this.m_barManager.MaxItemId = 1;
            // 
            // m_barDock_Top
            // 
            this.m_barDock_Top.CausesValidation = false;
            this.m_barDock_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_barDock_Top.Location = new System.Drawing.Point(0, 0);
            this.m_barDock_Top.Size = new System.Drawing.Size(858, 0);
            // 
            // m_barDock_Bottom
            // 
            this.m_barDock_Bottom.CausesValidation = false;
            this.m_barDock_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_barDock_Bottom.Location = new System.Drawing.Point(0, 721);
            this.m_barDock_Bottom.Size = new System.Drawing.Size(858, 0);
            // 
            // m_barDock_Left
            // 
            this.m_barDock_Left.CausesValidation = false;
            this.m_barDock_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_barDock_Left.Location = new System.Drawing.Point(0, 0);
            this.m_barDock_Left.Size = new System.Drawing.Size(0, 721);
            // 
            // m_barDock_Right
            // 
            this.m_barDock_Right.CausesValidation = false;
            this.m_barDock_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_barDock_Right.Location = new System.Drawing.Point(858, 0);
            this.m_barDock_Right.Size = new System.Drawing.Size(0, 721);
            // 
            // m_barButton_PopupCustomizeAttributes
            // 
            this.m_barButton_PopupCustomizeAttributes.Caption = "Customize Displayed Attributes";
            this.m_barButton_PopupCustomizeAttributes.Glyph = ((System.Drawing.Image)(resources.GetObject("m_barButton_PopupCustomizeAttributes.Glyph")));
            this.m_barButton_PopupCustomizeAttributes.Id = 0;
            this.m_barButton_PopupCustomizeAttributes.Name = "m_barButton_PopupCustomizeAttributes";
            this.m_barButton_PopupCustomizeAttributes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_barButton_PopupCustomizeAttributes_OnItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.m_barButton_PopupCustomizeAttributes)});
            this.popupMenu.Manager = this.m_barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.m_panel_Main.Id = new System.Guid("a6fa85b4-5f15-4c74-a991-f44f3a0f1abb");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Attributes.Id = new System.Guid("c0377e9f-d4e8-484f-88a2-b59a286e7b4e");
            this.m_panel_Attributes.StaticGroup = true;
            this.m_panel_AttributesGrid.Id = new System.Guid("381c1d68-38eb-4859-891b-f747f8625762");
            this.m_panel_Attributes.Panels.Add(this.m_panel_AttributesGrid);
            this.m_panel_DoneButton.Id = new System.Guid("0cc4ff77-0ee8-43e6-aa5c-c444c0bbc99f");
            this.m_panel_Attributes.Panels.Add(this.m_panel_DoneButton);
            this.m_panel_Main.Panels.Add(this.m_panel_Attributes);
            this.m_panel_Content.Id = new System.Guid("1201ede2-a998-45c0-a6bf-a3b9eb424f89");
            this.m_panel_Content.StaticGroup = true;
            this.m_panel_SelectedPortfolio.Id = new System.Guid("86c9658e-a900-41c6-baca-b43044a63598");
            this.m_panel_SelectedPortfolio.StaticGroup = true;
            this.m_panel_SelectedPortfolioGrids.Id = new System.Guid("060ec4d0-897a-4fe0-8cac-ef21aabd4b9f");
            this.m_panel_SelectedPortfolioGrids.StaticGroup = true;
            this.m_panel_SelectedPortfolioWeights.Id = new System.Guid("ec5bdd17-4bdc-4a3a-a8ec-fcc4a5e22542");
            this.m_panel_SelectedPortfolioGrids.Panels.Add(this.m_panel_SelectedPortfolioWeights);
            this.m_panel_SelectedPortfolioAttributes.Id = new System.Guid("623dd721-0195-4188-8a01-ea27550ceb59");
            this.m_panel_SelectedPortfolioGrids.Panels.Add(this.m_panel_SelectedPortfolioAttributes);
            this.m_panel_SelectedPortfolio.Panels.Add(this.m_panel_SelectedPortfolioGrids);
            this.m_panel_SelectedPortfolioChart.Id = new System.Guid("41efcf1a-f74d-41a0-b2a1-da06346ffc62");
            this.m_panel_SelectedPortfolio.Panels.Add(this.m_panel_SelectedPortfolioChart);
            this.m_panel_Content.Panels.Add(this.m_panel_SelectedPortfolio);
            this.m_panel_Absolute.Id = new System.Guid("07aefb52-f656-409b-96d7-27d04e25625c");
            this.m_panel_Absolute.StaticGroup = true;
            this.m_panel_AbsoluteWeights.Id = new System.Guid("0f0fe964-ee25-414a-8527-f11e50a1619d");
            this.m_panel_Absolute.Panels.Add(this.m_panel_AbsoluteWeights);
            this.m_panel_AbsoluteAttributes.Id = new System.Guid("565837f8-8fdd-417a-8747-bcd77fa25b40");
            this.m_panel_Absolute.Panels.Add(this.m_panel_AbsoluteAttributes);
            this.m_panel_Content.Panels.Add(this.m_panel_Absolute);
            this.m_panel_Relative.Id = new System.Guid("94f9e1d8-49fc-4393-b36b-df53d695e818");
            this.m_panel_Relative.StaticGroup = true;
            this.m_panel_RelativeWeights.Id = new System.Guid("ea25ec64-5ead-44c8-861c-0dec25abee9b");
            this.m_panel_Relative.Panels.Add(this.m_panel_RelativeWeights);
            this.m_panel_RelativeAttributes.Id = new System.Guid("b698696b-5cd3-40ec-b96a-5745f30c4ccb");
            this.m_panel_Relative.Panels.Add(this.m_panel_RelativeAttributes);
            this.m_panel_Content.Panels.Add(this.m_panel_Relative);
            this.m_panel_Main.Panels.Add(this.m_panel_Content);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("a6fa85b4-5f15-4c74-a991-f44f3a0f1abb"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(708, 715), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("c0377e9f-d4e8-484f-88a2-b59a286e7b4e"), new System.Guid("a6fa85b4-5f15-4c74-a991-f44f3a0f1abb"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 300, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("381c1d68-38eb-4859-891b-f747f8625762"), new System.Guid("c0377e9f-d4e8-484f-88a2-b59a286e7b4e"), 244, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("0cc4ff77-0ee8-43e6-aa5c-c444c0bbc99f"), new System.Guid("c0377e9f-d4e8-484f-88a2-b59a286e7b4e"), 30, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("1201ede2-a998-45c0-a6bf-a3b9eb424f89"), new System.Guid("a6fa85b4-5f15-4c74-a991-f44f3a0f1abb"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 411, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("86c9658e-a900-41c6-baca-b43044a63598"), new System.Guid("1201ede2-a998-45c0-a6bf-a3b9eb424f89"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("060ec4d0-897a-4fe0-8cac-ef21aabd4b9f"), new System.Guid("86c9658e-a900-41c6-baca-b43044a63598"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 196, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("ec5bdd17-4bdc-4a3a-a8ec-fcc4a5e22542"), new System.Guid("060ec4d0-897a-4fe0-8cac-ef21aabd4b9f"), 206, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("623dd721-0195-4188-8a01-ea27550ceb59"), new System.Guid("060ec4d0-897a-4fe0-8cac-ef21aabd4b9f"), 157, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("41efcf1a-f74d-41a0-b2a1-da06346ffc62"), new System.Guid("86c9658e-a900-41c6-baca-b43044a63598"), 196, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("07aefb52-f656-409b-96d7-27d04e25625c"), new System.Guid("1201ede2-a998-45c0-a6bf-a3b9eb424f89"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("0f0fe964-ee25-414a-8527-f11e50a1619d"), new System.Guid("07aefb52-f656-409b-96d7-27d04e25625c"), 150, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("565837f8-8fdd-417a-8747-bcd77fa25b40"), new System.Guid("07aefb52-f656-409b-96d7-27d04e25625c"), 215, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("94f9e1d8-49fc-4393-b36b-df53d695e818"), new System.Guid("1201ede2-a998-45c0-a6bf-a3b9eb424f89"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, -1, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("ea25ec64-5ead-44c8-861c-0dec25abee9b"), new System.Guid("94f9e1d8-49fc-4393-b36b-df53d695e818"), 237, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("b698696b-5cd3-40ec-b96a-5745f30c4ccb"), new System.Guid("94f9e1d8-49fc-4393-b36b-df53d695e818"), 237, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("a6fa85b4-5f15-4c74-a991-f44f3a0f1abb"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("c0377e9f-d4e8-484f-88a2-b59a286e7b4e"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("381c1d68-38eb-4859-891b-f747f8625762"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("0cc4ff77-0ee8-43e6-aa5c-c444c0bbc99f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("1201ede2-a998-45c0-a6bf-a3b9eb424f89"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("86c9658e-a900-41c6-baca-b43044a63598"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("060ec4d0-897a-4fe0-8cac-ef21aabd4b9f"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("ec5bdd17-4bdc-4a3a-a8ec-fcc4a5e22542"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("623dd721-0195-4188-8a01-ea27550ceb59"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("41efcf1a-f74d-41a0-b2a1-da06346ffc62"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("07aefb52-f656-409b-96d7-27d04e25625c"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("0f0fe964-ee25-414a-8527-f11e50a1619d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("565837f8-8fdd-417a-8747-bcd77fa25b40"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("94f9e1d8-49fc-4393-b36b-df53d695e818"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("ea25ec64-5ead-44c8-861c-0dec25abee9b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("b698696b-5cd3-40ec-b96a-5745f30c4ccb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Location = new System.Drawing.Point(147, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(708, 715);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_Attributes
            // 
            this.m_panel_Attributes.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Attributes.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Attributes.Name = "m_panel_Attributes";
            this.m_panel_Attributes.Size = new System.Drawing.Size(708, 300);
            this.m_panel_Attributes.TabIndex = 4;
            this.m_panel_Attributes.Text = "Customize Displayed Portfolio Attributes";
            // 
            // m_panel_AttributesGrid
            // 
            this.m_panel_AttributesGrid.InnerContainer = this.m_panel_AttributesGridContainer;
            this.m_panel_AttributesGrid.Location = new System.Drawing.Point(0, 22);
            this.m_panel_AttributesGrid.Name = "m_panel_AttributesGrid";
            this.m_panel_AttributesGrid.Size = new System.Drawing.Size(708, 244);
            this.m_panel_AttributesGrid.TabIndex = 4;
            // 
            // m_panel_AttributesGridContainer
            // 
            this.m_panel_AttributesGridContainer.Controls.Add(this.m_grid_AvailableAttributes);
            this.m_panel_AttributesGridContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_AttributesGridContainer.Name = "m_panel_AttributesGridContainer";
            this.m_panel_AttributesGridContainer.Size = new System.Drawing.Size(706, 242);
            this.m_panel_AttributesGridContainer.TabIndex = 0;
            // 
            // m_panel_DoneButton
            // 
            this.m_panel_DoneButton.BackColor = System.Drawing.Color.White;
            this.m_panel_DoneButton.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_DoneButton.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
            this.m_panel_DoneButton.InnerContainer = this.m_panel_DoneButtonContainer;
            this.m_panel_DoneButton.Location = new System.Drawing.Point(0, 270);
            this.m_panel_DoneButton.MinimumSize = new System.Drawing.Size(500, 30);
            this.m_panel_DoneButton.Name = "m_panel_DoneButton";
            this.m_panel_DoneButton.Size = new System.Drawing.Size(708, 30);
            this.m_panel_DoneButton.TabIndex = 4;
            // 
            // m_panel_DoneButtonContainer
            // 
            this.m_panel_DoneButtonContainer.BackColor = System.Drawing.Color.White;
            this.m_panel_DoneButtonContainer.Controls.Add(this.m_button_CustomizeAttributes);
            this.m_panel_DoneButtonContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_DoneButtonContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_DoneButtonContainer.Name = "m_panel_DoneButtonContainer";
            this.m_panel_DoneButtonContainer.Size = new System.Drawing.Size(708, 30);
            this.m_panel_DoneButtonContainer.TabIndex = 0;
            // 
            // m_panel_Content
            // 
            this.m_panel_Content.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.m_panel_Content.Location = new System.Drawing.Point(0, 304);
            this.m_panel_Content.Name = "m_panel_Content";
            this.m_panel_Content.SelectedPanel = this.m_panel_SelectedPortfolio;
            this.m_panel_Content.Size = new System.Drawing.Size(708, 411);
            this.m_panel_Content.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolio
            // 
            this.m_panel_SelectedPortfolio.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolio.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_SelectedPortfolio.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolio.Name = "m_panel_SelectedPortfolio";
            this.m_panel_SelectedPortfolio.Size = new System.Drawing.Size(708, 392);
            this.m_panel_SelectedPortfolio.SplitterSize = 2;
            this.m_panel_SelectedPortfolio.TabIndex = 4;
            this.m_panel_SelectedPortfolio.Text = "Selected Portfolio";
            // 
            // m_panel_SelectedPortfolioGrids
            // 
            this.m_panel_SelectedPortfolioGrids.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolioGrids.Location = new System.Drawing.Point(1, 24);
            this.m_panel_SelectedPortfolioGrids.Name = "m_panel_SelectedPortfolioGrids";
            this.m_panel_SelectedPortfolioGrids.Size = new System.Drawing.Size(352, 367);
            this.m_panel_SelectedPortfolioGrids.SplitterSize = 2;
            this.m_panel_SelectedPortfolioGrids.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioWeights
            // 
            this.m_panel_SelectedPortfolioWeights.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPortfolioWeights.InnerContainer = this.m_panel_SelectedPortfolioWeightsContainer;
            this.m_panel_SelectedPortfolioWeights.Location = new System.Drawing.Point(1, 1);
            this.m_panel_SelectedPortfolioWeights.Name = "m_panel_SelectedPortfolioWeights";
            this.m_panel_SelectedPortfolioWeights.Size = new System.Drawing.Size(350, 206);
            this.m_panel_SelectedPortfolioWeights.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioWeightsContainer
            // 
            this.m_panel_SelectedPortfolioWeightsContainer.Controls.Add(this.m_grid_PortfolioAttributes);
            this.m_panel_SelectedPortfolioWeightsContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolioWeightsContainer.Name = "m_panel_SelectedPortfolioWeightsContainer";
            this.m_panel_SelectedPortfolioWeightsContainer.Size = new System.Drawing.Size(350, 206);
            this.m_panel_SelectedPortfolioWeightsContainer.TabIndex = 0;
            // 
            // m_panel_SelectedPortfolioAttributes
            // 
            this.m_panel_SelectedPortfolioAttributes.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SelectedPortfolioAttributes.InnerContainer = this.m_panel_SelectedPortfolioAttributesContainer;
            this.m_panel_SelectedPortfolioAttributes.Location = new System.Drawing.Point(1, 209);
            this.m_panel_SelectedPortfolioAttributes.Name = "m_panel_SelectedPortfolioAttributes";
            this.m_panel_SelectedPortfolioAttributes.Size = new System.Drawing.Size(350, 157);
            this.m_panel_SelectedPortfolioAttributes.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioAttributesContainer
            // 
            this.m_panel_SelectedPortfolioAttributesContainer.Controls.Add(this.m_grid_PortfolioWeights);
            this.m_panel_SelectedPortfolioAttributesContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SelectedPortfolioAttributesContainer.Name = "m_panel_SelectedPortfolioAttributesContainer";
            this.m_panel_SelectedPortfolioAttributesContainer.Size = new System.Drawing.Size(350, 157);
            this.m_panel_SelectedPortfolioAttributesContainer.TabIndex = 0;
            // 
            // m_panel_SelectedPortfolioChart
            // 
            this.m_panel_SelectedPortfolioChart.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SelectedPortfolioChart.InnerContainer = this.m_panel_SelectedPortfolioChartContainer;
            this.m_panel_SelectedPortfolioChart.Location = new System.Drawing.Point(355, 24);
            this.m_panel_SelectedPortfolioChart.Name = "m_panel_SelectedPortfolioChart";
            this.m_panel_SelectedPortfolioChart.Size = new System.Drawing.Size(352, 367);
            this.m_panel_SelectedPortfolioChart.TabIndex = 4;
            // 
            // m_panel_SelectedPortfolioChartContainer
            // 
            this.m_panel_SelectedPortfolioChartContainer.Controls.Add(this.m_chart_PortfolioWeights);
            this.m_panel_SelectedPortfolioChartContainer.Location = new System.Drawing.Point(0, 1);
            this.m_panel_SelectedPortfolioChartContainer.Name = "m_panel_SelectedPortfolioChartContainer";
            this.m_panel_SelectedPortfolioChartContainer.Size = new System.Drawing.Size(352, 366);
            this.m_panel_SelectedPortfolioChartContainer.TabIndex = 0;
            // 
            // m_panel_Absolute
            // 
            this.m_panel_Absolute.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Absolute.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Absolute.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Absolute.Name = "m_panel_Absolute";
            this.m_panel_Absolute.Size = new System.Drawing.Size(708, 392);
            this.m_panel_Absolute.SplitterSize = 2;
            this.m_panel_Absolute.TabIndex = 4;
            this.m_panel_Absolute.Text = "All Portfolios";
            // 
            // m_panel_AbsoluteWeights
            // 
            this.m_panel_AbsoluteWeights.InnerContainer = this.m_panel_AbsoluteWeightsContainer;
            this.m_panel_AbsoluteWeights.Location = new System.Drawing.Point(1, 24);
            this.m_panel_AbsoluteWeights.Name = "m_panel_AbsoluteWeights";
            this.m_panel_AbsoluteWeights.Size = new System.Drawing.Size(706, 150);
            this.m_panel_AbsoluteWeights.TabIndex = 4;
            // 
            // m_panel_AbsoluteWeightsContainer
            // 
            this.m_panel_AbsoluteWeightsContainer.Controls.Add(this.m_grid_AbsoluteAllocations);
            this.m_panel_AbsoluteWeightsContainer.Location = new System.Drawing.Point(0, 1);
            this.m_panel_AbsoluteWeightsContainer.Name = "m_panel_AbsoluteWeightsContainer";
            this.m_panel_AbsoluteWeightsContainer.Size = new System.Drawing.Size(706, 149);
            this.m_panel_AbsoluteWeightsContainer.TabIndex = 0;
            // 
            // m_panel_AbsoluteAttributes
            // 
            this.m_panel_AbsoluteAttributes.InnerContainer = this.m_panel_AbsoluteAttributesContainer;
            this.m_panel_AbsoluteAttributes.Location = new System.Drawing.Point(1, 176);
            this.m_panel_AbsoluteAttributes.Name = "m_panel_AbsoluteAttributes";
            this.m_panel_AbsoluteAttributes.Size = new System.Drawing.Size(706, 215);
            this.m_panel_AbsoluteAttributes.TabIndex = 4;
            // 
            // m_panel_AbsoluteAttributesContainer
            // 
            this.m_panel_AbsoluteAttributesContainer.Controls.Add(this.m_grid_AbsoluteAttributes);
            this.m_panel_AbsoluteAttributesContainer.Location = new System.Drawing.Point(0, 1);
            this.m_panel_AbsoluteAttributesContainer.Name = "m_panel_AbsoluteAttributesContainer";
            this.m_panel_AbsoluteAttributesContainer.Size = new System.Drawing.Size(706, 214);
            this.m_panel_AbsoluteAttributesContainer.TabIndex = 0;
            // 
            // m_panel_Relative
            // 
            this.m_panel_Relative.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Relative.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Relative.Closed = true;
            this.m_panel_Relative.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Relative.Name = "m_panel_Relative";
            this.m_panel_Relative.Size = new System.Drawing.Size(708, 392);
            this.m_panel_Relative.SplitterSize = 2;
            this.m_panel_Relative.TabIndex = 4;
            this.m_panel_Relative.Text = "Relative";
            // 
            // m_panel_RelativeWeights
            // 
            this.m_panel_RelativeWeights.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_RelativeWeights.InnerContainer = this.m_panel_RelativeWeightsContainer;
            this.m_panel_RelativeWeights.Location = new System.Drawing.Point(1, 24);
            this.m_panel_RelativeWeights.Name = "m_panel_RelativeWeights";
            this.m_panel_RelativeWeights.Size = new System.Drawing.Size(706, 183);
            this.m_panel_RelativeWeights.TabIndex = 4;
            // 
            // m_panel_RelativeWeightsContainer
            // 
            this.m_panel_RelativeWeightsContainer.Controls.Add(this.m_grid_RelativeAllocations);
            this.m_panel_RelativeWeightsContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_RelativeWeightsContainer.Name = "m_panel_RelativeWeightsContainer";
            this.m_panel_RelativeWeightsContainer.Size = new System.Drawing.Size(706, 183);
            this.m_panel_RelativeWeightsContainer.TabIndex = 0;
            // 
            // m_panel_RelativeAttributes
            // 
            this.m_panel_RelativeAttributes.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_RelativeAttributes.InnerContainer = this.m_panel_RelativeAttributesContainer;
            this.m_panel_RelativeAttributes.Location = new System.Drawing.Point(1, 209);
            this.m_panel_RelativeAttributes.Name = "m_panel_RelativeAttributes";
            this.m_panel_RelativeAttributes.Size = new System.Drawing.Size(706, 182);
            this.m_panel_RelativeAttributes.TabIndex = 4;
            // 
            // m_panel_RelativeAttributesContainer
            // 
            this.m_panel_RelativeAttributesContainer.Controls.Add(this.m_grid_RelativeAttributes);
            this.m_panel_RelativeAttributesContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_RelativeAttributesContainer.Name = "m_panel_RelativeAttributesContainer";
            this.m_panel_RelativeAttributesContainer.Size = new System.Drawing.Size(706, 182);
            this.m_panel_RelativeAttributesContainer.TabIndex = 0;
            // 
            // m_imageCollection
            // 
            this.m_imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imageCollection.ImageStream")));
            this.m_imageCollection.Images.SetKeyName(0, "Drafts_16x16.png");
            this.m_imageCollection.Images.SetKeyName(1, "customize.png");
            // 
            // FormPortfolioAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Controls.Add(this.m_barDock_Left);
            this.Controls.Add(this.m_barDock_Right);
            this.Controls.Add(this.m_barDock_Bottom);
            this.Controls.Add(this.m_barDock_Top);
            this.Name = "FormPortfolioAttributes";
            this.Size = new System.Drawing.Size(858, 721);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chart_PortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AbsoluteAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AbsoluteAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AbsoluteAllocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AbsoluteAllocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RelativeAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RelativeAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_RelativeAllocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_RelativeAllocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_AvailableAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_AvailableAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colDisplayedCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_editor_ColAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Attributes)).EndInit();
            this.m_panel_Attributes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AttributesGrid)).EndInit();
            this.m_panel_AttributesGrid.ResumeLayout(false);
            this.m_panel_AttributesGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DoneButton)).EndInit();
            this.m_panel_DoneButton.ResumeLayout(false);
            this.m_panel_DoneButtonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).EndInit();
            this.m_panel_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolio)).EndInit();
            this.m_panel_SelectedPortfolio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioGrids)).EndInit();
            this.m_panel_SelectedPortfolioGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioWeights)).EndInit();
            this.m_panel_SelectedPortfolioWeights.ResumeLayout(false);
            this.m_panel_SelectedPortfolioWeightsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioAttributes)).EndInit();
            this.m_panel_SelectedPortfolioAttributes.ResumeLayout(false);
            this.m_panel_SelectedPortfolioAttributesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SelectedPortfolioChart)).EndInit();
            this.m_panel_SelectedPortfolioChart.ResumeLayout(false);
            this.m_panel_SelectedPortfolioChartContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Absolute)).EndInit();
            this.m_panel_Absolute.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AbsoluteWeights)).EndInit();
            this.m_panel_AbsoluteWeights.ResumeLayout(false);
            this.m_panel_AbsoluteWeightsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AbsoluteAttributes)).EndInit();
            this.m_panel_AbsoluteAttributes.ResumeLayout(false);
            this.m_panel_AbsoluteAttributesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Relative)).EndInit();
            this.m_panel_Relative.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RelativeWeights)).EndInit();
            this.m_panel_RelativeWeights.ResumeLayout(false);
            this.m_panel_RelativeWeightsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_RelativeAttributes)).EndInit();
            this.m_panel_RelativeAttributes.ResumeLayout(false);
            this.m_panel_RelativeAttributesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        private DevExpress.XtraGrid.GridControl m_grid_PortfolioAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_PortfolioAttributes;
        private DevExpress.XtraGrid.GridControl m_grid_PortfolioWeights;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_PortfolioWeights;
        private DevExpress.XtraGrid.GridControl m_grid_AbsoluteAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AbsoluteAttributes;
        private DevExpress.XtraGrid.GridControl m_grid_AbsoluteAllocations;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AbsoluteAllocations;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.GridControl m_grid_RelativeAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_RelativeAttributes;
        private DevExpress.XtraGrid.GridControl m_grid_RelativeAllocations;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_RelativeAllocations;
        private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_checkEdit_DisplayedAttribute_RepositoryItem;
        private DevExpress.XtraGrid.GridControl m_grid_AvailableAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_AvailableAttributes;
        private DevExpress.XtraEditors.SimpleButton m_button_CustomizeAttributes;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl m_barDock_Top;
        private DevExpress.XtraBars.BarDockControl m_barDock_Bottom;
        private DevExpress.XtraBars.BarDockControl m_barDock_Left;
        private DevExpress.XtraBars.BarDockControl m_barDock_Right;
        private DevExpress.XtraBars.BarButtonItem m_barButton_PopupCustomizeAttributes;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayed;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_editor_ColAttribute;
        private DevExpress.XtraCharts.ChartControl m_chart_PortfolioWeights;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit colDisplayedCheckEdit;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Content;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectedPortfolio;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_SelectedPortfolioGrids;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioChart;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioChartContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioWeights;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioWeightsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SelectedPortfolioAttributes;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SelectedPortfolioAttributesContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Attributes;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AttributesGrid;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AttributesGridContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_DoneButton;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_DoneButtonContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Absolute;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Relative;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AbsoluteWeights;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AbsoluteWeightsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_AbsoluteAttributes;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_AbsoluteAttributesContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_RelativeWeights;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RelativeWeightsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_RelativeAttributes;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RelativeAttributesContainer;
        private DevExpress.Utils.ImageCollection m_imageCollection;
    }
}
