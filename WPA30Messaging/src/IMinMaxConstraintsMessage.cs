/*
 * Describes a minimum and maximum bound for each asset as lists of asset IDs, display names,
 * minimums and maximums, each paired with a write-only single-value setter.
 */
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IMinMaxConstraintsMessage : IBaseMessage
    {
        List<string> AssetIDs { get; set; }
        string AssetID { set; }
        List<string> AssetDisplayNames { get; set; }
        string AssetDisplayName { set; }

        List<double> Mins { get; set; }
        double Min { set; }
        List<double> Maxs { get; set; }
        double Max { set; }
    }
}
