/*
 * Describes constraint data as lists of IDs, types, two acts-on operands, operators, values and
 * value types. Each list property is paired with a write-only setter that takes a single value of
 * the list's element type.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface IConstraintsMessage : IBaseMessage
    {
        List<long> ConstraintIDs { get; set; }
        long ConstraintID { set; }
        List<TConstraintType> ConstraintTypes { get; set; }
        TConstraintType ConstraintType { set; }
        List<object> ActsOns { get; set; }
        object ActsOn { set; }
        List<object> ActsOnTwos { get; set; }
        object ActsOnTwo { set; }
        List<TConstraintOperator> Operators { get; set; }
        TConstraintOperator Operator { set; }
        List<double> Values { get; set; }
        double Value { set; }
        List<TConstraintValueType> ValueTypes { get; set; }
        TConstraintValueType ValueType { set; }

    }
}
