namespace BelteTroTypes
{
    /// <summary>
    /// Where an asset comes from: the second part of an Asset.Key.
    /// </summary>
    public enum TAssetSource
    {
        UserDefined = 0
    }
}
