/*
 * Moves tax figures in both directions between a TaxesDataSet and the scenario. SetTaxAttribute
 * reads one column from every AssetTax row and sends it per asset through SetAssetAttribute.
 * PopulateTaxEstimatesToDataset goes the other way, writing values from successful attribute
 * replies into the rows with the matching series name. Portfolio-wide rates and the active
 * effective tax rate type go through SetScenarioVariable for the default scenario. The protected
 * m_taxesDataSet is not assigned here, and while it is null both dataset directions do nothing.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;

using WPA30Session;
using BelteTroTypes;
using EvdeNor.Datasets;
using System.Windows.Forms;
using WPA30Messaging;
using System.Collections.Generic;

namespace EvdeNor
{
    public class TaxesViewController : ViewController
    {
        private static readonly log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(TaxesViewController));

        /// <summary>
        /// Read by SetTaxAttribute and written by PopulateTaxEstimatesToDataset. Derived code must
        /// assign it before either method has any effect.
        /// </summary>
        protected TaxesDataSet m_taxesDataSet;

        public TaxesViewController(Session session) : base(session)
        {
        }

        #region Initialize Listbox
        /// <summary>
        /// Method that initializes and populates the Tax Estimate listbox
        /// control from the TEffectiveTaxRate enumeration.
        /// </summary>
        /// <param name="listBox">Tax Rates Listbox</param>
        public void InitializeEffectiveTaxRateListBox(ListBoxControl listBox)
        {
            List<string> itemsToPopulate = new List<string>();

            // Enum.GetValues returns members ordered by value, so list positions follow that
            // order. Each item is shown as the text from Utility.TaxTypeToString.
            foreach (TEffectiveTaxRate taxRate in Enum.GetValues(typeof(TEffectiveTaxRate)))
            {
                itemsToPopulate.Add(Utility.TaxTypeToString(taxRate));
            }

            // Tag is non-null exactly while Items are cleared and refilled, then set back to null,
            // so code that tests Tag can tell these changes apart from user ones.
            listBox.Tag = new Object();
            listBox.Items.Clear();
            listBox.Items.AddRange(itemsToPopulate.ToArray());
            listBox.Tag = null;
        }
        #endregion

        #region Set Tax Rates methods
        /// <summary>
        /// Each of these wrappers picks one attribute type and always uses ImportTaxRates as the
        /// callback. Through SetTaxAttribute, SetRealizedShortTermGains reads the
        /// UnrealizedShortTermGains column and SetRealizedLongTermGains reads the
        /// UnrealizedLongTermGains column.
        /// </summary>
        public void SetFederalTaxRates()
        {
            SetTaxAttribute(TAssetAttributeType.TaxFederal, TGUIElementID.ImportTaxRates);
        }

        public void SetStateTaxRates()
        {
            SetTaxAttribute(TAssetAttributeType.TaxState, TGUIElementID.ImportTaxRates);
        }

        public void SetRealizedShortTermGains()
        {
            SetTaxAttribute(TAssetAttributeType.TaxIncomeWeight, TGUIElementID.ImportTaxRates);
        }

        public void SetQualifiedDividends()
        {
            SetTaxAttribute(TAssetAttributeType.TaxDividendWeight, TGUIElementID.ImportTaxRates);
        }
        public void SetRealizedLongTermGains()
        {
            SetTaxAttribute(TAssetAttributeType.TaxLongTermGainsWeight, TGUIElementID.ImportTaxRates);
        }
        public void SetCustomEffectiveTaxRate()
        {
            SetTaxAttribute(TAssetAttributeType.TaxCustomEffective, TGUIElementID.ImportTaxRates);
        }
        #endregion

        public void SetQualifiedDividendsTaxRate(double value)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.SetQualifiedDividendsTaxRate(this = {{{1}}}, {2})",
                    this.GetType().Name, this, value);
            }

            // The rate is stored as given for the default scenario, with no range check here. The
            // dividends estimate control is the callback target.
            this.SetScenarioVariable(
                TScenarioParameterID.TaxDividendRate,
                TGUIElementID.SelectAssetEstimatedQualifiedDividendsTaxRate,
                value, TScenarioID.Default);
        }

        public void SetLongTermCapitalGainsTaxRate(double value)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.SetLongTermCapitalGainsTaxRate(this = {{{1}}}, {2})",
                    this.GetType().Name, this, value);
            }

            this.SetScenarioVariable(
                TScenarioParameterID.TaxLongTermRate,
                TGUIElementID.SelectAssetEstimatedLongtermtaxrate,
                value, TScenarioID.Default);
        }

        public void SetActiveEffectiveTaxRateType(
           TGUIElementID callbackID, TEffectiveTaxRate taxRateType)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.SetActiveEffectiveTaxRateType(this = {{{1}}}, {{{2}}}, {{{3}}})",
                    this.GetType().Name, this, callbackID, taxRateType);
            }

            // The caller picks the callback control, and the enum member is sent as an int
            // together with its type.
            this.SetScenarioVariable(
                TScenarioParameterID.ActiveEffectiveTaxRateType,
                callbackID,
                typeof(TEffectiveTaxRate),
                (int)taxRateType,
                TScenarioID.Default);
        }

        protected void SetTaxAttribute(TAssetAttributeType attribType, TGUIElementID callbackID)
        {
            if (s_log.IsDebugEnabled)
            {
                s_log.DebugFormat(
                    "Entering: {0}.SetTaxAttribute(this = {{{1}}}, {{{2}}}, {{{3}}})",
                    this.GetType().Name, this, attribType, callbackID);
            }

            if (m_taxesDataSet != null)
            {
                // Sends one SetAssetAttribute call per row, whatever the column holds. A null
                // column, or an attribute type the switch lacks such as TaxEffective, sends NaN.
                // For example, row X with a null StateTaxRates and TaxState gives
                // SetAssetAttribute(TaxState, callbackID, X, NaN).
                foreach (TaxesDataSet.AssetTaxRow row in m_taxesDataSet.AssetTax.Rows)
                {
                    string assetName = row.SeriesName;
                    double value = double.NaN;

                    switch (attribType)
                    {
                        case TAssetAttributeType.TaxFederal:
                            if (!row.IsFederalTaxRatesNull()) { value = row.FederalTaxRates; }
                            break;
                        case TAssetAttributeType.TaxState:
                            if (!row.IsStateTaxRatesNull()) { value = row.StateTaxRates; }
                            break;
                        case TAssetAttributeType.TaxIncomeWeight:
                            if (!row.IsUnrealizedShortTermGainsNull()) { value = row.UnrealizedShortTermGains; }
                            break;
                        case TAssetAttributeType.TaxDividendWeight:
                            if (!row.IsQualifiedDividendsNull()) { value = row.QualifiedDividends; }
                            break;
                        case TAssetAttributeType.TaxLongTermGainsWeight:
                            if (!row.IsUnrealizedLongTermGainsNull()) { value = row.UnrealizedLongTermGains; }
                            break;
                        case TAssetAttributeType.TaxUnrealizedGainsWeight:
                            if (!row.IsUnrealizedGainsNull()) { value = row.UnrealizedGains; }
                            break;
                        case TAssetAttributeType.TaxCustomEffective:
                            if (!row.IsCustomEffectiveTaxRatesNull()) { value = row.CustomEffectiveTaxRates; }
                            break;
                    }

                    SetAssetAttribute(attribType, callbackID, assetName, value);
                }
            }
        }

        public void PopulateTaxEstimatesToDataset(object control, IAssetAttributeMessage m)
        {
            // Replies with any other code are ignored. A reply without a DoubleValue writes NaN,
            // which is stored as a value rather than DBNull, so a later SetTaxAttribute sends that
            // NaN back out.
            if (m.Code == TMessageResponseCode.Success)
            {
                string seriesName = m.AssetName;
                TAssetAttributeType attribType = m.AttributeType;
                double value = double.NaN;
                if (m.DoubleValue.HasValue)
                {
                    value = m.DoubleValue.Value;
                }

                if (m_taxesDataSet != null)
                {
                    // Every row with this series name is updated, so rows sharing a name all
                    // receive the value. If no row matches, nothing changes.
                    IEnumerable<TaxesDataSet.AssetTaxRow> rows = m_taxesDataSet.AssetTax
                        .Cast<TaxesDataSet.AssetTaxRow>()
                        .Where(taxRow => taxRow.SeriesName == seriesName);

                    foreach (TaxesDataSet.AssetTaxRow row in rows)
                    {
                        switch (attribType)
                        {
                            // TaxEffective is written here even though SetTaxAttribute never reads
                            // it. Attribute types absent from this switch leave the row unchanged.
                            case TAssetAttributeType.TaxEffective:
                                row.EffectiveTaxRates = value;
                                break;
                            case TAssetAttributeType.TaxFederal:
                                row.FederalTaxRates = value;
                                break;
                            case TAssetAttributeType.TaxState:
                                row.StateTaxRates = value;
                                break;
                            case TAssetAttributeType.TaxLongTermGainsWeight:
                                row.UnrealizedLongTermGains = value;
                                break;
                            case TAssetAttributeType.TaxIncomeWeight:
                                row.UnrealizedShortTermGains = value;
                                break;
                            case TAssetAttributeType.TaxDividendWeight:
                                row.QualifiedDividends = value;
                                break;
                            case TAssetAttributeType.TaxUnrealizedGainsWeight:
                                row.UnrealizedGains = value;
                                break;
                            case TAssetAttributeType.TaxCustomEffective:
                                row.CustomEffectiveTaxRates = value;
                                break;
                        }
                    }
                }
            }
        }
    }
}
