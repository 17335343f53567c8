/*
 * Names one asset within one portfolio, together with its weight.
 */
namespace WPA30Messaging
{
    public interface IPortfolioAssetMessage : IBaseMessage
    {
        string AssetID { get; set; }
        int PortfolioID { get; set; }
        double Weight { get; set; }
    }
}
