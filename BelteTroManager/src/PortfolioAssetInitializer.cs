/*
 * On every add-asset event, critical loss or not, realigns each portfolio's assets with the
 * selected asset collection. Updating is paused on all portfolios before any is aligned and
 * resumed only after all are aligned, so no portfolio resumes while another is still being
 * changed.
 */
using BelteTroTypes;
using WPA30Messaging;
using BelteTro;

namespace BelteTroManager
{
    public class PortfolioAssetInitializer
    {
        private BusinessRules m_Rules;

        public PortfolioAssetInitializer(BusinessRules rules)
        {
            m_Rules = rules;
            m_Rules.AddAssetEvent += new AddAssetEventHandler(PortfolioAssetInit);
        }

        private void PortfolioAssetInit(OnAssetCollectionExternalObjectChangeMessage m)
        {
            foreach (Portfolio p in m_Rules.MManager.Model.PortfolioModel.Portfolios.Collection)
            {
                p.PauseUpdating();
            }
            foreach (Portfolio p in m_Rules.MManager.Model.PortfolioModel.Portfolios.Collection)
            {
                p.AlignAssetsToAssetCollection(m_Rules.MManager.Model.AssetModel.SelectedAssets);
            }
            foreach (Portfolio p in m_Rules.MManager.Model.PortfolioModel.Portfolios.Collection)
            {
                p.ResumeUpdating();
            }
        }
    }
}
