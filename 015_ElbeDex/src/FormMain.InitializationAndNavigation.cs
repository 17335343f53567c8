using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.CalendarCombo;
using Janus.Windows.UI.Dock;
using log4net;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using DevExpress.XtraCharts;
using WPA30Licensing;
using WPA30Session;
using BelteTroTypes;
using WPA30ReportInterpreter;
using WPA30FormStatus;
using EvdeNor;
using WPA30Messaging;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using TAppearancePreferences = WPA30Session.UserPreferences.TAppearancePreferences;
using TSystemPreferences = WPA30Session.UserPreferences.TSystemPreferences;

namespace ElbeDex
{
	public partial class FormMain : Form
	{
		#region Ribbon Tab: Simulation IDs Callback method

		/// <summary>
		/// Register component changers scenarios in Ribbon Tab: Simulation
		/// </summary>
		private void RegisterRibbonTabSimulationCallbacks()
		{
			// Scenario Type changers:
			m_viewController.RegisterScenarioComponent(TGUIElementID.CalculationType, m_comboBox_CalulationType);
			// The simulation button is registered as a plain component, not a scenario component,
			// unlike its Bayesian counterpart below.
			m_viewController.RegisterComponent(TGUIElementID.SimulationButton, m_button_Simulate);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationType, m_comboBox_SimulationMethod);
			m_viewController.RegisterScenarioComponent(TGUIElementID.SimulationLockFactors, m_checkBox_LockSimulationSeed);
			m_viewController.RegisterScenarioComponent(TGUIElementID.NumberOfPaths, m_spinEdit_NumberOfPaths);
			m_viewController.RegisterScenarioComponent(TGUIElementID.TimeHorizon, m_spinEdit_TimeHorizon);

