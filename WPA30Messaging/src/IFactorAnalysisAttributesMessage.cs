/*
 * Carries factor analysis results tied to an asset ID, a portfolio ID and a regression type, with
 * a read-only IsPortfolioLevel flag. Factor loadings, t-statistics and risk decomposition are
 * collections keyed by string. R-squared and intercept each appear twice, once as a keyed
 * collection and once as a single double wrapper.
 */
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IFactorAnalysisAttributesMessage : IBaseMessage
    {
        bool IsPortfolioLevel { get; }
        string AssetID { get; set; }
        int PortfolioID { get; set; }
        TRegressionType RegressionType { get; set; }
        CollectionData<StringKey, DoubleData> FactorLoadings { get; set; }
        CollectionData<StringKey, DoubleData> TStats { get; set; }
        CollectionData<StringKey, DoubleData> RiskDecomposition { get; set; }
        CollectionData<StringKey, DoubleData> RSquaredCollection { get; set; }
        DoubleData RSquaredDouble { get; set; }
        CollectionData<StringKey, DoubleData> InterceptCollection { get; set; }
        DoubleData InterceptDouble { get; set; }

    }
}
