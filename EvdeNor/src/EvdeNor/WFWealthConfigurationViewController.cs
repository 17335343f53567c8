/*
 * Controls a cash-flow rule configuration form. The constructor maps each form control to a
 * message or scenario variable and to a callback, and RepopulateForm asks for each of them. The
 * callbacks update their controls and also store state that the public methods read later: asset
 * display names, data frequency, time horizon, start date and the selected rule type. The single
 * CashFlowRuleType variable feeds four controls, each through its own callback. While changing a
 * control, most rule callbacks set its Tag to a fresh object and reset it to null afterwards, so
 * Tag is non-null only during that update.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WPA30Messaging;
using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;
using System.Linq;
using BelteTro;

namespace EvdeNor
{
    public class WFWealthConfigurationViewController : WealthConfigurationViewController
    {
		/// <summary>
		/// Holds the display names from the last successful asset message, in message order. It
		/// stays null until that message arrives. SetWealthParameter uses a name's position plus
		/// one as the asset class index.
		/// </summary>
		private System.Collections.ArrayList m_assetDisplayNames = null;

        public WFWealthConfigurationViewController( Session session )
            : base( session )
        {
            #region common observer dictionary
            // Successful securities-info replies for the parameters combo go to
            // GetAssetNamesCallback, which only stores the names.
            this.PopulateCommonObserverDictionary( TGUIElementID.eComboBoxSelectParametersList, TMessageSubject.eSecuritiesInfo, TMessageAction.eOk, TExternalObserverObject.eBFrontierTickersObject, new PortfoliosCallbackDelegate( GetAssetNamesCallback ), new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ), true );
            #endregion

            #region common scenario dictionary
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.eSpinEditParametersTimeHorizon, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.TimeHorizon, new ScenarioCallbackDelegate( GetTimeHorizonForSpinEditDouble ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.eSpinEditParametersFrequency, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.ActiveFrequency, new ScenarioCallbackDelegate( GetActiveFrequencyCallback ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.eDateTimePickerDateSelector, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CashFlowStartDate, new ScenarioCallbackDelegate( GetScenarioVariableForCalendarCombo ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            // The rule type scenario variable is registered here and for the next three controls.
            // Each control gets its own callback, so one rule type change drives the list box,
            // parameter grid, enabled state and description label.
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.eListBoxRuleTypes, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CashFlowRuleType, new ScenarioCallbackDelegate( GetScenarioVariableForSelectedRuleTypeListBox ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.ePropertyGridRuleTypes, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CashFlowRuleType, new ScenarioCallbackDelegate( GetScenarioVariableForSelectedRuleTypeGrid ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.eGridControlRuleParameters, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CashFlowRuleType, new ScenarioCallbackDelegate( GetScenarioVariableForAddRuleButton ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.eLabelRuleDescription, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CashFlowRuleType, new ScenarioCallbackDelegate( GetScenarioVariableForLabel ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            // The defined rules list comes from a separate variable that holds the serialized
            // rules.
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.eGridControlDefinedRules, TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.CashFlowRules, new ScenarioCallbackDelegate( GetScenarioVariableForDefinedRules ), new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) ); 
            #endregion
        }

        ~WFWealthConfigurationViewController()
        {
        }

        #region Public Methods
        public void RepopulateForm()
        {
            // This runs before the rule type request, whose list box callback looks up an item by
            // its text.
            InitializeRuleTypeListBox(); 

            // Frequency is requested early; its callback sets m_dataFrequency, which the parameter
            // cell editor later reads.
            InitiateScenarioVariableGUIElementAction( TGUIElementID.eSpinEditParametersFrequency );
            InitiateGUIElementAction( TGUIElementID.eComboBoxSelectParametersList );
            // These calls look up each element's control in m_GUIElementControlDictionary, so the
            // form must have registered those controls before repopulating.
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.eSpinEditParametersTimeHorizon, m_GUIElementControlDictionary[TGUIElementID.eSpinEditParametersTimeHorizon] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.eDateTimePickerDateSelector, m_GUIElementControlDictionary[TGUIElementID.eDateTimePickerDateSelector] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.eListBoxRuleTypes, m_GUIElementControlDictionary[TGUIElementID.eListBoxRuleTypes] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.ePropertyGridRuleTypes, m_GUIElementControlDictionary[TGUIElementID.ePropertyGridRuleTypes] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.eGridControlRuleParameters, m_GUIElementControlDictionary[TGUIElementID.eGridControlRuleParameters] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.eLabelRuleDescription, m_GUIElementControlDictionary[TGUIElementID.eLabelRuleDescription] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.eGridControlDefinedRules, m_GUIElementControlDictionary[TGUIElementID.eGridControlDefinedRules] );
        }

        private void RefreshCashFlowRulesDataTable()
        {
            // Rebuilds the defined rules table in the dataset from the current WealthRules list.
            RefreshCashFlowRulesDataTable( WealthConfigDataSet.WealthRules, WealthRules );
        }

        public void DefinedWealthRulesCustomRowCellEdit( DevExpress.XtraGrid.Views.Grid.GridView gridView, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e )
        {
            // The helper chooses a cell editor per row by parameter name, and receives the
            // frequency and asset names. The names can still be null if no asset message has
            // arrived.
            WFFormattingHelper.GridViewCustomRowCellEditForCashFlowRuleParameters( gridView, e, m_Session.Preferences, WealthConfigDataSet.WealthRuleParameterConfig.ParameterNameColumn.ColumnName, m_dataFrequency, m_assetDisplayNames );
        }

        public void RuleParametersCustomRowFilter( DevExpress.XtraGrid.Views.Grid.GridView gridView, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e )
        {
            WFFormattingHelper.GridViewCustomRowFilterForCashFlowRowParameters( gridView, e, m_Session.Preferences, WealthConfigDataSet.WealthRuleParameterConfig.ParameterNameColumn.ColumnName );
        }

        public String RefreshRuleDescription( TCashFlowParameterType parameterTypeChanging = TCashFlowParameterType.Unknown, bool isChanging = false )
        {
            // Describes m_selectedRuleType, the value last set by the property grid callback, not
            // the list box selection.
            return UpdateCashFlowRuleDescriptionString( m_selectedRuleType, parameterTypeChanging, isChanging );
        }

        /// <summary>
        /// Takes a parameter name and raw value and returns the parameter type that was set.
        /// Limit-type parameters get their value parsed to a TCashFlowLimitType first. When an
        /// asset class total funds parameter names a known asset, the matching asset class index is
        /// set too. Exceptions are logged as warnings with their type name and rethrown.
        /// </summary>
        public TCashFlowParameterType SetWealthParameter( string parameterNameString, object value )
        {
            if( TSM.LogHelper.GetLogger().IsDebugEnabled )
            {
                TSM.LogHelper.LogDebug( TSM.LogData.GetLogDataArray( "Entering: WFWealthConfigurationViewController.SetWealthParameter(this = {{{0}}}, \"{1}\", {{{2}}})", this, parameterNameString, value ) );
            }
            try
            {
                TCashFlowParameterType returnVal = TCashFlowParameterType.Unknown;
                TCashFlowParameterType parameterType;
                Utility.StringToCashFlowParameterType( parameterNameString, out parameterType );
				// For the limit type, the overload gets the parsed enum as the value and the raw
				// value alongside. Other parameters pass the raw value in both places.
				if (parameterType == TCashFlowParameterType.AssetClassTotalFundsLimitType)
				{
					TCashFlowLimitType limitType = TCashFlowLimitType.Unspecified;
					Utility.StringToCashFlowLimitType(value.ToString(),out limitType);
					returnVal = SetWealthParameter(parameterNameString, limitType, value);
				}
				else
				{
					returnVal = SetWealthParameter(parameterNameString, value, value);
				}

				// The index is one-based. For example, with names Equity and Bonds, the value
				// Bonds has IndexOf 1 and sets asset class 2. This check requires
				// m_assetDisplayNames to be loaded already.
				if (returnVal == TCashFlowParameterType.AssetClassTotalFunds && m_assetDisplayNames.Contains( value ))
				{
					int index = m_assetDisplayNames.IndexOf(value);
					index = index + 1;

					SetWealthParameter(TCashFlowParameterType.AssetClassTotalFundsAssetClass, index );
				}

                if( TSM.LogHelper.GetLogger().IsDebugEnabled )
                {
                    TSM.LogHelper.LogDebug( TSM.LogData.GetLogDataArray( "Leaving: WFWealthConfigurationViewController.SetWealthParameter(this = {{{0}}}, \"{1}\", {{{2}}}) : {{{3}}}", this, parameterNameString, value, returnVal ) );
                }
                return returnVal;
            }
            catch( Exception e )
            {
                if( TSM.LogHelper.GetLogger().IsWarnEnabled )
                {
                    TSM.LogHelper.LogWarn( TSM.LogData.GetLogDataArray( "{0}: WFWealthConfigurationViewController.SetWealthParameter(this = {{{1}}}, \"{2}\", {{{3}}})", e.GetType().Name, this, parameterNameString, value ) );
                }
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        public void EditExistingRule( int selectedRowIndex )
        {
            // Rule type None with -1 and true loads the parameters of the existing rule at
            // selectedRowIndex, not a fresh rule type.
            UpdateSelectedRuleParametersDataTable( TCashFlowRuleType.None, -1, true, selectedRowIndex );
            // The description is rebuilt after the rule's parameters are loaded, so it reflects
            // the existing rule.
            RefreshRuleDescription( TCashFlowParameterType.Unknown, false );
        }

        /// <summary>
        /// Rescales stored numeric parameters for editing. For the listed types it returns a double
        /// only when isChanging is true and the value is not null or DBNull; otherwise it returns
        /// null. Every other type passes through unchanged.
        /// </summary>
        public object NumericWealthParameterInFormattedDenomination( TCashFlowParameterType type, object value, bool isChanging = false )
        {
            object returnVal = null;
            switch( type )
            {   // update formatting for specific columns 
                case TCashFlowParameterType.ExpenseLowerLimitInflationAdjustedFunds:
                case TCashFlowParameterType.ExpenseLowerLimitPercentageOfAssets:
                case TCashFlowParameterType.ExpenseUpperLimitInflationAdjustedFunds:
                case TCashFlowParameterType.ExpenseUpperLimitPercentageOfAssets:
                case TCashFlowParameterType.IncomeGrowthRate:
                case TCashFlowParameterType.IncomeInitialValueFunds:
                case TCashFlowParameterType.IncomeInitialValuePercentage:
                case TCashFlowParameterType.LumpSumPercentageOfAssets:
                case TCashFlowParameterType.TaxRate:
                    if( value != null && !Convert.IsDBNull( value ) )
                    {
                        double dVal = Convert.ToDouble( value );
                        if( isChanging )
                        {
                            // The display mode depends on the parameter type; modes other than
                            // Percent and eRatio return the double unscaled.
                            TDisplayMode mode = Utility.CashFlowParameterTypeToDisplayMode( type );
                            switch( mode ) 
                            {
                                case TDisplayMode.Percent:
                                    // The preference must hold a boxed bool, or the cast throws.
                                    // Without percent formatting the percent value is kept as
                                    // entered.
                                    if( ((bool)Session.Preferences.GetAppearancePreference( UserPreferences.TAppearancePreferences.UsePercentFormatting )) == true )
                                    {
                                        // With percent formatting on, an entry of 5 becomes 0.05.
                                        dVal /= 100;
                                    }
                                    break;
                                case TDisplayMode.eRatio:
                                    // Ratio values are always divided by 100, so 150 becomes 1.5.
                                    dVal /= 100;
                                    break;
                            }
                            returnVal = dVal;
                        }
                    }
                    break;
                default:
                    returnVal = value;
                    break;
            }
            return returnVal;
        }
        #endregion

        #region Callback delegate methods
        /// <summary>
        /// A successful message replaces the stored names in place and reuses the list. A failed
        /// one keeps the previous names.
        /// </summary>
        void GetAssetNamesCallback( object control, IPortfoliosMessage m )
        {
            if( m.Code == TMessageResponseCode.Success ) // ok completed
            {
                if (m_assetDisplayNames == null)
                {
                    m_assetDisplayNames = new System.Collections.ArrayList();
                }
                else
                {
                    m_assetDisplayNames.Clear();

                }
                foreach( string s in m.AssetDisplayNames )
                {
                    m_assetDisplayNames.Add(s);
                }
            }
        }

        private void GetTimeHorizonForSpinEditDouble( object control, IScenarioVariableMessage m )
        {
            if( m.Code == TMessageResponseCode.Success ) // ok completed
            {
                // The time horizon is kept only when the message carries one. The spin edit and
                // rule dates are updated either way.
                if( m.DoubleValue.HasValue )
                {
                    m_TimeHorizon = m.DoubleValue;
                }
                WFViewController.SpinEditDoubleCallback( control, m, Session.Preferences, TDisplayMode.Decimal );
                // The rule parameter dates are recalculated after the horizon is stored, so they
                // use the new value.
                UpdateStartAndEndDateInRuleParametersDataTable();
            }
        }

        private void GetActiveFrequencyCallback( object control, IScenarioVariableMessage m )
        {
            // A frequency is accepted only when the enum type matches; otherwise the previous
            // m_dataFrequency stays.
            if( m.Successful && m.EnumType == typeof( BelteTroTypes.TFrequency ) )
            {
                m_dataFrequency = (BelteTroTypes.TFrequency)m.EnumIntValue;
            }
        }
 
        private void GetScenarioVariableForCalendarCombo( object control, IScenarioVariableMessage m )
        {
            // The calendar control gets the message whatever its outcome; only the stored start
            // date requires success.
            WFViewController.CalendarComboCallback( control, m );
            if( m.Successful && m.ParameterID == TScenarioParameterID.CashFlowStartDate )
            {
                // A null date leaves the previously stored start date unchanged.
                if( m.DateValue != null )
                {
                    m_simulationStartDate = m.DateValue.Value;
                }
            }
        }

        private void GetScenarioVariableForSelectedRuleTypeListBox( object control, IScenarioVariableMessage m )
        {
            ((Control)control).Tag = new object();
            // Messages that are not rule type enums only refresh the control.
            if( m.ParameterID == TScenarioParameterID.CashFlowRuleType && m.EnumType == typeof( BelteTroTypes.TCashFlowRuleType ) )
            {
                BelteTroTypes.TCashFlowRuleType type = BelteTroTypes.TCashFlowRuleType.None;
                type = (BelteTroTypes.TCashFlowRuleType)m.EnumIntValue;
                // For None the selection is cleared and the list stops allowing selection.
                // Otherwise the item is found by the rule type's string form, which must match the
                // item text.
                if( type != TCashFlowRuleType.None )
                {
                    string str = Utility.CashFlowRuleTypeToString( type );
                    int idx = ((DevExpress.XtraEditors.ListBoxControl)control).FindItem( str );
                    ((DevExpress.XtraEditors.ListBoxControl)control).SetSelected( idx, true );
                }
                else
                {
                    ((DevExpress.XtraEditors.ListBoxControl)control).SelectedIndex = -1;
                    ((DevExpress.XtraEditors.ListBoxControl)control).SelectionMode = SelectionMode.None;
                }
            }
            ((Control)control).Refresh();
            ((Control)control).Tag = null;
        }

        private void GetScenarioVariableForSelectedRuleTypeGrid( object control, IScenarioVariableMessage m )
        {
            ((Control)control).Tag = new object();
            if( m.ParameterID == TScenarioParameterID.CashFlowRuleType && m.EnumType == typeof( BelteTroTypes.TCashFlowRuleType ) )
            {
                // The selected rule type is stored even when it is None, so the description then
                // uses None.
                m_selectedRuleType = (BelteTroTypes.TCashFlowRuleType)m.EnumIntValue;
                if( m.EnumIntValue == (int)BelteTroTypes.TCashFlowRuleType.None )
                {
                    ((Control)control).Visible = false;
                }
                else
                {
                    // The parameter table is rebuilt for the new rule type before the view
                    // refreshes and the grid is shown.
                    UpdateSelectedRuleParametersDataTable( (BelteTroTypes.TCashFlowRuleType)m.EnumIntValue );
                    (control as DevExpress.XtraGrid.GridControl).MainView.RefreshData();
                    ((Control)control).Visible = true;
                }
            }
            ((Control)control).Refresh();
            ((Control)control).Tag = null;
        }

        private void GetScenarioVariableForAddRuleButton( object control, IScenarioVariableMessage m )
        {
            ((Control)control).Tag = new object();
            if( m.ParameterID == TScenarioParameterID.CashFlowRuleType && m.EnumType == typeof( BelteTroTypes.TCashFlowRuleType ) )
            {
                // The control is enabled only while a rule type other than None is selected.
                if( m.EnumIntValue == (int)BelteTroTypes.TCashFlowRuleType.None )
                {
                    ((Control)control).Enabled = false;
                }
                else
                {
                    ((Control)control).Enabled = true;
                }
            }
            ((Control)control).Tag = null;
        }

        private void GetScenarioVariableForDefinedRules( object control, IScenarioVariableMessage m )
        {
            ((Control)control).Tag = new object();
            // The rules are replaced from the message's string without a success check, and the
            // table is then rebuilt from them.
            if( m.ParameterID == TScenarioParameterID.CashFlowRules )
            {
                WealthRules = DeserializeCashFlowRules( m.StringValue );
                RefreshCashFlowRulesDataTable();
            }
            ((Control)control).Tag = null;
        }

        private void GetScenarioVariableForLabel( object control, IScenarioVariableMessage m )
        {
            ((Control)control).Tag = new object();
            // The label describes the rule type in the message itself, not the stored
            // m_selectedRuleType.
            if( m.ParameterID == TScenarioParameterID.CashFlowRuleType && m.EnumType == typeof( BelteTroTypes.TCashFlowRuleType ) )
            {
                (control as DevExpress.XtraEditors.LabelControl).Text = UpdateCashFlowRuleDescriptionString( (BelteTroTypes.TCashFlowRuleType)m.EnumIntValue );
            }
            ((Control)control).Tag = null;

        }
        #endregion
    }
}
