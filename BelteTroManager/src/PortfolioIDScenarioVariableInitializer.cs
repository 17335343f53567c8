/*
 * Keeps the primary scenario's portfolio-ID variables in step as portfolios are added and lost. On
 * an add, a new portfolio goes into the first free slot among the current and two benchmark
 * portfolio IDs. On a critical loss, the slots, the IPS portfolio and the selected portfolio that
 * name the lost ID are cleared or repointed. The lost ID is also removed from the selected wealth
 * and featured portfolio lists. Both handlers listen to the same add-portfolio event and act by
 * setting Value on the IntData objects the lookups return.
 */
using System.Collections.Generic;
using BelteTro;
using BelteTroTypes;
using WPA30Messaging;

namespace BelteTroManager
{
    public class PortfolioIDScenarioVariableInitializer
    {
        private BusinessRules m_Rules;
        public PortfolioIDScenarioVariableInitializer(BusinessRules rules)
        {
            m_Rules = rules;
            m_Rules.AddPortfolioEvent += new AddPortfolioEventHandler(PortfolioIDScenarioVariableInit);
            m_Rules.AddPortfolioEvent += new AddPortfolioEventHandler(SelectedPortfoliosScenarioVariableInit);
        }

        private void PortfolioIDScenarioVariableInit(OnPortfolioCollectionExternalObjectChangeMessage m)
        {

            if (!m.CriticalLoss)//add data
            {
                int portfolioID = m.PortfolioID;
                // Indexes 0, 1 and 2 of data1 line up with these three parameters, in this order.
                TScenarioParameterID[] params1 = { TScenarioParameterID.CurrentPortfolioID, TScenarioParameterID.BenchmarkOnePortfolioID, TScenarioParameterID.BenchmarkTwoPortfolioID };
                ObjectModelData[] data1;
                // The returned message is not inspected; the add branch instead requires every
                // entry of data1 to be non-null before it touches any slot.
                Message msg = m_Rules.MManager.Model.ScenarioModel.MultipleScenarioVariableLookup(ObjectModelData.PrimaryScenarioID, params1, out data1);
                // The lookup answers an empty slot as missing, but hands its object back all the same.
                if (System.Array.TrueForAll(data1, slot => slot != null))
                {
                    // A new portfolio fills the current slot if it is empty, otherwise the
                    // benchmark slot, otherwise the second benchmark's; the slot is filled only if
                    // the portfolio is not already held by the other two.
                    if (((IntData)data1[0]).Value == null && (((IntData)data1[1]).Value != portfolioID || ((IntData)data1[1]).Value == null) && (((IntData)data1[2]).Value != portfolioID || ((IntData)data1[2]).Value == null))
                        ((IntData)data1[0]).Value = portfolioID;
                    else if (((IntData)data1[1]).Value == null && (((IntData)data1[0]).Value != portfolioID || ((IntData)data1[0]).Value == null) && (((IntData)data1[2]).Value != portfolioID || ((IntData)data1[2]).Value == null))
                        ((IntData)data1[1]).Value = portfolioID;
                    else if (((IntData)data1[2]).Value == null && ((IntData)data1[0]).Value != portfolioID && ((IntData)data1[1]).Value != portfolioID)
                        ((IntData)data1[2]).Value = portfolioID;
                }
            }
            else if (m.CriticalLoss)
            {
                // Here data1 indexes 0 to 4 follow this five-parameter order. The lost ID is
                // cleared from at most one of the first three slots, the first that holds it,
                // because those tests are chained with else-if. The IPS slot at index 3 is checked
                // on its own.
                int portfolioID = m.PortfolioID;
                TScenarioParameterID[] params1 = { TScenarioParameterID.CurrentPortfolioID, TScenarioParameterID.BenchmarkOnePortfolioID, TScenarioParameterID.BenchmarkTwoPortfolioID, TScenarioParameterID.IPSPortfolio, TScenarioParameterID.SelectedPortfolioID }; 
                ObjectModelData[] data1;
                Message msg = m_Rules.MManager.Model.ScenarioModel.MultipleScenarioVariableLookup(ObjectModelData.PrimaryScenarioID, params1, out data1);
                if (((IntData)data1[0]).Value != null && ((IntData)data1[0]).Value == portfolioID)
                    ((IntData)data1[0]).Value = null;
                else if (((IntData)data1[1]).Value != null && ((IntData)data1[1]).Value == portfolioID)
                    ((IntData)data1[1]).Value = null;
                else if (((IntData)data1[2]).Value != null && ((IntData)data1[2]).Value == portfolioID)
                    ((IntData)data1[2]).Value = null;
                if (((IntData)data1[3]).Value != null && ((IntData)data1[3]).Value == portfolioID)
                    ((IntData)data1[3]).Value = null;
                // The replacement for a lost selected portfolio is the first portfolio in the
                // collection whose type is Regular. If no portfolio is Regular, the selected slot
                // is set to null.
                int? EffPort = null;
                foreach(Portfolio p in m_Rules.MManager.Model.PortfolioModel.Portfolios.Collection)
                {
                    if(p.EfficientFrontierPortfolio == TPortfolioType.Regular)
                    {
                        EffPort = p.PortfolioID;
                        break;
                    }
                }
                if (((IntData)data1[4]).Value != null && ((IntData)data1[4]).Value == portfolioID)
                    ((IntData)data1[4]).Value = EffPort;
            }
        }

        /// <summary>
        /// On a critical loss, removes the lost portfolio's ID from the default scenario's
        /// SelectedWealthPortfolios and FeaturedPortfolios collections; add messages do nothing
        /// here.
        /// </summary>
        private void SelectedPortfoliosScenarioVariableInit(OnPortfolioCollectionExternalObjectChangeMessage m)
        {
            if(m.CriticalLoss)
            {
                IntData pID = new IntData(m.PortfolioID);
                List<TScenarioParameterID> parameters = new List<TScenarioParameterID>();
                parameters.Add(TScenarioParameterID.SelectedWealthPortfolios);
                parameters.Add(TScenarioParameterID.FeaturedPortfolios);
                foreach (TScenarioParameterID pType in parameters)
                {
                    // This new instance is always replaced, because ScenarioLookup must assign its
                    // out argument.
                    CollectionData<LongKey, IntData> pData = new CollectionData<LongKey, IntData>();
                    // A failed lookup skips that list and moves on to the next parameter.
                    if (m_Rules.MManager.Model.ScenarioModel.ScenarioLookup(TScenarioID.Default, pType, out pData).Successful)
                    {
                        bool foundData = false;
                        LongKey rowKey = new LongKey();
                        // The loop stops at the first matching row, so if an ID sits in several
                        // rows, only one of them is removed per event.
                        foreach (KeyValuePair<LongKey, IntData> kv in pData.Dictionary)//get the portID
                        {
                            if (kv.Value.Value == pID.Value)
                            {
                                foundData = true;
                                rowKey = kv.Key;
                                break;
                            }
                        }
                        if (foundData)
                        {
                            // Listeners are notified only after a row is actually removed; a
                            // collection without the ID is left untouched and unannounced.
                            pData.Remove(rowKey);
                            pData.NotifyChange(null);
                        }
                    }
                }
            }
        }
    }
}
