namespace BelteTroTypes
{
    /// <summary>
    /// An ASSET ATTRIBUTE is an additional piece of information associated with an Asset, but independently determined (such as an Asset Return forecast). 
    /// This enum type enumerates the set of possible attributes of an Asset as contained in the model.
    /// </summary>
    public enum TAssetAttributeType
    {
        /// <summary>
        /// Explicit values run from 1200 to 1246 with no gaps. Reusing or shifting a number changes
        /// what an existing value means.
        /// </summary>
        AssetType = 1200, //profile
        AssetClass = 1201, //profile
        DisplayName = 1202, //profile
        DisplayOrder = 1203, //profile        
        TaxFederal = 1204,  // tax profile data
        TaxState = 1205,
        TaxIncomeWeight = 1206,
        TaxDividendWeight = 1207,
        TaxLongTermGainsWeight = 1208,
        TaxUnrealizedGainsWeight = 1209,
        TaxEffective = 1210,
        TaxCustomEffective = 1211, //Profile
        Confidence = 1212, // 1212
        Beta = 1213, //1213
        AssetReturn = 1214, // not a string                
        AssetRisk = 1215, // not a string
        TransactionCost = 1216, 
        Skewness = 1217, // 1217
        Kurtosis = 1218, // 1218
        JBTest = 1219, // 1219

        // regression attributes
        FactorLoadingsSingle = 1220,
        FactorLoadingsMulti = 1221,
        FactorLoadingsStep = 1222,

        TStatsSingle = 1223,
        TStatsMulti = 1224,
        TStatsStep = 1225,

        RSquaredSingle = 1226,
        RSquaredMulti = 1227,
        RSquaredStep = 1228,

        InterceptSingle = 1229,
        InterceptMulti = 1230,
        InterceptStep = 1231,

        RiskDecompositionSingle = 1232,
        RiskDecompositionMulti = 1233,
        RiskDecompositionStep = 1234,

        TInterceptSingle = 1235,
        TInterceptMulti = 1236,
        TInterceptStep = 1237,

        ResidualRiskDecompositionSingle = 1238,
        ResidualRiskDecompositionMulti = 1239,
        ResidualRiskDecompositionStep = 1240,

        ReturnAttributionSingle = 1241, 
        ReturnAttributionMulti = 1242, 
        ReturnAttributionStep = 1243, 

        InterceptReturnAttributionSingle = 1244, 
        InterceptReturnAttributionMulti = 1245, 
        InterceptReturnAttributionStep = 1246,
    }
}
