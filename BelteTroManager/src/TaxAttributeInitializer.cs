/*
 * Handles the rules object's add-asset event, which the constructor subscribes to. For each added
 * asset it copies the scenario's default investment fee and fee type onto the asset. It then sets
 * three default tax-percentage attributes, chosen by the asset class of the asset's time series.
 * Messages flagged as a critical loss are skipped, and all attributes are stored under the primary
 * scenario ID.
 */
using System;
using BelteTroTypes;
using BelteTro;
using WPA30Messaging;


namespace BelteTroManager
{
    public class TaxAttributeInitializer
    {
        private BusinessRules m_Rules;

        public TaxAttributeInitializer(BusinessRules rules)
        {
            this.m_Rules = rules;
            this.m_Rules.AddAssetEvent += new AddAssetEventHandler(this.EffectiveTaxRateInitializer);
        }

        private void EffectiveTaxRateInitializer(OnAssetCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)
            {
                string assetID = m.AssetID;
                // The asset is looked up among the selected assets by its ID with 0 as the second
                // key part, so the added asset must already be in that collection.
                Asset anAsset = m_Rules.MManager.Model.AssetModel.SelectedAssets[new Asset.Key(assetID, 0)];
                // Duplicate is called on each scenario default before it is stored on the asset,
                // and the result replaces any earlier value under the same key.
                anAsset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.InvestmentExpense)] = m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.DefaultInvestmentFee).Duplicate();
                anAsset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.InvestmentExpenseType)] = m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.DefaultInvestmentFeeType).Duplicate();
                double corporateTaxRate = double.NaN;
                double others1099TaxRate = double.NaN;
                double stateAndLocalTaxRate = double.NaN;

                switch (anAsset.TimeSeries.AssetClass)
                {
                    case TAssetClasses.Cash:
                    case TAssetClasses.Inflation:
                    case TAssetClasses.Tax:
                    case TAssetClasses.High_Yield__Junk_Bonds:
                    case TAssetClasses.Interest_Rates__Foreign_:
                    case TAssetClasses.Tips_Index:
                    case TAssetClasses.Cash__Foreign_:
                        // These seven classes share one split: the full 1.0 in the corporate
                        // percentage and none in the other two.
                        corporateTaxRate = 1.0;
                        others1099TaxRate = 0.00;
                        stateAndLocalTaxRate = 0.00;
                        break;
                    case TAssetClasses.Stocks__Foreign_Large_Value_:
                        corporateTaxRate = 0.70;
                        others1099TaxRate = 0.00;
                        stateAndLocalTaxRate = 0.30;
                        break;
                    case TAssetClasses.Global_Bonds__US_Hedged:
                        corporateTaxRate = 0.40;
                        others1099TaxRate = 0.00;
                        stateAndLocalTaxRate = 0.60;
                        break;
                    case TAssetClasses.GNMA_Bonds:
                        corporateTaxRate = 0.00;
                        others1099TaxRate = 0.00;
                        stateAndLocalTaxRate = 0.50;
                        break;
                    case TAssetClasses.US_Bonds__Barclays_Capital_Aggregate_Bond__:
                        corporateTaxRate = 0.00;
                        others1099TaxRate = 0.20;
                        stateAndLocalTaxRate = 0.80;
                        break;
                    default:
                        // An asset class not listed here has no default split; its three
                        // percentages stay NaN.
                        break;
                }

                // New DoubleData objects replace any previous values under these keys; for an
                // unlisted class all three hold NaN.
                anAsset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.DefaultCorporateTaxPercentage)] = new DoubleData(corporateTaxRate);
                anAsset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.DefaultOthers1099TaxPercentage)] = new DoubleData(others1099TaxRate);
                anAsset.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.DefaultStateAndLocalBondTaxPercentage)] = new DoubleData(stateAndLocalTaxRate);


            }
        }
    }
}