			// Scenario Type changers:
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianSimulationButton, m_button_Simulate);
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianSimulationType, m_comboBox_SimulationMethod);
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayessianSimulationLockFactors, m_checkBox_LockSimulationSeed);
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianNumberOfPathsContainer, m_containerControl_NumberOfPaths);
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianNumberOfPaths, m_spinEdit_NumberOfPaths);
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianTimeHorizonContainer, m_containerControl_SimulationTimeHorizon);
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianTimeHorizon, m_spinEdit_TimeHorizon);

			// Scenario Type changers ONLY in training component container:
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianBlockSizeTraining, m_spinEdit_BlockSize);
			// Both block-size IDs share one container, so the same control answers for both.
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianBlockSizeContainer, m_containerControl_SimulationBlockSize);
			m_viewController.RegisterScenarioComponent(TGUIElementID.BayesianBlockSizeTestingContainer, m_containerControl_SimulationBlockSize);
		}
		#endregion

		#region Ribbon Tab: Reports IDs Callback method

		/// <summary>
		/// Register component changers scenarios in Ribbon Tab: Reports
		/// </summary>
		private void RegisterRibbonTabReportsCallbacks()
		{
			m_viewController.RegisterScenarioComponent(TGUIElementID.PrintPageNumbers, m_checkBox_PrintPageNumbers);
		}
		#endregion

		#region QuickSummary Panel IDs Callback method

		/// <summary>
		/// Register component changers scenarios in Quick Summary
		/// </summary>
		private void RegisterQuickSummaryCallbacks()
		{
			m_viewController.RegisterComponent(TGUIElementID.StatusMessage, m_labelCommand_Status);

			// Every summary category is routed to the same grid, so any of these scenario changes
			// refreshes it.
			m_viewController.RegisterScenarioComponent(TGUIElementID.Covariance, m_grid_QuickSummary);
			m_viewController.RegisterScenarioComponent(TGUIElementID.Assets, m_grid_QuickSummary);
			m_viewController.RegisterScenarioComponent(TGUIElementID.Portfolios, m_grid_QuickSummary);
			m_viewController.RegisterScenarioComponent(TGUIElementID.Constraints, m_grid_QuickSummary);
			m_viewController.RegisterScenarioComponent(TGUIElementID.Taxes, m_grid_QuickSummary);
		}
		#endregion

		#region CaseFile stuff

		private void RegisterCaseFileCallbacks()
		{
			// The form itself receives case file and ModelIsNew updates.
			m_viewController.RegisterScenarioComponent(TGUIElementID.CaseFile, this);
			m_viewController.RegisterScenarioComponent(TGUIElementID.ModelIsNew, this);
		}
		#endregion

		#region FlowControl stuff

		private void InitializeFlowControl()
		{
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
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.ExecutiveSummary, new WFFlowControl.FormCreateDelegate(FormPortfolioAttributes.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.HigherMoments, new WFFlowControl.FormCreateDelegate(FormHigherMoments.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.ExposureToLoss, new WFFlowControl.FormCreateDelegate(FormExposureToLoss.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.RiskBudgets, new WFFlowControl.FormCreateDelegate(FormRiskBudgets.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.RiskFactors, new WFFlowControl.FormCreateDelegate(FormFactorAnalysis.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.CashFlowDefine, new WFFlowControl.FormCreateDelegate(FormWealthConfiguration.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.WealthAnalysis, new WFFlowControl.FormCreateDelegate(FormWealthAnalysis.Create));
			m_flowControl.PopulateFormConstructorDelegate(WFFlowControl.TWPA30GUIForms.ReportConfig, new WFFlowControl.FormCreateDelegate(FormReportConfig.Create));
		}
		#endregion

		#region Timeseries


		public void InitializeTimeSeriesDatabase(bool showStatus = true)
		{
			//open the database
			if (showStatus)
				WPAStatusUtility.SetStatusTextTimer("Initializing time series database...");

			// Only starts loading the available time series; the status text is set just before,
			// when showStatus is true.
			WFSelectAssetsViewController selectAssetsController = new WFSelectAssetsViewController(m_Session);
			selectAssetsController.InitiateLoadAvailableTimeSeries();
		}

		#endregion

		#region QuickSummary

		private void InitializeQuickSummary()
		{

			//Create Quick Summary columns
			m_viewController.InitializeQuickSummaryGrid(m_grid_QuickSummary);

			// Start QuickSummary Panel closed and Ribbon button unchecked

			m_panel_QuickSummary.Closed = true;
			m_button_QuickSummary.Checked = false;
			// The Quick Summary button is hidden as well as unchecked, so the panel cannot be
			// opened from the ribbon.
			m_button_QuickSummary.Visible = false;
		}
		#endregion

		#region Initialize User Interface Elements from Preferences

		public void InitializeLeftNavigationPanel(Control panel)
		{
			this.LeftNavigationPanel.Controls.Clear();
			// The old content is cleared even when panel is null, which leaves the navigation area
			// empty.
			if (panel == null) return;

			this.LeftNavigationPanel.Controls.Add(panel);
			panel.Dock = DockStyle.Fill;
		}

		public void InitializeSideNotePanel(Control panel)
		{
			this.SideNotePanel.Controls.Clear();
			this.SideNotePanel.Visible = false;

			if (panel == null) return;
			// The side note panel is always hidden after this call, and a panel passed in is
			// hidden but not added to it.
			panel.Visible = false;
		}

		public void InitializeUserOptionsTab()
		{
			//Use percent formatting
			m_check_UsePercentFormatting.Checked = (Boolean)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.UsePercentFormatting);
			//Number of decimal places
			m_spinEdit_NumberDecimalPlaces.Value = Convert.ToInt32(m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.DecimalDisplayPlaces));
			//Currency symbol
			m_textEdit_CurrencySymbol.Text = (String)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.CurrencySymbol);
			//Allow duplicate assets
			m_check_AllowDuplicateAssets.Checked = (Boolean)m_Session.Preferences.GetSystemPreference(TSystemPreferences.AllowDuplicateAssets);
			//Zenrifen Time series location
			m_comboBox_ZenrifenTimeSeriesLocation.Tag = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation);
			// The path is stored in Tag as well as shown in Text.
			m_comboBox_ZenrifenTimeSeriesLocation.Text = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation);
			//Custom Time series location
			m_comboBox_CustomTimeSeriesLocation.Tag = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.CustomTimeSeriesLocation);
			m_comboBox_CustomTimeSeriesLocation.Text = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.CustomTimeSeriesLocation);
			//Report template location
			m_comboBox_ReportTemplateLocation.Text = (string)m_Session.Preferences.GetSystemPreference(TSystemPreferences.ReportTemplateDir);
			//Save log files
			m_checkEdit_SaveMessageLog.Checked = (bool)m_Session.Preferences.GetSystemPreference(TSystemPreferences.SaveMessageLog);
			//Show or hide cents
			m_checkEdit_ShowCents.Checked = (bool)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.ExecutiveSummaryShowCents);
			m_spinEdit_NumberOfAssetsToDisplay.Value = Convert.ToInt32(m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.ReportMaxNumberOfAssetsToDisplay));
			//Show VaR or VaR as Percent
			m_checkEdit_CalculateVaRAsPercent.Checked = (bool)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.ExecutiveSummaryVarAsPercentofPortfolioValue);


			// Without the update-timeseries licence feature, this location is read-only and its
			// first editor button is disabled; the custom location stays editable.
			if (!LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.LICENSED_TO_UPDATE_TIMESERIES))
			{

				this.m_comboBox_ZenrifenTimeSeriesLocation.Properties.ReadOnly = true;
				this.m_comboBox_ZenrifenTimeSeriesLocation.Properties.Buttons[0].Enabled = false;
			}

		}

		private void InitializeSimulationComboBoxes()
		{
			// Initialize Simulation Type combo boxes in the Simulation and Report panels with readable strings
			m_comboBox_SimulationMethod.ComboBox.Items.Clear();
			m_comboBox_CalulationType.ComboBox.Items.Clear();

			List<Janus.Windows.EditControls.UIComboBoxItem> calculationTypes = new List<Janus.Windows.EditControls.UIComboBoxItem>();
			// One calculation type item per enum value, in declaration order, labelled with the
			// enum name.
			foreach (TCalculationType type in Enum.GetValues(typeof(TCalculationType)))
				calculationTypes.Add(new Janus.Windows.EditControls.UIComboBoxItem(type.ToString()));

			List<Janus.Windows.EditControls.UIComboBoxItem> simulationTypes = new List<Janus.Windows.EditControls.UIComboBoxItem>();
			// Only these three simulation types are offered, in this order, using their display
			// strings.
			simulationTypes.Add(new Janus.Windows.EditControls.UIComboBoxItem(Utility.SimulationTypeToString(TSimulationType.MonteCarlo)));
			simulationTypes.Add(new Janus.Windows.EditControls.UIComboBoxItem(Utility.SimulationTypeToString(TSimulationType.Bootstrap)));
			simulationTypes.Add(new Janus.Windows.EditControls.UIComboBoxItem(Utility.SimulationTypeToString(TSimulationType.Unnormalized)));

			m_comboBox_SimulationMethod.ComboBox.Items.AddRange(simulationTypes.ToArray());
			m_comboBox_CalulationType.ComboBox.Items.AddRange(calculationTypes.ToArray());
		}
		#endregion

		#region Ribbon Tab: Advanced

		/// <summary>
		/// Configure the visibility of the components in the advanced tab of the command bar
		/// following the license constrains
		/// </summary>
		private void InitializeAdvancedRibbonTab()
		{
			// MessageCheckpoint and TimingCheckpoint buttons are visible if file recording messages is enabled

			if (LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.LICENSED_TO_LOG_MESSAGES))
			{
				// The Administrator group is hidden in both cases; the licence only controls the
				// Logs group and the package save button.
				m_ribbonGroup_Administrator.Visible = false;
				m_ribbonGroup_Logs.Visible = true;
				m_button_SaveIXDEVIOPackageAs.Visible = true;
			}
			else
			{
				m_ribbonGroup_Administrator.Visible = false;
				m_ribbonGroup_Logs.Visible = false;
				m_button_SaveIXDEVIOPackageAs.Visible = false;
			}
		}

		#endregion

		#region License Service validation

		/// <summary>
		/// Schedules the next licence check for 07:00 on the day after now, not the next 07:00.
		/// Started at 21:30 on one day, the interval is 9.5 hours; started at 05:00, it is 26
		/// hours, so the 07:00 of the same day is skipped.
		/// </summary>
		private void InitializeLicenseValidationService(System.Timers.Timer checkExpired)
		{
			DateTime startTime = DateTime.Now;
			DateTime endTime = startTime.AddDays(1);
			// The first check will be done at 7 in the morning
			DateTime scheduled = new DateTime(endTime.Year, endTime.Month, endTime.Day, 7, 0, 0);
			TimeSpan difference = scheduled - startTime;
			checkExpired.Interval = difference.TotalMilliseconds;
			checkExpired.Elapsed += new System.Timers.ElapsedEventHandler(this.ValidateLicense);
			checkExpired.Enabled = true;
		}

		/// <summary>
		/// Runs on a System.Timers.Timer, so it is called from a pool thread, not the UI thread.
		/// The timer is disabled first so it cannot fire again while the licensing dialog is open.
		/// </summary>
		private void ValidateLicense(object sender, System.Timers.ElapsedEventArgs e)
		{
			System.Timers.Timer timer = sender as System.Timers.Timer;
			timer.Enabled = false;
			// Handler should be unregistered from the timer: only a handler
			// should be registered each time a new time is scheduled
			timer.Elapsed -= new System.Timers.ElapsedEventHandler(ValidateLicense);
			// The licence is re-read from the registry before each check, so a licence changed
			// while the program runs is picked up here.
			LicenseManager.InitFromRegistry();
			SHOW_FORM_REASON show = LicenseManager.CheckAll();
			// If license is not valid show the licensing form until it is gone
			if (show != SHOW_FORM_REASON.SHOW_NONE)
			{
				FormLicensing licForm = FormLicensing.GetInstance();
				licForm.ShowDialog();
				// The registry is read again after the dialog closes, because the licensing form
				// may have stored a new licence there.
				LicenseManager.InitFromRegistry();
				// The user could close the progam instead of giving new license
				if (LicenseManager.CheckAll() != SHOW_FORM_REASON.SHOW_NONE)
				{
					Close();
					Application.Exit();
				}
			}
			// Register the handler to be run tomorrow (registering it again)
			InitializeLicenseValidationService(timer);
		}

		#endregion

		#region Refresh form
		/// <summary>
		/// CurrentSubForm must not be null here. OnFormStart is called directly because setting the
		/// same values again raises no property change.
		/// </summary>
		private void RefreshFormMainGUIandCurrentSubForm()
		{
			// Force view controller to re-populate form
			m_viewController.RepopulateForm();

			// Force current form, if available, to re-populate InputScenarioID, SessionID and ErrorProviders
			// Do this explicitly, since property change alert will not occur since the value is the same as before
			m_flowControl.CurrentSubForm.OnFormStart();
		}
		#endregion

		#region Handle messages sent by the CheckPoint dialogs

		/// <summary>
		/// The app requests to continue navigating away from the Case file,
		/// - if a case file was modified, this method asks the OLI ViewController if there
		///     are unsaved changes. For each scenario parameter that has been modified,
		///     and the component is registered in the view controller, and the component
		///     contents are valid, ask the operator if they wish to save changes
		/// </summary>
		/// <returns>true when the application can continue with the request</returns>
		public bool ContinueNavigatingAway(bool exceptionOccurred)
		{
			// The ModelIsNew scenario value serves as the unsaved-changes flag: it is set to false
			// after a new case is created or a .wpax file is loaded.
			bool retVal = true;
			WPA30Messaging.Message returnMessage;

			ScenarioVariableMessage svmessage = new ScenarioVariableMessage();
			svmessage.Action = TMessageAction.Get;
			svmessage.ParameterID = TScenarioParameterID.ModelIsNew;
			returnMessage = new ScenarioVariableMessage(m_viewController.HandleMessageSynchronous(svmessage));

			if (returnMessage.Successful && ((ScenarioVariableMessage)returnMessage).BoolValue)
			{
				// Case name shown in the prompt when the case has never been saved.
				string fileName = "New Case";
				if (!m_currentCaseFile.Equals(string.Empty))
					fileName = Path.GetFileNameWithoutExtension(m_currentCaseFile);

				if (exceptionOccurred)
				{
					//- Show a message that an exception occurred and the case is in an invalid state
					//  The operator must Save the file with a diferent named file or abandon any changes
					DialogResult result = m_Session.AlertHandler(TAlertTypes.ExceptionMessageSaveAs, fileName);
					if (result == DialogResult.Yes)
						m_fileDialog_SaveAs.ShowDialog();
				}
				else
				{
					//- Show a message that the case has been modified and ask the operator to save changes or not
					//  If the operator chooses not to save changes the application will revert back to: State 1)
					DialogResult result = m_Session.AlertHandler(TAlertTypes.CloseCaseFileMessageSave, fileName);
					if (result == DialogResult.Yes)
					{
						// If the case file does not have a name, ask the user for a filename
						if (m_currentCaseFile == "")
						{
							DialogResult res = m_fileDialog_SaveAs.ShowDialog();
							// Cancelling the Save As dialog keeps the user on the current case. A
							// save done by the dialog is handled by its own handlers.
							if (res != DialogResult.OK)
								retVal = false;
						}
						else
						{
							m_viewController.SaveCaseFile(m_currentCaseFile, true, false);
							m_recentItems.InsertElement(m_currentCaseFile);
						}
					}
					else if (result == DialogResult.Cancel)
					{
						retVal = false;
					}
				}

			}

			// The return value is true when navigation may go on. An exception always allows it,
			// so the app can close or move on from an invalid case.
			return (retVal || exceptionOccurred);
		}

		#endregion

		#region Event Handlers

		public void EnableDisableBackNextButtons()
		{
			// Set status of navigation back/next buttons according to current form
			m_button_NavigationBack.Enabled = m_flowControl.HasBack;
			m_button_NavigationNext.Enabled = m_flowControl.HasNext;
		}

		private void OnNavigationBackClick(object sender, EventArgs e)
		{
			m_flowControl.DoBackButton();
		}

		private void OnNavigationNextClick(object sender, EventArgs e)
		{
			m_flowControl.DoNextButton();
		}

		private void DoOnNavigationMenuItemClick(object sender, Janus.Windows.ButtonBar.ItemEventArgs e)
		{			// Make the corresponding form active since items from the navigation menu have been assigned a form type
			// in the tag property, update tag property
			WFFlowControl.TWPA30GUIForms formToDo = ((WFFlowControl.TWPA30GUIForms)Enum.Parse(typeof(WFFlowControl.TWPA30GUIForms), e.Item.TagString));
			m_flowControl.SetCurrentForm(formToDo);
		}

		/// <summary>
		/// Builds a fresh view controller and model. The Reset observers must be registered before
		/// ResetModel, and the other observers only after the model is built and the form is set.
		/// </summary>
		public void DoOnStartNewCaseFile(bool proceedToSelectAssets = false)
		{
			//Create a view controller
			m_isNewCaseFile = true;
			m_currentCaseFile = "";
			m_viewController = new WFMainViewController(m_Session, null, m_marqueeProgress);
			RegisterResetModelExternalObservers();

			//Make the view controller reset the model
			m_viewController.ResetModel();

			//Create the current, benchmark, and benchmark 2 portfolios
			m_viewController.CreatePortfolio("Current");
			m_viewController.CreatePortfolio("Benchmark");
			m_viewController.CreatePortfolio("Benchmark 2");
			// Sets the default display types 0, 1 and 2 for the holdings, analytics and factors
			// reports.
			m_viewController.SetScenarioVariable(TScenarioParameterID.HoldingsReportInitialDisplayType, TGUIElementID.HoldingsReportSubForm, 0, TScenarioID.ALL);
			m_viewController.SetScenarioVariable(TScenarioParameterID.AnalyticsReportInitialDisplayType, TGUIElementID.HoldingsReportSubForm, 1, TScenarioID.ALL);
			m_viewController.SetScenarioVariable(TScenarioParameterID.FactorsReportInitialDisplayType, TGUIElementID.HoldingsReportSubForm, 2, TScenarioID.ALL);

			//Select the factor type from the defaut value in the preferences and update list of choices in definte portfolios
			TimeSeriesMessage message = new TimeSeriesMessage();
			message.Action = TMessageAction.Get;
			message.AddData(TMessageData.AssetAttributeBreakdownMethod, "Factor");
			TimeSeriesMessage returnMessage = (TimeSeriesMessage)m_viewController.HandleMessageSynchronous(message);
			CollectionData<LongKey, StringData> col = new CollectionData<LongKey, StringData>();
			for (int i = 0; i < returnMessage.TimeSeriesNames.Count; i++)
				col.Add(new LongKey((long)i), new StringData(returnMessage.TimeSeriesNames[i] + "^^" + returnMessage.TimeSeriesSources[i]), false);
			m_viewController.SetScenarioVariable(TScenarioParameterID.SelectedRiskFactorModelChoice, TGUIElementID.FactorAnalyticsComboBox, col, TScenarioID.ALL);

			// Check if wpa3.0 client is building a protected version. If it does setup a default contact information
			if ((Boolean)Session.Preferences.GetSystemPreference(TSystemPreferences.CreateSecureCopy))
			{
				WPA30Messaging.Message messageFromViewController = m_viewController.GetScenarioVariableSynchronous(TScenarioParameterID.ContactInformation);
				CollectionData<LongKey, StringData> contactInformation = (CollectionData<LongKey, StringData>)messageFromViewController.GetData(TMessageData.MessageLogError);
				// Keys 9, 11, 12, 14, 15 and 16 are contact information fields that get
				// placeholder values. The collection returned by the view controller is changed in
				// place and is not set back through SetScenarioVariable.
				contactInformation[new LongKey(9L)] = new StringData("Example Advisors");
				contactInformation[new LongKey(11L)] = new StringData("100 Example Street");
				contactInformation[new LongKey(12L)] = new StringData("Sample City, ST 00000");
				contactInformation[new LongKey(14L)] = new StringData("");
				contactInformation[new LongKey(15L)] = new StringData("555.010.0100");
				contactInformation[new LongKey(16L)] = new StringData("555.010.0177");
			}

			// Add a default constraint at the start
			m_viewController.CreateConstraint(TConstraintType.MeetBenchmark, null, TConstraintOperator.Equals, null, 1, TConstraintValueType.AbsoluteValue);

			// Mark the model as not modified
			m_viewController.SetScenarioVariable(TScenarioParameterID.ModelIsNew, TGUIElementID.ModelIsNew, false, TScenarioID.ALL);

			SyncModelFromUserPreferences();

			if (proceedToSelectAssets)
				m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.SelectAssets);
			else
				m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.Welcome);

			RegisterExternalObservers();
			m_viewController.RepopulateForm();
		}

		public void DoOnLoadCaseFile(string fileName)
		{
			m_viewController = new WFMainViewController(m_Session, null, m_marqueeProgress);
			RegisterResetModelExternalObservers();

			//Set isNewCaseFile to false
			m_isNewCaseFile = false;

			// Reset m_flowControl.CurrentForm so that the flowControl.SetCurrentForm method
			//  does not ignore the 1st time thru this method
			m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.None);

			//Update the last opened list of cases
			m_recentItems.InsertElement(fileName);

			if (File.Exists(fileName))
			{
				// The file is copied to a temporary file named with the .wpax extension.
				// GetTempFileName returns a name ending in "tmp", and the last three characters
				// are replaced, so "abc.tmp" becomes "abc.wpax". The session keeps the copy as the
				// current case file.
				string temporaryFile = Path.GetTempFileName();
				temporaryFile = temporaryFile.Remove(temporaryFile.Length - 3, 3);
				temporaryFile += "wpax";
				File.Copy(fileName, temporaryFile, true);
				m_Session.CurrentCaseFile = new TemporaryFile(temporaryFile);
			}

			if (fileName.ToLower().EndsWith(".wpax"))
			{
				//Then load it in
				WPA30Messaging.Message returnMessage = m_viewController.LoadCaseFile(fileName);
				if (!returnMessage.Successful)
				{
					m_Session.AlertHandler(TAlertTypes.LoadCaseFileFailed, (string)returnMessage.GetData(TMessageData.MessageLogError));
					m_recentItems.RemoveElement(fileName);
					// On a failed load, a new case is started and opened at SelectAssets, so the
					// user is never left with a half-loaded model.
					DoOnStartNewCaseFile(true);
					return;
				}
				m_currentCaseFile = fileName;
				m_viewController.SetScenarioVariable(TScenarioParameterID.ReportingName, TGUIElementID.CaseFile, m_currentCaseFile, TScenarioID.ALL);
			}
			else if (fileName.ToLower().EndsWith(".wpa"))
			{
				// In order to continue we need to convert the WPA file to WPXA
				DialogResult result = m_Session.AlertHandler(TAlertTypes.DoYouWantToConvertLegacyFile, null);
				if (result == DialogResult.Yes)
				{
					LegacyCaseFileConversionViewController legacyCaseFileConversion = new LegacyCaseFileConversionViewController(m_Session, fileName);
					bool goodFile = legacyCaseFileConversion.LoadLegacyCaseFile();
					// If the legacy conversion fails, the method returns before preferences are
					// synced, observers are registered or a form is set.
					if (!goodFile)
						return;

					//Rename m_caseFileName
					m_currentCaseFile = fileName.Remove(fileName.Length - 4);
					m_currentCaseFile += ".wpax";
					m_viewController.SetScenarioVariable(TScenarioParameterID.ReportingName, TGUIElementID.CaseFile, m_currentCaseFile, TScenarioID.ALL);
				}
			}
			else
			{
				m_Session.AlertHandler(TAlertTypes.LoadCaseFileFailed, fileName + " has an unknown file extension");
				return;
			}

			SyncModelFromUserPreferences();

			// Set the desired form
			m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.SelectAssets);

			RegisterExternalObservers();
			m_viewController.RepopulateForm();

			// ModelIsNew is cleared only for .wpax files. A converted legacy file stays marked as
			// modified, so leaving it prompts a save under the new name.
			if (fileName.ToLower().EndsWith(".wpax"))
			{
				m_viewController.SetScenarioVariable(TScenarioParameterID.ModelIsNew, TGUIElementID.ModelIsNew, false, TScenarioID.ALL);
			}
		}

		private void SyncModelFromUserPreferences()
		{
			Boolean varAsPercent = (Boolean)m_Session.Preferences.GetAppearancePreference(TAppearancePreferences.ExecutiveSummaryVarAsPercentofPortfolioValue);
			// Only the VaR-as-percent preference is copied into the model, for every scenario.
			m_viewController.SetScenarioVariable(TScenarioParameterID.EditExecutiveSummaryReportCalculateVarAsPercentOfPortfolioValue, varAsPercent, TScenarioID.ALL);
		}
		#endregion
	}
}
