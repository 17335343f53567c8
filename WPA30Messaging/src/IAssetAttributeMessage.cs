/*
 * Carries one attribute of a named asset, with its value offered as an enum type plus an int, a
 * nullable double, a string or a nullable bool.
 */
using System;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IAssetAttributeMessage : IBaseMessage
    {
        TAssetAttributeType AttributeType { get; set; }
        string AssetName { get; set; }
        Type EnumType { get; set; }
        int EnumIntValue { get; set; }
        double? DoubleValue { get; set; }
        string StringValue { get; set; }
        bool? BoolValue { get; set; }
    }
}
