/*
 * Passes the series names and weights from the market-portfolio table as parallel arrays to
 * SetPortfolioAssetWeights for one portfolio id. The data set field must be set, for example by
 * InitializePortfoliosDataSet, before SetMarketPortfolioWeights runs.
 */
using System.Collections.Generic;
using System.Linq;
using SoldaNor;
using EvdeNor.Datasets;
using WPA30Messaging;

namespace EvdeNor
{
    /// <summary>
    /// Derived class to set market portfolio asset weights
    /// </summary>
    public class MarketPortfolioViewController : ViewController
    {
        protected PortfoliosDataSet m_PortfoliosDataSet;

        /// <summary>
        /// Constructor which takes session arguement to initialize any derived methods via generic base
        /// </summary>
        public MarketPortfolioViewController(WPA30Session.Session session) : base(session)
        {
        }

        protected void InitializePortfoliosDataSet()
        {
            // Creates the data set only once, so later calls keep the existing rows.
            if (m_PortfoliosDataSet == null)
            {
                m_PortfoliosDataSet = new PortfoliosDataSet();
            }
        }

        public void SetMarketPortfolioWeights(int marketPortfolioId)
        {
            // Both lists stay index-aligned: a row ("A", 0.4) fills position 0 of each. An empty
            // table yields two empty arrays.
            List<string> identifierList = new List<string>();
            List<double> weightList = new List<double>();

            foreach (PortfoliosDataSet.MarketPortfolioRow row in m_PortfoliosDataSet.MarketPortfolio.Rows)
            {
                identifierList.Add(row.SeriesName);
                weightList.Add(row.Weight);
            }

            SetPortfolioAssetWeights(marketPortfolioId, identifierList.ToArray(), weightList.ToArray());
        }
        
    }
}
