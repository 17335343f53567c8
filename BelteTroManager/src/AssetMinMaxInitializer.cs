/*
 * Gives each newly added asset a min/max constraint of 0 to 1 under the primary scenario, unless
 * the scenario model already holds one keyed by that asset; critical-loss messages are ignored.
 */
using System;
using System.Linq;
using BelteTroTypes;
using WPA30Messaging;
using BelteTro;

namespace BelteTroManager
{
    public class AssetMinMaxInitializer
    {
        private BusinessRules m_Rules;

        public AssetMinMaxInitializer(BusinessRules rules)
        {
            m_Rules = rules;
            m_Rules.AddAssetEvent += new AddAssetEventHandler(AssetMinMaxInit);
        }

        private void AssetMinMaxInit(OnAssetCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                Asset.Key assetKey = new Asset.Key(m.AssetID, 0);
                MinMaxConstraint.Key MMKey = new MinMaxConstraint.Key(ObjectModelData.PrimaryScenarioID, assetKey);

                if (!m_Rules.MManager.Model.ScenarioModel.MinMaxConstraints.Contains(MMKey))
                {
                    MinMaxConstraint mm = new MinMaxConstraint();
                    mm.Min = 0;
                    mm.Max = 1;
                    mm.Asset = m_Rules.MManager.Model.AssetModel.SelectedAssets[assetKey];
                    // Besides pointing at the asset, the constraint records it through
                    // AddCriticalDependant; both calls repeat the same selected-asset lookup by
                    // assetKey.
                    mm.AddCriticalDependant(m_Rules.MManager.Model.AssetModel.SelectedAssets[assetKey]);
                    m_Rules.MManager.Model.ScenarioModel.MinMaxConstraints.Add(MMKey, mm, false);
                }
            }
        }
    }
}
