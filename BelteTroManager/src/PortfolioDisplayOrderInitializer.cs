/*
 * Gives a newly added portfolio a display order one past the largest held by any portfolio, when
 * it has no stored order or its stored order is -1.
 */
using BelteTroTypes;
using WPA30Messaging;
using BelteTro;

namespace BelteTroManager
{
    public class PortfolioDisplayOrderInitializer
    {
        private BusinessRules m_Rules;

        public PortfolioDisplayOrderInitializer(BusinessRules rules)
        {
            m_Rules = rules;
            m_Rules.AddPortfolioEvent += new AddPortfolioEventHandler(PortfolioDisplayOrderInit);
        }

        private void PortfolioDisplayOrderInit(OnPortfolioCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                Portfolio.Key portKey = new Portfolio.Key(m.PortfolioID);

                // A missing DisplayOrder attribute is first set to -1, so the single check below
                // covers both a missing order and an order already stored as -1.
                if (!m_Rules.MManager.Model.PortfolioModel.Portfolios[portKey].Attributes.HasAttibute(new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.DisplayOrder_3001)))
                    m_Rules.MManager.Model.PortfolioModel.Portfolios[portKey].DisplayOrder = -1;

                if (m_Rules.MManager.Model.PortfolioModel.Portfolios[portKey].DisplayOrder == -1)
                {
                    // The scan starts at -1 and includes the new portfolio itself, which now holds
                    // -1. For example, orders 0, 3 and -1 give a max of 3, so the new portfolio
                    // gets 4; a lone portfolio gets 0.
                    int max = -1;
                    foreach (Portfolio p in m_Rules.MManager.Model.PortfolioModel.Portfolios.Collection)
                    {
                        if (p.DisplayOrder > max)
                            max = p.DisplayOrder;
                    }
                    m_Rules.MManager.Model.PortfolioModel.Portfolios[portKey].DisplayOrder = max + 1;
                }
            }
        }
    }
}
