/*
 * Static helpers for time-series and portfolio code. They merge sorted date series into one
 * timeline with NaN for gaps, convert enums to and from the integer codes and strings the
 * calculations use, and step dates by frequency with month-end and year-end snapping. They also
 * reorder correlation matrices, find the common or widest date range across series, and rewrite
 * old cash-flow rule XML. The four merge methods share one walk: one cursor per list, repeatedly
 * take the smallest pending date, emit it once, and advance every cursor sitting on it. Many
 * overloads unwrap or gather their input and delegate: EnumData to enum overloads, Asset arrays to
 * TimeSeries arrays, the matrix container to the raw array reorder, and ref date helpers to
 * by-value ones. The only shared state is four static lists of view types, set at type
 * initialization.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.SQLite;
using System.Windows.Forms;
using BelteTroTypes;
using WPA30Messaging;
using Message = WPA30Messaging.Message;

namespace BelteTro
{
    public static class Utility
    {
        /// <summary>
        /// CombineDateArray -- combines the arrays of varying size with duplicates removed.  Assumes all dates are in ascending order, sorted an chronological order
        /// </summary>
        /// <param name="lists"></param>
        /// <returns></returns>
        public static DateTime[] CombineDateArray(params DateTime[][] lists)
        {

            // With fewer than two lists there is nothing to merge, so lists[0] is returned as the
            // same array, not a copy. An empty params call reaches lists[0] and throws
            // IndexOutOfRangeException.
            if (lists.Length >= 2)
            {
                List<DateTime> combinedDates = new List<DateTime>();
                // One cursor per list: indexArray[i] is the position of the next unread date in
                // lists[i]. The zeroing loop below only repeats the default value of a new int
                // array.
                int[] indexArray = new int[lists.Length];
                for (int i = 0; i < lists.Length; i++)
                {
                    indexArray[i] = 0;
                }
                // Holds the list indices whose current date equals this pass's earliest date.
                // Every one of them advances, which is how a date shared by several lists is
                // emitted only once.
                List<int> indicesToAdvance = new List<int>();
                bool finished = false;
                while (!finished)
                {
                    // find the earliest chronological date
                    DateTime earliestDate = new DateTime(3000, 1, 1);
                    // Starts from a far-future ceiling date so that the first pending date found
                    // replaces it. Only lists with unread dates are scanned. A strictly earlier
                    // date restarts the advance set, and an equal date joins it.
                    for (int i = 0; i < lists.Length; i++)
                    {
                        if (indexArray[i] < lists[i].Length)
                        {
                            if (lists[i][indexArray[i]] < earliestDate)
                            {
                                earliestDate = lists[i][indexArray[i]];
                                indicesToAdvance.Clear();
                                indicesToAdvance.Add(i);

                            }
                            else if (lists[i][indexArray[i]] == earliestDate)
                            {
                                indicesToAdvance.Add(i);
                            }
                            
                        }
                    }
                    // add that date
                    combinedDates.Add(earliestDate);
                    // advance all indices with that date
                    foreach (int i in indicesToAdvance)
                    {
                        // Each list moves by one position per pass, so a date repeated inside one
                        // list is emitted once per occurrence, while the same date across lists is
                        // emitted once. Trace with {Jan 1, Jan 3} and {Jan 1, Jan 2}: the passes
                        // emit Jan 1 (both advance), Jan 2 (list 1), then Jan 3 (list 0), giving
                        // {Jan 1, Jan 2, Jan 3}.
                        indexArray[i]++;
                    }
                    indicesToAdvance.Clear();
                    
                    // when this occurs, finished is true
                    finished = true;
                    // The walk ends only when every cursor is past the end of its list; a single
                    // unread date anywhere keeps it going.
                    for (int i = 0; i < lists.Length; i++)
                    {
                        if (indexArray[i] < lists[i].Length)
                        {
                            finished = false;
                        }
                    }
                    


                }
                return combinedDates.ToArray();
                    
            }
            else
            {
                return lists[0];
            }
        }
        /// <summary>
        /// CombineDateValueArray -- combines the given arrays, filling in NaN on dates when there is a missing value
        /// </summary>
        /// <param name="combinedDates"></param>
        /// <param name="combinedValues"></param>
        /// <param name="dates"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool CombineDateValueArray(out DateTime[] combinedDates, out double[,] combinedValues, DateTime[][] dates, double[][] values)
        {
            // dates[i] holds the dates of values[i], so the two jagged arrays must pair up one to
            // one, and values[i] needs at least as many entries as dates[i]. On a count mismatch
            // both outputs are null and false is returned.
            if (values.Length == dates.Length)
            {
                // init
                List<DateTime> combinedDatesList = new List<DateTime>();
                List<List<double>> combinedValuesList = new List<List<double>>();
                // Every element of a double[][] is a double[], so one row is created per series
                // and row i belongs to series i.
                foreach (Array list in values)
                {
                    if (list.GetType().Equals(typeof(double[])))
                    {
                        combinedValuesList.Add(new List<double>());
                    }
                }

                // Sized by values.Length; the guard above makes that equal to dates.Length.
                int[] indexArray = new int[values.Length];
                for (int i = 0; i < indexArray.Length; i++)
                {
                    indexArray[i] = 0;
                }
                List<int> indicesToAdvance = new List<int>();
                bool finished = false;
                while (!finished)
                {
                    // find the earliest chronological date
                    DateTime earliestDate = new DateTime(3000, 1, 1);
                    // Same earliest-date scan as in CombineDateArray, driven by the dates arrays.
                    for (int i = 0; i < dates.Length; i++)
                    {
                        if (indexArray[i] < dates[i].Length)
                        {
                            if (dates[i][indexArray[i]] < earliestDate)
                            {
                                earliestDate = dates[i][indexArray[i]];
                                indicesToAdvance.Clear();
                                indicesToAdvance.Add(i);

                            }
                            else if (dates[i][indexArray[i]] == earliestDate)
                            {
                                indicesToAdvance.Add(i);
                            }
                        }
                    }
                    // add that date
                    combinedDatesList.Add(earliestDate);
                    // addthe values
                    for (int i = 0; i < dates.Length; i++)
                            {
                                // Values are read before the cursors advance, so each row takes
                                // the value at the same position as the date just emitted; a
                                // series without that date gets NaN. Trace with dates {Jan 1, Jan
                                // 3}, {Jan 1, Jan 2} and values {10, 30}, {1, 2}: the dates become
                                // {Jan 1, Jan 2, Jan 3}, row 0 becomes {10, NaN, 30} and row 1
                                // becomes {1, 2, NaN}.
                                if (indicesToAdvance.Contains(i))
                                {
                                    combinedValuesList[i].Add(values[i][indexArray[i]]);
                                }
                                else
                                {
                                    combinedValuesList[i].Add(double.NaN);
                                }
                            }
                    // advance all indices with that date
                    foreach (int i in indicesToAdvance)
                    {
                        indexArray[i]++;
                    }
                    indicesToAdvance.Clear();

                    // when this occurs, finished is true
                    finished = true;
                    for (int i = 0; i < dates.Length; i++)
                    {
                        if (indexArray[i] < dates[i].Length)
                        {
                            finished = false;
                        }
                    }
                }
                
                // insert into arrays
                combinedDates = combinedDatesList.ToArray();
                // The layout is series by date, combinedValues[series, dateIndex]. Every row has
                // one entry per combined date, because each pass appended to every row.
                combinedValues = new double[combinedValuesList.Count, combinedDatesList.Count];
                for (int i = 0; i < combinedValuesList.Count; i++)
                {
                    for (int j = 0; j < combinedDatesList.Count; j++)
                    {
                        combinedValues[i,j] = combinedValuesList[i][j];
                    }
                }
                return true;
                
            }
            combinedValues = null;
            combinedDates = null;
            return false;
        }

        /// <summary>
        /// Matlab can only accept two dimensional arrays
        /// </summary>
        /// <param name="combinedDates"></param>
        /// <param name="combinedValues"></param>
        /// <param name="dates"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool CombineDateValueArrayForMatlab(out DateTime[] combinedDates, out double[,] combinedValues, DateTime[][] dates, double[][] values)
        {
            // Same merge as the jagged CombineDateValueArray above; only the layout of
            // combinedValues differs.
            if (values.Length == dates.Length)
            {
                // init
                List<DateTime> combinedDatesList = new List<DateTime>();
                List<List<double>> combinedValuesList = new List<List<double>>();
                foreach (Array list in values)
                {
                    if (list.GetType().Equals(typeof(double[])))
                    {
                        combinedValuesList.Add(new List<double>());
                    }
                }

                int[] indexArray = new int[values.Length];
                for (int i = 0; i < indexArray.Length; i++)
                {
                    indexArray[i] = 0;
                }
                List<int> indicesToAdvance = new List<int>();
                bool finished = false;
                while (!finished)
                {
                    // find the earliest chronological date
                    DateTime earliestDate = new DateTime(3000, 1, 1);
                    for (int i = 0; i < dates.Length; i++)
                    {
                        if (indexArray[i] < dates[i].Length)
                        {
                            if (dates[i][indexArray[i]] < earliestDate)
                            {
                                earliestDate = dates[i][indexArray[i]];
                                indicesToAdvance.Clear();
                                indicesToAdvance.Add(i);

                            }
                            else if (dates[i][indexArray[i]] == earliestDate)
                            {
                                indicesToAdvance.Add(i);
                            }
                        }
                    }
                    // add that date
                    combinedDatesList.Add(earliestDate);
                    // addthe values
                    for (int i = 0; i < dates.Length; i++)
                    {
                        if (indicesToAdvance.Contains(i))
                        {
                            combinedValuesList[i].Add(values[i][indexArray[i]]);
                        }
                        else
                        {
                            combinedValuesList[i].Add(double.NaN);
                        }
                    }
                    // advance all indices with that date
                    foreach (int i in indicesToAdvance)
                    {
                        indexArray[i]++;
                    }
                    indicesToAdvance.Clear();

                    // when this occurs, finished is true
                    finished = true;
                    for (int i = 0; i < dates.Length; i++)
                    {
                        if (indexArray[i] < dates[i].Length)
                        {
                            finished = false;
                        }
                    }
                }

                // insert into arrays
                combinedDates = combinedDatesList.ToArray();
                // Transposed layout, date by series: combinedValues[dateIndex, series]. With the
                // earlier example, row 0 (Jan 1) is {10, 1}, row 1 (Jan 2) is {NaN, 2} and row 2
                // (Jan 3) is {30, NaN}.
                combinedValues = new double[combinedDatesList.Count, combinedValuesList.Count];
                for (int i = 0; i < combinedDatesList.Count; i++)
                {
                    for (int j = 0; j < combinedValuesList.Count; j++)
                    {
                        combinedValues[i, j] = combinedValuesList[j][i];
                    }
                }
                return true;

            }
            combinedValues = null;
            combinedDates = null;
            return false;
        }

        /// <summary>
        /// Aligns one series onto a master date list. The output has exactly masterDates.Length
        /// entries: the series value where a date matches exactly (time of day included) and NaN
        /// elsewhere. Series dates absent from the master list are dropped.
        /// </summary>
        public static bool TruncateTimeSeriesValuesToMasterDateListRange(out double[] truncatedTimeSeriesValues, double[] timeSeriesValues, DateTime[] timeSeriesDates, DateTime[] masterDates)
        {
            bool retVal = true;
            truncatedTimeSeriesValues = new double[masterDates.Length];
            // Dictionary.Add throws ArgumentException when timeSeriesDates repeats a date.
            // timeSeriesValues must have at least as many entries as timeSeriesDates.
            Dictionary<DateTime, double> tsDatesToValues = new Dictionary<DateTime, double>();
            for (int i = 0; i < timeSeriesDates.Length; i++)
            {
                tsDatesToValues.Add(timeSeriesDates[i], timeSeriesValues[i]);
            }
            for (int i = 0; i < masterDates.Length; i++)
            {
                // On a miss, TryGetValue writes 0 into the slot, and the next line replaces it
                // with NaN. Example: series {Jan 1: 5, Jan 2: 6} and master {Jan 2, Jan 3} give
                // {6, NaN}.
                if (!tsDatesToValues.TryGetValue(masterDates[i], out truncatedTimeSeriesValues[i]))
                {
                    truncatedTimeSeriesValues[i] = double.NaN;
                }
            }

            
            // retVal is never reassigned, so every normal return is true.
            return retVal;
        }

        /// <summary>
        /// CombineDateValueArray -- combines the given arrays, filling in NaN on dates when there is a missing value
        /// </summary>
        /// <param name="combinedDates"></param>
        /// <param name="combinedValues"></param>
        /// <param name="lists"></param>
        /// <returns></returns>
        public static bool CombineDateValueArray(out DateTime[] combinedDates, out double[,] combinedValues, params Array[] lists)
        {
            // Arguments come in (dates, values) pairs: lists[2k] is a DateTime[] and lists[2k+1]
            // holds its double[] values. The guard needs an even count of at least four, so at
            // least two pairs, and checks only the first argument's type. Example call:
            // CombineDateValueArray(out d, out v, datesA, valuesA, datesB, valuesB).
            if ((lists.Length % 2) == 0 && lists.Length > 3 && lists[0].GetType().Equals(typeof(DateTime[])))
            {
                // init
                List<DateTime> combinedDatesList = new List<DateTime>();
                List<List<double>> combinedValuesList = new List<List<double>>();
                foreach (Array list in lists)
                {
                    // A row is created for each double[] argument, so with well-formed pairs row k
                    // belongs to pair k.
                    if (list.GetType().Equals(typeof(double[])))
                    {
                        combinedValuesList.Add(new List<double>()); 
                    }
                }

                // One cursor per pair: pair k, whose dates sit at lists[2k], uses indexArray[k],
                // hence the i / 2 throughout.
                int[] indexArray = new int[lists.Length/2];
                for (int i = 0; i < indexArray.Length; i++)
                {
                    indexArray[i] = 0;
                }
                List<int> indicesToAdvance = new List<int>();
                bool finished = false;

                while (!finished)
                {
                    // find the earliest chronological date
                    DateTime earliestDate = new DateTime(3000, 1, 1);
                    // i visits only the date arrays, at even positions. indicesToAdvance stores
                    // these even positions rather than pair numbers, so the membership test below
                    // uses i and the cursor update uses i / 2.
                    for (int i = 0; i < lists.Length; i += 2)
                    {
                        if (indexArray[i / 2] < lists[i].Length)
                        {
                            if (((DateTime[])lists[i])[indexArray[i / 2]] < earliestDate)
                            {
                                earliestDate = ((DateTime[])lists[i])[indexArray[i / 2]];
                                indicesToAdvance.Clear();
                                indicesToAdvance.Add(i);

                            }
                            else if (((DateTime[])lists[i])[indexArray[i / 2]] == earliestDate)
                            {
                                indicesToAdvance.Add(i);
                            }
                        }
                    }
                    // add that date
                    combinedDatesList.Add(earliestDate);
                    // addthe values
                    for (int i = 0; i < lists.Length; i += 2)
                    {
                        if (indicesToAdvance.Contains(i))
                        {
                            // A pair's values sit right after its dates, at lists[i + 1], and are
                            // read at the same cursor as the emitted date. Pairs missing that date
                            // get NaN.
                            combinedValuesList[i / 2].Add(((double[])lists[i + 1])[indexArray[i / 2]]);
                        }
                        else
                        {
                            combinedValuesList[i / 2].Add(double.NaN);
                        }
                    }
                    // advance all indices with that date
                    foreach (int i in indicesToAdvance)
                    {
                        indexArray[i / 2]++;
                    }
                    indicesToAdvance.Clear();

                    // when this occurs, finished is true
                    finished = true;
                    for (int i = 0; i < lists.Length; i += 2)
                    {
                        if (indexArray[i / 2] < lists[i].Length)
                        {
                            finished = false;
                        }
                    }
                }
                
                // insert into arrays
                combinedDates = combinedDatesList.ToArray();
                // Same series-by-date layout as the jagged overload: combinedValues[pair,
                // dateIndex].
                combinedValues = new double[combinedValuesList.Count, combinedDatesList.Count];
                for (int i = 0; i < combinedValuesList.Count; i++)
                {
                    for (int j = 0; j < combinedDatesList.Count; j++)
                    {
                        combinedValues[i,j] = combinedValuesList[i][j];
                    }
                }
                return true;
                
            }
            combinedDates = null;
            combinedValues = null;
            return false;
        }

        /// <summary>
        /// Casts the value wrapped in the EnumData to TFrequency and defers to the TFrequency
        /// overload, so an unmapped value throws the same way.
        /// </summary>
        public static int FrequencyToInt(EnumData f)
        {
            TFrequency enumValue = (TFrequency)f.Value.Value;
            return FrequencyToInt(enumValue);
        }

        public static int FrequencyToInt(TFrequency f)
        {
            
            // Daily, Weekly, Monthly, Quarterly and Yearly map to 250, 52, 12, 4 and 1, and
            // IntToFrequency inverts exactly these values, so a round trip keeps the frequency.
            // Any other member reaches the throw after the switch.
            switch (f)
            {
                case TFrequency.Daily:
                    return 250;
                case TFrequency.Weekly:
                    return 52;
                case TFrequency.Monthly:
                    return 12;
                case TFrequency.Quarterly:
                    return 4;
                case TFrequency.Yearly:
                    return 1;
                default:
                    break;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same unwrap-and-delegate pattern as FrequencyToInt(EnumData), for utility types.
        /// </summary>
        public static int UtilityTypeToInt(EnumData u)
        {
            TUtilityType enumValue = (TUtilityType)u.Value.Value;
            return UtilityTypeToInt(enumValue);
        }

        public static int UtilityTypeToInt(TUtilityType u)
        {
            
            // Power, Kink and SShape map to 1, 2 and 3; any other member falls out of the switch
            // and throws NotImplementedException.
            switch (u)
            {
                case TUtilityType.Power:
                    return 1;
                case TUtilityType.Kink:
                    return 2;
                case TUtilityType.SShape:
                    return 3;
                default:
                    break;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Inverse of FrequencyToInt: only 250, 52, 12, 4 and 1 are accepted, for example 12 gives
        /// Monthly. Any other integer throws NotImplementedException.
        /// </summary>
        public static TFrequency IntToFrequency(int i)
        {
            switch (i)
            {
                case 250:
                    return TFrequency.Daily;
                case 52:
                    return TFrequency.Weekly;
                case 12:
                    return TFrequency.Monthly;
                case 4:
                    return TFrequency.Quarterly;
                case 1:
                    return TFrequency.Yearly;
                default:
                    break;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Steps a date forward or back by a count of periods. Daily and weekly steps keep the day
        /// of month, monthly and quarterly snap to the last day of the resulting month, and yearly
        /// snaps to 31 December. Example: 28 Feb 2023 plus one Monthly step is 28 Mar 2023, snapped
        /// to 31 Mar 2023; 15 Jun 2020 minus one Yearly step gives 31 Dec 2019.
        /// </summary>
        public static DateTime ModifyDateByFrequency(DateTime inputDate, TFrequency frequency, int numFrequencies, bool adding)
        {
            DateTime endDate = inputDate;
            if (!adding)
            {
                // Subtracting is adding a negated count, so a negative numFrequencies with adding
                // false moves the date forward.
                numFrequencies *= -1;
            }
            switch (frequency)
            {
                case TFrequency.Daily:
                    endDate = inputDate.AddDays(numFrequencies);
                    break;
                case TFrequency.Weekly:
                    endDate = inputDate.AddDays(numFrequencies * 7);
                    break;
                case TFrequency.Monthly:
                    // AddMonths first clamps to the target month's length (31 Jan plus one month
                    // gives 28 or 29 Feb), and the month-end snap follows.
                    endDate = inputDate.AddMonths(numFrequencies);
                    ValidateMonthlyDate(ref endDate);                    
                    break;
                case TFrequency.Quarterly:
                    endDate = inputDate.AddMonths(numFrequencies * 3);
                    ValidateMonthlyDate(ref endDate);
                    break;
                case TFrequency.Yearly:
                    endDate = inputDate.AddYears(numFrequencies);
                    ValidateAnnualDate(ref  endDate);
                    break;
                default:
                    throw new NotImplementedException();
            }
            return endDate;
        }

        /// <summary>
        /// Parses quarter/year text, for example "Q2/2020" gives 30 Jun 2020, the quarter's last
        /// day. Only Q1, Q2 and Q3 are tested, so Q4 and any other prefix fall to 31 December. Text
        /// without a slash throws IndexOutOfRangeException, and a non-numeric year throws
        /// FormatException.
        /// </summary>
        public static DateTime QuarterlyStringToDateTime(string s)
        {
            DateTime dtValue;
            string[] vals = s.Split(@"/".ToCharArray());
            int year = Convert.ToInt32(vals[1]);
            
            if (vals[0] == "Q1")
            {
                dtValue = new DateTime(year, 3, DateTime.DaysInMonth(year, 3));
            }
            else if (vals[0] == "Q2")
            { dtValue = new DateTime(year, 6, DateTime.DaysInMonth(year, 6)); }
            else if (vals[0] == "Q3")
            { dtValue = new DateTime(year, 9, DateTime.DaysInMonth(year, 9)); }
            else
            { dtValue = new DateTime(year, 12, DateTime.DaysInMonth(year, 12)); }

            return dtValue;

        }

        /// <summary>
        /// Overwrites the caller's variable with the month-end date; ModifyDateByFrequency relies
        /// on this after its month arithmetic.
        /// </summary>
        public static void ValidateMonthlyDate(ref DateTime date)
        {
            date = ValidateMonthlyDate(date);
        }

        /// <summary>
        /// Builds a new date from year, month and that month's day count, so the result is the
        /// month's last day at midnight and any time of day is dropped. It is declared as an
        /// extension, so date.ValidateMonthlyDate() works too.
        /// </summary>
        public static DateTime ValidateMonthlyDate(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        public static void ValidateAnnualDate(ref DateTime date)
        {
            date = ValidateAnnualDate(date);
        }

        /// <summary>
        /// Returns 31 December of the same year at midnight, whatever month or time the input had.
        /// </summary>
        public static DateTime ValidateAnnualDate(DateTime date)
        {
            return new DateTime(date.Year, 12, DateTime.DaysInMonth(date.Year, 12));
        }


        public static TFrequency StringToFrequency(string f)
        {
            // Exact, case-sensitive match on the member names: "monthly", null or any other text
            // throws NotImplementedException.
            if (f == "Monthly")
            {
                return TFrequency.Monthly;
            }
            else if (f == "Yearly")
            {
                return TFrequency.Yearly;
            }
            else if (f == "Quarterly")
            {
                return TFrequency.Quarterly;
            }
            else if (f == "Daily")
            {
                return TFrequency.Daily;
            }
            else if (f == "Weekly")
            {
                return TFrequency.Weekly;
            }
            else
            {
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// TryParse a string into a TCurrency.  If fail, return USD.
        /// </summary>
        /// <param name="ISO4127Code"></param>
        /// <returns>TCurrency enum (default USD)</returns>
        /// <remarks>original code required the passing of an object EnumData</remarks>
        public static TCurrency StringToCurrencyEnumData(string ISO4127Code)
        {
            TCurrency theEnumValue;
            // This TryParse overload is case-sensitive, so a code in the wrong case falls back to
            // USD. A numeric string parses to that number even when no member has that value.
            if (!Enum.TryParse(ISO4127Code, out theEnumValue))
            {
                theEnumValue = TCurrency.USD;
            }
            return theEnumValue;
        }

        /// <summary>
        /// ModelPortfolio is 0, Index is 1 and MutualFund is 2; other types throw. An asset of the
        /// model (Asset, the type the business rules give every new asset) counts as an index.
        /// </summary>
        public static int AssetTypeToInt(TAssetType type)
        {
            // Case fall-through lets Asset share Index's code; members not listed reach the throw.
            switch (type)
            {
                case TAssetType.Asset:
                case TAssetType.Index:
                    return 1;
                case TAssetType.ModelPortfolio:
                    return 0;
                case TAssetType.MutualFund:
                    return 2;
                default:
                    break;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Index maps to 1, while ModelPortfolio and MutualFund both map to 0. Unlike
        /// AssetTypeToInt, Asset has no case here and throws NotImplementedException.
        /// </summary>
        public static int AssetTypeToIncrementalVaRInt(TAssetType type)
        {
            switch (type)
            {
                case TAssetType.Index:
                    return 1;
                case TAssetType.ModelPortfolio:
                    return 0;
                case TAssetType.MutualFund:
                    return 0;
                default:
                    break;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// The series threshold's operators: above (GreaterThanOrEqual) is 0, below (LessThanOrEqual)
        /// is 1, the codes the threshold calculation takes; other operators throw.
        /// </summary>
        public static int OperatorToInt(TOperators op)
        {
            // Add shares code 0 with GreaterThanOrEqual, and Subtract shares code 1 with
            // LessThanOrEqual. Multiply is listed only to fall through to the throw.
            switch (op)
            {
                case TOperators.GreaterThanOrEqual:
                case TOperators.Add:
                    return 0;
                case TOperators.LessThanOrEqual:
                case TOperators.Subtract:
                    return 1;
                case TOperators.Multiply:
                default:
                    break;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Absolute is 0 and Percentile is 1; other types throw. A threshold of percent returns
        /// (PercentReturns) is a value.
        /// </summary>
        public static int SeriesThresholdValueTypeToInt(TSeriesThresholdType type)
        {
            switch (type)
            {
                case TSeriesThresholdType.PercentReturns:
                case TSeriesThresholdType.Absolute:
                    return 0;
                case TSeriesThresholdType.Percentile:
                    return 1;
                default:
                    break;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reorders the stored correlation matrix for one (scenario, frequency, risk estimate) key
        /// in place and returns true. An empty matrix is left untouched and false is returned.
        /// </summary>
        public static bool ReorderCorrelationMatrix(AssetCorrelations assetCorrelations, List<Asset.Key> currentKeyList, List<Asset.Key> newKeyList, TScenarioID sID, TFrequency frequency, TAssetRiskEstimates riskType)
        {
            bool retVal = false;
            AssetCorrelations.Key key = new AssetCorrelations.Key(sID, frequency, riskType);
            MatrixData mData = assetCorrelations[key];
            if (!mData.IsEmpty)
            {
                // Value is cast directly, so the stored data must be a two-dimensional double
                // array.
                double[,] currentCorrArray = (double[,])mData.Value;
                double[,] newCorrArray = ReorderCorrelationMatrix(currentKeyList, newKeyList, currentCorrArray);
                assetCorrelations[key].Value = newCorrArray;
                // Dimensions is rewritten with Value so the stored shape matches the new square
                // size, newKeyList.Count by newKeyList.Count.
                assetCorrelations[key].Dimensions = new int[] { newKeyList.Count, newKeyList.Count };

                // NotifyChange runs only after both Value and Dimensions are set, so anything it
                // triggers sees the complete new matrix.
                assetCorrelations[key].NotifyChange(null);
                retVal = true;
            }
            return retVal;
        }

        // for now, assumes correlationMatrix and keylist pertain to the same scenarioParameter
        public static double[,] ReorderCorrelationMatrix(List<Asset.Key> currentKeyList, List<Asset.Key> newKeyList, double[,] corrArray)
        {
            // Builds a square matrix in newKeyList order. Each position is located by model ID: a
            // probe key Asset.Key(id, 0) is searched in currentKeyList, so a match depends on how
            // Asset.Key compares. If both rows are found, the old correlation is copied; otherwise
            // the diagonal gets 1 and off-diagonal cells get 0. Example: current [A, B], new [B,
            // C, A]: new[0, 2] = old[1, 0], new[1, 1] = 1, new[0, 1] = 0.
            double[,] newCorrArray = new double[newKeyList.Count, newKeyList.Count];
            for (int i = 0; i < newKeyList.Count; i++)
            {
                for (int j = 0; j < newKeyList.Count; j++)
                {
                    string iModelID = newKeyList[i].m_AssetModelID;
                    string jModelID = newKeyList[j].m_AssetModelID;
                    int indexi = -1;
                    if (currentKeyList.Contains(new Asset.Key(iModelID, 0)))
                    {
                        indexi = currentKeyList.IndexOf(new Asset.Key(iModelID, 0));
                    }

                    int indexj = -1;
                    if (currentKeyList.Contains(new Asset.Key(jModelID, 0)))
                    {
                        indexj = currentKeyList.IndexOf(new Asset.Key(jModelID, 0));
                    }
                    if (indexi != -1 && indexj != -1)
                    {
                        newCorrArray[i, j] = corrArray[indexi, indexj];
                    }
                    else if (i == j)
                    {
                        newCorrArray[i, j] = 1;
                    }
                    else
                    {
                        newCorrArray[i, j] = 0;
                    }
                }
            }

            return newCorrArray;
        }

        /// <summary>
        /// Collects each asset's time series and returns an ErrorMessage naming the first asset
        /// whose series is null or lacks data at freq. Otherwise the TimeSeries overload computes
        /// the range. After an early error the outputs stay at DateTime.MinValue and today.
        /// </summary>
        public static Message FindCommonDateRange(Asset[] assets, TFrequency freq, out DateTime firstDate, out DateTime lastDate)
        {
            firstDate = new DateTime();
            lastDate = DateTime.Today;
            TimeSeries[] instruments = new TimeSeries[assets.Length];
            for (int i = 0; i < assets.Length; ++i)
            {
                instruments[i] = assets[i].TimeSeries;
                if (instruments[i] == null || !instruments[i].Data.ContainsKey(freq))
                    return new ErrorMessage(TMessageErrorCode.MathError, String.Format("{0} {1} time series is not available.", freq, assets[i].AssetModelDisplayName));
            }
            return FindCommonDateRange(instruments, freq, out firstDate, out lastDate);
        }

        /// <summary>
        /// Intersects the series' ranges at one frequency: firstDate becomes the latest start and
        /// lastDate the earliest end. lastDate starts at DateTime.Today, so it is never later than
        /// today. Example: series spanning 2001–2010 and 2005–2020 give 2005 to 2010. Ranges that
        /// do not overlap leave firstDate after lastDate, which this method does not check.
        /// </summary>
        public static Message FindCommonDateRange(TimeSeries[] instruments, TFrequency freq, out DateTime firstDate, out DateTime lastDate)
        {
            // A null array returns NotHandledMessage with firstDate at DateTime.MinValue and
            // lastDate today; an empty array returns SuccessMessage with the same dates.
            Message retVal = Message.NotHandledMessage;
            firstDate = new DateTime();
            lastDate = DateTime.Today;
            if (instruments != null)
            {
                // A null element or a series without data at freq stops the scan with an
                // ErrorMessage, and the dates gathered up to that point remain in the outputs.
                foreach (TimeSeries instrument in instruments)
                {
                    if (instrument != null)
                    {
                        if (instrument.Data.ContainsKey(freq))
                        {
                            if (instrument.Data[freq].GetStartDate() > firstDate)
                                firstDate = instrument.Data[freq].GetStartDate();
                            if (instrument.Data[freq].GetEndDate() < lastDate)
                                lastDate = instrument.Data[freq].GetEndDate();
                        }
                        else
                            return new ErrorMessage(TMessageErrorCode.MathError, String.Format("{0} {1} is not available", freq, instrument.TimeSeriesModelID));
                    }
                    else
                        return new ErrorMessage(TMessageErrorCode.MathError, "Missing time series.");
                }
                retVal = Message.SuccessMessage;
            }
            return retVal;
        }

        /// <summary>
        /// Unlike FindCommonDateRange(Asset[]), null series are not checked here; they are passed
        /// on and reported by the TimeSeries overload.
        /// </summary>
        public static Message FindMaximumDateRange(Asset[] assets, TFrequency freq, out DateTime firstDate, out DateTime lastDate)
        {
            Message retVal = Message.NotHandledMessage;
            TimeSeries[] instruments = new TimeSeries[assets.Length];
            for (int i = 0; i < assets.Length; ++i)
            {
                instruments[i] = assets[i].TimeSeries;
            }

            retVal = FindMaximumDateRange(instruments, freq, out firstDate, out lastDate);
            return retVal;
        }

        /// <summary>
        /// Takes the union of the series' ranges: the earliest start and the latest end, with the
        /// end then capped at today. Example: 2001–2010 and 2005–2020 give 2001 to 2020, or to
        /// today if that is earlier.
        /// </summary>
        public static Message FindMaximumDateRange(TimeSeries[] instruments, TFrequency freq, out DateTime firstDate, out DateTime lastDate)
        {
            // A null array skips the scan and returns SuccessMessage with firstDate at
            // DateTime.MinValue and lastDate today.
            Message retVal = Message.SuccessMessage;
            firstDate = new DateTime();
            lastDate = DateTime.Today;
            DateTime localStartDate = new DateTime();
            DateTime localEndDate = new DateTime();
            bool foundFirstOne = false;
            if (instruments != null)
            {
                foreach (TimeSeries instrument in instruments)
                {
                    if (instrument != null)
                    {
                        if (instrument.Data.ContainsKey(freq))
                        {
                            // The first series with data seeds both bounds. The start comparison
                            // below therefore begins from a real date rather than
                            // DateTime.MinValue, which no start date could be earlier than.
                            if (!foundFirstOne)
                            {
                                localStartDate = instrument.Data[freq].GetStartDate();
                                localEndDate = instrument.Data[freq].GetEndDate();
                                foundFirstOne = true;
                            }
                            if (instrument.Data[freq].GetStartDate() < localStartDate)
                                localStartDate = instrument.Data[freq].GetStartDate();
                            if (instrument.Data[freq].GetEndDate() > localEndDate)
                                localEndDate = instrument.Data[freq].GetEndDate();
                        }
                        else
                            return new ErrorMessage(TMessageErrorCode.MathError, String.Format("{0} {1} is not available.", freq, instrument.TimeSeriesModelID));
                    }
                    else
                        return new ErrorMessage(TMessageErrorCode.MathError, "Missing time series.");
                }
                // firstDate starts at DateTime.MinValue, so it takes localStartDate, and lastDate
                // keeps the earlier of today and localEndDate. With an empty array both local
                // dates remain DateTime.MinValue, so both outputs become DateTime.MinValue.
                if (firstDate < localStartDate)
                    firstDate = localStartDate;
                if (lastDate > localEndDate)
                    lastDate = localEndDate;
                retVal = Message.SuccessMessage;
            }
            return retVal;
        }


        public static TScenarioParameterID TrackBarEndPointToUserSetEndPoint(TScenarioParameterID optimal)
        {
            TScenarioParameterID retVal = TScenarioParameterID.PortfolioStandardDeviationGoal;
            // Maps each of the eight optimal end points, pre- and after-tax, to the goal parameter
            // the user sets for it; any other ID throws. The initial value is overwritten on every
            // path that returns.
            switch (optimal)
            {
                case TScenarioParameterID.MinVariance:
                    retVal = TScenarioParameterID.PortfolioStandardDeviationGoal;
                    break;
                case TScenarioParameterID.MinVarianceAfterTax:
                    retVal = TScenarioParameterID.PortfolioStandardDeviationGoalAfterTax;
                    break;
                case TScenarioParameterID.MinCVaR:
                    retVal = TScenarioParameterID.PortfolioDownsideDeviationGoal;
                    break;
                case TScenarioParameterID.MinCVaRAfterTax:
                    retVal = TScenarioParameterID.PortfolioDownsideDeviationGoalAfterTax;
                    break;
                case TScenarioParameterID.MaxUtility:
                    retVal = TScenarioParameterID.PortfolioUtilityGoal;
                    break;
                case TScenarioParameterID.MaxUtilityAfterTax:
                    retVal = TScenarioParameterID.PortfolioUtilityGoalAfterTax;
                    break;
                case TScenarioParameterID.Baseline:
                    retVal = TScenarioParameterID.BaselineReturnGoal;
                    break;
                case TScenarioParameterID.BaselineAfterTax:
                    retVal = TScenarioParameterID.BaselineReturnGoalAfterTax;
                    break;

                default:
                    throw new NotImplementedException();
            }
            return retVal;
        }

        public static TScenarioParameterID TrackBarEndPointToParametricEndPoint(TScenarioParameterID trackBar)
        {
            TScenarioParameterID retVal = TScenarioParameterID.PortfolioVariancelimitAfterTax;
            // Same eight end points, mapped to their limit parameters instead of goals, with
            // after-tax variants going to after-tax limits.
            switch (trackBar)
            {
                case TScenarioParameterID.MinVariance:
                    retVal = TScenarioParameterID.PortfolioVariancelimit;
                    break;
                case TScenarioParameterID.MinVarianceAfterTax:
                    retVal = TScenarioParameterID.PortfolioVariancelimitAfterTax;
                    break;
                case TScenarioParameterID.MinCVaR:
                    retVal = TScenarioParameterID.PortfolioCvarlimit;
                    break;
                case TScenarioParameterID.MinCVaRAfterTax:
                    retVal = TScenarioParameterID.PortfolioCvarlimitAfterTax;
                    break;
                case TScenarioParameterID.MaxUtility:
                    retVal = TScenarioParameterID.PortfolioUtilitylimit;
                    break;
                case TScenarioParameterID.MaxUtilityAfterTax:
                    retVal = TScenarioParameterID.PortfolioUtilitylimitAfterTax;
                    break;
                case TScenarioParameterID.Baseline:
                    retVal = TScenarioParameterID.PortfolioBaselinelimit;
                    break;
                case TScenarioParameterID.BaselineAfterTax:
                    retVal = TScenarioParameterID.PortfolioBaselinelimitAfterTax;
                    break;

                default:
                    throw new NotImplementedException();
            }
            return retVal;
        }

        public static TPortfolioAttributeType TrackBarEndPointToPortfolioAttribute(TScenarioParameterID trackBar)
        {
            TPortfolioAttributeType retVal = TPortfolioAttributeType.PortfolioRisk;

            // The pre- and after-tax variants of an end point share one attribute: variance to
            // risk, CVaR to CVaR, utility to utility, baseline to return.
            switch (trackBar)
            {
                case TScenarioParameterID.MinVariance:
                case TScenarioParameterID.MinVarianceAfterTax:
                    retVal = TPortfolioAttributeType.PortfolioRisk;
                    break;
                case TScenarioParameterID.MinCVaR:
                case TScenarioParameterID.MinCVaRAfterTax:
                    retVal = TPortfolioAttributeType.PortfolioCVaR;
                    break;
                case TScenarioParameterID.MaxUtility:
                case TScenarioParameterID.MaxUtilityAfterTax:
                    retVal = TPortfolioAttributeType.PortfolioUtility;
                    break;
                case TScenarioParameterID.Baseline:
                case TScenarioParameterID.BaselineAfterTax:
                    retVal = TPortfolioAttributeType.PortfolioReturn;
                    break;

                default:
                    throw new NotImplementedException();
            }
            return retVal;
        }

        /// <summary>
        /// The five pre-tax input risk estimates that count as views; IsRiskTypeViews always checks
        /// membership here.
        /// </summary>
        private static List<TAssetRiskEstimates> m_riskViewsTypes = new List<TAssetRiskEstimates>()
        {
            TAssetRiskEstimates.InputVolatility, TAssetRiskEstimates.InputDownsideDeviation, TAssetRiskEstimates.InputHalfVariance, TAssetRiskEstimates.InputKurtosis,TAssetRiskEstimates.InputSkewness 
        };

        public static List<TAssetRiskEstimates> RiskViewsTypes
        {
            get { return Utility.m_riskViewsTypes; }
        }
        /// <summary>
        /// After-tax counterparts of the list above, in the same order. IsRiskTypeViews consults
        /// this list only when asked to check after-tax types.
        /// </summary>
        private static List<TAssetRiskEstimates> m_riskViewsAfterTaxTypes = new List<TAssetRiskEstimates>()
        {
             TAssetRiskEstimates.InputVolatilityAfterTax, TAssetRiskEstimates.InputDownsideDeviationAfterTax , TAssetRiskEstimates.InputHalfVarianceAfterTax , TAssetRiskEstimates.InputKurtosisAfterTax, TAssetRiskEstimates.InputSkewnessAfterTax };


        public static List<TAssetRiskEstimates> RiskViewsAfterTaxTypes
        {
            get { return Utility.m_riskViewsAfterTaxTypes; }
        }

        /// <summary>
        /// The five pre-tax input return estimates that count as views, checked by
        /// IsReturnTypeViews.
        /// </summary>
        private static List<TAssetReturnEstimates> m_returnViewsTypes = new List<TAssetReturnEstimates>()
        {
            TAssetReturnEstimates.InputReturnCapm, TAssetReturnEstimates.InputReturnArithmetic, TAssetReturnEstimates.InputReturnGeometric,TAssetReturnEstimates.InputReturnMedian,TAssetReturnEstimates.InputReturn
        };

        public static List<TAssetReturnEstimates> ReturnViewsTypes
        {
            get { return Utility.m_returnViewsTypes; }
        }

        /// <summary>
        /// After-tax counterparts of the return list above, consulted only when checkAfterTax is
        /// set.
        /// </summary>
        private static List<TAssetReturnEstimates> m_returnViewsAfterTaxTypes = new List<TAssetReturnEstimates>()
        {
             TAssetReturnEstimates.InputReturnCapmAfterTax, TAssetReturnEstimates.InputReturnArithmeticAfterTax, TAssetReturnEstimates.InputReturnGeometricAfterTax 
            , TAssetReturnEstimates.InputReturnMedianAfterTax ,TAssetReturnEstimates.InputReturnAfterTax };

        public static List<TAssetReturnEstimates> ReturnViewsAfterTaxTypes
        {
            get { return Utility.m_returnViewsAfterTaxTypes; }
        }
        /// <summary>
        /// Extension method: true for a pre-tax view type, or for an after-tax one when
        /// checkAfterTax is set. Example: InputVolatilityAfterTax with checkAfterTax false gives
        /// false.
        /// </summary>
        public static bool IsRiskTypeViews(this TAssetRiskEstimates riskType, bool checkAfterTax)
        {
            return Utility.RiskViewsTypes.Contains(riskType) || ((checkAfterTax && Utility.RiskViewsAfterTaxTypes.Contains(riskType)));
        }

        /// <summary>
        /// Same rule for return estimates, using the two return view lists.
        /// </summary>
        public static bool IsReturnTypeViews(this TAssetReturnEstimates returnType, bool checkAfterTax)
        {
            return Utility.ReturnViewsTypes.Contains(returnType) || ((checkAfterTax && Utility.ReturnViewsAfterTaxTypes.Contains(returnType)));
        }
        /// <summary>
        /// Pairs types by name: appends "AfterTax" to the member name and parses the result, for
        /// example InputVolatility gives InputVolatilityAfterTax. When no such member exists,
        /// including when the input is already after-tax, the input comes back unchanged. The
        /// pairing therefore depends on the enum's naming.
        /// </summary>
        public static TAssetRiskEstimates GetAfterTaxRiskType(TAssetRiskEstimates preTaxRiskType)
        {
            TAssetRiskEstimates retType;
            if (!Enum.TryParse<TAssetRiskEstimates>(preTaxRiskType.ToString() + "AfterTax", out retType))
            {
                retType = preTaxRiskType;
            }
            return retType;
        }

        /// <summary>
        /// Removes every "AfterTax" in the member name and parses the rest, for example
        /// InputSkewnessAfterTax gives InputSkewness. When no member has the remaining name, the
        /// input is returned.
        /// </summary>
        public static TAssetRiskEstimates GetPreTaxRiskType(TAssetRiskEstimates afterTaxRiskType)
        {
            TAssetRiskEstimates retType;
            if (!Enum.TryParse<TAssetRiskEstimates>(afterTaxRiskType.ToString().Replace("AfterTax", string.Empty), out retType))
            {
                retType = afterTaxRiskType;
            }
            return retType;
        }
        /// <summary>
        /// Same name-based pairing as GetAfterTaxRiskType, applied to return estimates.
        /// </summary>
        public static TAssetReturnEstimates GetAfterTaxReturnType(TAssetReturnEstimates preTaxReturnType)
        {
            TAssetReturnEstimates retType;
            if (!Enum.TryParse<TAssetReturnEstimates>(preTaxReturnType.ToString() + "AfterTax", out retType))
            {
                retType = preTaxReturnType;
            }
            return retType;
        }

        /// <summary>
        /// Same name-based pairing as GetPreTaxRiskType, applied to return estimates.
        /// </summary>
        public static TAssetReturnEstimates GetPreTaxReturnType(TAssetReturnEstimates afterTaxReturnType)
        {
            TAssetReturnEstimates retType;
            if (!Enum.TryParse<TAssetReturnEstimates>(afterTaxReturnType.ToString().Replace("AfterTax", string.Empty), out retType))
            {
                retType = afterTaxReturnType;
            }
            return retType;
        }
        /// <summary>
        /// Rewrites cash-flow rule XML: HasSpendingLimits with PreviousYearMin and PreviousYearMax
        /// become HasLimits, MinAnnualSpend and MaxAnnualSpend, and a set of old elements is
        /// deleted. Each SmoothedPercentOfPortfolioValue also gains a yearly MultiYearFrequency.
        /// Null or empty input returns false with the text unchanged. Otherwise the root element's
        /// rewritten XML is returned with true, and malformed XML throws from LoadXml.
        /// </summary>
        public static bool DeprecateHasSpendingLimitsInCashFlowRulesXML(string xmlData, out string updatedXMLData)
        {
            bool retVal = false;
            updatedXMLData = xmlData;
            if (!String.IsNullOrEmpty(xmlData))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // A null XmlResolver keeps the document from fetching external resources, such as
                // DTDs, while it loads.
                doc.XmlResolver = null;
                doc.LoadXml(xmlData);
                System.Xml.XmlNodeList nodeList = doc.GetElementsByTagName("HasSpendingLimits");
                // New siblings can be inserted while this live list is being iterated, because
                // they carry other tag names and so never join it.
                foreach (System.Xml.XmlNode node in nodeList)
                {
                    if (node.InnerText != null)
                    {
                        double previousYearMin = 0;
                        double previousYearMax = 0;
                        // Convert.ToBoolean accepts "True" or "False" in any case, with
                        // surrounding whitespace; any other text, including empty text, throws
                        // FormatException. A false flag adds no new elements but is still removed
                        // further down.
                        if (Convert.ToBoolean(node.InnerText))
                        {
                            // Only the two siblings right after the flag are read, so the flag
                            // needs two following siblings, and the old min and max are picked up
                            // only from there. Either order works, because the switch matches by
                            // name.
                            ArrayList al = new ArrayList();
                            al.Add(node.NextSibling);
                            al.Add(node.NextSibling.NextSibling);
                            
                            foreach (System.Xml.XmlNode cNode in al)
                            {
                                switch (cNode.Name)
                                {
                                    case "PreviousYearMin":
                                        // An unparseable number is swallowed and leaves the value
                                        // at 0. Parsing uses the current culture, and so does the
                                        // ToString that writes the value back.
                                        try
                                        { previousYearMin = Convert.ToDouble(cNode.InnerText); }
                                        catch
                                        { }
                                        break;
                                    case "PreviousYearMax":
                                        try
                                        { previousYearMax = Convert.ToDouble(cNode.InnerText); }
                                        catch
                                        { }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Each new element is inserted just before the old flag, giving the
                            // order HasLimits, MinAnnualSpend, MaxAnnualSpend. Element names come
                            // from the enum member names, and HasLimits is always set to Absolute.
                            // Example: PreviousYearMin 1000 and PreviousYearMax 5000 become
                            // MinAnnualSpend 1000 and MaxAnnualSpend 5000.
                            System.Xml.XmlElement hasLimits = node.OwnerDocument.CreateElement(TCashFlowParameterType.HasLimits.ToString());
                            hasLimits.InnerText = TCashFlowLimitType.Absolute.ToString();
                            // ImportNode on the same document produces a copy owned by that
                            // document, and it is the copy that gets inserted.
                            System.Xml.XmlNode importNode = node.OwnerDocument.ImportNode(hasLimits, true);
                            node.ParentNode.InsertBefore(importNode, node);

                            System.Xml.XmlElement previousYearMino = node.OwnerDocument.CreateElement(TCashFlowParameterType.MinAnnualSpend.ToString());
                            previousYearMino.InnerText = previousYearMin.ToString();
                            importNode = node.OwnerDocument.ImportNode(previousYearMino, true);
                            node.ParentNode.InsertBefore(importNode, node);

                            System.Xml.XmlElement previousYearMaxo = node.OwnerDocument.CreateElement(TCashFlowParameterType.MaxAnnualSpend.ToString());
                            previousYearMaxo.InnerText = previousYearMax.ToString();
                            importNode = node.OwnerDocument.ImportNode(previousYearMaxo, true);
                            node.ParentNode.InsertBefore(importNode, node);

                        }
                    }


                }
                // Remove the HasSpendingLimits CFPs
                List<System.Xml.XmlNode> nodesToRemove = new List<System.Xml.XmlNode>();
                // Nodes are copied into a plain list before anything is removed, because
                // GetElementsByTagName lists are live: removing while iterating them would shift
                // positions and skip nodes. Matching is by tag name across the whole document, so
                // every Min and Max element anywhere is removed, not only those beside a flag.
                foreach (System.Xml.XmlNode node in nodeList)
                {
                    nodesToRemove.Add(node);
                }
                System.Xml.XmlNodeList nodeList1 = doc.GetElementsByTagName("PreviousYearMin");
                foreach (System.Xml.XmlNode node in nodeList1)
                {
                    nodesToRemove.Add(node);
                }
                System.Xml.XmlNodeList nodeList2 = doc.GetElementsByTagName("PreviousYearMax");
                foreach (System.Xml.XmlNode node in nodeList2)
                {
                    nodesToRemove.Add(node);
                }

                System.Xml.XmlNodeList nodeList3 = doc.GetElementsByTagName("HasAbsoluteLimits");
                foreach (System.Xml.XmlNode node in nodeList3)
                {
                    nodesToRemove.Add(node);
                }

                System.Xml.XmlNodeList nodeList4 = doc.GetElementsByTagName("Min");
                foreach (System.Xml.XmlNode node in nodeList4)
                {
                    nodesToRemove.Add(node);
                }

                System.Xml.XmlNodeList nodeList5 = doc.GetElementsByTagName("Max");
                foreach (System.Xml.XmlNode node in nodeList5)
                {
                    nodesToRemove.Add(node);
                }


                // Removal runs after all inserts, and the inserted elements have different names,
                // so they survive it.
                foreach (System.Xml.XmlNode node in nodesToRemove)
                {
                    node.ParentNode.RemoveChild(node);
                }

                // update any with SmoothedPercentOfPortfolioValue
                System.Xml.XmlNodeList nodeList6 = doc.GetElementsByTagName("SmoothedPercentOfPortfolioValue");
                // Each SmoothedPercentOfPortfolioValue element gets a MultiYearFrequency child set
                // to Yearly, right after its first MultiYearLength child. When it has no such
                // child, nothing is added.
                foreach (System.Xml.XmlNode node in nodeList6)
                {
                    if (node.InnerText != null)
                    {
                        // Add the Frequency for it
                        System.Xml.XmlElement multiYearFreq = node.OwnerDocument.CreateElement(TCashFlowParameterType.MultiYearFrequency.ToString());
                        multiYearFreq.InnerText = TFrequency.Yearly.ToString();
                        System.Xml.XmlNode importNode = multiYearFreq.OwnerDocument.ImportNode(multiYearFreq, true);
                        foreach (System.Xml.XmlNode nod in node)
                        {
                            if (String.Compare(nod.Name, TCashFlowParameterType.MultiYearLength.ToString()) == 0)
                            {
                                // The loop breaks right after inserting, so it never continues
                                // over a child list it has just changed; only the first
                                // MultiYearLength is used.
                                nod.ParentNode.InsertAfter(importNode, nod);
                                break;
                            }
                        }
                        
                    }
                }

                // DocumentElement.OuterXml serializes only the root element, so an XML declaration
                // or anything outside the root is not carried into updatedXMLData.
                updatedXMLData = doc.DocumentElement.OuterXml;
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Picks the asset attribute types for one regression kind: None keeps the plain defaults,
        /// FactorBased takes the FB members and Histor takes the H members. Any other value throws.
        /// tIntercept receives the same member as intercept in every case.
        /// </summary>
        public static void RegressionTypeToAssetFactorAnalysisAttributeList(TRegressionType regType, out TAssetAttributeType factorLoadings, out TAssetAttributeType tStats, out TAssetAttributeType riskDecomp, out TAssetAttributeType rSquared, out TAssetAttributeType intercept,out TAssetAttributeType tIntercept, out TAssetAttributeType residualRiskDecomp, out TAssetAttributeType returnAttribution, out TAssetAttributeType interceptReturnAttribution)
        {
            // defaults when no regression type is given
            factorLoadings = TAssetAttributeType.FactorLoadings;
            tStats = TAssetAttributeType.TStats;
            riskDecomp = TAssetAttributeType.RiskDecomp;
            rSquared = TAssetAttributeType.RSquared;
            intercept = TAssetAttributeType.Intercept;
            tIntercept = TAssetAttributeType.Intercept;
            residualRiskDecomp = TAssetAttributeType.ResidualRiskDecomp;
            returnAttribution = TAssetAttributeType.ReturnAttribution;
            interceptReturnAttribution = TAssetAttributeType.ReturnAttributionIntercept;
            switch (regType)
            {
                case (TRegressionType.FactorBased):
                    // factor based regression
                    factorLoadings = TAssetAttributeType.FactorLoadingsFB;
                    tStats = TAssetAttributeType.TStatsFB;
                    riskDecomp = TAssetAttributeType.RiskDecompFB;
                    rSquared = TAssetAttributeType.RSquaredFB;
                    intercept = TAssetAttributeType.InterceptFB;
                    tIntercept = TAssetAttributeType.InterceptFB;
                    residualRiskDecomp = TAssetAttributeType.ResidualRiskDecompFB;
                    returnAttribution = TAssetAttributeType.ReturnAttributionFB;
                    interceptReturnAttribution = TAssetAttributeType.ReturnAttributionInterceptFB;
                    break;
                case (TRegressionType.Histor):
                    // histor regression
                    factorLoadings = TAssetAttributeType.FactorLoadingsH;
                    tStats = TAssetAttributeType.TStatsH;
                    riskDecomp = TAssetAttributeType.RiskDecompH;
                    rSquared = TAssetAttributeType.RSquaredH;
                    intercept = TAssetAttributeType.InterceptH;
                    tIntercept = TAssetAttributeType.InterceptH;
                    residualRiskDecomp = TAssetAttributeType.ResidualRiskDecompH;
                    returnAttribution = TAssetAttributeType.ReturnAttributionH;
                    interceptReturnAttribution = TAssetAttributeType.ReturnAttributionInterceptH;
                    break;
                    
                case (TRegressionType.None):
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Portfolio counterpart of the method above, with the same three cases. Here tIntercept
        /// has its own Tintercept members, and interceptReturnAttribution maps to the
        /// PortfolioAlpha members; TRegressionType.None keeps the defaults assigned first.
        /// </summary>
        public static void RegressionTypeToPortfolioFactorAnalysisAttributeList(TRegressionType regType, out TPortfolioAttributeType factorLoadings, out TPortfolioAttributeType tStats, out TPortfolioAttributeType riskDecomp, out TPortfolioAttributeType rSquared, out TPortfolioAttributeType intercept,out TPortfolioAttributeType tIntercept, out TPortfolioAttributeType residualRiskDecomp, out TPortfolioAttributeType returnAttribution, out TPortfolioAttributeType interceptReturnAttribution)
        {
            factorLoadings = TPortfolioAttributeType.PortfolioFactorLoadings;
            tStats = TPortfolioAttributeType.PortfolioTStats;
            riskDecomp = TPortfolioAttributeType.PortfolioRiskDecomp;
            rSquared = TPortfolioAttributeType.PortfolioRsquared;
            intercept = TPortfolioAttributeType.PortfolioIntercept;
            tIntercept = TPortfolioAttributeType.PortfolioTintercept;
            residualRiskDecomp = TPortfolioAttributeType.PortfolioResidualRiskDecomp;
            returnAttribution = TPortfolioAttributeType.PortfolioReturnAttribution;
            interceptReturnAttribution = TPortfolioAttributeType.PortfolioAlpha;
            switch (regType)
            {
                case (TRegressionType.FactorBased):
                    // factor based regression
                    factorLoadings = TPortfolioAttributeType.PortfolioFactorLoadingsFB;
                    tStats = TPortfolioAttributeType.PortfolioTStatsFB;
                    riskDecomp = TPortfolioAttributeType.PortfolioRiskDecompFB;
                    rSquared = TPortfolioAttributeType.PortfolioRsquaredFB;
                    intercept = TPortfolioAttributeType.PortfolioInterceptFB;
                    tIntercept = TPortfolioAttributeType.PortfolioTinterceptFB;
                    residualRiskDecomp = TPortfolioAttributeType.PortfolioResidualRiskDecompFB;
                    returnAttribution = TPortfolioAttributeType.PortfolioReturnAttributionFB;
                    interceptReturnAttribution = TPortfolioAttributeType.PortfolioAlphaFB;
                    break;
                case (TRegressionType.Histor):
                    // histor regression
                    factorLoadings = TPortfolioAttributeType.PortfolioFactorLoadingsH;
                    tStats = TPortfolioAttributeType.PortfolioTStatsH;
                    riskDecomp = TPortfolioAttributeType.PortfolioRiskDecompH;
                    rSquared = TPortfolioAttributeType.PortfolioRsquaredH;
                    intercept = TPortfolioAttributeType.PortfolioInterceptH;
                    tIntercept = TPortfolioAttributeType.PortfolioTinterceptH;
                    residualRiskDecomp = TPortfolioAttributeType.PortfolioResidualRiskDecompH;
                    returnAttribution = TPortfolioAttributeType.PortfolioReturnAttributionH;
                    interceptReturnAttribution = TPortfolioAttributeType.PortfolioAlphaH;
                    break;
                case (TRegressionType.None):
                    break;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
