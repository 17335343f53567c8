using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;

using log4net;
using log4net.Appender;
using log4net.Config;
using Janus.Windows.Ribbon;
using Janus.Windows.ButtonBar;
using DevExpress.XtraBars.Alerter;

using WPA30FormStatus;
using WPA30Licensing;
using WPA30Messaging;
using BelteTroTypes;
using WPA30ReportInterpreter;
using EvdeNor;
using WPA30Session;
using WPA30MatlabCalculator;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using DevExpress.Utils;
using System.Threading;

namespace ElbeDex
{
    public partial class FormMain : Form
    {
        private System.DateTime m_lastTSchangedPopup = System.DateTime.Now;

        protected Session m_Session;

        private FileSystemWatcher m_ZenrifenTimeSeriesFileWatcher;
        private FileSystemWatcher m_CustomTimeSeriesFileWatcher;

        private string m_currentCaseFile = "";
        private bool m_isNewCaseFile = false;
        private WFMainViewController m_viewController = null;
        private WFFlowControl m_flowControl = null;
        private StartupExceptionHandler m_StartupExceptionHandler = null;
        private FormStatus m_FormStatus = null;

        private InfoPopup m_InfoPopup = null;

        private MRUArrayList arMRUList;
        private string m_CustomZenrifenTSCachePath = "";

