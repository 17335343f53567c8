/*
 * Describes groups as lists of IDs, display names and strong-group flags, plus lists of arrays
 * holding asset IDs, weights and selection flags. Each list is paired with a write-only setter
 * that takes a single value.
 */
using System.Collections.Generic;

namespace WPA30Messaging
{
    public interface IGroupDefinitionsMessage : IBaseMessage
    {
        List<long> GroupIDs { get; set; }
        long GroupID { set; }
        List<string> GroupDisplayNames { get; set; }
        string GroupDisplayName { set; }
        List<string[]> AssetIDs { get; set; }
        string AssetID { set; }
        List<double[]> Weights { get; set; }
        double Weight { set; }
        List<bool[]> SelectedAssets { get; set; }
        bool SelectedAsset { set; }
        List<bool> StrongGroups { get; set; }
        bool StrongGroup { set; }

    }
}
