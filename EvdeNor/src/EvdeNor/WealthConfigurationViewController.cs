/*
 * Edits a list of cash flow rules and keeps a serialized copy of them in the session's scenario. A
 * keyed parameter table in the data set holds the fields of one rule at a time.
 * UpdateSelectedRuleParametersDataTable fills it with defaults or with an existing rule's values,
 * and the SetWealthParameter overloads change single rows. AddRule reads the rows back into a new
 * object of the selected subtype, and UpdateCashFlowRuleDescriptionString turns the same rows into
 * a sentence. AddRule, DeleteRule and the file load and save methods serialize the rules with
 * XmlSerializer and hand the XML to SetScenarioVariable under CashFlowRules. The time horizon and
 * simulation start date are protected fields that this class only reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using log4net;

using EvdeNor.Datasets;

using BelteTroTypes;
using WPA30Session;
using SoldaNor;

namespace EvdeNor
{
    /// <summary>
    /// Holds the rules being edited and a parameter table for the selected rule. Every change to
    /// the rules is serialized back into the scenario.
    /// </summary>
    public class WealthConfigurationViewController : ViewController
    {
        /// <summary>
        /// Used only for the debug entry traces. Each trace is guarded by IsDebugEnabled, so the
        /// argument array and format call are skipped when debug logging is off.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(WealthConfigurationViewController));

        #region Private Variables
        /// <summary>
        /// Holds the WealthRules grid table, the CashRuleTypes list and the
        /// WealthRuleParameterConfig parameter table. It is read only through the
        /// WealthConfigDataSet property, which creates it on demand.
        /// </summary>
        private WealthConfigurationDataSet m_wealthConfigurationDataSet;
        /// <summary>
        /// The rules being edited. Its Items array is what SerializeCashFlowRules writes. AddRule
        /// and DeleteRule never change that array in place; they assign a newly built array.
        /// </summary>
        private CashFlowRules m_cashFlowRules;
        #endregion

        #region Protected/Internal Read/Write Properties
        /// <summary>
        /// Returned by DefaultCashFlowRuleDescription. UpdateCashFlowRuleDescriptionString falls
        /// back to it for rule types it does not describe, and its first character is upper-cased
        /// there.
        /// </summary>
        private string m_cashFlowRuleNoneDescription = "Please select a rule.";
        /// <summary>
        /// Holds the last sentence built by UpdateCashFlowRuleDescriptionString. AddRule stores
        /// whatever this field holds as the new rule's Description, so the text should be rebuilt
        /// after the parameters change and before AddRule runs.
        /// </summary>
        protected string m_cashFlowRuleDescription;
        /// <summary>
        /// Chooses which subtype AddRule builds. None makes AddRule skip building a rule and only
        /// write the current rules to the scenario. UpdateSelectedRuleParametersDataTable sets it
        /// when an existing grid row is opened for editing.
        /// </summary>
        protected TCashFlowRuleType m_selectedRuleType;
        protected int m_selectedRuleID;
        protected TFrequency m_dataFrequency;
        /// <summary>
        /// Start date given to new rules by UpdateSelectedRuleParametersDataTable. Their end date
        /// is derived from it and m_TimeHorizon.
        /// </summary>
        protected DateTime m_simulationStartDate;
        /// <summary>
        /// Horizon in years. Null means a new rule ends on its own start date. It is read by both
        /// methods that compute default end dates.
        /// </summary>
        protected Nullable<double> m_TimeHorizon = null;
        #endregion

        #region Constructor
        /// <summary>
        /// The data set and rule collection are created on first use through their properties, so
        /// the constructor only passes the session to the base class.
        /// </summary>
        public WealthConfigurationViewController(Session session)
            : base(session)
        {
        }
        #endregion

        #region Initialization Methods
        /// <summary>
        /// The null check lets every property read share one data set instead of creating a fresh
        /// one each time.
        /// </summary>
        private void InitializeWealthConfigurationDataSet()
        {
            if (m_wealthConfigurationDataSet == null)
            {
                m_wealthConfigurationDataSet = new WealthConfigurationDataSet();
            }
        }

        /// <summary>
        /// Rebuilds the rule type list from the enum. The rows are cleared first, so calling this
        /// again does not duplicate entries. BeginInit and EndInit bracket the batch of row
        /// additions.
        /// </summary>
        protected void InitializeRuleTypeListBox()
        {
            WealthConfigDataSet.CashRuleTypes.BeginInit();
            WealthConfigDataSet.CashRuleTypes.Rows.Clear();
            string ruleTypeXMLString = "";
            // Every rule type except None is listed, in enum order, as its display string.
            foreach (TCashFlowRuleType type in Enum.GetValues(typeof(TCashFlowRuleType)))
            {
                if (type != TCashFlowRuleType.None)
                {
                    ruleTypeXMLString = Utility.CashFlowRuleTypeToString(type);
                    WealthConfigDataSet.CashRuleTypes.Rows.Add(ruleTypeXMLString);
                }
            }
            WealthConfigDataSet.CashRuleTypes.EndInit();
        }

        /// <summary>
        /// Creates the collection only when none is held, so the same instance is returned by every
        /// WealthRules read until it is replaced.
        /// </summary>
        private void InitializeCashFlowRules()
        {
            if (m_cashFlowRules == null)
            {
                m_cashFlowRules = new CashFlowRules();
            }
        }

        #endregion

        #region Setter/Getter Methods

        #region Parameter Accessors

        /// <summary>
        /// When no row exists for this parameter type, nothing is set.
        /// </summary>
        protected void SetWealthParameter(TCashFlowParameterType type, object value)
        {
            // Rows.Find searches the table's primary key, which is the parameter name, so the enum
            // is first turned into its name string. This overload changes only Value.
            // ValueDisplayText keeps its old text, and AcceptChanges is not called, unlike in the
            // other two overloads.
            WealthConfigurationDataSet.WealthRuleParameterConfigRow row = WealthConfigDataSet.WealthRuleParameterConfig.Rows.Find(Utility.CashFlowParameterTypeToString(type)) as
                WealthConfigurationDataSet.WealthRuleParameterConfigRow;
            if (row != null)
            {
                row.Value = value;
            }
        }

        /// <summary>
        /// The parameter is looked up by its name. The method returns the parsed parameter type, or
        /// RuleID when no row has that name.
        /// </summary>
        protected TCashFlowParameterType SetWealthParameter(string parameterTypeString, object value, object valueDisplayText)
        {
            // RuleID is also the result when no row matches the name. A result of RuleID therefore
            // means either that the RuleID row was set or that nothing was set.
            TCashFlowParameterType type = TCashFlowParameterType.RuleID;
            WealthConfigurationDataSet.WealthRuleParameterConfigRow row = WealthConfigDataSet.WealthRuleParameterConfig.Rows.Find(parameterTypeString) as
                WealthConfigurationDataSet.WealthRuleParameterConfigRow;
            if (row != null)
            {
                row.Value = value;
                row.ValueDisplayText = valueDisplayText;
                // AcceptChanges commits the edit, so the row carries no pending change state.
                row.Table.AcceptChanges();
                // The type is parsed from the name the caller passed in. Because the row was found
                // under that same name, the parse is of a name that exists in the table.
                Utility.StringToCashFlowParameterType(parameterTypeString, out type);
            }
            return type;
        }

        /// <summary>
        /// RowHandle indexes the table rows directly, so a handle outside the table throws instead
        /// of being ignored.
        /// </summary>
        protected TCashFlowParameterType SetWealthParameter(int RowHandle, object value, object valueDisplayText)
        {
            TCashFlowParameterType type = TCashFlowParameterType.RuleID;
            // RowHandle is a position in the table, and rows sit in the order
            // UpdateSelectedRuleParametersDataTable added them. When editing, 0 is RuleID, 1
            // StartDate, 2 EndDate, 3 Direction, 4 Periodicity and 5 Weight. For a new rule there
            // is no RuleID row, so 0 is StartDate and Weight is 4.
            WealthConfigurationDataSet.WealthRuleParameterConfigRow row = WealthConfigDataSet.WealthRuleParameterConfig.Rows[RowHandle] as
                WealthConfigurationDataSet.WealthRuleParameterConfigRow;
            if (row != null)
            {
                row.Value = value;
                row.ValueDisplayText = valueDisplayText;
                row.Table.AcceptChanges();
                // The type is parsed from the row's own ParameterName column, so the result names
                // the row that was actually changed, whatever position it held.
                Utility.StringToCashFlowParameterType(row[WealthConfigDataSet.WealthRuleParameterConfig.ParameterNameColumn.ColumnName].ToString(), out type);
            }
            return type;
        }

        /// <summary>
        /// Only the scenario variable is written. m_TimeHorizon, which the default end dates use,
        /// is not changed by this call.
        /// </summary>
        public void SetInvestmentHorizon(TGUIElementID callbackID, double value)
        {
            // Debug Enter
            if (Log.IsDebugEnabled)
                Log.DebugFormat("Entering: WealthConfigurationViewController.SetInvestmentHorizon(this = {{{0}}}, {{{1}}}, {2})", new object[] { this, callbackID, value });

            SetScenarioVariable(TScenarioParameterID.TimeHorizon, callbackID, value);
        }

        /// <summary>
        /// Only the scenario variable is written. m_simulationStartDate, which new rules start
        /// from, is not changed by this call.
        /// </summary>
        public void SetEffectiveStartDate(TGUIElementID callbackID, DateTime startDate)
        {
            // Debug Enter
            if (Log.IsDebugEnabled)
                Log.DebugFormat("Entering: WealthConfigurationViewController.SetEffectiveStartDate(this = {{{0}}}, {{{1}}}, {{{2}}})", new object[] { this, callbackID, startDate });

            SetScenarioVariable(TScenarioParameterID.CashFlowStartDate, callbackID, startDate);
        }

        /// <summary>
        /// Only the scenario variable is written. m_selectedRuleType, which AddRule uses to pick
        /// the subtype to build, is not changed by this call.
        /// </summary>
        public void SetSelectedCashFlowRuleType(TGUIElementID callbackID, object selectedRuleValue)
        {
            // Debug Enter
            if (Log.IsDebugEnabled)
                Log.DebugFormat("Entering: WealthConfigurationViewController.SetSelectedCashFlowRuleType(this = {{{0}}}, {{{1}}}, {{{2}}})", new object[] { this, callbackID, selectedRuleValue });

            TCashFlowRuleType type = TCashFlowRuleType.None;
            if (selectedRuleValue != null)
            {
                // A null value or a string that cannot be parsed selects None.
                if (!Utility.StringToCashFlowRuleType(selectedRuleValue.ToString(), out type))
                {
                    type = TCashFlowRuleType.None;
                }
            }
            // The rule type is stored in the scenario as its integer value.
            SetScenarioVariable(TScenarioParameterID.CashFlowRuleType, callbackID, typeof(TCashFlowRuleType), (int)type);
        }

        /// <summary>
        /// Builds a rule from the parameter table for m_selectedRuleType. When isUpdate finds the
        /// rule named by the RuleID row, that rule is replaced at its position. Otherwise the rule
        /// is appended with a new ID. Every value is read back through GetWealthParameter, so the
        /// table must already hold the rows for the selected type, as
        /// UpdateSelectedRuleParametersDataTable builds them. The scenario's CashFlowRules variable
        /// is written at the end in every case.
        /// </summary>
        public void AddRule(TGUIElementID callbackID, bool isUpdate = false)
        {
            // Debug Enter
            if (Log.IsDebugEnabled)
                Log.DebugFormat("Entering: WealthConfigurationViewController.AddRule(this = {{{0}}}, {{{1}}}, {2})", new object[] { this, callbackID, isUpdate });

            // Create a new rule
            if (m_selectedRuleType != TCashFlowRuleType.None)
            {
                // Items can be null when no rules have been stored yet. That case starts from an
                // empty list, so the first rule gets ID 1.
                CashFlowRuleType[] existingRules = WealthRules.Items;
                ArrayList ruleList = null;
                if (existingRules == null)
                {
                    ruleList = new ArrayList();
                }
                else
                {
                    // Edits go into a copy. Items keeps its old array until the rebuilt array is
                    // assigned at the end, so a throw in the switch below leaves the stored rules
                    // as they were.
                    ruleList = new ArrayList(existingRules);
                }

                CashFlowRuleType newRule = null;
                int ruleIndexIfFound = -1;
                if (isUpdate)
                {
                    // The RuleID parameter row exists only when the table was filled for an
                    // existing rule. Without that row the update falls through and the rule is
                    // added as a new one.
                    object propertyObj = GetWealthParameter(TCashFlowParameterType.RuleID);
                    if (propertyObj != null)
                    {
                        // This assumes the RuleID row holds a boxed int, which is how
                        // UpdateSelectedRuleParametersDataTable adds it. A value of any other
                        // boxed type makes this cast throw.
                        int ruleIDToUpdate = (int)propertyObj;
                        for (int i = 0; i < ruleList.Count; i++)
                        {
                            CashFlowRuleType tryRule = ruleList[i] as CashFlowRuleType;
                            if (tryRule.ID == ruleIDToUpdate)
                            {
                                newRule = tryRule;
                                ruleIndexIfFound = i;
                                break;
                            }
                        }
                    }
                }
                if (newRule == null)
                {
                    newRule = new CashFlowRuleType();
                    // A new rule gets an ID one higher than the largest existing ID. An empty list
                    // gives ID 1, and rules with IDs 3 and 7 give 8. If the rule holding the
                    // maximum is deleted, its ID can be handed out again.
                    newRule.ID = GetLargestRuleID(ruleList) + 1;
                }

                // A missing row makes GetWealthParameter return null. Convert turns null into
                // DateTime.MinValue for dates and 0 for numbers, so a table built for a different
                // rule type gives zeroed fields rather than an error.
                newRule.StartDate = Convert.ToDateTime(GetWealthParameter(TCashFlowParameterType.StartDate));
                newRule.EndDate = Convert.ToDateTime(GetWealthParameter(TCashFlowParameterType.EndDate));
                string directionType = GetWealthParameterAsFormattedString(TCashFlowParameterType.Direction);
                CashFlowDirectionType directionParameter = CashFlowDirectionType.Outflow;
                // The out argument must be assigned by the helper, as C# requires, so the Outflow
                // value set just above is replaced. The stored direction depends only on how the
                // helper reads the string.
                Utility.XMLEnumStringToCashFlowDirectionType(directionType, out directionParameter);
                newRule.CashFlowDirection = directionParameter;
                string periodicityType = GetWealthParameterAsFormattedString(TCashFlowParameterType.Periodicity);
                CashFlowPeriodicityType periodicity = CashFlowPeriodicityType.Monthly;
                Utility.XMLEnumStringToCashFlowPeriodicityType(periodicityType, out periodicity);
                newRule.CashFlowPeriodicity = periodicity;
                newRule.Weight = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Weight));
                newRule.Description = GetWealthParameterAsFormattedString(TCashFlowParameterType.Description);
                newRule.Description = m_cashFlowRuleDescription;
                newRule.Note = GetWealthParameterAsFormattedString(TCashFlowParameterType.Note);

                // newRule only carries the common fields. The switch below builds a fresh instance
                // of the selected subtype, copies those fields into it, and stores that instance.
                // An update therefore replaces the stored object, and may change its rule type
                // while keeping its ID.
                CashFlowRuleType rule = newRule;

                // Each case creates its own subtype, copies the common fields from newRule through
                // the matching CopyCashFlowRuleCommonParameters overload, and then reads only the
                // parameters that subtype has.
                switch (m_selectedRuleType)
                {
                    case TCashFlowRuleType.FixedNominalDollar:
                        FixedNominalDollarType nominalDollarType = new FixedNominalDollarType();
                        CopyCashFlowRuleCommonParameters(newRule, ref nominalDollarType);
                        nominalDollarType.Amount = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Amount));
                        rule = nominalDollarType;
                        break;
                    case TCashFlowRuleType.FixedRealDollar:
                        FixedRealDollarType realDollarType = new FixedRealDollarType();
                        CopyCashFlowRuleCommonParameters(newRule, ref realDollarType);
                        realDollarType.Amount = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Amount));
                        realDollarType.InflationRate = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.InflationRate));
                        rule = realDollarType;
                        break;
                    case TCashFlowRuleType.ConstantGrowthNominalDollar:
                        ConstantGrowthNominalDollarType constantGrowthNominalType = new ConstantGrowthNominalDollarType();
                        CopyCashFlowRuleCommonParameters(newRule, ref constantGrowthNominalType);
                        constantGrowthNominalType.GrowthRate = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Growth));
                        constantGrowthNominalType.InitialAmount = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.InitialAmount));
                        rule = constantGrowthNominalType;
                        break;
                    case TCashFlowRuleType.ConstantGrowthRealDollar:
                        ConstantGrowthRealDollarType constantGrowthRealType = new ConstantGrowthRealDollarType();
                        CopyCashFlowRuleCommonParameters(newRule, ref constantGrowthRealType);
                        constantGrowthRealType.GrowthRate = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Growth));
                        constantGrowthRealType.InitialAmount = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.InitialAmount));
                        constantGrowthRealType.InflationRate = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.InflationRate));
                        rule = constantGrowthRealType;
                        break;
                    case TCashFlowRuleType.ConstantIndexSurplus:
                        ConstantIndexSurplusType indexSurplusNominalType = new ConstantIndexSurplusType();
                        CopyCashFlowRuleCommonParameters(newRule, ref indexSurplusNominalType);
                        // The Asset row holds the index number, which defaults to 1 for new rules.
                        // AssetName, read next, starts as an empty string.
                        indexSurplusNominalType.Index = Convert.ToInt32(GetWealthParameter(TCashFlowParameterType.Asset));
                        indexSurplusNominalType.IndexName = GetWealthParameterAsFormattedString(TCashFlowParameterType.AssetName);
                        indexSurplusNominalType.InitialAmount = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.InitialAmount));
                        // The directionType variable is reused to hold the limit text. New rules
                        // store the name of CashFlowRuleLimitType.None, and edited rules store the
                        // enum value itself. The default formatting branch turns either into its
                        // member name before it is parsed.
                        directionType = GetWealthParameterAsFormattedString(TCashFlowParameterType.Limit).ToString();
                        CashFlowRuleLimitType limitType = CashFlowRuleLimitType.None;
                        Utility.XMLEnumStringToCashFlowLimitType(directionType, out limitType);
                        indexSurplusNominalType.LimitType = limitType;
                        // The table stores limits as plain fractions, 0.05 by default. The 1 minus
                        // and 1 plus shift happens only when the description text is formatted, so
                        // these fields receive the raw fractions.
                        indexSurplusNominalType.PreviousPeriodMax = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.UpsideLimit));
                        indexSurplusNominalType.PreviousPeriodMin = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.DownsideLimit));
                        rule = indexSurplusNominalType;
                        break;
                    case TCashFlowRuleType.ConstantIndexSurplusPercentage:
                        ConstantIndexSurplusPercentageType indexSurplusPercentNominalType = new ConstantIndexSurplusPercentageType();
                        CopyCashFlowRuleCommonParameters(newRule, ref indexSurplusPercentNominalType);
                        indexSurplusPercentNominalType.Index = Convert.ToInt32(GetWealthParameter(TCashFlowParameterType.Asset));
                        indexSurplusPercentNominalType.IndexName = GetWealthParameterAsFormattedString(TCashFlowParameterType.AssetName);
                        indexSurplusPercentNominalType.InitialAmount = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.InitialAmount));
                        indexSurplusPercentNominalType.Surplus = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Surplus));
                        directionType = GetWealthParameterAsFormattedString(TCashFlowParameterType.Limit).ToString();
                        limitType = CashFlowRuleLimitType.None;
                        Utility.XMLEnumStringToCashFlowLimitType(directionType, out limitType);
                        indexSurplusPercentNominalType.LimitType = limitType;
                        indexSurplusPercentNominalType.PreviousPeriodMax = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.UpsideLimit));
                        indexSurplusPercentNominalType.PreviousPeriodMin = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.DownsideLimit));
                        rule = indexSurplusPercentNominalType;
                        break;
                    case TCashFlowRuleType.PercentOfPortfolioValue:
                        PercentOfPortfolioValueType percentOfPortfolioValue = new PercentOfPortfolioValueType();
                        CopyCashFlowRuleCommonParameters(newRule, ref percentOfPortfolioValue);
                        percentOfPortfolioValue.Rate = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Rate));
                        directionType = GetWealthParameterAsFormattedString(TCashFlowParameterType.Limit).ToString();
                        limitType = CashFlowRuleLimitType.None;
                        Utility.XMLEnumStringToCashFlowLimitType(directionType, out limitType);
                        percentOfPortfolioValue.LimitType = limitType;
                        percentOfPortfolioValue.PreviousPeriodMax = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.UpsideLimit));
                        percentOfPortfolioValue.PreviousPeriodMin = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.DownsideLimit));
                        rule = percentOfPortfolioValue;
                        break;
                    case TCashFlowRuleType.SmoothedPercentOfPortfolioValue:
                        SmoothedPercentOfPortfolioValueType smoothedPercentageOfPortfolioValue = new SmoothedPercentOfPortfolioValueType();
                        CopyCashFlowRuleCommonParameters(newRule, ref smoothedPercentageOfPortfolioValue);
                        smoothedPercentageOfPortfolioValue.Rate = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.Rate));
                        // SmoothedWindow counts periods of SmoothedPeriodicity. New rules default
                        // to 4 monthly periods.
                        smoothedPercentageOfPortfolioValue.SmoothedWindow = Convert.ToInt32(GetWealthParameter(TCashFlowParameterType.SmoothingWindow));
                        periodicityType = GetWealthParameterAsFormattedString(TCashFlowParameterType.SmoothingWindowPeriodicity);
                        CashFlowPeriodicityType smoothingPeriodicity = CashFlowPeriodicityType.Monthly;
                        Utility.XMLEnumStringToCashFlowPeriodicityType(periodicityType, out smoothingPeriodicity);
                        smoothedPercentageOfPortfolioValue.SmoothedPeriodicity = smoothingPeriodicity;
                        directionType = GetWealthParameterAsFormattedString(TCashFlowParameterType.Limit).ToString();
                        limitType = CashFlowRuleLimitType.None;
                        Utility.XMLEnumStringToCashFlowLimitType(directionType, out limitType);
                        smoothedPercentageOfPortfolioValue.LimitType = limitType;
                        smoothedPercentageOfPortfolioValue.PreviousPeriodMax = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.UpsideLimit));
                        smoothedPercentageOfPortfolioValue.PreviousPeriodMin = Convert.ToDouble(GetWealthParameter(TCashFlowParameterType.DownsideLimit));
                        rule = smoothedPercentageOfPortfolioValue;
                        break;
                    default:
                        // Any rule type without a case here throws, including a value added to the
                        // enum later. The list box never offers None.
                        throw new NotSupportedException();
                }

                // An update overwrites the rule in place, so its position in the list and in the
                // grid stays the same. In every other case the rule is appended.
                if (ruleIndexIfFound != -1 && ruleIndexIfFound < ruleList.Count)
                {
                    // Only the list slot changes. The object that used to sit there is dropped,
                    // because the switch built a fresh instance rather than editing it.
                    ruleList[ruleIndexIfFound] = rule;
                }
                else
                {
                    ruleList.Add(rule);
                }
                // Items is a typed CashFlowRuleType array, so the untyped ArrayList is copied into
                // a new array of exactly the right length.
                CashFlowRuleType[] newRuleCollection = new CashFlowRuleType[ruleList.Count];
                // The copy keeps list order, so appended rules come last and replaced rules keep
                // their slot.
                ruleList.CopyTo(newRuleCollection);
                // Assigning the new array is what makes the change visible to
                // SerializeCashFlowRules, which runs next.
                WealthRules.Items = newRuleCollection;
            }

            // The scenario gets the serialized rules even when no rule type is selected, so the
            // stored XML always matches WealthRules.
            SetScenarioVariable(TScenarioParameterID.CashFlowRules, callbackID, SerializeCashFlowRules());
        }

        /// <summary>
        /// Turns selected grid row handles into rule IDs and rebuilds Items without those IDs. If
        /// grid row 1 shows ID 2 and Items holds IDs 1, 2 and 3, then selectedRows {1, 1} collects
        /// ID 2 twice and leaves rules 1 and 3. An empty selection removes nothing, but the
        /// unchanged rules are still written to the scenario when Items is not null.
        /// </summary>
        public void DeleteRule(TGUIElementID callbackID, int[] selectedRows)
        {
            // Debug Enter
            if (Log.IsDebugEnabled)
                Log.DebugFormat("Entering: WealthConfigurationViewController.DeleteRule(this = {{{0}}}, {{{1}}}, {{{2}}})", new object[] { this, callbackID, selectedRows });

            int ruleID = -1;
            ArrayList ruleIDsToRemove = new ArrayList();
            // Find the rule(s) with the given ID(s)
            foreach (int rHandle in selectedRows)
            {
                // A row handle past the end of the grid table is skipped. Rules are removed by the
                // ID read from the grid row, not by position, so several selected rows and
                // repeated handles are both handled correctly.
                if (rHandle < WealthConfigDataSet.WealthRules.Rows.Count)
                {
                    // The ID is read from the grid table, not from Items, so this relies on the
                    // grid showing the IDs that Items holds.
                    object objID = WealthConfigDataSet.WealthRules.Rows[rHandle][WealthConfigDataSet.WealthRules.IDColumn.ColumnName];
                    if (objID != null)
                    {
                        ruleID = Convert.ToInt32(objID);
                        ruleIDsToRemove.Add(ruleID);
                    }
                }
            }


            // With no rules there is nothing to remove, and the scenario is not written.
            if (WealthRules.Items != null)
            {
                // A rule is dropped only when its ID was collected above. Rules that share a
                // removed ID are all dropped together.
                ArrayList ruleArrayList = new ArrayList();
                foreach (object rule in WealthRules.Items)
                {
                    // A rule is kept unless its ID appears in the list of IDs to remove. The
                    // original order of the kept rules is preserved.
                    if (!ruleIDsToRemove.Contains((rule as CashFlowRuleType).ID))
                    {
                        ruleArrayList.Add(rule);
                    }
                }

                // Update the items in the rules array
                CashFlowRuleType[] updatedRules = new CashFlowRuleType[ruleArrayList.Count];
                ruleArrayList.CopyTo(updatedRules);
                // As in AddRule, a new array is assigned rather than the old one being shrunk.
                WealthRules.Items = updatedRules;

                SetScenarioVariable(TScenarioParameterID.CashFlowRules, callbackID, SerializeCashFlowRules());
            }
        }

        #endregion

        #region Rule Parameter Methods

        #region UI Methods
        /// <summary>
        /// Resets the StartDate and EndDate rows to the last day of the current month, by the local
        /// clock, and that date plus the horizon. Only rows that already exist are changed. Missing
        /// rows are not added, and ValueDisplayText is left as it was. New rules built by
        /// UpdateSelectedRuleParametersDataTable start at m_simulationStartDate instead.
        /// </summary>
        protected void UpdateStartAndEndDateInRuleParametersDataTable()
        {
            DateTime today = DateTime.Now;
            // This is the last day of the current month. On March 14, the first of the month is
            // March 1, adding a month gives April 1, and taking away a day gives March 31.
            DateTime startDate = new DateTime(today.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
            DateTime endDate = startDate;
            if (m_TimeHorizon.HasValue)
            {
                // The horizon is in years and is turned into whole months, rounded down. A horizon
                // of 2.6 years gives 31 months.
                endDate = startDate.AddMonths(Convert.ToInt32(Math.Floor(m_TimeHorizon.Value * 12)));
            }

            // Each row is compared with both names, so one pass updates both dates wherever they
            // sit in the table.
            foreach (WealthConfigurationDataSet.WealthRuleParameterConfigRow row in WealthConfigDataSet.WealthRuleParameterConfig.Rows)
            {
                if (row.ParameterName.CompareTo(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.StartDate)) == 0)
                {
                    row.Value = startDate;
                }
                if (row.ParameterName.CompareTo(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.EndDate)) == 0)
                {
                    row.Value = endDate;
                }
            }
        }

        /// <summary>
        /// Dumps the rule parameters data table and replaces with default data passed in or values from the selected rule
        /// </summary>
        protected void UpdateSelectedRuleParametersDataTable(TCashFlowRuleType ruleType, int ruleID = -1, bool isEditingExistingRule = false,
            int selectedRowIndex = -1)
        {
            // Rows are added in a fixed order: RuleID when editing, then StartDate, EndDate,
            // Direction, Periodicity and Weight, then the type-specific rows. The positional
            // SetWealthParameter overload depends on this order. Each row holds a name, a value
            // and a display text. Most values are stored twice, as value and as display text.
            WealthConfigDataSet.WealthRuleParameterConfig.BeginInit();
            // The table is cleared and rebuilt, so only the parameters of the current rule type
            // remain. Rows are later looked up by parameter name through Rows.Find, which needs
            // that name to be the primary key.
            WealthConfigDataSet.WealthRuleParameterConfig.Rows.Clear();
            CashFlowRuleType rule = null;

            // The selected grid row index is also used to index WealthRules.Items, so this relies
            // on the grid rows being in the same order as Items.
            if (isEditingExistingRule && selectedRowIndex < WealthConfigDataSet.WealthRules.Count)
            {
                rule = WealthRules.Items[selectedRowIndex];
                // When an existing row is edited, the type comes from the grid's CashFlowRuleType
                // column. The ruleType argument then matters only for new rules.
                ruleType = (TCashFlowRuleType)WealthConfigDataSet.WealthRules[selectedRowIndex].CashFlowRuleType;
                // Setting this field makes a later AddRule with isUpdate rebuild the edited rule
                // as the same subtype. For a new rule the field is left as the caller set it.
                m_selectedRuleType = (TCashFlowRuleType)WealthConfigDataSet.WealthRules[selectedRowIndex].CashFlowRuleType;
            }


            //
            // Rule All Parameters
            //
            if (isEditingExistingRule)
            {
                // The RuleID row is added only when editing. AddRule uses it to tell an update
                // from a new rule.
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.RuleID),
                    rule.ID, rule.ID);
            }

            // New rules start at the simulation start date. Their end date is that start date plus
            // the time horizon, or the start date itself when there is no horizon.
            DateTime startDate = m_simulationStartDate;

            if (isEditingExistingRule)
            {
                // An edited rule keeps its stored dates. Only new rules take the simulation start
                // date and the horizon-based end date.
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.StartDate),
                    rule.StartDate, rule.StartDate);
            }
            else
            {
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.StartDate),
                    startDate, startDate);
            }

            if (isEditingExistingRule)
            {
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.EndDate),
                    rule.EndDate, rule.EndDate);
            }
            else
            {
                DateTime endDate = startDate;
                if (m_TimeHorizon.HasValue)
                {
                    // The same month arithmetic as in
                    // UpdateStartAndEndDateInRuleParametersDataTable, applied to the simulation
                    // start. A 10-year horizon adds 120 months. With no horizon the end equals the
                    // start.
                    endDate = startDate.AddMonths(Convert.ToInt32(Math.Floor(m_TimeHorizon.Value * 12)));
                }
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.EndDate),
                    endDate, endDate);
            }

            if (isEditingExistingRule)
            {
                // The value is the rule's enum, and the display text is its name. AddRule formats
                // the value back to that name and parses it with
                // XMLEnumStringToCashFlowDirectionType.
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Direction),
                    rule.CashFlowDirection, rule.CashFlowDirection.ToString());
            }
            else
            {
                // New rules default to an inflow (a contribution), monthly periodicity and a weight of 1.0.
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Direction),
                    TCashFlowDirectionType.Contribution.ToString(), TCashFlowDirectionType.Contribution.ToString());
            }

            if (isEditingExistingRule)
            {
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Periodicity),
                    rule.CashFlowPeriodicity, rule.CashFlowPeriodicity.ToString());
            }
            else
            {
                // The default periodicity is written as the name of TFrequency.Monthly. AddRule
                // parses that name into CashFlowPeriodicityType, so the parse depends on the two
                // enums sharing that member name.
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Periodicity),
                    TFrequency.Monthly.ToString(), TFrequency.Monthly.ToString());
            }

            if (isEditingExistingRule)
            {
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Weight),
                    rule.Weight, rule.Weight);
            }
            else
            {
                WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Weight),
                    1.0, 1.0);
            }


            // Rule types with no case here get only the common rows.
            switch (ruleType)
            {
                case TCashFlowRuleType.FixedNominalDollar:
                    //
                    // Fixed nominal dollar rule parameters
                    //
                    FixedNominalDollarType nominalDollarRule = rule as FixedNominalDollarType;
                    if (isEditingExistingRule)
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Amount),
                            nominalDollarRule.Amount, nominalDollarRule.Amount);
                    }
                    else
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Amount),
                            100000, 100000);
                    }
                    break;
                case TCashFlowRuleType.FixedRealDollar:
                    //
                    // Fixed real dollar rule parameters
                    //
                    FixedRealDollarType realDollarRule = rule as FixedRealDollarType;
                    if (isEditingExistingRule)
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Amount),
                            realDollarRule.Amount, realDollarRule.Amount);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InflationRate),
                            realDollarRule.InflationRate, realDollarRule.InflationRate);
                    }
                    else
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Amount),
                            100000, 100000);
                        // Rates are stored as fractions, so 0.035 is 3.5 percent before display
                        // formatting.
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InflationRate),
                            0.035, 0.035);
                    }
                    break;
                case TCashFlowRuleType.ConstantGrowthNominalDollar:
                    //
                    // Constant growth nominal dollar rule parameters
                    //
                    ConstantGrowthNominalDollarType nominalConstantGrowthRule = rule as ConstantGrowthNominalDollarType;
                    if (isEditingExistingRule)
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            nominalConstantGrowthRule.InitialAmount, nominalConstantGrowthRule.InitialAmount);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Growth),
                            nominalConstantGrowthRule.GrowthRate, nominalConstantGrowthRule.GrowthRate);
                    }
                    else
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            100000, 100000);
                        // The default growth rate is the fraction 0.05, formatted for display by
                        // the Growth parameter's display mode.
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Growth),
                            0.05, 0.05);
                    }
                    break;
                case TCashFlowRuleType.ConstantGrowthRealDollar:
                    //
                    // Constant growth real dollar rule parameters
                    //
                    ConstantGrowthRealDollarType realConstantGrowthRule = rule as ConstantGrowthRealDollarType;
                    if (isEditingExistingRule)
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            realConstantGrowthRule.InitialAmount, realConstantGrowthRule.InitialAmount);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Growth),
                            realConstantGrowthRule.GrowthRate, realConstantGrowthRule.GrowthRate);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InflationRate),
                            realConstantGrowthRule.InflationRate, realConstantGrowthRule.InflationRate);
                    }
                    else
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            100000, 100000);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Growth),
                            0.05, 0.05);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InflationRate),
                            0.035, 0.035);
                    }
                    break;
                case TCashFlowRuleType.ConstantIndexSurplus:
                    //
                    // Constant index surplus nominal dollar rule parameters
                    //
                    ConstantIndexSurplusType nominalIndexSurplusRule = rule as ConstantIndexSurplusType;
                    if (isEditingExistingRule)
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            nominalIndexSurplusRule.InitialAmount, nominalIndexSurplusRule.InitialAmount);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Asset),
                            nominalIndexSurplusRule.Index, nominalIndexSurplusRule.Index);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.AssetName),
                            nominalIndexSurplusRule.IndexName, nominalIndexSurplusRule.IndexName);
                        TCashFlowLimitType limitType = TCashFlowLimitType.None;
                        // The rule's CashFlowRuleLimitType is turned into TCashFlowLimitType
                        // through its member name, only to produce the display text. The row's
                        // value still holds the original CashFlowRuleLimitType.
                        Utility.EnumStringToCashFlowLimitType(nominalIndexSurplusRule.LimitType.ToString(), out limitType);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            nominalIndexSurplusRule.LimitType, Utility.CashFlowLimitTypeToString(limitType));
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            nominalIndexSurplusRule.PreviousPeriodMin, nominalIndexSurplusRule.PreviousPeriodMin);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            nominalIndexSurplusRule.PreviousPeriodMax, nominalIndexSurplusRule.PreviousPeriodMax);
                    }
                    else
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            100000, 100000);
                        // New index rules point at asset 1 with an empty name, so their
                        // description reads "indexed against" followed by nothing until a name is
                        // set.
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Asset),
                            1, 1);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.AssetName),
                            string.Empty, string.Empty);
                        // The default limit is stored as the member name of None.
                        // AppendRuleLimitDescription then adds no limit text, and AddRule parses
                        // it back to CashFlowRuleLimitType.None.
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            CashFlowRuleLimitType.None.ToString(), CashFlowRuleLimitType.None.ToString());
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            0.05, 0.05);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            0.05, 0.05);
                    }
                    break;
                case TCashFlowRuleType.ConstantIndexSurplusPercentage:
                    //
                    // Constant index surplus percent nominal dollar rule parameters
                    //
                    ConstantIndexSurplusPercentageType nominalIndexSurplusPercentRule = rule as ConstantIndexSurplusPercentageType;
                    if (isEditingExistingRule)
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            nominalIndexSurplusPercentRule.InitialAmount, nominalIndexSurplusPercentRule.InitialAmount);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Asset),
                            nominalIndexSurplusPercentRule.Index, nominalIndexSurplusPercentRule.Index);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.AssetName),
                            nominalIndexSurplusPercentRule.IndexName, nominalIndexSurplusPercentRule.IndexName);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Surplus),
                            nominalIndexSurplusPercentRule.Surplus, nominalIndexSurplusPercentRule.Surplus);
                        TCashFlowLimitType limitType = TCashFlowLimitType.None;
                        Utility.EnumStringToCashFlowLimitType(nominalIndexSurplusPercentRule.LimitType.ToString(), out limitType);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            nominalIndexSurplusPercentRule.LimitType, Utility.CashFlowLimitTypeToString(limitType));
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            nominalIndexSurplusPercentRule.PreviousPeriodMin, nominalIndexSurplusPercentRule.PreviousPeriodMin);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            nominalIndexSurplusPercentRule.PreviousPeriodMax, nominalIndexSurplusPercentRule.PreviousPeriodMax);
                    }
                    else
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.InitialAmount),
                            100000, 100000);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Asset),
                            1, 1);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.AssetName),
                            string.Empty, string.Empty);
                        // The default surplus is 0.0075, a fraction added to the index in the
                        // description's "+ ... annualized" wording.
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Surplus),
                            0.0075, 0.0075);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            CashFlowRuleLimitType.None.ToString(), CashFlowRuleLimitType.None.ToString());
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            0.05, 0.05);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            0.05, 0.05);
                    }
                    break;
                case TCashFlowRuleType.PercentOfPortfolioValue:
                    //
                    // Percent of portfolio value rule parameters
                    //
                    if (isEditingExistingRule)
                    {
                        // The cast sits inside the editing branch because only that branch reads
                        // the rule's fields.
                        PercentOfPortfolioValueType percentOfPortfolioValue = rule as PercentOfPortfolioValueType;
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Rate),
                            percentOfPortfolioValue.Rate, percentOfPortfolioValue.Rate);
                        TCashFlowLimitType limitType = TCashFlowLimitType.None;
                        Utility.EnumStringToCashFlowLimitType(percentOfPortfolioValue.LimitType.ToString(), out limitType);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            percentOfPortfolioValue.LimitType, Utility.CashFlowLimitTypeToString(limitType));
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            percentOfPortfolioValue.PreviousPeriodMin, percentOfPortfolioValue.PreviousPeriodMin);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            percentOfPortfolioValue.PreviousPeriodMax, percentOfPortfolioValue.PreviousPeriodMax);
                    }
                    else
                    {
                        // The default withdrawal or contribution rate is the fraction 0.1 of
                        // portfolio value.
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Rate),
                            0.1, 0.1);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            CashFlowRuleLimitType.None.ToString(), CashFlowRuleLimitType.None.ToString());
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            0.05, 0.05);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            0.05, 0.05);
                    }
                    break;
                case TCashFlowRuleType.SmoothedPercentOfPortfolioValue:
                    //
                    // Smoothed percent of portfolio value rule parameters
                    //
                    if (isEditingExistingRule)
                    {
                        SmoothedPercentOfPortfolioValueType smoothedPercentPortValue = rule as SmoothedPercentOfPortfolioValueType;
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Rate),
                            smoothedPercentPortValue.Rate, smoothedPercentPortValue.Rate);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.SmoothingWindow),
                            smoothedPercentPortValue.SmoothedWindow, smoothedPercentPortValue.SmoothedWindow);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.SmoothingWindowPeriodicity),
                            smoothedPercentPortValue.SmoothedPeriodicity.ToString(), smoothedPercentPortValue.SmoothedPeriodicity.ToString());
                        TCashFlowLimitType limitType = TCashFlowLimitType.None;
                        Utility.EnumStringToCashFlowLimitType(smoothedPercentPortValue.LimitType.ToString(), out limitType);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            smoothedPercentPortValue.LimitType, Utility.CashFlowLimitTypeToString(limitType));
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            smoothedPercentPortValue.PreviousPeriodMin, smoothedPercentPortValue.PreviousPeriodMin);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            smoothedPercentPortValue.PreviousPeriodMax, smoothedPercentPortValue.PreviousPeriodMax);
                    }
                    else
                    {
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Rate),
                            0.1, 0.1);
                        // The default window is 4 periods, and its periodicity is stored as the
                        // name of TFrequency.Monthly. The description then reads "over the prior 4
                        // month(s)".
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.SmoothingWindow),
                            4, 4);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.SmoothingWindowPeriodicity),
                            TFrequency.Monthly.ToString(), TFrequency.Monthly.ToString());
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.Limit),
                            CashFlowRuleLimitType.None.ToString(), CashFlowRuleLimitType.None.ToString());
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.DownsideLimit),
                            0.05, 0.05);
                        WealthConfigDataSet.WealthRuleParameterConfig.AddWealthRuleParameterConfigRow(Utility.CashFlowParameterTypeToString(TCashFlowParameterType.UpsideLimit),
                            0.05, 0.05);
                    }
                    break;
                default:
                    break;
            }
            // EndInit closes the batch begun at the start. Every row above was added while the
            // table was in that state.
            WealthConfigDataSet.WealthRuleParameterConfig.EndInit();
        }

        /// <summary>
        /// Fills a per-type sentence template with formatted values from the parameter table,
        /// stores the result in m_cashFlowRuleDescription for AddRule, and returns it. For a new
        /// FixedNominalDollar rule, the defaults give "&lt;amount&gt; monthly contribution from
        /// &lt;start&gt; through &lt;end&gt;. (Rule Weight = &lt;weight&gt;)". Each value is shown
        /// in the display format for its parameter.
        /// </summary>
        protected string UpdateCashFlowRuleDescriptionString(TCashFlowRuleType ruleType,
            TCashFlowParameterType parameterTypeChanging = TCashFlowParameterType.RuleID, bool isChanging = false)
        {
            isChanging = true;
            // The description starts as the default prompt, so rule types not handled below keep
            // it.
            m_cashFlowRuleDescription = DefaultCashFlowRuleDescription;
            bool isRuleSelection = true;

            // Get a description string for the start and end date
            string startDateString = GetWealthParameterAsFormattedString(TCashFlowParameterType.StartDate);
            string endDateString = GetWealthParameterAsFormattedString(TCashFlowParameterType.EndDate);
            // Direction and periodicity are lower-cased because they sit mid-sentence. The leading
            // capital is restored once the whole text is built.
            string directionString = GetWealthParameterAsFormattedString(TCashFlowParameterType.Direction).ToLower();
            string periodicityString = GetWealthParameterAsFormattedString(TCashFlowParameterType.Periodicity).ToLower();
            switch (ruleType)
            {
                case TCashFlowRuleType.FixedNominalDollar:
                    m_cashFlowRuleDescription = string.Format("{4} {0} {1} from {2} through {3}.", periodicityString, directionString, startDateString, endDateString,
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.Amount, parameterTypeChanging, isChanging
                        ));
                    break;
                case TCashFlowRuleType.FixedRealDollar:
                    m_cashFlowRuleDescription = string.Format("{4} {0} inflation-adjusted ({5} annualized) {1} from {2} through {3}.", periodicityString, directionString, startDateString, endDateString,
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.Amount, parameterTypeChanging, isChanging), GetWealthParameterAsFormattedString(TCashFlowParameterType.InflationRate, parameterTypeChanging, isChanging
                        ));
                    break;
                case TCashFlowRuleType.ConstantGrowthNominalDollar:
                    m_cashFlowRuleDescription = string.Format("{4} {0} {1} from {2} through {3} with a {5} annualized constant annual growth rate.", periodicityString, directionString, startDateString, endDateString,
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.InitialAmount, parameterTypeChanging, isChanging), GetWealthParameterAsFormattedString(TCashFlowParameterType.Growth, parameterTypeChanging, isChanging
                        ));
                    break;
                case TCashFlowRuleType.ConstantGrowthRealDollar:
                    m_cashFlowRuleDescription = string.Format("{4} {0} inflation-adjusted ({6} annualized) {1} from {2} through {3} with a {5} annualized constant annual growth rate.", periodicityString, directionString, startDateString, endDateString,
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.InitialAmount, parameterTypeChanging, isChanging), GetWealthParameterAsFormattedString(TCashFlowParameterType.Growth, parameterTypeChanging, isChanging),
                                                                                                                                GetWealthParameterAsFormattedString(TCashFlowParameterType.InflationRate, parameterTypeChanging, isChanging
                                                                                                                            ));
                    break;
                case TCashFlowRuleType.ConstantIndexSurplus:
                    // AssetName is formatted through the default branch. A null name gives an
                    // empty string, and a string argument ignores the numeric format specifier.
                    m_cashFlowRuleDescription = string.Format("{0} {1} indexed against {5} from {2} through {3} with an initial amount of {4}", periodicityString, directionString, startDateString, endDateString,
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.InitialAmount, parameterTypeChanging, isChanging), GetWealthParameterAsFormattedString(TCashFlowParameterType.AssetName
                        ));
                    // The limit phrase is added after the template, so it follows the initial
                    // amount. It is empty when the limit is None.
                    m_cashFlowRuleDescription = AppendRuleLimitDescription(m_cashFlowRuleDescription, parameterTypeChanging, isChanging);
                    break;
                case TCashFlowRuleType.ConstantIndexSurplusPercentage:
                    m_cashFlowRuleDescription = string.Format("{0} {1} indexed against {5} + {6} annualized, from {2} through {3} with an initial amount of {4}", periodicityString, directionString, startDateString, endDateString,
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.InitialAmount, parameterTypeChanging, isChanging), GetWealthParameterAsFormattedString(TCashFlowParameterType.AssetName),
                            GetWealthParameterAsFormattedString(TCashFlowParameterType.Surplus, parameterTypeChanging, isChanging
                        ));
                    m_cashFlowRuleDescription = AppendRuleLimitDescription(m_cashFlowRuleDescription, parameterTypeChanging, isChanging);
                    break;
                case TCashFlowRuleType.PercentOfPortfolioValue:
                    m_cashFlowRuleDescription = string.Format("{0} {1} of {4} of the portfolio's market value from {2} through {3}", periodicityString, directionString, startDateString, endDateString,
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.Rate, parameterTypeChanging, isChanging)
                        );
                    m_cashFlowRuleDescription = AppendRuleLimitDescription(m_cashFlowRuleDescription, parameterTypeChanging, isChanging);
                    break;
                case TCashFlowRuleType.SmoothedPercentOfPortfolioValue:
                    // Replace removes every "ly" in the string, not only a trailing one. "monthly"
                    // gives "month" and "quarterly" gives "quarter".
                    string smoothingWindowPeriodicityString = GetWealthParameterAsFormattedString(TCashFlowParameterType.SmoothingWindowPeriodicity).ToLower();
                    // The singular form is made by dropping "ly": "monthly" becomes "month" and
                    // "weekly" becomes "week". "daily" would become "dai", so the check below
                    // replaces it with "day".
                    string smoothingWindowSingularPeriodicityString = smoothingWindowPeriodicityString.Replace("ly", string.Empty);
                    if (string.Compare(smoothingWindowPeriodicityString, CashFlowPeriodicityType.Daily.ToString().ToLower()) == 0)
                    {
                        // Periodicity will show Daily, which is not appropriate lingo
                        smoothingWindowSingularPeriodicityString = "day";
                    }
                    // With the defaults, a window of 4 and a periodicity of Monthly give "over the
                    // prior 4 month(s)".
                    m_cashFlowRuleDescription = string.Format("{0} {1} of {4} of the average portfolio market value over the prior {5} {6}(s), from {2} through {3}", periodicityString, directionString, startDateString, endDateString,
                                                                GetWealthParameterAsFormattedString(TCashFlowParameterType.Rate, parameterTypeChanging, isChanging), GetWealthParameterAsFormattedString(TCashFlowParameterType.SmoothingWindow, parameterTypeChanging, isChanging),
                        smoothingWindowSingularPeriodicityString
                        );
                    m_cashFlowRuleDescription = AppendRuleLimitDescription(m_cashFlowRuleDescription, parameterTypeChanging, isChanging);
                    break;
                default:
                    isRuleSelection = false;
                    break;
            }
            // The rule weight is appended only for recognised rule types, never to the default
            // prompt.
            if (isRuleSelection)
            {
                // The weight goes through the Weight parameter's display format, so a weight of
                // 1.0 shows as that format renders it.
                m_cashFlowRuleDescription += string.Format(" (Rule Weight = {0})", GetWealthParameterAsFormattedString(TCashFlowParameterType.Weight, parameterTypeChanging, isChanging));
            }

            m_cashFlowRuleDescription = m_cashFlowRuleDescription.Trim();
            // The text is trimmed before its first character is upper-cased, so "monthly inflow of
            // ..." becomes "Monthly inflow of ...". Indexing [0] needs a non-empty string. Unknown
            // rule types keep DefaultCashFlowRuleDescription, which is not empty, so that case
            // does not fail.
            m_cashFlowRuleDescription = char.ToUpper(m_cashFlowRuleDescription[0]) + m_cashFlowRuleDescription.Substring(1);

            return m_cashFlowRuleDescription;
        }

        #endregion

        #region Get/Set Variable Methods
        /// <summary>
        /// Adds " with limits between &lt;down&gt; and &lt;up&gt; of the prior &lt;period&gt;'s
        /// &lt;noun&gt;" when the Limit row names a type other than None. With an Inflow limit, a
        /// monthly rule and both limits at 0.05, the ending reads "of the prior month's
        /// contributions." A Portfolio limit reads "of the prior period's portfolio value." and
        /// shows the raw limit fractions.
        /// </summary>
        private string AppendRuleLimitDescription(string currentRuleDescription, TCashFlowParameterType parameterTypeChanging,
            bool isChanging)
        {
            string ruleDescription = currentRuleDescription;
            TCashFlowLimitType limitType = TCashFlowLimitType.None;
            // Rule types without a Limit row, and a limit of None, add no limit text.
            if (GetWealthParameter(TCashFlowParameterType.Limit) != null)
            {
                string typeString = GetWealthParameter(TCashFlowParameterType.Limit).ToString();
                // The Limit row holds either a member name string or a CashFlowRuleLimitType
                // value. ToString gives the member name in both cases, and that name is parsed as
                // TCashFlowLimitType.
                if (Utility.EnumStringToCashFlowLimitType(typeString, out limitType)
                    && limitType != TCashFlowLimitType.None)
                {
                    // "n/a" remains only for a limit type with no case below.
                    string ruleTypeString = "n/a";
                    switch (limitType)
                    {
                        case TCashFlowLimitType.Inflow:
                            ruleTypeString = "contributions.";
                            break;
                        case TCashFlowLimitType.WR:
                            ruleTypeString = "disbursements.";
                            break;
                        case TCashFlowLimitType.Portfolio:
                            ruleTypeString = "portfolio value.";
                            break;
                    }

                    string limitPeriodicityString = "period";
                    // Portfolio limits refer to the prior "period". The other limit types name the
                    // rule's own periodicity in singular form.
                    if (limitType != TCashFlowLimitType.Portfolio)
                    {
                        // The rule's own periodicity, singularised the same way as the smoothing
                        // window in UpdateCashFlowRuleDescriptionString, names the prior period.
                        limitPeriodicityString = GetWealthParameterAsFormattedString(TCashFlowParameterType.Periodicity).ToLower();
                        if (string.Compare(limitPeriodicityString, CashFlowPeriodicityType.Daily.ToString().ToLower()) == 0)
                        {
                            // Periodicity will show Daily, which is not appropriate lingo
                            limitPeriodicityString = "day";
                        }
                        else
                        {
                            limitPeriodicityString = limitPeriodicityString.Replace("ly", string.Empty);
                        }
                    }

                    bool isStripping100 = true;
                    if (limitType == TCashFlowLimitType.Portfolio)
                    {
                        // Portfolio limits are shown without the 1 minus and 1 plus shift. The
                        // other limit types are shown as multipliers.
                        isStripping100 = false;
                    }
                    ruleDescription = currentRuleDescription + string.Format(" with limits between {0} and {1} of the prior {2}'s {3}",
                        GetWealthParameterAsFormattedString(TCashFlowParameterType.DownsideLimit, parameterTypeChanging, isChanging, isStripping100),
                            GetWealthParameterAsFormattedString(TCashFlowParameterType.UpsideLimit, parameterTypeChanging, isChanging, isStripping100), limitPeriodicityString, ruleTypeString);
                }
            }
            return ruleDescription;
        }

        /// <summary>
        /// Looks the row up by parameter name through the primary key. The result is null when the
        /// current table has no row for that parameter, for example a Rate row while a fixed-amount
        /// rule is loaded.
        /// </summary>
        protected object GetWealthParameter(TCashFlowParameterType type)
        {
            object value = null;
            WealthConfigurationDataSet.WealthRuleParameterConfigRow row = WealthConfigDataSet.WealthRuleParameterConfig.Rows.Find(Utility.CashFlowParameterTypeToString(type)) as
                WealthConfigurationDataSet.WealthRuleParameterConfigRow;
            if (row != null)
            {
                value = row.Value;
            }

            return value;
        }

        /// <summary>
        /// Formats one parameter's value using the format string the session preferences give for
        /// that parameter's display mode. Numeric parameters are converted to double first, so a
        /// boxed int default and an edited double look the same. A missing row gives an empty
        /// string.
        /// </summary>
        protected string GetWealthParameterAsFormattedString(TCashFlowParameterType type, TCashFlowParameterType parameterTypeChanging = TCashFlowParameterType.RuleID,
            bool isChanging = false, bool isAdd100ToLimits = false)
        {
            string returnString = string.Empty;
            if (type == parameterTypeChanging)
            {
                isChanging = true;
            }
            isChanging = false;
            object objValue = GetWealthParameter(type);
            string formatString = WFFormattingHelper.GetFormatString(Session.Preferences, Utility.CashFlowParameterTypeToDisplayMode(type));
            // The preference format is wrapped as a composite format item. A format string of N2
            // gives "{0:N2}", which formats 100000 as "100,000.00" under an en-US culture.
            string format = "{0:" + formatString + "}";

            switch (type)
            {
                case TCashFlowParameterType.Amount:
                case TCashFlowParameterType.InflationRate:
                case TCashFlowParameterType.InitialAmount:
                case TCashFlowParameterType.Growth:
                case TCashFlowParameterType.Surplus:
                case TCashFlowParameterType.Rate:
                case TCashFlowParameterType.Weight:
                case TCashFlowParameterType.UpsideLimit:
                case TCashFlowParameterType.DownsideLimit:
                    // A null or DBNull value gives an empty string rather than a formatted number.
                    if (objValue != null)
                    {
                        if (!System.Convert.IsDBNull(objValue))
                        {
                            double value = Convert.ToDouble(objValue);
                            if (isChanging)
                            {
                                TDisplayMode displayMode = Utility.CashFlowParameterTypeToDisplayMode(type);
                                switch (displayMode)
                                {
                                    case TDisplayMode.Percentagedout:
                                        if ((bool)Session.Preferences.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.UsePercentFormatting))
                                        {
                                            value = value / 100d;
                                        }
                                        break;
                                    case TDisplayMode.Percentagedout100:
                                        value = value / 100d;
                                        break;
                                }
                            }

                            // isAdd100ToLimits changes only the two limit types. For any other
                            // parameter it has no effect.
                            if (isAdd100ToLimits)
                            {
                                switch (type)
                                {
                                    case TCashFlowParameterType.DownsideLimit:
                                        // Limits are shown as multipliers of the prior period.
                                        // With a 0.05 limit, the downside shows as 0.95 and the
                                        // upside as 1.05. Callers pass true for every limit type
                                        // except Portfolio, and Portfolio limits are shown as raw
                                        // values.
                                        value = 1 - value;
                                        break;
                                    case TCashFlowParameterType.UpsideLimit:
                                        value = 1 + value;
                                        break;
                                }
                            }
                            // string.Format uses the current culture, so separators and decimal
                            // marks follow the machine's settings.
                            returnString = string.Format(format, value);
                        }
                    }
                    break;
                default:
                    // Non-numeric parameters are formatted with the display format for their type
                    // as they are.
                    returnString = string.Format(format, objValue);
                    break;
            }

            return returnString;
        }
        #endregion

        /// <summary>
        /// The search starts at 0, so an empty collection returns 0 and IDs of zero or below never
        /// count as the largest.
        /// </summary>
        protected int GetLargestRuleID(ArrayList ruleCollection)
        {
            int largestID = 0;
            // All list entries are treated as CashFlowRuleType, which is what AddRule builds the
            // list from.
            foreach (CashFlowRuleType rule in ruleCollection)
            {
                if (rule.ID > largestID)
                {
                    largestID = rule.ID;
                }
            }
            return largestID;
        }
        #endregion

        #region Serialize/Deserialize Methods

        /// <summary>
        /// Serialize cash flow rules collection into a single XML string.
        /// </summary>
        /// <returns>A string containing XML that describes the rules.</returns>
        protected string SerializeCashFlowRules()
        {
            // Debug Method Entered
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: WealthConfigurationViewController.SerializeCashFlowRules(this = {{{0}}})", new object[] { this });

            StringBuilder sb = new StringBuilder(string.Empty);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.IndentChars = "\t";
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            // Omitting the declaration also keeps out the utf-16 encoding that a StringWriter
            // would report. The text is later written to a file with File.WriteAllText, which uses
            // UTF-8.
            StringWriter sw = new StringWriter(sb);
            // The XML is indented with tabs and has no declaration. Disposing the writer flushes
            // it into sb before sb is read.
            using (XmlWriter writer = XmlWriter.Create(sw, settings))
            {
                // XmlSerializer can write the rule subtypes held in Items only if the
                // CashFlowRules type declares them. Storing an undeclared subtype makes Serialize
                // throw.
                XmlSerializer ser = new XmlSerializer(typeof(CashFlowRules));
                // WealthRules is read through its getter, which creates an empty collection when
                // none exists, so a collection is always serialized.
                ser.Serialize(writer, WealthRules);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Deserializes Rules from XML file and places them into object model
        /// </summary>
        /// <param name="fileName">
        /// Full file path of a cash flow rule definition file in XML Format.
        /// </param>
        protected void DeserializeCashFlowRulesFromXMLFile(string fileName)
        {
            // Debug Method Entered
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: WealthConfigurationViewController.DeserializeCashFlowRulesFromXMLFile(this = {{{0}}}, \"{1}\")", new object[] { this, fileName });
            // A missing file leaves the current rules unchanged. The load method still writes
            // those unchanged rules to the scenario.
            if (File.Exists(fileName))
            {
                // The file is opened read-only. Disposing the stream at the end of the block also
                // ends the reader's use of it.
                using (FileStream xmlDataFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlReader reader = XmlReader.Create(xmlDataFileStream);
                    // Malformed XML or an unexpected root element makes Deserialize throw. The
                    // exception is not caught here, so the load method stops before it writes
                    // anything to the scenario.
                    XmlSerializer ser = new XmlSerializer(typeof(CashFlowRules));
                    // The deserialized collection replaces the current rules completely. It does
                    // not merge with them.
                    WealthRules = (CashFlowRules)ser.Deserialize(reader);
                }
            }
        }

        /// <param name="fileName">
        /// Full file path of a cash flow rule definition file in XML Format.
        /// </param>
        public void LoadCashFlowRulesFromXMLFile(TGUIElementID callbackID, string fileName)
        {
            // Debug Method Entered
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: WealthConfigurationViewController.LoadCashFlowRulesFromXMLFile(this = {{{0}}}, {{{1}}}, \"{2}\")", new object[] { this, callbackID, fileName });

            // Deserializing first means the scenario receives the loaded rules, or the unchanged
            // ones when the file does not exist.
            DeserializeCashFlowRulesFromXMLFile(fileName);
            SaveCashFlowRulesToScenarioModel(callbackID);
        }


        public void SaveCashFlowRulesToXMLFile(TGUIElementID callbackID, string fileName)
        {
            // Debug Method Entered
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: WealthConfigurationViewController.SaveCashFlowRulesToXMLFile(this = {{{0}}}, {{{1}}}, \"{2}\")", new object[] { this, callbackID, fileName });

            // The rules are stored in the scenario first, and the same XML string is then written
            // to the file, overwriting any existing file.
            string rules = SaveCashFlowRulesToScenarioModel(callbackID);

            // The scenario has already been updated when this runs, so a failed write leaves the
            // scenario and the file different.
            File.WriteAllText(fileName, rules);
        }

        /// <summary>
        /// Serializes once and returns the same string it stored, so the file save writes exactly
        /// what the scenario received.
        /// </summary>
        public string SaveCashFlowRulesToScenarioModel(TGUIElementID callbackID)
        {
            // Debug Method Entered
            if (Log.IsDebugEnabled) Log.DebugFormat("Entering: WealthConfigurationViewController.SaveCashFlowRulesToScenarioModel(this = {{{0}}}, {{{1}}})", new object[] { this, callbackID });

            string cashFlowRules = SerializeCashFlowRules();
            SetScenarioVariable(TScenarioParameterID.CashFlowRules, callbackID, cashFlowRules);
            return cashFlowRules;
        }

        /// <summary>
        /// The subtype overloads below copy into a local of the base type because a ref argument
        /// must match the parameter type exactly. The copy changes fields on the shared object, and
        /// this method never reassigns target, so the caller's reference stays valid.
        /// </summary>
        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref CashFlowRuleType target)
        {
            // Only these eight fields are copied. A new common field on CashFlowRuleType needs a
            // line here, or AddRule will leave it unset on the subtype it builds.
            target.ID = source.ID;
            target.StartDate = source.StartDate;
            target.EndDate = source.EndDate;
            target.Description = source.Description;
            target.Note = source.Note;
            target.CashFlowDirection = source.CashFlowDirection;
            target.CashFlowPeriodicity = source.CashFlowPeriodicity;
            target.Weight = source.Weight;
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref FixedNominalDollarType target)
        {
            // The local has the base type, so the base overload binds instead of this one calling
            // itself. The target object gets the shared fields.
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref FixedRealDollarType target)
        {
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref ConstantGrowthNominalDollarType target)
        {
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref ConstantGrowthRealDollarType target)
        {
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref ConstantIndexSurplusPercentageType target)
        {
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref ConstantIndexSurplusType target)
        {
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref PercentOfPortfolioValueType target)
        {
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }

        protected void CopyCashFlowRuleCommonParameters(CashFlowRuleType source, ref SmoothedPercentOfPortfolioValueType target)
        {
            CashFlowRuleType ruleTarget = target;
            CopyCashFlowRuleCommonParameters(source, ref ruleTarget);
        }
        #endregion

        #endregion

        #region Protected/Internal Read/Write Properties
        public WealthConfigurationDataSet WealthConfigDataSet
        {
            get
            {
                // The data set is created the first time it is read. Setting null is allowed, and
                // the next read then creates a new empty set.
                InitializeWealthConfigurationDataSet();
                return m_wealthConfigurationDataSet;
            }
            set
            {
                // The assigned set replaces whatever was held. Later reads of the parameter and
                // rule tables go to the new set.
                InitializeWealthConfigurationDataSet();
                m_wealthConfigurationDataSet = value;
            }
        }

        public CashFlowRules WealthRules
        {
            get
            {
                // The rules collection is created the first time it is read. A null assigned here
                // is replaced by an empty collection on the next read.
                InitializeCashFlowRules();
                return m_cashFlowRules;
            }
            set
            {
                InitializeCashFlowRules();
                // The assigned collection replaces the current one outright.
                // DeserializeCashFlowRulesFromXMLFile uses this to swap in loaded rules.
                m_cashFlowRules = value;
            }
        }

        /// <summary>
        /// Gets the default cash flow rule description.
        /// </summary>
        public string DefaultCashFlowRuleDescription
        {
            get
            {
                // The property is read-only, so the prompt text can only come from the field's
                // initializer.
                return m_cashFlowRuleNoneDescription;
            }
        }
        #endregion
    }
}
