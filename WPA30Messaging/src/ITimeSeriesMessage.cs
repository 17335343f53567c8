/*
 * Extends the asset lists with countries, asset classes, frequencies, and first and last times,
 * each exposed as a read-only list reference.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;

namespace WPA30Messaging
{
    public interface ITimeSeriesMessage : IAssetsMessage, IBaseMessage
    {
        List<string> Countries { get; }
        List<string> AssetClasses { get; }
        List<TFrequency> Frequencies { get; }
        List<DateTime> FirstTimes { get; }
        List<DateTime> LastTimes { get; }
    }
}
