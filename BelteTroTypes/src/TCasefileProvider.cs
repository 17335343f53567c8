namespace BelteTroTypes
{
    /// <summary>
    /// This enum type enumerates the set of possible Case Files SPs. All ProviderSomethins must be between 1151-1200
    /// </summary>
    public enum TCasefileProvider
    {
        /// <summary>
        /// SQLite is 1175. The default value 0 names no member.
        /// </summary>
        SQLite = 1175,
    }
}
