using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;

namespace ElbeDex
{
    partial class FormPOptimization
    {
        /// <summary>
        /// Method for register events and setting up bindings
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.ConstantLine constantLine1 = new DevExpress.XtraCharts.ConstantLine();
            DevExpress.XtraCharts.ConstantLine constantLine2 = new DevExpress.XtraCharts.ConstantLine();
            DevExpress.XtraCharts.ConstantLine constantLine3 = new DevExpress.XtraCharts.ConstantLine();
            DevExpress.XtraCharts.ConstantLine constantLine4 = new DevExpress.XtraCharts.ConstantLine();
            DevExpress.XtraCharts.XYDiagramPane xyDiagramPane2 = new DevExpress.XtraCharts.XYDiagramPane();
            DevExpress.XtraCharts.XYDiagramPane xyDiagramPane3 = new DevExpress.XtraCharts.XYDiagramPane();
            DevExpress.XtraCharts.XYDiagramPane xyDiagramPane4 = new DevExpress.XtraCharts.XYDiagramPane();
            DevExpress.XtraCharts.SecondaryAxisX secondaryAxisX2 = new DevExpress.XtraCharts.SecondaryAxisX();
            DevExpress.XtraCharts.SecondaryAxisX secondaryAxisX3 = new DevExpress.XtraCharts.SecondaryAxisX();
            DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel6 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel7 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel8 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView3 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel9 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel10 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView3 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.Series series13 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel11 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView4 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView4 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.efficientFrontierBindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            this.efficientFrontierBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.pOptimizationDataSetBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.portfoliosBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.m_BarManager = new global::DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.m_barEdit_PortfolioName = new global::DevExpress.XtraBars.BarEditItem();
            this.m_repositoryItem_RenamePortfolio = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_BarButtonDeletePortfolio = new global::DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_DuplicatePortfolio = new global::DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_AddPortfolio = new global::DevExpress.XtraBars.BarButtonItem();
            this.m_barButton_SaveOptimalPortfolio = new global::DevExpress.XtraBars.BarButtonItem();
            this.m_barEdit_ShowPortfolio = new global::DevExpress.XtraBars.BarEditItem();
            this.m_repositoryItem_ShowPortfolio = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.m_barButton_Copy = new global::DevExpress.XtraBars.BarButtonItem();
            this.m_chart_EfficientFrontier = new global::DevExpress.XtraCharts.ChartControl();
            this.m_PopupMenu = new global::DevExpress.XtraBars.PopupMenu(this.components);
            this.m_ChartPopupMenu = new global::DevExpress.XtraBars.PopupMenu(this.components);
            this.m_label_TEFilterMinimum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_rangeTrackBar_TrackingError = new global::DevExpress.XtraEditors.RangeTrackBarControl();
            this.m_label_TEFilterMaximum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_label_TE = new global::DevExpress.XtraEditors.LabelControl();
            this.m_rangeTrackBar_MVReturn = new global::DevExpress.XtraEditors.RangeTrackBarControl();
            this.m_label_ReturnFilterMaximum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_label_ReturnFilterMinimum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_label_Return = new global::DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_OptimalPortfolioCount = new global::DevExpress.XtraEditors.SpinEdit();
            this.m_button_Optimize = new global::DevExpress.XtraEditors.SimpleButton();
            this.m_popup_SaveOptimalPortfolio = new global::DevExpress.XtraBars.PopupControlContainer(this.components);
            this.m_group_RenameOptimalPortfolio = new global::DevExpress.XtraEditors.GroupControl();
            this.m_button_SaveOptimalPortfolioAs = new global::DevExpress.XtraEditors.ButtonEdit();
            this.m_grid_WeightsConstraints = new global::DevExpress.XtraGrid.GridControl();
            this.m_gridView_WeightsConstraints = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrder = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeriesName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colMin = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colMax = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.m_grid_PortfolioAttributes = new global::DevExpress.XtraGrid.GridControl();
            this.m_gridView_PortfolioAttributes = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.portfolioAttributesBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.m_PanelManager = new global::Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Content = new global::Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopContent = new global::Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_OptimizationType = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_OptimizationTypeContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_OptimizationType = new global::DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_Parameters = new global::Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_NumberOfPortfolios = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_NumberOfPortfoliosContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_check_MTVariance = new global::DevExpress.XtraEditors.CheckEdit();
            this.m_check_MVTrackingError = new global::DevExpress.XtraEditors.CheckEdit();
            this.m_label_NumberOfPortfolios = new global::DevExpress.XtraEditors.LabelControl();
            this.m_panel_ReturnFilter = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ReturnFilterContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_RiskFilter = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_RiskFilterContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_label_RiskFilterMaximum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_label_Risk = new global::DevExpress.XtraEditors.LabelControl();
            this.m_rangeTrackBar_MVRisk = new global::DevExpress.XtraEditors.RangeTrackBarControl();
            this.m_label_RiskFilterMinimum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_panel_TrackingErrorFilter = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_TrackingErrorFilterContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_TrackingErrorTwoFilter = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_TrackingErrorTwoFilterContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_label_TE2FilterMaximum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_label_TE2FilterMinimum = new global::DevExpress.XtraEditors.LabelControl();
            this.m_label_TE2 = new global::DevExpress.XtraEditors.LabelControl();
            this.m_rangeTrackBar_TrackingErrorTwo = new global::DevExpress.XtraEditors.RangeTrackBarControl();
            this.m_panel_BottomContent = new global::Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_BottomLeft = new global::Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Expand = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ExpandContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_group_Expand = new global::DevExpress.XtraEditors.GroupControl();
            this.m_panel_Grids = new global::Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_PortfolioAttributes = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_PortfolioAttributesContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Weights = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_WeightsContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Charts = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ChartsContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_LeftNavigation = new global::DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new global::DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_ParametersPlaceHoldeContainer = new global::Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_ParametersPlaceHolde = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_WeightConstraints = new global::Janus.Windows.UI.Dock.UIPanel();
            this.m_OptimizationErrorProvider = new global::System.Windows.Forms.ErrorProvider(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pOptimizationDataSetBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.portfoliosBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_BarManager)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_RenamePortfolio)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_ShowPortfolio)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_chart_EfficientFrontier)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagramPane2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagramPane3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagramPane4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(secondaryAxisX2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(secondaryAxisX3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(series13)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesView4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_PopupMenu)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_ChartPopupMenu)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_spinEdit_OptimalPortfolioCount.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_popup_SaveOptimalPortfolio)).BeginInit();
            this.m_popup_SaveOptimalPortfolio.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_group_RenameOptimalPortfolio)).BeginInit();
            this.m_group_RenameOptimalPortfolio.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_button_SaveOptimalPortfolioAs.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_grid_WeightsConstraints)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_gridView_WeightsConstraints)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.portfolioAttributesBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).BeginInit();
            this.m_panel_Content.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
            this.m_panel_TopContent.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_OptimizationType)).BeginInit();
            this.m_panel_OptimizationType.SuspendLayout();
            this.m_panel_OptimizationTypeContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_listBox_OptimizationType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_NumberOfPortfolios)).BeginInit();
            this.m_panel_NumberOfPortfolios.SuspendLayout();
            this.m_panel_NumberOfPortfoliosContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_check_MTVariance.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_check_MVTrackingError.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_ReturnFilter)).BeginInit();
            this.m_panel_ReturnFilter.SuspendLayout();
            this.m_panel_ReturnFilterContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_RiskFilter)).BeginInit();
            this.m_panel_RiskFilter.SuspendLayout();
            this.m_panel_RiskFilterContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorFilter)).BeginInit();
            this.m_panel_TrackingErrorFilter.SuspendLayout();
            this.m_panel_TrackingErrorFilterContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorTwoFilter)).BeginInit();
            this.m_panel_TrackingErrorTwoFilter.SuspendLayout();
            this.m_panel_TrackingErrorTwoFilterContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).BeginInit();
            this.m_panel_BottomContent.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_BottomLeft)).BeginInit();
            this.m_panel_BottomLeft.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Expand)).BeginInit();
            this.m_panel_Expand.SuspendLayout();
            this.m_panel_ExpandContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_group_Expand)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Grids)).BeginInit();
            this.m_panel_Grids.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioAttributes)).BeginInit();
            this.m_panel_PortfolioAttributes.SuspendLayout();
            this.m_panel_PortfolioAttributesContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Weights)).BeginInit();
            this.m_panel_Weights.SuspendLayout();
            this.m_panel_WeightsContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Charts)).BeginInit();
            this.m_panel_Charts.SuspendLayout();
            this.m_panel_ChartsContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_ParametersPlaceHolde)).BeginInit();
            this.m_panel_ParametersPlaceHolde.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_WeightConstraints)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_OptimizationErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // efficientFrontierBindingSource1
            // 
            this.efficientFrontierBindingSource1.DataMember = "EfficientFrontier";
            this.efficientFrontierBindingSource1.DataSource = this.efficientFrontierBindingSource;
            // 
            // efficientFrontierBindingSource
            // 
            this.efficientFrontierBindingSource.DataSource = this.pOptimizationDataSetBindingSource;
            this.efficientFrontierBindingSource.Position = 0;
            // 
            // pOptimizationDataSetBindingSource
            // 
            this.pOptimizationDataSetBindingSource.DataSource = typeof(EvdeNor.Datasets.POptimizationDataSet);
            this.pOptimizationDataSetBindingSource.Position = 0;
            // 
            // portfoliosBindingSource
            // 
            this.portfoliosBindingSource.DataSource = typeof(EvdeNor.Datasets.POptimizationDataSet);
            this.portfoliosBindingSource.Position = 0;
            // 
            // m_BarManager
            // 
            this.m_BarManager.DockControls.Add(this.barDockControlTop);
            this.m_BarManager.DockControls.Add(this.barDockControlBottom);
            this.m_BarManager.DockControls.Add(this.barDockControlLeft);
            this.m_BarManager.DockControls.Add(this.barDockControlRight);
            this.m_BarManager.Form = this;
            this.m_BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barEdit_PortfolioName,
            this.m_BarButtonDeletePortfolio,
            this.m_barButton_DuplicatePortfolio,
            this.m_barButton_AddPortfolio,
            this.m_barButton_SaveOptimalPortfolio,
            this.m_barEdit_ShowPortfolio,
            this.m_barButton_Copy});
            this.m_BarManager.MaxItemId = 13;
            this.m_BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repositoryItem_RenamePortfolio,
            this.m_repositoryItem_ShowPortfolio});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new global::System.Drawing.Size(957, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 664);
            this.barDockControlBottom.Size = new global::System.Drawing.Size(957, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 664);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(957, 0);
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 664);
            // 
            // m_barEdit_PortfolioName
            // 
            this.m_barEdit_PortfolioName.Caption = "Rename";
            this.m_barEdit_PortfolioName.Edit = this.m_repositoryItem_RenamePortfolio;
            this.m_barEdit_PortfolioName.Id = 1;
            this.m_barEdit_PortfolioName.Name = "m_barEdit_PortfolioName";
            // 
            // m_repositoryItem_RenamePortfolio
            // 
            this.m_repositoryItem_RenamePortfolio.AutoHeight = false;
            this.m_repositoryItem_RenamePortfolio.Name = "m_repositoryItem_RenamePortfolio";
            // 
            // m_BarButtonDeletePortfolio
            // 
            this.m_BarButtonDeletePortfolio.Caption = "Delete";
            this.m_BarButtonDeletePortfolio.Id = 2;
            this.m_BarButtonDeletePortfolio.Name = "m_BarButtonDeletePortfolio";
            // 
            // m_barButton_DuplicatePortfolio
            // 
            this.m_barButton_DuplicatePortfolio.Caption = "Duplicate";
            this.m_barButton_DuplicatePortfolio.Id = 3;
            this.m_barButton_DuplicatePortfolio.Name = "m_barButton_DuplicatePortfolio";
            // 
            // m_barButton_AddPortfolio
            // 
            this.m_barButton_AddPortfolio.Caption = "Add Portfolio";
            this.m_barButton_AddPortfolio.Id = 4;
            this.m_barButton_AddPortfolio.Name = "m_barButton_AddPortfolio";
            // 
            // m_barButton_SaveOptimalPortfolio
            // 
            this.m_barButton_SaveOptimalPortfolio.Caption = "Save Optimal Portfolio";
            this.m_barButton_SaveOptimalPortfolio.Id = 5;
            this.m_barButton_SaveOptimalPortfolio.Name = "m_barButton_SaveOptimalPortfolio";
            this.m_barButton_SaveOptimalPortfolio.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.m_barButton_SaveOptimalPortfolio_OnItemClick);
            // 
            // m_barEdit_ShowPortfolio
            // 
            this.m_barEdit_ShowPortfolio.Caption = "Show Portfolio";
            this.m_barEdit_ShowPortfolio.Edit = this.m_repositoryItem_ShowPortfolio;
            this.m_barEdit_ShowPortfolio.Id = 6;
            this.m_barEdit_ShowPortfolio.Name = "m_barEdit_ShowPortfolio";
            // 
            // m_repositoryItem_ShowPortfolio
            // 
            this.m_repositoryItem_ShowPortfolio.AutoHeight = false;
            this.m_repositoryItem_ShowPortfolio.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_repositoryItem_ShowPortfolio.Name = "m_repositoryItem_ShowPortfolio";
            // 
            // m_barButton_Copy
            // 
            this.m_barButton_Copy.Caption = "&Copy";
            this.m_barButton_Copy.Id = 12;
            this.m_barButton_Copy.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.C));
            this.m_barButton_Copy.Name = "m_barButton_Copy";
            this.m_barButton_Copy.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.m_barButton_Copy_ItemClick);
            // 
            // m_chart_EfficientFrontier
            // 
            this.m_chart_EfficientFrontier.AppearanceName = "Pastel Kit";
            this.m_chart_EfficientFrontier.BorderOptions.Visible = false;
            this.m_chart_EfficientFrontier.CacheToMemory = true;
            constantLine1.AxisValueSerializable = "1";
            constantLine1.Name = "MinRisk";
            constantLine1.ShowInLegend = false;
            constantLine1.Title.Visible = false;
            constantLine1.Visible = false;
            constantLine2.AxisValueSerializable = "1";
            constantLine2.Name = "MaxReturn";
            constantLine2.ShowInLegend = false;
            constantLine2.Title.Visible = false;
            constantLine2.Visible = false;
            xyDiagram2.AxisX.ConstantLines.AddRange(new DevExpress.XtraCharts.ConstantLine[] {
            constantLine1,
            constantLine2});
            xyDiagram2.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram2.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.Title.Alignment = global::System.Drawing.StringAlignment.Far;
            xyDiagram2.AxisX.Title.Font = new global::System.Drawing.Font("Tahoma", 10F);
            xyDiagram2.AxisX.Title.Text = "Risk";
            xyDiagram2.AxisX.Title.Visible = true;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "0";
            xyDiagram2.AxisY.Color = global::System.Drawing.Color.White;
            constantLine3.AxisValueSerializable = "1";
            constantLine3.Name = "MinReturn";
            constantLine3.ShowInLegend = false;
            constantLine3.Title.Visible = false;
            constantLine3.Visible = false;
            constantLine4.AxisValueSerializable = "1";
            constantLine4.Name = "MaxReturn";
            constantLine4.ShowInLegend = false;
            constantLine4.Title.Visible = false;
            constantLine4.Visible = false;
            xyDiagram2.AxisY.ConstantLines.AddRange(new DevExpress.XtraCharts.ConstantLine[] {
            constantLine3,
            constantLine4});
            xyDiagram2.AxisY.Range.AlwaysShowZeroLevel = false;
            xyDiagram2.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram2.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisY.Tickmarks.Visible = false;
            xyDiagram2.AxisY.Title.Alignment = global::System.Drawing.StringAlignment.Far;
            xyDiagram2.AxisY.Title.Font = new global::System.Drawing.Font("Tahoma", 10F);
            xyDiagram2.AxisY.Title.Text = "Return";
            xyDiagram2.AxisY.Title.Visible = true;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "0;1;2";
            xyDiagram2.DefaultPane.Visible = false;
            xyDiagram2.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            xyDiagramPane2.BorderVisible = false;
            xyDiagramPane2.Name = "m_pane_MeanVariance";
            xyDiagramPane2.PaneID = 0;
            xyDiagramPane3.BorderVisible = false;
            xyDiagramPane3.Name = "m_pane_MeanTrackingError";
            xyDiagramPane3.PaneID = 1;
            xyDiagramPane4.BorderVisible = false;
            xyDiagramPane4.Name = "m_pane_MeanTrackingError2";
            xyDiagramPane4.PaneID = 2;
            xyDiagram2.Panes.AddRange(new DevExpress.XtraCharts.XYDiagramPane[] {
            xyDiagramPane2,
            xyDiagramPane3,
            xyDiagramPane4});
            secondaryAxisX2.Alignment = DevExpress.XtraCharts.AxisAlignment.Near;
            secondaryAxisX2.AxisID = 1;
            secondaryAxisX2.DateTimeScaleMode = DevExpress.XtraCharts.DateTimeScaleMode.Manual;
            secondaryAxisX2.Name = "m_axis_TrackingError";
            secondaryAxisX2.Range.ScrollingRange.SideMarginsEnabled = true;
            secondaryAxisX2.Range.SideMarginsEnabled = true;
            secondaryAxisX2.Tickmarks.MinorVisible = false;
            secondaryAxisX2.Title.Alignment = global::System.Drawing.StringAlignment.Far;
            secondaryAxisX2.Title.Font = new global::System.Drawing.Font("Tahoma", 10F);
            secondaryAxisX2.Title.Text = "Tracking Error";
            secondaryAxisX2.Title.Visible = true;
            secondaryAxisX2.VisibleInPanesSerializable = "1";
            secondaryAxisX3.Alignment = DevExpress.XtraCharts.AxisAlignment.Near;
            secondaryAxisX3.AxisID = 0;
            secondaryAxisX3.DateTimeScaleMode = DevExpress.XtraCharts.DateTimeScaleMode.Manual;
            secondaryAxisX3.Name = "m_axis_TrackingError2";
            secondaryAxisX3.Range.ScrollingRange.SideMarginsEnabled = true;
            secondaryAxisX3.Range.SideMarginsEnabled = true;
            secondaryAxisX3.Tickmarks.MinorVisible = false;
            secondaryAxisX3.Title.Alignment = global::System.Drawing.StringAlignment.Far;
            secondaryAxisX3.Title.Font = new global::System.Drawing.Font("Tahoma", 10F);
            secondaryAxisX3.Title.Text = "Tracking Error (Second Benchmark)";
            secondaryAxisX3.Title.Visible = true;
            secondaryAxisX3.VisibleInPanesSerializable = "2";
            xyDiagram2.SecondaryAxesX.AddRange(new DevExpress.XtraCharts.SecondaryAxisX[] {
            secondaryAxisX2,
            secondaryAxisX3});
            this.m_chart_EfficientFrontier.Diagram = xyDiagram2;
            this.m_chart_EfficientFrontier.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_chart_EfficientFrontier.EmptyChartText.Text = "Optimize to generate efficient frontier";
            this.m_chart_EfficientFrontier.Legend.Visible = false;
            this.m_chart_EfficientFrontier.Location = new global::System.Drawing.Point(0, 0);
            this.m_chart_EfficientFrontier.Name = "m_chart_EfficientFrontier";
            this.m_chart_EfficientFrontier.PaletteName = "Office";
            this.m_BarManager.SetPopupContextMenu(this.m_chart_EfficientFrontier, this.m_PopupMenu);
            this.m_chart_EfficientFrontier.RuntimeHitTesting = false;
            series8.ArgumentDataMember = "Risk";
            series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel6.LineVisible = true;
            series8.Label = pointSeriesLabel6;
            series8.Name = "m_splineSeries_MeanVariance";
            series8.ValueDataMembersSerializable = "Return";
            splineSeriesView1.LineMarkerOptions.Visible = false;
            splineSeriesView1.LineStyle.Thickness = 1;
            splineSeriesView1.PaneName = "m_pane_MeanVariance";
            series8.View = splineSeriesView1;
            series9.ArgumentDataMember = "TrackingError";
            series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel7.LineVisible = true;
            series9.Label = pointSeriesLabel7;
            series9.Name = "m_splineSeries_MeanTrackingError";
            series9.ValueDataMembersSerializable = "Return";
            splineSeriesView2.AxisXName = "m_axis_TrackingError";
            splineSeriesView2.LineMarkerOptions.Visible = false;
            splineSeriesView2.LineStyle.Thickness = 1;
            splineSeriesView2.PaneName = "m_pane_MeanTrackingError";
            series9.View = splineSeriesView2;
            series10.ArgumentDataMember = "TrackingErrorTwo";
            series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel8.LineVisible = true;
            series10.Label = pointSeriesLabel8;
            series10.Name = "m_splineSeries_MeanTrackingError2";
            series10.ValueDataMembersSerializable = "Return";
            splineSeriesView3.AxisXName = "m_axis_TrackingError2";
            splineSeriesView3.LineMarkerOptions.Visible = false;
            splineSeriesView3.LineStyle.Thickness = 1;
            splineSeriesView3.PaneName = "m_pane_MeanTrackingError2";
            series10.View = splineSeriesView3;
            series11.ArgumentDataMember = "Risk";
            series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel9.LineVisible = true;
            series11.Label = pointSeriesLabel9;
            series11.Name = "m_pointSeries_MeanVariance";
            series11.ValueDataMembersSerializable = "Return";
            pointSeriesView2.ColorEach = true;
            pointSeriesView2.PaneName = "m_pane_MeanVariance";
            pointSeriesView2.PointMarkerOptions.Size = 10;
            series11.View = pointSeriesView2;
            series12.ArgumentDataMember = "TrackingError";
            series12.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel10.LineVisible = true;
            series12.Label = pointSeriesLabel10;
            series12.Name = "m_pointSeries_MeanTrackingError";
            series12.ValueDataMembersSerializable = "Return";
            pointSeriesView3.AxisXName = "m_axis_TrackingError";
            pointSeriesView3.ColorEach = true;
            pointSeriesView3.PaneName = "m_pane_MeanTrackingError";
            pointSeriesView3.PointMarkerOptions.Size = 10;
            series12.View = pointSeriesView3;
            series13.ArgumentDataMember = "TrackingErrorTwo";
            series13.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel11.LineVisible = true;
            series13.Label = pointSeriesLabel11;
            series13.Name = "m_pointSeries_MeanTrackingError2";
            series13.ValueDataMembersSerializable = "Return";
            pointSeriesView4.AxisXName = "m_axis_TrackingError2";
            pointSeriesView4.ColorEach = true;
            pointSeriesView4.PaneName = "m_pane_MeanTrackingError2";
            pointSeriesView4.PointMarkerOptions.Size = 10;
            series13.View = pointSeriesView4;
            this.m_chart_EfficientFrontier.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series8,
            series9,
            series10,
            series11,
            series12,
            series13};
            pointSeriesLabel1.LineVisible = true;
            this.m_chart_EfficientFrontier.SeriesTemplate.Label = pointSeriesLabel1;
            splineSeriesView4.LineMarkerOptions.Size = 8;
            splineSeriesView4.PaneName = "m_pane_MeanVariance";
            this.m_chart_EfficientFrontier.SeriesTemplate.View = splineSeriesView4;
            this.m_chart_EfficientFrontier.SideBySideEqualBarWidth = true;
            this.m_chart_EfficientFrontier.Size = new global::System.Drawing.Size(425, 452);
            this.m_chart_EfficientFrontier.TabIndex = 4;
            chartTitle2.Alignment = global::System.Drawing.StringAlignment.Near;
            chartTitle2.Font = new global::System.Drawing.Font("Tahoma", 16F);
            chartTitle2.Indent = 15;
            chartTitle2.Text = "Efficient Frontier";
            this.m_chart_EfficientFrontier.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            this.m_chart_EfficientFrontier.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.m_chart_EfficientFrontier_ObjectSelected);
            this.m_chart_EfficientFrontier.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.m_chart_EfficientFrontier_ObjectHotTracked);
            // 
            // m_PopupMenu
            // 
            this.m_PopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_barEdit_PortfolioName),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_barButton_SaveOptimalPortfolio),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_barButton_DuplicatePortfolio),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_barButton_Copy, true)});
            this.m_PopupMenu.Manager = this.m_BarManager;
            this.m_PopupMenu.Name = "m_PopupMenu";
            this.m_PopupMenu.BeforePopup += new global::System.ComponentModel.CancelEventHandler(this.OnBeforePopup);
            // 
            // m_ChartPopupMenu
            // 
            this.m_ChartPopupMenu.Manager = this.m_BarManager;
            this.m_ChartPopupMenu.Name = "m_ChartPopupMenu";
            // 
            // m_label_TEFilterMinimum
            // 
            this.m_label_TEFilterMinimum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.m_label_TEFilterMinimum.Location = new global::System.Drawing.Point(109, 11);
            this.m_label_TEFilterMinimum.Name = "m_label_TEFilterMinimum";
            this.m_label_TEFilterMinimum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_TEFilterMinimum.TabIndex = 10;
            this.m_label_TEFilterMinimum.Tag = "";
            this.m_label_TEFilterMinimum.Text = "00.00%";
            // 
            // m_rangeTrackBar_TrackingError
            // 
            this.m_rangeTrackBar_TrackingError.EditValue = new global::DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
            this.m_rangeTrackBar_TrackingError.Location = new global::System.Drawing.Point(154, 11);
            this.m_rangeTrackBar_TrackingError.MaximumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_TrackingError.MinimumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_TrackingError.Name = "m_rangeTrackBar_TrackingError";
            this.m_rangeTrackBar_TrackingError.Properties.TickFrequency = 10;
            this.m_rangeTrackBar_TrackingError.Properties.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.m_rangeTrackBar_TrackingError.Size = new global::System.Drawing.Size(250, 45);
            this.m_rangeTrackBar_TrackingError.TabIndex = 9;
            this.m_rangeTrackBar_TrackingError.Value = new global::DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
            this.m_rangeTrackBar_TrackingError.EditValueChanged += new global::System.EventHandler(this.m_rangeTrackBarTrackingError_OnEditValueChanged);
            // 
            // m_label_TEFilterMaximum
            // 
            this.m_label_TEFilterMaximum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.m_label_TEFilterMaximum.Location = new global::System.Drawing.Point(410, 11);
            this.m_label_TEFilterMaximum.Name = "m_label_TEFilterMaximum";
            this.m_label_TEFilterMaximum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_TEFilterMaximum.TabIndex = 11;
            this.m_label_TEFilterMaximum.Tag = "";
            this.m_label_TEFilterMaximum.Text = "10.00%";
            // 
            // m_label_TE
            // 
            this.m_label_TE.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.m_label_TE.Location = new global::System.Drawing.Point(10, 11);
            this.m_label_TE.Name = "m_label_TE";
            this.m_label_TE.Size = new global::System.Drawing.Size(67, 13);
            this.m_label_TE.TabIndex = 12;
            this.m_label_TE.Tag = "";
            this.m_label_TE.Text = "Tracking Error";
            // 
            // m_rangeTrackBar_MVReturn
            // 
            this.m_rangeTrackBar_MVReturn.EditValue = new global::DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
            this.m_rangeTrackBar_MVReturn.Location = new global::System.Drawing.Point(154, 13);
            this.m_rangeTrackBar_MVReturn.MaximumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_MVReturn.MinimumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_MVReturn.Name = "m_rangeTrackBar_MVReturn";
            this.m_rangeTrackBar_MVReturn.Properties.AllowFocused = false;
            this.m_rangeTrackBar_MVReturn.Properties.AutoSize = false;
            this.m_rangeTrackBar_MVReturn.Properties.Minimum = 5;
            this.m_rangeTrackBar_MVReturn.Properties.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.m_rangeTrackBar_MVReturn.Size = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_MVReturn.TabIndex = 6;
            this.m_rangeTrackBar_MVReturn.Value = new global::DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
            this.m_rangeTrackBar_MVReturn.ValueChanged += new global::System.EventHandler(this.m_rangeTrackBar_MVReturn_OnEditValueChanged);
            // 
            // m_label_ReturnFilterMaximum
            // 
            this.m_label_ReturnFilterMaximum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.m_label_ReturnFilterMaximum.Location = new global::System.Drawing.Point(410, 9);
            this.m_label_ReturnFilterMaximum.Name = "m_label_ReturnFilterMaximum";
            this.m_label_ReturnFilterMaximum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_ReturnFilterMaximum.TabIndex = 8;
            this.m_label_ReturnFilterMaximum.Text = "10.00%";
            // 
            // m_label_ReturnFilterMinimum
            // 
            this.m_label_ReturnFilterMinimum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Near;
            this.m_label_ReturnFilterMinimum.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Center;
            this.m_label_ReturnFilterMinimum.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_label_ReturnFilterMinimum.Location = new global::System.Drawing.Point(109, 13);
            this.m_label_ReturnFilterMinimum.Name = "m_label_ReturnFilterMinimum";
            this.m_label_ReturnFilterMinimum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_ReturnFilterMinimum.TabIndex = 7;
            this.m_label_ReturnFilterMinimum.Text = "00.00%";
            // 
            // m_label_Return
            // 
            this.m_label_Return.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.m_label_Return.Location = new global::System.Drawing.Point(10, 13);
            this.m_label_Return.Name = "m_label_Return";
            this.m_label_Return.Size = new global::System.Drawing.Size(33, 13);
            this.m_label_Return.TabIndex = 14;
            this.m_label_Return.Tag = "";
            this.m_label_Return.Text = "Return";
            // 
            // m_spinEdit_OptimalPortfolioCount
            // 
            this.m_spinEdit_OptimalPortfolioCount.EditValue = new decimal(new int[] {1,
            0,
            0,
            0});
            this.m_spinEdit_OptimalPortfolioCount.Location = new global::System.Drawing.Point(121, 10);
            this.m_spinEdit_OptimalPortfolioCount.MenuManager = this.m_BarManager;
            this.m_spinEdit_OptimalPortfolioCount.Name = "m_spinEdit_OptimalPortfolioCount";
            this.m_spinEdit_OptimalPortfolioCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_OptimalPortfolioCount.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.m_spinEdit_OptimalPortfolioCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_OptimalPortfolioCount.Size = new global::System.Drawing.Size(66, 20);
            this.m_spinEdit_OptimalPortfolioCount.TabIndex = 4;
            this.m_spinEdit_OptimalPortfolioCount.EditValueChanged += new global::System.EventHandler(this.m_spinEdit_OptimalPortfolioCount_OnEditValueChanged);
            // 
            // m_button_Optimize
            // 
            this.m_button_Optimize.Location = new global::System.Drawing.Point(202, 9);
            this.m_button_Optimize.Name = "m_button_Optimize";
            this.m_button_Optimize.Size = new global::System.Drawing.Size(100, 22);
            this.m_button_Optimize.TabIndex = 5;
            this.m_button_Optimize.Text = "Optimize";
            this.m_button_Optimize.Click += new global::System.EventHandler(this.m_button_Optimize_OnClick);
            // 
            // m_popup_SaveOptimalPortfolio
            // 
            this.m_popup_SaveOptimalPortfolio.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_popup_SaveOptimalPortfolio.Controls.Add(this.m_group_RenameOptimalPortfolio);
            this.m_popup_SaveOptimalPortfolio.Location = new global::System.Drawing.Point(240, 18);
            this.m_popup_SaveOptimalPortfolio.Manager = this.m_BarManager;
            this.m_popup_SaveOptimalPortfolio.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_popup_SaveOptimalPortfolio.Name = "m_popup_SaveOptimalPortfolio";
            this.m_popup_SaveOptimalPortfolio.Size = new global::System.Drawing.Size(200, 38);
            this.m_popup_SaveOptimalPortfolio.TabIndex = 1;
            this.m_popup_SaveOptimalPortfolio.Visible = false;
            // 
            // m_group_RenameOptimalPortfolio
            // 
            this.m_group_RenameOptimalPortfolio.Controls.Add(this.m_button_SaveOptimalPortfolioAs);
            this.m_group_RenameOptimalPortfolio.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_group_RenameOptimalPortfolio.Location = new global::System.Drawing.Point(0, 0);
            this.m_group_RenameOptimalPortfolio.Name = "m_group_RenameOptimalPortfolio";
            this.m_group_RenameOptimalPortfolio.Size = new global::System.Drawing.Size(200, 38);
            this.m_group_RenameOptimalPortfolio.TabIndex = 0;
            this.m_group_RenameOptimalPortfolio.Text = "Save Optimal Portfolio As";
            // 
            // m_button_SaveOptimalPortfolioAs
            // 
            this.m_button_SaveOptimalPortfolioAs.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_button_SaveOptimalPortfolioAs.EditValue = "Portfolio Name";
            this.m_button_SaveOptimalPortfolioAs.Location = new global::System.Drawing.Point(2, 22);
            this.m_button_SaveOptimalPortfolioAs.MenuManager = this.m_BarManager;
            this.m_button_SaveOptimalPortfolioAs.Name = "m_button_SaveOptimalPortfolioAs";
            this.m_button_SaveOptimalPortfolioAs.Properties.AllowFocused = false;
            this.m_button_SaveOptimalPortfolioAs.Properties.Appearance.Options.UseTextOptions = true;
            this.m_button_SaveOptimalPortfolioAs.Properties.Appearance.TextOptions.Trimming = global::DevExpress.Utils.Trimming.EllipsisCharacter;
            this.m_button_SaveOptimalPortfolioAs.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_button_SaveOptimalPortfolioAs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save", -1, true, true, false, global::DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(global::System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.m_button_SaveOptimalPortfolioAs.Properties.ButtonClick += new global::DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSaveOptimalPortfolioAsButtonEditClick);
            this.m_button_SaveOptimalPortfolioAs.Properties.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.OnSaveOptimalPortfolioAsKeyPress);
            this.m_button_SaveOptimalPortfolioAs.Size = new global::System.Drawing.Size(196, 18);
            this.m_button_SaveOptimalPortfolioAs.TabIndex = 0;
            // 
            // m_grid_WeightsConstraints
            // 
            this.m_grid_WeightsConstraints.AllowDrop = true;
            this.m_grid_WeightsConstraints.DataMember = "AssetWeightsConstraints";
            this.m_grid_WeightsConstraints.DataSource = this.pOptimizationDataSetBindingSource;
            this.m_grid_WeightsConstraints.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_grid_WeightsConstraints.Location = new global::System.Drawing.Point(0, 0);
            this.m_grid_WeightsConstraints.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_grid_WeightsConstraints.MainView = this.m_gridView_WeightsConstraints;
            this.m_grid_WeightsConstraints.MenuManager = this.m_BarManager;
            this.m_grid_WeightsConstraints.Name = "m_grid_WeightsConstraints";
            this.m_grid_WeightsConstraints.Size = new global::System.Drawing.Size(376, 301);
            this.m_grid_WeightsConstraints.TabIndex = 1;
            this.m_grid_WeightsConstraints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_WeightsConstraints});
            this.m_grid_WeightsConstraints.ProcessGridKey += new global::System.Windows.Forms.KeyEventHandler(this.m_grid_WeightsConstraints_ProcessGridKey);
            // 
            // m_gridView_WeightsConstraints
            // 
            this.m_gridView_WeightsConstraints.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_WeightsConstraints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrder,
            this.colSeriesName,
            this.colDisplayName,
            this.colWeight,
            this.colMin,
            this.colMax});
            this.m_gridView_WeightsConstraints.CustomizationFormBounds = new global::System.Drawing.Rectangle(547, 550, 206, 168);
            this.m_gridView_WeightsConstraints.GridControl = this.m_grid_WeightsConstraints;
            this.m_gridView_WeightsConstraints.Name = "m_gridView_WeightsConstraints";
            this.m_gridView_WeightsConstraints.OptionsBehavior.SummariesIgnoreNullValues = true;
            this.m_gridView_WeightsConstraints.OptionsCustomization.AllowSort = false;
            this.m_gridView_WeightsConstraints.OptionsMenu.EnableFooterMenu = false;
            this.m_gridView_WeightsConstraints.OptionsView.ColumnAutoWidth = false;
            this.m_gridView_WeightsConstraints.OptionsView.ShowFooter = true;
            this.m_gridView_WeightsConstraints.OptionsView.ShowGroupPanel = false;
            this.m_gridView_WeightsConstraints.PopupMenuShowing += new global::DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_WeightsConstraints_PopupMenuShowing);
            // 
            // colOrder
            // 
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            this.colOrder.Visible = true;
            this.colOrder.VisibleIndex = 0;
            // 
            // colSeriesName
            // 
            this.colSeriesName.FieldName = "SeriesName";
            this.colSeriesName.Name = "colSeriesName";
            this.colSeriesName.Visible = true;
            this.colSeriesName.VisibleIndex = 1;
            // 
            // colDisplayName
            // 
            this.colDisplayName.FieldName = "DisplayName";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.Visible = true;
            this.colDisplayName.VisibleIndex = 2;
            // 
            // colWeight
            // 
            this.colWeight.FieldName = "Weight";
            this.colWeight.Name = "colWeight";
            this.colWeight.Visible = true;
            this.colWeight.VisibleIndex = 3;
            // 
            // colMin
            // 
            this.colMin.FieldName = "Min";
            this.colMin.Name = "colMin";
            this.colMin.Visible = true;
            this.colMin.VisibleIndex = 4;
            // 
            // colMax
            // 
            this.colMax.FieldName = "Max";
            this.colMax.Name = "colMax";
            this.colMax.Visible = true;
            this.colMax.VisibleIndex = 5;
            // 
            // m_grid_PortfolioAttributes
            // 
            this.m_grid_PortfolioAttributes.AllowDrop = true;
            this.m_grid_PortfolioAttributes.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_grid_PortfolioAttributes.Location = new global::System.Drawing.Point(0, 0);
            this.m_grid_PortfolioAttributes.MainView = this.m_gridView_PortfolioAttributes;
            this.m_grid_PortfolioAttributes.MenuManager = this.m_BarManager;
            this.m_grid_PortfolioAttributes.Name = "m_grid_PortfolioAttributes";
            this.m_grid_PortfolioAttributes.Size = new global::System.Drawing.Size(376, 150);
            this.m_grid_PortfolioAttributes.TabIndex = 12;
            this.m_grid_PortfolioAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_PortfolioAttributes});
            // 
            // m_gridView_PortfolioAttributes
            // 
            this.m_gridView_PortfolioAttributes.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_PortfolioAttributes.CustomizationFormBounds = new global::System.Drawing.Rectangle(547, 550, 206, 168);
            this.m_gridView_PortfolioAttributes.FocusRectStyle = global::DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.m_gridView_PortfolioAttributes.GridControl = this.m_grid_PortfolioAttributes;
            this.m_gridView_PortfolioAttributes.Name = "m_gridView_PortfolioAttributes";
            this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowFilter = false;
            this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowGroup = false;
            this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowSort = false;
            this.m_gridView_PortfolioAttributes.OptionsMenu.EnableFooterMenu = false;
            this.m_gridView_PortfolioAttributes.OptionsView.ShowGroupPanel = false;
            this.m_gridView_PortfolioAttributes.PopupMenuShowing += new global::DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_PortfolioAttributes_PopupMenuShowing);
            // 
            // portfolioAttributesBindingSource
            // 
            this.portfolioAttributesBindingSource.DataSource = this.pOptimizationDataSetBindingSource;
            this.portfolioAttributesBindingSource.Position = 0;
            // 
            // m_PanelManager
            // 
            this.m_PanelManager.AllowPanelDrag = false;
            this.m_PanelManager.AllowPanelDrop = false;
            this.m_PanelManager.ContainerControl = this;
            this.m_PanelManager.DefaultPanelSettings.ActiveCaptionMode = global::Janus.Windows.UI.Dock.ActiveCaptionMode.CurrentGroup;
            this.m_PanelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_PanelManager.DefaultPanelSettings.CaptionDoubleClickAction = global::Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_PanelManager.DefaultPanelSettings.CaptionStyle = global::Janus.Windows.UI.Dock.PanelCaptionStyle.Normal;
            this.m_PanelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_PanelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_PanelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = global::System.Drawing.Color.White;
            this.m_PanelManager.VisualStyle = global::Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_panel_Content.Id = new global::System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc");
            this.m_panel_Content.StaticGroup = true;
            this.m_panel_TopContent.Id = new global::System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98");
            this.m_panel_TopContent.StaticGroup = true;
            this.m_panel_OptimizationType.Id = new global::System.Guid("807ba87b-e32c-4c05-b4f1-1896af8a8868");
            this.m_panel_TopContent.Panels.Add(this.m_panel_OptimizationType);
            this.m_panel_Parameters.Id = new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec");
            this.m_panel_Parameters.StaticGroup = true;
            this.m_panel_NumberOfPortfolios.Id = new global::System.Guid("690f8be4-d05c-4357-94e0-f7bc4c33990a");
            this.m_panel_Parameters.Panels.Add(this.m_panel_NumberOfPortfolios);
            this.m_panel_ReturnFilter.Id = new global::System.Guid("15b7167d-29ac-41de-addd-34873a2a61bb");
            this.m_panel_Parameters.Panels.Add(this.m_panel_ReturnFilter);
            this.m_panel_RiskFilter.Id = new global::System.Guid("0957d1f1-9811-47a7-ad70-61653513225f");
            this.m_panel_Parameters.Panels.Add(this.m_panel_RiskFilter);
            this.m_panel_TrackingErrorFilter.Id = new global::System.Guid("98cff3f4-6d07-4672-aeb8-81605d80bcdb");
            this.m_panel_Parameters.Panels.Add(this.m_panel_TrackingErrorFilter);
            this.m_panel_TrackingErrorTwoFilter.Id = new global::System.Guid("ac24426d-0936-4821-9a6e-51ecf9dc057f");
            this.m_panel_Parameters.Panels.Add(this.m_panel_TrackingErrorTwoFilter);
            this.m_panel_TopContent.Panels.Add(this.m_panel_Parameters);
            this.m_panel_Content.Panels.Add(this.m_panel_TopContent);
            this.m_panel_BottomContent.Id = new global::System.Guid("97404f4b-c904-4515-8046-bdacf9e53804");
            this.m_panel_BottomContent.StaticGroup = true;
            this.m_panel_BottomLeft.Id = new global::System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a");
            this.m_panel_BottomLeft.StaticGroup = true;
            this.m_panel_Expand.Id = new global::System.Guid("91e3ecff-7fcb-4400-ab8d-f05714ea03cb");
            this.m_panel_BottomLeft.Panels.Add(this.m_panel_Expand);
            this.m_panel_Grids.Id = new global::System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2");
            this.m_panel_Grids.StaticGroup = true;
            this.m_panel_PortfolioAttributes.Id = new global::System.Guid("e7880577-b5ab-46fb-a76b-f0b94c9d0892");
            this.m_panel_Grids.Panels.Add(this.m_panel_PortfolioAttributes);
            this.m_panel_Weights.Id = new global::System.Guid("455e0f7c-5f42-4991-abaa-443dda6850fc");
            this.m_panel_Grids.Panels.Add(this.m_panel_Weights);
            this.m_panel_BottomLeft.Panels.Add(this.m_panel_Grids);
            this.m_panel_BottomContent.Panels.Add(this.m_panel_BottomLeft);
            this.m_panel_Charts.Id = new global::System.Guid("78721e57-f0c1-4952-8d7b-d64eb2e3a7ef");
            this.m_panel_BottomContent.Panels.Add(this.m_panel_Charts);
            this.m_panel_Content.Panels.Add(this.m_panel_BottomContent);
            this.m_PanelManager.Panels.Add(this.m_panel_Content);
            this.m_PanelManager.BeginPanelInfo();
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), global::Janus.Windows.UI.Dock.PanelGroupStyle.Tab, global::Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new global::System.Drawing.Size(831, 658), true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), new global::System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, 200, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("807ba87b-e32c-4c05-b4f1-1896af8a8868"), new global::System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), 200, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), new global::System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), global::Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 390, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("690f8be4-d05c-4357-94e0-f7bc4c33990a"), new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("15b7167d-29ac-41de-addd-34873a2a61bb"), new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("0957d1f1-9811-47a7-ad70-61653513225f"), new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("98cff3f4-6d07-4672-aeb8-81605d80bcdb"), new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("ac24426d-0936-4821-9a6e-51ecf9dc057f"), new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), new global::System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, 454, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), new global::System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, 400, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("91e3ecff-7fcb-4400-ab8d-f05714ea03cb"), new global::System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), 22, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), new global::System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), global::Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 378, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("e7880577-b5ab-46fb-a76b-f0b94c9d0892"), new global::System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), 150, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("455e0f7c-5f42-4991-abaa-443dda6850fc"), new global::System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), 302, true);
            this.m_PanelManager.AddDockPanelInfo(new global::System.Guid("78721e57-f0c1-4952-8d7b-d64eb2e3a7ef"), new global::System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), 427, true);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("48f0a220-c1d9-4656-81c2-92f59934470e"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("578440d0-895e-4646-859a-4e5f39e2e720"), global::Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("013c0329-be03-4d4b-b45e-6903df77185b"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("b1cd51d9-1e57-4c7f-a142-5f55ded5dc65"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), global::Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("807ba87b-e32c-4c05-b4f1-1896af8a8868"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("8bf0a1ed-ff76-4437-a0e3-98ed072171a7"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), global::Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("690f8be4-d05c-4357-94e0-f7bc4c33990a"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("15b7167d-29ac-41de-addd-34873a2a61bb"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("f9488427-f3ac-4484-aae7-ae119afd8b21"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("98cff3f4-6d07-4672-aeb8-81605d80bcdb"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("a358916b-5f82-4444-a531-dde5af78d359"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("0957d1f1-9811-47a7-ad70-61653513225f"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("21211df5-8730-48f8-ac2b-7c216cce9dfb"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("3b20ce97-6aa0-4225-b7ad-936d98f45fdf"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("f0006565-ece3-40f4-bd94-3a00a248d8ba"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("78721e57-f0c1-4952-8d7b-d64eb2e3a7ef"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("91e3ecff-7fcb-4400-ab8d-f05714ea03cb"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), global::Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("e7880577-b5ab-46fb-a76b-f0b94c9d0892"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("455e0f7c-5f42-4991-abaa-443dda6850fc"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new global::System.Guid("ac24426d-0936-4821-9a6e-51ecf9dc057f"), new global::System.Drawing.Point(-1, -1), new global::System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.EndPanelInfo();
            // 
            // m_panel_Content
            // 
            this.m_panel_Content.Location = new global::System.Drawing.Point(123, 3);
            this.m_panel_Content.Name = "m_panel_Content";
            this.m_panel_Content.Size = new global::System.Drawing.Size(831, 658);
            this.m_panel_Content.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            this.m_panel_TopContent.GroupStyle = global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup;
            this.m_panel_TopContent.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_TopContent.MaximumSize = new global::System.Drawing.Size(-1, 200);
            this.m_panel_TopContent.Name = "m_panel_TopContent";
            this.m_panel_TopContent.Size = new global::System.Drawing.Size(831, 200);
            this.m_panel_TopContent.TabIndex = 4;
            // 
            // m_panel_OptimizationType
            // 
            this.m_panel_OptimizationType.CaptionVisible = global::Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_OptimizationType.InnerContainer = this.m_panel_OptimizationTypeContainer;
            this.m_panel_OptimizationType.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_OptimizationType.Name = "m_panel_OptimizationType";
            this.m_panel_OptimizationType.Size = new global::System.Drawing.Size(281, 200);
            this.m_panel_OptimizationType.TabIndex = 4;
            this.m_panel_OptimizationType.Text = "Optimization Type";
            // 
            // m_panel_OptimizationTypeContainer
            // 
            this.m_panel_OptimizationTypeContainer.Controls.Add(this.m_listBox_OptimizationType);
            this.m_panel_OptimizationTypeContainer.Location = new global::System.Drawing.Point(1, 23);
            this.m_panel_OptimizationTypeContainer.Name = "m_panel_OptimizationTypeContainer";
            this.m_panel_OptimizationTypeContainer.Size = new global::System.Drawing.Size(279, 176);
            this.m_panel_OptimizationTypeContainer.TabIndex = 0;
            // 
            // m_listBox_OptimizationType
            // 
            this.m_listBox_OptimizationType.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_OptimizationType.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_OptimizationType.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.m_listBox_OptimizationType.Items.AddRange(new object[] {
            "Mean-Variance",
            "Mean-Tracking Error",
            "Mean-Tracking Error (Two Benchmarks)"});
            this.m_listBox_OptimizationType.Location = new global::System.Drawing.Point(0, 0);
            this.m_listBox_OptimizationType.Name = "m_listBox_OptimizationType";
            this.m_listBox_OptimizationType.Size = new global::System.Drawing.Size(279, 176);
            this.m_listBox_OptimizationType.TabIndex = 1;
            this.m_listBox_OptimizationType.SelectedValueChanged += new global::System.EventHandler(this.OnOptimizationTypeListBoxValueChanged);
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.BackColor = global::System.Drawing.Color.White;
            this.m_panel_Parameters.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Parameters.CaptionVisible = global::Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Parameters.Location = new global::System.Drawing.Point(285, 0);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Padding = new global::System.Windows.Forms.Padding(5);
            this.m_panel_Parameters.Size = new global::System.Drawing.Size(546, 200);
            this.m_panel_Parameters.SplitterSize = 0;
            this.m_panel_Parameters.TabIndex = 4;
            this.m_panel_Parameters.Text = "Parameters";
            // 
            // m_panel_NumberOfPortfolios
            // 
            this.m_panel_NumberOfPortfolios.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_NumberOfPortfolios.InnerContainer = this.m_panel_NumberOfPortfoliosContainer;
            this.m_panel_NumberOfPortfolios.Location = new global::System.Drawing.Point(1, 23);
            this.m_panel_NumberOfPortfolios.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_panel_NumberOfPortfolios.Name = "m_panel_NumberOfPortfolios";
            this.m_panel_NumberOfPortfolios.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_NumberOfPortfolios.TabIndex = 4;
            // 
            // m_panel_NumberOfPortfoliosContainer
            // 
            this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_check_MTVariance);
            this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_check_MVTrackingError);
            this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_label_NumberOfPortfolios);
            this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_spinEdit_OptimalPortfolioCount);
            this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_button_Optimize);
            this.m_panel_NumberOfPortfoliosContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_panel_NumberOfPortfoliosContainer.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_NumberOfPortfoliosContainer.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_panel_NumberOfPortfoliosContainer.Name = "m_panel_NumberOfPortfoliosContainer";
            this.m_panel_NumberOfPortfoliosContainer.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_NumberOfPortfoliosContainer.TabIndex = 0;
            // 
            // m_check_MTVariance
            // 
            this.m_check_MTVariance.Location = new global::System.Drawing.Point(336, 12);
            this.m_check_MTVariance.MenuManager = this.m_BarManager;
            this.m_check_MTVariance.Name = "m_check_MTVariance";
            this.m_check_MTVariance.Properties.Caption = "Variance";
            this.m_check_MTVariance.Size = new global::System.Drawing.Size(68, 19);
            this.m_check_MTVariance.TabIndex = 7;
            this.m_check_MTVariance.CheckedChanged += new global::System.EventHandler(this.OnMTVarianceCheckedChanged);
            // 
            // m_check_MVTrackingError
            // 
            this.m_check_MVTrackingError.Location = new global::System.Drawing.Point(336, 12);
            this.m_check_MVTrackingError.MenuManager = this.m_BarManager;
            this.m_check_MVTrackingError.Name = "m_check_MVTrackingError";
            this.m_check_MVTrackingError.Properties.Caption = "Tracking Error";
            this.m_check_MVTrackingError.Size = new global::System.Drawing.Size(100, 19);
            this.m_check_MVTrackingError.TabIndex = 6;
            this.m_check_MVTrackingError.CheckedChanged += new global::System.EventHandler(this.OnMVTrackingErrorCheckedChanged);
            // 
            // m_label_NumberOfPortfolios
            // 
            this.m_label_NumberOfPortfolios.Location = new global::System.Drawing.Point(10, 13);
            this.m_label_NumberOfPortfolios.Name = "m_label_NumberOfPortfolios";
            this.m_label_NumberOfPortfolios.Size = new global::System.Drawing.Size(102, 13);
            this.m_label_NumberOfPortfolios.TabIndex = 0;
            this.m_label_NumberOfPortfolios.Text = "Number of Portfolios:";
            // 
            // m_panel_ReturnFilter
            // 
            this.m_panel_ReturnFilter.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_ReturnFilter.InnerContainer = this.m_panel_ReturnFilterContainer;
            this.m_panel_ReturnFilter.Location = new global::System.Drawing.Point(1, 63);
            this.m_panel_ReturnFilter.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_panel_ReturnFilter.Name = "m_panel_ReturnFilter";
            this.m_panel_ReturnFilter.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_ReturnFilter.TabIndex = 4;
            // 
            // m_panel_ReturnFilterContainer
            // 
            this.m_panel_ReturnFilterContainer.Controls.Add(this.m_label_ReturnFilterMaximum);
            this.m_panel_ReturnFilterContainer.Controls.Add(this.m_rangeTrackBar_MVReturn);
            this.m_panel_ReturnFilterContainer.Controls.Add(this.m_label_Return);
            this.m_panel_ReturnFilterContainer.Controls.Add(this.m_label_ReturnFilterMinimum);
            this.m_panel_ReturnFilterContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_panel_ReturnFilterContainer.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_ReturnFilterContainer.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_panel_ReturnFilterContainer.Name = "m_panel_ReturnFilterContainer";
            this.m_panel_ReturnFilterContainer.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_ReturnFilterContainer.TabIndex = 0;
            // 
            // m_panel_RiskFilter
            // 
            this.m_panel_RiskFilter.InnerContainer = this.m_panel_RiskFilterContainer;
            this.m_panel_RiskFilter.Location = new global::System.Drawing.Point(1, 103);
            this.m_panel_RiskFilter.Name = "m_panel_RiskFilter";
            this.m_panel_RiskFilter.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_RiskFilter.TabIndex = 4;
            // 
            // m_panel_RiskFilterContainer
            // 
            this.m_panel_RiskFilterContainer.Controls.Add(this.m_label_RiskFilterMaximum);
            this.m_panel_RiskFilterContainer.Controls.Add(this.m_label_Risk);
            this.m_panel_RiskFilterContainer.Controls.Add(this.m_rangeTrackBar_MVRisk);
            this.m_panel_RiskFilterContainer.Controls.Add(this.m_label_RiskFilterMinimum);
            this.m_panel_RiskFilterContainer.Location = new global::System.Drawing.Point(0, 1);
            this.m_panel_RiskFilterContainer.Name = "m_panel_RiskFilterContainer";
            this.m_panel_RiskFilterContainer.Size = new global::System.Drawing.Size(544, 39);
            this.m_panel_RiskFilterContainer.TabIndex = 0;
            // 
            // m_label_RiskFilterMaximum
            // 
            this.m_label_RiskFilterMaximum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Near;
            this.m_label_RiskFilterMaximum.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Center;
            this.m_label_RiskFilterMaximum.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_label_RiskFilterMaximum.Location = new global::System.Drawing.Point(410, 12);
            this.m_label_RiskFilterMaximum.Name = "m_label_RiskFilterMaximum";
            this.m_label_RiskFilterMaximum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_RiskFilterMaximum.TabIndex = 17;
            this.m_label_RiskFilterMaximum.Text = "10.00%";
            // 
            // m_label_Risk
            // 
            this.m_label_Risk.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.m_label_Risk.Location = new global::System.Drawing.Point(10, 12);
            this.m_label_Risk.Name = "m_label_Risk";
            this.m_label_Risk.Size = new global::System.Drawing.Size(19, 13);
            this.m_label_Risk.TabIndex = 15;
            this.m_label_Risk.Tag = "";
            this.m_label_Risk.Text = "Risk";
            // 
            // m_rangeTrackBar_MVRisk
            // 
            this.m_rangeTrackBar_MVRisk.EditValue = new global::DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
            this.m_rangeTrackBar_MVRisk.Location = new global::System.Drawing.Point(154, 12);
            this.m_rangeTrackBar_MVRisk.MaximumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_MVRisk.MinimumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_MVRisk.Name = "m_rangeTrackBar_MVRisk";
            this.m_rangeTrackBar_MVRisk.Properties.AllowFocused = false;
            this.m_rangeTrackBar_MVRisk.Properties.AutoSize = false;
            this.m_rangeTrackBar_MVRisk.Properties.Minimum = 5;
            this.m_rangeTrackBar_MVRisk.Properties.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.m_rangeTrackBar_MVRisk.Size = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_MVRisk.TabIndex = 15;
            this.m_rangeTrackBar_MVRisk.Value = new global::DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
            this.m_rangeTrackBar_MVRisk.EditValueChanged += new global::System.EventHandler(this.m_rangeTrackBar_MVRisk_OnEditValueChanged);
            // 
            // m_label_RiskFilterMinimum
            // 
            this.m_label_RiskFilterMinimum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Near;
            this.m_label_RiskFilterMinimum.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Center;
            this.m_label_RiskFilterMinimum.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_label_RiskFilterMinimum.Location = new global::System.Drawing.Point(109, 12);
            this.m_label_RiskFilterMinimum.Name = "m_label_RiskFilterMinimum";
            this.m_label_RiskFilterMinimum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_RiskFilterMinimum.TabIndex = 15;
            this.m_label_RiskFilterMinimum.Text = "00.00%";
            // 
            // m_panel_TrackingErrorFilter
            // 
            this.m_panel_TrackingErrorFilter.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TrackingErrorFilter.InnerContainer = this.m_panel_TrackingErrorFilterContainer;
            this.m_panel_TrackingErrorFilter.Location = new global::System.Drawing.Point(1, 143);
            this.m_panel_TrackingErrorFilter.Name = "m_panel_TrackingErrorFilter";
            this.m_panel_TrackingErrorFilter.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_TrackingErrorFilter.TabIndex = 4;
            // 
            // m_panel_TrackingErrorFilterContainer
            // 
            this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_label_TEFilterMaximum);
            this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_label_TEFilterMinimum);
            this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_label_TE);
            this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_rangeTrackBar_TrackingError);
            this.m_panel_TrackingErrorFilterContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_panel_TrackingErrorFilterContainer.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_TrackingErrorFilterContainer.Margin = new global::System.Windows.Forms.Padding(30);
            this.m_panel_TrackingErrorFilterContainer.Name = "m_panel_TrackingErrorFilterContainer";
            this.m_panel_TrackingErrorFilterContainer.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_TrackingErrorFilterContainer.TabIndex = 0;
            // 
            // m_panel_TrackingErrorTwoFilter
            // 
            this.m_panel_TrackingErrorTwoFilter.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TrackingErrorTwoFilter.InnerContainer = this.m_panel_TrackingErrorTwoFilterContainer;
            this.m_panel_TrackingErrorTwoFilter.Location = new global::System.Drawing.Point(1, 183);
            this.m_panel_TrackingErrorTwoFilter.Name = "m_panel_TrackingErrorTwoFilter";
            this.m_panel_TrackingErrorTwoFilter.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_TrackingErrorTwoFilter.TabIndex = 4;
            // 
            // m_panel_TrackingErrorTwoFilterContainer
            // 
            this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_label_TE2FilterMaximum);
            this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_label_TE2FilterMinimum);
            this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_label_TE2);
            this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_rangeTrackBar_TrackingErrorTwo);
            this.m_panel_TrackingErrorTwoFilterContainer.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_TrackingErrorTwoFilterContainer.Name = "m_panel_TrackingErrorTwoFilterContainer";
            this.m_panel_TrackingErrorTwoFilterContainer.Size = new global::System.Drawing.Size(544, 40);
            this.m_panel_TrackingErrorTwoFilterContainer.TabIndex = 0;
            // 
            // m_label_TE2FilterMaximum
            // 
            this.m_label_TE2FilterMaximum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.m_label_TE2FilterMaximum.Location = new global::System.Drawing.Point(410, 12);
            this.m_label_TE2FilterMaximum.Name = "m_label_TE2FilterMaximum";
            this.m_label_TE2FilterMaximum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_TE2FilterMaximum.TabIndex = 15;
            this.m_label_TE2FilterMaximum.Tag = "";
            this.m_label_TE2FilterMaximum.Text = "10.00%";
            // 
            // m_label_TE2FilterMinimum
            // 
            this.m_label_TE2FilterMinimum.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.m_label_TE2FilterMinimum.Location = new global::System.Drawing.Point(109, 12);
            this.m_label_TE2FilterMinimum.Name = "m_label_TE2FilterMinimum";
            this.m_label_TE2FilterMinimum.Size = new global::System.Drawing.Size(39, 13);
            this.m_label_TE2FilterMinimum.TabIndex = 14;
            this.m_label_TE2FilterMinimum.Tag = "";
            this.m_label_TE2FilterMinimum.Text = "00.00%";
            // 
            // m_label_TE2
            // 
            this.m_label_TE2.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.m_label_TE2.Location = new global::System.Drawing.Point(10, 12);
            this.m_label_TE2.Name = "m_label_TE2";
            this.m_label_TE2.Size = new global::System.Drawing.Size(90, 13);
            this.m_label_TE2.TabIndex = 16;
            this.m_label_TE2.Tag = "";
            this.m_label_TE2.Text = "Tracking Error Two";
            // 
            // m_rangeTrackBar_TrackingErrorTwo
            // 
            this.m_rangeTrackBar_TrackingErrorTwo.EditValue = new global::DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
            this.m_rangeTrackBar_TrackingErrorTwo.Location = new global::System.Drawing.Point(154, 12);
            this.m_rangeTrackBar_TrackingErrorTwo.MaximumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_TrackingErrorTwo.MinimumSize = new global::System.Drawing.Size(250, 20);
            this.m_rangeTrackBar_TrackingErrorTwo.Name = "m_rangeTrackBar_TrackingErrorTwo";
            this.m_rangeTrackBar_TrackingErrorTwo.Properties.TickFrequency = 10;
            this.m_rangeTrackBar_TrackingErrorTwo.Properties.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.m_rangeTrackBar_TrackingErrorTwo.Size = new global::System.Drawing.Size(250, 45);
            this.m_rangeTrackBar_TrackingErrorTwo.TabIndex = 13;
            this.m_rangeTrackBar_TrackingErrorTwo.Value = new global::DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
            this.m_rangeTrackBar_TrackingErrorTwo.EditValueChanged += new global::System.EventHandler(this.m_rangeTrackBar_TrackingErrorTwo_EditValueChanged);
            // 
            // m_panel_BottomContent
            // 
            this.m_panel_BottomContent.GroupStyle = global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup;
            this.m_panel_BottomContent.Location = new global::System.Drawing.Point(0, 204);
            this.m_panel_BottomContent.Name = "m_panel_BottomContent";
            this.m_panel_BottomContent.Size = new global::System.Drawing.Size(831, 454);
            this.m_panel_BottomContent.TabIndex = 4;
            // 
            // m_panel_BottomLeft
            // 
            this.m_panel_BottomLeft.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_BottomLeft.CaptionVisible = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_BottomLeft.GroupStyle = global::Janus.Windows.UI.Dock.PanelGroupStyle.HeaderGroup;
            this.m_panel_BottomLeft.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_BottomLeft.MaximumSize = new global::System.Drawing.Size(400, -1);
            this.m_panel_BottomLeft.Name = "m_panel_BottomLeft";
            this.m_panel_BottomLeft.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.m_panel_BottomLeft.Size = new global::System.Drawing.Size(400, 454);
            this.m_panel_BottomLeft.SplitterSize = 0;
            this.m_panel_BottomLeft.TabIndex = 4;
            this.m_panel_BottomLeft.Text = "Portfolio Attributes";
            // 
            // m_panel_Expand
            // 
            this.m_panel_Expand.BorderCaption = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Expand.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Expand.InnerContainer = this.m_panel_ExpandContainer;
            this.m_panel_Expand.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_Expand.MinimumSize = new global::System.Drawing.Size(22, -1);
            this.m_panel_Expand.Name = "m_panel_Expand";
            this.m_panel_Expand.Size = new global::System.Drawing.Size(22, 454);
            this.m_panel_Expand.TabIndex = 4;
            this.m_panel_Expand.Text = "Portfolio Attributes";
            // 
            // m_panel_ExpandContainer
            // 
            this.m_panel_ExpandContainer.Controls.Add(this.m_group_Expand);
            this.m_panel_ExpandContainer.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_ExpandContainer.Name = "m_panel_ExpandContainer";
            this.m_panel_ExpandContainer.Size = new global::System.Drawing.Size(22, 454);
            this.m_panel_ExpandContainer.TabIndex = 0;
            // 
            // m_group_Expand
            // 
            this.m_group_Expand.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(160)))), ((int)(((byte)(188)))));
            this.m_group_Expand.Appearance.Options.UseBackColor = true;
            this.m_group_Expand.AppearanceCaption.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(160)))), ((int)(((byte)(188)))));
            this.m_group_Expand.AppearanceCaption.BorderColor = global::System.Drawing.Color.White;
            this.m_group_Expand.AppearanceCaption.Options.UseBackColor = true;
            this.m_group_Expand.AppearanceCaption.Options.UseBorderColor = true;
            this.m_group_Expand.AppearanceCaption.Options.UseTextOptions = true;
            this.m_group_Expand.AppearanceCaption.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.m_group_Expand.CaptionLocation = global::DevExpress.Utils.Locations.Left;
            this.m_group_Expand.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_group_Expand.Location = new global::System.Drawing.Point(0, 0);
            this.m_group_Expand.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_group_Expand.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_group_Expand.Name = "m_group_Expand";
            this.m_group_Expand.Size = new global::System.Drawing.Size(22, 454);
            this.m_group_Expand.TabIndex = 0;
            this.m_group_Expand.Text = "Portfolio Attributes ▼";
            this.m_group_Expand.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.ShowOrHideGridsOnMouseDoubleClick);
            // 
            // m_panel_Grids
            // 
            this.m_panel_Grids.BorderCaption = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Grids.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Grids.Location = new global::System.Drawing.Point(22, 0);
            this.m_panel_Grids.Name = "m_panel_Grids";
            this.m_panel_Grids.Size = new global::System.Drawing.Size(378, 454);
            this.m_panel_Grids.SplitterSize = 0;
            this.m_panel_Grids.TabIndex = 4;
            // 
            // m_panel_PortfolioAttributes
            // 
            this.m_panel_PortfolioAttributes.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_PortfolioAttributes.InnerContainer = this.m_panel_PortfolioAttributesContainer;
            this.m_panel_PortfolioAttributes.Location = new global::System.Drawing.Point(1, 1);
            this.m_panel_PortfolioAttributes.Name = "m_panel_PortfolioAttributes";
            this.m_panel_PortfolioAttributes.Size = new global::System.Drawing.Size(376, 150);
            this.m_panel_PortfolioAttributes.TabIndex = 4;
            // 
            // m_panel_PortfolioAttributesContainer
            // 
            this.m_panel_PortfolioAttributesContainer.Controls.Add(this.m_grid_PortfolioAttributes);
            this.m_panel_PortfolioAttributesContainer.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_PortfolioAttributesContainer.Name = "m_panel_PortfolioAttributesContainer";
            this.m_panel_PortfolioAttributesContainer.Size = new global::System.Drawing.Size(376, 150);
            this.m_panel_PortfolioAttributesContainer.TabIndex = 0;
            // 
            // m_panel_Weights
            // 
            this.m_panel_Weights.BorderPanel = global::Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Weights.InnerContainer = this.m_panel_WeightsContainer;
            this.m_panel_Weights.Location = new global::System.Drawing.Point(1, 151);
            this.m_panel_Weights.Name = "m_panel_Weights";
            this.m_panel_Weights.Size = new global::System.Drawing.Size(376, 302);
            this.m_panel_Weights.TabIndex = 4;
            // 
            // m_panel_WeightsContainer
            // 
            this.m_panel_WeightsContainer.Controls.Add(this.m_grid_WeightsConstraints);
            this.m_panel_WeightsContainer.Location = new global::System.Drawing.Point(0, 1);
            this.m_panel_WeightsContainer.Name = "m_panel_WeightsContainer";
            this.m_panel_WeightsContainer.Size = new global::System.Drawing.Size(376, 301);
            this.m_panel_WeightsContainer.TabIndex = 0;
            // 
            // m_panel_Charts
            // 
            this.m_panel_Charts.InnerContainer = this.m_panel_ChartsContainer;
            this.m_panel_Charts.Location = new global::System.Drawing.Point(404, 0);
            this.m_panel_Charts.Name = "m_panel_Charts";
            this.m_panel_Charts.Size = new global::System.Drawing.Size(427, 454);
            this.m_panel_Charts.TabIndex = 4;
            // 
            // m_panel_ChartsContainer
            // 
            this.m_panel_ChartsContainer.Controls.Add(this.m_popup_SaveOptimalPortfolio);
            this.m_panel_ChartsContainer.Controls.Add(this.m_chart_EfficientFrontier);
            this.m_panel_ChartsContainer.Location = new global::System.Drawing.Point(1, 1);
            this.m_panel_ChartsContainer.Name = "m_panel_ChartsContainer";
            this.m_panel_ChartsContainer.Size = new global::System.Drawing.Size(425, 452);
            this.m_panel_ChartsContainer.TabIndex = 0;
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new global::System.Drawing.Size(120, 664);
            this.m_panel_LeftNavigation.TabIndex = 12;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(229)))));
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_Portfolios.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.m_listBox_Portfolios.Items.AddRange(new object[] {
            "Current",
            "Benchmark",
            "Benchmark 2"});
            this.m_listBox_Portfolios.Location = new global::System.Drawing.Point(2, 2);
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new global::System.Drawing.Size(116, 660);
            this.m_listBox_Portfolios.TabIndex = 3;
            this.m_listBox_Portfolios.SelectedValueChanged += new global::System.EventHandler(this.m_listBox_Portfolios_OnSelectedValueChanged);
            this.m_listBox_Portfolios.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.m_listBox_Portfolios_MouseClick);
            // 
            // m_panel_ParametersPlaceHoldeContainer
            // 
            this.m_panel_ParametersPlaceHoldeContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_panel_ParametersPlaceHoldeContainer.Location = new global::System.Drawing.Point(0, 0);
            this.m_panel_ParametersPlaceHoldeContainer.Name = "m_panel_ParametersPlaceHoldeContainer";
            this.m_panel_ParametersPlaceHoldeContainer.Size = new global::System.Drawing.Size(0, 0);
            this.m_panel_ParametersPlaceHoldeContainer.TabIndex = 0;
            // 
            // m_panel_ParametersPlaceHolde
            // 
            this.m_panel_ParametersPlaceHolde.InnerContainer = this.m_panel_ParametersPlaceHoldeContainer;
            this.m_panel_ParametersPlaceHolde.Location = new global::System.Drawing.Point(1, 183);
            this.m_panel_ParametersPlaceHolde.Name = "m_panel_ParametersPlaceHolde";
            this.m_panel_ParametersPlaceHolde.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 2);
            this.m_panel_ParametersPlaceHolde.Size = new global::System.Drawing.Size(473, 40);
            this.m_panel_ParametersPlaceHolde.TabIndex = 4;
            // 
            // m_panel_WeightConstraints
            // 
            this.m_panel_WeightConstraints.Location = new global::System.Drawing.Point(3, 3);
            this.m_panel_WeightConstraints.Name = "m_panel_WeightConstraints";
            this.m_panel_WeightConstraints.Size = new global::System.Drawing.Size(200, 256);
            this.m_panel_WeightConstraints.TabIndex = 4;
            // 
            // m_OptimizationErrorProvider
            // 
            this.m_OptimizationErrorProvider.ContainerControl = this;
            // 
            // FormPOptimization
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Content);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormPOptimization";
            this.Size = new global::System.Drawing.Size(957, 664);
            ((global::System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pOptimizationDataSetBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.portfoliosBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_BarManager)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_RenamePortfolio)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_ShowPortfolio)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagramPane2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagramPane3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagramPane4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(secondaryAxisX2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(secondaryAxisX3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesView4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(series13)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(splineSeriesView4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_chart_EfficientFrontier)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_PopupMenu)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_ChartPopupMenu)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_spinEdit_OptimalPortfolioCount.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_popup_SaveOptimalPortfolio)).EndInit();
            this.m_popup_SaveOptimalPortfolio.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_group_RenameOptimalPortfolio)).EndInit();
            this.m_group_RenameOptimalPortfolio.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_button_SaveOptimalPortfolioAs.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_grid_WeightsConstraints)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_gridView_WeightsConstraints)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.portfolioAttributesBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).EndInit();
            this.m_panel_Content.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
            this.m_panel_TopContent.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_OptimizationType)).EndInit();
            this.m_panel_OptimizationType.ResumeLayout(false);
            this.m_panel_OptimizationTypeContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_listBox_OptimizationType)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_NumberOfPortfolios)).EndInit();
            this.m_panel_NumberOfPortfolios.ResumeLayout(false);
            this.m_panel_NumberOfPortfoliosContainer.ResumeLayout(false);
            this.m_panel_NumberOfPortfoliosContainer.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_check_MTVariance.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_check_MVTrackingError.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_ReturnFilter)).EndInit();
            this.m_panel_ReturnFilter.ResumeLayout(false);
            this.m_panel_ReturnFilterContainer.ResumeLayout(false);
            this.m_panel_ReturnFilterContainer.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_RiskFilter)).EndInit();
            this.m_panel_RiskFilter.ResumeLayout(false);
            this.m_panel_RiskFilterContainer.ResumeLayout(false);
            this.m_panel_RiskFilterContainer.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorFilter)).EndInit();
            this.m_panel_TrackingErrorFilter.ResumeLayout(false);
            this.m_panel_TrackingErrorFilterContainer.ResumeLayout(false);
            this.m_panel_TrackingErrorFilterContainer.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorTwoFilter)).EndInit();
            this.m_panel_TrackingErrorTwoFilter.ResumeLayout(false);
            this.m_panel_TrackingErrorTwoFilterContainer.ResumeLayout(false);
            this.m_panel_TrackingErrorTwoFilterContainer.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).EndInit();
            this.m_panel_BottomContent.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_BottomLeft)).EndInit();
            this.m_panel_BottomLeft.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Expand)).EndInit();
            this.m_panel_Expand.ResumeLayout(false);
            this.m_panel_ExpandContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_group_Expand)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Grids)).EndInit();
            this.m_panel_Grids.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioAttributes)).EndInit();
            this.m_panel_PortfolioAttributes.ResumeLayout(false);
            this.m_panel_PortfolioAttributesContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Weights)).EndInit();
            this.m_panel_Weights.ResumeLayout(false);
            this.m_panel_WeightsContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_Charts)).EndInit();
            this.m_panel_Charts.ResumeLayout(false);
            this.m_panel_ChartsContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_ParametersPlaceHolde)).EndInit();
            this.m_panel_ParametersPlaceHolde.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.m_panel_WeightConstraints)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_OptimizationErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
