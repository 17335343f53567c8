using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using BelteTroTypes;
using WPA30MatlabCalculator;
using BelteTroCalculator.ExtensionMethods;
using BelteTro;
using WPA30Messaging;

namespace BelteTroCalculator
{
    /// <summary>
    /// Utility class for ModelCalculator
    /// </summary>
    public class ModelCalculatorUtility
    {
		#region Members

		/// <summary>
		/// Handles calls to math-related functions.
		/// </summary>
		IUtilityCalculator m_UtilityCalculator;

		/// <summary>
		/// The shared model that the methods read scenario variables, assets, portfolios,
		/// constraints and time series from. It is set once in the constructor and nothing in this
		/// class replaces it.
		/// </summary>
		Model m_Model;

		#endregion

		#region Constructors

		/// <summary>
		/// Neither argument is checked. A null model or calculator only shows up when a method
		/// later dereferences it.
		/// </summary>
		public ModelCalculatorUtility(Model m, IUtilityCalculator calc)
		{
			m_Model = m;
			m_UtilityCalculator = calc;
		}

		#endregion

		#region Methods


		/// <summary>
		/// Gets the length of the date vector associated with a start and end date and a frequency.
		/// </summary>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public Message GetNumberOfDataPointsForDateVector(DateTime startDate, DateTime endDate, TFrequency frequency, out int numberOfDataPoints)
		{
			// The returned message is independent of the frequency branch. An unrecognised
			// frequency throws instead of returning a message.
			Message message = Message.NotHandledMessage;

			// Zeroed first so that the out parameter is assigned on the throwing path too.
			numberOfDataPoints = 0;
			// Every branch gives an approximate count from calendar differences rather than by
			// stepping through dates. Days within a month are ignored for Monthly and Quarterly,
			// and months are ignored for Yearly.
			switch (frequency)
			{
				case TFrequency.Daily:
					// The cast binds to TotalDays before the division, so whole years are counted
					// by integer division and partial years are dropped. For example, 400 days
					// gives 400/365 = 1, times 250 = 250, and 729 days also gives 250.
					numberOfDataPoints = ((int)(endDate - startDate).TotalDays / 365) * 250;
					break;
				case TFrequency.Weekly:
					// Fractional weeks are truncated. For example, 20 days gives 20/7 = 2.857,
					// which becomes 2.
					numberOfDataPoints = (int)((endDate - startDate).TotalDays / 7);
					break;
				case TFrequency.Monthly:
					// This is a month difference only. For example, 2020-01-31 to 2021-03-01 gives
					// 3 - 1 + 12 * 1 = 14.
					numberOfDataPoints = endDate.Month - startDate.Month + 12 * (endDate.Year - startDate.Year);
					break;
				case TFrequency.Quarterly:
					// The same month difference is divided by 3 with integer division, so 14
					// months gives 4 quarters.
					numberOfDataPoints = ((endDate.Month - startDate.Month + 12 * (endDate.Year - startDate.Year)) / 3);
					break;
				case TFrequency.Yearly:
					// Only the calendar years count, so 2020-12-31 to 2021-01-01 gives 1.
					numberOfDataPoints = endDate.Year - startDate.Year;
					break;
				default:
					// A frequency outside the five handled values ends the call with an exception
					// rather than a message.
					throw new ArgumentOutOfRangeException("frequency");
			}

			message = Message.SuccessMessage;

			return message;
		}

		/// <summary>
		/// Generates a vector of dates starting at a given start date for a given number of data points.
		/// </summary>
		/// <param name="sID">scenario ID</param>
		/// <param name="startDate">start date</param>
		/// <param name="frequency">frequency to use.</param>
		/// <param name="numberOfDataPoints">number of dates to generate.</param>
		/// <param name="DateVector">out dates</param>
		/// <returns>A message containing the results of the operation.</returns>
		public Message GenerateDateVector(ScenarioID sID, DateTime startDate, int frequency,
            int numberOfDataPoints, out ArrayList DateVector)
		{
            {
                var message = Message.NotHandledMessage;
                
                // A new list is created on every call, so the caller never shares the list with an
                // earlier result.
                DateVector = new ArrayList();
                // The date arithmetic is left to the utility calculator. The int frequency is
                // passed straight through, unlike the TFrequency used by the other methods here.
                DateTime[] dates = m_UtilityCalculator.GenerateDateVector(startDate, frequency, numberOfDataPoints);
                // Each DateTime is boxed into the ArrayList in the order the calculator returned
                // it.
                foreach (DateTime d in dates)
                {
                    DateVector.Add(d);
                }
                message = Message.SuccessMessage;
                return message;
			}
		}

