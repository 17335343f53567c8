using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars.Docking;

using WPA30Session;
using WPA30MatlabCalculator;
using EvdeNor;
using WPA30Messaging;
using BelteTroTypes;

using DevExpress.XtraEditors;

using log4net;
using DevExpress.XtraGrid.Columns;
using WPA30FormStatus;

using System.IO;
using Janus.Windows.Ribbon;
using System.Resources;
using WPA30Licensing;
using System.Timers;
using TSystemPreferences = WPA30Session.UserPreferences.TSystemPreferences;

namespace ElbeDex
{
	public partial class FormMain : System.Windows.Forms.Form
	{
        #region Members

        protected Session m_Session;
        private FileSystemWatcher m_ZenrifenTimeSeriesFileWatcher;
        private FileSystemWatcher m_CustomTimeSeriesFileWatcher;
		private bool m_isNewCaseFile = false;
		private WFMainViewController m_viewController;
        private WFFlowControl m_flowControl;
        private DateTime m_lastTSchangedPopup = DateTime.Now;
        private string m_currentCaseFile = "";
        private StartupExceptionHandler m_StartupExceptionHandler;
        private FormStatus m_FormStatus;
        private string m_CustomZenrifenTSCachePath = "";
        private InfoPopup m_InfoPopup;
        private Oli.Utils.MRUArrayList arMRUList;

