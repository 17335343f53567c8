/*
 * Exposes read-only list references for portfolio IDs, names, display orders and
 * efficient-frontier types. It also lists asset IDs, display names, asset types and weight arrays,
 * and adds a single portfolio ID and an optional destroyed portfolio ID.
 */
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IPortfoliosMessage : IBaseMessage
    {
        List<int> PortfolioIDs { get; }
        List<string> PortfolioNames { get; }
        List<int> PortfolioDisplayOrders { get; }
        List<string> AssetIDs { get; }
        List<string> AssetDisplayNames { get; }
        List<TAssetType> AssetTypes { get; }
        List<double[]> Weights { get; }
        List<TPortfolioType> EfficientFrontier { get; }
        int PortfolioID { get; }
        int? DestroyedPortfolioID { get; }
    }
}
