/*
 * Holds correlation results either as a one-dimensional array or as a matrix, tagged with a risk
 * estimate type.
 */
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface ICorrelationMessage : IBaseMessage
    {
        double[] Correlation1D { get; set; }
        MatrixData Correlation2D { get; set; }
        TAssetRiskEstimates RiskType { get; set; }
    }
}
