/*
 * Drives the main window by tying its controls to scenario values through a common view
 * controller. The constructor sends a System/Create message, then registers GUI element ids, each
 * with a message subject and action, or a scenario parameter, plus a getter callback that writes
 * the value into the control and a change observer. Several elements share one parameter, and
 * CalculationType alone feeds seven of them. RepopulateForm later re-runs those getters so the
 * controls match the current scenario. Quick-summary callbacks write label/value rows into the
 * MainDataSet table, which feeds both the summary grid and a status-bar caption, while a message
 * event shows or hides a busy marquee.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using Janus.Windows.Ribbon;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using WPA30Session;
using BelteTroTypes;
using WPA30Messaging;
using EvdeNor.Datasets;
using System.Drawing;

namespace EvdeNor
	{
	public partial class WFMainViewController : MainViewController
		{
		/// <summary>
		/// Stored from the constructor argument; nothing else in this class reads or writes it.
		/// </summary>
		protected PopupControlContainer m_PopStatus;
		/// <summary>
		/// Shown and hidden by MarqueeMessageEventHandler as messages go out and come back.
		/// </summary>
		protected MarqueeProgressBarControl m_ProgressMarquee;
		/// <summary>
		/// Null until the BarItemQuickStatus setter runs; QuickSummaryTable_ColumnChanged checks
		/// for null before updating it.
		/// </summary>
		protected BarStaticItem m_BarItemQuickStatus;
		//
		// Constructor
		//
		public WFMainViewController(Session session, PopupControlContainer statusPopup, MarqueeProgressBarControl progressMarquee)
			: base(session)
			{
			// Loads log4net settings from the application configuration before any message is
			// handled, so logging from the calls below uses that setup.
			log4net.Config.XmlConfigurator.Configure();

			m_PopStatus = statusPopup;

			m_ProgressMarquee = progressMarquee;
			// Subscribed before the first message is sent, so even the Create message below can
			// toggle the marquee.
			MessageEvent += MarqueeMessageEventHandler;

			//Order all building blocks

			WPA30Messaging.Message doInit = new WPA30Messaging.Message();
			// The System/Create message goes through HandleMessage before any dictionary
			// registration below.
			doInit.Subject = TMessageSubject.System;
			doInit.Action = TMessageAction.Create;
			HandleMessage(doInit);

			// Registers an action for the menu: opening a case file routes its response to
			// LoadCaseFileCallback.
			m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.Menu, TMessageSubject.TCaseFile, TMessageAction.Open, LoadCaseFileCallback, true);
			m_CommonViewController.PopulateObserverDictionary(TGUIElementID.Menu, TExternalObserverObject.Internal, DummyOnExternalObjectChange,true);

			// Menu / Configuration Dialog
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainStartDate, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.StartDate, GetScenarioVariableForCalendarCombo, OnScenarioVariableExternalObjectChange);
			// Start and end dates both use the calendar getter; each entry pairs a GUI element id
			// with the scenario parameter it reads.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainEndDate, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.EndDate, GetScenarioVariableForCalendarCombo, OnScenarioVariableExternalObjectChange);
			// The configuration dialog dates go through the local PopulateCommonScenarioDictionary
			// and use the common-date getter, which recolours the control rather than setting its
			// value.
			PopulateCommonScenarioDictionary(TGUIElementID.ConfigurationDialogStartDate, TScenarioParameterID.CommonDateStart, GetCommonDateScenarioVariableCallback, OnScenarioVariableExternalObjectChange);
			PopulateCommonScenarioDictionary(TGUIElementID.ConfigurationDialogEndDate, TScenarioParameterID.CommonDateEnd, GetCommonDateScenarioVariableCallback, OnScenarioVariableExternalObjectChange);
			// The base currency combo is bound to MainDataSet.BaseCurrencyTable inside its
			// callback, so the data set must be populated before this getter first runs.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainBaseCurrency, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.BaseCurrency, GetBaseCurrencyComboCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainUseExchangeRates, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.AdjustReturnsForInflation, GetScenarioVariableForCheckBox, OnScenarioVariableExternalObjectChange);

			// These three rate controls use the switchable display mode; the two rows after them
			// use plain decimal display, and the portfolio value uses currency display.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainExpectedReturnRiskFreeRate, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.RiskFreeRate, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainSimulationRiskFreeRate, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.MarketReturnRate, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainZenrifenMarketExpectedReturn, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.InflationRate, GetScenarioVariableForSpinEditSwitchable, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainZenrifenMarketRisk, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.TimeHorizon, GetScenarioVariableForSpinEditDecimal, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainCustomMarketRisk, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.AnnuityHorizon, GetScenarioVariableForSpinEditDecimal, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainCustomMarketPortfolioValue, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.PortfolioValue, GetScenarioVariableForSpinEditCurrency, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainSimulationUseLiabilities, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.UseAfterTax, GetScenarioVariableForCheckBox, OnScenarioVariableExternalObjectChange);
			// Both portfolio buttons register UseZenrifenMarketPortfolio; each callback maps the same
			// flag to its own checked state.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainUseZenrifenMarketPortfolio, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.UseZenrifenMarketPortfolio, GetUseZenrifenMarketPortfolioCallback, OnScenarioVariableExternalObjectChange);
			// Registered with the same parameter as the row above; only the callback differs.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.MainUseCustomMarketPortfolio, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.UseZenrifenMarketPortfolio, GetUseCustomMarketPortfolioCallback, OnScenarioVariableExternalObjectChange);

			// Simulation / 
			m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.SimulationRunSimulation, TMessageSubject.ScenarioSimulationMatrix, TMessageAction.Calculate, GetSimulationRunButtonCallback, true);
			// The run button has both an initiate action (Calculate on the simulation matrix) and
			// an internal observer, so it can start work and also react to internal changes.
			m_CommonViewController.PopulateObserverDictionary(TGUIElementID.SimulationRunSimulation, TExternalObserverObject.Internal, OnRunSimulationExternalObjectChange, true);

			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationScenarioTypeDropdown, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.SimulationType, GetSimulationTypeComboBoxCallback, OnScenarioVariableExternalObjectChange);
			// NumPaths is shown through the integer spin-edit path, not the double one.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationNumberOfPaths, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.NumPaths, GetScenarioVariableForSpinEditInt, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationZenrifenPenalty, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.TimeHorizon, GetScenarioVariableForSpinEditDecimal, OnScenarioVariableExternalObjectChange);
			// The lock-seed toggle is a ribbon ButtonCommand, so it gets its own callback instead
			// of the generic check-box helper.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationLockSimulation, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.LockSimulationSeed, GetLockSimulationSeedButtonCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.CalculationType, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeComboBoxCallback, OnScenarioVariableExternalObjectChange);
			// This row and the six after it all read CalculationType through the same
			// enable/disable callback, one registration per dependent control.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsAssetAllocationAndExpenseRatio, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeEnableDisableCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsPortfolioReturns, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeEnableDisableCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsAllocationByAsset, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeEnableDisableCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationBlockSize, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeEnableDisableCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationBlockSizeGroup, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeEnableDisableCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationBlockSizeLabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeEnableDisableCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationBlockSizeFrequencyLabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CalculationType, GetCalculationTypeEnableDisableCallback, OnScenarioVariableExternalObjectChange);

			// The block size spin edit reads BlockSize, while its label reads SimulationType and
			// the description reads ActiveFrequency, so each refreshes on a different parameter.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationBlockSizeSpinEdit, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.BlockSize, GetScenarioVariableForSpinEditInt, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationBlockSizeSpinEditLabel, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.SimulationType, GetSimulationTypeForBlockSizeCallback, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.SimulationBlockSizeDescription, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveFrequency, GetActiveFrequencyForBlockSizeLabelCallback, OnScenarioVariableExternalObjectChange);

			// Scenario / 
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.ScenarioMarketDescriptionVision, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.PrintPageNumbers, GetScenarioVariableForCheckBox, OnScenarioVariableExternalObjectChange);

			// Output / Analytics
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsQuickSummaryStartDate, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.StartDate, GetDateScenarioVariableForQuickSummary, OnScenarioVariableExternalObjectChange);
			// Both quick-summary dates reuse the StartDate/EndDate parameters already bound to the
			// main date pickers, through a getter that writes a grid row instead of a control
			// value.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsQuickSummaryEndDate, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.EndDate, GetDateScenarioVariableForQuickSummary, OnScenarioVariableExternalObjectChange);
			// The three enum rows share one getter, which branches on the message's ParameterID to
			// choose the enum-to-text conversion.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsQuickSummaryRiskEstimatesMetric, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveRiskEstimationType, GetEnumScenarioVariableForQuickSummary, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsQuickSummaryReturnEstimatesMetric, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveReturnEstimationType, GetEnumScenarioVariableForQuickSummary, OnScenarioVariableExternalObjectChange);
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.OutputAnalyticsQuickSummaryOptimizationType, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.OptimizationType, GetEnumScenarioVariableForQuickSummary, OnScenarioVariableExternalObjectChange);
			// The form title is rebuilt from CaseFilePath, and the dirty flag is registered
			// separately so a trailing asterisk can be added or removed without rebuilding the
			// title.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.FormTitle, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CaseFilePath, GetCaseFileNameForFormCallback, OnScenarioVariableExternalObjectChange);
			// Only this registration wraps the observer in an explicit delegate; the others pass
			// the method group, which converts to the same delegate type.
			m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.FormTitleDirty, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CaseFileDirty, GetCaseFileDirtyForFormCallback, new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));


			// Additional GUI controls that need to be initiatlized such the the ViewController pupulates the datasets so we can bind to them
			InitializeFormMainDataSet();

			// Registered after InitializeFormMainDataSet, using the local helper for an observer
			// on simulation status messages.
			PopulateCommonObserverDictionary(TGUIElementID.BarStatus, TMessageSubject.SimulationStatus, TMessageAction.Get, TExternalObserverObject.Internal, GetStatusLabelCallback, DummyOnExternalObjectChange, false);
			}

		/// <summary>
		/// Asks for every bound scenario value again so the controls match the current scenario,
		/// for example after a case file loads. Each id passed with a control lookup must already
		/// have an entry in m_GUIElementControlDictionary.
		/// </summary>
		public void RepopulateForm()
			{
			// The common-controller overload needs the control passed in, so it is looked up by
			// the same id in m_GUIElementControlDictionary.
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainStartDate, m_GUIElementControlDictionary[TGUIElementID.MainStartDate]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainEndDate, m_GUIElementControlDictionary[TGUIElementID.MainEndDate]);
			// The single-argument calls go through this class's own overload, used for the ids
			// registered through the local helpers or whose callbacks need no lookup here.
			InitiateScenarioVariableGUIElementAction(TGUIElementID.ConfigurationDialogStartDate);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.ConfigurationDialogEndDate);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainBaseCurrency, m_GUIElementControlDictionary[TGUIElementID.MainBaseCurrency]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainUseExchangeRates, m_GUIElementControlDictionary[TGUIElementID.MainUseExchangeRates]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainExpectedReturnRiskFreeRate, m_GUIElementControlDictionary[TGUIElementID.MainExpectedReturnRiskFreeRate]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainSimulationRiskFreeRate, m_GUIElementControlDictionary[TGUIElementID.MainSimulationRiskFreeRate]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainZenrifenMarketExpectedReturn, m_GUIElementControlDictionary[TGUIElementID.MainZenrifenMarketExpectedReturn]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainZenrifenMarketRisk, m_GUIElementControlDictionary[TGUIElementID.MainZenrifenMarketRisk]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainCustomMarketRisk, m_GUIElementControlDictionary[TGUIElementID.MainCustomMarketRisk]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainCustomMarketPortfolioValue, m_GUIElementControlDictionary[TGUIElementID.MainCustomMarketPortfolioValue]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainSimulationUseLiabilities, m_GUIElementControlDictionary[TGUIElementID.MainSimulationUseLiabilities]);
			// The two portfolio buttons are refreshed back to back; each reads the same parameter
			// and shows the opposite checked state.
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainUseZenrifenMarketPortfolio, m_GUIElementControlDictionary[TGUIElementID.MainUseZenrifenMarketPortfolio]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.MainUseCustomMarketPortfolio, m_GUIElementControlDictionary[TGUIElementID.MainUseCustomMarketPortfolio]);

			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationScenarioTypeDropdown, m_GUIElementControlDictionary[TGUIElementID.SimulationScenarioTypeDropdown]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.CalculationType, m_GUIElementControlDictionary[TGUIElementID.CalculationType]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationNumberOfPaths, m_GUIElementControlDictionary[TGUIElementID.SimulationNumberOfPaths]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationZenrifenPenalty, m_GUIElementControlDictionary[TGUIElementID.SimulationZenrifenPenalty]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationLockSimulation, m_GUIElementControlDictionary[TGUIElementID.SimulationLockSimulation]);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsAssetAllocationAndExpenseRatio);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsPortfolioReturns);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsAllocationByAsset);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationBlockSize);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationBlockSizeLabel);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationBlockSizeSpinEdit);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationBlockSizeSpinEditLabel);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.SimulationBlockSizeDescription);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.ScenarioMarketDescriptionVision, m_GUIElementControlDictionary[TGUIElementID.ScenarioMarketDescriptionVision]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsQuickSummaryStartDate, m_GUIElementControlDictionary[TGUIElementID.OutputAnalyticsQuickSummaryStartDate]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsQuickSummaryEndDate, m_GUIElementControlDictionary[TGUIElementID.OutputAnalyticsQuickSummaryEndDate]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsQuickSummaryRiskEstimatesMetric, m_GUIElementControlDictionary[TGUIElementID.OutputAnalyticsQuickSummaryRiskEstimatesMetric]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsQuickSummaryReturnEstimatesMetric, m_GUIElementControlDictionary[TGUIElementID.OutputAnalyticsQuickSummaryReturnEstimatesMetric]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.OutputAnalyticsQuickSummaryOptimizationType, m_GUIElementControlDictionary[TGUIElementID.OutputAnalyticsQuickSummaryOptimizationType]);
			// FormTitle runs before FormTitleDirty because setting the title replaces the whole
			// form text, which would drop a trailing asterisk added earlier.
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.FormTitle, m_GUIElementControlDictionary[TGUIElementID.FormTitle]);
			m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.FormTitleDirty, m_GUIElementControlDictionary[TGUIElementID.FormTitleDirty]);
			}

		#region Misc. Call Backs

		/// <summary>
		/// Receives the response to the menu's case-file Open action; its body performs no work.
		/// </summary>
		private void LoadCaseFileCallback(object control, IBaseMessage m)
			{
			}

		#endregion
		#region Scenario Variable Callbacks

		/// <summary>
		/// Flags a dialog date that lies outside the common range by colouring its text red instead
		/// of changing its value. The control must be a CalendarCombo; the as-cast gives null
		/// otherwise and the property access throws. Nothing changes when the message fails or
		/// carries no date.
		/// </summary>
		private void GetCommonDateScenarioVariableCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Successful)
				{
				if (m.DateValue != null)
					{
					CalendarCombo dateControl = control as CalendarCombo;
					// The variable holds the text colour despite its name; black unless the check
					// below finds the date out of range.
					Color backColor = Color.Black;
					DateTime date = (DateTime)m.DateValue;
					// For the common start date, a control date earlier than the start turns red.
					// For any other parameter, the code treats the value as an end date, and a
					// control date later than it turns red. A control date equal to the bound
					// stays black in both cases.
					if (m.ParameterID == TScenarioParameterID.CommonDateStart)
						{
						if (dateControl.Value < date)
							backColor = Color.Red;
						}
					else
						{
						if (dateControl.Value > date)
							backColor = Color.Red;
						}


					dateControl.ForeColor = backColor;
					}
				}
			}

		private void GetScenarioVariableForCalendarCombo(object control, IScenarioVariableMessage m)
			{
			// Only successful responses reach the shared calendar helper, so a failed Get leaves
			// the control's current date in place.
			if (m.Code == TMessageResponseCode.Success)
				{
				WFViewController.CalendarComboCallback(control, m);
				}
			}

		private void GetBaseCurrencyComboCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				// Tag is non-null for the whole update and cleared afterwards, so a handler that
				// checks Tag can tell this change came from the scenario rather than the user.
				UIComboBox baseCurrencyCombo = control as UIComboBox;
				baseCurrencyCombo.Tag = new object();
				baseCurrencyCombo.DataSource = MainDataSet.BaseCurrencyTable;
				// DataColumn.ToString gives the column name when the column has no expression, so
				// the combo shows the ISO 4217 code column.
				baseCurrencyCombo.DisplayMember = MainDataSet.BaseCurrencyTable.ISO4217Column.ToString();
				// The selection is taken from the message's string value after the data source is
				// bound, since setting a selected value needs the items to be present.
				baseCurrencyCombo.SelectedValue = m.StringValue;
				baseCurrencyCombo.Refresh();
				baseCurrencyCombo.Tag = null;
				}
			}
		
		private void GetScenarioVariableForCheckBox(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				WFViewController.CheckBoxCallback(control, m);
				}
			}

		private void GetScenarioVariableForSpinEditInt(object control, IScenarioVariableMessage m)
			{
			// No response-code check happens here; the message, the session preferences and the
			// display mode go straight to the shared spin-edit helper.
			WFViewController.SpinEditIntCallback(control, m, m_Session.Preferences, TDisplayMode.Integer);
			}

		private void GetScenarioVariableForSpinEditSwitchable(object control, IScenarioVariableMessage m)
			{
			// Same as the integer version, but with the double helper and the switchable display
			// mode.
			WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Switchable);
			}
		
		private void GetScenarioVariableForSpinEditDecimal(object control, IScenarioVariableMessage m)
			{
			WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Decimal);
			}
		
		private void GetScenarioVariableForSpinEditCurrency(object control, IScenarioVariableMessage m)
			{
			WFViewController.SpinEditDoubleCallback(control, m, m_Session.Preferences, TDisplayMode.Currency);
			}

		#endregion
		#region Simulation / Optimization Callbacks

		/// <summary>
		/// Registered as the response callback for the run button's Calculate action; its body
		/// performs no work.
		/// </summary>
		private void GetSimulationRunButtonCallback(object control, IBaseMessage m)
			{
			}

		private void GetSimulationTypeComboBoxCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				// EnumIntValue is cast straight to TSimulationType, so the integer must be a value
				// the enum defines for the text lookup to be meaningful.
				TSimulationType value = (TSimulationType)m.EnumIntValue;
				ComboBoxCommand comboBox = (ComboBoxCommand)control;

				// Here the guard Tag goes on the inner WinForms combo, and the selection is
				// matched by the display text from Utility.SimulationTypeToString.
				comboBox.ComboBox.Tag = new object();
				comboBox.ComboBox.SelectedValue = Utility.SimulationTypeToString(value);
				comboBox.ComboBox.Tag = null;
				}
			}

		private void GetLockSimulationSeedButtonCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				// Despite the variable name, the control is a ribbon ButtonCommand; its Checked
				// state mirrors the lock-seed flag, and Tag brackets the change the same way as in
				// the other setters.
				ButtonCommand checkBox = control as ButtonCommand;
				checkBox.Tag = new object();
				checkBox.Checked = m.BoolValue;
				checkBox.Tag = null;
				}
			}

		private void GetCalculationTypeComboBoxCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				TCalculationType value = (TCalculationType)m.EnumIntValue;
				ComboBoxCommand comboBox = (ComboBoxCommand)control;

				// The Tag is set on the ComboBoxCommand itself here, while the selection is the
				// enum's own name from ToString, not a converted label.
				comboBox.Tag = new object();
				comboBox.ComboBox.SelectedValue = value.ToString();
				comboBox.Tag = null;
				}
			}

		/// <summary>
		/// Shared by the seven CalculationType-dependent elements; its body performs no work.
		/// </summary>
		private void GetCalculationTypeEnableDisableCallback(object control, IScenarioVariableMessage m)
			{
			}
		
		#endregion
		#region Output / Analytics Callbacks
		private void GetDateScenarioVariableForQuickSummary(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				// A null date is shown as "n/a"; otherwise the "d" format gives the short date
				// pattern of the current culture.
				DateTime? value = m.DateValue;
				String label = Utility.ScenarioParameterIDToString(m.ParameterID);
				String valueString = "n/a";
				if (value != null)
					{
					valueString = ((DateTime)value).ToString("d");
					}
				// The row is keyed by the parameter's display label, so the start and end dates
				// each keep a single row however many times this callback fires.
				SetQuickSummaryGridItem(label, valueString, m.CallbackID);
				}
			}

		/// <summary>
		/// Runs without checking the response code. It writes the enum's text into the summary
		/// table and then rebinds the grid, which must be the control passed in.
		/// </summary>
		private void GetEnumScenarioVariableForQuickSummary(object control, IScenarioVariableMessage m)
			{
			String label = Utility.ScenarioParameterIDToString(m.ParameterID);
			String value = "";
			// Any parameter other than the three listed leaves the value empty, so its row gets a
			// blank value.
			switch (m.ParameterID)
				{
				case TScenarioParameterID.ActiveRiskEstimationType:
					{
					value = Utility.RiskTypeToString((TAssetRiskEstimates)m.EnumIntValue);
					break;
					}
				case TScenarioParameterID.ActiveReturnEstimationType:
					{
					value = Utility.ReturnTypeToString((TAssetReturnEstimates)m.EnumIntValue);
					break;
					}
				case TScenarioParameterID.OptimizationType:
					{
					value = Utility.OptimizationTypeToString((TOptimizationType)m.EnumIntValue);
					break;
					}

				}
			
			// The table row is written first, so the rebinding below shows the new value.
			SetQuickSummaryGridItem(label, value, m.CallbackID);

			GridControl grid = control as GridControl;
			// BeginUpdate and EndUpdate wrap the rebinding so the grid redraws once instead of
			// once per property set.
			grid.BeginUpdate();
			grid.DataSource = MainDataSet;
			// DataTable.ToString gives the table name when no display expression is set, which is
			// what DataMember expects.
			grid.DataMember = MainDataSet.QuickSummaryTable.ToString();
			grid.EndUpdate();
			grid.Refresh();
			}

		private void GetUseZenrifenMarketPortfolioCallback(object control, IScenarioVariableMessage m)
			{
			ButtonCommand button = control as ButtonCommand;
			// This button and the custom portfolio button are both bound to
			// UseZenrifenMarketPortfolio with opposite mappings, so they always show opposite checked
			// states for the same value. This callback runs without checking the response code.
			if (m.BoolValue == true)
				button.Checked = true;
			else
				button.Checked = false;
			}

		private void GetUseCustomMarketPortfolioCallback(object control, IScenarioVariableMessage m)
			{
			// The inverse of the Zenrifen callback above: true unchecks this button and false
			// checks it. It also skips the response-code check.
			ButtonCommand button = control as ButtonCommand;
			if (m.BoolValue == true)
				button.Checked = false;
			else
				button.Checked = true;
			}
		
		private void GetCaseFileNameForFormCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Successful)
				{
				String caseFileName = m.StringValue;
				// Licensing and the GX preference together pick the product name and divider; the
				// preference object is cast straight to Boolean, so it must hold a bool.
				Boolean licensed = WPA30Licensing.LicenseManager.QueryFeatureEnabled(WPA30Licensing.WPA_LICENSE_FEATURES_MAPPING.ExpressStyles);
				Boolean isGXorPro = (Boolean)Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.IsGXVersion);
				String divider = " - ";
				// The "Professional" marker appears only when the ExpressStyles feature is
				// unlicensed and the GX preference is false. For example, a case "Growth" gives
				// "Zenrifen Portfolio Advisor 3.0 Professional - Growth", while the GX preference
				// gives "GX Portfolio Lab - Growth".
				if (!licensed && !isGXorPro)
					{
					divider = " Professional - ";
					}
				String wpaVersion = "Zenrifen Portfolio Advisor 3.0";
				if (isGXorPro)
					{
					wpaVersion = "GX Portfolio Lab";
					}
				(control as Form).Text = wpaVersion + divider + caseFileName;
				}
			}

		/// <summary>
		/// Keeps exactly one trailing asterisk while the case is dirty. For example, "X - Growth"
		/// with dirty true becomes "X - Growth*", a second true leaves it unchanged, and false
		/// returns it to "X - Growth".
		/// </summary>
		private void GetCaseFileDirtyForFormCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				String formText = (control as Form).Text;
				if (m.BoolValue == true)
					{
					if (formText.EndsWith("*") == false)
						{
						(control as Form).Text += "*";
						}
					}
				else
					{
					if (formText.EndsWith("*"))
						{
						(control as Form).Text = formText.TrimEnd("*".ToCharArray());
						}
					}
				}
			}

		#endregion
		
		/// <summary>
		/// Writes a timestamped warning only when the message succeeded and carries simulation
		/// status text; otherwise the label keeps its previous text. The timestamp uses
		/// DateTime.Now in the current culture's default format.
		/// </summary>
		private void GetStatusLabelCallback(object control, IBaseMessage m)
			{
			if (m.Successful)
				{
				LabelCommand lbl = control as LabelCommand;

				if (m.HasData(TMessageData.MessageSimulationStatusES))
					{
					lbl.Text = String.Format("({0}) Warning: {1}", DateTime.Now.ToString(), (String)m.GetData(TMessageData.MessageSimulationStatusES));
					}
				}
			}

		private void OnRunSimulationExternalObjectChange(object internalThing, OnExternalObjectChangeMessage m)
			{
			}
			
		/// <summary>
		/// Passes the bar status message on unchanged to the shared WFViewController helper.
		/// </summary>
		private void BarStatusCallback(object control, IBaseMessage m)
			{
			WFViewController.BarStatusCallback(control, m);
			}

		private void SimulationNumberOfPathsCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				// Passes Int64 as the value type the ribbon spin box helper should use.
				WFViewController.RibbonSpinBoxCallback(control, m, typeof(Int64));
				}
			}
		
		private void SimulationTypeDropDownCallback(object control, IScenarioVariableMessage m)
			{
			if (m.Code == TMessageResponseCode.Success)
				{
				// Converts the enum to its display text first, because the ribbon drop-down helper
				// selects by string.
				String value = Utility.SimulationTypeToString((TSimulationType)m.EnumIntValue);
				WFViewController.RibbonDropDownCallback(control, value);
				}
			}
		
		#region quick summary panel
		/// <summary>
		/// Binds the grid to the same QuickSummaryTable that the summary callbacks fill, so rows
		/// added later appear without rebinding.
		/// </summary>
		public void InitializeQuickSummaryGrid(Object control)
			{
			(control as GridControl).DataSource = MainDataSet;
			(control as GridControl).DataMember = MainDataSet.QuickSummaryTable.ToString();
			(control as GridControl).Refresh();
			}
		private void DummyDelegate(object control, IBaseMessage m)
			{
			}

		/// <summary>
		/// Only edits to the Show column rebuild the status caption. Edits to Label or Value from
		/// SetQuickSummaryGridItem do not, so the caption catches up on the next Show change.
		/// </summary>
		private void QuickSummaryTable_ColumnChanged(System.Object sender, System.Data.DataColumnChangeEventArgs e)
			{
			if (e.Column.ColumnName == "Show")
				{
				if (m_BarItemQuickStatus != null)
					{
					UpdateQuickSummaryStatusLabelItem(m_BarItemQuickStatus);
					}
				}
			}
		
		/// <summary>
		/// Joins every row marked Show as "Label:Value", separated by three spaces, in table row
		/// order. For example, shown rows A with value 1 and B with value 2 give "A:1   B:2". A
		/// hidden row is skipped, and no shown rows give an empty caption.
		/// </summary>
		public void UpdateQuickSummaryStatusLabelItem(BarStaticItem control)
			{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			String delimiter = "   ";
			String seperator = ":";
			foreach (Datasets.FormMainDataSet.QuickSummaryTableRow row in MainDataSet.QuickSummaryTable.Rows)
				{
				if (row.Show == true)
					{
					// The delimiter goes before every item except the first, so the caption has no
					// leading or trailing spaces.
					if (sb.Length > 0)
						{
						sb.Append(delimiter);
						}
					sb.Append(row.Label);
					sb.Append(seperator);
					sb.Append(row.Value);
					}
				}
			(control as BarItem).Caption = sb.ToString();
			}

		/// <summary>
		/// Updates the row for this label if one exists, or adds a new one. Rows.Contains and
		/// Rows.Find look up by the table's primary key, so the key must be the label string. An
		/// existing row keeps its Show setting; only a new row starts visible.
		/// </summary>
		private void SetQuickSummaryGridItem(String label, String value, TGUIElementID callbackID)
			{
			Datasets.FormMainDataSet.QuickSummaryTableRow row;
			if (MainDataSet.QuickSummaryTable.Rows.Contains(label))
				{
				row = (MainDataSet.QuickSummaryTable.Rows.Find(label) as FormMainDataSet.QuickSummaryTableRow);
				row.Label = label;
				row.Value = value;
				row.CallbackID = (callbackID).ToString();
				}
			else
				{
				row = MainDataSet.QuickSummaryTable.NewQuickSummaryTableRow();
				row.Show = true;
				row.Label = label;
				row.Value = value;
				row.CallbackID = (callbackID).ToString();
				MainDataSet.QuickSummaryTable.Rows.Add(row);
				}
			}
		#endregion
		#region Status Box

		/// <summary>
		/// Acts only in multi-threaded sessions. An outgoing message always shows the marquee; on a
		/// returning message it stays up while the session reports Busy and hides once work is
		/// done. Single-threaded sessions leave it untouched.
		/// </summary>
		private void MarqueeMessageEventHandler(bool outgoing)
			{
			if (m_Session.MultiThreaded)
				{
				if (outgoing)
					{
					ShowMarquee();
					}
				else
					{
					if (m_Session.Busy)
						{
						ShowMarquee();
						}
					else
						{
						HideMarquee();
						}
					}
				}
			}

		/// <summary>
		/// With no caption given, the marquee reads "Busy".
		/// </summary>
		private void ShowMarquee(String captionStr = null)
			{
			m_ProgressMarquee.Visible = true;
			if (captionStr == null)
				m_ProgressMarquee.Text = "Busy";
			else
				m_ProgressMarquee.Text = captionStr;
			}

		/// <summary>
		/// Hides the bar and resets its text, to "Ready" unless a caption is given, so the next
		/// ShowMarquee starts from a known state.
		/// </summary>
		private void HideMarquee(String captionStr = null)
			{
			m_ProgressMarquee.Visible = false;
			if (captionStr == null)
				m_ProgressMarquee.Text = "Ready";
			else
				m_ProgressMarquee.Text = captionStr;
			}

		#endregion

		#region new stuff

		/// <summary>
		/// Starts a simulation the same way the ribbon button does, sending the Calculate action
		/// registered for SimulationRunSimulation with that button's control from
		/// m_GUIElementControlDictionary.
		/// </summary>
		public void RunSimulation()
			{
			m_CommonViewController.InitiateGUIElementAction(TGUIElementID.SimulationRunSimulation, m_GUIElementControlDictionary[TGUIElementID.SimulationRunSimulation]);
			}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Write-only. Supplies the status-bar item that QuickSummaryTable_ColumnChanged rewrites;
		/// until it is set, Show changes do not update any caption.
		/// </summary>
		public DevExpress.XtraBars.BarStaticItem BarItemQuickStatus
			{
			set
				{
				m_BarItemQuickStatus = value;
				}
			}
		/// <summary>
		/// Exposes the same table instance the summary callbacks write to, so the caller sees
		/// updates as they happen.
		/// </summary>
		public System.Data.DataTable QuickSummaryDataTable
			{
			get
				{
				return MainDataSet.QuickSummaryTable;
				}
			}
		/// <summary>
		/// The same table that GetBaseCurrencyComboCallback binds to the base currency combo.
		/// </summary>
		public System.Data.DataTable BaseCurrencyDataTable
			{
			get
				{
				return MainDataSet.BaseCurrencyTable;
				}
			}
		#endregion
		}
	}
