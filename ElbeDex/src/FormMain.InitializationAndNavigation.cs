/*
 * Wires the main window's ribbon controls to the view controller, sets up page-to-page navigation,
 * copies saved preferences into the options tab and runs the case file lifecycle. Starting or
 * loading a case replaces m_viewController with a fresh WFMainViewController, registers the reset
 * observers, resets or loads the model, picks a page through m_flowControl, registers the external
 * observers and repopulates the form. Starting a new case and closing the window both first call
 * ContinueNavigatingAway, which offers to save when the analysis-run scenario variable is true. A
 * System.Timers.Timer re-checks the license once a day at 07:00 and shuts the application down if
 * the license is still invalid after the licensing dialog.
 */
namespace ElbeDex
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout.Events;
    using DevExpress.XtraLayout.Utils;
    using Janus.Windows.ButtonBar;
    using Janus.Windows.EditControls;
    using Janus.Windows.Ribbon;
    using Oli.Controls;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Timers;
    using System.Windows.Forms;
    using WPA30FormStatus;
    using WPA30Licensing;
    using WPA30Messaging;
    using BelteTroTypes;
    using SoldaNor;
    using WPA30ReportInterpreter;
    using WPA30Session;
    using static WPA30Session.UserPreferences;
    using EvdeNor;

    public partial class FormMain : Form
	{
		/// <summary>
		/// Used only for Debug-level entry traces; each handler tests IsDebugEnabled first, so the
		/// format arguments are not built when debug logging is off.
		/// </summary>
		private static readonly log4net.ILog s_methodTraceLog = log4net.LogManager.GetLogger(typeof(FormMain));

		#region Event Handlers / Callbacks after view controller notification

		/// <summary>
		/// Binds the simulation ribbon controls to GUI element IDs so the view controller can push
		/// scenario values to them. The Run Simulation button uses RegisterComponent, while the
		/// others are bound to scenario values. Several controls are registered under more than one
		/// ID, so each of those controls receives the updates for every ID mapped to it.
		/// </summary>
		private void RegisterRibbonTabSimulationCallbacks()
		{
			// Setup Tab Callbacks
			m_viewController.RegisterScenarioComponent(TGUIElementID.CalculationType, m_comboBox_CalulationType);
			m_viewController.RegisterComponent(TGUIElementID.SimulationRunSimulation, m_button_Simulate);

			// Simulate Tab Callbacks
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationScenarioTypeDropdown, m_comboBox_SimulationMethod);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationLockSimulation, m_checkBox_LockSimulationSeed);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationNumberOfPaths, m_spinEdit_NumberOfPaths);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationZenrifenPenalty, m_spinEdit_TimeHorizon);

			// The button, combo box, checkbox and spin edits registered above are each bound a
			// second time here, this time under block-size and output-analytics IDs.
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationBlockSizeFrequencyLabel, m_button_Simulate);
			m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsAllocationByAsset, m_comboBox_SimulationMethod);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationBlockSize, m_checkBox_LockSimulationSeed);
			m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsAssetAllocationAndExpenseRatio, m_containerControl_NumberOfPaths);
			m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsPortfolioReturns, m_spinEdit_NumberOfPaths);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationBlockSizeGroup, m_containerControl_SimulationTimeHorizon);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationBlockSizeLabel, m_spinEdit_TimeHorizon);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationBlockSizeSpinEdit, m_spinEdit_BlockSize);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationBlockSizeDescription, m_containerControl_SimulationBlockSize);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationBlockSizeSpinEditLabel, m_containerControl_SimulationBlockSize);
		}

		/// <summary>
		/// Binds the print-page-numbers checkbox to a single scenario element ID.
		/// </summary>
		private void RegisterRibbonTabReportsCallbacks()
		{
			m_viewController.RegisterScenarioComponent(TGUIElementID.ScenarioMarketDescriptionVision, m_checkBox_PrintPageNumbers);
		}

		/// <summary>
		/// The status label uses RegisterComponent; the five quick-summary IDs below all route to
		/// the one grid, which must therefore handle each of them.
		/// </summary>
		private void RegisterQuickSummaryCallbacks()
		{
			// Quick Summary Tab Callbacks
			m_viewController.RegisterComponent(TGUIElementID.BarStatus, m_labelCommand_Status);
            m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsQuickSummaryStartDate, m_grid_QuickSummary);
            m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsQuickSummaryEndDate, m_grid_QuickSummary);
            m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsQuickSummaryRiskEstimatesMetric, m_grid_QuickSummary);
            m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsQuickSummaryReturnEstimatesMetric, m_grid_QuickSummary);
            m_viewController.RegisterScenarioComponent(TGUIElementID.OutputAnalyticsQuickSummaryOptimizationType, m_grid_QuickSummary);
		}

		/// <summary>
		/// Registers the form itself under both title IDs; DoOnLoadCaseFile later sets CaseFilePath
		/// against FormTitleDirty, and that update reaches this window through this registration.
		/// </summary>
		private void RegisterCaseFileCallbacks()
		{
			m_viewController.RegisterScenarioComponent(TGUIElementID.FormTitleDirty, this);
			m_viewController.RegisterScenarioComponent(TGUIElementID.FormTitle, this);
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Creates the flow control that hosts pages in m_panel_Workspace and drives
		/// m_buttonBar_Navigation, then gives it a factory delegate for each page enum value. This
		/// must run before any SetCurrentForm, DoBackButton or EnableDisableBackNextButtons call,
		/// since those all dereference m_flowControl.
		/// </summary>
		private void InitializeFlowControl()
		{
			// Initialize the form flow control
			m_flowControl = new WFFlowControl(this, m_panel_Workspace, m_buttonBar_Navigation);
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.Welcome, new WFFlowControl.FormCreateDelegate(FormWelcome.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.SelectAssets, new WFFlowControl.FormCreateDelegate(FormSelectAssets.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.DefinePortfolios, new WFFlowControl.FormCreateDelegate(FormDefinePortfolios.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.Taxes, new WFFlowControl.FormCreateDelegate(FormTaxes.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.EstimateRisk, new WFFlowControl.FormCreateDelegate(FormRisk.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.EstimateReturn, new WFFlowControl.FormCreateDelegate(FormReturn.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.Constraints, new WFFlowControl.FormCreateDelegate(FormConstraints.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.POptimization, new WFFlowControl.FormCreateDelegate(FormPOptimization.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.FullScaleOptimization, new WFFlowControl.FormCreateDelegate(FormFullScaleOptimization.Create));
			// The ExecutiveSummary page is built by FormPortfolioAttributes.Create, and
			// RiskFactors by FormFactorAnalysis.Create.
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.ExecutiveSummary, new WFFlowControl.FormCreateDelegate(FormPortfolioAttributes.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.HigherMoments, new WFFlowControl.FormCreateDelegate(FormHigherMoments.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.ExposureToLoss, new WFFlowControl.FormCreateDelegate(FormExposureToLoss.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.RiskBudgets, new WFFlowControl.FormCreateDelegate(FormRiskBudgets.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.RiskFactors, new WFFlowControl.FormCreateDelegate(FormFactorAnalysis.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.CashFlowDefine, new WFFlowControl.FormCreateDelegate(FormWealthConfiguration.Create));
            m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.WealthAnalysis, new WFFlowControl.FormCreateDelegate(FormWealthAnalysis.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.ReportConfig, new WFFlowControl.FormCreateDelegate(FormReportConfig.Create));
		}

		/// <summary>
		/// Starts the load of available time series through a separate select-assets view
		/// controller built on the shared session. Passing false skips the status-bar text.
		/// </summary>
		public void InitializeTimeSeriesDatabase(bool showStatus = true)
		{
			// Begin database load
			if (showStatus)
				WPAStatusUtility.SetStatusTextTimer("Initializing time series database...");
			WFSelectAssetsViewController viewController = new WFSelectAssetsViewController(m_Session);
			viewController.InitiateLoadAvailableTimeSeries();
		}

		/// <summary>
		/// The view controller sets up the grid first; the panel is then closed and its toggle
		/// button unchecked and hidden, so a new window starts with the quick summary out of view.
		/// </summary>
		private void InitializeQuickSummary()
		{
            m_viewController.InitializeQuickSummaryGrid(m_grid_QuickSummary);

			m_panel_QuickSummary.Closed = true;
			m_button_QuickSummary.Checked = false;
			m_button_QuickSummary.Visible = false;
		}

		/// <summary>
		/// Clearing first means the previous panel is removed even when null is passed, which
		/// leaves the area empty.
		/// </summary>
		public void InitializeLeftNavigationPanel(Control panel)
		{
			// Load the new form onto the workspace
			LeftNavigationPanel.Controls.Clear();
			if (panel != null)
			{
				LeftNavigationPanel.Controls.Add(panel);
				panel.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// The side-note area is always emptied and hidden. A non-null panel is only set invisible
		/// and is never added to SideNotePanel.
		/// </summary>
		public void InitializeSideNotePanel(Control panel)
		{
			SideNotePanel.Controls.Clear();
			SideNotePanel.Visible = false;
			if (panel != null)
			{
				panel.Visible = false;
			}
		}

		/// <summary>
		/// Each cast assumes the stored preference already has that type (bool or string); the
		/// numeric values go through Convert.ToInt32 so any convertible numeric type is accepted.
		/// The two time-series location combos hold the raw preference in Tag alongside the
		/// displayed Text, while the report template combo sets Text only.
		/// </summary>
		public void InitializeUserOptionsTab()
		{
			m_check_UsePercentFormatting.Checked = (bool)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.UsePercentFormatting);
			m_spinEdit_NumberDecimalPlaces.Value = Convert.ToInt32(m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.DecimalPlaces));
			m_textEdit_CurrencySymbol.Text = (string)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.CurrencySymbol);
			m_check_AllowDuplicateAssets.Checked = (bool)m_Session.Preferences.GetSystemPreference(TSystemPreferences.AllowDuplicateAssets);
			m_comboBox_ZenrifenTimeSeriesLocation.Tag = m_Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation);
			m_comboBox_ZenrifenTimeSeriesLocation.Text = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation);
			m_comboBox_CustomTimeSeriesLocation.Tag = m_Session.Preferences.GetSystemPreference(TSystemPreferences.CustomTimeSeriesLocation);
			m_comboBox_CustomTimeSeriesLocation.Text = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.CustomTimeSeriesLocation);
			m_comboBox_ReportTemplateLocation.Text = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.CustomReportTemplateLocation);
			m_checkEdit_SaveMessageLog.Checked = (bool)m_Session.Preferences.GetSystemPreference(TSystemPreferences.SaveMessageLog);
			m_checkEdit_ShowCents.Checked = (bool)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.ShowCurrencyDecimals);
			m_spinEdit_NumberOfAssetsToDisplay.Value = Convert.ToInt32(m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.NumberOfAssetsToShow));

			// Without the change-directory license feature, the built-in time series location
			// cannot be typed into and its first (browse) button is disabled. The custom location
			// stays editable.
			if (!LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LIC_FEATURE_CHANGE_TIME_SERIES_DIR))
			{
				m_comboBox_ZenrifenTimeSeriesLocation.Properties.ReadOnly = true;
				m_comboBox_ZenrifenTimeSeriesLocation.Properties.Buttons[0].Enabled = false;
			}
		}

		/// <summary>
		/// Both item lists are cleared first so repeated calls do not duplicate entries.
		/// Calculation types list every TCalculationType member by its enum name, in declaration
		/// order. Simulation methods are a fixed list of three types in the order shown, with
		/// display text from SimulationTypeToString.
		/// </summary>
		private void InitializeSimulationComboBoxes()
		{
			m_comboBox_SimulationMethod.ComboBox.Items.Clear();
			m_comboBox_CalulationType.ComboBox.Items.Clear();

			List<UIComboBoxItem> items = new List<UIComboBoxItem>();
			foreach (TCalculationType s in Enum.GetValues(typeof(TCalculationType)))
			{
				items.Add(new UIComboBoxItem(s.ToString()));
			}

			List<UIComboBoxItem> items2 = new List<UIComboBoxItem>();
			items2.Add(new UIComboBoxItem(EvdeNor.Utility.SimulationTypeToString(TSimulationType.Bootstrap)));
			items2.Add(new UIComboBoxItem(EvdeNor.Utility.SimulationTypeToString(TSimulationType.BlockBootstrap)));
			items2.Add(new UIComboBoxItem(EvdeNor.Utility.SimulationTypeToString(TSimulationType.MonteCarlo)));

			m_comboBox_SimulationMethod.ComboBox.Items.AddRange(items2.ToArray());
			m_comboBox_CalulationType.ComboBox.Items.AddRange(items.ToArray());
		}

		/// <summary>
		/// The Administrator group is hidden in both branches; the license feature decides only
		/// whether the Logs group and the save-package button are shown.
		/// </summary>
		private void InitializeAdvancedRibbonTab()
		{
			if (!LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LIC_FEATURE_MANAGE_LICENSED_USERS))
			{
				m_ribbonGroup_Administrator.Visible = false;
				m_ribbonGroup_Logs.Visible = false;
				m_button_SaveIXDEVIOPackageAs.Visible = false;
			}
			else
			{
				m_ribbonGroup_Administrator.Visible = false;
				m_ribbonGroup_Logs.Visible = true;
				m_button_SaveIXDEVIOPackageAs.Visible = true;
			}
		}

		/// <summary>
		/// Arms the timer to fire at 07:00 local time on the next calendar day. For example, at
		/// 22:30 on day D the target is D+1 07:00, giving an interval of 8.5 h (30,600,000 ms). At
		/// 06:00 the target is still tomorrow, 25 h away, so the first check can be more than a day
		/// after startup.
		/// </summary>
		private void InitializeLicenseValidationService(System.Timers.Timer checkExpired)
		{
			DateTime now = DateTime.Now;
			DateTime tomorrow = now.AddDays(1);
			DateTime jumpToTime = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, 7, 0, 0);
			TimeSpan ts = jumpToTime - now;

			checkExpired.Interval = ts.TotalMilliseconds;
			// The handler is attached here and detached in ValidateLicense, so it stays attached
			// only once per cycle while the timer is re-armed each day.
			checkExpired.Elapsed += new ElapsedEventHandler(ValidateLicense);
			checkExpired.Enabled = true;
		}

		/// <summary>
		/// Disables the timer and detaches the handler before doing any work, so it cannot fire
		/// again while the modal licensing dialog is open. It then reloads the license from the
		/// registry and re-arms for the next 07:00 at the end.
		/// </summary>
		private void ValidateLicense(object sender, ElapsedEventArgs e)
		{
			System.Timers.Timer checkExpired = sender as System.Timers.Timer;
			checkExpired.Enabled = false;
			checkExpired.Elapsed -= new ElapsedEventHandler(ValidateLicense);
			LicenseManager.InitFromRegistry();

			// License is invalid.
			if (LicenseManager.CheckAll() != SHOW_FORM_REASON.SHOW_FORM_REASON_VALID_LICENSE)
			{
				// The registry is read again after the dialog so that a license entered there is
				// picked up. If the license is still invalid, the window is closed and the
				// application exits.
				FormLicensing fl = FormLicensing.GetInstance();
				fl.ShowDialog();

				LicenseManager.InitFromRegistry();
				if (LicenseManager.CheckAll() != SHOW_FORM_REASON.SHOW_FORM_REASON_VALID_LICENSE)
				{
					// License still is invalid.
					this.Close();
					Application.Exit();
				}
			}

			// Reached on both the valid path and the exit path; it schedules the next daily check.
			InitializeLicenseValidationService(checkExpired);
		}

		/// <summary>
		/// Refreshes the main window's controls and then restarts the current page, so it needs a
		/// current subform to exist.
		/// </summary>
		private void RefreshFormMainGUIandCurrentSubForm()
		{
			m_viewController.RepopulateForm();
			m_flowControl.CurrentSubForm.OnFormStart();
		}

		#endregion
		#region Navigation Events

		/// <summary>
		/// Returns true when the caller may close or replace the current case. The user is prompted
		/// only when the analysis-run query succeeds and returns true; otherwise the result is true
		/// with no dialog. The prompt names the case file without its extension, or "New Case" when
		/// there is no path.
		/// </summary>
		public bool ContinueNavigatingAway(bool exceptionOccurred)
		{
			bool returnValue = true;

			ScenarioVariableMessage analysisMessage = new ScenarioVariableMessage();
			analysisMessage.Action = TMessageAction.Get;
			analysisMessage.ParameterID = TScenarioParameterID.ParameterId_AnalysisRun;
			ScenarioVariableMessage analysisResponse = new ScenarioVariableMessage(m_viewController.HandleMessageSynchronous(analysisMessage));
			if (analysisResponse.Successful && analysisResponse.BoolValue)
			{
				string fileString = "New Case";
				if (!(m_currentCaseFile == string.Empty))
					fileString = Path.GetFileNameWithoutExtension(m_currentCaseFile);

				// In the exception path, Yes only opens Save As and does not look at its result,
				// so returnValue stays true.
				if (exceptionOccurred)
				{
					DialogResult result = m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_FORCE_CLOSE_FILE, new string[] { fileString });
					if (result == DialogResult.Yes)
					{
						m_fileDialog_SaveAs.ShowDialog();
					}
				}
				else
				{
					// Yes saves to the existing path, or opens Save As for an unsaved case, where
					// anything other than OK blocks. No continues without saving, and Cancel
					// blocks.
					DialogResult result = m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_CLOSE_FILE, new string[] { fileString });
					if (result == DialogResult.Yes)
					{
						if (m_currentCaseFile == "")
						{
							DialogResult saveResult = m_fileDialog_SaveAs.ShowDialog();
							if (saveResult != DialogResult.OK)
								returnValue = false;
						}
						else
						{
							// Save Case File
							m_viewController.SaveCaseFile(m_currentCaseFile, true, false);
							// A successful save also moves the file into the recent-items list.
							m_recentItems.InsertElement(m_currentCaseFile);
						}
					}
					else if (result == DialogResult.Cancel)
					{
						returnValue = false;
					}
				}
			}
			// A blocked result is turned into true when exceptionOccurred is set, so the exception
			// path never stops the caller.
			if (returnValue == false)
				return exceptionOccurred;
			else
				return true;
		}

		/// <summary>
		/// Copies the flow control's back/next availability onto the buttons; call it after every
		/// page change so the buttons match the new page.
		/// </summary>
		public void EnableDisableBackNextButtons()
		{
			m_button_NavigationBack.Enabled = m_flowControl.HasBack;
			m_button_NavigationNext.Enabled = m_flowControl.HasNext;
		}

		private void OnNavigationBackClick(object sender, EventArgs e)
		{
			if (s_methodTraceLog.IsDebugEnabled)
				s_methodTraceLog.DebugFormat("Entering: FormMain.OnNavigationBackClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

			m_flowControl.DoBackButton();
		}

		private void OnNavigationNextClick(object sender, EventArgs e)
		{
			if (s_methodTraceLog.IsDebugEnabled)
				s_methodTraceLog.DebugFormat("Entering: FormMain.OnNavigationNextClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

			m_flowControl.DoNextButton();
		}

		/// <summary>
		/// The menu item's TagString must exactly match a TWPA30GUIForms member name; Enum.Parse is
		/// case-sensitive here and throws ArgumentException on any other text.
		/// </summary>
		private void DoOnNavigationMenuItemClick(object sender, ItemEventArgs e)
		{
			WFFlowControl.TWPA30GUIForms formEnum = (WFFlowControl.TWPA30GUIForms)Enum.Parse(typeof(WFFlowControl.TWPA30GUIForms), e.Item.TagString);
			m_flowControl.SetCurrentForm(formEnum);
		}

		/// <summary>
		/// Reset observers are registered on the new controller before ResetModel, so they see the
		/// reset. The three portfolios are created in a fixed order, and the show flags for indexes
		/// 0, 1 and 2 all use the same GUI element ID.
		/// </summary>
		public void DoOnStartNewCaseFile(bool proceedToSelectAssets = false)
		{
			m_isNewCaseFile = true;
			m_currentCaseFile = "";
			m_viewController = new EvdeNor.WFMainViewController(m_Session, null, m_marqueeProgress);
			RegisterResetModelExternalObservers();
			m_viewController.ResetModel();

			m_viewController.CreatePortfolio("Current");
			m_viewController.CreatePortfolio("Benchmark");
			m_viewController.CreatePortfolio("Benchmark 2");


			m_viewController.SetScenarioVariable(TScenarioParameterID.ParameterId_ShowPortfolio1, TGUIElementID.CheckEdit_ShowPortfolio1, 0, TScenarioID.Default);
			m_viewController.SetScenarioVariable(TScenarioParameterID.ParameterId_ShowPortfolio2, TGUIElementID.CheckEdit_ShowPortfolio1, 1, TScenarioID.Default);
			m_viewController.SetScenarioVariable(TScenarioParameterID.ParameterId_ShowPortfolio3, TGUIElementID.CheckEdit_ShowPortfolio1, 2, TScenarioID.Default);
			// Force Factor to Select Assets page to be updated with displayable columns
			TimeSeriesMessage tsMsg = new TimeSeriesMessage();
			tsMsg.Subject = TMessageSubject.TimeSeries;
			tsMsg.Action = TMessageAction.Get;
			tsMsg.AddData(TMessageData.Type, "Factor");
			// Asks the model for every time series of type Factor so the select-assets grid can
			// offer them as columns.
			TimeSeriesMessage assetMessage = new TimeSeriesMessage(m_viewController.HandleMessageSynchronous(tsMsg));

			CollectionData<LongKey, StringData> columnsToDisplay = new CollectionData<LongKey, StringData>();
			List<string> factorNames = (List<string>)assetMessage.GetData(TMessageData.TimeSeriesModelIDs);
			List<TTimeSeriesSource> factorSources = (List<TTimeSeriesSource>)assetMessage.GetData(TMessageData.TIME_SERIES_SOURCE);
			// Keys run 0 to n-1 and each value is "name^^source". For example, names [A, B] with
			// sources [s0, s1] give {0: "A^^s0", 1: "B^^s1"}. The loop takes its count from
			// factorNames and indexes factorSources by the same index.
			for (int i = 0; i < factorNames.Count; i++)
			{
				columnsToDisplay.Add(new LongKey(i), new StringData(factorNames[i] + "^^" + factorSources[i]), false);
			}
			m_viewController.SetScenarioVariable(TScenarioParameterID.ParameterId_SelectAssets_ColumnsToShow, TGUIElementID.Grid_SelectAssets_AssetsSelected, columnsToDisplay, TScenarioID.Default);

			// Demo mode licensee details
			if ((bool)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.DemoMode))
			{
				// In demo mode, fills the licensee fields of the package metadata with fixed
				// example text.
				WPA30Messaging.Message stateGetMessage = m_viewController.GetScenarioVariableSynchronous(TScenarioParameterID.ParameterId_IXDEVIOPackage_MetaData);
				CollectionData<LongKey, StringData> metaData = (CollectionData<LongKey, StringData>)stateGetMessage.GetData(TMessageData.TMD_Text);
				metaData[new LongKey((long)TWCAFileMetaDataType.TMT_ClientLicenseeName)] = new StringData("Example Advisors");
				metaData[new LongKey((long)TWCAFileMetaDataType.TMT_ClientLicenseeAddress)] = new StringData("100 Example Avenue");
				metaData[new LongKey((long)TWCAFileMetaDataType.TMT_ClientLicenseeStreet)] = new StringData("Springfield, XX 00000");
				metaData[new LongKey((long)TWCAFileMetaDataType.TMT_ClientLicenseeCountry)] = new StringData("");
				metaData[new LongKey((long)TWCAFileMetaDataType.TMT_ClientLicenseePhone)] = new StringData("555.010.0100");
				metaData[new LongKey((long)TWCAFileMetaDataType.TMT_ClientLicenseeFax)] = new StringData("555.010.0101");
			}

			// Default Return Constraint
			m_viewController.CreateConstraint(TConstraintType.PortfolioConstraint, null, TConstraintOperator.GreaterOrEqual, null, 1, TConstraintValueType.TCV_Relative);

			// Default Analysis run
			m_viewController.SetScenarioVariable(TScenarioParameterID.ParameterId_AnalysisRun, TGUIElementID.Menu_Analysis, false, TScenarioID.Default);

			// External observers are registered only after the page is chosen, and the final
			// RepopulateForm pushes the new model to every registered control.
			if (proceedToSelectAssets)
				m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.SelectAssets);
			else
				m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.Welcome);

			RegisterExternalObservers();
			m_viewController.RepopulateForm();
		}

		/// <summary>
		/// The page is set to None first, so the old page is left before the new model loads. The
		/// file enters the recent list before its extension is checked; only the failed-.wpax path
		/// takes it out again.
		/// </summary>
		public void DoOnLoadCaseFile(string fileName)
		{
			if (s_methodTraceLog.IsDebugEnabled)
				s_methodTraceLog.DebugFormat("Entering: FormMain.DoOnLoadCaseFile(this = {{{0}}}, \"{1}\")", this, fileName);

			m_viewController = new EvdeNor.WFMainViewController(m_Session, null, m_marqueeProgress);
			RegisterResetModelExternalObservers();
			m_isNewCaseFile = false;
			m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.None);

			m_recentItems.InsertElement(fileName);

			// The session's CurrentCaseFile points at a temporary copy of the file. When the file
			// does not exist, no copy is made and the previous session value stays.
			if (File.Exists(fileName))
			{
				// Create a temporary file and store it in the session object (so 
				// other screens know which one to open). 
				string tempFileName = Path.GetTempFileName();
				// GetTempFileName returns a ".tmp" path; dropping the last three characters and
				// appending "wpax" turns "tmp1A2B.tmp" into "tmp1A2B.wpax". Copy overwrites any
				// existing file of that name.
				tempFileName = tempFileName.Remove((tempFileName.Length - 3), 3) + "wpax";
				System.IO.File.Copy(fileName, tempFileName, true);
				m_Session.CurrentCaseFile = new TemporaryFile(tempFileName);
			}

			// The extension check is case-insensitive because the name is lower-cased first.
			if (fileName.ToLower().EndsWith(".wpax"))
			{

				WPA30Messaging.Message resultMessage = m_viewController.LoadCaseFile(fileName);

				// On failure, shows the loader's readable message, drops the file from recent
				// items and starts a new case on Select Assets instead.
				if (!resultMessage.Successful)
				{
					m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_LOAD_CASE_FAIL, new string[] { (string)resultMessage.GetData(TMessageData.kUserReadableMessage) });
                    m_recentItems.RemoveElement(fileName);
                    DoOnStartNewCaseFile(true);
					return;
				}

				m_currentCaseFile = fileName;

				m_viewController.SetScenarioVariable(BelteTroTypes.TScenarioParameterID.CaseFilePath, BelteTroTypes.TGUIElementID.FormTitleDirty, m_currentCaseFile, BelteTroTypes.TScenarioID.Default);
			}
			else if (fileName.ToLower().EndsWith(".wpa"))
			{
				// A legacy .wpa file is converted only if the user agrees. If they refuse, loading
				// still continues to Select Assets and m_currentCaseFile keeps its previous value.
				DialogResult result = m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_CONVERT_FILE, null);
				if (result == DialogResult.Yes)
				{
					EvdeNor.LegacyCaseFileConversionViewController view_controller = new EvdeNor.LegacyCaseFileConversionViewController(m_Session, fileName);
					if (!view_controller.LoadLegacyCaseFile())
					{
						// A failed conversion returns with the page still set to None.
						return;
					}

					// Removes the four-character ".wpa" and appends ".wpax", so "plan.wpa" becomes
					// "plan.wpax". The stored path then uses the new extension.
					m_currentCaseFile = fileName.Remove((fileName.Length - 4));
					m_currentCaseFile += ".wpax";

					m_viewController.SetScenarioVariable(BelteTroTypes.TScenarioParameterID.CaseFilePath, BelteTroTypes.TGUIElementID.FormTitleDirty, m_currentCaseFile, BelteTroTypes.TScenarioID.Default);
				}
			}
			else
			{
				// An unknown extension only raises an alert and returns, which leaves the page set
				// to None and the file in the recent list.
				m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_LOAD_CASE_FAIL, new string[] { fileName + " has an unknown file extension" });

				return;
			}

			m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.SelectAssets);
			RegisterExternalObservers();
			m_viewController.RepopulateForm();

			// Runs after RepopulateForm. A converted .wpa case keeps whatever analysis-run value
			// it already holds.
			if (fileName.ToLower().EndsWith(".wpax"))
			{
				// Set Analysis Run back to false, but only for WPAX files!
				m_viewController.SetScenarioVariable(BelteTroTypes.TScenarioParameterID.ParameterId_AnalysisRun, BelteTroTypes.TGUIElementID.Menu_Analysis, false, BelteTroTypes.TScenarioID.Default);
			}
		}

		#endregion


		/// <summary>
		/// Runs the form's start-up work once the window has loaded.
		/// </summary>
		private void OnFormMainLoad(object sender, EventArgs e)
		{
			if (s_methodTraceLog.IsDebugEnabled)
				s_methodTraceLog.DebugFormat("Entering: FormMain.OnFormMainLoad(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

			OnFormStart();
		}

		
		/// <summary>
		/// Raised only after closing was not cancelled; runs the form's exit work.
		/// </summary>
		private void OnFormMainClose(object sender, FormClosedEventArgs e)
		{
			if (s_methodTraceLog.IsDebugEnabled)
				s_methodTraceLog.DebugFormat("Entering: FormMain.OnFormMainClose(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

			OnFormExit();
		}

		/// <summary>
		/// Cancels the close when the user declines to leave the case. When an exception has
		/// occurred, ContinueNavigatingAway returns true, so the close proceeds and a new copy of
		/// the executable is started, with an extra argument in demo mode.
		/// </summary>
		private void OnFormMainClosing(object sender, FormClosingEventArgs e)
		{
			if (s_methodTraceLog.IsDebugEnabled)
				s_methodTraceLog.DebugFormat("Entering: FormMain.OnFormMainClosing(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

			if (!ContinueNavigatingAway(FormFeedbackSubmission.ExceptionOccurred))
				e.Cancel = true;

			if (FormFeedbackSubmission.ExceptionOccurred)
			{
				string argument = string.Empty;
				if ((bool)ViewController.Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.DemoMode))
				{
                    argument = "almeRio=true";
				}
				System.Diagnostics.Process.Start(Application.ExecutablePath, argument);
			}
		}

		/// <summary>
		/// Creates a new case, opened directly on Select Assets, only when the user is allowed to
		/// leave the current case.
		/// </summary>
		private void OnNewCaseFileClick(object sender, CommandEventArgs e)
		{
			if (s_methodTraceLog.IsDebugEnabled)
				s_methodTraceLog.DebugFormat("Entering: FormMain.OnNewCaseFileClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

			if (ContinueNavigatingAway(false))
				DoOnStartNewCaseFile(true);


		}
	}
}