        private System.ComponentModel.IContainer components;
        private Janus.Windows.Ribbon.RibbonTab m_ribbonTab_Home;
        private Janus.Windows.Ribbon.RibbonStatusBar m_ribbonStatusBar_FormMain;
        private Janus.Windows.Ribbon.RibbonContextMenu m_ribbonContextMenu;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_DateRange;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_TimeSeriesProperties;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_MarketAssumptions;
        private Janus.Windows.Ribbon.RibbonTab m_ribbonTab_TimeSeriesDatabase;
        private Janus.Windows.Ribbon.RibbonTab m_ribbonTab_Simulation;
        private DevExpress.XtraBars.Docking.DockManager m_DockManager;
        private System.Windows.Forms.OpenFileDialog m_fileDialog_Open;
        private DevExpress.XtraEditors.StyleController m_StyleController;
        private DevExpress.LookAndFeel.DefaultLookAndFeel m_defaultLookAndFeel;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_LeftBar;
        private Janus.Windows.UI.Dock.UIPanel m_panel_JanusWorkspace;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_WorkspaceContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Navigation;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_NavigationContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_JanusTopLeftNavigation;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_JanusTopLeftNavigationContainer;
        private Janus.Windows.ButtonBar.ButtonBar m_buttonBar_Navigation;
        private DevExpress.XtraEditors.SimpleButton m_button_NavigationNext;
        private DevExpress.XtraEditors.SimpleButton m_button_NavigationBack;
        private DevExpress.XtraEditors.PanelControl m_panel_TopLeftNavigation;
        private DevExpress.XtraEditors.PanelControl m_panel_Workspace;
        private DevExpress.XtraEditors.MarqueeProgressBarControl m_marqueeProgress;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_ProgressBar;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SideNote;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SideNoteContainer;
        private DevExpress.XtraEditors.PanelControl m_panel_SideNoteHelp;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_StartDate;
        private Janus.Windows.CalendarCombo.CalendarCombo m_calendar_StartDate;
        private Janus.Windows.Common.VisualStyleManager m_visualStyleManager;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_EndDate;
        private Janus.Windows.CalendarCombo.CalendarCombo m_calendar_EndDate;
        private Janus.Windows.Ribbon.ComboBoxCommand m_comboBox_BaseCurrency;
        private Janus.Windows.Ribbon.CheckBoxCommand m_checkBox_AdjustForInflation;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_RiskFreeRate;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_RiskFreeRate;
        private System.Windows.Forms.BindingSource m_formMainDataSetBindingSource;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_MarketReturn;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_MarketReturn;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_PortfolioParameters;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_InvestmentHorizon;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_AnnuityHorizon;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_PortfolioValue;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_InvestmentHorizon;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_AnnuityHorizon;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_PortfolioValue;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_InflationRate;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_InflationRate;
        private Janus.Windows.Ribbon.ButtonCommand m_button_New;
        private Janus.Windows.Ribbon.BackstageTab m_backstageTab_Recent;
        private Janus.Windows.Ribbon.BackstageTabControl m_backstageTabControl_Recent;
        private Janus.Windows.Ribbon.ButtonCommand m_button_Save;
        private Janus.Windows.Ribbon.ButtonCommand m_button_SaveAs;
        private Janus.Windows.Ribbon.ButtonCommand m_button_Open;
        private System.Windows.Forms.SaveFileDialog m_fileDialog_SaveAs;
        private DevExpress.XtraEditors.PanelControl m_panel_NavigationNextBack;
        private Janus.Windows.Ribbon.SeparatorCommand m_seperator_MarketAssumptions;
        private Janus.Windows.Ribbon.DropDownCommand m_dropDown_MarketPortfolio;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_Taxes;
        private Janus.Windows.Ribbon.CheckBoxCommand m_checkBox_UseAfterTax;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_SimulationParameters;
        private Janus.Windows.Ribbon.ComboBoxCommand m_comboBox_SimulationMethod;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_NumberOfPaths;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_SimulationTimeHorizon;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_NumberOfPaths;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_TimeHorizon;
        private Janus.Windows.Ribbon.BackstageTab m_backstageTab_Help;
        private Janus.Windows.Ribbon.BackstageTabControl m_backstageTabControl_Help;
        private Janus.Windows.Ribbon.ButtonCommand m_button_Exit;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_Simulate;
        private Janus.Windows.Ribbon.ButtonCommand m_button_Simulate;
        private Janus.Windows.Ribbon.BackstageTab m_backstageTab_Info;
        private Janus.Windows.Ribbon.BackstageTabControl m_backstageTabControl_Info;
        private Janus.Windows.Ribbon.RibbonTab m_ribbonTab_Reports;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_ReportPreferences;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_ReportDefaultZoom;
        private Janus.Windows.Ribbon.CheckBoxCommand m_checkBox_PrintPageNumbers;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_Print;
        private Janus.Windows.Ribbon.ButtonCommand m_button_PrintCustomReports;
        private Janus.Windows.Ribbon.ButtonCommand m_button_PrintSingleReport;
        private Janus.Windows.Ribbon.RibbonTab m_ribbonTab_Advanced;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_Administrator;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ExportAllData;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ExportSelectedTimeSeries;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ExportSimulationMatrix;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ImportSimulationMatrix;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ExportModel;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ImportModel;
        private Janus.Windows.Ribbon.SeparatorCommand m_separator_Administrator;
        private Janus.Windows.Ribbon.SeparatorCommand m_separator_Administrator2;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_Logs;
        private Janus.Windows.Ribbon.ButtonCommand m_button_RecordMessages;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ShowMessageLog;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ModelViewer;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ZenrifenMarketPortfolio;
        private Janus.Windows.Ribbon.ButtonCommand m_button_CustomMarketPortfolio;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_DefaultZoom;
        private Janus.Windows.Ribbon.BackstageTab m_backstageTab_Options;
        private Janus.Windows.Ribbon.BackstageTabControl m_backstageTabControl_Options;
        private DevExpress.XtraEditors.PanelControl m_panel_NavigationSpacer;
        private DevExpress.XtraEditors.SplitterControl m_splitter_Navigation;
        private DevExpress.XtraEditors.LabelControl m_label_NumberDecimalPlaces;
        private DevExpress.XtraEditors.LabelControl m_label_CurrencySymbol;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesLocation;
        private DevExpress.XtraEditors.CheckEdit m_check_AllowDuplicateAssets;
        private DevExpress.XtraEditors.TextEdit m_textEdit_CurrencySymbol;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_NumberDecimalPlaces;
        private DevExpress.XtraEditors.CheckEdit m_check_UsePercentFormatting;
        private DevExpress.XtraEditors.LabelControl m_label_ReportTemplateLocation;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_ReportTemplateLocation;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_ZenrifenTimeSeriesLocation;
        private System.Windows.Forms.FolderBrowserDialog m_folderBrowser_ReportTemplateLocation;
        private System.Windows.Forms.OpenFileDialog m_fileDialog_TimeSeriesLocation;
        private System.Windows.Forms.BindingSource baseCurrencyTableBindingSource;
        private System.Windows.Forms.BindingSource formMainDataSetBindingSource;
        private Janus.Windows.Ribbon.ButtonCommand m_button_QuickSummary;
        private Janus.Windows.UI.Dock.UIPanel m_panel_QuickSummary;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_QuickSummaryContainer;
        private DevExpress.XtraGrid.GridControl m_grid_QuickSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_QuickSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colShow;
        private DevExpress.XtraGrid.Columns.GridColumn colLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn colCallbackID;
        private DevExpress.XtraEditors.SimpleButton m_button_ClearMessageLogs;
        private DevExpress.XtraEditors.CheckEdit m_checkEdit_SaveMessageLog;
        private Janus.Windows.Ribbon.ButtonCommand m_button_SaveIXDEVIOPackageAs;
        private System.Windows.Forms.SaveFileDialog m_fileDialog_SaveIXDEVIOPackage;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand1;
        private Janus.Windows.Ribbon.DropDownCommand m_dropDown_UpdateTimeSeries;
        private Janus.Windows.Ribbon.DropDownCommand m_button_UpdateTSFromInternet;
        private Janus.Windows.Ribbon.DropDownCommand m_button_UpdateTSFromFile;
        private Janus.Windows.Ribbon.ComboBoxCommand m_comboBox_CalulationType;
        private Janus.Windows.Ribbon.ButtonCommand m_button_CreateDiagnosticFile;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_CustomTimeSeriesLocation;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Janus.Windows.Ribbon.DropDownCommand dropDownCommand1;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ShowInfoPopup;
        private Janus.Windows.EditControls.UIGroupBox m_group_SystemPreferences;
        private Janus.Windows.EditControls.UIGroupBox m_group_AppearancePreferences;
        private DevExpress.XtraBars.Alerter.AlertControl m_alertControl;
        private System.Windows.Forms.ImageList imageList1;
        private RecentItemsControl m_recentItems;
        private BackstageViewLabel m_label_SystemPreferences;
        private BackstageViewLabel m_label_AppearancePreferences;
        private DevExpress.XtraEditors.PanelControl m_panel_Options;
        public Janus.Windows.Ribbon.Ribbon m_ribbon_FormMain;
        private Janus.Windows.Ribbon.CheckBoxCommand m_checkBox_LockSimulationSeed;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ShowLicenseInfo;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_TimeSeries;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_Licensing;
        private Janus.Windows.EditControls.UIGroupBox m_group_CaseFileInfo;
        private BackstageViewLabel m_label_AboutCaseFile;
        private Janus.Windows.EditControls.UIGroupBox m_group_AppInfo;
        private BackstageViewLabel m_viewLabel_InfoAboutSoftware;
        private Janus.Windows.EditControls.UIGroupBox m_group_WPALogo;
        private DevExpress.XtraEditors.PictureEdit m_pictureEdit_SplashImage;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private DevExpress.XtraEditors.LabelControl m_label_InfoCopyright;
        private DevExpress.XtraEditors.LabelControl m_label_InfoCompany;
        private DevExpress.XtraEditors.LabelControl m_label_WPAVersion;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit m_textEdit_CaseFilePath;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl m_label_LastModifiedWithVersion;
        private DevExpress.XtraEditors.LabelControl m_label_CaseFileModifiedDate;
        private DevExpress.XtraEditors.LabelControl m_label_CaseFileCreatedDate;
        private DevExpress.XtraEditors.LabelControl m_label_CaseFileVersion;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Janus.Windows.Ribbon.ButtonCommand m_button_SavePostSharpLog;
        private System.Windows.Forms.SaveFileDialog m_saveFileDialog_SavePostSharpFile;
        private Janus.Windows.Ribbon.RibbonGroup m_ribbonGroup_Export;
        private Janus.Windows.Ribbon.ButtonCommand m_button_ExportWealthToExcel;
        private System.Windows.Forms.SaveFileDialog m_FileDialog_ExportWealthMatrixToExcel;
        private DevExpress.XtraEditors.CheckEdit m_checkEdit_ShowCents;
        private DevExpress.XtraEditors.LabelControl m_label_NumberOfAssetsToDisplay;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_NumberOfAssetsToDisplay;
        private DevExpress.XtraEditors.SimpleButton m_button_RefreshTimeSeries;
        private Janus.Windows.Ribbon.ContainerControlCommand m_containerControl_SimulationBlockSize;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_BlockSize;
        private Janus.Windows.Ribbon.LabelCommand m_labelCommand_Status;
        private DevExpress.XtraEditors.PictureEdit m_pictureEdit_SSGXbanner;
        private System.Windows.Forms.SaveFileDialog m_fileDialog_SaveDiagnosticFile;