        private System.ComponentModel.IContainer components;
        private RibbonTab m_ribbonTab_Home;
        private RibbonStatusBar m_ribbonStatusBar_FormMain;
        private RibbonContextMenu m_ribbonContextMenu;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private RibbonGroup m_ribbonGroup_DateRange;
        private RibbonGroup m_ribbonGroup_TimeSeriesProperties;
        private RibbonGroup m_ribbonGroup_MarketAssumptions;
        private RibbonTab m_ribbonTab_TimeSeriesDatabase;
        private RibbonTab m_ribbonTab_Simulation;
        private DevExpress.XtraBars.Docking.DockManager m_DockManager;
        private OpenFileDialog m_fileDialog_Open;
        private StyleController m_StyleController;
        private DefaultLookAndFeel m_defaultLookAndFeel;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_LeftBar;
        private Janus.Windows.UI.Dock.UIPanel m_panel_JanusWorkspace;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_WorkspaceContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Navigation;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_NavigationContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_JanusTopLeftNavigation;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_JanusTopLeftNavigationContainer;
        private Janus.Windows.ButtonBar.ButtonBar m_buttonBar_Navigation;
        private SimpleButton m_button_NavigationNext;
        private SimpleButton m_button_NavigationBack;
        private PanelControl m_panel_TopLeftNavigation;
        private PanelControl m_panel_Workspace;
        private MarqueeProgressBarControl m_marqueeProgress;
        private ContainerControlCommand m_containerControl_ProgressBar;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SideNote;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SideNoteContainer;
        private PanelControl m_panel_SideNoteHelp;
        private ContainerControlCommand m_containerControl_StartDate;
        private Janus.Windows.CalendarCombo.CalendarCombo m_calendar_StartDate;
        private Janus.Windows.Common.VisualStyleManager m_visualStyleManager;
        private ContainerControlCommand m_containerControl_EndDate;
        private Janus.Windows.CalendarCombo.CalendarCombo m_calendar_EndDate;
        private ComboBoxCommand m_comboBox_BaseCurrency;
        private CheckBoxCommand m_checkBox_AdjustForInflation;
        private ContainerControlCommand m_containerControl_RiskFreeRate;
        private SpinEdit m_spinEdit_RiskFreeRate;
        private BindingSource m_formMainDataSetBindingSource;
        private ContainerControlCommand m_containerControl_MarketReturn;
        private SpinEdit m_spinEdit_MarketReturn;
        private RibbonGroup m_ribbonGroup_PortfolioParameters;
        private ContainerControlCommand m_containerControl_InvestmentHorizon;
        private ContainerControlCommand m_containerControl_AnnuityHorizon;
        private ContainerControlCommand m_containerControl_PortfolioValue;
        private SpinEdit m_spinEdit_InvestmentHorizon;
        private SpinEdit m_spinEdit_AnnuityHorizon;
        private SpinEdit m_spinEdit_PortfolioValue;
        private SpinEdit m_spinEdit_InflationRate;
        private ContainerControlCommand m_containerControl_InflationRate;
        private ButtonCommand m_button_New;
        private BackstageTab m_backstageTab_Recent;
        private BackstageTabControl m_backstageTabControl_Recent;
        private ButtonCommand m_button_Save;
        private ButtonCommand m_button_SaveAs;
        private ButtonCommand m_button_Open;
        private SaveFileDialog m_fileDialog_SaveAs;
        private PanelControl m_panel_NavigationNextBack;
        private SeparatorCommand m_seperator_MarketAssumptions;
        private DropDownCommand m_dropDown_MarketPortfolio;
        private RibbonGroup m_ribbonGroup_Taxes;
        private CheckBoxCommand m_checkBox_UseAfterTax;
        private RibbonGroup m_ribbonGroup_SimulationParameters;
        private ComboBoxCommand m_comboBox_SimulationMethod;
        private ContainerControlCommand m_containerControl_NumberOfPaths;
        private ContainerControlCommand m_containerControl_SimulationTimeHorizon;
        private SpinEdit m_spinEdit_NumberOfPaths;
        private SpinEdit m_spinEdit_TimeHorizon;
        private BackstageTab m_backstageTab_Help;
        private BackstageTabControl m_backstageTabControl_Help;
        private ButtonCommand m_button_Exit;
        private RibbonGroup m_ribbonGroup_Simulate;
        private ButtonCommand m_button_Simulate;
        private BackstageTab m_backstageTab_Info;
        private BackstageTabControl m_backstageTabControl_Info;
        private RibbonTab m_ribbonTab_Reports;
        private RibbonGroup m_ribbonGroup_ReportPreferences;
        private ContainerControlCommand m_containerControl_ReportDefaultZoom;
        private CheckBoxCommand m_checkBox_PrintPageNumbers;
        private RibbonGroup m_ribbonGroup_Print;
        private ButtonCommand m_button_PrintCustomReports;
        private ButtonCommand m_button_PrintSingleReport;
        private RibbonTab m_ribbonTab_Advanced;
        private RibbonGroup m_ribbonGroup_Administrator;
        private ButtonCommand m_button_ExportAllData;
        private ButtonCommand m_button_ExportSelectedTimeSeries;
        private ButtonCommand m_button_ExportSimulationMatrix;
        private ButtonCommand m_button_ImportSimulationMatrix;
        private ButtonCommand m_button_ExportModel;
        private ButtonCommand m_button_ImportModel;
        private SeparatorCommand m_separator_Administrator;
        private SeparatorCommand m_separator_Administrator2;
        private RibbonGroup m_ribbonGroup_Logs;
        private ButtonCommand m_button_RecordMessages;
        private ButtonCommand m_button_ShowMessageLog;
        private ButtonCommand m_button_ModelViewer;
        private ButtonCommand m_button_ZenrifenMarketPortfolio;
        private ButtonCommand m_button_CustomMarketPortfolio;
        private SpinEdit m_spinEdit_DefaultZoom;
        private BackstageTab m_backstageTab_Options;
        private BackstageTabControl m_backstageTabControl_Options;
        private PanelControl m_panel_NavigationSpacer;
        private SplitterControl m_splitter_Navigation;
        private LabelControl m_label_NumberDecimalPlaces;
        private LabelControl m_label_CurrencySymbol;
        private LabelControl m_label_TimeSeriesLocation;
        private CheckEdit m_check_AllowDuplicateAssets;
        private TextEdit m_textEdit_CurrencySymbol;
        private SpinEdit m_spinEdit_NumberDecimalPlaces;
        private CheckEdit m_check_UsePercentFormatting;
        private LabelControl m_label_ReportTemplateLocation;
        private ComboBoxEdit m_comboBox_ReportTemplateLocation;
        private ComboBoxEdit m_comboBox_ZenrifenTimeSeriesLocation;
        private FolderBrowserDialog m_folderBrowser_ReportTemplateLocation;
        private OpenFileDialog m_fileDialog_TimeSeriesLocation;
        private BindingSource baseCurrencyTableBindingSource;
        private BindingSource formMainDataSetBindingSource;
        private ButtonCommand m_button_QuickSummary;
        private Janus.Windows.UI.Dock.UIPanel m_panel_QuickSummary;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_QuickSummaryContainer;
        private DevExpress.XtraGrid.GridControl m_grid_QuickSummary;
        private GridView m_gridView_QuickSummary;
        private GridColumn colShow;
        private GridColumn colLabel;
        private GridColumn colValue;
        private GridColumn colCallbackID;
        private SimpleButton m_button_ClearMessageLogs;
        private CheckEdit m_checkEdit_SaveMessageLog;
        private ButtonCommand m_button_SaveIXDEVIOPackageAs;
        private SaveFileDialog m_fileDialog_SaveIXDEVIOPackage;
        private SeparatorCommand separatorCommand1;
        private DropDownCommand m_dropDown_UpdateTimeSeries;
        private DropDownCommand m_button_UpdateTSFromInternet;
        private DropDownCommand m_button_UpdateTSFromFile;
        private ComboBoxCommand m_comboBox_CalulationType;
        private ButtonCommand m_button_CreateDiagnosticFile;
        private ComboBoxEdit m_comboBox_CustomTimeSeriesLocation;
        private LabelControl labelControl1;
        private DropDownCommand dropDownCommand1;
        private ButtonCommand m_button_ShowInfoPopup;
        private UIGroupBox m_group_SystemPreferences;
        private UIGroupBox m_group_AppearancePreferences;
        private AlertControl m_alertControl;
        private ImageList imageList1;
        private RecentItemsControl m_recentItems;
        private BackstageViewLabel m_label_SystemPreferences;
        private BackstageViewLabel m_label_AppearancePreferences;
        private PanelControl m_panel_Options;
        public Janus.Windows.Ribbon.Ribbon m_ribbon_FormMain;
        private CheckBoxCommand m_checkBox_LockSimulationSeed;
        private ButtonCommand m_button_ShowLicenseInfo;
        private RibbonGroup m_ribbonGroup_TimeSeries;
        private RibbonGroup m_ribbonGroup_Licensing;
        private UIGroupBox m_group_CaseFileInfo;
        private BackstageViewLabel m_label_AboutCaseFile;
        private UIGroupBox m_group_AppInfo;
        private BackstageViewLabel m_viewLabel_InfoAboutSoftware;
        private UIGroupBox m_group_WPALogo;
        private PictureEdit m_pictureEdit_SplashImage;
        private UIGroupBox uiGroupBox1;
        private LabelControl m_label_InfoCopyright;
        private LabelControl m_label_InfoCompany;
        private LabelControl m_label_WPAVersion;
        private LabelControl labelControl15;
        private TextEdit m_textEdit_CaseFilePath;
        private LabelControl labelControl12;
        private LabelControl m_label_LastModifiedWithVersion;
        private LabelControl m_label_CaseFileModifiedDate;
        private LabelControl m_label_CaseFileCreatedDate;
        private LabelControl m_label_CaseFileVersion;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl6;
        private ButtonCommand m_button_SavePostSharpLog;
        private SaveFileDialog m_saveFileDialog_SavePostSharpFile;
        private RibbonGroup m_ribbonGroup_Export;
        private ButtonCommand m_button_ExportWealthToExcel;
        private SaveFileDialog m_FileDialog_ExportWealthMatrixToExcel;
        private CheckEdit m_checkEdit_ShowCents;
        private LabelControl m_label_NumberOfAssetsToDisplay;
        private SpinEdit m_spinEdit_NumberOfAssetsToDisplay;
        private SimpleButton m_button_RefreshTimeSeries;
        private ContainerControlCommand m_containerControl_SimulationBlockSize;
        private SpinEdit m_spinEdit_BlockSize;
        private LabelCommand m_labelCommand_Status;
        private PictureEdit m_pictureEdit_SSGXbanner;
        private SaveFileDialog m_fileDialog_SaveDiagnosticFile;
        private CheckEdit m_checkEdit_CalculateVaRAsPercent;

