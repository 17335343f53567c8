/*
 * Lists display modes as integer codes. The first eight run consecutively from 100 to 107, and the
 * later members leave gaps, so adding to a value need not land on a named member.
 */
using System;

namespace BelteTroTypes
{
    public enum TDisplayMode
    {
        Switchable = 100,
        Decimal = 101,
        Integer = 102,
        Percent = 103,
        Currency = 104,
        BoolPassFail = 105,
        DateTime = 106,
        String = 107,
        // Names the parts use beside the ones above.
        kRawWeights = 112,
        Text = 114,
        tdmDate = 119,
        tdmGeneral = 124,
        Generic = 126,
        Percentage2 = 127,
        kUserModify = 130,
        ReturnType = 135,
        DisplayModeCustomText = 141,
        GDM_CUSTOM = 143,
        eRatio = 144,
        Percentagedout = 147,
        Percentagedout100 = 148
    }
}
