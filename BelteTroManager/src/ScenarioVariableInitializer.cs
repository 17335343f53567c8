/*
 * Subscribes handlers to the scenario-variable events of the BusinessRules object given to the
 * constructor. Each handler, when a primary-scenario parameter changes, reconciles the parameters
 * that depend on it. The date handler keeps start before end and clamps both into the range
 * covered by the selected assets and the selected time series, plus its CPI series when inflation
 * adjustment is on. It then notifies only the dates it moved. The other handlers keep horizon and
 * target horizon consistent, keep paired end points ordered, destroy optimization portfolios,
 * align the distributions frequency, switch estimate types between pre-tax and after-tax, and copy
 * one slope to another.
 */
using System;
using System.Collections.Generic;
using BelteTro;
using BelteTroTypes;
using static BelteTroTypes.DataDependants;
using WPA30Messaging;

namespace BelteTroManager
{
    /// <summary>
    /// The class keeps no state beyond the rules reference; all values it reads and writes live in
    /// the scenario, asset, time-series and portfolio models reached through
    /// m_Rules.MManager.Model.
    /// </summary>
    public class ScenarioVariableInitializer
    {
        private BusinessRules m_Rules;
        /// <summary>
        /// Each handler is attached once per instance, so creating a second initializer on the same
        /// rules object would run every handler twice per event. The delegates also keep this
        /// instance referenced by the rules object.
        /// </summary>
        public ScenarioVariableInitializer(BusinessRules rules)
        {
            this.m_Rules = rules;
            this.m_Rules.StartAndEndDateEvent += new ScenarioVariableEventHandler(this.StartAndEndDateValidator);
            this.m_Rules.TimeHorizonEvent += new ScenarioVariableEventHandler(this.TimeHorizonValidator);
            this.m_Rules.TargetHorizonEvent += new ScenarioVariableEventHandler(this.TargetHorizonValidator);
            this.m_Rules.OptimalEndPointMinEvent += new ScenarioVariableEventHandler(this.OptimalEndPointMinValidator);
            this.m_Rules.OptimalEndPointMaxEvent += new ScenarioVariableEventHandler(this.OptimalEndPointMaxValidator);
            this.m_Rules.OptimizationStateEvent += new ScenarioVariableEventHandler(this.OptimizationStateChanged);
            this.m_Rules.ActiveFrequencyEvent += new ScenarioVariableEventHandler(this.ActiveFrequencyChanged);
            this.m_Rules.UseAfterTaxEvent += new ScenarioVariableEventHandler(this.UseAfterTaxChanged);
            this.m_Rules.InflationAdjustmentTypeEvent += new ScenarioVariableEventHandler(this.InflationAdjustmentTypeChanged);
            this.m_Rules.SlopeAEvent += new ScenarioVariableEventHandler(this.SlopeAChanged);
        }

