/*
 * Carries one risk estimate value for a named asset, labeled with its risk estimate type.
 */
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IRiskEstimateMessage : IBaseMessage
    {
        double RiskEstimate { get; set; }
        TAssetRiskEstimates RiskType { get; set; }
        string AssetName { get; set; }
    }
}
