using System;

namespace BelteTroTypes
{
    /// <summary>
    /// Values start at 100 so a mode stays distinguishable from small integers.
    /// </summary>
    public enum TDisplayMode
    {
        Switchable = 100,
        Decimal = 101,
        Integer = 102,
        Percent = 103,
        Currency = 104,
        BoolPassFail = 105,
        DateTime = 106,
        String = 107
    }
}
