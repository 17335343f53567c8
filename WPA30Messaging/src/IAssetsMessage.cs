/*
 * Exposes read-only list references describing assets: names, default and current display names,
 * and time-series names with their sources. The references cannot be replaced, but the lists
 * themselves can still be changed.
 */
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IAssetsMessage : IBaseMessage
    {
        List<string> AssetNames { get; }
        List<string> DefaultAssetDisplayNames { get; }
        List<string> AssetDisplayNames { get; }
        List<string> TimeSeriesNames { get; }
        List<TTimeSeriesSource> TimeSeriesSources { get; }
    }
}