        public FormMain(Session session, StartupExceptionHandler startup_exception_handler, bool almeRioMode)
        {
            session.Preferences.SetSystemPreference(UserPreferences.TSystemPreferences.SYSTEMPREF_ALMERIO_MODE, almeRioMode);

            // Setup status utility
            StatusUtility<FormThreadedStatus>.SetParentForm(this);
            StatusUtility<FormFullScaleFeedback>.SetParentForm(this);

            // Prepare logger
            XmlConfigurator.Configure();
            IAppender app = LogManager.GetRepository().GetAppenders().FirstOrDefault(a => a as FileAppender != null);
            if (app != null)
                File.WriteAllText(((FileAppender)app).File, "<document>");

            // Setup Startup Exception Handler
            m_StartupExceptionHandler = startup_exception_handler;

            // Set Session member
            m_Session = session;

            // Setup initial UI
            FormSplash.SetStatusText("Initializing UI components...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_INITIALIZECOMPONENT);
            InitializeComponent();
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_AFTER_INITIALIZECOMPONENT);

            // Initialize this form's Heads-Up-Display view controller
            FormSplash.SetStatusText("Initializing flow control...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_INITIALIZEFLOWCONTROL);
            InitializeFlowControl();
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_AFTER_INITIALIZEFLOWCONTROL);

            // Setup Error Handler
            FormSplash.SetStatusText("Initializing error handling...");
            ErrorHandler errorHandler = new ErrorHandler(this, almeRioMode);
            m_InfoPopup = InfoPopup.GetInstance(errorHandler.m_ErrorHandlerDataSet);

            Session.AlertDelegate alertHandler = new Session.AlertDelegate(errorHandler.ShowAlert);
            Session.AlertCustomDelegate alertCustomHandler = new Session.AlertCustomDelegate(errorHandler.ShowCustomAlert);
            Session.InformationDelegate infoHandler = new Session.InformationDelegate(errorHandler.ShowInfo);

            m_Session.AlertHandler = alertHandler;
            m_Session.AlertCustomHandler = alertCustomHandler;
            m_Session.InformationDelegateHandler = infoHandler;

            // Initialize database containing zenrifen time series (or for GX user custom time series derived from time series cached data)
            FormSplash.SetStatusText("Initializing time series...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_INITIALIZETIMESERIES);

            // Update time series
            InitializeTimeSeriesDatabase(false);

            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_AFTER_INITIALIZETIMESERIES);

            FormSplash.SetStatusText("Initializing new model...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_INITIALIZENEWMODEL);
            DoOnStartNewCaseFile(false);
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_AFTER_INITIALIZENEWMODEL);

            // Initialize the quick summary tab
            FormSplash.SetStatusText("Initializing quick summary...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_INITIALIZEQUICKSUMMARY);
            InitializeQuickSummary();
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_AFTER_INITIALIZEQUICKSUMMARY);

            FormSplash.SetStatusText("Initializing user options...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_INITIALIZELICENSING);
            InitializeUserOptionsTab();
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_AFTER_INITIALIZELICENSING);

            // Initialize simulation comboboxes
            FormSplash.SetStatusText("Initializing simulation settings...");
            InitializeSimulationComboBoxes();

            FormSplash.SetStatusText("Initializing recent files...");
            m_recentItems.InitRecentFiles(this);

            FormSplash.SetStatusText("Cleaning up the model...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_CLEANUP);

            m_viewController.SetScenarioVariable(
                TScenarioParameterID.PARAM_SIM_ID_TIMESTEP,
                TGUIElementID.GUICOMBOBOX_BOXWHISKER_TIMESTEP,
                false, TScenarioID.Default);

            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_AFTER_CLEANUP);

            FormSplash.SetStatusText("Almost ready...");
            m_StartupExceptionHandler.SetStartupState(TStartUpStates.STARTUPEXCEPTION_BEFORE_LAST_SELECTED);
            InitializeAdvancedRibbonTab();
            if (almeRioMode)
            {
                Icon = Utility.GetGXIcon();
                Text = "GX Portfolio Lab";
                m_viewLabel_InfoAboutSoftware.Text = "About GX Portfolio Lab";
                m_label_InfoCompany.Text = "Harbor Ledger Partners";
                m_pictureEdit_SplashImage.Visible = false;
                m_label_InfoCopyright.Text = "© 2004-2018. All rights reserved. Contact Harbor Ledger Partners for copyright information.";
                m_button_ZenrifenMarketPortfolio.Text = "Global Market Portfolio";
                m_label_ReportTemplateLocation.Location = m_label_TimeSeriesLocation.Location;
                m_comboBox_ReportTemplateLocation.Location = m_comboBox_ZenrifenTimeSeriesLocation.Location;
                m_label_TimeSeriesLocation.Visible = false;
                m_comboBox_ZenrifenTimeSeriesLocation.Visible = false;
                m_FileDialog_ExportWealthMatrixToExcel.FileName = "GXPortfolioLabWealthMatrix";
                m_ribbonGroup_TimeSeries.Visible = false;
            }
            else
            {
                m_pictureEdit_SSGXbanner.Visible = false;
            }

            FormSplash.CloseSplash();

            InitializeLicenseValidationService(new System.Timers.Timer());

            string command_line = Environment.CommandLine;
            int pos = command_line.ToLower().IndexOf("open=");

            if (pos >= 0)
            {
                int endPos = command_line.IndexOf("*", pos);

                if (endPos >= 0)
                {
                    DoOnLoadCaseFile(command_line.Substring(pos + 5, endPos - pos - 5));
                }
            }
            if (!WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPALICENSE_WORD))
                this.m_labelCommand_Status.Visible = false;