		#endregion

        #region Constructor

        public FormMain
        (
            Session session,
            StartupExceptionHandler startup_exception_handler
            , bool almeRioMode
        )
        {
            session.Preferences.SetSystemPreference(TSystemPreferences.AlmeRioMode, almeRioMode);

            StatusUtility<FormThreadedStatus>.SetParentForm(this);
            StatusUtility<FormFullScaleFeedback>.SetParentForm(this);

            // Setup log file
            log4net.Config.XmlConfigurator.Configure();
            var fileLog = log4net.LogManager.GetRepository().GetAppenders().FirstOrDefault(a => a is log4net.Appender.FileAppender);
            if (fileLog != null)
            {
                //if log is stored in an XML file need to follow below code otherwise Console utility raises an exception during
                //reading the file content
                File.WriteAllText(((log4net.Appender.FileAppender)fileLog).File,
                    "<document>");
            }

            m_StartupExceptionHandler = startup_exception_handler;
            m_Session = session;

            FormSplash.SetStatusText("Initializing UI components...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingFormComponents);
            this.InitializeComponent(almeRioMode);
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingFormComponentsComplete);
            
            FormSplash.SetStatusText("Initializing flow control...");
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingFlowControl);
            this.InitializeFlowControl();
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingFlowControlComplete);

