/*
 * Describes one browser column by display name, value type and enum.
 */
using System;

namespace BelteTro
{
    public interface IBrowserAttribute
    {
        string GetAttributeName();

        Type GetAttributeType ();

        BelteTroTypes.TBrowserAttribute GetAttributeNameEnum();

    }
}
