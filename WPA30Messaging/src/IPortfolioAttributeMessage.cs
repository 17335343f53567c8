/*
 * Carries one portfolio attribute, chosen by attribute type and portfolio ID. Its value slots are
 * an enum type plus an int, a nullable double, a string, a non-nullable bool and a matrix.
 */
using System;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IPortfolioAttributeMessage : IBaseMessage
    {
        TPortfolioAttributeType AttributeType { get; set; }
        int PortfolioID { get; set; }
        Type EnumType { get; set; }
        int EnumIntValue { get; set; }
        double? DoubleValue { get; set; }
        string StringValue { get; set; }
        bool BoolValue { get; set; }
        MatrixData MatrixData { get; set; }
    }
}