            FormSplash.SetStatusText("Initializing error handling...");
            ErrorHandler errorHandler = new ErrorHandler(this, almeRioMode);
            m_InfoPopup = InfoPopup.GetInstance(errorHandler.m_ErrorHandlerDataSet);
            Session.AlertDelegate handleAlert = new Session.AlertDelegate(errorHandler.ShowAlert);
            Session.AlertCustomDelegate customAlert = new Session.AlertCustomDelegate(errorHandler.ShowCustomAlert);
            Session.InformationDelegate informationDelegateHandler = new Session.InformationDelegate(errorHandler.ShowInfo);
            m_Session.AlertHandler = handleAlert;
            m_Session.AlertCustomHandler = customAlert;
            m_Session.InformationDelegateHandler = informationDelegateHandler;

            FormSplash.SetStatusText("Initializing time series...");
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingTimeSeriesDatabase);
            InitializeTimeSeriesDatabase(false);
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingTimeSeriesDatabaseComplete);

            FormSplash.SetStatusText("Initializing new model...");
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingStartNewCaseFile);
            DoOnStartNewCaseFile(false);
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingStartNewCaseFileComplete);

            FormSplash.SetStatusText("Initializing quick summary...");
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingQuickSummary);
            InitializeQuickSummary();
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingQuickSummaryComplete);

            FormSplash.SetStatusText("Initializing user options...");
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingUserOptions);
            this.InitializeUserOptionsTab();
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingUserOptionsComplete);

            FormSplash.SetStatusText("Initializing simulation settings...");
            this.InitializeSimulationComboBoxes();
            FormSplash.SetStatusText("Initializing recent files...");
            m_recentItems.InitRecentFiles(this);
            
            FormSplash.SetStatusText("Cleaning up the model...");
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.FormMainConstructionFinalize);
            m_viewController.SetScenarioVariable(TScenarioParameterID.SimulationCalcMethod, TGUIElementID.None, false);
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.FormMainConstructionFinalizeComplete);

            FormSplash.SetStatusText("Almost ready...");
            this.m_StartupExceptionHandler.SetStartupState(TStartUpStates.InitializingAdvancedRibbonTab);
            this.InitializeAdvancedRibbonTab();

            if (almeRioMode)
            {
                this.Icon = EvdeNor.Utility.GetGXIcon();
                this.Text = "GALLERA Portfolio Lab";
                this.m_viewLabel_InfoAboutSoftware.Text = "About GALLERA Portfolio Lab";
                this.m_label_InfoCompany.Text = "AlmeRio Global Exchange";
                this.m_pictureEdit_SplashImage.Visible = false;
                this.m_label_InfoCopyright.Text =
                    "© 2004-2015. All rights reserved. Contact AlmeRio for copyright information.";
                this.m_button_ZenrifenMarketPortfolio.Text = "Global Market Portfolio";
                this.m_label_ReportTemplateLocation.Location = this.m_label_TimeSeriesLocation.Location;
                this.m_comboBox_ReportTemplateLocation.Location = this.m_comboBox_ZenrifenTimeSeriesLocation.Location;
                // quick-fix to hide the time series location, only one option for GALLERA
                this.m_label_TimeSeriesLocation.Visible = false;
                this.m_comboBox_ZenrifenTimeSeriesLocation.Visible = false;
                this.m_FileDialog_ExportWealthMatrixToExcel.FileName = "GXPortfolioLabWealthMatrix";
                this.m_ribbonGroup_TimeSeries.Visible = false;
            }
            else
            {
                this.m_pictureEdit_SSGXbanner.Visible = false;
            }

            FormSplash.CloseSplash();

            InitializeLicenseValidationService(new System.Timers.Timer());

            string commandLineArgs = Environment.CommandLine;
            int OpenPosn = commandLineArgs.ToLower().IndexOf("open=");
            int endPosn;
            if (OpenPosn >= 0)
            {
                endPosn = commandLineArgs.IndexOf("*", OpenPosn);
                if (endPosn >= 0)
                {
                    DoOnLoadCaseFile(commandLineArgs.Substring(OpenPosn + 5, endPosn - OpenPosn - 5));
                }
            }

            if (WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.MatLab) == false)
            {
                this.m_labelCommand_Status.Visible = false;
            }

            // Custom Reports opens the report configuration page: hidden, as the page's navigation
            // button is, when the licence does not enable the page
            if (WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_REPORT_CONFIG) == false)
            {
                this.m_button_PrintCustomReports.Visible = false;
            }

            // file watcher for Zenrifen TS cache
            string zenrifenPath = (string)Session.Preferences.GetSystemPreference(
                TSystemPreferences.ZenrifenTimeSeriesLocation);
            m_ZenrifenTimeSeriesFileWatcher = new FileSystemWatcher();
            m_ZenrifenTimeSeriesFileWatcher.Filter = "*.xml";
            m_ZenrifenTimeSeriesFileWatcher.Changed += new FileSystemEventHandler(OnZenrifenTimeSeriesFileWatcherFileChanged);
            if (File.Exists(zenrifenPath))
            {
                m_ZenrifenTimeSeriesFileWatcher.Path = Path.GetDirectoryName(zenrifenPath);
                m_ZenrifenTimeSeriesFileWatcher.EnableRaisingEvents = true;
            }

            // file watcher for Custom TS cache
            string customPath = (string)session.Preferences.GetSystemPreference(
                TSystemPreferences.CustomTimeSeriesLocation);
            m_CustomTimeSeriesFileWatcher = new FileSystemWatcher();
            m_CustomTimeSeriesFileWatcher.Filter = "*.xml";
            m_CustomTimeSeriesFileWatcher.Changed += new FileSystemEventHandler(OnCustomTimeSeriesFileWatcherFileChanged);
            if (File.Exists(customPath))
            {
                m_CustomTimeSeriesFileWatcher.Path = Path.GetDirectoryName(customPath);
                m_CustomTimeSeriesFileWatcher.EnableRaisingEvents = true;
            }

            // finalize
            WPA30ComLibrary.ComLibrary comLibrary = new WPA30ComLibrary.ComLibrary();
        }


		#endregion

		#region Form Startup/Shutdown
	

		public void OnFormStart()
		{
            if (s_methodTraceLog.IsDebugEnabled) s_methodTraceLog.DebugFormat("Entering: FormMain.OnFormStart(this = {{{0}}})", this);
            this.MinimumSize = new Size(1152, 768);
            this.Size = new Size(1152, 768);

            m_viewController.RepopulateForm();
		}

		
		public void OnFormExit()
		{
            if (s_methodTraceLog.IsDebugEnabled) s_methodTraceLog.DebugFormat("Entering: FormMain.OnFormExit(this = {{{0}}})", this);
            WPA30Messaging.Message message = new WPA30Messaging.Message();
            message.Action = TMessageAction.SaveSimulationMatrixToDB;
            m_viewController.HandleMessage(message);
			m_viewController.OnFormExit();

            m_Session.Preferences.SaveToDatabase();
		}

		#endregion



			#region Forms Logistics
        private void RegisterResetModelExternalObservers()
        {
            m_viewController.RegisterComponent(TGUIElementID.Menu, null);
        }
		private void RegisterExternalObservers()
		{
			// Ribbon Components
			this.RegisterRibbonTabHomeCallbacks();
			this.RegisterRibbonTabTimeSeriesCallbacks();
            this.RegisterRibbonTabSimulationCallbacks();
			this.RegisterRibbonTabReportsCallbacks();

			// Quick Summary
			this.RegisterQuickSummaryCallbacks();
			
            // Case File
			this.RegisterCaseFileCallbacks();
        }

        private void RegisterRibbonTabHomeCallbacks()
        {
            // Calendar Start Date Callback
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainStartDate,
                m_calendar_StartDate);
            // For certain operations the TGUIElementID.MainStartDate is not correct; use this one instead
            m_viewController.RegisterScenarioComponent(TGUIElementID.ConfigurationDialogStartDate,
                m_calendar_StartDate);

            // Calendar End Date Callback
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainEndDate, 
                this.m_calendar_EndDate);
            // As above for Start date
            m_viewController.RegisterScenarioComponent(TGUIElementID.ConfigurationDialogEndDate, 
                this.m_calendar_EndDate);

            // Currency Drop Down Callback
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainBaseCurrency, 
                this.m_comboBox_BaseCurrency.ComboBox);

            // Adjust for Inflation Callback
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainUseExchangeRates,
                this.m_checkBox_AdjustForInflation);

            // Risk Free Rate Callback
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainExpectedReturnRiskFreeRate, 
                this.m_spinEdit_RiskFreeRate);

            // Market Return Rate
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainSimulationRiskFreeRate, 
                this.m_spinEdit_MarketReturn);

            // Inflation Rate
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainZenrifenMarketExpectedReturn, 
                this.m_spinEdit_InflationRate);

            // Investment Time Horizon
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainZenrifenMarketRisk, 
                this.m_spinEdit_InvestmentHorizon);

            // Annuity Time Horizon
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainCustomMarketRisk, 
                this.m_spinEdit_AnnuityHorizon);

            // Portfolio Initial Value
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainCustomMarketPortfolioValue,
                this.m_spinEdit_PortfolioValue);

            // After-Tax Time Series
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainSimulationUseLiabilities, 
                this.m_checkBox_UseAfterTax.CheckBox);

            // Market Portfolio Dropdown
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainUseZenrifenMarketPortfolio,
                this.m_button_ZenrifenMarketPortfolio);
            // The custom market portfolio is a sub-button of the market portfolio drop down button
            m_viewController.RegisterScenarioComponent(TGUIElementID.MainUseCustomMarketPortfolio,
                this.m_button_CustomMarketPortfolio);
        }

        private void RegisterRibbonTabTimeSeriesCallbacks()
        {
        }

		#endregion
	}
}
