/*
 * Carries one scenario parameter, chosen by ID. Its value is offered as a nullable double or int,
 * a string, a bool, a date, an enum type plus an int, or an int or string collection keyed by
 * long.
 */
using System;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IScenarioVariableMessage : IBaseMessage
    {
        TScenarioParameterID ParameterID { get; set; }
        double? DoubleValue { get; set; }
        string StringValue { get; set; }
        bool BoolValue { get; set; }
        Type EnumType { get; set; }
        int EnumIntValue { get; set; }
        int? IntValue { get; set; }
        DateTime? DateValue { get; set; }

        CollectionData<LongKey, IntData> IntCollection { get; set; }
        CollectionData<LongKey, StringData> StringCollection { get; set; }
    }
}
