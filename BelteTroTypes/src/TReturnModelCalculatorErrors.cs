/*
 * Five error codes numbered explicitly from 200 to 204. No member equals 0, the default value.
 */
namespace BelteTroTypes
{
    public enum TReturnModelCalculatorErrors
    {
        RiskFreeRate = 200,
        MarketReturn = 201,
        MarketPortfolio = 202,
        ZenrifenMarketPortfolio = 203,
        MatlabCAPM  = 204,
    }
}
