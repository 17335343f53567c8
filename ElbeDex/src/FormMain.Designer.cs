using System;
using System.Resources;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection.Emit;

using System.ComponentModel;

using Janus.Windows.Common;
using Janus.Windows.Ribbon;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Janus.Windows.EditControls;
using Janus.Windows.UI.StatusBar;
using System.IO;
using Janus.Windows.CalendarCombo;

using EvdeNor;
using EvdeNor.Datasets;

using SoldaNor;
using WPA30ReportInterpreter;
using Oli.Controls;

using log4net;
using ElbeDex.Properties;

using DevExpress.Utils;
using DevExpress.XtraLayout; 
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ElbeDex
{
    partial class FormMain
    {
        #region InitializeComponents
        private void InitializeComponent(bool almeRio)
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Janus.Windows.Common.JanusColorScheme janusColorScheme1 = new Janus.Windows.Common.JanusColorScheme();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            Janus.Windows.ButtonBar.ButtonBarGroup SetupNavigationGroup = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem WelcomeButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem SelectAssetsButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem DefinePortfoliosButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem DefineTaxesButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup ReportMomentNavigationGroup = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem ReportRiskButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportReturnButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup ReportOptimizationNavigationGroup = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem ReportConstraintButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportParametricOptimizationButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportFullScaleOptimizationButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup PortfolioNavigationGroup = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem ReportExecutiveSummaryButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportHigherMomentsButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportExposureToLossButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportRiskBudgetsButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportFactorAnalysisButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup WealthAnalysisNavigationGroup = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem DefineCashFlowsButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem ReportWealthVersusTimeButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem DefineIncomeNeedsButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup ReportsNavigationGroup = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem CustomerReportsNavigationButton = new Janus.Windows.ButtonBar.ButtonBarItem();
            
            this.m_ribbon_FormMain = new Janus.Windows.Ribbon.Ribbon();
            this.m_button_New = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_Open = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_Save = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_SaveAs = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_SaveIXDEVIOPackageAs = new Janus.Windows.Ribbon.ButtonCommand();

            this.m_backstageTab_Recent = new Janus.Windows.Ribbon.BackstageTab();
            this.m_backstageTabControl_Recent = new Janus.Windows.Ribbon.BackstageTabControl();
            this.m_recentItems = new RecentItemsControl(almeRio);

            this.m_backstageTab_Info = new Janus.Windows.Ribbon.BackstageTab();
            this.m_backstageTabControl_Info = new Janus.Windows.Ribbon.BackstageTabControl();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.m_group_CaseFileInfo = new Janus.Windows.EditControls.UIGroupBox();
            this.m_textEdit_CaseFilePath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.m_label_LastModifiedWithVersion = new DevExpress.XtraEditors.LabelControl();
            this.m_label_CaseFileModifiedDate = new DevExpress.XtraEditors.LabelControl();
            this.m_label_CaseFileCreatedDate = new DevExpress.XtraEditors.LabelControl();
            this.m_label_CaseFileVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.m_label_AboutCaseFile = new BackstageViewLabel();
            this.m_visualStyleManager = new Janus.Windows.Common.VisualStyleManager(this.components);
            this.m_group_AppInfo = new Janus.Windows.EditControls.UIGroupBox();
            this.m_label_InfoCopyright = new DevExpress.XtraEditors.LabelControl();
            this.m_label_InfoCompany = new DevExpress.XtraEditors.LabelControl();
            this.m_label_WPAVersion = new DevExpress.XtraEditors.LabelControl();
            this.m_viewLabel_InfoAboutSoftware = new BackstageViewLabel();
            this.m_pictureEdit_SSGXbanner = new DevExpress.XtraEditors.PictureEdit();
            this.m_group_WPALogo = new Janus.Windows.EditControls.UIGroupBox();
            this.m_pictureEdit_SplashImage = new DevExpress.XtraEditors.PictureEdit();

            this.m_backstageTab_Options = new Janus.Windows.Ribbon.BackstageTab();
            this.m_backstageTabControl_Options = new Janus.Windows.Ribbon.BackstageTabControl();
            this.m_button_RefreshTimeSeries = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_Options = new DevExpress.XtraEditors.PanelControl();
            this.m_group_AppearancePreferences = new Janus.Windows.EditControls.UIGroupBox();
            this.m_label_NumberOfAssetsToDisplay = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_NumberOfAssetsToDisplay = new DevExpress.XtraEditors.SpinEdit();
            this.m_checkEdit_ShowCents = new DevExpress.XtraEditors.CheckEdit();
            this.m_label_AppearancePreferences = new BackstageViewLabel();
            this.m_check_UsePercentFormatting = new DevExpress.XtraEditors.CheckEdit();
            this.m_label_NumberDecimalPlaces = new DevExpress.XtraEditors.LabelControl();
            this.m_label_CurrencySymbol = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_NumberDecimalPlaces = new DevExpress.XtraEditors.SpinEdit();
            this.m_textEdit_CurrencySymbol = new DevExpress.XtraEditors.TextEdit();
            this.m_group_SystemPreferences = new Janus.Windows.EditControls.UIGroupBox();
            this.m_label_SystemPreferences = new BackstageViewLabel();
            this.m_check_AllowDuplicateAssets = new DevExpress.XtraEditors.CheckEdit();
            this.m_button_ClearMessageLogs = new DevExpress.XtraEditors.SimpleButton();
            this.m_label_ReportTemplateLocation = new DevExpress.XtraEditors.LabelControl();
            this.m_comboBox_ReportTemplateLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_checkEdit_SaveMessageLog = new DevExpress.XtraEditors.CheckEdit();
            this.m_comboBox_ZenrifenTimeSeriesLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_comboBox_CustomTimeSeriesLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_label_TimeSeriesLocation = new DevExpress.XtraEditors.LabelControl();

            this.m_backstageTab_Help = new Janus.Windows.Ribbon.BackstageTab();
            this.m_backstageTabControl_Help = new Janus.Windows.Ribbon.BackstageTabControl();

            this.m_button_Exit = new Janus.Windows.Ribbon.ButtonCommand();

            this.m_ribbonTab_Home = new Janus.Windows.Ribbon.RibbonTab();
            this.m_ribbonGroup_DateRange = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_containerControl_StartDate = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_calendar_StartDate = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.m_containerControl_EndDate = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_calendar_EndDate = new Janus.Windows.CalendarCombo.CalendarCombo();

            this.m_ribbonGroup_TimeSeriesProperties = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_comboBox_BaseCurrency = new Janus.Windows.Ribbon.ComboBoxCommand();
            this.m_checkBox_AdjustForInflation = new Janus.Windows.Ribbon.CheckBoxCommand();

            this.m_ribbonGroup_MarketAssumptions = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_containerControl_RiskFreeRate = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_RiskFreeRate = new DevExpress.XtraEditors.SpinEdit();
            this.m_StyleController = new DevExpress.XtraEditors.StyleController(this.components);
            this.m_containerControl_MarketReturn = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_MarketReturn = new DevExpress.XtraEditors.SpinEdit();
            this.m_containerControl_InflationRate = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_InflationRate = new DevExpress.XtraEditors.SpinEdit();
            this.m_seperator_MarketAssumptions = new Janus.Windows.Ribbon.SeparatorCommand();
            this.m_dropDown_MarketPortfolio = new Janus.Windows.Ribbon.DropDownCommand();
            this.m_button_ZenrifenMarketPortfolio = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_CustomMarketPortfolio = new Janus.Windows.Ribbon.ButtonCommand();

            this.m_ribbonGroup_PortfolioParameters = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_containerControl_InvestmentHorizon = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_InvestmentHorizon = new DevExpress.XtraEditors.SpinEdit();
            this.m_containerControl_AnnuityHorizon = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_AnnuityHorizon = new DevExpress.XtraEditors.SpinEdit();
            this.m_containerControl_PortfolioValue = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_PortfolioValue = new DevExpress.XtraEditors.SpinEdit();

            this.m_ribbonGroup_Taxes = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_checkBox_UseAfterTax = new Janus.Windows.Ribbon.CheckBoxCommand();

            this.m_ribbonTab_TimeSeriesDatabase = new Janus.Windows.Ribbon.RibbonTab();

            this.m_ribbonTab_Simulation = new Janus.Windows.Ribbon.RibbonTab();
            this.m_ribbonGroup_SimulationParameters = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_comboBox_CalulationType = new Janus.Windows.Ribbon.ComboBoxCommand();
            this.m_comboBox_SimulationMethod = new Janus.Windows.Ribbon.ComboBoxCommand();
            this.m_checkBox_LockSimulationSeed = new Janus.Windows.Ribbon.CheckBoxCommand();
            this.m_containerControl_NumberOfPaths = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_NumberOfPaths = new DevExpress.XtraEditors.SpinEdit();
            this.m_containerControl_SimulationTimeHorizon = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_TimeHorizon = new DevExpress.XtraEditors.SpinEdit();
            this.m_containerControl_SimulationBlockSize = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_BlockSize = new DevExpress.XtraEditors.SpinEdit();
            this.m_ribbonGroup_Simulate = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_button_Simulate = new Janus.Windows.Ribbon.ButtonCommand();

            this.m_ribbonTab_Reports = new Janus.Windows.Ribbon.RibbonTab();
            this.m_ribbonGroup_ReportPreferences = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_containerControl_ReportDefaultZoom = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_spinEdit_DefaultZoom = new DevExpress.XtraEditors.SpinEdit();
            this.m_checkBox_PrintPageNumbers = new Janus.Windows.Ribbon.CheckBoxCommand();
            this.m_ribbonGroup_Print = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_button_PrintCustomReports = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_PrintSingleReport = new Janus.Windows.Ribbon.ButtonCommand();

            this.m_ribbonTab_Advanced = new Janus.Windows.Ribbon.RibbonTab();
            this.m_ribbonGroup_Administrator = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_button_ExportAllData = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_ExportSelectedTimeSeries = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_ShowInfoPopup = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_separator_Administrator = new Janus.Windows.Ribbon.SeparatorCommand();
            this.m_button_ExportSimulationMatrix = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_ImportSimulationMatrix = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_separator_Administrator2 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.m_button_ExportModel = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_ImportModel = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.m_ribbonGroup_TimeSeries = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_dropDown_UpdateTimeSeries = new Janus.Windows.Ribbon.DropDownCommand();
            this.m_button_UpdateTSFromInternet = new Janus.Windows.Ribbon.DropDownCommand();
            this.m_button_UpdateTSFromFile = new Janus.Windows.Ribbon.DropDownCommand();
            this.m_ribbonGroup_Export = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_button_ExportWealthToExcel = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_ribbonGroup_Logs = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_button_RecordMessages = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_ShowMessageLog = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_ModelViewer = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_ribbonGroup_Licensing = new Janus.Windows.Ribbon.RibbonGroup();
            this.m_button_ShowLicenseInfo = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_CreateDiagnosticFile = new Janus.Windows.Ribbon.ButtonCommand();
            this.m_button_SavePostSharpLog = new Janus.Windows.Ribbon.ButtonCommand();

            this.formMainDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baseCurrencyTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_formMainDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);

            this.m_ribbonStatusBar_FormMain = new Janus.Windows.Ribbon.RibbonStatusBar();
            this.m_containerControl_ProgressBar = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.m_marqueeProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.m_labelCommand_Status = new Janus.Windows.Ribbon.LabelCommand();
            this.m_button_QuickSummary = new Janus.Windows.Ribbon.ButtonCommand();

            this.m_ribbonContextMenu = new Janus.Windows.Ribbon.RibbonContextMenu(this.components);

            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_SideNote = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SideNoteContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_SideNoteHelp = new DevExpress.XtraEditors.PanelControl();
            this.m_panel_QuickSummary = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_QuickSummaryContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_QuickSummary = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_QuickSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCallbackID = new DevExpress.XtraGrid.Columns.GridColumn();
           
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            
            this.m_panel_LeftBar = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_JanusTopLeftNavigation = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_JanusTopLeftNavigationContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_TopLeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_splitter_Navigation = new DevExpress.XtraEditors.SplitterControl();
            this.m_panel_Navigation = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_NavigationContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_buttonBar_Navigation = new Janus.Windows.ButtonBar.ButtonBar();
            this.m_panel_NavigationNextBack = new DevExpress.XtraEditors.PanelControl();
            this.m_panel_NavigationSpacer = new DevExpress.XtraEditors.PanelControl();
            this.m_button_NavigationBack = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_NavigationNext = new DevExpress.XtraEditors.SimpleButton();
            
            this.m_panel_JanusWorkspace = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_WorkspaceContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Workspace = new DevExpress.XtraEditors.PanelControl();
            this.m_DockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            
            this.m_fileDialog_Open = new System.Windows.Forms.OpenFileDialog();
            this.m_defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.m_fileDialog_SaveAs = new System.Windows.Forms.SaveFileDialog();
            this.m_folderBrowser_ReportTemplateLocation = new System.Windows.Forms.FolderBrowserDialog();
            this.m_fileDialog_TimeSeriesLocation = new System.Windows.Forms.OpenFileDialog();
            this.m_fileDialog_SaveIXDEVIOPackage = new System.Windows.Forms.SaveFileDialog();
            
            this.dropDownCommand1 = new Janus.Windows.Ribbon.DropDownCommand();
            this.m_alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_saveFileDialog_SavePostSharpFile = new System.Windows.Forms.SaveFileDialog();
            this.m_FileDialog_ExportWealthMatrixToExcel = new System.Windows.Forms.SaveFileDialog();
            this.m_fileDialog_SaveDiagnosticFile = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon_FormMain)).BeginInit();
            this.m_ribbon_FormMain.SuspendLayout();
            this.m_backstageTabControl_Recent.SuspendLayout();
            this.m_backstageTabControl_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_CaseFileInfo)).BeginInit();
            this.m_group_CaseFileInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_CaseFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_AppInfo)).BeginInit();
            this.m_group_AppInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureEdit_SSGXbanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_WPALogo)).BeginInit();
            this.m_group_WPALogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureEdit_SplashImage.Properties)).BeginInit();
            this.m_backstageTabControl_Options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Options)).BeginInit();
            this.m_panel_Options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_AppearancePreferences)).BeginInit();
            this.m_group_AppearancePreferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_NumberOfAssetsToDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEdit_ShowCents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_check_UsePercentFormatting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_NumberDecimalPlaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_CurrencySymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_SystemPreferences)).BeginInit();
            this.m_group_SystemPreferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_check_AllowDuplicateAssets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ReportTemplateLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEdit_SaveMessageLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ZenrifenTimeSeriesLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_CustomTimeSeriesLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RiskFreeRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_StyleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_MarketReturn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InflationRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InvestmentHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_AnnuityHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_NumberOfPaths.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TimeHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_BlockSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_DefaultZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formMainDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseCurrencyTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_formMainDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_marqueeProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SideNote)).BeginInit();
            this.m_panel_SideNote.SuspendLayout();
            this.m_panel_SideNoteContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SideNoteHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_QuickSummary)).BeginInit();
            this.m_panel_QuickSummary.SuspendLayout();
            this.m_panel_QuickSummaryContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_QuickSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_QuickSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftBar)).BeginInit();
            this.m_panel_LeftBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_JanusTopLeftNavigation)).BeginInit();
            this.m_panel_JanusTopLeftNavigation.SuspendLayout();
            this.m_panel_JanusTopLeftNavigationContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopLeftNavigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Navigation)).BeginInit();
            this.m_panel_Navigation.SuspendLayout();
            this.m_panel_NavigationContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_buttonBar_Navigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_NavigationNextBack)).BeginInit();
            this.m_panel_NavigationNextBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_NavigationSpacer)).BeginInit();
            this.m_panel_NavigationSpacer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_JanusWorkspace)).BeginInit();
            this.m_panel_JanusWorkspace.SuspendLayout();
            this.m_panel_WorkspaceContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Workspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DockManager)).BeginInit();
            this.SuspendLayout();
            
            //m_ribbon_FormMain
            //
            Janus.Windows.Ribbon.CommandCollection ribbon_FormMainBackstageCommands = this.m_ribbon_FormMain.BackstageCommands; //this needs to be a pointer to the existing command collection
            ribbon_FormMainBackstageCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_New,
            this.m_button_Open,
            this.m_button_Save,
            this.m_button_SaveAs,
            this.m_button_SaveIXDEVIOPackageAs,
            this.m_backstageTab_Recent,
            this.m_backstageTab_Info,
            this.m_backstageTab_Options,
            this.m_backstageTab_Help,
            this.m_button_Exit});
            this.m_ribbon_FormMain.BackstageMenuData = resources.GetString("m_ribbon_FormMain.BackstageMenuData");
            this.m_ribbon_FormMain.Controls.Add(this.m_calendar_StartDate);
            this.m_ribbon_FormMain.Controls.Add(this.m_calendar_EndDate);
            this.m_ribbon_FormMain.Controls.Add(this.m_spinEdit_RiskFreeRate);
            this.m_ribbon_FormMain.Controls.Add(this.m_spinEdit_MarketReturn);
            this.m_ribbon_FormMain.Controls.Add(this.m_spinEdit_InflationRate);
            this.m_ribbon_FormMain.Controls.Add(this.m_spinEdit_InvestmentHorizon);
            this.m_ribbon_FormMain.Controls.Add(this.m_spinEdit_PortfolioValue);
            this.m_ribbon_FormMain.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("m_ribbon_FormMain.HelpButton.Image")));
            this.m_ribbon_FormMain.HelpButton.Key = "HelpButton";
            this.m_ribbon_FormMain.Location = new System.Drawing.Point(0, 0);
            this.m_ribbon_FormMain.Name = "m_ribbon_FormMain";
            this.m_ribbon_FormMain.ShowCustomizeButton = false;
            this.m_ribbon_FormMain.ShowQuickCustomizeMenu = false;
            this.m_ribbon_FormMain.ShowShortcutInMenus = true;
            this.m_ribbon_FormMain.Size = new System.Drawing.Size(1016, 144);
            this.m_ribbon_FormMain.SuperTipComponent.AutoPopDelay = 2000;
            this.m_ribbon_FormMain.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ribbon_FormMain.SuperTipComponent.ImageList = null;
            this.m_ribbon_FormMain.TabIndex = 0;
            this.m_ribbon_FormMain.Tabs.AddRange(new Janus.Windows.Ribbon.RibbonTab[] {
            this.m_ribbonTab_Home,
            this.m_ribbonTab_TimeSeriesDatabase,
            this.m_ribbonTab_Simulation,
            this.m_ribbonTab_Reports,
            this.m_ribbonTab_Advanced});
            this.m_ribbon_FormMain.Text = "";
            this.m_ribbon_FormMain.VisualStyle = Janus.Windows.Ribbon.VisualStyle.Office2010;
            this.m_ribbon_FormMain.BackstageOpened += this.OnRibbonFormMainBackstageOpened;
            //
            // m_button_New
            //
            this.m_button_New.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_New.Icon")));
            this.m_button_New.Key = "New";
            this.m_button_New.KeyTip = "N";
            this.m_button_New.Name = "m_button_New";
            this.m_button_New.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_New.Text = "New";
            this.m_button_New.Click += this.OnNewCaseFileClick;
            //
            // m_button_Open
            //
            this.m_button_Open.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_Open.Icon")));
            this.m_button_Open.Key = "Open";
            this.m_button_Open.KeyTip = "O";
            this.m_button_Open.Name = "m_button_Open";
            this.m_button_Open.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.m_button_Open.Text = "Open";
            this.m_button_Open.Click += this.OnOpenClick;
            //
            // m_button_Save
            //
            this.m_button_Save.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_Save.Icon")));
            this.m_button_Save.Key = "Save";
            this.m_button_Save.KeyTip = "S";
            this.m_button_Save.Name = "m_button_Save";
            this.m_button_Save.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.m_button_Save.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_Save.Text = "Save";
            this.m_button_Save.Click += this.OnSaveClick;
            //
            // m_button_SaveAs
            //
            this.m_button_SaveAs.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_SaveAs.Icon")));
            this.m_button_SaveAs.Key = "SaveAs";
            this.m_button_SaveAs.KeyTip = "A";
            this.m_button_SaveAs.Name = "m_button_SaveAs";
            this.m_button_SaveAs.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_SaveAs.Text = "Save As";
            this.m_button_SaveAs.Click += this.OnSaveAsClick;
            //
            // m_button_SaveIXDEVIOPackageAs
            //
            this.m_button_SaveIXDEVIOPackageAs.Key = "SaveIXDEVIOPackage";
            this.m_button_SaveIXDEVIOPackageAs.Name = "m_button_SaveIXDEVIOPackageAs";
            this.m_button_SaveIXDEVIOPackageAs.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_SaveIXDEVIOPackageAs.Text = "Save IXDEVIO Package";
            this.m_button_SaveIXDEVIOPackageAs.Click += this.OnSaveIXDEVIOPackageClick;
            //
            // m_backstageTab_Recent
            //
            this.m_backstageTab_Recent.AllowAddToQuickAccessBar = false;
            this.m_backstageTab_Recent.Font = null;
            this.m_backstageTab_Recent.Key = "Recent";
            this.m_backstageTab_Recent.KeyTip = "R";
            this.m_backstageTab_Recent.Name = "m_backstageTab_Recent";
            this.m_backstageTab_Recent.TabPage = this.m_backstageTabControl_Recent;
            this.m_backstageTab_Recent.Text = "Recent";
            //
            // m_backstageTabControl_Recent
            //
            this.m_backstageTabControl_Recent.Controls.Add(this.m_recentItems);
            this.m_backstageTabControl_Recent.Location = new System.Drawing.Point(0, 0);
            this.m_backstageTabControl_Recent.Name = "m_backstageTabControl_Recent";
            this.m_backstageTabControl_Recent.Size = new System.Drawing.Size(1118, 734);
            this.m_backstageTabControl_Recent.TabIndex = 0;
            this.m_backstageTabControl_Recent.Text = "Recent";
            
            //m_recentItems
            this.m_recentItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_recentItems.Location = new System.Drawing.Point(0, 0);
            this.m_recentItems.Name = "m_recentItems";
            this.m_recentItems.Padding = new System.Windows.Forms.Padding(20);
            this.m_recentItems.Size = new System.Drawing.Size(1118, 734);
            this.m_recentItems.TabIndex = 21;
            //
            // m_backstageTab_Info
            //
            this.m_backstageTab_Info.Font = null;
            this.m_backstageTab_Info.Key = "Info";
            this.m_backstageTab_Info.KeyTip = "I";
            this.m_backstageTab_Info.Name = "m_backstageTab_Info";
            this.m_backstageTab_Info.TabPage = this.m_backstageTabControl_Info;
            this.m_backstageTab_Info.Text = "Info";
            //
            // m_backstageTabControl_Info
            //
            this.m_backstageTabControl_Info.Controls.Add(this.uiGroupBox1);
            this.m_backstageTabControl_Info.Controls.Add(this.m_group_WPALogo);
            this.m_backstageTabControl_Info.Location = new System.Drawing.Point(0, 0);
            this.m_backstageTabControl_Info.Name = "m_backstageTabControl_Info";
            this.m_backstageTabControl_Info.Size = new System.Drawing.Size(1118, 734);
            this.m_backstageTabControl_Info.TabIndex = 0;
            //
            // uiGroupBox1
            //
            this.uiGroupBox1.Controls.Add(this.m_group_CaseFileInfo);
            this.uiGroupBox1.Controls.Add(this.m_group_AppInfo);
            this.uiGroupBox1.Controls.Add(this.m_pictureEdit_SSGXbanner);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(625, 734);
            this.uiGroupBox1.TabIndex = 22;
            this.uiGroupBox1.VisualStyleManager = this.m_visualStyleManager;
            //
            // m_group_CaseFileInfo
            //
            this.m_group_CaseFileInfo.Controls.Add(this.m_textEdit_CaseFilePath);
            this.m_group_CaseFileInfo.Controls.Add(this.labelControl12);
            this.m_group_CaseFileInfo.Controls.Add(this.m_label_LastModifiedWithVersion);
            this.m_group_CaseFileInfo.Controls.Add(this.m_label_CaseFileModifiedDate);
            this.m_group_CaseFileInfo.Controls.Add(this.m_label_CaseFileCreatedDate);
            this.m_group_CaseFileInfo.Controls.Add(this.m_label_CaseFileVersion);
            this.m_group_CaseFileInfo.Controls.Add(this.labelControl5);
            this.m_group_CaseFileInfo.Controls.Add(this.labelControl4);
            this.m_group_CaseFileInfo.Controls.Add(this.labelControl6);
            this.m_group_CaseFileInfo.Controls.Add(this.labelControl15);
            this.m_group_CaseFileInfo.Controls.Add(this.m_label_AboutCaseFile);
            this.m_group_CaseFileInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_group_CaseFileInfo.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.m_group_CaseFileInfo.Location = new System.Drawing.Point(0, 272);
            this.m_group_CaseFileInfo.Name = "m_group_CaseFileInfo";
            this.m_group_CaseFileInfo.Padding = new System.Windows.Forms.Padding(20);
            this.m_group_CaseFileInfo.Size = new System.Drawing.Size(625, 210);
            this.m_group_CaseFileInfo.TabIndex = 21;
            this.m_group_CaseFileInfo.VisualStyleManager = this.m_visualStyleManager;
            //
            // m_textEdit_CaseFilePath
            //
            this.m_textEdit_CaseFilePath.Location = new System.Drawing.Point(144, 65);
            this.m_textEdit_CaseFilePath.Name = "m_textEdit_CaseFilePath";
            this.m_textEdit_CaseFilePath.Properties.ReadOnly = true;
            this.m_textEdit_CaseFilePath.Size = new System.Drawing.Size(290, 20);
            this.m_textEdit_CaseFilePath.TabIndex = 29;
            //
            // labelControl12
            //
            this.labelControl12.Location = new System.Drawing.Point(30, 70);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(26, 13);
            this.labelControl12.TabIndex = 28;
            this.labelControl12.Text = "Path:";
            //
            // m_label_LastModifiedWithVersion
            //
            this.m_label_LastModifiedWithVersion.Location = new System.Drawing.Point(144, 190);
            this.m_label_LastModifiedWithVersion.Name = "m_label_LastModifiedWithVersion";
            this.m_label_LastModifiedWithVersion.Size = new System.Drawing.Size(54, 13);
            this.m_label_LastModifiedWithVersion.TabIndex = 27;
            this.m_label_LastModifiedWithVersion.Text = "3.0.0.5100";
            //
            // m_label_CaseFileModifiedDate
            //
            this.m_label_CaseFileModifiedDate.Location = new System.Drawing.Point(144, 160);
            this.m_label_CaseFileModifiedDate.Name = "m_label_CaseFileModifiedDate";
            this.m_label_CaseFileModifiedDate.Size = new System.Drawing.Size(50, 13);
            this.m_label_CaseFileModifiedDate.TabIndex = 26;
            this.m_label_CaseFileModifiedDate.Text = "9/30/2013";
            //
            // m_label_CaseFileCreatedDate
            //
            this.m_label_CaseFileCreatedDate.Location = new System.Drawing.Point(144, 130);
            this.m_label_CaseFileCreatedDate.Name = "m_label_CaseFileCreatedDate";
            this.m_label_CaseFileCreatedDate.Size = new System.Drawing.Size(50, 13);
            this.m_label_CaseFileCreatedDate.TabIndex = 25;
            this.m_label_CaseFileCreatedDate.Text = "9/25/2012";
            //
            // m_label_CaseFileVersion
            //
            this.m_label_CaseFileVersion.Location = new System.Drawing.Point(144, 100);
            this.m_label_CaseFileVersion.Name = "m_label_CaseFileVersion";
            this.m_label_CaseFileVersion.Size = new System.Drawing.Size(22, 13);
            this.m_label_CaseFileVersion.TabIndex = 24;
            this.m_label_CaseFileVersion.Text = "1.17";
            //
            // labelControl5
            //
            this.labelControl5.Location = new System.Drawing.Point(30, 160);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(67, 13);
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "Last Modified:";
            //
            // labelControl4
            //
            this.labelControl4.Location = new System.Drawing.Point(30, 130);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(43, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Created:";
            //
            // labelControl6
            //
            this.labelControl6.Location = new System.Drawing.Point(30, 190);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(92, 13);
            this.labelControl6.TabIndex = 21;
            this.labelControl6.Text = "Last Modified With:";
            //
            // labelControl15
            //
            this.labelControl15.Location = new System.Drawing.Point(30, 100);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(39, 13);
            this.labelControl15.TabIndex = 20;
            this.labelControl15.Text = "Version:";
            //
            // m_label_AboutCaseFile
            //
            this.m_label_AboutCaseFile.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_label_AboutCaseFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_label_AboutCaseFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label_AboutCaseFile.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.m_label_AboutCaseFile.LineVisible = true;
            this.m_label_AboutCaseFile.Location = new System.Drawing.Point(20, 20);
            this.m_label_AboutCaseFile.Name = "m_label_AboutCaseFile";
            this.m_label_AboutCaseFile.ShowLineShadow = false;
            this.m_label_AboutCaseFile.Size = new System.Drawing.Size(585, 36);
            this.m_label_AboutCaseFile.TabIndex = 18;
            this.m_label_AboutCaseFile.Text = "Information About Current Case File";
            //
            //janusColorScheme1
            //
            janusColorScheme1.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme1.Name = "Office2010 Color Scheme";
            janusColorScheme1.OfficeCustomColor = System.Drawing.Color.Empty;
            janusColorScheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2010;
            //
            //m_visualStyleManager
            //
            this.m_visualStyleManager.ColorSchemes.Add(janusColorScheme1);
            //
            // m_group_AppInfo
            //
            this.m_group_AppInfo.Controls.Add(this.m_label_InfoCopyright);
            this.m_group_AppInfo.Controls.Add(this.m_label_InfoCompany);
            this.m_group_AppInfo.Controls.Add(this.m_label_WPAVersion);
            this.m_group_AppInfo.Controls.Add(this.m_viewLabel_InfoAboutSoftware);
            this.m_group_AppInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_group_AppInfo.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.m_group_AppInfo.Location = new System.Drawing.Point(0, 115);
            this.m_group_AppInfo.Name = "m_group_AppInfo";
            this.m_group_AppInfo.Padding = new System.Windows.Forms.Padding(20);
            this.m_group_AppInfo.Size = new System.Drawing.Size(625, 157);
            this.m_group_AppInfo.TabIndex = 22;
            this.m_group_AppInfo.VisualStyleManager = this.m_visualStyleManager;
            //
            // m_label_InfoCopyright
            //
            this.m_label_InfoCopyright.Location = new System.Drawing.Point(30, 130);
            this.m_label_InfoCopyright.Name = "m_label_InfoCopyright";
            this.m_label_InfoCopyright.Size = new System.Drawing.Size(382, 13);
            this.m_label_InfoCopyright.TabIndex = 21;
            this.m_label_InfoCopyright.Text = "Copyright ©2004-2015 Zenrifen Capital Management, LLC. All rights reserved.";
            //
            // m_label_InfoCompany
            //
            this.m_label_InfoCompany.Location = new System.Drawing.Point(30, 100);
            this.m_label_InfoCompany.Name = "m_label_InfoCompany";
            this.m_label_InfoCompany.Size = new System.Drawing.Size(122, 13);
            this.m_label_InfoCompany.TabIndex = 20;
            this.m_label_InfoCompany.Text = "Zenrifen Global Solutions";
            //
            // m_label_WPAVersion
            //
            this.m_label_WPAVersion.Location = new System.Drawing.Point(30, 70);
            this.m_label_WPAVersion.Name = "m_label_WPAVersion";
            this.m_label_WPAVersion.Size = new System.Drawing.Size(96, 13);
            this.m_label_WPAVersion.TabIndex = 19;
            this.m_label_WPAVersion.Text = "Version: 3.0.0.5100";
            //
            // m_viewLabel_InfoAboutSoftware
            //
            this.m_viewLabel_InfoAboutSoftware.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_viewLabel_InfoAboutSoftware.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_viewLabel_InfoAboutSoftware.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_viewLabel_InfoAboutSoftware.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.m_viewLabel_InfoAboutSoftware.LineVisible = true;
            this.m_viewLabel_InfoAboutSoftware.Location = new System.Drawing.Point(20, 20);
            this.m_viewLabel_InfoAboutSoftware.Name = "m_viewLabel_InfoAboutSoftware";
            this.m_viewLabel_InfoAboutSoftware.ShowLineShadow = false;
            this.m_viewLabel_InfoAboutSoftware.Size = new System.Drawing.Size(585, 36);
            this.m_viewLabel_InfoAboutSoftware.TabIndex = 18;
            this.m_viewLabel_InfoAboutSoftware.Text = "About Zenrifen Portfolio Advisor";
            //
            // m_pictureEdit_SSGXbanner
            // 
            this.m_pictureEdit_SSGXbanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pictureEdit_SSGXbanner.EditValue = resources.GetObject("m_pictureEdit_SSGXbanner.EditValue");
            this.m_pictureEdit_SSGXbanner.Location = new System.Drawing.Point(0, 0);
            this.m_pictureEdit_SSGXbanner.Name = "m_pictureEdit_SSGXbanner";
            this.m_pictureEdit_SSGXbanner.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pictureEdit_SSGXbanner.Size = new System.Drawing.Size(625, 115);
            this.m_pictureEdit_SSGXbanner.TabIndex = 3;
            //
            // m_group_WPALogo
            //
            this.m_group_WPALogo.Controls.Add(this.m_pictureEdit_SplashImage);
            this.m_group_WPALogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_group_WPALogo.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.m_group_WPALogo.Location = new System.Drawing.Point(808, 0);
            this.m_group_WPALogo.Name = "m_group_WPALogo";
            this.m_group_WPALogo.Padding = new System.Windows.Forms.Padding(0, 45, 0, 0);
            this.m_group_WPALogo.Size = new System.Drawing.Size(310, 734);
            this.m_group_WPALogo.TabIndex = 23;
            //
            // m_pictureEdit_SplashImage
            //
            this.m_pictureEdit_SplashImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pictureEdit_SplashImage.EditValue = global::ElbeDex.Properties.Resources.LANVETIA_splash_final;
            this.m_pictureEdit_SplashImage.Location = new System.Drawing.Point(0, 45);
            this.m_pictureEdit_SplashImage.Name = "m_pictureEdit_SplashImage";
            this.m_pictureEdit_SplashImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pictureEdit_SplashImage.Size = new System.Drawing.Size(310, 420);
            this.m_pictureEdit_SplashImage.TabIndex = 2;
            //
            // m_backstageTab_Options
            //
            this.m_backstageTab_Options.Font = null;
            this.m_backstageTab_Options.Key = "Options";
            this.m_backstageTab_Options.Name = "m_backstageTab_Options";
            this.m_backstageTab_Options.TabPage = this.m_backstageTabControl_Options;
            this.m_backstageTab_Options.Text = "Options";
            //
            // m_backstageTabControl_Options
            //
            this.m_backstageTabControl_Options.Controls.Add(this.m_button_RefreshTimeSeries);
            this.m_backstageTabControl_Options.Controls.Add(this.m_panel_Options);
            this.m_backstageTabControl_Options.Location = new System.Drawing.Point(0, 0);
            this.m_backstageTabControl_Options.Name = "m_backstageTabControl_Options";
            this.m_backstageTabControl_Options.Size = new System.Drawing.Size(1118, 734);
            this.m_backstageTabControl_Options.TabIndex = 0;
            this.m_backstageTabControl_Options.Leave += new System.EventHandler(this.OnBackstageTabControlOptionsPageLeave);
            //
            // m_button_RefreshTimeSeries
            //
            this.m_button_RefreshTimeSeries.Image = ((System.Drawing.Image)(resources.GetObject("m_button_RefreshTimeSeries.Image")));
            this.m_button_RefreshTimeSeries.Location = new System.Drawing.Point(532, 147);
            this.m_button_RefreshTimeSeries.Name = "m_button_RefreshTimeSeries";
            this.m_button_RefreshTimeSeries.Size = new System.Drawing.Size(24, 20);
            this.m_button_RefreshTimeSeries.TabIndex = 19;
            this.m_button_RefreshTimeSeries.Click += new System.EventHandler(this.OnRefreshTimeSeriesButtonClick);
            //
            // m_panel_Options
            //
            this.m_panel_Options.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_Options.Controls.Add(this.m_group_AppearancePreferences);
            this.m_panel_Options.Controls.Add(this.m_group_SystemPreferences);
            this.m_panel_Options.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_Options.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Options.Name = "m_panel_Options";
            this.m_panel_Options.Size = new System.Drawing.Size(571, 734);
            this.m_panel_Options.TabIndex = 21;
            //
            // m_group_AppearancePreferences
            //
            this.m_group_AppearancePreferences.Controls.Add(this.m_label_NumberOfAssetsToDisplay);
            this.m_group_AppearancePreferences.Controls.Add(this.m_spinEdit_NumberOfAssetsToDisplay);
            this.m_group_AppearancePreferences.Controls.Add(this.m_checkEdit_ShowCents);
            this.m_group_AppearancePreferences.Controls.Add(this.m_label_AppearancePreferences);
            this.m_group_AppearancePreferences.Controls.Add(this.m_check_UsePercentFormatting);
            this.m_group_AppearancePreferences.Controls.Add(this.m_label_NumberDecimalPlaces);
            this.m_group_AppearancePreferences.Controls.Add(this.m_label_CurrencySymbol);
            this.m_group_AppearancePreferences.Controls.Add(this.m_spinEdit_NumberDecimalPlaces);
            this.m_group_AppearancePreferences.Controls.Add(this.m_textEdit_CurrencySymbol);
            this.m_group_AppearancePreferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_group_AppearancePreferences.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.m_group_AppearancePreferences.Location = new System.Drawing.Point(0, 273);
            this.m_group_AppearancePreferences.Name = "m_group_AppearancePreferences";
            this.m_group_AppearancePreferences.Padding = new System.Windows.Forms.Padding(20);
            this.m_group_AppearancePreferences.Size = new System.Drawing.Size(571, 217);
            this.m_group_AppearancePreferences.TabIndex = 18;
            this.m_group_AppearancePreferences.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_group_AppearancePreferences.VisualStyleManager = this.m_visualStyleManager;
            //
            // m_label_NumberOfAssetsToDisplay
            //
            this.m_label_NumberOfAssetsToDisplay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_label_NumberOfAssetsToDisplay.Location = new System.Drawing.Point(50, 178);
            this.m_label_NumberOfAssetsToDisplay.Name = "m_label_NumberOfAssetsToDisplay";
            this.m_label_NumberOfAssetsToDisplay.Size = new System.Drawing.Size(137, 26);
            this.m_label_NumberOfAssetsToDisplay.TabIndex = 10;
            this.m_label_NumberOfAssetsToDisplay.Text = "Maximum Number of Assets Displayed in Charts:";
            //
            // m_spinEdit_NumberOfAssetsToDisplay
            //
            this.m_spinEdit_NumberOfAssetsToDisplay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_NumberOfAssetsToDisplay.Location = new System.Drawing.Point(255, 182);
            this.m_spinEdit_NumberOfAssetsToDisplay.Name = "m_spinEdit_NumberOfAssetsToDisplay";
            this.m_spinEdit_NumberOfAssetsToDisplay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_NumberOfAssetsToDisplay.Properties.IsFloatValue = false;
            this.m_spinEdit_NumberOfAssetsToDisplay.Properties.Mask.EditMask = "N00";
            this.m_spinEdit_NumberOfAssetsToDisplay.Size = new System.Drawing.Size(48, 20);
            this.m_spinEdit_NumberOfAssetsToDisplay.TabIndex = 11;
            this.m_spinEdit_NumberOfAssetsToDisplay.ValueChanged += new System.EventHandler(this.OnNumberOfAssetsToDisplayValueChanged);
            //
            // m_checkEdit_ShowCents
            //
            this.m_checkEdit_ShowCents.Location = new System.Drawing.Point(309, 148);
            this.m_checkEdit_ShowCents.Name = "m_checkEdit_ShowCents";
            this.m_checkEdit_ShowCents.Properties.Caption = "Show cents";
            this.m_checkEdit_ShowCents.Size = new System.Drawing.Size(87, 19);
            this.m_checkEdit_ShowCents.TabIndex = 9;
            this.m_checkEdit_ShowCents.CheckedChanged += new System.EventHandler(this.OnShowCentsCheckedChanged);
            //
            // m_label_AppearancePreferences
            //
            this.m_label_AppearancePreferences.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_label_AppearancePreferences.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_label_AppearancePreferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label_AppearancePreferences.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.m_label_AppearancePreferences.LineVisible = true;
            this.m_label_AppearancePreferences.Location = new System.Drawing.Point(20, 20);
            this.m_label_AppearancePreferences.Name = "m_label_AppearancePreferences";
            this.m_label_AppearancePreferences.ShowLineShadow = false;
            this.m_label_AppearancePreferences.Size = new System.Drawing.Size(531, 36);
            this.m_label_AppearancePreferences.TabIndex = 8;
            this.m_label_AppearancePreferences.Text = "Appearance Preferences";
            //
            // m_check_UsePercentFormatting
            //
            this.m_check_UsePercentFormatting.Location = new System.Drawing.Point(46, 85);
            this.m_check_UsePercentFormatting.Name = "m_check_UsePercentFormatting";
            this.m_check_UsePercentFormatting.Properties.Caption = "Show Numbers in Percent Form";
            this.m_check_UsePercentFormatting.Size = new System.Drawing.Size(172, 19);
            this.m_check_UsePercentFormatting.TabIndex = 5;
            this.m_check_UsePercentFormatting.CheckedChanged += new System.EventHandler(this.OnUsePercentFormattingCheckedChanged);
            //
            // m_label_NumberDecimalPlaces
            //
            this.m_label_NumberDecimalPlaces.Location = new System.Drawing.Point(50, 120);
            this.m_label_NumberDecimalPlaces.Name = "m_label_NumberDecimalPlaces";
            this.m_label_NumberDecimalPlaces.Size = new System.Drawing.Size(126, 13);
            this.m_label_NumberDecimalPlaces.TabIndex = 2;
            this.m_label_NumberDecimalPlaces.Text = "Number of Decimal Places:";
            //
            // m_label_CurrencySymbol
            //
            this.m_label_CurrencySymbol.Location = new System.Drawing.Point(50, 151);
            this.m_label_CurrencySymbol.Name = "m_label_CurrencySymbol";
            this.m_label_CurrencySymbol.Size = new System.Drawing.Size(85, 13);
            this.m_label_CurrencySymbol.TabIndex = 3;
            this.m_label_CurrencySymbol.Text = "Currency Symbol:";
            //
            // m_spinEdit_NumberDecimalPlaces
            //
            this.m_spinEdit_NumberDecimalPlaces.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_NumberDecimalPlaces.Location = new System.Drawing.Point(255, 117);
            this.m_spinEdit_NumberDecimalPlaces.Name = "m_spinEdit_NumberDecimalPlaces";
            this.m_spinEdit_NumberDecimalPlaces.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_NumberDecimalPlaces.Properties.IsFloatValue = false;
            this.m_spinEdit_NumberDecimalPlaces.Properties.Mask.EditMask = "N00";
            this.m_spinEdit_NumberDecimalPlaces.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_spinEdit_NumberDecimalPlaces.Size = new System.Drawing.Size(48, 20);
            this.m_spinEdit_NumberDecimalPlaces.TabIndex = 6;
            this.m_spinEdit_NumberDecimalPlaces.ValueChanged += new System.EventHandler(this.OnNumberDecimalPlacesValueChanged);
            //
            // m_textEdit_CurrencySymbol
            // 
            this.m_textEdit_CurrencySymbol.EditValue = "$";
            this.m_textEdit_CurrencySymbol.Location = new System.Drawing.Point(255, 148);
            this.m_textEdit_CurrencySymbol.Name = "m_textEdit_CurrencySymbol";
            this.m_textEdit_CurrencySymbol.Properties.MaxLength = 3;
            this.m_textEdit_CurrencySymbol.Size = new System.Drawing.Size(48, 20);
            this.m_textEdit_CurrencySymbol.TabIndex = 7;
            this.m_textEdit_CurrencySymbol.TextChanged += new System.EventHandler(this.OnCurrencySymbolTextChanged);
            //
            // m_group_SystemPreferences
            //
            this.m_group_SystemPreferences.Controls.Add(this.m_label_SystemPreferences);
            this.m_group_SystemPreferences.Controls.Add(this.m_check_AllowDuplicateAssets);
            this.m_group_SystemPreferences.Controls.Add(this.m_button_ClearMessageLogs);
            this.m_group_SystemPreferences.Controls.Add(this.m_label_ReportTemplateLocation);
            this.m_group_SystemPreferences.Controls.Add(this.m_comboBox_ReportTemplateLocation);
            this.m_group_SystemPreferences.Controls.Add(this.m_checkEdit_SaveMessageLog);
            this.m_group_SystemPreferences.Controls.Add(this.m_comboBox_ZenrifenTimeSeriesLocation);
            this.m_group_SystemPreferences.Controls.Add(this.labelControl1);
            this.m_group_SystemPreferences.Controls.Add(this.m_comboBox_CustomTimeSeriesLocation);
            this.m_group_SystemPreferences.Controls.Add(this.m_label_TimeSeriesLocation);
            this.m_group_SystemPreferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_group_SystemPreferences.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.m_group_SystemPreferences.Location = new System.Drawing.Point(0, 0);
            this.m_group_SystemPreferences.Name = "m_group_SystemPreferences";
            this.m_group_SystemPreferences.Padding = new System.Windows.Forms.Padding(20);
            this.m_group_SystemPreferences.Size = new System.Drawing.Size(571, 273);
            this.m_group_SystemPreferences.TabIndex = 20;
            this.m_group_SystemPreferences.VisualStyleManager = this.m_visualStyleManager;
            //
            // m_label_SystemPreferences
            //
            this.m_label_SystemPreferences.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_label_SystemPreferences.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_label_SystemPreferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label_SystemPreferences.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.m_label_SystemPreferences.LineVisible = true;
            this.m_label_SystemPreferences.Location = new System.Drawing.Point(20, 20);
            this.m_label_SystemPreferences.Name = "m_label_SystemPreferences";
            this.m_label_SystemPreferences.ShowLineShadow = false;
            this.m_label_SystemPreferences.Size = new System.Drawing.Size(531, 36);
            this.m_label_SystemPreferences.TabIndex = 18;
            this.m_label_SystemPreferences.Text = "System Preferences";
            //
            // m_check_AllowDuplicateAssets
            //
            this.m_check_AllowDuplicateAssets.Location = new System.Drawing.Point(46, 87);
            this.m_check_AllowDuplicateAssets.Name = "m_check_AllowDuplicateAssets";
            this.m_check_AllowDuplicateAssets.Properties.Caption = "Allow Duplicate Assets";
            this.m_check_AllowDuplicateAssets.Size = new System.Drawing.Size(129, 19);
            this.m_check_AllowDuplicateAssets.TabIndex = 9;
            this.m_check_AllowDuplicateAssets.CheckedChanged += new System.EventHandler(this.OnAllowDuplicateAssetsCheckedChanged);
            //
            // m_button_ClearMessageLogs
            //
            this.m_button_ClearMessageLogs.Location = new System.Drawing.Point(75, 244);
            this.m_button_ClearMessageLogs.Name = "m_button_ClearMessageLogs";
            this.m_button_ClearMessageLogs.Size = new System.Drawing.Size(127, 23);
            this.m_button_ClearMessageLogs.TabIndex = 14;
            this.m_button_ClearMessageLogs.Text = "Clear Message Logs...";
            this.m_button_ClearMessageLogs.Click += new System.EventHandler(this.OnClearMessageLogsButtonClick);
            //
            // m_label_ReportTemplateLocation
            //
            this.m_label_ReportTemplateLocation.Location = new System.Drawing.Point(49, 179);
            this.m_label_ReportTemplateLocation.Name = "m_label_ReportTemplateLocation";
            this.m_label_ReportTemplateLocation.Size = new System.Drawing.Size(127, 13);
            this.m_label_ReportTemplateLocation.TabIndex = 11;
            this.m_label_ReportTemplateLocation.Text = "Report Template Location:";
            //
            // m_comboBox_ReportTemplateLocation
            //
            this.m_comboBox_ReportTemplateLocation.EditValue = "";
            this.m_comboBox_ReportTemplateLocation.Location = new System.Drawing.Point(248, 175);
            this.m_comboBox_ReportTemplateLocation.Name = "m_comboBox_ReportTemplateLocation";
            this.m_comboBox_ReportTemplateLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.m_comboBox_ReportTemplateLocation.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnCustomReportTemplateLocationButtonClick);
            this.m_comboBox_ReportTemplateLocation.Size = new System.Drawing.Size(278, 20);
            this.m_comboBox_ReportTemplateLocation.TabIndex = 13;
            this.m_comboBox_ReportTemplateLocation.TextChanged += new System.EventHandler(this.OnCustomReportTemplateLocationCombBoxTextChanged);
            //
            // m_checkEdit_SaveMessageLog
            //
            this.m_checkEdit_SaveMessageLog.Location = new System.Drawing.Point(46, 209);
            this.m_checkEdit_SaveMessageLog.Name = "m_checkEdit_SaveMessageLog";
            this.m_checkEdit_SaveMessageLog.Properties.Caption = "Save Message Log";
            this.m_checkEdit_SaveMessageLog.Size = new System.Drawing.Size(129, 19);
            this.m_checkEdit_SaveMessageLog.TabIndex = 15;
            this.m_checkEdit_SaveMessageLog.CheckedChanged += new System.EventHandler(this.OnSaveMessageLogCheckedChanged);
            //
            // m_comboBox_ZenrifenTimeSeriesLocation
            //
            this.m_comboBox_ZenrifenTimeSeriesLocation.EditValue = "";
            this.m_comboBox_ZenrifenTimeSeriesLocation.Location = new System.Drawing.Point(248, 117);
            this.m_comboBox_ZenrifenTimeSeriesLocation.Name = "m_comboBox_ZenrifenTimeSeriesLocation";
            this.m_comboBox_ZenrifenTimeSeriesLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.m_comboBox_ZenrifenTimeSeriesLocation.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnZenrifenTimeSeriesLocationButtonClick);
            this.m_comboBox_ZenrifenTimeSeriesLocation.Size = new System.Drawing.Size(278, 20);
            this.m_comboBox_ZenrifenTimeSeriesLocation.TabIndex = 12;
            this.m_comboBox_ZenrifenTimeSeriesLocation.TextChanged += new System.EventHandler(this.OnZenrifenTimeSeriesLocationComboBoxTextChanged);
            //
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(49, 150);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(140, 13);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Custom Time Series Location:";
            //
            // m_comboBox_CustomTimeSeriesLocation
            //
            this.m_comboBox_CustomTimeSeriesLocation.EditValue = "";
            this.m_comboBox_CustomTimeSeriesLocation.Location = new System.Drawing.Point(248, 147);
            this.m_comboBox_CustomTimeSeriesLocation.Name = "m_comboBox_CustomTimeSeriesLocation";
            this.m_comboBox_CustomTimeSeriesLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.m_comboBox_CustomTimeSeriesLocation.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnCustomTimeSeriesLocationButtonClick);
            this.m_comboBox_CustomTimeSeriesLocation.Size = new System.Drawing.Size(278, 20);
            this.m_comboBox_CustomTimeSeriesLocation.TabIndex = 17;
            this.m_comboBox_CustomTimeSeriesLocation.TextChanged += new System.EventHandler(this.OnCustomTimeSeriesLocationComboBoxTextChanged);
            //
            // m_label_TimeSeriesLocation
            //
            this.m_label_TimeSeriesLocation.Location = new System.Drawing.Point(49, 120);
            this.m_label_TimeSeriesLocation.Name = "m_label_TimeSeriesLocation";
            this.m_label_TimeSeriesLocation.Size = new System.Drawing.Size(148, 13);
            this.m_label_TimeSeriesLocation.TabIndex = 10;
            this.m_label_TimeSeriesLocation.Text = "Zenrifen Time Series Location:";
            //
            // m_backstageTab_Help
            //
            this.m_backstageTab_Help.Font = null;
            this.m_backstageTab_Help.Key = "Help";
            this.m_backstageTab_Help.KeyTip = "H";
            this.m_backstageTab_Help.Name = "m_backstageTab_Help";
            this.m_backstageTab_Help.TabPage = this.m_backstageTabControl_Help;
            this.m_backstageTab_Help.Text = "Help";
            this.m_backstageTab_Help.Visible = false;
            //
            // m_backstageTabControl_Help
            //
            this.m_backstageTabControl_Help.Location = new System.Drawing.Point(0, 0);
            this.m_backstageTabControl_Help.Name = "m_backstageTabControl_Help";
            this.m_backstageTabControl_Help.Size = new System.Drawing.Size(870, 748);
            this.m_backstageTabControl_Help.TabIndex = 0;
            this.m_backstageTabControl_Help.Text = "Help";
            //
            // m_button_Exit
            //
            this.m_button_Exit.AllowAddToQuickAccessBar = false;
            this.m_button_Exit.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_Exit.Icon")));
            this.m_button_Exit.Key = "Exit";
            this.m_button_Exit.KeyTip = "X";
            this.m_button_Exit.Name = "m_button_Exit";
            this.m_button_Exit.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_Exit.Text = "Exit";
            this.m_button_Exit.Click += this.OnExitClick;
            //
            // m_ribbonTab_Home
            //
            this.m_ribbonTab_Home.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.m_ribbonGroup_DateRange,
            this.m_ribbonGroup_TimeSeriesProperties,
            this.m_ribbonGroup_MarketAssumptions,
            this.m_ribbonGroup_PortfolioParameters,
            this.m_ribbonGroup_Taxes});
            this.m_ribbonTab_Home.Key = "Home";
            this.m_ribbonTab_Home.Name = "m_ribbonTab_Home";
            this.m_ribbonTab_Home.Text = "Home";
            //
            // m_ribbonGroup_DateRange
            //
            this.m_ribbonGroup_DateRange.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_containerControl_StartDate,
            this.m_containerControl_EndDate});
            this.m_ribbonGroup_DateRange.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_DateRange;
            this.m_ribbonGroup_DateRange.ImageKey = "";
            this.m_ribbonGroup_DateRange.Key = "DateRange";
            this.m_ribbonGroup_DateRange.Name = "m_ribbonGroup_DateRange";
            this.m_ribbonGroup_DateRange.Text = "Date Range";
            //
            // m_containerControl_StartDate
            //
            this.m_containerControl_StartDate.Control = this.m_calendar_StartDate;
            this.m_containerControl_StartDate.Key = "StartDate";
            this.m_containerControl_StartDate.Name = "m_containerControl_StartDate";
            this.m_containerControl_StartDate.Text = "Start Date";
            //
            // m_calendar_StartDate
            //
            this.m_calendar_StartDate.DayIncrement = 30;
            this.m_calendar_StartDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.m_calendar_StartDate.Location = new System.Drawing.Point(65, 59);
            this.m_calendar_StartDate.Name = "m_calendar_StartDate";
            this.m_calendar_StartDate.Nullable = true;
            this.m_calendar_StartDate.NullButtonText = "n/a";
            this.m_calendar_StartDate.Size = new System.Drawing.Size(100, 20);
            this.m_calendar_StartDate.TabIndex = 1;
            this.m_calendar_StartDate.Value = new System.DateTime(1990, 1, 31, 0, 0, 0, 0);
            this.m_calendar_StartDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.m_calendar_StartDate.VisualStyleManager = m_visualStyleManager;
            this.m_calendar_StartDate.ValueChanged += new System.EventHandler(this.OnStartDateChanged);
            //
            // m_containerControl_EndDate
            //
            this.m_containerControl_EndDate.Control = this.m_calendar_EndDate;
            this.m_containerControl_EndDate.Key = "EndDate";
            this.m_containerControl_EndDate.Name = "m_containerControl_EndDate";
            this.m_containerControl_EndDate.Text = "End Date";
            //
            // m_calendar_EndDate
            //
            this.m_calendar_EndDate.DayIncrement = 30;
            this.m_calendar_EndDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.m_calendar_EndDate.Location = new System.Drawing.Point(65, 81);
            this.m_calendar_EndDate.Name = "m_calendar_EndDate";
            this.m_calendar_EndDate.Nullable = true;
            this.m_calendar_EndDate.NullButtonText = "n/a";
            this.m_calendar_EndDate.Size = new System.Drawing.Size(100, 20);
            this.m_calendar_EndDate.TabIndex = 2;
            this.m_calendar_EndDate.Value = new System.DateTime(2012, 1, 31, 0, 0, 0, 0);
            this.m_calendar_EndDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.m_calendar_EndDate.VisualStyleManager = m_visualStyleManager;
            this.m_calendar_EndDate.ValueChanged += new System.EventHandler(this.OnEndDateChanged);
            //
            // m_ribbonGroup_TimeSeriesProperties
            //
            this.m_ribbonGroup_TimeSeriesProperties.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_comboBox_BaseCurrency,
            this.m_checkBox_AdjustForInflation});
            this.m_ribbonGroup_TimeSeriesProperties.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_TimeSeriesProperties;
            this.m_ribbonGroup_TimeSeriesProperties.ImageKey = "";
            this.m_ribbonGroup_TimeSeriesProperties.Key = "TimeSeriesProperties";
            this.m_ribbonGroup_TimeSeriesProperties.Name = "m_ribbonGroup_TimeSeriesProperties";
            this.m_ribbonGroup_TimeSeriesProperties.Text = "Time Series Properties";
            //
            // m_comboBox_BaseCurrency
            //
            this.m_comboBox_BaseCurrency.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.m_comboBox_BaseCurrency.ComboBox.Location = new System.Drawing.Point(253, 59);
            this.m_comboBox_BaseCurrency.ComboBox.Name = "";
            this.m_comboBox_BaseCurrency.ComboBox.Size = new System.Drawing.Size(50, 20);
            this.m_comboBox_BaseCurrency.ComboBox.TabIndex = 3;
            this.m_comboBox_BaseCurrency.ComboBox.ValueMember = "ISO4217";
            this.m_comboBox_BaseCurrency.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.m_comboBox_BaseCurrency.ComboBox.VisualStyleManager = m_visualStyleManager;
            this.m_comboBox_BaseCurrency.ComboBox.SelectedItemChanged += new System.EventHandler(this.OnBaseCurrencySelectedItemChanged);
            this.m_comboBox_BaseCurrency.ControlWidth = 50;
            this.m_comboBox_BaseCurrency.Key = "BaseCurrency";
            this.m_comboBox_BaseCurrency.Name = "m_comboBox_BaseCurrency";
            this.m_comboBox_BaseCurrency.Text = "Base Currency";
            //
            // m_checkBox_AdjustForInflation
            //
            this.m_checkBox_AdjustForInflation.CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBox_AdjustForInflation.CheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.m_checkBox_AdjustForInflation.CheckBox.Location = new System.Drawing.Point(288, 80);
            this.m_checkBox_AdjustForInflation.CheckBox.Name = "";
            this.m_checkBox_AdjustForInflation.CheckBox.ShowFocusRectangle = false;
            this.m_checkBox_AdjustForInflation.CheckBox.Size = new System.Drawing.Size(15, 22);
            this.m_checkBox_AdjustForInflation.CheckBox.TabIndex = 4;
            this.m_checkBox_AdjustForInflation.CheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.m_checkBox_AdjustForInflation.ControlWidth = 15;
            this.m_checkBox_AdjustForInflation.CheckedChanged += new Janus.Windows.Ribbon.CommandEventHandler(this.OnAdjustForInflationCheckedChanged);
            this.m_checkBox_AdjustForInflation.Key = "AdjustForInflation";
            this.m_checkBox_AdjustForInflation.Name = "m_checkBox_AdjustForInflation";
            this.m_checkBox_AdjustForInflation.Text = "Adjust for Inflation";
            //
            // m_ribbonGroup_MarketAssumptions
            //
            this.m_ribbonGroup_MarketAssumptions.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_containerControl_RiskFreeRate,
            this.m_containerControl_MarketReturn,
            this.m_containerControl_InflationRate,
            this.m_seperator_MarketAssumptions,
            this.m_dropDown_MarketPortfolio});
            this.m_ribbonGroup_MarketAssumptions.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_MarketAssumptions;
            this.m_ribbonGroup_MarketAssumptions.ImageKey = "";
            this.m_ribbonGroup_MarketAssumptions.Key = "MarketAssumptions";
            this.m_ribbonGroup_MarketAssumptions.Name = "m_ribbonGroup_MarketAssumptions";
            this.m_ribbonGroup_MarketAssumptions.Text = "Market Assumptions";
            //
            // m_containerControl_RiskFreeRate
            //
            this.m_containerControl_RiskFreeRate.Control = this.m_spinEdit_RiskFreeRate;
            this.m_containerControl_RiskFreeRate.ControlWidth = 70;
            this.m_containerControl_RiskFreeRate.Key = "RiskFreeRate";
            this.m_containerControl_RiskFreeRate.Name = "m_containerControl_RiskFreeRate";
            this.m_containerControl_RiskFreeRate.Text = "Risk-free Rate";
            //
            // m_spinEdit_RiskFreeRate
            //
            this.m_spinEdit_RiskFreeRate.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            131072});
            this.m_spinEdit_RiskFreeRate.Location = new System.Drawing.Point(390, 59);
            this.m_spinEdit_RiskFreeRate.Name = "m_spinEdit_RiskFreeRate";
            this.m_spinEdit_RiskFreeRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_RiskFreeRate.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_RiskFreeRate.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_RiskFreeRate.StyleController = this.m_StyleController;
            this.m_spinEdit_RiskFreeRate.TabIndex = 1;
            this.m_spinEdit_RiskFreeRate.EditValueChanged += new System.EventHandler(this.OnRiskFreeRateEditValueChanged);
            //
            // m_containerControl_MarketReturn
            //
            this.m_containerControl_MarketReturn.Control = this.m_spinEdit_MarketReturn;
            this.m_containerControl_MarketReturn.ControlWidth = 70;
            this.m_containerControl_MarketReturn.Key = "MarketReturn";
            this.m_containerControl_MarketReturn.Name = "m_containerControl_MarketReturn";
            this.m_containerControl_MarketReturn.Text = "Market Return";
            //
            // m_spinEdit_MarketReturn
            //
            this.m_spinEdit_MarketReturn.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            131072});
            this.m_spinEdit_MarketReturn.Location = new System.Drawing.Point(390, 81);
            this.m_spinEdit_MarketReturn.Name = "m_spinEdit_MarketReturn";
            this.m_spinEdit_MarketReturn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_MarketReturn.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_MarketReturn.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_MarketReturn.TabIndex = 1;
            this.m_spinEdit_MarketReturn.EditValueChanged += new System.EventHandler(this.OnMarketReturnEditValueChanged);
            //
            // m_containerControl_InflationRate
            //
            this.m_containerControl_InflationRate.Control = this.m_spinEdit_InflationRate;
            this.m_containerControl_InflationRate.ControlWidth = 70;
            this.m_containerControl_InflationRate.Key = "InflationRate";
            this.m_containerControl_InflationRate.Name = "m_containerControl_InflationRate";
            this.m_containerControl_InflationRate.Text = "Inflation Rate";
            //
            // m_spinEdit_InflationRate
            //
            this.m_spinEdit_InflationRate.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            131072});
            this.m_spinEdit_InflationRate.Location = new System.Drawing.Point(390, 103);
            this.m_spinEdit_InflationRate.Name = "m_spinEdit_InflationRate";
            this.m_spinEdit_InflationRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_InflationRate.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_InflationRate.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_InflationRate.TabIndex = 2;
            this.m_spinEdit_InflationRate.EditValueChanged += new System.EventHandler(this.OnInflationRateEditValueChanged);
            //
            // m_seperator_MarketAssumptions
            //
            this.m_seperator_MarketAssumptions.Key = "SeperatorMarketAssumptions";
            this.m_seperator_MarketAssumptions.Name = "m_seperator_MarketAssumptions";
            //
            // m_dropDown_MarketPortfolio
            //
            this.m_dropDown_MarketPortfolio.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_ZenrifenMarketPortfolio,
            this.m_button_CustomMarketPortfolio});
            this.m_dropDown_MarketPortfolio.Icon = ((System.Drawing.Icon)(resources.GetObject("m_dropDown_MarketPortfolio.Icon")));
            this.m_dropDown_MarketPortfolio.Key = "MarketPortfolio";
            this.m_dropDown_MarketPortfolio.Name = "m_dropDown_MarketPortfolio";
            this.m_dropDown_MarketPortfolio.Text = "Market Portfolio";
            //
            // m_button_ZenrifenMarketPortfolio
            //
            this.m_button_ZenrifenMarketPortfolio.Key = "ZenrifenMarketPortfolio";
            this.m_button_ZenrifenMarketPortfolio.Name = "m_button_ZenrifenMarketPortfolio";
            this.m_button_ZenrifenMarketPortfolio.Text = "Zenrifen Global Market Portfolio";
            this.m_button_ZenrifenMarketPortfolio.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnUseZenrifenMarketPortfolioClick);
            //
            // m_button_CustomMarketPortfolio
            //
            this.m_button_CustomMarketPortfolio.Checked = true;
            this.m_button_CustomMarketPortfolio.Key = "Custom Market Portfolio";
            this.m_button_CustomMarketPortfolio.Name = "m_button_CustomMarketPortfolio";
            this.m_button_CustomMarketPortfolio.Text = "Custom Market Portfolio";
            this.m_button_CustomMarketPortfolio.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnUseCustomMarketPortfolioClick);
            //
            // m_ribbonGroup_PortfolioParameters
            //
            this.m_ribbonGroup_PortfolioParameters.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_containerControl_InvestmentHorizon,
            this.m_containerControl_AnnuityHorizon,
            this.m_containerControl_PortfolioValue});
            this.m_ribbonGroup_PortfolioParameters.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_PortfolioParameters;
            this.m_ribbonGroup_PortfolioParameters.ImageKey = "";
            this.m_ribbonGroup_PortfolioParameters.Key = "PortfolioParameters";
            this.m_ribbonGroup_PortfolioParameters.Name = "m_ribbonGroup_PortfolioParameters";
            this.m_ribbonGroup_PortfolioParameters.Text = "Portfolio Parameters";
            //
            // m_containerControl_InvestmentHorizon
            //
            this.m_containerControl_InvestmentHorizon.Control = this.m_spinEdit_InvestmentHorizon;
            this.m_containerControl_InvestmentHorizon.ControlWidth = 70;
            this.m_containerControl_InvestmentHorizon.Key = "InvestmentHorizon";
            this.m_containerControl_InvestmentHorizon.Name = "m_containerControl_InvestmentHorizon";
            this.m_containerControl_InvestmentHorizon.Text = "Investment Horizon";
            //
            // m_spinEdit_InvestmentHorizon
            //
            this.m_spinEdit_InvestmentHorizon.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.m_spinEdit_InvestmentHorizon.Location = new System.Drawing.Point(647, 59);
            this.m_spinEdit_InvestmentHorizon.Name = "m_spinEdit_InvestmentHorizon";
            this.m_spinEdit_InvestmentHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_InvestmentHorizon.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_InvestmentHorizon.TabIndex = 2;
            this.m_spinEdit_InvestmentHorizon.EditValueChanged += new System.EventHandler(this.OnInvestmentHorizonEditValueChanged);
            //
            // m_containerControl_AnnuityHorizon
            //
            this.m_containerControl_AnnuityHorizon.Control = this.m_spinEdit_AnnuityHorizon;
            this.m_containerControl_AnnuityHorizon.ControlWidth = 70;
            this.m_containerControl_AnnuityHorizon.Key = "AnnuityHorizon";
            this.m_containerControl_AnnuityHorizon.Name = "m_containerControl_AnnuityHorizon";
            this.m_containerControl_AnnuityHorizon.Text = "Annuity Horizon";
            this.m_containerControl_AnnuityHorizon.Visible = false;
            //
            // m_spinEdit_AnnuityHorizon
            //
            this.m_spinEdit_AnnuityHorizon.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.m_spinEdit_AnnuityHorizon.Location = new System.Drawing.Point(647, 81);
            this.m_spinEdit_AnnuityHorizon.Name = "m_spinEdit_AnnuityHorizon";
            this.m_spinEdit_AnnuityHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_AnnuityHorizon.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_AnnuityHorizon.TabIndex = 3;
            this.m_spinEdit_AnnuityHorizon.EditValueChanged += new System.EventHandler(this.OnAnnuityHorizonEditValueChanged);
            //
            // m_containerControl_PortfolioValue
            //
            this.m_containerControl_PortfolioValue.Control = this.m_spinEdit_PortfolioValue;
            this.m_containerControl_PortfolioValue.Key = "PortfolioValue";
            this.m_containerControl_PortfolioValue.Name = "m_containerControl_PortfolioValue";
            this.m_containerControl_PortfolioValue.Text = "Portfolio Value";
            //
            // m_spinEdit_PortfolioValue
            //
            this.m_spinEdit_PortfolioValue.EditValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Location = new System.Drawing.Point(617, 81);
            this.m_spinEdit_PortfolioValue.Name = "m_spinEdit_PortfolioValue";
            this.m_spinEdit_PortfolioValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_PortfolioValue.Properties.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_spinEdit_PortfolioValue.Properties.IsFloatValue = false;
            this.m_spinEdit_PortfolioValue.Size = new System.Drawing.Size(100, 20);
            this.m_spinEdit_PortfolioValue.TabIndex = 4;
            this.m_spinEdit_PortfolioValue.EditValueChanged += new System.EventHandler(this.OnPortfolioValueEditValueChanged);
            //
            // m_ribbonGroup_Taxes
            //
            this.m_ribbonGroup_Taxes.Commands.AddRange(new  Janus.Windows.Ribbon.CommandBase[] {
            this.m_checkBox_UseAfterTax});
            this.m_ribbonGroup_Taxes.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_Taxes;
            this.m_ribbonGroup_Taxes.ImageKey = "";
            this.m_ribbonGroup_Taxes.Key = "Taxes";
            this.m_ribbonGroup_Taxes.Name = "m_ribbonGroup_Taxes";
            this.m_ribbonGroup_Taxes.Text = "Taxes";
            //
            // m_checkBox_UseAfterTax
            //
            this.m_checkBox_UseAfterTax.CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBox_UseAfterTax.CheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.m_checkBox_UseAfterTax.CheckBox.Location = new System.Drawing.Point(827, 58);
            this.m_checkBox_UseAfterTax.CheckBox.Name = "";
            this.m_checkBox_UseAfterTax.CheckBox.ShowFocusRectangle = false;
            this.m_checkBox_UseAfterTax.CheckBox.Size = new System.Drawing.Size(15, 22);
            this.m_checkBox_UseAfterTax.CheckBox.TabIndex = 5;
            this.m_checkBox_UseAfterTax.CheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.m_checkBox_UseAfterTax.ControlWidth = 15;
            this.m_checkBox_UseAfterTax.CheckedChanged += new Janus.Windows.Ribbon.CommandEventHandler(this.OnUseAfterTaxCheckedChanged);
            this.m_checkBox_UseAfterTax.Key = "UseAfterTax";
            this.m_checkBox_UseAfterTax.Name = "m_checkBox_UseAfterTax";
            this.m_checkBox_UseAfterTax.Text = "After-Tax Estimates";
            //
            // m_ribbonTab_TimeSeriesDatabase
            //
            this.m_ribbonTab_TimeSeriesDatabase.Key = "TimeSeries";
            this.m_ribbonTab_TimeSeriesDatabase.Name = "m_ribbonTab_TimeSeriesDatabase";
            this.m_ribbonTab_TimeSeriesDatabase.Text = "Time Series";
            this.m_ribbonTab_TimeSeriesDatabase.Visible = false;
            //
            // m_ribbonTab_Simulation
            //
            this.m_ribbonTab_Simulation.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.m_ribbonGroup_SimulationParameters,
            this.m_ribbonGroup_Simulate});
            this.m_ribbonTab_Simulation.Key = "Simulation";
            this.m_ribbonTab_Simulation.Name = "m_ribbonTab_Simulation";
            this.m_ribbonTab_Simulation.Text = "Simulation";
            //
            // m_ribbonGroup_SimulationParameters
            //
            this.m_ribbonGroup_SimulationParameters.AllowAutoSizeItems = false;
            this.m_ribbonGroup_SimulationParameters.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_comboBox_CalulationType,
            this.m_comboBox_SimulationMethod,
            this.m_checkBox_LockSimulationSeed,
            this.m_containerControl_NumberOfPaths,
            this.m_containerControl_SimulationTimeHorizon,
            this.m_containerControl_SimulationBlockSize});
            this.m_ribbonGroup_SimulationParameters.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_SimulationParameters;
            this.m_ribbonGroup_SimulationParameters.ImageKey = "";
            this.m_ribbonGroup_SimulationParameters.Key = "SimulationParameters";
            this.m_ribbonGroup_SimulationParameters.Name = "m_ribbonGroup_SimulationParameters";
            this.m_ribbonGroup_SimulationParameters.Text = "Simulation Parameters";
            //
            // m_comboBox_CalulationType
            //
            this.m_comboBox_CalulationType.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.m_comboBox_CalulationType.ComboBox.Location = new System.Drawing.Point(108, 59);
            this.m_comboBox_CalulationType.ComboBox.Name = "";
            this.m_comboBox_CalulationType.ComboBox.Size = new System.Drawing.Size(100, 20);
            this.m_comboBox_CalulationType.ComboBox.TabIndex = 6;
            this.m_comboBox_CalulationType.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_comboBox_CalulationType.ComboBox.SelectedItemChanged += new System.EventHandler(this.OnCalculationTypeSelectedItemChanged);
            this.m_comboBox_CalulationType.Key = "CalculationComboBoxCommand";
            this.m_comboBox_CalulationType.Name = "m_comboBox_CalulationType";
            this.m_comboBox_CalulationType.Text = "Calculation Method";
            //
            // m_comboBox_SimulationMethod
            //
            this.m_comboBox_SimulationMethod.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.m_comboBox_SimulationMethod.ComboBox.Location = new System.Drawing.Point(108, 81);
            this.m_comboBox_SimulationMethod.ComboBox.Name = "";
            this.m_comboBox_SimulationMethod.ComboBox.Size = new System.Drawing.Size(100, 20);
            this.m_comboBox_SimulationMethod.ComboBox.TabIndex = 0;
            this.m_comboBox_SimulationMethod.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_comboBox_SimulationMethod.ComboBox.SelectedItemChanged += new System.EventHandler(this.OnSimulationTypeChanged);
            this.m_comboBox_SimulationMethod.Key = "SimulationComboBoxCommand";
            this.m_comboBox_SimulationMethod.Name = "m_comboBox_SimulationMethod";
            this.m_comboBox_SimulationMethod.Text = "Simulation Method";
            // 
            // m_checkBox_LockSimulationSeed
            //
            this.m_checkBox_LockSimulationSeed.CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBox_LockSimulationSeed.CheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.m_checkBox_LockSimulationSeed.CheckBox.Location = new System.Drawing.Point(193, 102);
            this.m_checkBox_LockSimulationSeed.CheckBox.Name = "";
            this.m_checkBox_LockSimulationSeed.CheckBox.ShowFocusRectangle = false;
            this.m_checkBox_LockSimulationSeed.CheckBox.Size = new System.Drawing.Size(15, 22);
            this.m_checkBox_LockSimulationSeed.CheckBox.TabIndex = 7;
            this.m_checkBox_LockSimulationSeed.CheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_checkBox_LockSimulationSeed.ControlWidth = 15;
            this.m_checkBox_LockSimulationSeed.CheckedChanged += new Janus.Windows.Ribbon.CommandEventHandler(this.m_checkBox_LockSimulationSeed_CheckedChanged);
            this.m_checkBox_LockSimulationSeed.Key = "LockSimSeedCheckBoxComman";
            this.m_checkBox_LockSimulationSeed.Name = "m_checkBox_LockSimulationSeed";
            this.m_checkBox_LockSimulationSeed.Text = "Lock Simulation Seed";
            //
            // m_containerControl_NumberOfPaths
            //
            this.m_containerControl_NumberOfPaths.Control = this.m_spinEdit_NumberOfPaths;
            this.m_containerControl_NumberOfPaths.ControlWidth = 70;
            this.m_containerControl_NumberOfPaths.Key = "containerControlCommand1";
            this.m_containerControl_NumberOfPaths.Name = "m_containerControl_NumberOfPaths";
            this.m_containerControl_NumberOfPaths.Text = "Number of Paths";
            //
            // m_spinEdit_NumberOfPaths
            //
            this.m_spinEdit_NumberOfPaths.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_spinEdit_NumberOfPaths.Location = new System.Drawing.Point(319, 59);
            this.m_spinEdit_NumberOfPaths.Name = "m_spinEdit_NumberOfPaths";
            this.m_spinEdit_NumberOfPaths.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_NumberOfPaths.Properties.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_spinEdit_NumberOfPaths.Properties.IsFloatValue = false;
            this.m_spinEdit_NumberOfPaths.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_spinEdit_NumberOfPaths.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_NumberOfPaths.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_NumberOfPaths.TabIndex = 5;
            this.m_spinEdit_NumberOfPaths.EditValueChanged += new System.EventHandler(this.OnNumberOfPathsEditValueChanged);
            //
            // m_containerControl_SimulationTimeHorizon
            //
            this.m_containerControl_SimulationTimeHorizon.Control = this.m_spinEdit_TimeHorizon;
            this.m_containerControl_SimulationTimeHorizon.ControlWidth = 70;
            this.m_containerControl_SimulationTimeHorizon.Key = "containerControlCommand2";
            this.m_containerControl_SimulationTimeHorizon.Name = "m_containerControl_SimulationTimeHorizon";
            this.m_containerControl_SimulationTimeHorizon.Text = "Time Horizon";
            //
            // m_spinEdit_TimeHorizon
            //
            this.m_spinEdit_TimeHorizon.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.m_spinEdit_TimeHorizon.Location = new System.Drawing.Point(319, 81);
            this.m_spinEdit_TimeHorizon.Name = "m_spinEdit_TimeHorizon";
            this.m_spinEdit_TimeHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_TimeHorizon.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_TimeHorizon.TabIndex = 3;
            this.m_spinEdit_TimeHorizon.EditValueChanged += new System.EventHandler(this.OnSimulationTimeHorizonEditValueChanged);
            //
            // m_containerControl_SimulationBlockSize
            //
            this.m_containerControl_SimulationBlockSize.Control = this.m_spinEdit_BlockSize;
            this.m_containerControl_SimulationBlockSize.ControlWidth = 70;
            this.m_containerControl_SimulationBlockSize.Key = "containerControlCommand1";
            this.m_containerControl_SimulationBlockSize.Name = "m_containerControl_SimulationBlockSize";
            this.m_containerControl_SimulationBlockSize.Text = "Block Size (Quarters)";
            //
            // m_spinEdit_BlockSize
            //
            this.m_spinEdit_BlockSize.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_BlockSize.Location = new System.Drawing.Point(319, 103);
            this.m_spinEdit_BlockSize.Name = "m_spinEdit_BlockSize";
            this.m_spinEdit_BlockSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_BlockSize.Properties.IsFloatValue = false;
            this.m_spinEdit_BlockSize.Properties.Mask.EditMask = "N00";
            this.m_spinEdit_BlockSize.Properties.MaxValue = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.m_spinEdit_BlockSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spinEdit_BlockSize.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_BlockSize.TabIndex = 5;
            this.m_spinEdit_BlockSize.EditValueChanged += new System.EventHandler(this.OnBlockSizeSpinEditValueChanged);
            //
            // m_ribbonGroup_Simulate
            //
            this.m_ribbonGroup_Simulate.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_Simulate});
            this.m_ribbonGroup_Simulate.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_Simulate;
            this.m_ribbonGroup_Simulate.ImageKey = "";
            this.m_ribbonGroup_Simulate.Key = "Run";
            this.m_ribbonGroup_Simulate.Name = "m_ribbonGroup_Simulate";
            //
            // m_button_Simulate
            //
            this.m_button_Simulate.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_Simulate.Icon")));
            this.m_button_Simulate.Key = "RunSimulation";
            this.m_button_Simulate.Name = "m_button_Simulate";
            this.m_button_Simulate.Text = "Run";
            this.m_button_Simulate.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnSimulationRunClick);
            //
            // m_ribbonTab_Reports
            //
            this.m_ribbonTab_Reports.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.m_ribbonGroup_ReportPreferences,
            this.m_ribbonGroup_Print});
            this.m_ribbonTab_Reports.Key = "Reports";
            this.m_ribbonTab_Reports.Name = "m_ribbonTab_Reports";
            this.m_ribbonTab_Reports.Text = "Reports";
            this.m_ribbonTab_Reports.Visible = false;
            //
            // m_ribbonGroup_ReportPreferences
            //
            this.m_ribbonGroup_ReportPreferences.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_containerControl_ReportDefaultZoom,
            this.m_checkBox_PrintPageNumbers});
            this.m_ribbonGroup_ReportPreferences.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_ReportPreferences;
            this.m_ribbonGroup_ReportPreferences.ImageKey = "";
            this.m_ribbonGroup_ReportPreferences.Key = "Report Preferences";
            this.m_ribbonGroup_ReportPreferences.Name = "m_ribbonGroup_ReportPreferences";
            this.m_ribbonGroup_ReportPreferences.Text = "Report Preferences";
            //
            // m_containerControl_ReportDefaultZoom
            //
            this.m_containerControl_ReportDefaultZoom.Control = this.m_spinEdit_DefaultZoom;
            this.m_containerControl_ReportDefaultZoom.ControlWidth = 70;
            this.m_containerControl_ReportDefaultZoom.Key = "DefaultZoom";
            this.m_containerControl_ReportDefaultZoom.Name = "m_containerControl_ReportDefaultZoom";
            this.m_containerControl_ReportDefaultZoom.Text = "Default Zoom";
            //
            // m_spinEdit_DefaultZoom
            //
            this.m_spinEdit_DefaultZoom.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.m_spinEdit_DefaultZoom.Location = new System.Drawing.Point(81, 59);
            this.m_spinEdit_DefaultZoom.Name = "m_spinEdit_DefaultZoom";
            this.m_spinEdit_DefaultZoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_DefaultZoom.Properties.DisplayFormat.FormatString = "0%";
            this.m_spinEdit_DefaultZoom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_DefaultZoom.Properties.EditFormat.FormatString = "0%";
            this.m_spinEdit_DefaultZoom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_DefaultZoom.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_DefaultZoom.Properties.Mask.EditMask = "p";
            this.m_spinEdit_DefaultZoom.Size = new System.Drawing.Size(70, 20);
            this.m_spinEdit_DefaultZoom.TabIndex = 6;
            //
            // m_checkBox_PrintPageNumbers
            //
            this.m_checkBox_PrintPageNumbers.CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBox_PrintPageNumbers.CheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.m_checkBox_PrintPageNumbers.CheckBox.Location = new System.Drawing.Point(136, 80);
            this.m_checkBox_PrintPageNumbers.CheckBox.Name = "";
            this.m_checkBox_PrintPageNumbers.CheckBox.ShowFocusRectangle = false;
            this.m_checkBox_PrintPageNumbers.CheckBox.Size = new System.Drawing.Size(15, 22);
            this.m_checkBox_PrintPageNumbers.CheckBox.TabIndex = 0;
            this.m_checkBox_PrintPageNumbers.CheckBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_checkBox_PrintPageNumbers.ControlWidth = 15;
            this.m_checkBox_PrintPageNumbers.Key = "PrintPageNumbers";
            this.m_checkBox_PrintPageNumbers.Name = "m_checkBox_PrintPageNumbers";
            this.m_checkBox_PrintPageNumbers.Text = "Print Page Numbers";
            this.m_checkBox_PrintPageNumbers.CheckedChanged += new Janus.Windows.Ribbon.CommandEventHandler(this.OnPrintPageNumbersCheckedChanged);
            //
            // m_ribbonGroup_Print
            //
            this.m_ribbonGroup_Print.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_PrintCustomReports,
            this.m_button_PrintSingleReport});
            this.m_ribbonGroup_Print.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_Print;
            this.m_ribbonGroup_Print.ImageKey = "";
            this.m_ribbonGroup_Print.Key = "PrintReports";
            this.m_ribbonGroup_Print.Name = "m_ribbonGroup_Print";
            this.m_ribbonGroup_Print.Text = "Print Reports";
            //
            // m_button_PrintCustomReports
            //
            this.m_button_PrintCustomReports.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_PrintCustomReports.Icon")));
            this.m_button_PrintCustomReports.Key = "PrintCustomReports";
            this.m_button_PrintCustomReports.Name = "m_button_PrintCustomReports";
            this.m_button_PrintCustomReports.Text = "Custom Reports";
            this.m_button_PrintCustomReports.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.m_button_PrintCustomReports_Click);
            //
            // m_button_PrintSingleReport
            //
            this.m_button_PrintSingleReport.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_PrintSingleReport.Icon")));
            this.m_button_PrintSingleReport.Key = "PrintSingleReport";
            this.m_button_PrintSingleReport.Name = "m_button_PrintSingleReport";
            this.m_button_PrintSingleReport.Text = "Single Page Report";
            //
            // m_ribbonTab_Advanced
            //
            this.m_ribbonTab_Advanced.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.m_ribbonGroup_Administrator,
            this.m_ribbonGroup_TimeSeries,
            this.m_ribbonGroup_Export,
            this.m_ribbonGroup_Logs,
            this.m_ribbonGroup_Licensing});
            this.m_ribbonTab_Advanced.Key = "Advanced";
            this.m_ribbonTab_Advanced.Name = "m_ribbonTab_Advanced";
            this.m_ribbonTab_Advanced.Text = "Advanced";
            //
            // m_ribbonGroup_Administrator
            //
            this.m_ribbonGroup_Administrator.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_ExportAllData,
            this.m_button_ExportSelectedTimeSeries,
            this.m_button_ShowInfoPopup,
            this.m_separator_Administrator,
            this.m_button_ExportSimulationMatrix,
            this.m_button_ImportSimulationMatrix,
            this.m_separator_Administrator2, 
            this.m_button_ExportModel, 
            this.m_button_ImportModel,
            this.separatorCommand1});
            this.m_ribbonGroup_Administrator.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_Administrator;
            this.m_ribbonGroup_Administrator.ImageKey = "";
            this.m_ribbonGroup_Administrator.Key = "Administrator";
            this.m_ribbonGroup_Administrator.Name = "m_ribbonGroup_Administrator";
            this.m_ribbonGroup_Administrator.Text = "Administrator";
            //
            // m_button_ExportAllData
            //
            this.m_button_ExportAllData.Key = "ExportAllData";
            this.m_button_ExportAllData.Name = "m_button_ExportAllData";
            this.m_button_ExportAllData.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_ExportAllData.Text = "Export All Data";
            //
            // m_button_ExportSelectedTimeSeries
            //
            this.m_button_ExportSelectedTimeSeries.Key = "ExportSelectedTimeSeries";
            this.m_button_ExportSelectedTimeSeries.Name = "m_button_ExportSelectedTimeSeries";
            this.m_button_ExportSelectedTimeSeries.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_ExportSelectedTimeSeries.Text = "Export Selected Time Series";
            //
            // m_button_ShowInfoPopup
            //
            this.m_button_ShowInfoPopup.Key = "ShowInfoPopup";
            this.m_button_ShowInfoPopup.Name = "m_button_ShowInfoPopup";
            this.m_button_ShowInfoPopup.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_ShowInfoPopup.Text = "Show Info";
            this.m_button_ShowInfoPopup.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnShowInfoPopupButtonClick);
            //
            // m_separator_Administrator
            //
            this.m_separator_Administrator.Key = "SeperatorAdministrator";
            this.m_separator_Administrator.Name = "m_separator_Administrator";
            //
            // m_button_ExportSimulationMatrix
            //
            this.m_button_ExportSimulationMatrix.Key = "ExportSimulationMatrix";
            this.m_button_ExportSimulationMatrix.Name = "m_button_ExportSimulationMatrix";
            this.m_button_ExportSimulationMatrix.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_ExportSimulationMatrix.Text = "Export Simulation Matrix";
            //
            // m_button_ImportSimulationMatrix
            //
            this.m_button_ImportSimulationMatrix.Key = "ImportSimulationMatrix";
            this.m_button_ImportSimulationMatrix.Name = "m_button_ImportSimulationMatrix";
            this.m_button_ImportSimulationMatrix.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_ImportSimulationMatrix.Text = "Import Simulation Matrix";
            //
            // m_button_ExportModel
            //
            this.m_button_ExportModel.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_ExportModel.Icon")));
            this.m_button_ExportModel.Key = "Export Model";
            this.m_button_ExportModel.Name = "m_button_ExportModel";
            this.m_button_ExportModel.Text = "Export Model";
            //
            // m_separator_Administrator2
            //
            this.m_separator_Administrator2.Key = "SeperatorAdministrator2";
            this.m_separator_Administrator2.Name = "m_separator_Administrator2";
            //
            // m_button_ImportModel
            //
            this.m_button_ImportModel.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_ImportModel.Icon")));
            this.m_button_ImportModel.Key = "Import Model";
            this.m_button_ImportModel.Name = "m_button_ImportModel";
            this.m_button_ImportModel.Text = "Import Model";
            //
            // separatorCommand1
            //
            this.separatorCommand1.Key = "separatorCommand1";
            this.separatorCommand1.Name = "separatorCommand1";
            //
            // m_ribbonGroup_TimeSeries
            //
            this.m_ribbonGroup_TimeSeries.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_dropDown_UpdateTimeSeries});
            this.m_ribbonGroup_TimeSeries.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_TimeSeries;
            this.m_ribbonGroup_TimeSeries.Key = "m_ribbonGroup_TimeSeries";
            this.m_ribbonGroup_TimeSeries.Name = "m_ribbonGroup_TimeSeries";
            //
            // m_dropDown_UpdateTimeSeries
            //
            this.m_dropDown_UpdateTimeSeries.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_UpdateTSFromInternet,
            this.m_button_UpdateTSFromFile});
            this.m_dropDown_UpdateTimeSeries.Icon = ((System.Drawing.Icon)(resources.GetObject("m_dropDown_UpdateTimeSeries.Icon")));
            this.m_dropDown_UpdateTimeSeries.Key = "Update Time Series";
            this.m_dropDown_UpdateTimeSeries.Name = "m_dropDown_UpdateTimeSeries";
            this.m_dropDown_UpdateTimeSeries.Text = "Update Time Series";
            //
            // m_button_UpdateTSFromInternet
            //
            this.m_button_UpdateTSFromInternet.Key = "dropDownCommand1";
            this.m_button_UpdateTSFromInternet.Name = "m_button_UpdateTSFromInternet";
            this.m_button_UpdateTSFromInternet.Text = "From Internet...";
            this.m_button_UpdateTSFromInternet.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.m_button_UpdateTSFromInternet_Click);
            //
            // m_button_UpdateTSFromFile
            //
            this.m_button_UpdateTSFromFile.Key = "dropDownCommand2";
            this.m_button_UpdateTSFromFile.Name = "m_button_UpdateTSFromFile";
            this.m_button_UpdateTSFromFile.Text = "From File...";
            this.m_button_UpdateTSFromFile.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.m_button_UpdateTSFromFile_Click);
            //
            // m_ribbonGroup_Export
            //
            this.m_ribbonGroup_Export.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_ExportWealthToExcel});
            this.m_ribbonGroup_Export.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_Export;
            this.m_ribbonGroup_Export.Key = "ribbonGroup1";
            this.m_ribbonGroup_Export.Name = "m_ribbonGroup_Export";
            //
            // m_button_ExportWealthToExcel
            //
            this.m_button_ExportWealthToExcel.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_ExportWealthToExcel.Icon")));
            this.m_button_ExportWealthToExcel.Key = "buttonCommand1";
            this.m_button_ExportWealthToExcel.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("m_button_ExportWealthToExcel.LargeIcon")));
            this.m_button_ExportWealthToExcel.Name = "m_button_ExportWealthToExcel";
            this.m_button_ExportWealthToExcel.SupertipSettingsData = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SupertipSettings><Text>Export selected portfolios' simulated wealth matrix.</Text></SupertipSettings>";
            this.m_button_ExportWealthToExcel.Text = "Export Wealth Matrix To Excel";
            this.m_button_ExportWealthToExcel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnExportWealthToExcelButtonClick);
            //
            // m_ribbonGroup_Logs
            //
            this.m_ribbonGroup_Logs.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_RecordMessages,
            this.m_button_ShowMessageLog,
            this.m_button_ModelViewer});
            this.m_ribbonGroup_Logs.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_Logs;
            this.m_ribbonGroup_Logs.Key = "Logs";
            this.m_ribbonGroup_Logs.Name = "m_ribbonGroup_Logs";
            this.m_ribbonGroup_Logs.Text = "Logs";
            //
            // m_button_RecordMessages
            //
            this.m_button_RecordMessages.CheckOnClick = true;
            this.m_button_RecordMessages.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_RecordMessages.Icon")));
            this.m_button_RecordMessages.Key = "Record Messages";
            this.m_button_RecordMessages.Name = "m_button_RecordMessages";
            this.m_button_RecordMessages.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_RecordMessages.Text = "Record Messages";
            this.m_button_RecordMessages.CheckedChanged += new Janus.Windows.Ribbon.CommandEventHandler(this.OnRecordMessagesCheckedChanged);
            //
            // m_button_ShowMessageLog
            //
            this.m_button_ShowMessageLog.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_ShowMessageLog.Icon")));
            this.m_button_ShowMessageLog.Key = "Show Message Log";
            this.m_button_ShowMessageLog.Name = "m_button_ShowMessageLog";
            this.m_button_ShowMessageLog.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_ShowMessageLog.Text = "Message Log";
            this.m_button_ShowMessageLog.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnShowMessageLogClick);
            //
            // m_button_ModelViewer
            //
            this.m_button_ModelViewer.Enabled = false;
            this.m_button_ModelViewer.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_ModelViewer.Icon")));
            this.m_button_ModelViewer.Key = "Model Viewer";
            this.m_button_ModelViewer.Name = "m_button_ModelViewer";
            this.m_button_ModelViewer.Text = "Model Viewer";
            this.m_button_ModelViewer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnShowModelViewerClick);
            //
            // m_ribbonGroup_Licensing
            //
            this.m_ribbonGroup_Licensing.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_ShowLicenseInfo,
            this.m_button_CreateDiagnosticFile,
            this.m_button_SavePostSharpLog});
            this.m_ribbonGroup_Licensing.DialogButtonSuperTipSettings.ImageListProvider = this.m_ribbonGroup_Licensing;
            this.m_ribbonGroup_Licensing.Key = "m_ribbonGroup_Licensing";
            this.m_ribbonGroup_Licensing.Name = "m_ribbonGroup_Licensing";
            //
            // m_button_ShowLicenseInfo
            //
            this.m_button_ShowLicenseInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_ShowLicenseInfo.Icon")));
            this.m_button_ShowLicenseInfo.Key = "m_button_ShowLicenseInfo";
            this.m_button_ShowLicenseInfo.Name = "m_button_ShowLicenseInfo";
            this.m_button_ShowLicenseInfo.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_ShowLicenseInfo.Text = "Show License Information";
            this.m_button_ShowLicenseInfo.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnShowLicenseInfoButtonClick);
            //
            // m_button_CreateDiagnosticFile
            //
            this.m_button_CreateDiagnosticFile.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_CreateDiagnosticFile.Icon")));
            this.m_button_CreateDiagnosticFile.Key = "m_button_CreateDiagnosticFile";
            this.m_button_CreateDiagnosticFile.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("m_button_CreateDiagnosticFile.LargeIcon")));
            this.m_button_CreateDiagnosticFile.Name = "m_button_CreateDiagnosticFile";
            this.m_button_CreateDiagnosticFile.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_CreateDiagnosticFile.Text = "Create Diagnostic File";
            this.m_button_CreateDiagnosticFile.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnCreateDiagnosticsFileClick);
            //
            // m_button_SavePostSharpLog
            //
            this.m_button_SavePostSharpLog.Icon = ((System.Drawing.Icon)(resources.GetObject("m_button_SavePostSharpLog.Icon")));
            this.m_button_SavePostSharpLog.Key = "buttonCommand1";
            this.m_button_SavePostSharpLog.Name = "m_button_SavePostSharpLog";
            this.m_button_SavePostSharpLog.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.ImageTextAlignedTowardsTop;
            this.m_button_SavePostSharpLog.Text = "Save Post Sharp Log";
            this.m_button_SavePostSharpLog.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.OnSavePostSharpLogButtonClick);
            //
            // formMainDataSetBindingSource
            //
            this.formMainDataSetBindingSource.DataSource = typeof(EvdeNor.Datasets.FormMainDataSet);
            this.formMainDataSetBindingSource.Position = 0;
            //
            // baseCurrencyTableBindingSource
            //
            this.baseCurrencyTableBindingSource.DataMember = "BaseCurrencyTable";
            this.baseCurrencyTableBindingSource.DataSource = this.m_formMainDataSetBindingSource;
            //
            // m_formMainDataSetBindingSource
            //
            this.m_formMainDataSetBindingSource.DataSource = typeof(EvdeNor.Datasets.FormMainDataSet);
            this.m_formMainDataSetBindingSource.Position = 0;
            //
            // m_ribbonStatusBar_FormMain
            //
            this.m_ribbonStatusBar_FormMain.LeftPanelCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_containerControl_ProgressBar,
            this.m_labelCommand_Status});
            this.m_ribbonStatusBar_FormMain.Location = new System.Drawing.Point(0, 783);
            this.m_ribbonStatusBar_FormMain.Name = "m_ribbonStatusBar_FormMain";
            this.m_ribbonStatusBar_FormMain.RightPanelCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.m_button_QuickSummary});
            this.m_ribbonStatusBar_FormMain.Size = new System.Drawing.Size(1016, 23);
            this.m_ribbonStatusBar_FormMain.SuperTipComponent.AutoPopDelay = 2000;
            this.m_ribbonStatusBar_FormMain.SuperTipComponent.ImageList = null;
            this.m_ribbonStatusBar_FormMain.TabIndex = 1;
            this.m_ribbonStatusBar_FormMain.Text = "Status Bar";
            this.m_ribbonStatusBar_FormMain.VisualStyle = Janus.Windows.Ribbon.VisualStyle.Office2010;
            //
            // m_containerControl_ProgressBar
            //
            this.m_containerControl_ProgressBar.Control = this.m_marqueeProgress;
            this.m_containerControl_ProgressBar.Key = "containerControlCommand1";
            this.m_containerControl_ProgressBar.Name = "m_containerControl_ProgressBar";
            this.m_containerControl_ProgressBar.Visible = false;
            //
            // m_marqueeProgress
            //
            this.m_marqueeProgress.EditValue = "Progress";
            this.m_marqueeProgress.Location = new System.Drawing.Point(0, 3);
            this.m_marqueeProgress.Name = "m_marqueeProgress";
            this.m_marqueeProgress.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.m_marqueeProgress.Properties.Stopped = true;
            this.m_marqueeProgress.Size = new System.Drawing.Size(100, 18);
            this.m_marqueeProgress.StyleController = this.m_StyleController;
            this.m_marqueeProgress.TabIndex = 0;
            this.m_marqueeProgress.Visible = false;
            //        
            // m_labelCommand_Status
            //
            this.m_labelCommand_Status.Key = "labelCommand1";
            this.m_labelCommand_Status.Name = "m_labelCommand_Status";
            //
            // m_button_QuickSummary
            //
            this.m_button_QuickSummary.CheckOnClick = true;
            this.m_button_QuickSummary.Key = "QuickSummary";
            this.m_button_QuickSummary.Name = "m_button_QuickSummary";
            this.m_button_QuickSummary.Text = "Quick Summary";
            this.m_button_QuickSummary.CheckedChanged += new Janus.Windows.Ribbon.CommandEventHandler(this.m_button_QuickSummary_CheckedChanged);
            //
            // m_ribbonContextMenu
            //
            this.m_ribbonContextMenu.Name = "m_ribbonContextMenu";
            this.m_ribbonContextMenu.VisualStyle = Janus.Windows.Ribbon.VisualStyle.Office2010;            
            //
            // m_panelManager
            //
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Office2007;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_panelManager.VisualStyleManager = m_visualStyleManager;
            this.m_panel_SideNote.Id = new System.Guid("7a0b1390-e668-47bc-9f27-05fb7f511a0a");            
            this.m_panelManager.Panels.Add(this.m_panel_SideNote);
            this.m_panel_QuickSummary.Id = new System.Guid("ff7975c3-f469-49eb-bb12-0b5dfcc30804");
            this.m_panelManager.Panels.Add(this.m_panel_QuickSummary);
            this.m_panel_Main.Id = new System.Guid("762f93c2-5ac1-4e61-83d3-86f6894faf09");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_LeftBar.Id = new System.Guid("92b0bbae-2e29-410d-aab6-74a73d374ce4");
            this.m_panel_LeftBar.StaticGroup = true;
            this.m_panel_JanusTopLeftNavigation.Id = new System.Guid("4660ebd6-7d68-47f0-a683-b118bbad33a7");            
            this.m_panel_LeftBar.Panels.Add(this.m_panel_JanusTopLeftNavigation);
            this.m_panel_Navigation.Id = new System.Guid("d73a0b04-2eab-499c-bb05-ca292c17c785");
            this.m_panel_LeftBar.Panels.Add(this.m_panel_Navigation);
            this.m_panel_Main.Panels.Add(this.m_panel_LeftBar);
            this.m_panel_JanusWorkspace.Id = new System.Guid("1c5efdfd-71e5-49b4-ab25-7ecfce03ad44");            
            this.m_panel_Main.Panels.Add(this.m_panel_JanusWorkspace);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("7a0b1390-e668-47bc-9f27-05fb7f511a0a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(200, 633), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("ff7975c3-f469-49eb-bb12-0b5dfcc30804"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(200, 585), false);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("762f93c2-5ac1-4e61-83d3-86f6894faf09"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(1010, 633), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("92b0bbae-2e29-410d-aab6-74a73d374ce4"), new System.Guid("762f93c2-5ac1-4e61-83d3-86f6894faf09"), Janus.Windows.UI.Dock.PanelGroupStyle.Normal, true, 204, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("4660ebd6-7d68-47f0-a683-b118bbad33a7"), new System.Guid("92b0bbae-2e29-410d-aab6-74a73d374ce4"), 239, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("d73a0b04-2eab-499c-bb05-ca292c17c785"), new System.Guid("92b0bbae-2e29-410d-aab6-74a73d374ce4"), 300, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("1c5efdfd-71e5-49b4-ab25-7ecfce03ad44"), new System.Guid("762f93c2-5ac1-4e61-83d3-86f6894faf09"), 802, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("762f93c2-5ac1-4e61-83d3-86f6894faf09"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("92b0bbae-2e29-410d-aab6-74a73d374ce4"), Janus.Windows.UI.Dock.PanelGroupStyle.Normal, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("4660ebd6-7d68-47f0-a683-b118bbad33a7"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("fb4f7f36-a510-4198-8527-ad94a62cb8a6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("d73a0b04-2eab-499c-bb05-ca292c17c785"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("1c5efdfd-71e5-49b4-ab25-7ecfce03ad44"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("7a0b1390-e668-47bc-9f27-05fb7f511a0a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("ff7975c3-f469-49eb-bb12-0b5dfcc30804"), new System.Drawing.Point(813, 516), new System.Drawing.Size(200, 250), true);
            this.m_panelManager.EndPanelInfo();            
            //
            // m_panel_SideNote
            //
            this.m_panel_SideNote.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_SideNote.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SideNote.Closed = true;
            this.m_panel_SideNote.InnerContainer = this.m_panel_SideNoteContainer;
            this.m_panel_SideNote.Location = new System.Drawing.Point(813, 147);
            this.m_panel_SideNote.Name = "m_panel_SideNote";
            this.m_panel_SideNote.Size = new System.Drawing.Size(200, 633);
            this.m_panel_SideNote.TabIndex = 4;
            this.m_panel_SideNote.Text = "Side Note";
            //
            // m_panel_SideNoteContainer
            //
            this.m_panel_SideNoteContainer.Controls.Add(this.m_panel_SideNoteHelp);
            this.m_panel_SideNoteContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SideNoteContainer.Name = "m_panel_SideNoteContainer";
            this.m_panel_SideNoteContainer.Size = new System.Drawing.Size(200, 633);
            this.m_panel_SideNoteContainer.TabIndex = 0;
            //
            // m_panel_SideNoteHelp
            //
            this.m_panel_SideNoteHelp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_SideNoteHelp.Appearance.Options.UseBackColor = true;
            this.m_panel_SideNoteHelp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_SideNoteHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_SideNoteHelp.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SideNoteHelp.Name = "m_panel_SideNoteHelp";
            this.m_panel_SideNoteHelp.Size = new System.Drawing.Size(200, 633);
            this.m_panel_SideNoteHelp.TabIndex = 0;
            //
            // m_panel_QuickSummary
            //
            this.m_panel_QuickSummary.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_QuickSummary.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_QuickSummary.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_QuickSummary.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_panel_QuickSummary.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_QuickSummary.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_QuickSummary.Closed = true;
            this.m_panel_QuickSummary.FloatingLocation = new System.Drawing.Point(813, 516);
            this.m_panel_QuickSummary.FloatingSize = new System.Drawing.Size(200, 250);
            this.m_panel_QuickSummary.InnerContainer = this.m_panel_QuickSummaryContainer;
            this.m_panel_QuickSummary.Location = new System.Drawing.Point(3, 3);
            this.m_panel_QuickSummary.Name = "m_panel_QuickSummary";
            this.m_panel_QuickSummary.Size = new System.Drawing.Size(200, 250);
            this.m_panel_QuickSummary.TabIndex = 4;
            this.m_panel_QuickSummary.Text = "Quick Summary";
            this.m_panel_QuickSummary.VisibleChanged += new System.EventHandler(this.OnQuickSummaryPanelCloseClick);
            //
            // m_panel_QuickSummaryContainer
            //
            this.m_panel_QuickSummaryContainer.Controls.Add(this.m_grid_QuickSummary);
            this.m_panel_QuickSummaryContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_QuickSummaryContainer.Name = "m_panel_QuickSummaryContainer";
            this.m_panel_QuickSummaryContainer.Size = new System.Drawing.Size(200, 250);
            this.m_panel_QuickSummaryContainer.TabIndex = 0;
            //
            // m_grid_QuickSummary
            //
            this.m_grid_QuickSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_QuickSummary.Location = new System.Drawing.Point(0, 0);
            this.m_grid_QuickSummary.MainView = this.m_gridView_QuickSummary;
            this.m_grid_QuickSummary.Name = "m_grid_QuickSummary";
            this.m_grid_QuickSummary.Size = new System.Drawing.Size(200, 250);
            this.m_grid_QuickSummary.TabIndex = 0;
            this.m_grid_QuickSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_QuickSummary});
            //
            // m_gridView_QuickSummary
            //
            this.m_gridView_QuickSummary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_QuickSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShow,
            this.colLabel,
            this.colValue,
            this.colCallbackID});
            this.m_gridView_QuickSummary.GridControl = this.m_grid_QuickSummary;
            this.m_gridView_QuickSummary.Name = "m_gridView_QuickSummary";
            this.m_gridView_QuickSummary.OptionsBehavior.Editable = false;
            this.m_gridView_QuickSummary.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridView_QuickSummary.OptionsCustomization.AllowFilter = false;
            this.m_gridView_QuickSummary.OptionsCustomization.AllowGroup = false;
            this.m_gridView_QuickSummary.OptionsCustomization.AllowQuickHideColumns = false;
            this.m_gridView_QuickSummary.OptionsCustomization.AllowRowSizing = true;
            this.m_gridView_QuickSummary.OptionsCustomization.AllowSort = false;
            this.m_gridView_QuickSummary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_gridView_QuickSummary.OptionsView.EnableAppearanceEvenRow = true;
            this.m_gridView_QuickSummary.OptionsView.ShowColumnHeaders = false;
            this.m_gridView_QuickSummary.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_gridView_QuickSummary.OptionsView.ShowGroupPanel = false;
            this.m_gridView_QuickSummary.OptionsView.ShowIndicator = false;
            //
            // colShow
            //
            this.colShow.FieldName = "Show";
            this.colShow.Name = "colShow";
            //
            // colLabel
            //
            this.colLabel.FieldName = "Label";
            this.colLabel.Name = "colLabel";
            this.colLabel.Visible = true;
            this.colLabel.VisibleIndex = 0;
            //
            // colValue
            //
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            //
            // colCallbackID
            //
            this.colCallbackID.FieldName = "CallbackID";
            this.colCallbackID.Name = "colCallbackID";
            //
            // m_panel_Main
            //
            this.m_panel_Main.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 147);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(1010, 633);
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_LeftBar
            //
            this.m_panel_LeftBar.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_LeftBar.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftBar.MaximumSize = new System.Drawing.Size(204, -1);
            this.m_panel_LeftBar.Name = "m_panel_LeftBar";
            this.m_panel_LeftBar.Size = new System.Drawing.Size(204, 633);
            this.m_panel_LeftBar.TabIndex = 4;
            this.m_panel_LeftBar.Text = "Left Bar";
            //
            // m_panel_JanusTopLeftNavigation
            //
            this.m_panel_JanusTopLeftNavigation.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_JanusTopLeftNavigation.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_JanusTopLeftNavigation.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Border;
            this.m_panel_JanusTopLeftNavigation.InnerContainer = this.m_panel_JanusTopLeftNavigationContainer;
            this.m_panel_JanusTopLeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_JanusTopLeftNavigation.Name = "m_panel_JanusTopLeftNavigation";
            this.m_panel_JanusTopLeftNavigation.Size = new System.Drawing.Size(204, 279);
            this.m_panel_JanusTopLeftNavigation.TabIndex = 4;
            this.m_panel_JanusTopLeftNavigation.Text = "Top Left Navigation";
            //
            // m_panel_JanusTopLeftNavigationContainer
            //
            this.m_panel_JanusTopLeftNavigationContainer.Controls.Add(this.m_panel_TopLeftNavigation);
            this.m_panel_JanusTopLeftNavigationContainer.Controls.Add(this.m_splitter_Navigation);
            this.m_panel_JanusTopLeftNavigationContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_JanusTopLeftNavigationContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_JanusTopLeftNavigationContainer.Name = "m_panel_JanusTopLeftNavigationContainer";
            this.m_panel_JanusTopLeftNavigationContainer.Size = new System.Drawing.Size(204, 279);
            this.m_panel_JanusTopLeftNavigationContainer.TabIndex = 0;
            //
            // m_panel_TopLeftNavigation
            //
            this.m_panel_TopLeftNavigation.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.m_panel_TopLeftNavigation.Appearance.Options.UseBackColor = true;
            this.m_panel_TopLeftNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_TopLeftNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_TopLeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopLeftNavigation.Name = "m_panel_TopLeftNavigation";
            this.m_panel_TopLeftNavigation.Size = new System.Drawing.Size(204, 273);
            this.m_panel_TopLeftNavigation.TabIndex = 0;
            //
            // m_splitter_Navigation
            //
            this.m_splitter_Navigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_splitter_Navigation.Location = new System.Drawing.Point(0, 273);
            this.m_splitter_Navigation.Name = "m_splitter_Navigation";
            this.m_splitter_Navigation.Size = new System.Drawing.Size(204, 6);
            this.m_splitter_Navigation.TabIndex = 2;
            this.m_splitter_Navigation.TabStop = false;
            //
            // m_panel_Navigation
            //
            this.m_panel_Navigation.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Navigation.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Navigation.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Border;
            this.m_panel_Navigation.InnerContainer = this.m_panel_NavigationContainer;
            this.m_panel_Navigation.Location = new System.Drawing.Point(0, 283);
            this.m_panel_Navigation.MinimumSize = new System.Drawing.Size(200, 300);
            this.m_panel_Navigation.Name = "m_panel_Navigation";
            this.m_panel_Navigation.Size = new System.Drawing.Size(204, 350);
            this.m_panel_Navigation.TabIndex = 4;
            this.m_panel_Navigation.Text = "Navigation";
            //
            // m_panel_NavigationContainer
            //
            this.m_panel_NavigationContainer.Controls.Add(this.m_buttonBar_Navigation);
            this.m_panel_NavigationContainer.Controls.Add(this.m_panel_NavigationNextBack);
            this.m_panel_NavigationContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_NavigationContainer.Name = "m_panel_NavigationContainer";
            this.m_panel_NavigationContainer.Size = new System.Drawing.Size(204, 350);
            this.m_panel_NavigationContainer.TabIndex = 0;
            //
            // m_buttonBar_Navigation
            //
            this.m_buttonBar_Navigation.AllowDragGroups = false;
            this.m_buttonBar_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_buttonBar_Navigation.DragMode = Janus.Windows.ButtonBar.DragMode.None;
            WelcomeButton.Key = "Welcome";
            WelcomeButton.TagString = "105";
            WelcomeButton.Text = "Welcome";
            SelectAssetsButton.Key = "Select Assets";
            SelectAssetsButton.TagString = "110";
            SelectAssetsButton.Text = "Select Assets";
            DefinePortfoliosButton.Key = "Define Portfolios";
            DefinePortfoliosButton.TagString = "115";
            DefinePortfoliosButton.Text = "Define Portfolios";
            DefineTaxesButton.Key = "Define Taxes";
            DefineTaxesButton.TagString = "120";
            DefineTaxesButton.Text = "Define Taxes";
            SetupNavigationGroup.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            WelcomeButton,
            SelectAssetsButton,
            DefinePortfoliosButton,
            DefineTaxesButton});
            SetupNavigationGroup.Key = "Setup";
            SetupNavigationGroup.Text = "Setup";
            SetupNavigationGroup.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            SetupNavigationGroup.View = Janus.Windows.ButtonBar.ButtonBarView.Auto;            
            ReportRiskButton.Key = "Risk";
            ReportRiskButton.TagString = "125";
            ReportRiskButton.Text = "Risk";
            ReportReturnButton.Key = "Return";
            ReportReturnButton.TagString = "130";
            ReportReturnButton.Text = "Return";
            ReportMomentNavigationGroup.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            ReportRiskButton,
            ReportReturnButton});
            ReportMomentNavigationGroup.Key = "Estimation";
            ReportMomentNavigationGroup.Text = "Estimation";
            ReportMomentNavigationGroup.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            ReportMomentNavigationGroup.View = Janus.Windows.ButtonBar.ButtonBarView.Auto;
            ReportConstraintButton.Key = "Constraints";
            ReportConstraintButton.TagString = "134";
            ReportConstraintButton.Text = "Constraints";
            ReportParametricOptimizationButton.Key = "Parametric Optimization";
            ReportParametricOptimizationButton.TagString = "135";
            ReportParametricOptimizationButton.Text = "Parametric Optimization";
            ReportFullScaleOptimizationButton.Key = "Full-Scale Optimization";
            ReportFullScaleOptimizationButton.TagString = "136";
            ReportFullScaleOptimizationButton.Text = "Full-Scale Optimization";
            ReportOptimizationNavigationGroup.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            ReportConstraintButton,
            ReportParametricOptimizationButton,
            ReportFullScaleOptimizationButton});
            ReportOptimizationNavigationGroup.Key = "Optimization";
            ReportOptimizationNavigationGroup.Text = "Optimization";
            ReportOptimizationNavigationGroup.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            ReportOptimizationNavigationGroup.View = Janus.Windows.ButtonBar.ButtonBarView.Auto;
            ReportExecutiveSummaryButton.Key = "Executive Summary";
            ReportExecutiveSummaryButton.TagString = "140";
            ReportExecutiveSummaryButton.Text = "Executive Summary";
            ReportHigherMomentsButton.Key = "Higher Moments";
            ReportHigherMomentsButton.TagString = "145";
            ReportHigherMomentsButton.Text = "Higher Moments";
            ReportExposureToLossButton.Key = "Exposure to Loss";
            ReportExposureToLossButton.TagString = "150";
            ReportExposureToLossButton.Text = "Exposure to Loss";
            ReportRiskBudgetsButton.Key = "Risk Budgets";
            ReportRiskBudgetsButton.TagString = "155";
            ReportRiskBudgetsButton.Text = "Risk Budgets";
            ReportFactorAnalysisButton.Key = "Factor Analysis";
            ReportFactorAnalysisButton.TagString = "156";
            ReportFactorAnalysisButton.Text = "Factor Analysis";
            PortfolioNavigationGroup.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            ReportExecutiveSummaryButton,
            ReportHigherMomentsButton,
            ReportExposureToLossButton,
            ReportRiskBudgetsButton,
            ReportFactorAnalysisButton});
            PortfolioNavigationGroup.Key = "Portfolio Evaluation";
            PortfolioNavigationGroup.Text = "Portfolio Evaluation";
            PortfolioNavigationGroup.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            PortfolioNavigationGroup.View = Janus.Windows.ButtonBar.ButtonBarView.Auto;
            DefineCashFlowsButton.Key = "Define Cash Flows";
            DefineCashFlowsButton.TagString = "160";
            DefineCashFlowsButton.Text = "Define Cash Flows";
            ReportWealthVersusTimeButton.Key = "Wealth Analysis";
            ReportWealthVersusTimeButton.TagString = "165";
            ReportWealthVersusTimeButton.Text = "Wealth Analysis";
            DefineIncomeNeedsButton.Key = "Income Analysis";
            DefineIncomeNeedsButton.TagString = "170";
            DefineIncomeNeedsButton.Text = "Income Analysis";
            DefineIncomeNeedsButton.Visible = false;
            WealthAnalysisNavigationGroup.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            DefineCashFlowsButton,
            ReportWealthVersusTimeButton,
            DefineIncomeNeedsButton});
            WealthAnalysisNavigationGroup.Key = "Wealth Analysis";
            WealthAnalysisNavigationGroup.Text = "Wealth Analysis";
            WealthAnalysisNavigationGroup.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            WealthAnalysisNavigationGroup.View = Janus.Windows.ButtonBar.ButtonBarView.Auto;
            CustomerReportsNavigationButton.Key = "Custom Reports";
            CustomerReportsNavigationButton.TagString = "175";
            CustomerReportsNavigationButton.Text = "Custom Reports";
            ReportsNavigationGroup.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            CustomerReportsNavigationButton});
            ReportsNavigationGroup.Key = "Reports";
            ReportsNavigationGroup.Text = "Reports";
            ReportsNavigationGroup.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            ReportsNavigationGroup.View = Janus.Windows.ButtonBar.ButtonBarView.Auto;

            this.m_buttonBar_Navigation.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            SetupNavigationGroup,
            ReportMomentNavigationGroup,
            ReportOptimizationNavigationGroup,
            PortfolioNavigationGroup,
            WealthAnalysisNavigationGroup,
            ReportsNavigationGroup});
            this.m_buttonBar_Navigation.Location = new System.Drawing.Point(0, 34);
            this.m_buttonBar_Navigation.Name = "m_buttonBar_Navigation";
            this.m_buttonBar_Navigation.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.SelectedItemOnly;
            this.m_buttonBar_Navigation.ShadowOnHover = true;
            this.m_buttonBar_Navigation.Size = new System.Drawing.Size(204, 316);
            this.m_buttonBar_Navigation.TabIndex = 2;
            this.m_buttonBar_Navigation.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.Office2007;
            this.m_buttonBar_Navigation.VisualStyleManager = m_visualStyleManager;
            this.m_buttonBar_Navigation.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.DoOnNavigationMenuItemClick);
            //
            // m_panel_NavigationNextBack
            //
            this.m_panel_NavigationNextBack.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_NavigationNextBack.Appearance.Options.UseBackColor = true;
            this.m_panel_NavigationNextBack.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_NavigationNextBack.Controls.Add(this.m_panel_NavigationSpacer);
            this.m_panel_NavigationNextBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panel_NavigationNextBack.Location = new System.Drawing.Point(0, 0);
            this.m_panel_NavigationNextBack.Margin = new System.Windows.Forms.Padding(0);
            this.m_panel_NavigationNextBack.MaximumSize = new System.Drawing.Size(204, 34);
            this.m_panel_NavigationNextBack.Name = "m_panel_NavigationNextBack";
            this.m_panel_NavigationNextBack.Size = new System.Drawing.Size(204, 34);
            this.m_panel_NavigationNextBack.TabIndex = 3;
            //
            // m_panel_NavigationSpacer
            //
            this.m_panel_NavigationSpacer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_NavigationSpacer.Appearance.Options.UseBackColor = true;
            this.m_panel_NavigationSpacer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_NavigationSpacer.Controls.Add(this.m_button_NavigationBack);
            this.m_panel_NavigationSpacer.Controls.Add(this.m_button_NavigationNext);
            this.m_panel_NavigationSpacer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_NavigationSpacer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_NavigationSpacer.Margin = new System.Windows.Forms.Padding(0);
            this.m_panel_NavigationSpacer.Name = "m_panel_NavigationSpacer";
            this.m_panel_NavigationSpacer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.m_panel_NavigationSpacer.Size = new System.Drawing.Size(204, 34);
            this.m_panel_NavigationSpacer.TabIndex = 4;
            //
            // m_button_NavigationBack
            //
            this.m_button_NavigationBack.AllowFocus = false;
            this.m_button_NavigationBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_button_NavigationBack.Location = new System.Drawing.Point(0, 0);
            this.m_button_NavigationBack.Name = "m_button_NavigationBack";
            this.m_button_NavigationBack.Size = new System.Drawing.Size(100, 28);
            this.m_button_NavigationBack.TabIndex = 7;
            this.m_button_NavigationBack.Text = "<\tBack";
            this.m_button_NavigationBack.Click += new System.EventHandler(this.OnNavigationBackClick);
            //
            // m_button_NavigationNext
            //
            this.m_button_NavigationNext.AllowFocus = false;
            this.m_button_NavigationNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_NavigationNext.Location = new System.Drawing.Point(104, 0);
            this.m_button_NavigationNext.Name = "m_button_NavigationNext";
            this.m_button_NavigationNext.Size = new System.Drawing.Size(100, 28);
            this.m_button_NavigationNext.TabIndex = 8;
            this.m_button_NavigationNext.Text = "Next\t>";
            this.m_button_NavigationNext.Click += new System.EventHandler(this.OnNavigationNextClick);
            //
            // m_panel_JanusWorkspace
            //
            this.m_panel_JanusWorkspace.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_JanusWorkspace.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Border;
            this.m_panel_JanusWorkspace.InnerContainer = this.m_panel_WorkspaceContainer;
            this.m_panel_JanusWorkspace.Location = new System.Drawing.Point(208, 0);
            this.m_panel_JanusWorkspace.Name = "m_panel_JanusWorkspace";
            this.m_panel_JanusWorkspace.Size = new System.Drawing.Size(802, 633);
            this.m_panel_JanusWorkspace.TabIndex = 4;
            this.m_panel_JanusWorkspace.Text = "Workspace";
            //
            // m_panel_WorkspaceContainer
            //
            this.m_panel_WorkspaceContainer.Controls.Add(this.m_panel_Workspace);
            this.m_panel_WorkspaceContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_WorkspaceContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_WorkspaceContainer.Name = "m_panel_WorkspaceContainer";
            this.m_panel_WorkspaceContainer.Size = new System.Drawing.Size(802, 633);
            this.m_panel_WorkspaceContainer.TabIndex = 0;
            //
            // m_panel_Workspace
            //
            this.m_panel_Workspace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_Workspace.Appearance.Options.UseBackColor = true;
            this.m_panel_Workspace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_Workspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_Workspace.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Workspace.Name = "m_panel_Workspace";
            this.m_panel_Workspace.Size = new System.Drawing.Size(802, 633);
            this.m_panel_Workspace.TabIndex = 0;
            //
            // m_DockManager
            //
            this.m_DockManager.DockingOptions.FloatOnDblClick = false;
            this.m_DockManager.DockModeVS2005FadeFramesCount = 30;
            this.m_DockManager.DockModeVS2005FadeSpeed = 1500;
            this.m_DockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            //
            // m_fileDialog_Open
            //
            this.m_fileDialog_Open.DefaultExt = "wpax";
            this.m_fileDialog_Open.Filter = "All WPA Files|*.wpax;*.wpa|WPA 3.0 Files|*.wpax|WPA 2.5 Files|*.wpa";
            this.m_fileDialog_Open.Title = "Open a Case File";
            this.m_fileDialog_Open.FileOk += new System.ComponentModel.CancelEventHandler(this.OnFileDialogOpenOK);
            //
            // m_defaultLookAndFeel
            //
            this.m_defaultLookAndFeel.LookAndFeel.SkinName = "Office 2010 Blue";
            //
            // m_fileDialog_SaveAs
            //
            this.m_fileDialog_SaveAs.DefaultExt = "wpax";
            this.m_fileDialog_SaveAs.Filter = "WPA Files|*.wpax";
            this.m_fileDialog_SaveAs.Title = "Save As";
            this.m_fileDialog_SaveAs.FileOk += new System.ComponentModel.CancelEventHandler(this.OnFileDialogSaveAsOK);
            //
            // m_folderBrowser_ReportTemplateLocation
            //
            this.m_folderBrowser_ReportTemplateLocation.ShowNewFolderButton = false;
            //
            // m_fileDialog_TimeSeriesLocation
            //
            this.m_fileDialog_TimeSeriesLocation.DefaultExt = "xml";
            this.m_fileDialog_TimeSeriesLocation.Filter = "XML Files (.xml)|*.xml";
            //
            // m_fileDialog_SaveIXDEVIOPackage
            //
            this.m_fileDialog_SaveIXDEVIOPackage.DefaultExt = "wpa";
            this.m_fileDialog_SaveIXDEVIOPackage.Filter = "IXDEVIO Package Files (.wcax)|*.wcax";
            this.m_fileDialog_SaveIXDEVIOPackage.Title = "Save As";
            this.m_fileDialog_SaveIXDEVIOPackage.FileOk += new System.ComponentModel.CancelEventHandler(this.OnSaveIXDEVIOPackageOKClick);
            //
            // dropDownCommand1
            //
            this.dropDownCommand1.Key = "dropDownCommand1";
            this.dropDownCommand1.Name = "dropDownCommand1";
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Actions-application-exit.ico");
            this.imageList1.Images.SetKeyName(1, "Actions-document-save.ico");
            //
            // m_saveFileDialog_SavePostSharpFile
            //
            this.m_saveFileDialog_SavePostSharpFile.DefaultExt = "log";
            this.m_saveFileDialog_SavePostSharpFile.Filter = "Log Files|*.log";
            //
            // m_FileDialog_ExportWealthMatrixToExcel
            //
            this.m_FileDialog_ExportWealthMatrixToExcel.DefaultExt = "xlsx";
            this.m_FileDialog_ExportWealthMatrixToExcel.FileName = "ZenrifenWealthMatrix";
            this.m_FileDialog_ExportWealthMatrixToExcel.Filter = "Excel Files|*.xlsx";
            //
            // m_fileDialog_SaveDiagnosticFile
            //
            this.m_fileDialog_SaveDiagnosticFile.DefaultExt = "zip";
            this.m_fileDialog_SaveDiagnosticFile.Filter = "ZIP files|*.zip";
            this.m_fileDialog_SaveDiagnosticFile.Title = "Save As";
            //
            // FormMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 806);
            this.Controls.Add(this.m_panel_QuickSummary);
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.m_panel_SideNote);
            this.Controls.Add(this.m_ribbonStatusBar_FormMain);
            this.Controls.Add(this.m_ribbon_FormMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 736);
            this.Name = "FormMain";
            this.Text = "Zenrifen Portfolio Advisor 3.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormMainClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormMainClose);
            this.Load += new System.EventHandler(this.OnFormMainLoad);
            this.LocationChanged += new System.EventHandler(this.OnFormMainLocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormMainKeyDown);
            this.Resize += new System.EventHandler(this.OnFormMainResize);
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon_FormMain)).EndInit();
            this.m_ribbon_FormMain.ResumeLayout(false);
            this.m_ribbon_FormMain.PerformLayout();
            this.m_backstageTabControl_Recent.ResumeLayout(false);
            this.m_backstageTabControl_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_group_CaseFileInfo)).EndInit();
            this.m_group_CaseFileInfo.ResumeLayout(false);
            this.m_group_CaseFileInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_CaseFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_AppInfo)).EndInit();
            this.m_group_AppInfo.ResumeLayout(false);
            this.m_group_AppInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureEdit_SSGXbanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_WPALogo)).EndInit();
            this.m_group_WPALogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureEdit_SplashImage.Properties)).EndInit();
            this.m_backstageTabControl_Options.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Options)).EndInit();
            this.m_panel_Options.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_group_AppearancePreferences)).EndInit();
            this.m_group_AppearancePreferences.ResumeLayout(false);
            this.m_group_AppearancePreferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_NumberOfAssetsToDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEdit_ShowCents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_check_UsePercentFormatting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_NumberDecimalPlaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_CurrencySymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_SystemPreferences)).EndInit();
            this.m_group_SystemPreferences.ResumeLayout(false);
            this.m_group_SystemPreferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_check_AllowDuplicateAssets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ReportTemplateLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEdit_SaveMessageLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_ZenrifenTimeSeriesLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_CustomTimeSeriesLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RiskFreeRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_StyleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_MarketReturn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InflationRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_InvestmentHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_AnnuityHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PortfolioValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_NumberOfPaths.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_TimeHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_BlockSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_DefaultZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formMainDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseCurrencyTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_formMainDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_marqueeProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SideNote)).EndInit();
            this.m_panel_SideNote.ResumeLayout(false);
            this.m_panel_SideNoteContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SideNoteHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_QuickSummary)).EndInit();
            this.m_panel_QuickSummary.ResumeLayout(false);
            this.m_panel_QuickSummaryContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_QuickSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_QuickSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftBar)).EndInit();
            this.m_panel_LeftBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_JanusTopLeftNavigation)).EndInit();
            this.m_panel_JanusTopLeftNavigation.ResumeLayout(false);
            this.m_panel_JanusTopLeftNavigationContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopLeftNavigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Navigation)).EndInit();
            this.m_panel_Navigation.ResumeLayout(false);
            this.m_panel_NavigationContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_buttonBar_Navigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_NavigationNextBack)).EndInit();
            this.m_panel_NavigationNextBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_NavigationSpacer)).EndInit();
            this.m_panel_NavigationSpacer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_JanusWorkspace)).EndInit();
            this.m_panel_JanusWorkspace.ResumeLayout(false);
            this.m_panel_WorkspaceContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Workspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DockManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