        /// <summary>
        /// Works in two passes. First it restores start before end by moving the date named in the
        /// message one frequency period away from the other date. Then, if assets are selected and
        /// their range is found, it clamps both dates into that range.
        /// </summary>
        private void StartAndEndDateValidator(OnScenarioVariableExternalObjectChangeMessage m)
        {
            bool flagStartDateWasUpdated = false;
            bool flagEndDateWasUpdated = false;
            DateData startDate;
            // All four parameters are read from the primary scenario, whichever variable raised
            // the message.
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.StartDateSpecialAdjust, out startDate);
            DateData endDate;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.EndDateSpecialAdjust, out endDate);
            StringData selectedTimeSeriesID;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.SelectedTimeSeriesID, out selectedTimeSeriesID);
            BoolData adjustForInflation;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.AdjustForInflationSpecialAdjust, out adjustForInflation);
            EnumData freq;
            // If either date is unset, nothing is adjusted and no notification is sent.
            if (startDate.Value != null && endDate.Value != null)
            {
                m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.ActiveFrequency, out freq);
                TFrequency frequency = (TFrequency)freq.Value.Value;
                // What is the scenario frequency?
                if (m.ScenarioVariableID == TScenarioParameterID.EndDateSpecialAdjust)
                {
                    // The End Date was updated directly
                    if (endDate.Value.Value.Date.CompareTo(startDate.Value.Value.Date) <= 0)
                    {
                        // The user has provided an invalid end date so we will increase it one period
                        endDate.Value = Utility.ModifyDateByFrequency((DateTime)startDate, frequency, 1, true);
                        // Setting a flag instead of notifying here defers the notification until
                        // clamping is done, so each date is notified at most once even if both
                        // passes move it.
                        flagEndDateWasUpdated = true;
                    }
                }
                else if (m.ScenarioVariableID == TScenarioParameterID.StartDateSpecialAdjust)
                {
                    // The Start Date was updated directly
                    if (startDate.Value.Value.Date.CompareTo(endDate.Value.Value.Date) >= 0)
                    {
                        // The user has provided an invalid start date so we will decrease it one period
                        startDate.Value = Utility.ModifyDateByFrequency((DateTime)endDate, frequency, 1, false);
                        flagStartDateWasUpdated = true;
                    }
                }
                // Range clamping applies only when at least one asset is selected; with none, only
                // the ordering fix above can change the dates.
                if (m_Rules.MManager.Model.AssetModel.SelectedAssets.Collection.Count > 0)
                {
                    Asset[] selectedAssets = m_Rules.MManager.Model.AssetModel.SelectedAssets.GetSortedList().ToArray();
                    DateTime maxDateStart;
                    DateTime minDateEnd;
                    // maxDateStart and minDateEnd bound the window the selected assets share. If
                    // this lookup fails, the series are not consulted and neither date is clamped.
                    Message res = Utility.FindMaximumDateRange(selectedAssets, frequency, out maxDateStart, out minDateEnd);
                    if (res.Successful)
                    {
                        List<TimeSeries> dateList = new List<TimeSeries>();
                        // The series is fetched from the internal library by the selected ID. The
                        // CPI series is fetched by the same ID with " CPI" appended.
                        dateList.Add(m_Rules.MManager.Model.TimeSeriesModel.TimeSeries[new TimeSeries.Key((string)selectedTimeSeriesID, TTimeSeriesSource.InternalLibrary)]);
                        // HasValue is checked before the bool cast, so an unset flag counts as
                        // false and no CPI series is added.
                        if (adjustForInflation.Value.HasValue && (bool)adjustForInflation)
                        {
                            dateList.Add(m_Rules.MManager.Model.TimeSeriesModel.TimeSeries[new TimeSeries.Key((string)selectedTimeSeriesID + " CPI", TTimeSeriesSource.InternalLibrary)]);
                        }
                        DateTime maxDateStart2;
                        DateTime minDateEnd2;
                        Message res2 = Utility.FindCommonDateRange(dateList.ToArray(), frequency, out maxDateStart2, out minDateEnd2);
                        if (res2.Successful)
                        {
                            // If the two dates overlap then find the max of the two max dates and the min of the min dates
                            // The assumption is we only wish to allow users to select dates that are available for ALL
                            // of the time series (i.e., the interesection of TSs).
                            // However, we should also include the constraint to ensure that at least the assets are included
                            // in the chart series... as we don't want to allow the user to set the ranges such that we do not
                            // have enough data for the selected asset set.
                            if (maxDateStart < maxDateStart2)
                            {
                                // Example: assets cover Jan 2001 to Dec 2010 and the series Jan
                                // 2003 to Dec 2015, so the window narrows to Jan 2003 to Dec 2010.
                                // If the series range cannot be found, the asset window is used
                                // alone.
                                maxDateStart = maxDateStart2;
                            }
                            if (minDateEnd > minDateEnd2)
                            {
                                minDateEnd = minDateEnd2;
                            }
                        }
                        // Each date is clamped into the window on its own, against the earliest
                        // start and the latest end. These comparisons use the full DateTime, while
                        // the ordering checks above compare only the Date part.
                        if (startDate.Value.Value.CompareTo(maxDateStart) < 0)
                        {
                            startDate.Value = maxDateStart;
                            flagStartDateWasUpdated = true;
                        }
                        else if (startDate.Value.Value.CompareTo(minDateEnd) > 0)
                        {
                            startDate.Value = minDateEnd;
                            flagStartDateWasUpdated = true;
                        }

                        if (endDate.Value.Value.CompareTo(maxDateStart) < 0)
                        {
                            endDate.Value = maxDateStart;
                            flagEndDateWasUpdated = true;
                        }
                        else if (endDate.Value.Value.CompareTo(minDateEnd) > 0)
                        {
                            endDate.Value = minDateEnd;
                            flagEndDateWasUpdated = true;
                        }
                    }
                }
            }/* Else the user does not have a proper date range in the SA.*/
            // Notifications are sent only after every adjustment and carry a null argument, so any
            // handler they trigger sees both dates already in their final values.
            if (flagStartDateWasUpdated)
            {
                startDate.NotifyChange(null);
            }
            if (flagEndDateWasUpdated)
            {
                endDate.NotifyChange(null);
            }
        }

        /// <summary>
        /// Enforces a minimum portfolio horizon of one period, 1/freqInt, then lowers the target
        /// horizon to the horizon when the target is larger. Example: with freqInt 12, a horizon of
        /// 0.05 is raised to 1/12 ≈ 0.0833, and a target of 0.5 is then cut to 0.0833. Nothing
        /// happens if either value is unset.
        /// </summary>
        private void TimeHorizonValidator(OnScenarioVariableExternalObjectChangeMessage m)
        {
            DoubleData horizon;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.PortfolioHorizon, out horizon);
            DoubleData target;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.TargetHorizon, out target);
            EnumData freq;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.ActiveFrequency, out freq);
            int freqInt;
            freqInt = Utility.FrequencyToInt(freq);
            if (horizon.Value.HasValue && target.Value.HasValue)
            {
                double estimate;
                estimate = horizon.Value.Value;
                if (estimate < (1.0 / (double)freqInt))
                {
                    estimate = (1.0 / (double)freqInt);
                    horizon.Modify(estimate);
                }
                // horizon.Value is read again after the possible Modify above, so the target is
                // capped against the horizon as corrected.
                if (horizon.Value.Value < target.Value.Value)
                {
                    target.Modify(horizon.Value.Value);
                }
            }
        }

        /// <summary>
        /// Checks the same pair from the target's side. A target of zero or below becomes one
        /// period (1/freqInt), and a target above the horizon is cut to the horizon. Example:
        /// freqInt 4 and horizon 10 turn a target of 0 into 0.25 and a target of 12 into 10.
        /// </summary>
        private void TargetHorizonValidator(OnScenarioVariableExternalObjectChangeMessage m)
        {
            DoubleData horizon;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.PortfolioHorizon, out horizon);
            DoubleData target;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.TargetHorizon, out target);
            EnumData freq;
            m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(ObjectModelData.PrimaryScenarioID, TScenarioParameterID.ActiveFrequency, out freq);
            int freqInt;
            freqInt = Utility.FrequencyToInt(freq);
            if (horizon.Value.HasValue && target.Value.HasValue)
            {
                double estimate;
                estimate = target.Value.Value;
                if (estimate <= 0.0)
                {
                    estimate = (1.0 / (double)freqInt);
                }
                if (estimate > horizon.Value.Value)
                {
                    estimate = horizon.Value.Value;
                }
                // The target is written back on every call where both values are set, even when
                // the estimate equals its current value.
                target.Modify(estimate);
            }
        }

        /// <summary>
        /// The variable named in the message is the lower bound; its partner is found through
        /// Utility.TrackBarEndPointToUserSetEndPoint. A valid, non-NaN minimum raises an invalid,
        /// NaN or smaller partner to equal it, e.g. min 0.3 and max 0.2 make max 0.3. An invalid or
        /// NaN minimum sets the partner to NaN.
        /// </summary>
        private void OptimalEndPointMinValidator(OnScenarioVariableExternalObjectChangeMessage m)
        {
            TScenarioParameterID userSetEndPoint = Utility.TrackBarEndPointToUserSetEndPoint(m.ScenarioVariableID);
            DoubleData optimalEndPointMin = (DoubleData)(m_Rules.MManager.Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(m.ScenarioVariableID)]);
            DoubleData optimalEndPointMax = (DoubleData)(m_Rules.MManager.Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(userSetEndPoint)]);
            if (optimalEndPointMin.IsValidData() && !optimalEndPointMin.IsNaN)
            {
                if (!optimalEndPointMax.IsValidData() || optimalEndPointMax.IsNaN || (double)optimalEndPointMax < (double)optimalEndPointMin)
                {
                    optimalEndPointMax.CopyValue(optimalEndPointMin);
                }
            }
            else
            {
                optimalEndPointMax.Modify(double.NaN);
            }
        }

        /// <summary>
        /// Mirrors the minimum check from the upper bound's side. A valid, non-NaN maximum lowers
        /// an invalid, NaN or larger partner to equal it, e.g. max 0.4 and min 0.6 make min 0.4. An
        /// invalid or NaN maximum sets the partner to NaN.
        /// </summary>
        private void OptimalEndPointMaxValidator(OnScenarioVariableExternalObjectChangeMessage m)
        {
            TScenarioParameterID userSetEndPoint = Utility.TrackBarEndPointToUserSetEndPoint(m.ScenarioVariableID);
            DoubleData optimalEndPointMax = (DoubleData)m_Rules.MManager.Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(m.ScenarioVariableID)];
            DoubleData optimalEndPointMin = (DoubleData)m_Rules.MManager.Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(userSetEndPoint)];
            if (optimalEndPointMax.IsValidData() && !optimalEndPointMax.IsNaN)
            {
                if (!optimalEndPointMin.IsValidData() || optimalEndPointMin.IsNaN || (double)optimalEndPointMin > (double)optimalEndPointMax)
                {
                    optimalEndPointMin.CopyValue(optimalEndPointMax);
                }
            }
            else
            {
                optimalEndPointMin.Modify(double.NaN);
            }
        }

        /// <summary>
        /// In any state other than Start, it destroys every portfolio whose key is listed in
        /// OptimizationScenarios and empties that list. In the Start state nothing changes.
        /// </summary>
        private void OptimizationStateChanged(OnScenarioVariableExternalObjectChangeMessage m)
        {
            EnumData optimizationEstateLast;
            optimizationEstateLast = (EnumData)m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(m.ScenarioVariableID);

            if (optimizationEstateLast.Value.Value != (int)TOptimizationState.Start)
            {
                var portfolioKeys = (CollectionData<LongKey, IntData>)m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.OptimizationScenarios);
                foreach (IntData key in portfolioKeys.Collection)
                {
                    m_Rules.MManager.Model.PortfolioModel.Portfolios[new Portfolio.Key((int)key)].Destroy();
                }
                // The list is cleared only after the loop, so it is not modified while being
                // enumerated.
                portfolioKeys.Clear();
            }
            
        }

        private void ActiveFrequencyChanged(OnScenarioVariableExternalObjectChangeMessage m)
        {
            // Make sure that the frequency of distributions and the active frequency agree
            EnumData af;
            af = (EnumData)(this.m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.ActiveFrequency));
            EnumData df;
            df = (EnumData)(this.m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.DistributionsFrequency));
            // Frequencies are compared by their integer form. If the distributions frequency maps
            // to a larger number than the active one, it is set to the active frequency; otherwise
            // it is left as is.
            if (Utility.FrequencyToInt((TFrequency)df.Value.Value) > Utility.FrequencyToInt((TFrequency)af.Value.Value))
            {
                df.Modify(af);
            }
        }

        /// <summary>
        /// The UseAfterTax flag chooses whether the risk and return estimate types are mapped to
        /// their after-tax or pre-tax counterparts by the Utility functions. Each result is wrapped
        /// in a new EnumData of the matching enum type. Both parameters are rewritten on every
        /// call, even if the mapping returns the current value.
        /// </summary>
        private void UseAfterTaxChanged(OnScenarioVariableExternalObjectChangeMessage m)
        {
            // Check to see if the scenario's UseAfterTax state changed
            BoolData afterTaxState;
            afterTaxState = (BoolData)(this.m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.UseAfterTax));
            EnumData portParam1;
            portParam1 = (EnumData)(this.m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.PortfolioRiskParameters));
            EnumData portParam2;
            portParam2 = (EnumData)(this.m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.PortfolioReturnParameters));
            if ((bool)afterTaxState)
            {
                EnumData newR;
                newR = new EnumData(typeof(TAssetRiskEstimates), (int)Utility.GetAfterTaxRiskType((TAssetRiskEstimates)portParam1.Value.Value));
                portParam1.Modify(newR);
                EnumData newR2;
                newR2 = new EnumData(typeof(TAssetReturnEstimates), (int)Utility.GetAfterTaxReturnType((TAssetReturnEstimates)portParam2.Value.Value));
                portParam2.Modify(newR2);
            }
            else
            {
                EnumData newR;
                newR = new EnumData(typeof(TAssetRiskEstimates), (int)Utility.GetPreTaxRiskType((TAssetRiskEstimates)portParam1.Value.Value));
                portParam1.Modify(newR);
                EnumData newR2;
                newR2 = new EnumData(typeof(TAssetReturnEstimates), (int)Utility.GetPreTaxReturnType((TAssetReturnEstimates)portParam2.Value.Value));
                portParam2.Modify(newR2);
            }
        }

        /// <summary>
        /// Sets AdjustReturnsForInflation to false when the adjustment method is None and to true
        /// for any other method, writing it on every call.
        /// </summary>
        private void InflationAdjustmentTypeChanged(OnScenarioVariableExternalObjectChangeMessage m)
        {
            EnumData infType;
            infType = (EnumData)(m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.InflationAdjustmentMethod));
            BoolData adjustForInf;
            adjustForInf = (BoolData)(m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.AdjustReturnsForInflation));
            bool val = true;
            if (infType.Value.Value == (int)TInflationAdjustmentType.None)
            {
                val = false;
            }
            adjustForInf.Modify(val);
        }

        /// <summary>
        /// Copies RiskBalanceA into RiskBalanceB on every change of A, so B always ends up equal to
        /// A.
        /// </summary>
        private void SlopeAChanged(OnScenarioVariableExternalObjectChangeMessage m)
        {
            DoubleData slopeA;
            slopeA = (DoubleData)(m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.RiskBalanceA));
            DoubleData slopeB;
            slopeB = (DoubleData)(m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.RiskBalanceB));
            slopeB.Modify((double)slopeA);
        }
    }
}
