/*
 * When a portfolio is added and the message is not a critical loss, sets default attributes under
 * the primary scenario: standard-deviation error placeholders and a regular efficient-frontier
 * type, each only if missing.
 */
using BelteTroTypes;
using WPA30Messaging;
using BelteTro;

namespace BelteTroManager
{
    public class PortfolioAttributeInitializer
    {
        private BusinessRules m_Rules;

        public PortfolioAttributeInitializer(BusinessRules rules)
        {
            m_Rules = rules;
            m_Rules.AddPortfolioEvent += new AddPortfolioEventHandler(PortfolioAttributeInit);
        }

        private void PortfolioAttributeInit(OnPortfolioCollectionExternalObjectChangeMessage m)
        {
            if (!m.CriticalLoss)//add data
            {
                int portfolioID = m.PortfolioID;
                Portfolio p = m_Rules.MManager.Model.PortfolioModel.Portfolios[new Portfolio.Key(portfolioID)];
                // Only the StandardDevError attribute is tested. When it is absent, the lower,
                // higher and vega error attributes are written too, each from r.Duplicate(), and
                // any values they already hold are replaced.
                if (!p.Attributes.HasAttibute(new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.StandardDevError_3005)))
                {
                    DoubleData r = new DoubleData();
                    r.DerivedData = true;
                    r.Dirty = true;
                    p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.StandardDevError_3005)] = r;

                    p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.LowerStdDevError_3008)] = r.Duplicate();
                    p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.HigherStdDevError_3009)] = r.Duplicate();
                    p.Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.VegaStdDevError_3010)] = r.Duplicate();
                }
                // This default goes through the EfficientFrontierPortfolio property rather than
                // the attribute indexer, and it applies only when the EfficentFrontier attribute
                // is absent.
                if (!p.Attributes.HasAttibute(new AttributesCollection<TPortfolioAttributeType>.Key(ObjectModelData.PrimaryScenarioID, TPortfolioAttributeType.EfficentFrontier)))
                {
                    p.EfficientFrontierPortfolio = TPortfolioType.Regular;
                }
            }
        }
    }
}