        public Message GetStartEndDate(BelteTroTypes.TScenarioID sID, out DateData startDate, out DateData endDate)
        {
            // Starts as Success. The branch below does not change that code.
            Message message = Message.SuccessMessage;
            // Effective and expiry dates are fetched as scenario variables and cast to DateData. A
            // value of another type would fail the cast here.
            startDate = (DateData)m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.eff_date);
            endDate = (DateData)m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.exp_date);
			// In the invalid case the message is only replaced by a copy whose Code is again
			// Success. Callers therefore have to test the returned dates with IsValidData
			// themselves.
			if (!startDate.IsValidData() || !endDate.IsValidData())
			{
				message = new Message(message);
				message.Code = TMessageResponseCode.Success;
			}
			return message;
        }

        public Message PrepareFactorAdjustedDatesAndReturns(TScenarioID sID, TFrequency freq,
            BelteTroTypes.DateData startDate, BelteTroTypes.DateData endDate, string baseCurrency,
            out DateTime[] combinedDates, out double[,] combinedValues,
            bool adjustForInflation = false, bool isMLE = false)
        {
            // Public entry point for the factor series. It checks the dates and decides whether a
            // base currency was given before the private overload does the work.
            Message message = Message.NotHandledMessage;

            // The base-currency flag is derived from the string, so callers cannot set it
            // directly.
            bool adjustForBaseCurrency = true;

            // Empty, null, "None" and "unknown" all count as having no base currency. CompareTo is
            // culture-aware, and a result of 0 means the strings compare equal.
            if (string.IsNullOrEmpty(baseCurrency) || baseCurrency.CompareTo(TCurrency.None.ToString()) == 0 || baseCurrency.CompareTo(TCurrency.unknown.ToString()) == 0)
            {
                adjustForBaseCurrency = false;
            }

            // Both DateData wrappers must hold a value. Value.Value unwraps the nullable DateTime
            // inside each one.
            if (startDate.IsValidData() && endDate.IsValidData())
            {
                message = PrepareFactorAdjustedDatesAndReturns(sID, freq, startDate.Value.Value, endDate.Value.Value, baseCurrency, adjustForBaseCurrency, adjustForInflation, out combinedDates, out combinedValues, isMLE);
            }
            else
            {
                // On invalid dates both outputs are null, so callers must check the message before
                // using them.
                combinedDates = null;
                combinedValues = null;

                message = new ErrorMessage(TMessageErrorCode.InvalidDataError, "Invalid start or end date value. PrepareFactorAdjustedDatesAndReturns cannot proceed.");
            }

            return message;
        }
        private Message PrepareFactorAdjustedDatesAndReturns(TScenarioID sID, TFrequency freq,
            DateTime startDate, DateTime endDate, string baseCurrency, bool adjustForBaseCurrency, bool adjustForInflation,
            out DateTime[] combinedDates, out double[,] combinedValues, bool isMLE = false)
        {
            Message message = Message.NotHandledMessage;

            // A null or empty currency falls back to USD. "None" and "unknown" are not replaced
            // here and reach Enum.Parse below as the names they are.
            if (baseCurrency == null || baseCurrency.CompareTo(string.Empty) == 0)
            {
                baseCurrency = TCurrency.USD.ToString();
            }

            //select all TimeSeries with ControlCurrency Factors = true

            CollectionData<LongKey, StringData> factors = (CollectionData<LongKey, StringData>)m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.FactorAnalysisSourceFactors);
            
            List<TimeSeries> ControlTimeSeries = new List<TimeSeries>();
            foreach(StringData factor in factors.GetSortedList())
            {
                // Each factor string is split on "^^" into a series ID and a source name.
                // Enum.Parse throws on a source name that is not a TTimeSeriesSource member, and a
                // string without the separator has no pair[1].
                string[] pair = factor.Value.Split(new string[] { "^^" }, StringSplitOptions.None);
                TimeSeries.Key TimeSeriesKey = new TimeSeries.Key(pair[0],(TTimeSeriesSource)Enum.Parse(typeof(TTimeSeriesSource), pair[1]));
                // Factors whose key is absent from the time-series model are skipped without an
                // error, so combinedValues can have fewer columns than there are factors.
                if (m_Model.TimeSeriesModel.TimeSeries.Contains(TimeSeriesKey))
                {
                    ControlTimeSeries.Add(m_Model.TimeSeriesModel.TimeSeries[TimeSeriesKey]);
                }
            }
            
            
            bool[] isLocal;
            // The per-series isLocal flags are computed by the callee but not used by this method.
            message = this.PrepareFactorDatesAndReturns(ControlTimeSeries.ToArray(), sID, freq, startDate, endDate, (TCurrency)Enum.Parse(typeof(TCurrency), baseCurrency), out combinedDates, out combinedValues, out isLocal);
            
            return message;
        }

        public Message PrepareAdjustedDatesAndReturns(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID,
            TFrequency freq, BelteTroTypes.DateData startDate, BelteTroTypes.DateData endDate, string baseCurrency,
            out DateTime[] combinedDates, out double[,] combinedValues,
            bool adjustForInflation = false, bool isMLE = false)
        {
            
            // Public entry point for asset series. It mirrors the factor version but forwards the
            // assets, their parallel time series and the isMLE choice.
            Message message = Message.NotHandledMessage;

            bool adjustForBaseCurrency = true;

            // Same rule as the factor version: empty, null, "None" and "unknown" turn currency
            // conversion off.
            if (string.IsNullOrEmpty(baseCurrency) || baseCurrency.CompareTo(TCurrency.None.ToString()) == 0 || baseCurrency.CompareTo(TCurrency.unknown.ToString()) == 0)
            {
                adjustForBaseCurrency = false;
            }

            if (startDate.IsValidData() && endDate.IsValidData())
            {
                // The DateTime values are unwrapped from the validated DateData objects. The
                // boolean adjustments are then applied by the private overload.
                message = PrepareAdjustedDatesAndReturns(assets, timeseries, sID, freq, startDate.Value.Value, endDate.Value.Value, baseCurrency, adjustForBaseCurrency, adjustForInflation, out combinedDates, out combinedValues, isMLE);
            }
            else
            {
                // With invalid dates nothing is computed and both outputs are null.
                combinedDates = null;
                combinedValues = null;

                message = new ErrorMessage(TMessageErrorCode.InvalidDataError, "Invalid start or end date value. PrepareAdjustedDatesAndReturns cannot proceed.");
            }
            
            return message;
        }
        private Message PrepareAdjustedDatesAndReturns(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID, TFrequency freq,
			DateTime startDate, DateTime endDate, string baseCurrency, bool adjustForBaseCurrency, bool adjustForInflation,
			out DateTime[] combinedDates, out double[,] combinedValues, bool isMLE = false)
		{
			// The method works in a fixed order. It merges the returns, clamps the dates to the
			// common range for non-MLE runs, converts to the base currency, and then converts
			// nominal values to real ones. Each later step reads combinedValues as the previous
			// step left it.
			Message message = Message.NotHandledMessage;

            // Defaulting to USD here keeps the Enum.Parse calls below from receiving an empty
            // string.
            if (baseCurrency == null || baseCurrency.CompareTo(string.Empty) == 0)
            {
                baseCurrency = TCurrency.USD.ToString();
            }

            bool[] isLocal;
            // The MLE path keeps each series' own span within the requested dates. The common path
            // first clamps the range to dates all assets share and checks that every series has
            // the frequency.
            if (isMLE)
            {
                message = PrepareMLEDatesAndReturns(assets, timeseries, sID, freq, startDate, endDate, (TCurrency)Enum.Parse(typeof(TCurrency),baseCurrency), out combinedDates, out combinedValues, out isLocal);
            }
            else
            {
                message = PrepareCommonDatesAndReturns(assets, timeseries, sID, freq, startDate, endDate, (TCurrency)Enum.Parse(typeof(TCurrency), baseCurrency), out combinedDates, out combinedValues, out isLocal);
            }

			// The currency and inflation steps run only when the returns were merged successfully.
			if (message.Successful)
			{
                if (!isMLE)
                {
                    DateTime commonStart;
                    DateTime commonEnd;
                    // The result of FindCommonDateRange replaces the message from the merge. The
                    // clamped dates are then used to read the currency and CPI series over the
                    // same span as the asset returns.
                    message = Utility.FindCommonDateRange(assets, freq, out commonStart, out commonEnd);
                    // If the start date is less than the beginning common range, adjust our start and end dates. 
                    if (startDate < commonStart)
                    {
                        startDate = commonStart;
                    }
                    if (endDate > commonEnd)
                    {
                        endDate = commonEnd;
                    }
                }
				// determine whether we should convert the asset returns into the scenario base currency.
				if (adjustForBaseCurrency)
				{
					// then we must use the CURRENT currency series ...

					TimeSeries usdCurrency = m_Model.TimeSeriesModel.TimeSeries[new TimeSeries.Key(baseCurrency, TTimeSeriesSource.economic)];
					// The series is keyed by the base-currency name with source economic. A
					// missing series or a missing frequency produces an error instead of a
					// conversion.
					if (usdCurrency != null && usdCurrency.Data.ContainsKey(freq))
					{
						double[] tmp;
						DateTime[] dates;
						// Dates and values are read over the clamped range and then aligned to the
						// merged asset dates.
						usdCurrency.Data[freq].GetDatesAndValues(startDate, endDate, out dates, out tmp);

						#region Convert Asset Returns

						double[] currencyTimeSeriesValues;
						// A false result records an ErrorMessage but does not stop the step. The
						// conversions below still run, and the error message can only be replaced
						// by a later error.
						if (!Utility.TruncateTimeSeriesValuesToMasterDateListRange(out currencyTimeSeriesValues, tmp, dates, combinedDates))
						{
							message = new ErrorMessage(TMessageErrorCode.InternalDataError, "Date range (" + startDate + " - " + endDate + ") is greater than " + usdCurrency.TimeSeriesDatabaseID + " time series date range.");
						}

                        // The USD economic series is read in every base-currency case and aligned
                        // to combinedDates in the same way as the base-currency series.
                        TimeSeries selectedCurrency = m_Model.TimeSeriesModel.TimeSeries[new TimeSeries.Key(TCurrency.USD.ToString(), TTimeSeriesSource.economic)];
                        double[] selectedCurrencyTimeSeriesValues;
                        DateTime[] selectedCurrencyTimeSeriesDates;
                        selectedCurrency.Data[freq].GetDatesAndValues(startDate, endDate, out selectedCurrencyTimeSeriesDates, out selectedCurrencyTimeSeriesValues);
                        double[] convertedSelectedCurrencyTimeSeriesValues;
                        if (!Utility.TruncateTimeSeriesValuesToMasterDateListRange(out convertedSelectedCurrencyTimeSeriesValues, selectedCurrencyTimeSeriesValues, selectedCurrencyTimeSeriesDates, combinedDates))
                        {
                            message = new ErrorMessage(TMessageErrorCode.InternalDataError, "Date range (" + startDate + " - " + endDate + ") is greater than " + selectedCurrency.TimeSeriesDatabaseID + " time series date range.");
                        }

                        // convert them to a U.S. based return using the reciprocal of the dollar index (a respective value of ~1.2 gets converted to ~1/1.2)
                        // then choose common date returns only and perform base currency conversion FIRST!
						double[,] convertedAssetValues;
						// The first conversion uses the aligned USD values with the flag set to
						// true. The isLocal flags gathered during the merge go with it.
						convertedAssetValues = m_UtilityCalculator.BaseCurrencyConvert(combinedValues, convertedSelectedCurrencyTimeSeriesValues, true, isLocal);

						// transfer the new values from our 2d array into our jagged one.
						for (int i = 0; i < combinedDates.Length; i++)
						{
							// The copy assumes combinedValues is shaped dates by assets. For
							// example, 60 dates and 4 assets means 240 cells are overwritten in
							// place.
							for (int j = 0; j < assets.Length; j++)
							{
								combinedValues[i, j] = convertedAssetValues[i, j];
							}
						}

						double[,] convertedAssetValuesTwo;
						// The second conversion starts from the USD-converted values written above
						// and uses the base-currency values with the flag false. Swapping these
						// two calls would change the result.
						convertedAssetValuesTwo = m_UtilityCalculator.BaseCurrencyConvert(combinedValues, currencyTimeSeriesValues, false, isLocal);

						// transfer the new values from our 2d array into our jagged one.
						for (int i = 0; i < combinedDates.Length; i++)
						{
							for (int j = 0; j < assets.Length; j++)
							{
								// Overwrites combinedValues again, so the caller receives the
								// values after both conversions.
								combinedValues[i, j] = convertedAssetValuesTwo[i, j];
							}
						}

						#endregion
					}
					else
					{
						message = new ErrorMessage(TMessageErrorCode.InternalDataError, baseCurrency + " time series not available.");
					}
				}


				// if our user wanted to use real values, we must convert nominal values by factoring out current inflation then,
				// in the reverse direction.
				if (adjustForInflation)
				{
					// Inflation adjustment happens only when a base currency is in use. With
					// adjustForInflation set but no base currency, the values stay nominal and no
					// error is reported.
					if (adjustForBaseCurrency)
					{
						// The CPI series key is the base currency name plus " CPI". For the USD
						// default, that is "USD CPI" with source economic.
						TimeSeries usCPI = m_Model.TimeSeriesModel.TimeSeries[new TimeSeries.Key(baseCurrency + " CPI", TTimeSeriesSource.economic)];
						if (usCPI != null && usCPI.Data.ContainsKey(freq))
						{
							// adjust for inflation only in the U.S. using US CPI Index.
							double[] tmp;
							// CPI values are read over the clamped range and aligned to
							// combinedDates, with the same error handling as the currency series.
							DateTime[] dates;
							usCPI.Data[freq].GetDatesAndValues(startDate, endDate, out dates, out tmp);

							double[] cpiTimeSeriesValues;
							if (!Utility.TruncateTimeSeriesValuesToMasterDateListRange(out cpiTimeSeriesValues, tmp, dates, combinedDates))
							{
								message = new ErrorMessage(TMessageErrorCode.InternalDataError, "Date range (" + startDate + " - " + endDate + ") is greater than " + usCPI.TimeSeriesDatabaseID + " time series date range.");
							}

							// NominalToReal receives the asset count so that it can walk the
							// columns of combinedValues alongside the aligned CPI values.
							double[,] convertedAssetValues = m_UtilityCalculator.NominalToReal(combinedValues, assets.Length, cpiTimeSeriesValues);

							// transfer the new values from our 2d array into our jagged one.
							for (int i = 0; i < combinedDates.Length; i++)
							{
								// The real values replace the nominal ones cell by cell.
								for (int j = 0; j < assets.Length; j++)
								{
									combinedValues[i, j] = convertedAssetValues[i, j];
								}
							}
						}
						else
						{
							message = new ErrorMessage(TMessageErrorCode.InternalDataError, baseCurrency + " CPI time series not available.");
						}
					}
				}

			}

			// The returned message is the last one assigned. A later currency or CPI error takes
			// the place of the merge's success.
			return message;
		}

        private Message PrepareCommonDatesAndReturns(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID, TFrequency freq,
            DateTime startDate, DateTime endDate, TCurrency baseCurrency, out DateTime[] combinedDates, out double[,] combinedValues)
        {
            // Convenience overload that discards the isLocal flags.
            bool[] isLocal;
            return PrepareCommonDatesAndReturns(assets, timeseries, sID, freq, startDate, endDate, baseCurrency, out combinedDates, out combinedValues, out isLocal);
        }
        private Message PrepareCommonDatesAndReturns(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID, TFrequency freq,
            DateTime startDate, DateTime endDate, TCurrency baseCurrency, out DateTime[] combinedDates, out double[,] combinedValues, out bool[] isLocal)
        {
            // Stays NotHandled when there are no assets or when the merge reports failure.
            Message message = Message.NotHandledMessage;

            // With no assets, all outputs are null and the message is NotHandled, not an error.
            if(assets.Length > 0)
            {  // Check the date range.
                DateTime commonStart;
                DateTime commonEnd;
                // The return value is ignored here. Only the clamped range matters.
                Utility.FindCommonDateRange(assets, freq, out commonStart, out commonEnd);
                // Clamping narrows the requested range to the span that all assets cover. A
                // request that starts earlier than the common start is moved forward.
                if (startDate < commonStart)
                {
                    startDate = commonStart;
                }
                if (endDate > commonEnd)
                {
                    endDate = commonEnd;
                }

                // One flag per asset, in the same order as assets and timeseries.
                isLocal = new bool[assets.Length];

                DateTime[][] dates = new DateTime[assets.Length][];
                double[][] values = new double[assets.Length][];
                // timeseries is indexed alongside assets, so it must hold at least assets.Length
                // entries.
                for (int i = 0; i < assets.Length; i++)
                {
                    isLocal[i] = false;
                    // A series lacking the frequency ends the whole call early, with every output
                    // set to null.
                    if (timeseries[i].Data.ContainsKey(freq))
                    {
                        // Each series contributes its own dates and values within the clamped
                        // range. The lengths can differ until they are merged.
                        timeseries[i].Data[freq].GetDatesAndValues(startDate, endDate, out dates[i], out values[i]);

                        // Records whether this series is denominated in the base currency or has
                        // no denomination.
                        IsTimeSeriesLocal(timeseries[i], freq, baseCurrency, ref isLocal[i]);
                    }
                    else
                    {
                        combinedDates = null;
                        combinedValues = null;
                        isLocal = null;

                        return new ErrorMessage(TMessageErrorCode.InternalDataError, string.Format("TimeSeries '{0}' does not contain data for frequency '{1}'", timeseries[i].TimeSeriesModelID, freq.ToString()));
                    }
                }

                // The merge builds the common date list and a dates-by-series value matrix. If it
                // returns false, the message stays NotHandled.
                if (Utility.CombineDateValueArrayForMatlab(out combinedDates, out combinedValues, dates, values))
                {
                    message = Message.SuccessMessage;
                }

            }
            else
            {
                combinedDates = null;
                combinedValues = null;
                isLocal = null;
            }
                       
            return message;
        }

        private Message PrepareFactorDatesAndReturns(TimeSeries[] timeseries, TScenarioID sID, TFrequency freq,
            DateTime startDate, DateTime endDate, TCurrency baseCurrency, out DateTime[] combinedDates,
            out double[,] combinedValues, out bool[] isLocal)
        {
            // Becomes an error when a series lacks the frequency, and Success only when the merge
            // succeeds.
            Message message = Message.NotHandledMessage;

            DateTime[][] dates = new DateTime[timeseries.Length][];
            double[][] values = new double[timeseries.Length][];
            // Nulls are preset so that a frequency error still leaves all outputs assigned.
            combinedValues = null;
            combinedDates = null;
            // One local flag per factor series.
            isLocal = new bool[timeseries.Length];
            for (int i = 0; i < timeseries.Length; i++)
            {
                // The first series without the frequency stops the loop. Its entry and later ones
                // stay unread, and no merge follows.
                if (!timeseries[i].Data.ContainsKey(freq))
                {
                    message = new ErrorMessage(TMessageErrorCode.InternalDataError, string.Format("The time series {0} does not have {1} data.", timeseries[i].TimeSeriesModelID, freq.ToString()));
                    break;
                }
                timeseries[i].Data[freq].GetDatesAndValues(startDate, endDate, out dates[i], out values[i]);

                IsTimeSeriesLocal(timeseries[i], freq, baseCurrency, ref isLocal[i]);
            }

            // The merge only runs when no series was missing the frequency.
            if (message.Code != TMessageResponseCode.Error)
            {
                if (Utility.CombineDateValueArrayForMatlab(out combinedDates, out combinedValues, dates, values))
                {
                    message = Message.SuccessMessage;
                }
                else
                {
                    // A failed merge returns NotHandled, not an ErrorMessage.
                    message = Message.NotHandledMessage;
                }
            }
            return message;
        }

        /// <summary>
        /// Prepares combined date values for Maximum Likelihood Estimation
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="timeseries"></param>
        /// <param name="isLocal">Will be set on all legs based on asset currency and base currency</param>
        /// <returns></returns>
        public Message PrepareMLEDatesAndReturns(Asset[] assets, TimeSeries[] timeseries, TScenarioID sID, TFrequency freq,
            DateTime startDate, DateTime endDate, TCurrency baseCurrency, out DateTime[] combinedDates, out double[,] combinedValues, out bool[] isLocal)
        {
            // Unlike the common-date path, there is no check for an empty asset list, no frequency
            // check and no range clamping. A missing frequency is left to the Data indexer.
            DateTime[][] dates = new DateTime[assets.Length][];
            double[][] values = new double[assets.Length][];
            // One flag per asset, in the order of assets.
            isLocal = new bool[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                // The requested start and end dates are used as given, so each series keeps
                // whatever part of that span it has.
                timeseries[i].Data[freq].GetDatesAndValues(startDate, endDate, out dates[i], out values[i]);

                IsTimeSeriesLocal(timeseries[i], freq, baseCurrency, ref isLocal[i]);
            }

            // The merge is the only step that decides between Success and NotHandled here.
            if (Utility.CombineDateValueArrayForMatlab(out combinedDates, out combinedValues, dates, values))
            {
                return Message.SuccessMessage;
            }
            else
            {
                return Message.NotHandledMessage;
            }
        }

        /// <summary>
        /// Sets the isLocal flag based on the asset currency and base currency
        /// </summary>
        /// <param name="series"></param>
        /// <param name="freq"></param>
        /// <param name="baseCurrency"></param>
        /// <param name="isLocal"></param>
        private void IsTimeSeriesLocal(TimeSeries series, TFrequency freq, TCurrency baseCurrency, ref bool isLocal)
        {
            // The denomination is read from the data stored for the given frequency, so the series
            // must hold that frequency.
            TCurrency currency = series.Data[freq].GetDenominatedCurrency();

            // A series with no denomination counts as local. For example, with base USD, a USD
            // series is local, a EUR series is not, and an undenominated index is local.
            if (currency == TCurrency.None || 
                currency == baseCurrency)
            {
                isLocal = true;
            }
            else
            {
                isLocal = false;
            }
        }

        /// <summary>
        /// Prepare Assets and TimeSeries. method handles converting object (and eventually changing it) to a csharp type
		/// we want to use throughout the implementation of model functions.
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="freq"></param>
        /// <param name="assets"></param>
        /// <param name="timeseries"></param>
        /// <returns></returns>
        public Message PrepareAssetsAndTimeSeries(TScenarioID sID, TFrequency freq, out Asset[] assets, out TimeSeries[] timeseries)
        {
            // Starts as Success and changes only when an asset has no time series.
            Message message = Message.SuccessMessage;
			List<Asset.Key> SortedAssetKeys;
            // The selected assets are taken in sorted order. The other methods that read
            // SelectedAssets use the same sorted list, so their indexes line up.
            assets = m_Model.AssetModel.SelectedAssets.GetSortedList(out SortedAssetKeys).ToArray();
            // timeseries is parallel to assets, with entry i belonging to asset i.
            timeseries = new TimeSeries[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                // The loop stops at the first asset without a series. The remaining timeseries
                // entries stay null while assets keeps its full length.
                if (assets[i].TimeSeries != null)
                {
                    timeseries[i] = assets[i].TimeSeries;
                }
                else
                {
                    message = new ErrorMessage(TMessageErrorCode.InternalDataError, "The asset '" + assets[i].AssetModelID + "' does not have an associated Time Series");
                    break;
                }
            }

            return message;
        }
		public Message PrepareAssetsAndTimeSeries(Message m, out Asset[] assets, out TimeSeries[] timeseries)
		{
			// The scenario ID must be present in the incoming message, and it is cast directly.
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency f;
            BelteTroTypes.EnumData mleEnum;
            // The frequency passed on is the scenario's active frequency.
            m_Model.ScenarioModel.GetActiveFrequency(sID, out mleEnum, out f);
			if (m.HasData(TMessageData.ExecutionFrequency))
			{
				TFrequency tf = (TFrequency)m.GetData(TMessageData.ExecutionFrequency);
			}
			// Delegates with the scenario's frequency, so both overloads return the same asset
			// order.
			return PrepareAssetsAndTimeSeries(sID, f, out assets, out timeseries);
		}

		public Message PrepareAssets(Message m, out Asset[] assets)
		{
			// The message must carry ScenarioID and ExecutionFrequency for these casts to succeed.
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency tf = (TFrequency)m.GetData(TMessageData.ExecutionFrequency);
			List<Asset.Key> SortedAssetKeys;
			// Same sorted selection as PrepareAssetsAndTimeSeries, so positions match between the
			// two calls.
			assets = m_Model.AssetModel.SelectedAssets.GetSortedList(out SortedAssetKeys).ToArray();
			// Always reports Success, even for an empty selection.
			return new Message(TMessageResponseCode.Success);
		}

		/// <summary>
		/// Search through the selected assets to find the display order
		/// </summary>
		/// <param name="assetID"></param>
		/// <returns></returns>
        public int GetAssetDisplayOrder(Message m, StringData assetID)
        {
            // Returned as is when the asset is not among the selected assets.
            int assetDisplayOrder = -1;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            TFrequency tf = (TFrequency)m.GetData(TMessageData.ExecutionFrequency);

            List<Asset.Key> SortedAssetKeys;
            Asset[] uiList = m_Model.AssetModel.SelectedAssets.GetSortedList(out SortedAssetKeys).ToArray();
            // The key is built from the asset ID with 0 as its second part and compared with each
            // selected asset cast to Asset.Key.
            Asset.Key aK = new Asset.Key((string)assetID, 0);
            for (int i = 0; i < uiList.Length; i++)
            {
                // The first match wins. For example, when the asset is third in sorted order, the
                // loop stops at i = 2 and returns 3.
                if ((Asset.Key)uiList[i] == aK)
                {
                    assetDisplayOrder = i + 1; // adding one so that MATLAB indexes correctly.
                    break;
                }
            }
            return assetDisplayOrder;
        }
        /// <summary>
        /// Retrieve the Confidence for an array of selected assets.
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="confidences"></param>
        /// <returns></returns>
        public Message GetAssetConfidence(Asset[] assets, TScenarioID sID, out DoubleData[] confidences)
        {
            // The output has one slot per asset, in the order given.
            confidences = new DoubleData[assets.Length];
            Message message = new Message(TMessageResponseCode.Success);
            for (int i = 0; i < assets.Length; i++)
            {
                // The confidence is read straight from the asset's attributes for this scenario,
                // with no recalculation request. The cast expects a DoubleData.
                confidences[i] = (DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.Confidence)];
            }
            return message;
        }

		public Message GetAssetConfidence(Asset[] assets, TScenarioID sID, out double[] confidences)
		{
			DoubleData[] assetConfidences;
			Message message = GetAssetConfidence(assets, sID, out assetConfidences);
			confidences = assetConfidences.ToDotNetArray();
			return message;
		}

        /// <summary>
        /// Retrieves the asset beta attributes of the array
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="betas"></param>
        /// <returns></returns>
        public Message GetAssetBeta(Asset[] assets, TScenarioID sID, out double[] betas)
        {
            // Replaced by each asset's response, so the returned message reflects the last asset
            // only.
            Message message = new Message(TMessageResponseCode.Success);
            betas = new double[assets.Length];
            // The key is built once and reused to read each asset's beta after its request.
            AttributesCollection<TAssetAttributeType>.Key key = new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.Beta);
            for (int i = 0; i < assets.Length; i++)
            {
                // A TRead request for the Beta attribute goes through the model handler before the
                // value is read from the asset.
                AssetAttributeMessage parameters = new AssetAttributeMessage();
                parameters.Action = TMessageAction.TRead;
                parameters.ScenarioID = sID;
                parameters.AttributeType = TAssetAttributeType.Beta;
                parameters.AssetName = assets[i].AssetModelID;
                message = m_Model.ModelManagerMessageHandler(parameters);
                // A failed request leaves NaN in that slot. For example, with three assets where
                // only the second fails, betas[1] is NaN but the returned message is the third's
                // success.
                if (message.Successful)
                {
                    // Read from the asset's attribute collection, not from the response message.
                    betas[i] = (double)(DoubleData)assets[i].Attributes[key];
                }
                else
                {
                    betas[i] = Double.NaN;
                }
            }
            return message;
        }


        /// <summary>
        /// returns assetTypes and indicator variables
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="assetTypes"></param>
        /// <returns></returns>
        public Message GetAssetTypeIndicatorVector(BelteTroTypes.TScenarioID sID, Asset[] assets, out BelteTroTypes.EnumData[] assetTypes, out int[] indicator)
        {
            Message message = Message.NotHandledMessage;
            // Both arrays are parallel to assets.
            assetTypes = new EnumData[assets.Length];
            indicator = new int[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                // The asset's type, as the business rules set it (AssetType; TYPE was another name).
                assetTypes[i] = (EnumData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.AssetType)];
                // The indicator is set only when the enum's type is TAssetType. Otherwise that
                // slot keeps the default 0.
                if (assetTypes[i].Type.Equals(typeof(TAssetType)))
                {
                    // The integer code comes from Utility.AssetTypeToInt.
                    indicator[i] = Utility.AssetTypeToInt((TAssetType)assetTypes[i].Value.Value);
                }
            }
            // Reports Success regardless of how many type checks matched.
            message = Message.SuccessMessage;
            return message;
        }

        /// <summary>
        /// Retrieves track record time series for portfolio
        /// Generates error if no track record is set
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="pID"></param>
        /// <param name="portfolioDisplayName"></param>
        /// <param name="trackRecord"></param>
        /// <returns></returns>
        public Message GetPortfolioTrackRecordTimeSeries(ScenarioID sID, Portfolio.Key pID, string portfolioDisplayName, out TimeSeries trackRecord)
        {
            // Stays null when the request fails or when the returned key is not in the time-series
            // model.
            trackRecord = null;
            // The request names the portfolio only. Subject and action select the track-record
            // read in the handler.
            Message message = new Message();
            message.Subject = TMessageSubject.PortfolioTrackRecord;
            message.Action = TMessageAction.TRead;
            message.AddData(TMessageData.PortfolioID, pID.m_PortfolioID);
            
            Message dataMessage = m_Model.ModelManagerMessageHandler(message);
            
            // On success, the response carries the track record's series ID and source, which are
            // combined into a time-series key.
            if (dataMessage.Successful)
            {
                string trackRecordTimeSeriesID = (string)dataMessage.GetData(TMessageData.PortfolioTrackRecordLongKey);
                TTimeSeriesSource trackRecordTimeSeriesSource = (TTimeSeriesSource)dataMessage.GetData(TMessageData.PortfolioTrackRecordSource);
                TimeSeries.Key trackRecordKey = new TimeSeries.Key(trackRecordTimeSeriesID, trackRecordTimeSeriesSource);
                // A key absent from the model leaves trackRecord null while the message stays
                // successful, so callers must check both.
                if (m_Model.TimeSeriesModel.TimeSeries.Contains(trackRecordKey))
                {
                    trackRecord = m_Model.TimeSeriesModel.TimeSeries[trackRecordKey];
                }
            }
            else
            {
                // On failure the handler's response is replaced by an error that names the
                // portfolio's display name.
                dataMessage = new ErrorMessage(TMessageErrorCode.InternalDataError, string.Format("Portfolio track record is not set for {0} portfolio", portfolioDisplayName));
            }

            return dataMessage;
        }

        /// <summary>
        /// Gets weights and assets for risk analysis (excludes null weights)
        /// </summary>
        /// <param name="portfolio"></param>
        /// <param name="assets"></param>
        /// <param name="weights"></param>
        /// <returns></returns>
        public Message GetNonNullWeightsAndAssets(Portfolio portfolio, out Asset[] assets, out double[] weights)
        {
            // Result is always Success. An empty portfolio gives two empty arrays.
            Message message = Message.NotHandledMessage;
            List<Asset> assetList = new List<Asset>();
            List<double> weightList = new List<double>();

            List<Asset.Key> SortedAssetKeys;
            // Portfolio assets are taken in sorted order, so the returned arrays follow that
            // order.
            List<PortfolioAsset> portfolioAssetList = portfolio.PortfolioAssets.GetSortedList(out SortedAssetKeys);
            foreach(PortfolioAsset pa in portfolioAssetList)
            {
                // Only assets with a weight value are kept, and both lists grow together. For
                // example, weights 0.6, null and 0.4 give two assets and the weights [0.6, 0.4].
                if (pa.Weight.Value.HasValue)
                {
                    assetList.Add(pa.Asset);
                    weightList.Add((double)pa.Weight);
                }
            }

            assets = assetList.ToArray();
            weights = weightList.ToArray();

            message = Message.SuccessMessage;

            return message;
        }

        /// <summary>
        /// Gets weights and assets for return analysis (includes null weights)
        /// </summary>
        /// <param name="portfolio"></param>
        /// <param name="assets"></param>
        /// <param name="weights"></param>
        /// <returns></returns>
        public Message GetPortfolioWeightsAndAssets(Portfolio portfolio, out Asset[] assets, out double[] weights)
        {
            // Same traversal as GetNonNullWeightsAndAssets, but no asset is dropped.
            Message message = Message.NotHandledMessage;
            List<Asset> assetList = new List<Asset>();
            List<double> weightList = new List<double>();

            List<Asset.Key> SortedAssetKeys;
            // The sorted order keeps assets and weights aligned with each other.
            List<PortfolioAsset> portfolioAssetList = portfolio.PortfolioAssets.GetSortedList(out SortedAssetKeys);
            foreach (PortfolioAsset pa in portfolioAssetList)
            {
                assetList.Add(pa.Asset);
                // A missing weight becomes 0.0. For example, 0.6, null and 0.4 give three assets
                // and the weights [0.6, 0.0, 0.4].
                if (pa.Weight.Value.HasValue)
                {
                    weightList.Add((double)pa.Weight);
                }
                else
                {
                    weightList.Add(0.0);
                }
            }

            assets = assetList.ToArray();
            weights = weightList.ToArray();

            message = Message.SuccessMessage;

            return message;
        }

        public Message GetPortfolioWeights(Asset[] assets, TScenarioID sID, Portfolio.Key portfolioID, out double[] portfolioWeights)
        {
            Message message = Message.NotHandledMessage;
            // The indexer's result is null-checked below, which turns a missing portfolio into an
            // error message.
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[portfolioID];         
            // Weights follow the order of the given assets, not the portfolio's own order.
            portfolioWeights = new double[assets.Length];
            if (portfolio != null)
            {
                for (int i = 0; i < assets.Length; i++)
                {
                    // Each asset is found in the portfolio by a key of its ID with 0 as the second
                    // part. A null Weight object gives 0.0.
                    if (portfolio.PortfolioAssets[new Asset.Key(assets[i].AssetModelID, 0)].Weight != null)
                    {
                        // Value.Value unwraps the nullable number inside the weight object.
                        portfolioWeights[i] = portfolio.PortfolioAssets[new Asset.Key(assets[i].AssetModelID, 0)].Weight.Value.Value;
                    }
                    else
                    {
                        portfolioWeights[i] = 0.0;
                    }
                }
                // Success is set only after every asset has been read.
                message = Message.SuccessMessage;
            }
            else
            {
                // The error names the portfolio key. portfolioWeights still holds zeros of the
                // right length.
                message = new ErrorMessage(TMessageErrorCode.InternalDataError, "Unable to retrieve valid portfolio weights for portfolio ID " + portfolioID.ToString());
            }
            return message;
        }

        /// <summary>
        /// Retrieves the weights from a selected portfolio ID.
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="sID"></param>
        /// <param name="weights"></param>
        /// <returns></returns>
        public Message GetBenchmarkWeights(Asset[] assets, TScenarioID sID, out double[] weights, bool isBenchmarkTwo)
        {
            // A null dependencies list tells the main overload not to record the weights it reads.
            List<ObjectModelData> dependencies = null;
            return GetBenchmarkWeights(assets, sID, out weights, ref dependencies, isBenchmarkTwo);
        }
        public Message GetBenchmarkWeights(Asset[] assets, TScenarioID sID, out double[] weights, ref List<ObjectModelData> dependencies, bool isBenchmarkTwo)
        {
            Message message = Message.NotHandledMessage;
            // Zero-filled up front, so assets missing from the benchmark and every early exit
            // leave 0.0.
            weights = new double[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                weights[i] = 0.0;
            }

            IntData bmPortfolioID;
            // The flag chooses between the benchmark-two and benchmark-one portfolio IDs stored in
            // the scenario.
            if (isBenchmarkTwo)
            {
                message = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.BenchmarkTwoPortfolioID, out bmPortfolioID);
            }
            else
            {
                message = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.BenchmarkOnePortfolioID, out bmPortfolioID);
            }
            if (message.Successful)
            {
                // When the scenario has no benchmark ID, the lookup's successful message is
                // returned and all weights stay 0.0.
                if (bmPortfolioID.Value.HasValue)
                {
                    // An ID without a matching portfolio yields an error. The zero weights are
                    // still returned.
                    if (m_Model.PortfolioModel.Portfolios.Contains(new Portfolio.Key(bmPortfolioID.Value.Value)))
                    {
                        Portfolio benchmark = m_Model.PortfolioModel.Portfolios[new Portfolio.Key(bmPortfolioID.Value.Value)];

                        for (int i = 0; i < assets.Length; i++)
                        {
                            // The benchmark's portfolio assets are indexed here by the Asset
                            // itself. Only assets with a weight value are copied and, when a list
                            // was given, recorded as dependencies.
                            if (benchmark.PortfolioAssets[assets[i]].Weight.Value.HasValue)
                            {
                                weights[i] = (double)benchmark.PortfolioAssets[assets[i]].Weight;
                                if (dependencies != null)
                                {
                                    dependencies.Add(benchmark.PortfolioAssets[assets[i]].Weight);
                                }
                            }
                        }
                        // Success is set once the benchmark weights are copied. Assets without a
                        // weight keep 0.0.
                        message = Message.SuccessMessage;
                    }
                    else
                    {
                        message = new ErrorMessage(TMessageErrorCode.InternalDataError, "There is no portfolio with id " + bmPortfolioID.Value.Value.ToString());
                    }
                }
            }
            return message;
        }        
       
        public Message GetCurrentWeights(Asset[] assets, TScenarioID sID, out double[] weights)
        {
            Message message = Message.NotHandledMessage;
            // Zero-filled for the paths where no current portfolio is set.
            weights = new double[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                weights[i] = 0.0;
            }

            IntData currentPortfolioID;
            // The current portfolio's ID is a scenario variable. A failed lookup is returned as
            // is.
            message = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.CurrentPortfolioID, out currentPortfolioID);
            if (message.Successful)
            {
                // Without an ID, the zeros are returned with the lookup's successful message.
                if (currentPortfolioID.Value.HasValue)
                {
                    // The delegate allocates a new weights array in the order of assets, and its
                    // message replaces this one.
                    message = GetPortfolioWeights(assets, sID, new Portfolio.Key(currentPortfolioID.Value.Value), out weights);
                }
            }
            return message;
        }

        public Message GetRelativePortfolioWeights(Asset[] assets, TScenarioID sID, Portfolio.Key portfolioID, out double[] relativeWeights)
        {
            // A null dependencies list means the benchmark weights read below are not recorded.
            List<ObjectModelData> dependencies = null;
            return GetRelativePortfolioWeights(assets, sID, portfolioID, out relativeWeights, ref dependencies);
        }
        public Message GetRelativePortfolioWeights(Asset[] assets, TScenarioID sID, Portfolio.Key portfolioID, out double[] relativeWeights, ref List<ObjectModelData> dependencies)
        {
            Message message = Message.NotHandledMessage;
            // Left null on any failure, so callers can only use it when the message is successful.
            relativeWeights = null;

            double[] portfolioWeights;
            // Portfolio weights and benchmark weights are both built in the order of assets. That
            // order makes the subtraction below match asset to asset.
            message = GetPortfolioWeights(assets, sID, portfolioID, out portfolioWeights);
            if (!message.Successful)
            {
                return message;
            }
            double[] benchmarkWeights;
            // The comparison is against benchmark one, and only the benchmark weights are passed
            // the dependencies list.
            message = GetBenchmarkWeights(assets, sID, out benchmarkWeights, ref dependencies, false);
            if (!message.Successful)
            {
                return message;
            }
            // Both arrays have assets.Length entries, so this is the asset count.
            int numAssets = portfolioWeights.Count();
            relativeWeights = new double[numAssets];
            //primitively taking relative weight by subtracting the difference of common assets
            for (int i = 0; i < numAssets; ++i)
            {
                // When both arrays are present, every index takes the difference. For example,
                // portfolio 0.5 and benchmark 0.3 give 0.2, and an asset absent from the benchmark
                // keeps its full weight of 0.5.
                if (i < benchmarkWeights.Count())
                {
                    relativeWeights[i] = (portfolioWeights[i] - benchmarkWeights[i]);
                }
                else
                {
                    relativeWeights[i] = 0;
                }
            }
            // Success is returned outright once both lookups passed.
            return Message.SuccessMessage;
        }

        /// <summary>
        /// Returns an array of assets with "it's" return estimates (not caring what values it's got.)
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="estimates"></param>
        /// <returns></returns>
        public Message GetReturnEstimatesNoRecalculation(Asset[] assets, TScenarioID sID, TFrequency freq, TAssetReturnEstimates returnType, out DoubleData[] estimates)
        {
            // No requests are sent, so the message is Success regardless of the values found.
            Message message = Message.SuccessMessage;
            estimates = new DoubleData[assets.Length];
            // The estimate key combines scenario, frequency and return type and is shared by every
            // asset.
            AssetReturnEstimates.Key key = new AssetReturnEstimates.Key(sID, freq, returnType);
            for (int i = 0; i < assets.Length; i++)
            {
                // The stored DoubleData is returned as held by the asset, whether or not it is
                // valid.
                estimates[i] = assets[i].ReturnEstimates[key];
            } 
            return message;
        }

        /// <summary>
        /// Returns an asset with estimates that have been forced to recalculate
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="estimates"></param>
        /// <returns></returns>
        public Message GetReturnEstimatesWithRecalculation(Asset[] assets, TScenarioID sID, TFrequency freq, TAssetReturnEstimates returnType, out DoubleData[] estimates)
        {
            // Starts as Success and turns into an error once any asset's estimate is NaN. Nothing
            // later resets it.
            Message message = new Message(TMessageResponseCode.Success);
            estimates = new DoubleData[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                // One TRead request per asset carries the scenario, asset, estimate type and
                // frequency, so the handler can produce the estimate.
                Message assetReturnSendMessage = new Message();
                assetReturnSendMessage.Action = TMessageAction.TRead;
                assetReturnSendMessage.Subject = TMessageSubject.DataHandlerAssetGetReturnEstimate;
                assetReturnSendMessage.AddData(TMessageData.ScenarioID, sID);
                assetReturnSendMessage.AddData(TMessageData.AssetID, assets[i].AssetModelID);
                assetReturnSendMessage.AddData(TMessageData.EstimateType, returnType);
                assetReturnSendMessage.AddData(TMessageData.ExecutionFrequency, freq);

                Message responseMessage = m_Model.ModelManagerMessageHandler(assetReturnSendMessage);
                // A successful response supplies the value. Otherwise the asset's stored estimate
                // for the same key is used.
                if (responseMessage.Successful)
                {
                    estimates[i] = (DoubleData)responseMessage.GetData(TMessageData.ModelData);
                }
                else
                {
                    estimates[i] = assets[i].ReturnEstimates[new AssetReturnEstimates.Key(sID, freq, returnType)];
                }
                // Only a valid estimate that is NaN raises the error. The loop continues, so the
                // error text names the last NaN asset, and invalid estimates pass without an
                // error.
                if (estimates[i].IsValidData())
                {
                    if (estimates[i].IsNaN)
                    {
                        message = new ErrorMessage(TMessageErrorCode.VersionValueComputationError, string.Format("The {0} risk estimate for asset {1} could not be calculated", returnType.ToString(), assets[i].AssetModelID));
                    }
                    
                }
            }
            return message;
        }

        public Message GetReturnEstimatesWithRecalculation(Asset[] assets, TScenarioID sID, TFrequency frequency, TAssetReturnEstimates returnType, out double[] ExpectedReturns)
        {
            DoubleData[] assetExpectedReturn;
            // The plain array is built only when the DoubleData call succeeded. A single NaN makes
            // ExpectedReturns null.
            Message message = GetReturnEstimatesWithRecalculation(assets, sID, frequency, returnType, out assetExpectedReturn);
            if (message.Successful)
            {
                ExpectedReturns = assetExpectedReturn.ToDotNetArray();
            }
            else
            {
                ExpectedReturns = null;
            }
            return message;
        }

        /// <summary>
        /// Forces recalculation of Expected Return, Expected Tax Return or Expected Excess Return for portfolio and returns a single-entry array
        /// </summary>
        /// <param name="portfolioID"></param>
        /// <param name="sID"></param>
        /// <param name="estimate"></param>
        /// <param name="isAbsolute">false if estimate should be relative</param>
        /// <returns></returns>
        public Message GetPortfolioReturnEstimateWithRecalculation(int portfolioID, TScenarioID sID, out DoubleData estimate, bool isAbsolute)
        {
            // A relative request maps to benchmark one, and an absolute request maps to no special
            // portfolio.
            TSpecialPortfolios porftolioType = TSpecialPortfolios.None;
            if (!isAbsolute)
            {
                porftolioType = TSpecialPortfolios.BenchmarkOnePortfolio;
            }
            return GetPortfolioReturnEstimateWithRecalculation(portfolioID, sID, out estimate, porftolioType);
        }
        /// <summary>
        /// Forces recalculation of Expected Return, Expected Tax Return or Expected Excess Return for portfolio and returns a single-entry array
        /// </summary>
        /// <param name="portfolioID"></param>
        /// <param name="sID"></param>
        /// <param name="estimate"></param>
        /// <param name="portfolioType"></param>
        /// <returns></returns>
        public Message GetPortfolioReturnEstimateWithRecalculation(int portfolioID, TScenarioID sID, out DoubleData estimate, TSpecialPortfolios portfolioType = TSpecialPortfolios.None)
        {
            Message message = Message.NotHandledMessage;
            
            TPortfolioAttributeType returnEstimateType;
            // The special-portfolio kind chooses the attribute. Benchmark one gives the relative
            // return, benchmark two the excess return against benchmark two, and any other value
            // the plain portfolio return.
            switch (portfolioType)
            {
            case TSpecialPortfolios.BenchmarkOnePortfolio:
                    returnEstimateType = TPortfolioAttributeType.RelativeReturnRB;
                break;
            case TSpecialPortfolios.BenchmarkTwoPortfolio:
                returnEstimateType = TPortfolioAttributeType.expected_excess_return_against_benchmark2;
                break;
            default:
                returnEstimateType = TPortfolioAttributeType.PortfolioReturn;
                break;
            }
            

            // The request carries the scenario, portfolio ID and attribute type under
            // DataHandlerPortfolioGetAttributes.
            Message returnEstimateMessage = new Message();
            returnEstimateMessage.Action = TMessageAction.TRead;
            returnEstimateMessage.Subject = TMessageSubject.DataHandlerPortfolioGetAttributes;
            returnEstimateMessage.AddData(TMessageData.ScenarioID, sID);
            returnEstimateMessage.AddData(TMessageData.PortfolioID, portfolioID);
            returnEstimateMessage.AddData(TMessageData.EstimateType, returnEstimateType);

            message = m_Model.ModelManagerMessageHandler(returnEstimateMessage);
            if (message.Successful)
            {
                // Taken from the response's ModelData on success.
                estimate= (DoubleData)message.GetData(TMessageData.ModelData);
            }
            else
            {
                // On failure the stored attribute is read from the portfolio, but the failed
                // message is still what is returned.
                estimate = (DoubleData)m_Model.PortfolioModel.Portfolios[new Portfolio.Key(portfolioID)].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, returnEstimateType)];
            }
            return message;
        }


        /// <summary>
        /// Returns an array of assets with it's risk estimates (not caring what values it's got.)
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="estimates"></param>
        /// <returns></returns>
        public Message GetRiskEstimatesNoRecalculation(Asset[] assets, TScenarioID sID, TFrequency freq, TAssetRiskEstimates riskType, out DoubleData[] estimates)
        {
            // Result is always Success. The stored values are returned without recalculation.
            Message message = Message.SuccessMessage;
            estimates = new DoubleData[assets.Length];
            // The same key of scenario, frequency and risk type is used for every asset.
            AssetRiskEstimates.Key key = new AssetRiskEstimates.Key(sID, freq, riskType);
            for (int i = 0; i < assets.Length; i++)
            {
                estimates[i] = assets[i].RiskEstimates[key];
            }
            return message;
        }

        /// <summary>
        /// Returns an asset with estimates that have been forced to recalculate
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="estimates"></param>
        /// <returns></returns>
        public Message GetRiskEstimatesWithRecalculation(Asset[] assets, TScenarioID sID, TFrequency freq, TAssetRiskEstimates riskType, out DoubleData[] estimates)
        {
            // Starts as Success and becomes an error once any asset's risk estimate is NaN.
            // Nothing later resets it.
            Message message = new Message(TMessageResponseCode.Success);
            estimates = new DoubleData[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                // One TRead request per asset asks the handler for the estimate, with the same
                // data fields as the return-estimate version.
                Message assetRiskSendMessage = new Message();
                assetRiskSendMessage.Action = TMessageAction.TRead;
                assetRiskSendMessage.Subject = TMessageSubject.DataHandlerAssetGetRiskEstimate;
                assetRiskSendMessage.AddData(TMessageData.ScenarioID, sID);
                assetRiskSendMessage.AddData(TMessageData.AssetID, assets[i].AssetModelID);
                assetRiskSendMessage.AddData(TMessageData.EstimateType, riskType);
                assetRiskSendMessage.AddData(TMessageData.ExecutionFrequency, freq);

                Message responseMessage = m_Model.ModelManagerMessageHandler(assetRiskSendMessage);
                // The response's ModelData is used on success. Otherwise the asset's stored
                // estimate for the same key is used.
                if (responseMessage.Successful)
                {
                    estimates[i] = (DoubleData)responseMessage.GetData(TMessageData.ModelData);
                }
                else
                {
                    estimates[i] = assets[i].RiskEstimates[new AssetRiskEstimates.Key(sID, freq, riskType)];
                }
                // Only valid NaN estimates produce the error. The loop goes on, so the text names
                // the last such asset.
                if (estimates[i].IsValidData())
                {
                    if (estimates[i].IsNaN)
                    {
                        message = new ErrorMessage(TMessageErrorCode.VersionValueComputationError, string.Format("The {0} risk estimate for asset {1} could not be calculated", riskType.ToString(), assets[i].AssetModelID));
                    }

                }
            }
            return message;
        }

        public Message GetRiskEstimatesWithRecalculation(Asset[] assets, TScenarioID sID, TFrequency freq, TAssetRiskEstimates riskType, out double[] estimates)
        {
            DoubleData[] assetExpectedRisks;
            // Any NaN error makes the plain array null rather than partly filled.
            Message message = GetRiskEstimatesWithRecalculation(assets, sID, freq, riskType, out assetExpectedRisks);
            if (message.Successful)
            {
                estimates = assetExpectedRisks.ToDotNetArray();
            }
            else
            {
                estimates = null;
            }
            return message;
        }

        /// <summary>
        /// Returns full asset correlations based on scenario ID (with recalculation)
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="freq"></param>
        /// <param name="riskEstimateType"></param>
        /// <param name="correlations"></param>
        /// <returns></returns>
        public Message GetFullCorrelationsMatrixWithRecalculation(TScenarioID sID, TFrequency freq, TAssetRiskEstimates riskEstimateType, out MatrixData correlations)
        {
            // Starts as Success and is replaced only by the two validity checks below.
            Message message = Message.SuccessMessage;
            // The request carries scenario, risk type and frequency, so the handler can return the
            // matching correlation matrix.
            CorrelationMessage parameters = new CorrelationMessage();
            parameters.Action = TMessageAction.TRead;
            parameters.ScenarioID = sID;
            parameters.RiskType = riskEstimateType;
            parameters.AddData(TMessageData.ExecutionFrequency, freq);

            Message response = m_Model.ModelManagerMessageHandler(parameters);
            if (response.Successful)
            {
                // The matrix comes from the response on success. Otherwise it is the stored matrix
                // under the same scenario, frequency and risk-type key.
                correlations = (MatrixData)response.GetData(TMessageData.ModelData);
            }
            else
            {
                correlations = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID, freq, riskEstimateType)];
            }

            // An invalid matrix, or one whose dimensions add up to 0, is rejected. A 0×0 matrix
            // sums to 0 and fails, while a 3×3 matrix sums to 6 and goes on to the PSD test.
            if (!correlations.IsValidData() || correlations.Dimensions.Sum() == 0)
            {
                message = new ErrorMessage(TMessageErrorCode.InvalidDataError, riskEstimateType.ToString() + " correlation matrix is null or empty.");
            }
            else
            {
                // A matrix that passes the size checks is tested by the calculator for positive
                // semi-definiteness. The matrix is returned either way, with the message telling
                // whether it passed.
                if (!m_UtilityCalculator.IsMatrixPSD((double[,])correlations.Value))
                {
                    message = new ErrorMessage(TMessageErrorCode.InvalidDataError, riskEstimateType.ToString() + " correlation matrix is not positive semi-definite.");
                }
            }
          
            return message;
        }

        /// <summary>
        /// Uses the active risk estimate type to retrieve a correlation matrix and covariance matrix in a return variable.
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="assets"></param>
        /// <param name="freq"></param>
        /// <param name="covariance"></param>
        /// <returns></returns>
        public Message GetCovarianceMatrix(TScenarioID sID, Asset[] assets, TFrequency freq, out double[,] covariance)
        {
            Message message = Message.NotHandledMessage;
            // Stays null unless every step succeeds, so callers can test it as well as the
            // message.
            covariance = null;

            EnumData riskEstimate;
            TAssetRiskEstimates risk;
            // The scenario's active risk estimate decides both the standard deviations and, after
            // the mapping below, the correlation matrix.
            message = m_Model.ScenarioModel.GetActiveRiskEstimation(sID, out riskEstimate, out risk);
            // Only the Success code counts here.
            if (message.Code == TMessageResponseCode.Success)
            {
                // The standard deviations are recomputed per asset, in the order of assets.
                double[] standarddev;
                message = GetRiskEstimatesWithRecalculation(assets, sID, freq, risk, out standarddev);
                if (message.Code == TMessageResponseCode.Success)
                {
                    // which correlation matrix do we use based on the risk type.
                    switch (risk)
                    {
                        // each risk estimate maps to its own correlation matrix.
                        case TAssetRiskEstimates.medium_term_mle_std_dev:
                            // Each standard-deviation type is swapped for its correlation
                            // counterpart. A type not listed keeps its value and is used as the
                            // correlation key unchanged.
                            risk = TAssetRiskEstimates.medium_term_mle_corr;
                            break;
                        case TAssetRiskEstimates.long_term_historical_std_dev:
                            risk = TAssetRiskEstimates.long_term_historical_corr;
                            break;
                        case TAssetRiskEstimates.long_term_mle_std_dev:
                            risk = TAssetRiskEstimates.long_term_mle_corr;
                            break;
                        case TAssetRiskEstimates.garch_std_dev:
                            risk = TAssetRiskEstimates.garch_corr;
                            break;
                        case TAssetRiskEstimates.most_recent_quarter_std_dev:
                            risk = TAssetRiskEstimates.most_recent_quarter_corr;
                            break;
                        case TAssetRiskEstimates.long_term_modified_short_term_std_dev:
                            risk = TAssetRiskEstimates.long_term_modified_short_term_corr;
                            break;
                        case TAssetRiskEstimates.expected_std_dev:
                            risk = TAssetRiskEstimates.expected_corr;
                            break;
                        case TAssetRiskEstimates.forward_looking_std_dev:
                            risk = TAssetRiskEstimates.forward_looking_corr;
                            break;
                        case TAssetRiskEstimates.long_term_short_term_composite:
                            risk = TAssetRiskEstimates.long_term_short_term_composite_corr;
                            break;
                        case TAssetRiskEstimates.market_implied_vol:
                            risk = TAssetRiskEstimates.market_implied_vol_corr;
                            break;
                        case TAssetRiskEstimates.custom_risk:
                            risk = TAssetRiskEstimates.custom_risk_corr;
                            break;
                    }

                    MatrixData correlations;
                    // The correlation matrix is fetched with recalculation and checked for size
                    // and positive semi-definiteness.
                    message = GetFullCorrelationsMatrixWithRecalculation(sID, freq, risk, out correlations);

                    if (message.Code == TMessageResponseCode.Success)
                    {
                        // The matrix's value is cast to a two-dimensional double array before
                        // conversion.
                        Double[,] corValue = (Double[,])correlations.Value;

                        // The calculator combines the standard-deviation vector and the
                        // correlation matrix. Both must use the same asset order for the
                        // covariance to line up.
                        covariance = m_UtilityCalculator.CorrelationToCovariance(standarddev, corValue);
                        message = Message.SuccessMessage;
                    }
                }
            }
            return message;
        }

            public Message GetPortfolioRiskEstimateWithRecalculation(int portfolioID, TScenarioID sID, out DoubleData estimate, bool isAbsolute)
        {
            // A relative request maps to benchmark one (tracking error). An absolute request keeps
            // the plain portfolio risk.
            TSpecialPortfolios porftolioType = TSpecialPortfolios.None;
            if (!isAbsolute)
            {
                porftolioType = TSpecialPortfolios.BenchmarkOnePortfolio;
            }
            return GetPortfolioRiskEstimateWithRecalculation(portfolioID, sID, out estimate, porftolioType);
        }
        public Message GetPortfolioRiskEstimateWithRecalculation(int portfolioID, TScenarioID sID, out DoubleData estimate, TSpecialPortfolios portfolioType = TSpecialPortfolios.None)
        {
            Message message = Message.NotHandledMessage;

            TPortfolioAttributeType riskEstimateType;
            // Benchmark one gives tracking error one, benchmark two gives the relative risk
            // against benchmark two, and anything else gives the portfolio risk.
            switch (portfolioType)
            {
                case TSpecialPortfolios.BenchmarkOnePortfolio:
                    riskEstimateType = TPortfolioAttributeType.PortfolioTrackingErrorOne;
                    break;
                case TSpecialPortfolios.BenchmarkTwoPortfolio:
                    riskEstimateType = TPortfolioAttributeType.benchmark_relative_risk_against_benchmark2;
                    break;
                default:
                    riskEstimateType = TPortfolioAttributeType.PortfolioRisk;
                    break;
            }

            // Same request shape as the return-estimate version, but with the risk attribute type.
            Message riskEstimateMessage = new Message();
            riskEstimateMessage.Action = TMessageAction.TRead;
            riskEstimateMessage.Subject = TMessageSubject.DataHandlerPortfolioGetAttributes;
            riskEstimateMessage.AddData(TMessageData.ScenarioID, sID);
            riskEstimateMessage.AddData(TMessageData.PortfolioID, portfolioID);
            riskEstimateMessage.AddData(TMessageData.EstimateType, riskEstimateType);

            message = m_Model.ModelManagerMessageHandler(riskEstimateMessage);
            if (message.Successful)
            {
                // The estimate comes from the response on success.
                estimate = (DoubleData)message.GetData(TMessageData.ModelData);
            }
            else
            {
                // On failure the stored portfolio attribute is used, and the failed message is
                // still returned.
                estimate = (DoubleData)m_Model.PortfolioModel.Portfolios[new Portfolio.Key(portfolioID)].Attributes[new AttributesCollection<TPortfolioAttributeType>.Key(sID, riskEstimateType)];
            }
            return message;
        }

        /// <summary>
        /// Returns an array of assets with it's tax estimates (not caring what values it's got.)
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="estimates"></param>
        /// <returns></returns>
        public Message GetTaxEstimatesNoRecalculation(Asset[] assets, TScenarioID sID, TAssetAttributeType taxType, out DoubleData[] estimates)
        {
            // No requests are made, so the result is Success and the values are whatever the
            // assets hold.
            Message message = Message.SuccessMessage;
            estimates = new DoubleData[assets.Length];
            // The tax estimate is an asset attribute keyed by scenario and tax type, and the key
            // is shared by all assets.
            AttributesCollection<TAssetAttributeType>.Key key = new AttributesCollection<TAssetAttributeType>.Key(sID, taxType);
            for (int i = 0; i < assets.Length; i++)
            {
                estimates[i] = (DoubleData)assets[i].Attributes[key];
            }
            return message;
        }

        /// <summary>
        /// Returns an asset with estimates that have been forced to recalculate
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="estimates"></param>
        /// <returns></returns>
        public Message GetTaxEstimatesWithRecalculation(Asset[] assets, TScenarioID sID, TAssetAttributeType taxType, out DoubleData[] estimates)
        {
            estimates = new DoubleData[assets.Length];
            // Replaced by every asset's response, so only the last asset's outcome is returned.
            // With an empty asset list it stays NotHandled.
            Message message = Message.NotHandledMessage;
            for (int i = 0; i < assets.Length; i++)
            {
                // One TRead request per asset, without a frequency, unlike the return and risk
                // requests.
                Message assetTaxSendMessage = new Message();
                assetTaxSendMessage.Action = TMessageAction.TRead;
                assetTaxSendMessage.Subject = TMessageSubject.DataHandlerAssetGetTaxEstimate;
                assetTaxSendMessage.AddData(TMessageData.ScenarioID, sID);
                assetTaxSendMessage.AddData(TMessageData.AssetID, assets[i].AssetModelID);
                assetTaxSendMessage.AddData(TMessageData.EstimateType, taxType);

                message = m_Model.ModelManagerMessageHandler(assetTaxSendMessage);
                // Success takes the response value. Failure falls back to the stored attribute for
                // that asset.
                if (message.Successful)
                {
                    estimates[i] = (DoubleData)message.GetData(TMessageData.ModelData);
                }
                else
                {
                    estimates[i] = (DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, taxType)];
                }
            }
            return message;
        }

        /// <summary>
        /// Returns a result of assets with tax estimates that have (possibly) been forced to recalculate
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="estimates"></param>
        /// <returns></returns>
        public Message GetTaxEstimatesWithRecalculation(Asset[] assets, TScenarioID sID, TAssetAttributeType taxType, out double[] estimates)
        {
            DoubleData[] assetTaxEstimates;
            // When the last response failed the plain array is null, even if earlier assets
            // succeeded.
            Message message = GetTaxEstimatesWithRecalculation(assets, sID, taxType, out assetTaxEstimates);
            if (message.Successful)
            {
                estimates = assetTaxEstimates.ToDotNetArray();
            }
            else
            {
                estimates = null;
            }
            return message;
        }

        /// <summary>
        /// Forces recalculation of attribute of type double for portfolio and returns the result
        /// </summary>
        /// <param name="portfolioID"></param>
        /// <param name="sID"></param>
        /// <param name="attributeType"></param>
        /// <param name="attributeValue"></param>
        /// <returns></returns>
        public Message GetDoubleDataPortfolioAttributeWithRecalculation(int portfolioID, TScenarioID sID, TPortfolioAttributeType attributeType, out DoubleData attributeValue)
        {
            // The fallback key is built from the same scenario and attribute type as the request.
            AttributesCollection<TPortfolioAttributeType>.Key key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, attributeType);

            // The attribute request names the portfolio, the scenario and the attribute type.
            PortfolioAttributeMessage parameters = new PortfolioAttributeMessage();
            parameters.Action = TMessageAction.TRead;
            parameters.PortfolioID = portfolioID;
            parameters.ScenarioID = sID;
            parameters.AttributeType = attributeType;

            Message message = m_Model.ModelManagerMessageHandler(parameters);
            if (message.Successful)
            {
                // The response's ModelData holds the recalculated value on success.
                attributeValue = (DoubleData)message.GetData(TMessageData.ModelData);
            }
            else
            {
                // On failure the stored portfolio attribute is read, and the failed message is
                // still returned.
                attributeValue = (DoubleData)m_Model.PortfolioModel.Portfolios[new Portfolio.Key(portfolioID)].Attributes[key];
            }
            return message;
        }

        /// <summary>
        /// Retrieve the correct Linear constraints for the endpoint/students t
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="returns"></param>
        /// <param name="linearConstraints"></param>
        /// <returns></returns>
		public Message GetLinearConstraints(TScenarioID sID, Asset[] assets, double[] returns, out double[,] linearConstraints, ref List<ObjectModelData> dependencies, bool useEndpointConstraints = true)
		{
			// Collected from the scenario's constraint dictionary in its enumeration order. That
			// order is also the row order of the matrix.
			List<Constraint> combinedConstraintsArr = new List<Constraint>();
					
			foreach(Constraint c in m_Model.ScenarioModel.Constraints.Dictionary.Values)
			{
				// only add constraints that should be used according to the scenario (state flags).
				if ( c.IsActive(sID) ) 
				{
					// Only four constraint types are handled. Any other active type is ignored
					// here, which keeps it away from the matrix converter's throwing default
					// branch.
					switch( c.Type )
					{
						// asset class constraints.
						case TConstraintType.AssetConstraint:
								// An asset constraint without a target is skipped.
								if ( c.ActsOn == null )
								{
									continue;
								}
							    // The target is cast to Asset and matched by model ID against the
							    // given assets.
							    string assetName = ((Asset)c.ActsOn).AssetModelID;
							    for (int i = 0; i < assets.Length; ++i)
								{
								    // The constraint is added at most once, and only when its
								    // asset is among the optimized assets. dependencies must be
								    // non-null here, since Add is called on it directly.
								    if (assets[i].AssetModelID != assetName) continue;
								    combinedConstraintsArr.Add(c);
								    dependencies.Add(c);
								    // move on to the next.
								    break;
								}
							    break;
						// asset group constraints.
						case TConstraintType.GroupConstraint:
								{
									GroupDefinition gd = (GroupDefinition)c.ActsOn;
									// check for all asset combinations of group as subset of optimization assets.
									bool subset = false;
									// The group is kept only when every one of its assets is among
									// the optimized ones. The first missing asset ends the check
									// with subset false.
									foreach( Asset.Key key in gd.Assets.Keys)
									{
										subset = false;
										for( int i = 0; i < assets.Length; ++i) 
										{
											if ( assets[i].AssetModelID == key.m_AssetModelID )
											{
                                                // For example, group {A, B} with assets [A, B, C]
                                                // passes, while {A, D} stops at D and is skipped.
                                                subset = true;
											}
										}
										if ( ! subset )
										{
											break;
										}
									}
									
									// add the constraint if we have a valid value.
									if ( !subset )
									{
										// An empty group never sets subset, so it is skipped too.
										continue;
									}

                                    combinedConstraintsArr.Add(c);
                                    dependencies.Add(c);
								}
								break;
						
						case TConstraintType.RelativeGroupConstraint:
                                // Relative group constraints are added without any membership
                                // test. Each one later takes two rows.
                                combinedConstraintsArr.Add(c);
                                dependencies.Add(c);
								break;
						case TConstraintType.PortfolioConstraint:
								// the portfolio risk and tracking error constraints are handled by GetNonLinearConstraints.
								Boolean isConstraintNull = (c.ValueType == TConstraintValueType.max_te || c.ValueType == TConstraintValueType.max_te_long || c.ValueType == TConstraintValueType.max_risk);
								// The remaining portfolio constraints, such as expected-return,
								// beta or total-weight limits, become linear rows.
								if (!isConstraintNull)
								{

                                    combinedConstraintsArr.Add(c);
                                    dependencies.Add(c);
								}
								break;                        
					}
				}
			}

			// these endpoints will always be defined, so, they are always appended to the optimization.
            if (useEndpointConstraints)
            {
                // These four values are read by parameter ID alone, without the scenario ID used
                // by the other lookups.
                DoubleData maxExpRet = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_exp_ret);
                DoubleData minExpRet = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_exp_ret);
                DoubleData lowerExpRetEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_exp_ret_endpoint);
                DoubleData upperExpRetEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_exp_ret_endpoint);
                
                // The upper expected-return bound becomes a "<=" row only when it lies strictly
                // above the lower endpoint. For example, bound 0.08 with lower endpoint 0.05 adds
                // the row, while 0.05 with 0.05 adds nothing. NaN or invalid values are skipped.
                if (maxExpRet.IsValidData() && !maxExpRet.IsNaN && lowerExpRetEndpoint.IsValidData() && !lowerExpRetEndpoint.IsNaN && (double)maxExpRet > (double)lowerExpRetEndpoint)
                {
                    combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.LessOrEqual, TConstraintValueType.max_exp_ret, maxExpRet.Value.Value));
                }

                // Mirror of the rule above: the lower bound becomes a ">=" row only when it lies
                // strictly below the upper endpoint.
                if (minExpRet.IsValidData() && !minExpRet.IsNaN && upperExpRetEndpoint.IsValidData() && !upperExpRetEndpoint.IsNaN && (double)minExpRet < (double)upperExpRetEndpoint)
                {
                    // Both endpoint rows use value type max_exp_ret. The converter therefore
                    // writes the returns vector as coefficients, and only the operator and bound
                    // differ.
                    combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.GreaterOrEqual, TConstraintValueType.max_exp_ret, minExpRet.Value.Value));
                }
            }

			// returns must be parallel to assets, because the expected-return rows copy it column
			// by column.
			return ConvertLinearConstraintsToMatrix(sID, assets, combinedConstraintsArr.ToArray(), returns, out linearConstraints);
			
		}

        /// <summary>
        /// Retrieves target constraint (std dev, te, or long te) and 
        /// generates the non linear constraint matrix required by quadprog
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="assets"></param>
        /// <param name="useEndpointConstraints"></param>
        /// <param name="nonlinearConstraints"></param>
        /// <returns></returns>
        public Message GetNonLinearConstraints(TScenarioID sID, Asset[] assets, bool useEndpointConstraints, out double[,] nonlinearConstraints, ref List<ObjectModelData> dependencies)
        {
            // Rows for the risk and tracking-error constraints, which are not linear in the
            // weights.
            List<Constraint> combinedConstraintsArr = new List<Constraint>();

            // start with quadprog specific constraints.
            foreach (Constraint c in m_Model.ScenarioModel.Constraints.Dictionary.Values)
            {
                // only add constraints that should be used according to the scenario (state flags).
                if (c.IsActive(sID))
                {
                    // Only portfolio constraints of the three nonlinear value types are taken.
                    // Everything else is left to GetLinearConstraints.
                    switch (c.Type)
                    {
                        case TConstraintType.PortfolioConstraint:
                            // only add the nonlinear portfolio constraints (risk, tracking errors).
                            if (c.ValueType == TConstraintValueType.max_te || c.ValueType == TConstraintValueType.max_te_long || c.ValueType == TConstraintValueType.max_risk)
                            {
                                // dependencies must be non-null, as with the linear constraints.
                                combinedConstraintsArr.Add(c);
                                dependencies.Add(c);
                            }
                            break;
                    }
                }
            }

            if (useEndpointConstraints)
            {
                EnumData optMode;
                TOptimizationType optType;

                // The account-type variable is read as an EnumData and cast to the optimization
                // type that decides which limits apply.
                this.m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.AccountType, out optMode);
                optType = (TOptimizationType)optMode.Value.Value;

                // grab the regulator bounds and the endpoints from the model.
                DoubleData rlRiskMaxLimit = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_risk);
                DoubleData rlRiskMinLimit = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_risk);
                DoubleData rlTEMaxLimit = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_te);
                DoubleData rlTEMinLimit = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_te);
                DoubleData rlTELongMaxLimit = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_te_long);
                DoubleData rlTELongMinLimit = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_te_long);

                DoubleData riskLowerEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_risk_endpoint);
                DoubleData riskUpperEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_risk_endpoint);
                DoubleData teLowerEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_te_endpoint);
                DoubleData teUpperEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_te_endpoint);
                DoubleData teLongLowerEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.lower_te_long_endpoint);
                DoubleData teLongUpperEndpoint = (DoubleData)this.m_Model.ScenarioModel.ScenarioLookup(TScenarioParameterID.upper_te_long_endpoint);

                // All three flags stay false for an optimization type not listed below, so no
                // endpoint rows are added.
                bool calcRisk = false;
                bool calcTE = false;
                bool calcLongTE = false;

                // the optimization mode decides which quadprog solver constraints are considered.
                switch (optType)
                {
                    // Mean-variance uses only the risk limits, and mean-tracking-error only the
                    // tracking-error limits. Types that combine them set both flags.
                    case TOptimizationType.MeanVariance:
                        calcRisk = true;
                        break;
                    case TOptimizationType.MeanTrackingError:
                        calcTE = true;
                        break;
                    case TOptimizationType.MeanVarianceTrackingError:
                    case TOptimizationType.MeanTrackingErrorVariance:
                        calcRisk = true;
                        calcTE = true;
                        break;
                    case TOptimizationType.MeanTrackingErrorTwoBenchmarks:
                        calcTE = true;
                        calcLongTE = true;
                        break;
                }

                if (calcRisk)
                {
                    // The rule matches the expected-return one. For example, an upper_risk of 0.15
                    // with a lower endpoint of 0.08 adds a max_risk ≤ 0.15 row, while 0.08 against
                    // 0.08 adds nothing.
                    if (rlRiskMaxLimit.IsValidData() && !rlRiskMaxLimit.IsNaN && riskLowerEndpoint.IsValidData() && !riskLowerEndpoint.IsNaN && (double)rlRiskMaxLimit > (double)riskLowerEndpoint)
                    {
                        combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.LessOrEqual, TConstraintValueType.max_risk, rlRiskMaxLimit.Value.Value));
                    }

                    // The lower risk limit becomes a ">=" row only when it lies strictly below the
                    // upper risk endpoint.
                    if (rlRiskMinLimit.IsValidData() && !rlRiskMinLimit.IsNaN && riskUpperEndpoint.IsValidData() && !riskUpperEndpoint.IsNaN && (double)rlRiskMinLimit < (double)riskUpperEndpoint)
                    {
                        combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.GreaterOrEqual, TConstraintValueType.max_risk, rlRiskMinLimit.Value.Value));
                    }
                }

                if (calcTE)
                {
                    // Tracking-error limits follow the same strict comparisons against the
                    // tracking-error endpoints.
                    if (rlTEMaxLimit.IsValidData() && !rlTEMaxLimit.IsNaN && teLowerEndpoint.IsValidData() && !teLowerEndpoint.IsNaN && (double)rlTEMaxLimit > (double)teLowerEndpoint)
                    {
                        combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.LessOrEqual, TConstraintValueType.max_te, rlTEMaxLimit.Value.Value));
                    }

                    if (rlTEMinLimit.IsValidData() && !rlTEMinLimit.IsNaN && teUpperEndpoint.IsValidData() && !teUpperEndpoint.IsNaN && (double)rlTEMinLimit < (double)teUpperEndpoint)
                    {
                        combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.GreaterOrEqual, TConstraintValueType.max_te, rlTEMinLimit.Value.Value));
                    }
                }

                if (calcLongTE)
                {
                    // The long tracking-error pair is only checked for the two-benchmark
                    // optimization type.
                    if (rlTELongMaxLimit.IsValidData() && !rlTELongMaxLimit.IsNaN && teLongLowerEndpoint.IsValidData() && !teLongLowerEndpoint.IsNaN && (double)rlTELongMaxLimit > (double)teLongLowerEndpoint)
                    {
                        combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.LessOrEqual, TConstraintValueType.max_te_long, rlTELongMaxLimit.Value.Value));
                    }

                    if (rlTELongMinLimit.IsValidData() && !rlTELongMinLimit.IsNaN && teLongUpperEndpoint.IsValidData() && !teLongUpperEndpoint.IsNaN && (double)rlTELongMinLimit < (double)teLongUpperEndpoint)
                    {
                        combinedConstraintsArr.Add(new Constraint(TConstraintType.PortfolioConstraint, TConstraintOperator.GreaterOrEqual, TConstraintValueType.max_te_long, rlTELongMinLimit.Value.Value));
                    }
                }
            }
            // Each collected constraint becomes one row of kind, operator code and bound.
            return ConvertNonlinearConstraintsToMatrix(combinedConstraintsArr.ToArray(), out nonlinearConstraints);
        }

        /// <summary>
        /// Retrieve the min/max constraints and convert them into a constraint vector.
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="assets"></param>
        /// <param name="lowerBounds"></param>
        /// <param name="upperBounds"></param>
        /// <returns></returns>
        public Message GetMinMaxConstraints(TScenarioID sID, Asset[] assets, out double[] lowerBounds, out double[] upperBounds, ref List<ObjectModelData> dependencies)
        {
            Message message = Message.NotHandledMessage;
            // Both bound arrays follow the order of assets. An asset without a min/max entry keeps
            // 0.0 in both.
            lowerBounds = new double[assets.Length];
            upperBounds = new double[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                // The key is the scenario together with the asset. The entry is recorded as a
                // dependency before its Min and Max are read.
                if (m_Model.ScenarioModel.MinMaxConstraints.Contains(new MinMaxConstraint.Key(sID, assets[i])))
                {
                    dependencies.Add((ObjectModelData)m_Model.ScenarioModel.MinMaxConstraints[new MinMaxConstraint.Key(sID, assets[i])]);
                    lowerBounds[i] = m_Model.ScenarioModel.MinMaxConstraints[new MinMaxConstraint.Key(sID, assets[i])].Min;
                    upperBounds[i] = m_Model.ScenarioModel.MinMaxConstraints[new MinMaxConstraint.Key(sID, assets[i])].Max;
                }
                else
                {
                    // A missing entry sets an error but the loop continues. The final error names
                    // the last asset without bounds.
                    message = new ErrorMessage(TMessageErrorCode.InternalDataError, "No Min/Max exists for '" + assets[i].AssetModelID + "'");
                }
            }
            // Any error survives to the end. Otherwise NotHandled becomes Success, which also
            // happens for an empty asset list.
            if(message.Code != TMessageResponseCode.Error)
            {
                message = Message.SuccessMessage;
            }
            return message;
        }

        /// <summary>
        /// Converts a constraint operator into the integer code used by the optimizer.
        /// </summary>
        /// <param name="op"></param>
        /// <returns></returns>
        public int ConstraintOperatorToInt(TConstraintOperator op)
        {
            // Operators other than the three listed map to -1.
            int retVal = -1;
            switch (op)
            {
                case TConstraintOperator.LessOrEqual:
                    // The optimizer's codes are 0 for "<=", 1 for "=" and 2 for ">=".
                    retVal = 0;
                    break;
                case TConstraintOperator.Equal:
                    retVal = 1;
                    break;
                case TConstraintOperator.GreaterOrEqual:
                    retVal = 2;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the correct row count of constraint types(group relative constraints result in 2 rows)
        /// </summary>
        /// <param name="constraints"></param>
        /// <returns></returns>
        private int CountConstraintRows(Constraint[] constraints)
        {
            // One row per constraint, except relative group constraints, which take two. For
            // example, an asset constraint, a relative group constraint and a portfolio constraint
            // need 4 rows.
            int rows = 0;
            foreach (Constraint c in constraints)
            {
                switch (c.Type)
                {
                    case TConstraintType.RelativeGroupConstraint:
                        rows += 2;
                        break;
                    default:
                        rows += 1;
                        break;
                }
            }

            return rows;
        }

        /// <summary>
        /// Converts linear constraints into linear constraint matrix
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="assets"></param>
        /// <param name="constraints"></param>
        /// <param name="returns"></param>
        /// <param name="linearConstraints"></param>
        /// <returns></returns>
        public Message ConvertLinearConstraintsToMatrix(TScenarioID sID, Asset[] assets, Constraint[] constraints, double[] returns, out double[,] linearConstraints)
        {
            Message message = Message.NotHandledMessage;
            // Layout is one row per constraint row and assets.Length + 2 columns: the asset
            // coefficients, then the operator code, then the bound. For 3 assets that is 5
            // columns.
            linearConstraints = new double[CountConstraintRows(constraints), assets.Length + 2];

            int constraintIndex = 0;
            foreach (Constraint c in constraints)
            {
                switch (c.Type)
                {
                    case TConstraintType.AssetConstraint:
                        // Only weight-type asset constraints fill their row. Others leave an
                        // all-zero row.
                        if (c.ValueType == TConstraintValueType.Weight)
                        {
                            int assetIndex;
                            for (assetIndex = 0; assetIndex < assets.Length; assetIndex++)
                            {
                                if (assets[assetIndex].AssetModelID == ((Asset)c.ActsOn).AssetModelID)
                                {
                                    break;
                                }
                            }
                            // The row has a single coefficient of 1.0 in the matching asset's
                            // column. For example, asset B among [A, B, C] with "<= 0.3" gives [0,
                            // 1, 0, 0, 0.3].
                            linearConstraints[constraintIndex, assetIndex] = 1.0;
                            linearConstraints[constraintIndex, assets.Length] = this.ConstraintOperatorToInt(c.Operator);
                            linearConstraints[constraintIndex, assets.Length + 1] = c.Value;
                        }
                        break;
                    case TConstraintType.PortfolioConstraint:

                        // Expected-return rows use the returns vector as coefficients, so the row
                        // reads the sum of weight times return against the bound.
                        if (c.ValueType == TConstraintValueType.max_exp_ret)
                        {
                            for (int i = 0; i < assets.Length; ++i)
                            {
                                linearConstraints[constraintIndex, i] = returns[i];
                            }

                            linearConstraints[constraintIndex, assets.Length] = ConstraintOperatorToInt(c.Operator);
                            linearConstraints[constraintIndex, assets.Length + 1] = c.Value;
                        }
                        else if (c.ValueType == TConstraintValueType.Beta)
                        {
                            // The betas come from GetAssetBeta, whose message replaces this one.
                            // An unsuccessful result leaves the row all zeros and can carry an
                            // error to the end.
                            double[] betas;
                            message = this.GetAssetBeta(assets, sID, out betas);
                            if (message.Successful)
                            {
                                for (int i = 0; i < assets.Length; ++i)
                                {
                                    linearConstraints[constraintIndex, i] = betas[i];
                                }

                                linearConstraints[constraintIndex, assets.Length] = ConstraintOperatorToInt(c.Operator);
                                linearConstraints[constraintIndex, assets.Length + 1] = c.Value;
                            }
                        }
                        else if (c.ValueType == TConstraintValueType.Weight)
                        {
                            // A total-weight row: every asset counts 1, except cash_shell assets,
                            // which count 0. For example, [equity, cash_shell, bond] with "<= 1"
                            // gives [1, 0, 1, 0, 1].
                            for (int i = 0; i < assets.Length; ++i)
                            {
                                double lin = 1.0;

                                if (assets[i].AssetType == TAssetType.cash_shell)
                                {
                                    lin = 0.0;
                                }
                                linearConstraints[constraintIndex, i] = lin;
                            }

                            linearConstraints[constraintIndex, assets.Length] = ConstraintOperatorToInt(c.Operator);
                            linearConstraints[constraintIndex, assets.Length + 1] = c.Value;
                        }
                        break;
                    case TConstraintType.GroupConstraint:
                        // Group weight rows use the group's own per-asset weight for selected
                        // members and 0 for the rest.
                        if (c.ValueType == TConstraintValueType.Weight)
                        {
                            GroupDefinition loc = (GroupDefinition)c.ActsOn;
                            for (int i = 0; i < assets.Length; ++i)
                            {
                                if (loc.Assets.ContainsKey(assets[i]) && loc.Assets[assets[i]].Selected)
                                {
                                    // The coefficient is the weight stored in the group
                                    // definition, so a group can weight its members unevenly.
                                    linearConstraints[constraintIndex, i] = loc.Assets[assets[i]].Weight;
                                }
                                else
                                {
                                    linearConstraints[constraintIndex, i] = 0.0;
                                }
                            }

                            linearConstraints[constraintIndex, assets.Length] = ConstraintOperatorToInt(c.Operator);
                            linearConstraints[constraintIndex, assets.Length + 1] = c.Value;
                        }
                        break;
                    case TConstraintType.RelativeGroupConstraint:
                        {
                            // Two coefficient vectors are built: one from the constrained group
                            // (ActsOn) and one from the comparison group (ActsOnTwo).
                            double[] groupAWeight = new double[assets.Length];
                            double[] groupBWeight = new double[assets.Length];

                            GroupDefinition gAssetDef = (GroupDefinition)c.ActsOn;
                            GroupDefinition gBenchmarkDef = (GroupDefinition)c.ActsOnTwo;

                            for (int i = 0; i < assets.Length; ++i)
                            {
                                // An asset counts for a group only when it is in that group and
                                // marked Selected. Otherwise its coefficient is 0.0.
                                groupAWeight[i] = (gAssetDef.Assets.ContainsKey(assets[i]) && gAssetDef.Assets[assets[i]].Selected) ? gAssetDef.Assets[assets[i]].Weight : 0.0;
                                groupBWeight[i] = (gBenchmarkDef.Assets.ContainsKey(assets[i]) && gBenchmarkDef.Assets[assets[i]].Selected) ? gBenchmarkDef.Assets[assets[i]].Weight : 0.0;
                            }

                            // For Equal, both bounds equal the constraint value.
                            double cmin = c.Value;
                            double cmax = c.Value;
                            // switch this on operator - which comparison type to use the value in.
                            switch (c.Operator)
                            {
                                // A ">=" keeps the value as the minimum and sets the maximum to
                                // 999.0. A "<=" keeps the value as the maximum and sets the
                                // minimum to -999.0.
                                case TConstraintOperator.GreaterOrEqual:
                                    cmax = 999.0;
                                    break;
                                case TConstraintOperator.LessOrEqual:
                                    cmin = -999.0;
                                    break;
                            }
                            // The calculator returns two rows that describe the relative
                            // constraint.
                            double[,] groupConstraints = m_UtilityCalculator.CreateRelativeGroupConstraint(groupAWeight, cmin, cmax, groupBWeight);

                            for (int i = 0; i < groupConstraints.GetLength(1); ++i)
                            {
                                // set the bounds of the 2xn matrix into the constraint matrix.
                                linearConstraints[constraintIndex, i] = groupConstraints[0, i];
                                // Every column the calculator returns is copied into two
                                // consecutive rows, so its width must not exceed assets.Length +
                                // 2.
                                linearConstraints[constraintIndex + 1, i] = groupConstraints[1, i];
                            }
                            // move by 2 rather than 1 because we are generating two linear constraints.
                            constraintIndex += 1;
                        } break;
                    default:
						// Constraint types without a branch stop the whole conversion with an
						// exception.
						throw new NotSupportedException("Unsupported constraint type " + c.Type.ToString()); 
                }
                // because we set up two constraints if we are dealing with a group relative weight constraint, we need to
                // skip one more row to make sure there is sufficient space when setting up constraints for optimization.
                constraintIndex += 1;
            }

            // The message is an error only when the beta lookup failed. Otherwise it ends as
            // Success.
            if(message.Code != TMessageResponseCode.Error)
            {
                message = Message.SuccessMessage;
            }

            return message;
            
        }

        /// <summary>
        /// Retrieves the portfolio risk and tracking error constraints and converts them into an nonlinear constraint vector.
        /// </summary>
        /// <param name="constraints"></param>
        /// <returns></returns>
        public Message ConvertNonlinearConstraintsToMatrix(Constraint[] constraints, out double[,] nonlinearConstraints)
        {
            // It is never set to an error here, so the method reports Success.
            Message message = Message.NotHandledMessage;
            // One row per constraint: [kind, operator code, bound]. Kind is 1 for max_risk, 2 for
            // max_te and 3 for max_te_long. Rows for other value types or non-portfolio constraints
            // stay all zeros.
            nonlinearConstraints = new double[constraints.Length, 3];

            // Row i belongs to constraint i, so the row order follows the order of the input
            // array.
            for (int i = 0; i < constraints.Length; i++)
            {
                if (constraints[i].Type == TConstraintType.PortfolioConstraint)
                {
                    if (constraints[i].ValueType == TConstraintValueType.max_risk)
                    {
                        nonlinearConstraints[i, 0] = 1.0;
                    }
                    else if (constraints[i].ValueType == TConstraintValueType.max_te)
                    {
                        nonlinearConstraints[i, 0] = 2.0;
                    }
                    else if (constraints[i].ValueType == TConstraintValueType.max_te_long)
                    {
                        nonlinearConstraints[i, 0] = 3.0;
                    }
                    // The operator and bound are written for every portfolio constraint, even one
                    // whose value type left the kind column at 0.
                    nonlinearConstraints[i, 1] = this.ConstraintOperatorToInt(constraints[i].Operator);
                    // The bound is copied as is, for example 0.15 for a max_risk ≤ 0.15 row,
                    // giving the row [1, 0, 0.15].
                    nonlinearConstraints[i, 2] = constraints[i].Value;
                }
            }
            if (message.Code != TMessageResponseCode.Error)
            {
                message = Message.SuccessMessage;
            }
            return message;
        }

        /// <summary>
        /// Get optimal portfolio, create it if not existing, return data
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="optimalPortfolioID"></param>
        /// <param name="optimalPortfolio"></param>
        /// <returns></returns>
        public Message SetUpOptimalPortfolio(TScenarioID sID, out IntData optimalPortfolioID, out Portfolio optimalPortfolio)
        {
            Message message = Message.NotHandledMessage;
            // Stays null unless a portfolio with the resulting ID exists.
            optimalPortfolio = null;
            // The optimal portfolio's ID is kept as a scenario variable. A null or invalid value
            // means none exists yet.
            m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.opt_port_tloss_id, out optimalPortfolioID);
            if (optimalPortfolioID == null || !optimalPortfolioID.IsValidData())
            {
                // A new portfolio named "Optimal" is requested through the model handler.
                Message optParameters = new Message();
                optParameters.Subject = TMessageSubject.Portfolio;
                optParameters.Action = TMessageAction.Create;
                optParameters.AddData(TMessageData.ModelData, "Optimal");
                message = m_Model.ModelManagerMessageHandler(optParameters);
                if (message.Successful)
                {
                    // On success the new ID is read back from the request message optParameters,
                    // not from the handler's response.
                    optimalPortfolioID = new IntData((Int32)optParameters.GetData(TMessageData.PortfolioID));
                }
                // The ID is written back to the scenario variable even when creation failed, in
                // which case it is the unchanged lookup result.
                m_Model.ScenarioModel.ScenarioVariables[new ScenarioModel.Key(sID, TScenarioParameterID.opt_port_tloss_id)] = optimalPortfolioID;
            }

            if (optimalPortfolioID != null && optimalPortfolioID.IsValidData())
            {
                // A valid ID must also match a portfolio in the portfolio model. Otherwise the
                // creation error is reported.
                if (m_Model.PortfolioModel.Portfolios.Contains(new Portfolio.Key((int)optimalPortfolioID)))
                {
                    optimalPortfolio = m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)optimalPortfolioID)];
                    message = Message.SuccessMessage;
                }
                else
                {
                    // This error covers a valid ID that has no matching portfolio.
                    message = new ErrorMessage(TMessageErrorCode.OptimalPortfolioCreationError, "There was an error creating the optimal portfolio");
                }
            }

            return message;
        }

        /// <summary>
        /// Create multiple optimal portfolios
        /// </summary>
        /// <param name="sID">Scenario.</param>
        /// <param name="optPortfolioCount">Expected Optimal Portfolio count.</param>
        /// <param name="optPortfolios">Current Optimal Portfolios.</param>
        /// <returns></returns>
        public IntData[] SetUpOptimalPortfolios(TScenarioID sID, int optPortfolioCount, CollectionData<LongKey, IntData> optPortfolios)
        {
            // The collection is grown or shrunk to exactly optPortfolioCount entries, and then
            // every entry is renamed in sorted order.
            if (optPortfolios.Collection.Count < optPortfolioCount)
            {
                // create a new collection of IntData and assign it to our scenario variable. when we go through the sorted list, we reindex (because lists
                // with the same object are continually index (i.e. they retain that index) even after successive calls to GetSortedList which could (in theory)
                // change the order of the data).
                CollectionData<LongKey, IntData> optPortfoliosReIndex = new CollectionData<LongKey, IntData>();
                // Existing IDs are re-keyed 0, 1, 2, … in sorted order before new ones are
                // appended. For example, two existing IDs and a count of 4 end with keys 0 and 1
                // for the old IDs and 2 and 3 for the new ones.
                long r = 0;
                foreach (IntData i in optPortfolios.GetSortedList())
                {
                    optPortfoliosReIndex.Add(new LongKey(r++), i, false);
                }

                while (optPortfoliosReIndex.Collection.Count < optPortfolioCount)
                {
                    // create a new optimal portfolio denoted by it's portfolio ID that is returned to us.
                    Message optParameters = new Message();
                    optParameters.AddData(TMessageData.ScenarioID, sID);
                    optParameters.Action = TMessageAction.Create;
                    optParameters.Subject = TMessageSubject.Portfolio;

                    // New portfolios are created through the portfolio model directly, not through
                    // the model manager handler. The response must carry a PortfolioID for the
                    // cast.
                    Message m = m_Model.PortfolioModel.MessageCreatePortfolio(optParameters);
                    // The new ID is appended under the next key. After the loop, the re-keyed
                    // collection is copied back into optPortfolios with CopyValueAndDependents.
                    int optPortfolioID = (int)m.GetData(TMessageData.PortfolioID);
                    // put it into our scenario variable
                    optPortfoliosReIndex.Add(new LongKey(r++), new IntData(optPortfolioID), false);
                }
                ((ObjectModelData)optPortfolios).CopyValueAndDependents(optPortfoliosReIndex);
            }
            else if (optPortfolios.Collection.Count > optPortfolioCount)
            {
                // get rid of the existing portfolios that don't match our current collections count.
                List<LongKey> SortedOptPortfolioIndicies;
                // Surplus portfolios are removed from the front of the sorted order. For example,
                // five IDs and a count of 3 destroy and remove sorted positions 0 and 1.
                optPortfolios.GetSortedList(out SortedOptPortfolioIndicies);
                int i = 0;
                while (optPortfolios.Collection.Count > optPortfolioCount)
                {
                    // The portfolio is destroyed in the portfolio model before its ID is taken out
                    // of the collection.
                    m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)optPortfolios[SortedOptPortfolioIndicies[i]])].Destroy();
                    optPortfolios.Remove(SortedOptPortfolioIndicies[i++]);
                }
            }

            List<IntData> dataList = optPortfolios.GetSortedList();
            // assign our portfolio names after we have destroyed/created the desired number of optimal portfolios.
            for (int i = 0; i < dataList.Count; i++)
            {
                // Names follow the sorted order, starting at "Optimal Portfolio 1".
                Portfolio p = m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)dataList[i])];
                p.DisplayName = "Optimal Portfolio " + (i + 1).ToString();
            }
            // The result is read again in sorted order after the renaming, so its order matches
            // the display names.
            return optPortfolios.GetSortedList().ToArray();
        }

        /// <summary>
        /// Intializes Parameters for parametric optimization to be passed into the
        /// optimization functionality 
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public Message InitializeParametricOptimizationParameters(TScenarioID sID, bool useEndpointConstraints, out double[] returns, out double[] risks, out double[,] correlation, out double[] transactionCosts,
            out double[,] linearConstraints, out double[,] nonlinearConstraints, out double[] lb, out double[] ub,
            out double[] wCurrent, out TFrequency freq, out Asset[] assets, ref List<ObjectModelData> dependencies, ref TOptimizationFlag optimizationFlag)
        {
            
            // Each step's message is appended to this list, and the combined result comes from
            // ConstructReturnMessage at the end.
            List<Message> messageList = new List<Message>();

            //Initialize Return Variables
            returns = null;
            // Every output is preset, so any early failure still returns assigned values.
            risks = null;
            correlation = null;
            transactionCosts = null;
            linearConstraints = null;
            nonlinearConstraints = null;
            lb = null;
            ub = null;
            wCurrent = null;
            // Monthly is only the preset. A successful lookup replaces it with the scenario's
            // active frequency.
            freq = BelteTroTypes.TFrequency.Monthly;
            assets = null;

            ObjectModelData[] scenarioValues;
            // The three lookups are returned in request order: frequency, return estimate type,
            // then risk estimate type.
            messageList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                sID,
                new TScenarioParameterID[]
                    {
                        TScenarioParameterID.ActiveFrequency,
                        TScenarioParameterID.ActiveReturnEstimationType,
                        TScenarioParameterID.ActiveRiskEstimationType,
                    }
                , out scenarioValues));

            EnumData freqEnum = (EnumData)scenarioValues[0];
            EnumData returnEnum = (EnumData)scenarioValues[1];
            EnumData riskEnum = (EnumData)scenarioValues[2];

            // These scenario variables are recorded as dependencies whether or not the lookup
            // succeeded.
            dependencies.Add(freqEnum);
            dependencies.Add(returnEnum);
            dependencies.Add(riskEnum);            

            // get the assets that we are going to operate algorithms against.
            assets = m_Model.AssetModel.SelectedAssets.GetSortedList().ToArray();
            // The asset order comes from the sorted selection. Every per-asset array below follows
            // it.
            dependencies.Add(m_Model.AssetModel.SelectedAssets);

            // The estimates and constraints are only gathered when the three scenario lookups
            // succeeded.
            if (messageList.AllSuccessful())
            {

                freq = (TFrequency)freqEnum.Value.Value;

                // This allocation is replaced by the out array of the call below, which is null
                // when any asset's estimate is NaN.
                returns = new double[assets.Length];
                Message returnMessage = this.GetReturnEstimatesWithRecalculation(assets, sID, freq, (TAssetReturnEstimates)returnEnum.Value.Value, out returns);
                messageList.Add(returnMessage);
                // A failed return estimate sets RETURN_ERROR on the caller's flag.
                if (!returnMessage.Successful)
                {
                    optimizationFlag = TOptimizationFlag.RETURN_ERROR;
                }
                for (int i = 0; i < assets.Length; ++i)
                {
                    // The stored estimate objects are recorded as dependencies, keyed by the same
                    // scenario, frequency and type.
                    dependencies.Add(assets[i].ReturnEstimates[new AssetReturnEstimates.Key(sID, freq, (TAssetReturnEstimates)returnEnum.Value.Value)]);
                }


                // Risk estimates are recalculated with the active risk type. A NaN makes risks
                // null and adds an error to the list.
                messageList.Add(GetRiskEstimatesWithRecalculation(assets, sID, freq, (TAssetRiskEstimates)riskEnum.Value.Value, out risks));
                for (int i = 0; i < assets.Length; ++i)
                {
                    dependencies.Add(assets[i].RiskEstimates[new AssetRiskEstimates.Key(sID, freq, (TAssetRiskEstimates)riskEnum.Value.Value)]);
                }


                MatrixData corr;
                // The correlation matrix is fetched with recalculation and checked for size and
                // positive semi-definiteness. Its value is only used below when it is valid.
                messageList.Add(this.GetFullCorrelationsMatrixWithRecalculation(sID, freq, (TAssetRiskEstimates)riskEnum.Value.Value, out corr));
                if (corr.IsValidData())
                {
                    correlation = (double[,])corr.Value;
                }
                // The stored correlation object is recorded as a dependency whether or not it came
                // from the handler.
                dependencies.Add(m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID, freq, (TAssetRiskEstimates)riskEnum.Value.Value)]);

                transactionCosts = new double[assets.Length];
                for (int i = 0; i < assets.Length; ++i)
                {
                    // Transaction costs are read straight from asset attributes, without
                    // recalculation.
                    transactionCosts[i] = (double)(DoubleData)assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TransactionCost)];
                    dependencies.Add(assets[i].Attributes[new AttributesCollection<TAssetAttributeType>.Key(sID, TAssetAttributeType.TransactionCost)]);
                }
                // Linear constraints need the returns vector, so they are built only when every
                // step so far succeeded.
                if (messageList.AllSuccessful())
                {
                    messageList.Add(GetLinearConstraints(sID, assets, returns, out linearConstraints, ref dependencies, useEndpointConstraints));
                }

                // Nonlinear and min/max constraints are built even after an earlier failure in
                // this block.
                messageList.Add(GetNonLinearConstraints(sID, assets, useEndpointConstraints, out nonlinearConstraints, ref dependencies));
                messageList.Add(GetMinMaxConstraints(sID, assets, out lb, out ub, ref dependencies));
                dependencies.Add(m_Model.ScenarioModel.Constraints);
            }

            IntData currentPortfolioID;
            // The current portfolio is looked up regardless of what happened above.
            messageList.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.CurrentPortfolioID, out currentPortfolioID));
            dependencies.Add(currentPortfolioID);

            bool currentPortfolioFound = false;
            // Current weights are read only when every message so far succeeded and the scenario
            // holds a current portfolio ID.
            if (messageList.AllSuccessful() && currentPortfolioID.Value.HasValue)
            {
                if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(new Portfolio.Key(currentPortfolioID.Value.Value)))
                {
                    Portfolio currentPortfolio = m_Model.PortfolioModel.Portfolios[new Portfolio.Key(currentPortfolioID.Value.Value)];

                    wCurrent = new double[assets.Length];

                    for (int i = 0; i < assets.Length; ++i)
                    {
                        // Weights are read per asset with a key of the model ID and 0. The cast to
                        // double needs every weight to hold a value.
                        wCurrent[i] = (double)currentPortfolio.PortfolioAssets[new Asset.Key(assets[i].AssetModelID, 0)].Weight;
                        dependencies.Add(currentPortfolio.PortfolioAssets[new Asset.Key(assets[i].AssetModelID, 0)].Weight);
                    }
                    currentPortfolioFound = true;
                }
            }
            // Any earlier failure also leaves currentPortfolioFound false. This branch then adds
            // its error and sets NoCurrentPortfolio, replacing a RETURN_ERROR flag set above.
            if (!currentPortfolioFound)
            {
                messageList.Add(new ErrorMessage(TMessageErrorCode.InternalDataError, "No current portfolio exists"));
                optimizationFlag = TOptimizationFlag.NoCurrentPortfolio;
            }

            // The combined message reflects every step collected in the list.
            return messageList.ConstructReturnMessage();
        }

        /// <summary>
        /// Determines the risk and tracking error aversions used to compute a given endpoint.
        /// </summary>
        /// <param name="parameterID">endpoint parameter</param>
        /// <param name="optimizationType">active optimization type</param>
        /// <param name="riskAversion"></param>
        /// <param name="teAversion"></param>
        /// <param name="teAversion2"></param>
        public void CalculateAversion(TScenarioParameterID parameterID, TOptimizationType optimizationType, out double riskAversion, out double teAversion, out double teAversion2)
        {
            // All three start at 0.0, so an endpoint not listed below leaves every aversion at 0.
            riskAversion = 0.0;
            teAversion = 0.0;
            teAversion2 = 0.0;
            // The endpoint parameter chooses which aversion gets a large weight (10^6) or a small
            // one (10^-6). For lower_exp_ret_endpoint, the two tracking-error optimization types
            // put 10^6 on teAversion, and all other types put it on riskAversion.
            switch (parameterID)
            {
                case TScenarioParameterID.lower_risk_endpoint:
                    riskAversion = Math.Pow(10.0, 6.0);
                    break;
                case TScenarioParameterID.upper_risk_endpoint:
                    riskAversion = Math.Pow(10.0, -6.0);
                    break;
                case TScenarioParameterID.lower_exp_ret_endpoint:
                    if (optimizationType == TOptimizationType.MeanTrackingErrorTwoBenchmarks || optimizationType == TOptimizationType.MeanTrackingError)
                    {
                        teAversion = Math.Pow(10.0, 6.0);
                    }
                    else
                    {
                        riskAversion = Math.Pow(10.0, 6.0);
                    }
                    break;
                case TScenarioParameterID.upper_exp_ret_endpoint:
                    // The upper expected-return endpoint keeps every aversion at 0.
                    riskAversion = 0.0;
                    break;
                case TScenarioParameterID.lower_te_endpoint:
                    teAversion = Math.Pow(10.0, 6.0);
                    break;
                case TScenarioParameterID.upper_te_endpoint:
                    teAversion = Math.Pow(10.0, -6.0);
                    break;
                case TScenarioParameterID.lower_te_long_endpoint:
                    teAversion2 = Math.Pow(10.0, 6.0);
                    break;
                case TScenarioParameterID.upper_te_long_endpoint:
                    // upper_te_long_endpoint writes its 10^-6 into teAversion.
                    teAversion = Math.Pow(10.0, -6.0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Retrieve portfolio utility parameters gamma1, gamma2, theta, slopeA and slopeB
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="utilityType"></param>
        /// <param name="gamma1"></param>
        /// <param name="gamma2"></param>
        /// <param name="theta"></param>
        /// <param name="slopeA"></param>
        /// <param name="slopeB"></param>
        /// <returns></returns>
        public Message GetPortfolioUtilityParameters(TScenarioID sID, TUtilityType utilityType, out DoubleData gamma1, out DoubleData gamma2,
            out DoubleData theta, out DoubleData slopeA, out DoubleData slopeB, ref List<ObjectModelData> dependencies)
        {
			// Replaced by the lookup result of whichever utility type applies.
			Message message = Message.NotHandledMessage;

            ObjectModelData[] portfolioModel;

			// Each utility type reads its own scenario variables into the five outputs. Slots a
			// type does not use get a new empty DoubleData.
			switch(utilityType)
			{
				case TUtilityType.semi_sigmoidal:
                    message = m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                                sID,
                                new TScenarioParameterID[]
                                        {
                                            TScenarioParameterID.weight_on_max_ret,
                                            TScenarioParameterID.weight_on_max_risk,
                                            TScenarioParameterID.transition_point
                                        }
                                 , out portfolioModel);

                    // Semi-sigmoidal: gamma1 is the weight on maximum return, gamma2 the weight on
                    // maximum risk, and theta the transition point.
                    gamma1 = (DoubleData)portfolioModel[0];
                    gamma2 = (DoubleData)portfolioModel[1];
                    theta = (DoubleData)portfolioModel[2];
                    slopeA = new DoubleData();
                    slopeB = new DoubleData();
					break;
				case TUtilityType.exp_sigmoidal:
                    message = m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                                sID,
                                new TScenarioParameterID[]
                                    {
                                        TScenarioParameterID.es_weight_on_risk,
                                        TScenarioParameterID.es_weight_on_ret,
                                        TScenarioParameterID.es_transition_point,
                                        TScenarioParameterID.SSlopeA,
                                        TScenarioParameterID.SSlopeB
                                    }
                                , out portfolioModel);

                    // Exponential-sigmoidal reads its weights in the other order, with gamma1 from
                    // es_weight_on_risk and gamma2 from es_weight_on_ret, and it also fills both
                    // slopes.
                    gamma1 = (DoubleData)portfolioModel[0];
                    gamma2 = (DoubleData)portfolioModel[1];
                    theta = (DoubleData)portfolioModel[2];
                    slopeA = (DoubleData)portfolioModel[3];
                    slopeB = (DoubleData)portfolioModel[4];
					break;
				case TUtilityType.Kink:
                    // The kink's threshold, the curvature right of it and the slope left of it, as
                    // the full-scale page sets them.
                    message = m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                                sID,
                                new TScenarioParameterID[]
                                    {
                                        TScenarioParameterID.UtilityCurveB2,
                                        TScenarioParameterID.UtilityCurveX2,
                                        TScenarioParameterID.UtilityCurveA2
                                    }
                                , out portfolioModel);

                    // For Kink, gamma1 holds UtilityCurveB2, theta holds UtilityCurveX2 and slopeA
                    // holds UtilityCurveA2.
                    gamma1 = (DoubleData)portfolioModel[0];
                    gamma2 = new DoubleData();
                    theta = (DoubleData)portfolioModel[1];
                    slopeA = (DoubleData)portfolioModel[2];
                    slopeB = new DoubleData();
					break;
				case TUtilityType.SShape:
                    // The S-shape's threshold, the curvatures left and right of it and the shift
                    // (the scale of the losses against the gains, which keep a scale of 1), as the
                    // full-scale page sets them.
                    message = m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                                sID,
                                new TScenarioParameterID[]
                                    {
                                        TScenarioParameterID.UtilityCurveA1,
                                        TScenarioParameterID.UtilityCurveB1,
                                        TScenarioParameterID.UtilityCurveX1,
                                        TScenarioParameterID.UtilityCurveC
                                    }
                                , out portfolioModel);

                    // For SShape, A1 and B1 fill gamma1 and gamma2, X1 fills theta, C fills
                    // slopeA, and slopeB is fixed at 1.
                    gamma1 = (DoubleData)portfolioModel[0];
                    gamma2 = (DoubleData)portfolioModel[1];
                    theta = (DoubleData)portfolioModel[2];
                    slopeA = (DoubleData)portfolioModel[3];
                    slopeB = new DoubleData(1d);
					break;
				case TUtilityType.ProspectCRRA:
				// Both types read gamma1 plus a minimum return into theta. The ternary chooses
				// which minimum-return variable is read.
				case TUtilityType.KimSharpeOptimization:
                    // The curvature and the minimum return R0 that the success rate reads for the type.
                    message = m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                                sID,
                                new TScenarioParameterID[]
                                    {
                                        TScenarioParameterID.gamma1,
                                        utilityType == TUtilityType.ProspectCRRA ? TScenarioParameterID.RiskOfShortfall_R0 : TScenarioParameterID.KimSharpe_R0
                                    }
                                , out portfolioModel);

                    gamma1 = (DoubleData)portfolioModel[0];
                    gamma2 = new DoubleData();
                    theta = (DoubleData)portfolioModel[1];
                    slopeA = new DoubleData();
                    slopeB = new DoubleData();
					break;
				default:
                    // The power utility uses gamma1 only.
                    message = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.gamma1, out gamma1);
                    // Only gamma1 is looked up. The other four are new empty values.
                    gamma2 = new DoubleData();
                    theta = new DoubleData();
                    slopeA = new DoubleData();
                    slopeB = new DoubleData();
					break;
			}
                // All five outputs, including the empty placeholders, are appended, so
                // dependencies must be non-null.
                dependencies.Add(gamma1);
                dependencies.Add(gamma2);
                dependencies.Add(theta);
                dependencies.Add(slopeA);
                dependencies.Add(slopeB);
            return message;
        }



        /// <summary>
        /// Get simulation matrix from map if it exists, otherwise, create it if not null
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="simType"></param>
        /// <param name="simMatrix"></param>
        /// <returns></returns>
        public Message GetSimulationMatrix(TScenarioID sID, EnumData simType, out MatrixData simMatrix, bool verifyNull = false)
        {
            // for now, we are casting away the extra information, but, in the future, we'll need all of it.
            return this.GetSimulationMatrix(sID, (TSimulationType)simType.Value.Value, out simMatrix, verifyNull);
        }
        public Message GetSimulationMatrix(TScenarioID sID, TSimulationType simType, out MatrixData simMatrix, bool verifyNull = false)
        {
            // Replaced below by either an error or Success, depending on the matrix found.
            Message message = Message.NotHandledMessage;
            // create our local key class for instances of each container.
            ScenarioModel.SimulationKey keyToUse = new ScenarioModel.SimulationKey(sID, simType);
            // create a key to use for the base case.
            ScenarioModel.SimulationKey templateKey = new ScenarioModel.SimulationKey(m_Model.ScenarioModel.PrimaryScenarioID, simType);

            // see if we can set our local reference based on if either of them match.
            if (m_Model.ScenarioModel.SimulationMatrices.Contains(keyToUse))
            {
                // A matrix stored for this scenario is used first.
                simMatrix = m_Model.ScenarioModel.SimulationMatrices[keyToUse];
            }
            else if (m_Model.ScenarioModel.SimulationMatrices.Contains(templateKey))
            {
                // Otherwise the primary scenario's matrix of the same simulation type is shared.
                simMatrix = m_Model.ScenarioModel.SimulationMatrices[templateKey];
            }
            else
            {
                // When neither exists, an empty matrix marked IsBinaryFile is stored under the
                // primary scenario's key, not this scenario's key, and returned.
                m_Model.ScenarioModel.SimulationMatrices[templateKey] = new MatrixData();
                m_Model.ScenarioModel.SimulationMatrices[templateKey].IsBinaryFile = true;
                simMatrix = m_Model.ScenarioModel.SimulationMatrices[templateKey];
            }

            bool useEndpointConstraints = false;
            // A missing value and a dirty matrix both give an error. Only a valid, clean matrix
            // turns endpoint constraints on.
            if (!simMatrix.IsValidData())
            {
                message = new ErrorMessage(TMessageErrorCode.InvalidDataError, simType.ToString() + " simulation matrix is null.");
                useEndpointConstraints = false;
            }
            else
            {
                if (simMatrix.Dirty)
                {
                    message = new ErrorMessage(TMessageErrorCode.InvalidDataError, simType.ToString() + " simulation matrix is dirty.");
                    useEndpointConstraints = false;
                }
                else
                {
                    message = Message.SuccessMessage;
                    useEndpointConstraints = true;
                }
            }

            // As a side effect, the scenario's use_endpoint_constraints variable is overwritten on
            // every call with the outcome of the checks.
            m_Model.ScenarioModel.AddScenarioVariable(sID, TScenarioParameterID.use_endpoint_constraints, new BoolData(useEndpointConstraints));
            return message;
        }


        /// <summary>
        /// Routine for retrieving a portfolio's cumulative returns matrix based on a scenario ID and a portfolio ID.
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="pID"></param>
        /// <param name="cumulativePortfolioReturns"></param>
        /// <returns></returns>
        public Message GetCumulativePortfolioReturnsWithRecalculation(TScenarioID sID, Portfolio.Key pID, out MatrixData cumulativePortfolioReturns, bool isRelative, bool isSimulated)
        {
            // Two flags choose among four cumulative-return attributes: simulated or historical,
            // relative or absolute.
            AttributesCollection<TPortfolioAttributeType>.Key key;
            if (isSimulated)
            {
                if (isRelative)
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeSimulatedCumulativeReturnsWithRebalancing);
                }
                else
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedCumulativeReturnsWithRebalancing);
                }
            }
            else
            {
                if (isRelative)
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeCumulativeReturnsWithRebalancing);
                }
                else
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.CumulativeReturnsWithRebalancing);
                }
            }

            // The request asks the handler to produce the chosen attribute for this scenario and
            // portfolio.
            PortfolioAttributeMessage parameters = new PortfolioAttributeMessage();
            parameters.Action = TMessageAction.TRead;
            parameters.ScenarioID = sID;
            parameters.PortfolioID = pID.m_PortfolioID;
            parameters.AttributeType = key.m_AttributeType;

            // The handler's message is returned, but the matrix below is read whatever that
            // message says.
            Message message = m_Model.ModelManagerMessageHandler(parameters);
            // The matrix is read from the portfolio's attributes after the request, so it reflects
            // any recalculation the handler performed.
            cumulativePortfolioReturns = (MatrixData)m_Model.PortfolioModel.Portfolios[pID].Attributes[key];
            return message;
        }

        /// <summary>
        /// Routine for retrieving a portfolio's rebalanced returns matrix based on a scenario ID and a portfolio ID. 
        /// </summary>
        /// <param name="sID"></param>
        /// <param name="pID"></param>
        /// <returns></returns>
        public Message GetRebalancedPortfolioReturnsWithRecalculation(TScenarioID sID, Portfolio.Key pID, out MatrixData rebalancedPortfolioReturns, bool isRelative, bool isSimulated)
        {
            // Same four-way choice as the cumulative version, but for periodic returns.
            AttributesCollection<TPortfolioAttributeType>.Key key;
            if (isSimulated)
            {
                if (isRelative)
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativeSimulatedPeriodicReturnsWithRebalancing);
                }
                else
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.SimulatedPeriodicReturnsWithRebalancing);
                }
            }
            else
            {
                if (isRelative)
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RelativePeriodicReturnsWithRebalancing);
                }
                else
                {
                    key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PeriodicReturnsWithRebalancing);
                }
            }

            PortfolioAttributeMessage parameters = new PortfolioAttributeMessage();
            parameters.Action = TMessageAction.TRead;
            parameters.ScenarioID = sID;
            parameters.PortfolioID = pID.m_PortfolioID;
            parameters.AttributeType = key.m_AttributeType;
            // The model's hash code is sent as the session ID with the request.
            parameters.SessionID = this.m_Model.GetHashCode();

            Message message = m_Model.ModelManagerMessageHandler(parameters);
            // The matrix is read from the portfolio after the handler call, whatever its message.
            rebalancedPortfolioReturns = (MatrixData)m_Model.PortfolioModel.Portfolios[pID].Attributes[key];
            return message;
        }

        /// <summary>
        /// Routine for retrieving a portfolio's wealth matrix based on a scenario and portfolio ID
        /// </summary>
        /// <param name="sID">Scenario ID</param>
        /// <param name="portfolioID">Portfolio ID</param>
        /// <param name="isInflationAdjusted">Retrieve whether it's inflation adjusted or not ("real" vs "nominal")</param>
        /// <returns></returns>
        public Message GetWealthMatrix(TScenarioID sID, Portfolio.Key portfolioID, bool isInflationAdjusted, out MatrixData wealthMatrix)
        {
            Message message = Message.NotHandledMessage;
            // Reads what is stored, without asking the handler to recalculate.
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[portfolioID];
            AttributesCollection<TPortfolioAttributeType>.Key wKey;
            // The flag picks the real-wealth attribute over the nominal one.
            if (isInflationAdjusted)
            {
                wKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.e_RealWealth);
            }
            else
            {
                wKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.e_NominalWealth);
            }
            // The result is Success only when the attribute exists and holds valid data.
            if (portfolio.Attributes.Contains(wKey) && portfolio.Attributes[wKey].IsValidData())
            {
                message = Message.SuccessMessage;
            }
            else
            {
                message = new ErrorMessage(TMessageErrorCode.InternalDataError, "Unable to retrieve portfolio " + portfolioID.ToString() + " wealth matrix");
            }
            // The matrix is read in both cases, so callers must check the message before using it.
            wealthMatrix = (MatrixData)portfolio.Attributes[wKey];
            return message;
        }

        /// <summary>
        /// Routine for retrieving a portfolio's wealth matrix based on a scenario and portfolio ID
        /// with recalculation flag set to true
        /// </summary>
        /// <param name="sID">Scenario ID</param>
        /// <param name="portfolioID">Portfolio ID</param>
        /// <param name="isInflationAdjusted">Retrieve whether it's inflation adjusted or not ("real" vs "nominal")</param>
        /// <returns></returns>
        public Message GetWealthMatrixWithRecalculation(TScenarioID sID, Portfolio.Key portfolioID, bool isInflationAdjusted, out MatrixData wealthMatrix)
        {
            // The portfolio is looked up by key before the request and read again for the result
            // afterwards.
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[portfolioID];            
            AttributesCollection<TPortfolioAttributeType>.Key wKey;
            if (isInflationAdjusted)
            {
                wKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.e_RealWealth);
            }
            else
            {
                wKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.e_NominalWealth);
            }

            // A TRead request for the selected wealth attribute, tagged with the model's hash code
            // as session ID.
            PortfolioAttributeMessage parameters = new PortfolioAttributeMessage();
            parameters.Action = TMessageAction.TRead;
            parameters.ScenarioID = sID;
            parameters.PortfolioID = portfolioID.m_PortfolioID;
            parameters.AttributeType = wKey.m_AttributeType;
            parameters.SessionID = this.m_Model.GetHashCode();
            
            Message message = m_Model.ModelManagerMessageHandler(parameters);
            // The wealth matrix is read after the handler call, and the handler's message is
            // returned beside it.
            wealthMatrix = (MatrixData)portfolio.Attributes[wKey];
            return message;
        }

        /// <summary>
        /// Routine for calculating all of the cash flows necessary to create a set of wealth values for portfolios, 
        /// timing them by the returns matrix and an assumed initial wealth of 1.0 (converting the return matrix values 
        /// to wealth ratios for each subsequent date from date 0). 
        /// </summary>
        /// <param name="sID">Scenario ID</param>
        /// <param name="portfolioID">Portfolio ID</param>
        /// <param name="isInflationAdjusted"></param>
        /// <param name="contributionsMatrix"></param>
        /// <param name="disbursementsMatrix"></param>
        /// <returns></returns>
        public Message GetCashFlowsWithRecalculation(TScenarioID sID, Portfolio.Key portfolioID, bool isInflationAdjusted,
        out MatrixData contributionsMatrix, out MatrixData disbursementsMatrix, out MatrixData netCashFlowsMatrix)
        {
            // Three attributes are requested together. Each gets its own handler call, and all
            // three are read back afterwards.
            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[portfolioID];
            AttributesCollection<TPortfolioAttributeType>.Key cTMatrixKey;
            AttributesCollection<TPortfolioAttributeType>.Key dTMatrixKey;
            AttributesCollection<TPortfolioAttributeType>.Key netCFMatrixKey;
            // The inflation flag picks the real-wealth family of attribute types over the nominal
            // one for all three outputs.
            if (isInflationAdjusted)
            {
                cTMatrixKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthStates);
                dTMatrixKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthStateLabels);
                netCFMatrixKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.RealWealthInflationStateLabels);
            }
            else
            {
                // The cash-flow calculation's contributions, disbursements and net cash flows
                cTMatrixKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStates);
                dTMatrixKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.WealthStateLabels);
                netCFMatrixKey = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.InflationStateLabels);
            }

            // Each request names the portfolio-attributes subject explicitly and carries the
            // model's hash code as session ID.
            PortfolioAttributeMessage cMessage = new PortfolioAttributeMessage() { Action = TMessageAction.TRead, Subject = TMessageSubject.DataHandlerPortfolioGetAttributes,
                ScenarioID = sID, PortfolioID = portfolioID.m_PortfolioID, AttributeType = cTMatrixKey.m_AttributeType, SessionID = this.m_Model.GetHashCode() };

            PortfolioAttributeMessage dMessage = new PortfolioAttributeMessage() { Action = TMessageAction.TRead, Subject = TMessageSubject.DataHandlerPortfolioGetAttributes,
                ScenarioID = sID, PortfolioID = portfolioID.m_PortfolioID, AttributeType = dTMatrixKey.m_AttributeType, SessionID = this.m_Model.GetHashCode() };

            PortfolioAttributeMessage netMessage = new PortfolioAttributeMessage() { Action = TMessageAction.TRead, Subject = TMessageSubject.DataHandlerPortfolioGetAttributes,
                ScenarioID = sID, PortfolioID = portfolioID.m_PortfolioID, AttributeType = netCFMatrixKey.m_AttributeType, SessionID = this.m_Model.GetHashCode() };
            
            // The three handler messages are combined, so a failure in any one of them shows in
            // the returned message.
            List<Message> returnList = new List<Message>();
            returnList.Add(m_Model.ModelManagerMessageHandler(cMessage));
            returnList.Add(m_Model.ModelManagerMessageHandler(dMessage));
            returnList.Add(m_Model.ModelManagerMessageHandler(netMessage));

            // All three matrices are read from the portfolio after the requests, whatever their
            // outcome.
            contributionsMatrix = (MatrixData)portfolio.Attributes[cTMatrixKey];
            disbursementsMatrix = (MatrixData)portfolio.Attributes[dTMatrixKey];
            netCashFlowsMatrix = (MatrixData)portfolio.Attributes[netCFMatrixKey];
            return returnList.ConstructReturnMessage();
        }
		#endregion
    }
}
