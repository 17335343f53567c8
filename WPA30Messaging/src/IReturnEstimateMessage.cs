/*
 * Carries one return estimate value for a named asset, labeled with its return estimate type.
 */
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IReturnEstimateMessage : IBaseMessage
    {
        double ReturnEstimate { get; set; }
        TAssetReturnEstimates ReturnType { get; set; }
        string AssetName { get; set; }
    }
}
