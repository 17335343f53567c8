/*
 * Fills in default attribute values on an asset when the business rules raise an add-asset event.
 * Each handler skips messages flagged as a critical loss. It then looks the asset up among the
 * selected assets by its ID, with 0 as the second key part. It writes a value only where the asset
 * has none for that key, so existing values are kept and a repeated event changes nothing. The
 * handlers share only the BusinessRules reference in m_Rules, and the subscribed ones run in the
 * order they were added.
 */
using System;
using WPA30Messaging;
using BelteTroTypes;
using BelteTro;

namespace BelteTroManager
{
    public class AssetAttributeInitializer
    {
        /// <summary>
        /// Source of the add-asset event and the path to the model whose selected assets these
        /// handlers read and write.
        /// </summary>
        private BusinessRules m_Rules;

        public AssetAttributeInitializer(BusinessRules rules)
        {
            m_Rules = rules;
            // The type, transaction cost and confidence initializers are subscribed here; the return
            // and beta initializers are never attached to any event in this class.
            m_Rules.AddAssetEvent += new AddAssetEventHandler(AssetTypeInitializer);
            m_Rules.AddAssetEvent += new AddAssetEventHandler(AssetTransactionCostInitializer);
            m_Rules.AddAssetEvent += new AddAssetEventHandler(AssetConfidenceInitializer);
        }

        /// <summary>
        /// Seeds placeholder return estimates under the default scenario. It covers every frequency
        /// and every estimate kind that Utility.IsReturnTypeViews accepts with false. Each new slot
        /// holds NaN and is flagged as derived and dirty rather than given a number, and an
        /// estimate already stored for a key is left alone.
        /// </summary>
        private void AssetReturnInitializer(OnAssetCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                string assetID = m.AssetID;
                Asset a = m_Rules.MManager.Model.AssetModel.SelectedAssets[new Asset.Key(assetID, 0)];
                // The null check covers the case where the lookup yields no selected asset, and
                // then nothing is written.
                if (a != null)
                {
                    TScenarioID keyScenarioID = TScenarioID.Default;
                    foreach (TAssetReturnEstimates arEst in Enum.GetValues(typeof(TAssetReturnEstimates)))
                    {
                        foreach (TFrequency freq in Enum.GetValues(typeof(TFrequency)))
                        {
                            // This test depends only on arEst, so for a rejected estimate kind the
                            // inner loop passes over every frequency without writing anything.
                            if (Utility.IsReturnTypeViews(arEst, false))
                            {
                                AssetReturnEstimates.Key arKey = new AssetReturnEstimates.Key(keyScenarioID, freq, arEst);


                                if (!a.ReturnEstimates.HasReturnEstimate(arKey))
                                {
                                    DoubleData r = new DoubleData(double.NaN);
                                    r.DerivedData = true;
                                    r.Dirty = true;
                                    a.ReturnEstimates[arKey] = r;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a beta estimate under the primary scenario if the asset has none. The value comes
        /// from DoubleData's parameterless constructor and is flagged as derived and dirty, like
        /// the return placeholders.
        /// </summary>
        private void AssetBetaInitializer(OnAssetCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                string assetID = m.AssetID;
                Asset a = m_Rules.MManager.Model.AssetModel.SelectedAssets[new Asset.Key(assetID, 0)];
                if (a != null)
                {
                    if (!a.Attributes.HasAttibute(new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.EstBetaValue_1213)))
                    {
                        DoubleData r = new DoubleData();
                        r.DerivedData = true;
                        r.Dirty = true;
                        a.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.EstBetaValue_1213)] = r;
                    }
                }
            }
        }

        /// <summary>
        /// Confidence defaults to 0.5 under the primary scenario, and unlike the return and beta
        /// placeholders it is not flagged as derived or dirty.
        /// </summary>
        private void AssetConfidenceInitializer(OnAssetCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                string assetID = m.AssetID;
                Asset a = m_Rules.MManager.Model.AssetModel.SelectedAssets[new Asset.Key(assetID, 0)];
                if (a != null)
                {
                    if (!a.Attributes.HasAttibute(new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.Confidence)))
                    {
                        a.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.Confidence)] = new DoubleData(.5);
                    }
                }
            }
        }

        /// <summary>
        /// The asset type is stored as an EnumData that carries both the enum type and
        /// TAssetType.Asset cast to its integer value.
        /// </summary>
        private void AssetTypeInitializer(OnAssetCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                string assetID = m.AssetID;
                Asset a = m_Rules.MManager.Model.AssetModel.SelectedAssets[new Asset.Key(assetID, 0)];
                if (a != null)
                {
                    if (!a.Attributes.HasAttibute(new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.AssetType)))
                    {
                        EnumData r = new EnumData();
                        r.Type = typeof(TAssetType);
                        r.Value = (int)TAssetType.Asset;
                        a.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.AssetType)] = r;
                    }
                }
            }
        }

        /// <summary>
        /// Transaction cost defaults to 0 under the primary scenario, with no derived or dirty flag
        /// set.
        /// </summary>
        private void AssetTransactionCostInitializer(OnAssetCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                string assetID = m.AssetID;
                Asset a = m_Rules.MManager.Model.AssetModel.SelectedAssets[new Asset.Key(assetID, 0)];
                if (a != null)
                {
                    if (!a.Attributes.HasAttibute(new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.TransactionCost_1216)))
                    {
                        DoubleData r = new DoubleData(0);
                        a.Attributes[new AttributesCollection<TAssetAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TAssetAttributeType.TransactionCost_1216)] = r;
                    }
                }
            }
        }
    }
}