            // Setup filesystemwatcher object for the time series
            String zenrifenTSLoc = (String)session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.SYSTEMPREF_ZENRIFEN_TIMESERIES_LOCATION);

            m_ZenrifenTimeSeriesFileWatcher = new FileSystemWatcher();
            m_ZenrifenTimeSeriesFileWatcher.Filter = "*.xml";
            m_ZenrifenTimeSeriesFileWatcher.Changed += new System.IO.FileSystemEventHandler(OnZenrifenTimeSeriesFileWatcherFileChanged);

            if (File.Exists(zenrifenTSLoc))
            {
                m_ZenrifenTimeSeriesFileWatcher.Path = Path.GetDirectoryName(zenrifenTSLoc);
                m_ZenrifenTimeSeriesFileWatcher.EnableRaisingEvents = true;
            }

            String customTSLoc = (String)session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.SYSTEMPREF_CUSTOM_TIMESERIES_LOCATION);

            m_CustomTimeSeriesFileWatcher = new FileSystemWatcher();
            m_CustomTimeSeriesFileWatcher.Filter = "*.xml";
            m_CustomTimeSeriesFileWatcher.Changed += new System.IO.FileSystemEventHandler(OnCustomTimeSeriesFileWatcherFileChanged);

            if (File.Exists(customTSLoc))
            {
                m_CustomTimeSeriesFileWatcher.Path = Path.GetDirectoryName(customTSLoc);
                m_CustomTimeSeriesFileWatcher.EnableRaisingEvents = true;
            }

            WPA30ComLibrary.ComLibrary library = new WPA30ComLibrary.ComLibrary();            
        }

        #region Form Events

        public void OnFormStart()
        {
            bool indented = false;
            if (DebugLogger.MainFormLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat2(DebugLogger.MainFormLog, "{0}Entering: FormMain.OnFormStart(this = {{{1}}})", IndentationState.GetIndentString(), this);
                indented = true;
                IndentationState.Indent();
            }
            try
            {
                System.Drawing.Size minSize = new System.Drawing.Size(1152, 768);

                MinimumSize = minSize;
                Size = minSize;

                m_viewController.RepopulateForm();
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        public void OnFormExit()
        {
            bool indented = false;
            if (DebugLogger.MainFormLog.IsDebugEnabled)
            {
                DebugLogger.DebugFormat2(DebugLogger.MainFormLog, "{0}Entering: FormMain.OnFormExit(this = {{{1}}})", IndentationState.GetIndentString(), this);
                indented = true;
                IndentationState.Indent();
            }
            try
            {
                WPA30Messaging.Message message = new WPA30Messaging.Message();
                message.Action = TMessageAction.MA_FORM_EXIT;

                m_viewController.HandleMessage(message);

                m_viewController.OnFormExit();

                m_Session.Preferences.SaveToDatabase();
            }
            finally
            {
                if (indented)
                    IndentationState.Unindent();
            }
        }

        #endregion Form Events

        #region External Observers (View Callbacks)

        private void RegisterResetModelExternalObservers()
        {
            m_viewController.RegisterComponent(TGUIElementID.GUICRIBBON_NEW,
                                          null);
        }

        private void RegisterExternalObservers()
        {
            RegisterRibbonTabHomeCallbacks();
            RegisterRibbonTabTimeSeriesCallbacks(); // we need to register these callbacks because on New File, we have to reset time series choices
            RegisterRibbonTabSimulationCallbacks();
            RegisterRibbonTabReportsCallbacks();
            RegisterQuickSummaryCallbacks();
            RegisterCaseFileCallbacks();
        }

        private void RegisterRibbonTabHomeCallbacks()
        {
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUICALENDAR_STARTDATE,
                                          m_calendar_StartDate);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUIMARKETDIALOG_STARTDATE,
                                          m_calendar_StartDate);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUICALENDAR_ENDDATE,
                                          m_calendar_EndDate);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUIMARKETDIALOG_ENDDATE,
                                          m_calendar_EndDate);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUICOMBOBOX_BASE_CURRENCY,
                                          m_comboBox_BaseCurrency.ComboBox);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUICHECKBOX_ADJUST_FOR_INFLATION,
                                          m_checkBox_AdjustForInflation);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUISPINEDIT_RISK_FREE_RATE,
                                          m_spinEdit_RiskFreeRate);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUISPINEDIT_MARKET_RETURN,
                                          m_spinEdit_MarketReturn);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUISPINEDIT_INFLATION_RATE,
                                          m_spinEdit_InflationRate);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUISPINEDIT_INVESTMENT_HORIZON,
                                          m_spinEdit_InvestmentHorizon);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUISPINEDIT_ANNUITY_HORIZON,
                                          m_spinEdit_AnnuityHorizon);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUISPINEDIT_PORTFOLIO_VALUE,
                                          m_spinEdit_PortfolioValue);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUICHECKBOX_USE_AFTER_TAX,
                                          m_checkBox_UseAfterTax.CheckBox);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUICOMMAND_ZENRIFEN_MARKET_PORTFOLIO,
                                          m_button_ZenrifenMarketPortfolio);
            m_viewController.RegisterScenarioComponent(TGUIElementID.GUICOMMAND_CUSTOM_MARKET_PORTFOLIO,
                                          m_button_CustomMarketPortfolio);
        }

        private void RegisterRibbonTabTimeSeriesCallbacks()
        {
           
            // GUICALENDAR_STARTDATE and GUICALENDAR_ENDDATE callback registration removed.  These were
            // callbacks that where being used to change date ranges - but they are currently not being
            // used.
        }

        #endregion External Observers (View Callbacks)

    }
}
