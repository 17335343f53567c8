using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTroTypes;
using WPA30MatlabCalculator;
using BelteTro;
using WPA30Messaging;
using BelteTroCalculator.ExtensionMethods;

namespace BelteTroCalculator
{
	/// <summary>
	/// Model calculator that uses the 'RiskCalculator'
	/// </summary>
	public class RiskModelCalculator : BaseModelCalculator
	{
		#region Members to hold model information
		/// <summary>
		/// Reference to instance of 'Model'
		/// </summary>
		protected Model m_Model;
		/// <summary>
		/// Reference to instance of 'ModelCalculator' that will be used to process message traffic
		/// and prepare inputs and outputs to 'Calculator'
		/// </summary>
		protected ModelCalculator m_ModelCalculator;

		/// <summary>
		/// Reference to instance of 'RiskCalculator'
		/// </summary>
		protected IRiskCalculator m_RiskCalculator;

		/// <summary>
		/// Reference to instance of 'UtilityCalculator'
		/// </summary>
		protected IUtilityCalculator m_UtilityCalculator;

		/// <summary>
		/// Reference to instance of the 'ModelCalculatorUtility' class.
		/// </summary>
		protected ModelCalculatorUtility m_ModelCalculatorUtility;
		#endregion Members to hold model information

		#region Public
		/// <summary>
		/// Constructor setting object members and registering class with model's message validator
		/// </summary>
		/// <param name="m">Reference to instance of 'Model'</param>
		/// <param name="mc">Reference to instance of 'ModelCalculator' that will be used to process message traffic
		/// and prepare inputs and outputs to 'calc'</param>
		/// <param name="calc">Reference to instance of 'RiskCalculator'</param>
		/// <param name="utilCalc">Reference to instance of 'UtilityCalculator'</param>
		/// <param name="modelUtil">Reference to instance of the 'ModelCalculatorUtility' class containing functionality
		/// common to are generic tasks within model calulation functionality</param>
		public RiskModelCalculator(Model m, ModelCalculator mc, IRiskCalculator calc, IUtilityCalculator utilCalc,
			ModelCalculatorUtility modelUtil)
		{
			m_Model = m;
			m_ModelCalculator = mc;
			m_RiskCalculator = calc;
			m_UtilityCalculator = utilCalc;
			m_ModelCalculatorUtility = modelUtil;

			//  Add this class' intra-model message handler to the list of handler for this model
			m_MessageHandlers.Add(MessageCalculateRiskAndCorrelation);

			//  Create and install the message triplet validators for request messages this class can handle
			m_Model.MessageValidator.AddToValidator(
				TMessageSubject.AssetAttribute, TMessageAction.Calculate,
					new MessageValidator.Triplet[] { 
						new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
						new MessageValidator.Triplet(TMessageData.ASSET_NAME, typeof(string), false),
						new MessageValidator.Triplet(TMessageData.AssetRiskEstimates, typeof(TAssetRiskEstimates), true),
						new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false)
					}
			);
			// Update messages require the frequency, because no scenario lookup fills it in on
			// that path.
			m_Model.MessageValidator.AddToValidator(
				TMessageSubject.AssetAttribute, TMessageAction.UPDATE,
					new MessageValidator.Triplet[] { 
						new MessageValidator.Triplet(TMessageData.AssetRiskEstimates, typeof(TAssetRiskEstimates), true),
						new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
						new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), true)
					}
			);
			m_Model.MessageValidator.AddToValidator(
				TMessageSubject.AssetCorrelation, TMessageAction.Calculate,
					new MessageValidator.Triplet[] { 
						new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
						new MessageValidator.Triplet(TMessageData.AssetRiskEstimates, typeof(TAssetRiskEstimates), true),
						new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false)
					}
			);
			m_Model.MessageValidator.AddToValidator(
				TMessageSubject.AssetCorrelation, TMessageAction.UPDATE,
					new MessageValidator.Triplet[] { 
						new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
						new MessageValidator.Triplet(TMessageData.AssetRiskEstimates, typeof(TAssetRiskEstimates), true),
						new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), true)
					}
			);
			m_Model.MessageValidator.AddToValidator(
				TMessageSubject.AssetCollection, TMessageAction.Calculate,
					new MessageValidator.Triplet[] { 
						new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
						new MessageValidator.Triplet(TMessageData.ASSET_NAME, typeof(string[]), false),
						new MessageValidator.Triplet(TMessageData.AssetRiskEstimates, typeof(TAssetRiskEstimates), true),
						new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false)
					}
			);
		
			//  Add handlers specifically designed for portfolios
			m_MessageHandlers.Add(MessageCalculatePortfolioAttributes);

			//  Add handler for scenario variables calculations
			m_MessageHandlers.Add(MessageCalculateScenarioVariable);
			//  Create and install message triplet validators
			m_Model.MessageValidator.AddToValidator(
				TMessageSubject.ScenarioVariable, TMessageAction.Calculate,
					new MessageValidator.Triplet[] {
						new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true),
						new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
						new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false) }
			);
			m_Model.MessageValidator.AddToValidator(
				TMessageSubject.ScenarioVariable, TMessageAction.UPDATE,
					new MessageValidator.Triplet[] {
						new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true),
						new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true),
						new MessageValidator.Triplet(TMessageData.Frequency, typeof(TFrequency), false) }
			);
		}
		#endregion Public

		#region Calculation functionality
			#region Asset Attribute and Correlation
		/// <summary>
		/// Intra-model message handler for calculating specific intermediate values based on AssetAttribute Calculate messages,
		/// will process corresponding Update messages using generated inputs to do actual computation.
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		public Message MessageCalculateRiskAndCorrelation(Message m)
		{
			//  Default return is message not handled
			Message returnMessage = Message.NotHandledMessage;

			// Only these three subjects, with a risk type, are handled here; anything else (an asset
			// attribute another calculator computes) falls through as not handled so other
			// registered handlers can try it.
			if ((m.Subject == TMessageSubject.AssetAttribute || m.Subject == TMessageSubject.AssetCorrelation || m.Subject == TMessageSubject.AssetCollection)
				&& m.HasData(TMessageData.AssetRiskEstimates))
			{
				// When no frequency is supplied, the scenario's calculation frequency is added to
				// the message so every handler below can read it; a failed lookup leaves the
				// message without it.
				if (!m.HasData(TMessageData.Frequency))
				{
					// The lookup result becomes the return value, but it is replaced by whichever
					// handler runs in the switch.
					returnMessage = m_Model.ScenarioModel.ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID),
						TScenarioParameterID.ActiveFrequency, out EnumData scenarioFreq);
					if (returnMessage.Successful)
					{
						m.AddData(TMessageData.Frequency, (TFrequency)scenarioFreq.Value.Value);
					}
				}
				// The risk type is required by every validator registered for these subjects, so
				// the cast can assume it is present.
				TAssetRiskEstimates riskType = (TAssetRiskEstimates)m.GetData(TMessageData.AssetRiskEstimates);
					
				switch (riskType)
				{
					case TAssetRiskEstimates.Historical:
						returnMessage = MessageCalculateHistoricalRiskAndCorrelation(m, true);
						break;
					case TAssetRiskEstimates.Exponential:
					{
						returnMessage = MessageCalculateExponentialRiskAndCorrelation( m, true);

						break;
					}
					// Quiet, turbulent and blend are produced together by one calculation, so
					// asking for any one of them recomputes all three.
					case TAssetRiskEstimates.Quiet:
					case TAssetRiskEstimates.Turbulent:
					case TAssetRiskEstimates.quietTurbulent:
						returnMessage = MessageCalculateQuietTurbulentBlendRiskAndCorrelation(m, true);
						break;
					case TAssetRiskEstimates.SeriesThreshold:
						returnMessage = MessageCalculateSeriesThresholdRiskAndCorrelation(m, true);
						break;
					// These types take user-supplied values rather than being calculated from
					// series, so they share the views handler with the type passed through.
					case TAssetRiskEstimates.Views:
					case TAssetRiskEstimates.viewsHorizon:
					case TAssetRiskEstimates.black:
					case TAssetRiskEstimates.doubleExponential:
					case TAssetRiskEstimates.expStudRatio:
						returnMessage = MessageCalculateViewsAndCorrelation(m, true, riskType);
						break;
					// Each after-tax type is paired with its pre-tax type; the pre-tax estimates
					// and correlations are the input and the after-tax type is the key the result
					// is stored under.
					case TAssetRiskEstimates.HistoricalAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.Historical, riskType);
						break;
					case TAssetRiskEstimates.ExponentialAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.Exponential, riskType);
						break;
					case TAssetRiskEstimates.QuietAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.Quiet, riskType);
						break;
					case TAssetRiskEstimates.TurbulentAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.Turbulent, riskType);
						break;
					case TAssetRiskEstimates.quietTurbulentAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.quietTurbulent, riskType);
						break;
					case TAssetRiskEstimates.SeriesThresholdAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.SeriesThreshold, riskType);
						break;
					case TAssetRiskEstimates.ViewsAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.Views, riskType);
						break;
					case TAssetRiskEstimates.viewsHorizonAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.viewsHorizon, riskType);
						break;
					case TAssetRiskEstimates.blackAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.black, riskType);
						break;
					case TAssetRiskEstimates.doubleExponentialAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.doubleExponential, riskType);
						break;
					case TAssetRiskEstimates.expStudRatioAfterTax:
						returnMessage = MessageCalculateAfterTaxRiskAndCorrelation(m, TAssetRiskEstimates.expStudRatio, riskType);
						break;
					// A risk type with no case here is not calculated: the request is not handled
					// (it threw NotImplementedException out of the ModelManager).
					default:
						returnMessage = Message.NotHandledMessage;
						break;
				}
			}
			return returnMessage;
		}

		#endregion Asset Attribute and Correlation

	
			#region Scenario Variable
		
		private Message MessageCalculateScenarioVariable(Message m)
		{
			Message returnMessage = Message.NotHandledMessage;

			if (m.Subject == TMessageSubject.ScenarioVariable)
			{
				if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.UPDATE)
				{
					switch ((TScenarioParameterID)m.GetData(TMessageData.ParameterID))
					{
						// Both quiet-turbulent side products are produced by running the full
						// quiet-turbulent calculation, which also rewrites the asset estimates and
						// correlations.
						case TScenarioParameterID.RiskModelQuietTurbulentDistances:
						case TScenarioParameterID.RiskModelQuietTurbulentOutlier:
						{
							returnMessage = m_Model.ScenarioModel.ScenarioLookup(
								(TScenarioID)m.GetData(TMessageData.ScenarioID),
								TScenarioParameterID.ActiveFrequency, out EnumData data);
							// The frequency from the scenario always replaces any supplied one
							// here, and the lookup result is overwritten by the calculation
							// result, so a failed lookup is not reported on its own.
							m.AddData(TMessageData.Frequency, (TFrequency)data.Value.Value);
							returnMessage = MessageCalculateQuietTurbulentBlendRiskAndCorrelation(m, true);
							break;
						}
						case TScenarioParameterID.ReturnDataSeriesDates:
						{
							returnMessage = MessageCalculateHistoricalDateVector(m, false);
							break;
						}
						case TScenarioParameterID.ReturnDataSeriesCommonDates:
						{
							returnMessage = MessageCalculateHistoricalDateVector(m, true);
							break;
						}
					}
				}

			}


			return returnMessage;
		}

		private Message MessageCalculateHistoricalDateVector(Message m, bool useCommonDates)
		{
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);

			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			ScenarioModel.Key key = new ScenarioModel.Key(sID, TScenarioParameterID.ReturnDataSeriesDates);
			if (useCommonDates)
			{
				// Common dates use their own start, end and storage key, so both date vectors can
				// exist side by side.
				key = new ScenarioModel.Key(sID, TScenarioParameterID.ReturnDataSeriesCommonDates);
			}
				

			CollectionData<LongKey, DateData> dv = new CollectionData<LongKey, DateData>();

			returnMessageList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID,
				new[] { (useCommonDates ? TScenarioParameterID.ReturnDataSeriesCommonStartDate : TScenarioParameterID.ReturnDataSeriesStartDate),
					        (useCommonDates ? TScenarioParameterID.ReturnDataSeriesCommonEndDate : TScenarioParameterID.ReturnDataSeriesEndDate),
							TScenarioParameterID.ActiveFrequency
						}, out ObjectModelData[] datas));
			// The lookup fills the output in the order the parameters were requested: start, end,
			// then frequency.
			DateData startDate = (DateData)datas[0];
			DateData endDate = (DateData)datas[1];
			EnumData freq = (EnumData)datas[2];
			l.Add(startDate);
			l.Add(endDate);
			l.Add(freq);

			if (m.Action == TMessageAction.Calculate)
			{
				if (returnMessageList.AllSuccessful())
				{
					// The row count comes from the start and end dates at the given frequency, and
					// the vector is generated from the start date with that many points.
					returnMessageList.Add(m_ModelCalculatorUtility.GetNumberOfDataPointsForDateVector((DateTime)startDate,
						  (DateTime)endDate, (TFrequency)freq.Value.Value, out int numberOfRows));
					if (returnMessageList.AllSuccessful())
					{
						ArrayList dates = null;
						returnMessageList.Add(m_ModelCalculatorUtility.GenerateDateVector((ScenarioID)sID,
							startDate.Value.Value, Utility.FrequencyToInt(freq), numberOfRows, out dates));
						// Dates are keyed by position from 0, keeping the order in which the
						// generator returned them.
						int i = 0;
						foreach (DateTime d in dates)
						{
							dv.Add(new LongKey(i), new DateData(d), false);
							i++;
						}
					}
				}
				
			}
			else
			{
				((ObjectModelData)dv).CopyValue(m_Model.ScenarioModel.ScenarioVariables[key]);
			}
			((ObjectModelData)dv).DerivedData = true;
			((ObjectModelData)dv).DescriptiveString = key.m_ParameterID.ToString();
			((ObjectModelData)dv).AddDependant(l);
			// The vector is stored even when a lookup failed, in which case it is empty.
			m_Model.ScenarioModel.AddScenarioVariable(key.m_ScenarioID, key.m_ParameterID, (ObjectModelData)dv);

			return returnMessageList.ConstructReturnMessage(m);

		}
		
			#endregion Scenario Variable

		#region Historical
		/// <summary>
		/// Intra-model message handler for calculating Historical Risk and Correlation for all selected assets in current scenario
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculateHistoricalRiskAndCorrelation(Message m, bool calculateCorrelation)
		{
			// The frequency was added by the dispatcher if the message did not carry one.
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency freq = (TFrequency)m.GetData(TMessageData.Frequency);

			Asset[] assets;
			TimeSeries[] timeseries;
			
			Message returnMessage = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeseries);
			if (returnMessage.Successful)
			{
				// Only a successful preparation of assets and series leads to the calculation;
				// otherwise that failure is returned.
				returnMessage = CalculateHistoricalRiskAndCorrelation(assets, timeseries, freq, sID, m);
			}

			return returnMessage;
		}

		/// <summary>
		/// Calculates the historical risk estimate for all assets in the 'assets' input collection and associated correlation matrix
		/// </summary>
		/// <param name="assets">Selected asset collection for current scenario</param>
		/// <param name="timeseries">Selected timeseries collection for current scenario</param>
		/// <param name="freq">Calculation frequency for current scenario</param>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculateHistoricalRiskAndCorrelation(Asset[] assets, TimeSeries[] timeseries, TFrequency freq,
			TScenarioID sID, Message m)
		{
			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			AssetRiskEstimates.Key riskKey = new AssetRiskEstimates.Key(sID, freq, TAssetRiskEstimates.Historical);
			AssetCorrelations.Key corrKey = new AssetCorrelations.Key(sID, freq, TAssetRiskEstimates.Historical);

			DoubleData[] riskData = new DoubleData[assets.Length];
			MatrixData corrData = new MatrixData();
			for (int i = 0; i < assets.Length; i++)
			{
				riskData[i] = new DoubleData();
			}

			returnMessageList.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.RiskViewsUseHistoricalMLE,
				out EnumData observationFreq));
			
			int observationFreqValue = observationFreq.Value.Value;
			// A desired observation frequency of 1 selects the maximum-likelihood series and
			// calculator; 0 selects the plain historical calculator; any other value selects the
			// low-frequency calculator with the inversion lag.
			bool maximumLikelihood = observationFreqValue==1;
			returnMessageList.Add(m_Model.ScenarioModel.ScenarioLookup(sID,
				maximumLikelihood ? TScenarioParameterID.ReturnDataAdjustedUseMLE : TScenarioParameterID.ReturnDataAdjusted,
				out MatrixData selectedSeries));
			// The lag is looked up for every frequency setting, so a failed lookup fails the
			// calculation even when the lag is not used.
			returnMessageList.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.RiskModelInversionDevelopmentLag,
				out EnumData lag));

			l.Add(observationFreq);
			l.Add(selectedSeries);
			// The lag is a dependency only when the frequency value is 2, although the
			// low-frequency branch below runs for any value other than 0 and 1.
			if (observationFreqValue == 2)
			{
				l.Add(lag);
			}


			if (m.Action == TMessageAction.Calculate)
			{
				if (returnMessageList.AllSuccessful())
				{
					// The series is the one chosen above: the maximum-likelihood series for value
					// 1, otherwise the selected series.
					double[,] ss = (double[,])selectedSeries.Value;
					bool success;
					double[,] risks;
					double[,] corr;

					if (observationFreqValue == 1)
					{
						 success = m_RiskCalculator.CalculateMLEHistoricalRiskAndCorrelation(ss, Utility.FrequencyToInt(freq),
							out risks, out corr);
					}
					else if (observationFreqValue == 0)
					{
						 success = m_RiskCalculator.CalculateHistoricalRiskAndCorrelation(ss, Utility.FrequencyToInt(freq),
							out risks, out corr);
					}
					else
					{
						 success = m_RiskCalculator.CalculateLowFrequencyHistoricalRiskAndCorrelation(ss, Utility.FrequencyToInt(freq), (int)lag,
							out risks, out corr);
					}

					if (success)
					{
						for (int i = 0; i < assets.Length; i++)
						{
							// Only row 0 of risks is read, one column per asset, so the calculator
							// must return assets in the same order as the 'assets' array.
							riskData[i].Value = risks[0, i];
						}
						corrData.Value = corr;

						// The matrix is labelled square with one row and column per asset,
						// whatever the calculator returned.
						corrData.Dimensions = new int[] { assets.Length, assets.Length };
						corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD(corr);
					}
					else
					{
						returnMessageList.Add(new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
							"CalculateHistoricalRiskAndCorrelation did not complete successfully."));
					}
				}
			}
			else
			{
				for (int i = 0; i < assets.Length; i++)
				{
					((ObjectModelData)riskData[i]).CopyValue(assets[i].RiskEstimates[riskKey]);
				}
				// A stored matrix whose dimensions no longer match the number of selected assets
				// is kept but marked dirty, so a later Calculate rebuilds it.
				if (m_Model.AssetModel.AssetCorrelations[corrKey].IsValidData())
				{
					((ObjectModelData)corrData).CopyValue(m_Model.AssetModel.AssetCorrelations[corrKey]);
					corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])corrData.Value); //would do if calculated...
					// This happens when the asset selection has changed since the matrix was
					// calculated, for example 5 stored rows against 6 selected assets.
					if ((corrData.Dimensions[0] != assets.Length) ||
						 corrData.Dimensions[1] != assets.Length)
					{
						((ObjectModelData)corrData).Dirty = true;
					}
				}

			}


			for (int i = 0; i < assets.Length; i++)
			{
				((ObjectModelData)riskData[i]).DerivedData = true;
				((ObjectModelData)riskData[i]).DescriptiveString = "Historical Risk (" + assets[i].AssetModelDisplayName + ")";
				((ObjectModelData)riskData[i]).AddDependant(l);
				((ObjectModelData)riskData[i]).AddDependant(assets[i]);
			}
			((ObjectModelData)corrData).DerivedData = true;
			((ObjectModelData)corrData).DescriptiveString = "Historical Correlations";
			((ObjectModelData)corrData).AddDependant(l);
			((ObjectModelData)corrData).AddDependant(m_Model.AssetModel.SelectedAssets);


			/*  replace the risk data in the model and set what is in the m's response messages and add models and other
			 *  stuff as needed.
			 */
			List<ObjectModelData> dependencyRemover = new List<ObjectModelData>();
			// Each old estimate is paused before it is replaced, and none is resumed until all are
			// replaced, so dependants do not react while the set is only partly swapped.
			for (int i = 0; i < assets.Length; i++)
			{
				dependencyRemover.Add(assets[i].RiskEstimates[riskKey]);
				assets[i].RiskEstimates[riskKey].PauseUpdating();
				assets[i].RiskEstimates[riskKey] = riskData[i];

			}
			// Resuming only after the loop means each old object is notified at most once, after
			// every asset already holds its new estimate.
			foreach (ObjectModelData o in dependencyRemover)
			{
				o.ResumeUpdating();
			}
			// The correlation matrix is stored after the risk estimates, and it is stored even
			// when the calculation failed, in which case it holds only what was set above.
			m_Model.AssetModel.AssetCorrelations[corrKey] = corrData;

			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Historical

		#region Exponential
		/// <summary>
		/// Intra-model message handler for calculating Exponential Risk and Correlation for all selected assets
		/// in the current scenario
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculateExponentialRiskAndCorrelation(Message m, bool calculateCorrelation)
		{
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency freq = (TFrequency)m.GetData(TMessageData.Frequency);

			Asset[] assets;
			TimeSeries[] timeseries;
			
			Message returnMessage = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeseries);
			if (returnMessage.Successful)
			{
				returnMessage = CalculateExponentialRiskAndCorrelation(assets, timeseries, freq, sID, m);
			}

			return returnMessage;
		}

		/// <summary>
		/// Calculates the exponential risk estimate for all assets in the 'assets' input collection and associated correlation matrix
		/// </summary>
		/// <param name="assets">Selected asset collection for current scenario</param>
		/// <param name="timeseries">Selected timeseries collection for current scenario</param>
		/// <param name="freq">Calculation frequency for current scenario</param>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculateExponentialRiskAndCorrelation(Asset[] assets, TimeSeries[] timeseries, TFrequency freq,
			TScenarioID sID, Message m)
		{
			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			AssetRiskEstimates.Key riskKey = new AssetRiskEstimates.Key(sID, freq, TAssetRiskEstimates.Exponential);
			AssetCorrelations.Key corrKey = new AssetCorrelations.Key(sID, freq, TAssetRiskEstimates.Exponential);

			MatrixData corrData = new MatrixData();
			DoubleData[] riskData = new DoubleData[assets.Length];
			for (int i = 0; i < assets.Length; i++)
			{
				riskData[i] = new DoubleData();
			}

			returnMessageList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new[] {
				TScenarioParameterID.RiskViewsExponentialDecayRate,
				TScenarioParameterID.ReturnDataAdjusted }, out ObjectModelData[] modelData)
			);
			DoubleData decayFactor = (DoubleData)modelData[0];
			MatrixData selectedSeries = (MatrixData)modelData[1];
			l.Add(decayFactor);
			l.Add(selectedSeries);

			if (m.Action == TMessageAction.Calculate)
			{
				if (returnMessageList.AllSuccessful())
				{
					double[,] ss = (double[,])selectedSeries.Value;
					// Decay factor and selected series are read from the scenario; the asset count
					// tells the calculator how many columns to expect.
					if (m_RiskCalculator.CalculateExponentialRiskAndCorrelation(ss, assets.Length,
							Utility.FrequencyToInt(freq), (double)decayFactor, out double[,] risks, out double[,] corr))
					{
						for (int i = 0; i < assets.Length; i++)
						{
							// Only row 0 of risks is read, one column per asset in the order of
							// 'assets'.
							riskData[i].Value = risks[0, i];
						}
						corrData.Value = corr;
						corrData.Dimensions = new int[] { assets.Length, assets.Length }; ;
						corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD(corr);
					}
					else
					{
						returnMessageList.Add(new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
							"CalculateExponentialRiskAndCorrelation did not complete successfully."));
					}
				}
			}
			else
			{
				for (int i = 0; i < assets.Length; i++)
				{
					((ObjectModelData)riskData[i]).CopyValue(assets[i].RiskEstimates[riskKey]);
				}
				if (m_Model.AssetModel.AssetCorrelations[corrKey].IsValidData())
				{
					((ObjectModelData)corrData).CopyValue(m_Model.AssetModel.AssetCorrelations[corrKey]);
					corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])corrData.Value); //would do if calculated...
					// A stored matrix sized for a different number of assets is kept but marked
					// dirty.
					if ((corrData.Dimensions[0] != assets.Length) ||
						 corrData.Dimensions[1] != assets.Length)
					{
						((ObjectModelData)corrData).Dirty = true;
					}
				}
			}
			for (int i = 0; i < riskData.Length; i++)
			{
				((ObjectModelData)riskData[i]).DerivedData = true;
				((ObjectModelData)riskData[i]).DescriptiveString = "Exponential Risk (" + assets[i].AssetModelDisplayName + ")";
				((ObjectModelData)riskData[i]).AddDependant(l);
				((ObjectModelData)riskData[i]).AddDependant(assets[i]);
			}
			((ObjectModelData)corrData).DerivedData = true;
			((ObjectModelData)corrData).DescriptiveString = "Exponential Correlations";
			((ObjectModelData)corrData).AddDependant(l);
			((ObjectModelData)corrData).AddDependant(m_Model.AssetModel.SelectedAssets);


			/*  replace the risk data in the model and set what is in the m's response messages and add models and other
			 *  stuff as needed.
			 */
			List<ObjectModelData> dependencyRemover = new List<ObjectModelData>();
			// Old estimates are paused and replaced first, then resumed together, so dependants
			// never see a partly updated set.
			for (int i = 0; i < assets.Length; i++)
			{

				dependencyRemover.Add(assets[i].RiskEstimates[riskKey]);
				assets[i].RiskEstimates[riskKey].PauseUpdating();
				assets[i].RiskEstimates[riskKey] = riskData[i];
			}
			foreach (ObjectModelData o in dependencyRemover)
			{
				o.ResumeUpdating();
			}
			// The correlation matrix is stored even on failure, holding only whatever was set
			// above.
			m_Model.AssetModel.AssetCorrelations[corrKey] = corrData;

			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Exponential

		#region Quiet-Turbulent-Blend
		/// <summary>
		/// Intra-model message handler for calculating Quiet-Turbulent Blend Risk and Correlation for all selected assets
		/// in the current scenario
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculateQuietTurbulentBlendRiskAndCorrelation(Message m, bool calculateCorrelations)
		{
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency freq = (TFrequency)m.GetData(TMessageData.Frequency);

			Asset[] assets;
			TimeSeries[] timeseries;
			
			Message returnMessage = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeseries);
			if (returnMessage.Successful)
			{
				returnMessage = CalculateQuietTurbulentBlendRiskAndCorrelation(assets, timeseries, freq, sID, m);
			}

			return returnMessage;
		}

		/// <summary>
		/// Calculates the quiet-turbulent blend risk estimate for all assets in the 'assets' input collection and associated correlation matrix
		/// </summary>
		/// <param name="assets">Selected asset collection for current scenario</param>
		/// <param name="timeseries">Selected timeseries collection for current scenario</param>
		/// <param name="freq">Calculation frequency for current scenario</param>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculateQuietTurbulentBlendRiskAndCorrelation(Asset[] assets, TimeSeries[] timeseries, TFrequency freq,
			TScenarioID sID, Message m)
		{
			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			AssetRiskEstimates.Key quietRiskKey = new AssetRiskEstimates.Key(sID, freq, TAssetRiskEstimates.Quiet);
			AssetRiskEstimates.Key turbulentRiskKey = new AssetRiskEstimates.Key(sID, freq, TAssetRiskEstimates.Turbulent);
			AssetRiskEstimates.Key quietTurbulentRiskKey = new AssetRiskEstimates.Key(sID, freq, TAssetRiskEstimates.quietTurbulent);

			AssetCorrelations.Key quietCorrKey = new AssetCorrelations.Key(sID, freq, TAssetRiskEstimates.Quiet);
			AssetCorrelations.Key turbulentCorrKey = new AssetCorrelations.Key(sID, freq, TAssetRiskEstimates.Turbulent);
			AssetCorrelations.Key quietTurbulentCorrKey = new AssetCorrelations.Key(sID, freq, TAssetRiskEstimates.quietTurbulent);

			ScenarioModel.Key outlierKey = new ScenarioModel.Key(sID, TScenarioParameterID.RiskModelQuietTurbulentOutlier);
			ScenarioModel.Key distanceKey = new ScenarioModel.Key(sID, TScenarioParameterID.RiskModelQuietTurbulentDistances);;

			DoubleData[] quietRiskData = new DoubleData[assets.Length];
			DoubleData[] turbulentRiskData = new DoubleData[assets.Length];
			DoubleData[] quietTurbulentRiskData = new DoubleData[assets.Length];
			DoubleData outlierData = new DoubleData();
			MatrixData quietCorrData = new MatrixData();
			MatrixData turbulentCorrData = new MatrixData();
			MatrixData quietTurbulentCorrData = new MatrixData();
			MatrixData distanceData = new MatrixData();
			for (int i = 0; i < assets.Length; i++)
			{
				quietRiskData[i] = new DoubleData();
				turbulentRiskData[i] = new DoubleData();
				quietTurbulentRiskData[i] = new DoubleData();
			}

			// The blend probability and turbulence threshold the risk page sets (RiskModelQuietTurbulentBlend
			// and RiskModelOutlier were other names).
			returnMessageList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new[] {
				TScenarioParameterID.RiskViewsBlendProbability,
				TScenarioParameterID.RiskViewsTurbulentThreshold,
				TScenarioParameterID.ReturnDataAdjusted }, out ObjectModelData[] modelData)
			);
			DoubleData blendAlpha = (DoubleData)modelData[0];
			DoubleData outlier = (DoubleData)modelData[1];
			MatrixData selectedSeries = (MatrixData)modelData[2];
			l.Add(blendAlpha);
			l.Add(selectedSeries);
			EnumData[] assetTypeIndicatorData = new EnumData[assets.Length];
			int[] assetTypeIndicator = new int[assets.Length];
			returnMessageList.Add(m_ModelCalculatorUtility.GetAssetTypeIndicatorVector(sID, assets, 
				out assetTypeIndicatorData, out assetTypeIndicator));
			// Each asset's type indicator becomes a dependency, so changing one asset's type marks
			// all quiet-turbulent results for recalculation.
			for (int i = 0; i < assets.Length; i++)
			{
				l.Add(assetTypeIndicatorData[i]);
			}

			if (m.Action == TMessageAction.Calculate)
			{
				if (returnMessageList.AllSuccessful())
				{
					double[,] selSeries = (double[,])selectedSeries.Value;
					// One call produces quiet, turbulent and blended estimates and matrices, plus
					// the turbulence indicators and distances.
					if (m_RiskCalculator.CalculateQuietTurbulentBlendRiskAndCorrelation(selSeries, assets.Length,
							Utility.FrequencyToInt(freq), (double)blendAlpha, (double)outlier, assetTypeIndicator,
							out double[,] quietRisks, out double[,] quietCorr, out double[,] turbulentRisks, out double[,] turbulentCorr,
							out double[,] blendRisks, out double[,] blendCorr, out double[,] turbulentIndicators, out bool[,] outliers,
							out double[,] distances))
					{
						// One entry is taken from column 0 of each row of the indicator matrix,
						// giving a single turbulence value per period.
						double[] turbulentPeriods = new double[turbulentIndicators.Length];
						for (int i = 0; i < turbulentIndicators.Length; i++)
						{
							turbulentPeriods[i] = turbulentIndicators[i,0];
						}
						for (int i = 0; i < assets.Length; i++)
						{
							// Row 0 of each estimate output holds one value per asset, in the
							// order of 'assets'.
							quietRiskData[i].Value = quietRisks[0, i];
							turbulentRiskData[i].Value = turbulentRisks[0, i];
							quietTurbulentRiskData[i].Value = blendRisks[0, i];
						}
						quietCorrData.Value = quietCorr;
						turbulentCorrData.Value = turbulentCorr;
						quietTurbulentCorrData.Value = blendCorr;
						quietCorrData.Dimensions = new int[] { assets.Length, assets.Length };
						turbulentCorrData.Dimensions = new int[] { assets.Length, assets.Length };
						quietTurbulentCorrData.Dimensions = new int[] { assets.Length, assets.Length };
						quietCorrData.IsPSD = m_UtilityCalculator.IsMatrixPSD(quietCorr);
						turbulentCorrData.IsPSD = m_UtilityCalculator.IsMatrixPSD(turbulentCorr);
						quietTurbulentCorrData.IsPSD = m_UtilityCalculator.IsMatrixPSD(blendCorr);
						// The stored outlier value is the first element of the distances output,
						// not the outlier parameter that was passed in.
						outlierData.Value = distances[0,0];
						// The per-period turbulence values are stored under the distances
						// parameter as a one-dimensional series.
						distanceData.Value = turbulentPeriods;
						distanceData.Dimensions = new int[] { turbulentPeriods.Length };
					}
					else
					{
						returnMessageList.Add(new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
							"CalculateQuietTurbulentBlendRiskAndCorrelation did not complete successfully."));
					}
				}
			}
			else
			{
				for (int i = 0; i < assets.Length; i++)
				{
					((ObjectModelData)quietRiskData[i]).CopyValue(assets[i].RiskEstimates[quietRiskKey]);
					((ObjectModelData)turbulentRiskData[i]).CopyValue(assets[i].RiskEstimates[turbulentRiskKey]);
					((ObjectModelData)quietTurbulentRiskData[i]).CopyValue(assets[i].RiskEstimates[quietTurbulentRiskKey]);
				}
				if (m_Model.AssetModel.AssetCorrelations[quietCorrKey].IsValidData())
				{
					((ObjectModelData)quietCorrData).CopyValue(m_Model.AssetModel.AssetCorrelations[quietCorrKey]);
					quietCorrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])quietCorrData.Value); //would do if calculated...
					// A stored matrix sized for a different number of assets is kept but marked
					// dirty; each of the three matrices is checked on its own.
					if ((quietCorrData.Dimensions[0] != assets.Length) ||
						 quietCorrData.Dimensions[1] != assets.Length)
					{
						((ObjectModelData)quietCorrData).Dirty = true;
					}
				}
				if (m_Model.AssetModel.AssetCorrelations[turbulentCorrKey].IsValidData())
				{
					((ObjectModelData)turbulentCorrData).CopyValue(m_Model.AssetModel.AssetCorrelations[turbulentCorrKey]);
					turbulentCorrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])turbulentCorrData.Value); //would do if calculated...
					if ((turbulentCorrData.Dimensions[0] != assets.Length) || turbulentCorrData.Dimensions[1]
						 != assets.Length)
					{
						((ObjectModelData)turbulentCorrData).Dirty = true;
					}
				}
				if (m_Model.AssetModel.AssetCorrelations[quietTurbulentCorrKey].IsValidData())
				{
					((ObjectModelData)quietTurbulentCorrData).CopyValue(m_Model.AssetModel.AssetCorrelations[quietTurbulentCorrKey]);
					quietTurbulentCorrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])quietTurbulentCorrData.Value); //would do if calculated...
					if ((quietTurbulentCorrData.Dimensions[0] != assets.Length) ||
						 quietTurbulentCorrData.Dimensions[1] != assets.Length)
					{
						((ObjectModelData)quietTurbulentCorrData).Dirty = true;
					}
				}
				((ObjectModelData)outlierData).CopyValue(m_Model.ScenarioModel.ScenarioVariables[outlierKey]);
				MatrixData modelDistanceData = (MatrixData)m_Model.ScenarioModel.ScenarioVariables[distanceKey];
				// An invalid stored distance series is not copied, leaving the new distance data
				// empty.
				if (((ObjectModelData)modelDistanceData).IsValidData())
				{
					((ObjectModelData)distanceData).CopyValue(modelDistanceData);
				}
			}
			// The selected asset collection is added to the shared dependency list here, after the
			// calculation, so every quiet-turbulent output, including the distance series, depends
			// on it.
			l.Add((ObjectModelData)m_Model.AssetModel.SelectedAssets);


			for (int i = 0; i < assets.Length; i++)
			{
				((ObjectModelData)quietRiskData[i]).DerivedData = true;
				((ObjectModelData)quietRiskData[i]).DescriptiveString = "Quiet Risk (" + assets[i].AssetModelDisplayName + ")";
				((ObjectModelData)quietRiskData[i]).AddDependant(l);
				((ObjectModelData)quietRiskData[i]).AddDependant(assets[i]);

				((ObjectModelData)turbulentRiskData[i]).DerivedData = true;
				((ObjectModelData)turbulentRiskData[i]).DescriptiveString = "Turbulent Risk (" + assets[i].AssetModelDisplayName + ")";
				((ObjectModelData)turbulentRiskData[i]).AddDependant(l);
				((ObjectModelData)turbulentRiskData[i]).AddDependant(assets[i]);

				((ObjectModelData)quietTurbulentRiskData[i]).DerivedData = true;
				((ObjectModelData)quietTurbulentRiskData[i]).DescriptiveString = "Quiet-Turbulent Blend Risk (" + assets[i].AssetModelDisplayName + ")";
				((ObjectModelData)quietTurbulentRiskData[i]).AddDependant(l);
				((ObjectModelData)quietTurbulentRiskData[i]).AddDependant(outlier);
				((ObjectModelData)quietTurbulentRiskData[i]).AddDependant(assets[i]);
			}
			((ObjectModelData)quietCorrData).DerivedData = true;
			((ObjectModelData)quietCorrData).DescriptiveString = "Quiet Correlations";
			((ObjectModelData)quietCorrData).AddDependant(l);
			((ObjectModelData)turbulentCorrData).DerivedData = true;
			((ObjectModelData)turbulentCorrData).DescriptiveString = "Turbulent Correlations";
			((ObjectModelData)turbulentCorrData).AddDependant(l);
			((ObjectModelData)quietTurbulentCorrData).DerivedData = true;
			((ObjectModelData)quietTurbulentCorrData).DescriptiveString = "Quiet-Turbulent Correlations";
			((ObjectModelData)quietTurbulentCorrData).AddDependant(l);
			((ObjectModelData)quietTurbulentCorrData).AddDependant(outlier);
			((ObjectModelData)outlierData).DerivedData = true;
			((ObjectModelData)outlierData).DescriptiveString = "Outlier Identify, chi-square cutoff scalar used to identify turbulent subperiods";
			((ObjectModelData)outlierData).AddDependant(l);
			((ObjectModelData)outlierData).AddDependant(outlier);
			((ObjectModelData)distanceData).DerivedData = true;
			((ObjectModelData)distanceData).DescriptiveString = "Multivariate Distance(s) time series";
			((ObjectModelData)distanceData).AddDependant(l);
			((ObjectModelData)distanceData).AddDependant(outlier);



			/*  replace the risk data in the model and set what is in the m's response messages and add models and other
			 *  stuff as needed.
			 */
			List<ObjectModelData> dependencyRemover = new List<ObjectModelData>();
			// All three old estimates of each asset are paused before any of them is replaced, so
			// the quiet, turbulent and blend sets are swapped together.
			for (int i = 0; i < assets.Length; i++)
			{
				dependencyRemover.Add(assets[i].RiskEstimates[quietRiskKey]);
				assets[i].RiskEstimates[quietRiskKey].PauseUpdating();
				dependencyRemover.Add(assets[i].RiskEstimates[turbulentRiskKey]);
				assets[i].RiskEstimates[turbulentRiskKey].PauseUpdating();
				dependencyRemover.Add(assets[i].RiskEstimates[quietTurbulentRiskKey]);
				assets[i].RiskEstimates[quietTurbulentRiskKey].PauseUpdating();

				assets[i].RiskEstimates[quietRiskKey] = quietRiskData[i];
				assets[i].RiskEstimates[turbulentRiskKey] = turbulentRiskData[i];
				assets[i].RiskEstimates[quietTurbulentRiskKey] = quietTurbulentRiskData[i];
			}
			// Resuming is deferred until all three sets are in place for every asset.
			foreach (ObjectModelData o in dependencyRemover)
			{
				o.ResumeUpdating();
			}
			// All three matrices are stored even on failure, holding only whatever was set above.
			m_Model.AssetModel.AssetCorrelations[quietCorrKey] = quietCorrData;
			m_Model.AssetModel.AssetCorrelations[turbulentCorrKey] = turbulentCorrData;
			m_Model.AssetModel.AssetCorrelations[quietTurbulentCorrKey] = quietTurbulentCorrData;
			// The outlier value and the distance series are stored as scenario variables, not as
			// asset data, so they are keyed only by scenario.
			m_Model.ScenarioModel.AddScenarioVariable(outlierKey.m_ScenarioID, outlierKey.m_ParameterID, outlierData);
			m_Model.ScenarioModel.AddScenarioVariable(distanceKey.m_ScenarioID, distanceKey.m_ParameterID, distanceData);
			

			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Quiet-Turbulent-Blend

		#region Series Threshold
		/// <summary>
		/// Intra-model message handler for calculating Series Threshold Risk and Correlation for all selected assets
		/// in the current scenario.
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculateSeriesThresholdRiskAndCorrelation(Message m, bool calculateCorrelation)
		{
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency freq = (TFrequency)m.GetData(TMessageData.Frequency);

			Asset[] assets;
			TimeSeries[] timeseries;
			
			Message returnMessage = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out assets, out timeseries);
			if (returnMessage.Successful)
			{
				returnMessage = CalculateSeriesThresholdRiskAndCorrelation(assets, timeseries, freq, sID, m);
			}

			return returnMessage;
		}

		/// <summary>
		/// Calculates the series threshold risk estimate for all assets in the 'assets' input collection and associated correlation matrix
		/// </summary>
		/// <param name="assets">Selected asset collection for current scenario</param>
		/// <param name="timeseries">Selected timeseries collection for current scenario</param>
		/// <param name="freq">Calculation frequency for current scenario</param>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculateSeriesThresholdRiskAndCorrelation(Asset[] assets, TimeSeries[] timeseries, TFrequency freq,
			TScenarioID sID, Message m)
		{
			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			AssetRiskEstimates.Key riskKey = new AssetRiskEstimates.Key(sID, freq, TAssetRiskEstimates.SeriesThreshold);
			AssetCorrelations.Key corrKey = new AssetCorrelations.Key(sID, freq, TAssetRiskEstimates.SeriesThreshold);

			DoubleData[] riskData = new DoubleData[assets.Length];
			MatrixData corrData = new MatrixData();
			for (int i = 0; i < assets.Length; i++)
			{
				riskData[i] = new DoubleData();
			}

			// The instrument, operator, value type and value the risk page sets and shows
			// (RiskModelThresholdAssetMnemonic, RiskModelThresholdOperator, RiskModelThresholdValueType
			// and RiskModelThresholdValue were other names).
			returnMessageList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new[] {
				TScenarioParameterID.ScenarioParameterBasicSelectedSeries,
				TScenarioParameterID.ScenarioParameterRiskThresholdOperator,
				TScenarioParameterID.ScenarioParameterRiskThresholdType,
				TScenarioParameterID.ScenarioParameterRiskThresholdValue,
				TScenarioParameterID.ReturnDataAdjusted }, out ObjectModelData[] modelData)
			);
			StringData assetMnemonic = (StringData)modelData[0];
			EnumData operatorType = (EnumData)modelData[1]; 
			EnumData valueType = (EnumData)modelData[2];
			DoubleData value = (DoubleData)modelData[3];
			MatrixData selectedSeries = (MatrixData)modelData[4];
			l.Add(assetMnemonic);
			l.Add(operatorType);
			l.Add(valueType);
			l.Add(value);
			l.Add(selectedSeries);

			// Operator and value type are converted before the Calculate check, so they are read
			// on Update too.
			int oper = Utility.OperatorToInt((TOperators)operatorType.Value);
			int thresh = Utility.SeriesThresholdValueTypeToInt((TSeriesThresholdType)valueType.Value);
			// The threshold asset is matched by mnemonic with a second key part of 0, the same
			// form used to look up selected assets elsewhere in this class.
			Asset.Key assetKey = new Asset.Key((string)assetMnemonic, 0);
			int assetI = -1;
			for (int i = 0; i < assets.Length; i++)
			{
				if ((Asset.Key)assets[i] == assetKey)
				{
					// The calculator receives a one-based position, so the first selected asset is
					// passed as 1; -1 stays as the marker that the threshold asset is not among
					// the selected assets.
					assetI = i + 1;//Index is 1 based derived from its order in Active selected from hier.
					break;
				}
			}
			// A missing threshold asset adds an error to the list, which stops the Calculate
			// branch below, but the Update branch still copies stored values and the results are
			// still written back to the model.
			if(assetI == -1)
			{
				returnMessageList.Add(new ErrorMessage(TMessageErrorCode.InvalidDataReceived,
					"Series threshold asset was not found in the selected assets collection"));
			}
			if (m.Action == TMessageAction.Calculate)
			{
				if (returnMessageList.AllSuccessful())
				{
					double[,] ts = (double[,])selectedSeries.Value;
					// The threshold operator and value type are passed as integer codes mapped
					// from their enumerations.
					if (m_RiskCalculator.CalculateSeriesThresholdRiskAndCorrelation(ts, assets.Length,
							Utility.FrequencyToInt(freq), assetI, oper, thresh, (double)value, out double[,] risks,
							out double[,] corr))
					{
						for (int i = 0; i < assets.Length; i++)
						{
							riskData[i].Value = risks[0, i];
						}
						corrData.Value = corr;
						corrData.Dimensions = new int[] { assets.Length, assets.Length }; ;
						corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD(corr);
					}
					else
					{
						returnMessageList.Add(new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
							"CalculateQuietTurbulentBlendRiskAndCorrelation did not complete successfully."));
					}
				}
			}
			else
			{
				for (int i = 0; i < assets.Length; i++)
				{
					((ObjectModelData)riskData[i]).CopyValue(assets[i].RiskEstimates[riskKey]);
				}
				if (m_Model.AssetModel.AssetCorrelations[corrKey].IsValidData())
				{
					((ObjectModelData)corrData).CopyValue(m_Model.AssetModel.AssetCorrelations[corrKey]);
					corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])corrData.Value); //would do if calculated...
					// A stored matrix sized for a different number of assets is kept but marked
					// dirty.
					if ((corrData.Dimensions[0] != assets.Length) ||
						 corrData.Dimensions[1] != assets.Length)
					{
						((ObjectModelData)corrData).Dirty = true;
					}
				}

			}
			for (int i = 0; i < riskData.Length; i++)
			{
				((ObjectModelData)riskData[i]).DerivedData = true;
				((ObjectModelData)riskData[i]).DescriptiveString = "Series Threshold Risk (" + assets[i].AssetModelDisplayName + ")";
				((ObjectModelData)riskData[i]).AddDependant(l);
				((ObjectModelData)riskData[i]).AddDependant(assets[i]);
			}
			((ObjectModelData)corrData).DerivedData = true;
			((ObjectModelData)corrData).DescriptiveString = "Series Threshold Correlations";
			((ObjectModelData)corrData).AddDependant(l);
			((ObjectModelData)corrData).AddDependant(m_Model.AssetModel.SelectedAssets);


			/*  replace the risk data in the model and set what is in the m's response messages and add models and other
			 *  stuff as needed.
			 */
			List<ObjectModelData> dependencyRemover = new List<ObjectModelData>();
			// Old estimates are paused and replaced first, then resumed together, so dependants
			// never see a partly updated set.
			for (int i = 0; i < assets.Length; i++)
			{

				dependencyRemover.Add(assets[i].RiskEstimates[riskKey]);
				assets[i].RiskEstimates[riskKey].PauseUpdating();
				assets[i].RiskEstimates[riskKey] = riskData[i];

			}
			foreach (ObjectModelData o in dependencyRemover)
			{
				o.ResumeUpdating();
			}
			// The correlation matrix is stored even on failure, holding only whatever was set
			// above.
			m_Model.AssetModel.AssetCorrelations[corrKey] = corrData;
			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Series Threshold

		#region Views
		/// <summary>
		/// Intra-model message handler for calculating Views(-like) Risk given either
		///   TAssetRiskEstimates.Views or
		///   TAssetRiskEstimates.viewsHorizon
		/// and then the correlation needs to be updated (not calculated--all done with 'views' parameters)
		/// Since Asset Views and Views require the same functionalities, and View and ViewsHorizon require
		/// the same functionalities--simply differnet risk types- design so that pattern is implemented here.
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculateViewsAndCorrelation(Message m, bool calculateCorrelation, TAssetRiskEstimates riskViewsType)
		{
			List<Message> returnMessageList = new List<Message>();
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency freq = (TFrequency)m.GetData(TMessageData.Frequency);

			AssetRiskEstimates.Key riskKey = new AssetRiskEstimates.Key(sID, freq, riskViewsType);

			Asset[] assets;
			returnMessageList.Add(m_ModelCalculatorUtility.PrepareAssets(m, out assets));
			if (returnMessageList.AllSuccessful())
			{
				// For asset attributes, a Calculate carrying a value stores it directly; without a
				// value, missing estimates are filled with NaN so dependants have an object to
				// attach to, and an error is returned.
				if (m.Subject == TMessageSubject.AssetAttribute)
				{
					if (m.Action == TMessageAction.Calculate)
					{
						if (m.HasData(TMessageData.Value))
						{
							string assetusedname = ((RiskEstimateMessage)m).AssetName;
							double value = ((RiskEstimateMessage)m).RiskEstimate;
							// The value is written through the selected asset collection by name,
							// not through the prepared 'assets' array.
							m_Model.AssetModel.SelectedAssets[new Asset.Key(assetusedname, 0)].RiskEstimates[riskKey] =
								new DoubleData(value);
						}
						else
						{
							for (int i = 0; i < assets.Length; i++)
							{
								// Only missing entries are set to NaN; existing user values are
								// left in place.
								if (assets[i].RiskEstimates[riskKey] == null)
								{
									assets[i].RiskEstimates[riskKey] = new DoubleData(Double.NaN);
								}
							}
							returnMessageList.Add(new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
								"Asset views must be supplied"));
						}
					}
					else if (m.Action == TMessageAction.UPDATE)
					{
					}
				}
				else if (m.Subject == TMessageSubject.AssetCorrelation)
				{
					if (m.Action == TMessageAction.Calculate)
					{
						if (m.HasData(TMessageData.Value))
						{
							MatrixData corrData = ((CorrelationMessage)m).Correlation2D;
							if (corrData.IsValidData())
							{
								double[,] fixedMatrix;
								// The correction runs only when the message asks for it and the
								// fix succeeds; otherwise the supplied matrix is stored as
								// received.
								if (m.HasData(TMessageData.CorrelationPSDFix)&&(bool)m.GetData(TMessageData.CorrelationPSDFix)&&
									m_UtilityCalculator.MatrixPSDFix((double[,])corrData.Value, true, out fixedMatrix))
								{
										corrData.Value = fixedMatrix;
										// The dimensions are reset from the corrected matrix so
										// they match its contents.
										corrData.Dimensions = fixedMatrix.GetDimensions();
								}
								// The PSD flag always reflects the matrix actually stored,
								// corrected or not.
								corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])corrData.Value);
							}
							// The supplied matrix is linked to the selected asset collection even
							// when it is not valid data, so a selection change still invalidates
							// it.
							corrData.AddDependant(m_Model.AssetModel.SelectedAssets);
							m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID, freq, riskViewsType)] = corrData;
						}
						else
						{
							returnMessageList.Add(new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
								string.Format("{0} correlations must be supplied", riskViewsType.ToString())));
						}
					}
					else if (m.Action == TMessageAction.UPDATE)
					{
						// An Update only refreshes the PSD flag of the stored matrix; it does not
						// replace its values.
						MatrixData corrData = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID, freq, riskViewsType)];

						if (corrData.IsValidData())
						{
							corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])corrData.Value);
						}
					}
				}
			}
			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Views

		#region Portfolio Attributes
		/// <summary>
		/// Intra-model message handler routing Calculate/Update messages to correct calculation methods.
		/// Portfolio Attribute Calculate messages will process and package the inputs needed to perform a specific calculation
		/// as well as generate a message to perform actual calculation.  Subsequent Update messages using generated inputs will
		/// do actual computation.
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculatePortfolioAttributes(Message m)
		{
			// Default return is message not handled
			Message returnMessage = Message.NotHandledMessage;

			if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.UPDATE)
			{
				if (m.Subject == TMessageSubject.Portfolio)
				{
					// Some portfolio parameters depend on the frequency, so one is always added; a
					// failed lookup adds 'unknown' instead of leaving it out.
					if (!m.HasData(TMessageData.Frequency))
					{
						Message lookupMessage =
							m_Model.ScenarioModel.ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID),
								TScenarioParameterID.ActiveFrequency, out EnumData scenarioFreq);
						if (lookupMessage.Successful)
						{
							m.AddData(TMessageData.Frequency, (TFrequency)scenarioFreq.Value.Value);
						}
						else
						{
							// Some parameters depend on the frequency, so one is always supplied
							m.AddData(TMessageData.Frequency, TFrequency.unknown);
						}
					}

					// Route Portfolio Attribute Calculate/Update messages to proper calculation method
					switch ((TPortfolioAttributeType)m.GetData(TMessageData.PortfolioAttributeType))
					{
						case TPortfolioAttributeType.PortfolioRisk:
							returnMessage = MessageCalculatePortfolioRisk(m);
							break;
						case TPortfolioAttributeType.PortfolioTrackingErrorOne:
							returnMessage = MessageCalculatePortfolioTrackingError(m, true);
							break;
						case TPortfolioAttributeType.PortfolioTrackingErrorTwo:
							returnMessage = MessageCalculatePortfolioTrackingError(m, false);
							break;
						case TPortfolioAttributeType.historicalStandardDeviationWithRebalancing:
							returnMessage = MessageCalculatePortfolioHistoricalRiskWithRebalancing(m);
							break;
					}
				}
			}
			return returnMessage;
		}

		#region Standard Deviation
		/// <summary>
		/// Calculate portfolio risk given 'risk' calculation settings using risk estimates and covariances for assets in portfolio.
		/// </summary>
		/// <param name="m">RiskEstimateMessage requesting action</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculatePortfolioRisk(Message m)
		{
			Message returnMessage = Message.NotHandledMessage;
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			// The portfolio must exist before any asset or weight lookup, because the calculation
			// below indexes the portfolio collection directly.
			Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
			if(m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(pID))
			{
				returnMessage = m_ModelCalculatorUtility.PrepareAssets(m, out Asset[] assets);
				if (returnMessage.Successful)
				{
					// Only a successful asset preparation leads to the calculation.
					returnMessage = CalculatePortfolioRisk(assets, sID, pID, m);
				}
			}
			else
			{
				returnMessage = new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
					"No portfolio with id '" + pID + "' exists");
			}
			return returnMessage;
		}

		/// <summary>
		/// Calculates the historical or exponential portfolio risk given the received assets and associated information
		/// </summary>
		/// <param name="assets">Collection of currently selected assets</param>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="pID">Current portfolio ID for which to calculate risk</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculatePortfolioRisk(Asset[] assets, TScenarioID sID, Portfolio.Key pID, Message m)
		{
			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			AttributesCollection<TPortfolioAttributeType>.Key key =
				new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioRisk);
			DoubleData portfolioRiskData = new DoubleData();

			returnMessageList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new[] {
				TScenarioParameterID.ActiveFrequency,
				TScenarioParameterID.ActiveRiskEstimationType }, out ObjectModelData[] modelData));
			EnumData freq = (EnumData)modelData[0];
			EnumData meth = (EnumData)modelData[1];
			l.Add(freq);
			l.Add(meth);
			Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
			l.Add(portfolio);
			DoubleData[] riskEstimates;
			MatrixData correlations;
			if (m.Action == TMessageAction.Calculate)
			{
				// Weights, estimates and correlations use the scenario's primary estimation
				// method, and the 'WithRecalculation' helpers may compute missing inputs first.
				returnMessageList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out double[] weights));
				returnMessageList.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID,
						(TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value, out riskEstimates));
				returnMessageList.Add(m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(
					sID, (TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value, out correlations));

				if (returnMessageList.AllSuccessful())
				{
					// Risk is derived from covariance built from per-asset risk and correlation;
					// for two assets with risks 0.1 and 0.2 and correlation 0.5 the off-diagonal
					// covariance is 0.1 × 0.2 × 0.5 = 0.01.
					double[,] cov = m_UtilityCalculator.CorrelationToCovariance(
						riskEstimates.ToDotNetArray(), (double[,])correlations.Value);
					portfolioRiskData.Value = m_UtilityCalculator.CalculatePortfolioRisk(cov, weights);
				}
			}


			else
			{
				returnMessageList.Add(m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets, sID,
						(TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value, out riskEstimates));
				// On Update the stored correlation matrix for the primary method is used only as a
				// dependency; the stored portfolio value is copied unchanged.
				correlations = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID,
					(TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value)];
				((ObjectModelData)portfolioRiskData).CopyValue(((AttributesCollection<TPortfolioAttributeType>)portfolio.Attributes)[key]);
			}
			// Every asset estimate and the correlation matrix become dependencies, so a change to
			// any of them marks the portfolio risk for recalculation.
			for (int i = 0; i < riskEstimates.Length; i++)
			{
				l.Add(riskEstimates[i]);
			}
			l.Add(correlations);

			((ObjectModelData)portfolioRiskData).DerivedData = true; ;
			((ObjectModelData)portfolioRiskData).DescriptiveString = string.Format(@"{0} for '{1}' (id:{2}).",
				key.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID);
			((ObjectModelData)portfolioRiskData).AddDependant(l);

			((AttributesCollection<TPortfolioAttributeType>)portfolio.Attributes)[key] = (ObjectModelData)portfolioRiskData;

			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Risk

		#region Historical
		/// <summary>
		/// Calculate historical portfolio risk given 'risk' calculation settings using historical risk estimates,
		/// and historical risk with history period rebalancing.
		/// </summary>
		/// <param name="m">RiskEstimateMessage requesting action</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculatePortfolioHistoricalRiskWithRebalancing(Message m)
		{
			Message returnMessage = Message.NotHandledMessage;
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
			if (m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey(pID))
			{
				// No asset preparation is needed, because the rebalanced returns already cover the
				// whole portfolio.
				returnMessage = CalculatePortfolioHistoricalRiskWithRebalancing(sID, pID, m);
			}
			else
			{
				returnMessage = new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
					"No portfolio with id '" + pID + "' exists");
			}
			return returnMessage;
		}

		/// <summary>
		/// Calculates portfolio risk given the received assets and associated information
		/// </summary>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="pID">Currently active portfolio ID</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculatePortfolioHistoricalRiskWithRebalancing(TScenarioID sID, Portfolio.Key pID, Message m)
		{
			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			AttributesCollection<TPortfolioAttributeType>.Key key =
				new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.historicalStandardDeviationWithRebalancing);
			DoubleData portfolioRiskData = new DoubleData();

			returnMessageList.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ActiveFrequency, out EnumData freq));
			l.Add(freq);
			Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
			MatrixData rebalancedPortfolioReturns;
			if (m.Action == TMessageAction.Calculate)
			{
				// The two false arguments are passed through to the helper unchanged.
				returnMessageList.Add(m_ModelCalculatorUtility.GetRebalancedPortfolioReturnsWithRecalculation(sID, pID,
					out rebalancedPortfolioReturns, false, false));

				if (returnMessageList.AllSuccessful())
				{
					 
					// Length counts every element, so the copy assumes the rebalanced returns have
					// a single column.
					int i = rebalancedPortfolioReturns.Value.Length;
					double[,] returns = new double[i,1];
					for (int j = 0; j < i; j++)
					{
						returns[j, 0] = (double)rebalancedPortfolioReturns.Value.GetValue(j, 0);
					}
					// The rebalanced portfolio return series is treated as a one-asset series, so
					// row 0, column 0 of the first output is the portfolio value; the success flag
					// is not checked.
					m_RiskCalculator.CalculateHistoricalRiskAndCorrelation(returns, Utility.FrequencyToInt((TFrequency)freq.Value.Value),
						out double[,] risks, out double[,] corr);
					portfolioRiskData.Value = risks[0,0];
				}
			}
			else
			{
				// On Update the stored rebalanced returns are used only as a dependency, and the
				// stored risk value is copied.
				rebalancedPortfolioReturns = (MatrixData)((AttributesCollection<TPortfolioAttributeType>)portfolio.Attributes)[new 
					AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.rebalancedReturns)];
				((ObjectModelData)portfolioRiskData).CopyValue(((AttributesCollection<TPortfolioAttributeType>)portfolio.Attributes)[key]);
			}
			l.Add(rebalancedPortfolioReturns);

			((ObjectModelData)portfolioRiskData).DerivedData = true; ;
			((ObjectModelData)portfolioRiskData).DescriptiveString = string.Format(@"{0} for '{1}' (id:{2}).",
				key.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID);
			((ObjectModelData)portfolioRiskData).AddDependant(l);

			((AttributesCollection<TPortfolioAttributeType>)portfolio.Attributes)[key] = (ObjectModelData)portfolioRiskData;

			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Standard Deviation stuff

		#region Standard Deviation Relative (Tracking Error)
		/// <summary>
		/// Calculate portfolio tracking errors given calculation settings using risk estimates.
		/// </summary>
		/// <param name="m">RiskEstimateMessage requesting action</param>
		/// <param name="isTrackingErrorOne">True if 'trackingErrorOne', false if 'trackingErrorTwo'</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculatePortfolioTrackingError(Message m, bool isTrackingErrorOne)
		{
			Message returnMessage = Message.NotHandledMessage;
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			Portfolio.Key pID = new Portfolio.Key((int)m.GetData(TMessageData.PortfolioID));
			// Both the portfolio and the benchmark named by the scenario must exist before any
			// asset work starts.
			if (m_Model.PortfolioModel.Portfolios.Contains(pID))
			{
				ScenarioModel.Key key;
				// Tracking error one and two differ only in which scenario parameter names the
				// benchmark portfolio and which attribute key the result goes under.
				if (isTrackingErrorOne)
				{
					key = new ScenarioModel.Key(sID, TScenarioParameterID.BenchmarkOnePortfolioID);
				}
				else
				{
					key = new ScenarioModel.Key(sID, TScenarioParameterID.BenchmarkTwoPortfolioID);
				}
				// The benchmark is stored as a portfolio id; a failed lookup is returned as is.
				returnMessage = m_Model.ScenarioModel.ScenarioLookup(sID, key.m_ParameterID, out IntData benchId);
				if (returnMessage.Successful)
				{
					if (m_Model.PortfolioModel.Portfolios.Contains(new Portfolio.Key((int)benchId)))
					{
						returnMessage = m_ModelCalculatorUtility.PrepareAssets(m, out Asset[] assets);
						if (returnMessage.Successful)
						{
							// The tracking error calculation runs only after the benchmark is
							// confirmed to exist and the assets are prepared.
							returnMessage = CalculatePortfolioTrackingError(assets, sID, pID, benchId, isTrackingErrorOne, m);
						}
					}
					else
					{
						returnMessage = new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
							"No portfolio with id '" + benchId + "' exists");
					}
				}
			}
			else
			{
				returnMessage = new ErrorMessage(TMessageErrorCode.MatlabCalculationFailed,
					"No portfolio with id '" + pID + "' exists");
			}
			return returnMessage;
		}

		/// <summary>
		/// Calculates the portfolio tracking error given the received assets and associated
		/// 'tracking contribution' and 'correlation' information
		/// </summary>
		/// <param name="assets">Collection of currently selected assets</param>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="pID">Identifier of currently active portfolio</param>
		/// <param name="benchID">Identifier of current tracking error benchmark portfolio</param>
		/// <param name="isTrackingErrorOne">True if 'trackingErrorOne', false if 'trackingErrorTwo'</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculatePortfolioTrackingError(Asset[] assets, TScenarioID sID, Portfolio.Key pID, IntData benchID,
			bool isTrackingErrorOne, Message m)
		{
			List<ObjectModelData> l = new List<ObjectModelData>();
			List<Message> returnMessageList = new List<Message>();

			AttributesCollection<TPortfolioAttributeType>.Key key;
			if (isTrackingErrorOne)
			{
				key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioTrackingErrorOne);
			}
			else
			{
				key = new AttributesCollection<TPortfolioAttributeType>.Key(sID, TPortfolioAttributeType.PortfolioTrackingErrorTwo);
			}
			DoubleData trackingErrorData = new DoubleData();

			returnMessageList.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new[] {
				TScenarioParameterID.ActiveFrequency,
				TScenarioParameterID.ActiveRiskEstimationType }, out ObjectModelData[] modelData));
			EnumData freq = (EnumData)modelData[0];
			EnumData meth = (EnumData)modelData[1];
			l.Add(freq);
			l.Add(meth);
			Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
			Portfolio benchmark = m_Model.PortfolioModel.Portfolios[new Portfolio.Key((int)benchID)];
			l.Add(portfolio);
			// The benchmark id and the benchmark portfolio are both dependencies, so changing
			// either the setting or the benchmark holdings triggers recalculation.
			l.Add(benchID);
			l.Add(benchmark);
			DoubleData[] rEstimates;
			MatrixData correlations;
			if (m.Action == TMessageAction.Calculate)
			{
				returnMessageList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, pID, out double[] portWeights));
				// Benchmark weights are taken over the same selected assets as the portfolio
				// weights, so both vectors line up with the covariance matrix.
				returnMessageList.Add(m_ModelCalculatorUtility.GetPortfolioWeights(assets, sID, new Portfolio.Key((int)benchID),
					out double[] benchWeights));
				returnMessageList.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets.ToArray(), sID,
					(TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value, out rEstimates));
				returnMessageList.Add(m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(
					sID, (TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value, out correlations));

				if (returnMessageList.AllSuccessful())
				{
					double[,] cov = m_UtilityCalculator.CorrelationToCovariance(
						rEstimates.ToDotNetArray(), (double[,])correlations.Value);
					// The relative risk uses the same covariance for portfolio and benchmark,
					// built from the primary method's estimates and correlations.
					trackingErrorData.Value = m_UtilityCalculator.CalculateRelativePortfolioRisk(cov, portWeights, benchWeights);
				}
			}

			else
			{
				returnMessageList.Add(m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets.ToArray(), sID,
						(TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value, out rEstimates));
				correlations = m_Model.AssetModel.AssetCorrelations[new AssetCorrelations.Key(sID,
					(TFrequency)freq.Value.Value, (TAssetRiskEstimates)meth.Value.Value)];
				((ObjectModelData)trackingErrorData).CopyValue(((AttributesCollection<TPortfolioAttributeType>)portfolio.Attributes)[key]);
			}
			for (int i = 0; i < rEstimates.Length; i++)
			{
				l.Add(rEstimates[i]);
			}
			l.Add(correlations);

			((ObjectModelData)trackingErrorData).DerivedData = true;
			((ObjectModelData)trackingErrorData).DescriptiveString = string.Format(@"{0} for '{1}' (id:{2}).",
				key.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID);
			((ObjectModelData)trackingErrorData).AddDependant(l);

			((AttributesCollection<TPortfolioAttributeType>)portfolio.Attributes)[key] = (ObjectModelData)trackingErrorData;

			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion StandardDeviationRelative

		#endregion Calculate Portfolio Attribute


		#region Risk After Tax Functionality
		/// <summary>
		/// Model calculator class messages to predefined risk estimate and attribute messages that know how to determine if
		/// after tax risk estimates should be calculated, and how to do so if needed, calculate specific intermediate values
		/// based on (All type) Calculate messages, will process corresponding Update messages using generated inputs to do
		/// actual computation.After Tax risk estimates are calculated with a more specific calculator type of 'RiskAfterTax'
		/// that determines if risk estimation needs to be done.
		/// </summary>
		/// <param name="m">RiskEstimateMessage message object</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message MessageCalculateAfterTaxRiskAndCorrelation(Message m, TAssetRiskEstimates preTaxRiskType,
			TAssetRiskEstimates postTaxRiskType)
		{
			TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
			TFrequency freq = (TFrequency)m.GetData(TMessageData.Frequency);

			Message returnMessage = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries(m, out Asset[] assets,
				out TimeSeries[] timeseries);
			// The asset and series preparation must succeed before any after-tax work; the series
			// themselves are not used.
			if (returnMessage.Successful && returnMessage.Successful)
			{
				returnMessage = CalculateAfterTaxRiskAndCorrelation(assets, sID, freq, preTaxRiskType, postTaxRiskType, m);
			}

			return returnMessage;
		}

		/// <summary>
		/// Calculates the after tax internal rate of return risk estimate, and corresponding correlations, for 
		/// for the portfolio of all 'assets' in the 'assets' input collection.
		/// </summary>
		/// <param name="assets">Selected asset collection for current scenario</param>
		/// <param name="sID">Current scenario ID</param>
		/// <param name="freq">Calculation frequency for current scenario</param>
		/// <param name="preTaxRiskType">Type of pre-tax risk estimate to apply after tax estimate to</param>
		/// <param name="postTaxRiskType">Type of post-tax risk estimate being calculated</param>
		/// <param name="m">Message being processed</param>
		/// <returns>Message indicating (un)successful completion</returns>
		private Message CalculateAfterTaxRiskAndCorrelation(Asset[] assets, TScenarioID sID, TFrequency freq,
			TAssetRiskEstimates preTaxRiskType, TAssetRiskEstimates postTaxRiskType, Message m)
		{
			List<Message> returnMessageList = new List<Message>();

			AssetRiskEstimates.Key postTaxRiskKey = new AssetRiskEstimates.Key(sID, freq, postTaxRiskType);
			AssetCorrelations.Key preTaxCorrKey = new AssetCorrelations.Key(sID, freq, preTaxRiskType);
			AssetCorrelations.Key postTaxCorrKey = new AssetCorrelations.Key(sID, freq, postTaxRiskType);

			MatrixData corrData = new MatrixData();
			DoubleData[] riskData = new DoubleData[assets.Length];
			for (int i = 0; i < assets.Length; i++)
			{
				riskData[i] = new DoubleData();
			}

			// The tax basis is the scenario's effective tax rate type (EffectiveTaxRateType; RiskModelTaxBasis
			// was another name); the tax estimates are the assets' effective tax rates, which the tax
			// calculator stores (TaxEffective; grossTaxReturns and netTaxReturns were other names).
			returnMessageList.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.EffectiveTaxRateType,
				out EnumData tax));
			EnumData attribute = new EnumData(typeof(TAssetAttributeType), (int)TAssetAttributeType.TaxEffective);
			DoubleData[] taxEstimates;
			DoubleData[] preTaxRisks;
			if (m.Action == TMessageAction.Calculate)
			{
				// Tax estimates and pre-tax risks may be recalculated first if missing.
				returnMessageList.Add(m_ModelCalculatorUtility.GetTaxEstimatesWithRecalculation(assets, sID,
						(TAssetAttributeType)attribute.Value.Value, out taxEstimates));
				returnMessageList.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, freq,
						preTaxRiskType, out preTaxRisks));

				if (returnMessageList.AllSuccessful())
				{
					// After-tax risks are computed element by element, so the tax estimates must
					// be in the same asset order as the pre-tax risks.
					double[] postTaxRisks = m_UtilityCalculator.CalculateAfterTaxRisk(preTaxRisks.ToDotNetArray(), taxEstimates.ToDotNetArray());
					for (int i = 0; i < assets.Length; i++)
					{
						riskData[i].Value = postTaxRisks[i];
					}
				}
				// After-tax correlations are an element-by-element copy of the pre-tax matrix, so
				// they do not share an array with it.
				if (m_Model.AssetModel.AssetCorrelations[preTaxCorrKey].IsValidData())
				{
					double[,] preCorrData = (double[,])m_Model.AssetModel.AssetCorrelations[preTaxCorrKey].Value;
					double[,] postCorrData = new double[preCorrData.GetLength(0), preCorrData.GetLength(1)];
					for (int i = 0; i < preCorrData.GetLength(0); i++)
					{
						for (int j = 0; j < preCorrData.GetLength(1); j++)
						{
							postCorrData[i, j] = preCorrData[i, j];
						}
					}
					corrData.Value =  postCorrData ;
					corrData.Dimensions = postCorrData.GetDimensions(); ;
					// The PSD and dirty flags are carried over from the pre-tax matrix since the
					// values are identical.
					corrData.IsPSD = m_Model.AssetModel.AssetCorrelations[preTaxCorrKey].IsPSD;
					corrData.Dirty = m_Model.AssetModel.AssetCorrelations[preTaxCorrKey].Dirty;
				}
			}
			else
			{
				returnMessageList.Add(m_ModelCalculatorUtility.GetTaxEstimatesNoRecalculation(assets, sID,
						(TAssetAttributeType)attribute.Value.Value, out taxEstimates));
				returnMessageList.Add(m_ModelCalculatorUtility.GetRiskEstimatesNoRecalculation(assets, sID, freq,
						preTaxRiskType, out preTaxRisks));

				for (int i = 0; i < assets.Length; i++)
				{
					((ObjectModelData)riskData[i]).CopyValue(assets[i].RiskEstimates[postTaxRiskKey]);
				}
				// On Update the stored after-tax matrix is copied and only its PSD flag is
				// refreshed.
				if (m_Model.AssetModel.AssetCorrelations[postTaxCorrKey].IsValidData())
				{
					((ObjectModelData)corrData).CopyValue(m_Model.AssetModel.AssetCorrelations[postTaxCorrKey]);
					corrData.IsPSD = m_UtilityCalculator.IsMatrixPSD((double[,])corrData.Value); //would do if calculated...
				}
			}
			// Each after-tax estimate depends on the tax basis, its own pre-tax risk and its own
			// tax estimate; no display string is set for it.
			for (int i = 0; i < assets.Length; i++)
			{
				((ObjectModelData)riskData[i]).DerivedData = true;
				((ObjectModelData)riskData[i]).AddDependant(tax);
				((ObjectModelData)riskData[i]).AddDependant(preTaxRisks[i]);
				((ObjectModelData)riskData[i]).AddDependant(taxEstimates[i]);
			}
			((ObjectModelData)corrData).DerivedData = true;
			((ObjectModelData)corrData).DescriptiveString = postTaxRiskType.ToString() + " Correlations";
			((ObjectModelData)corrData).AddDependant(m_Model.AssetModel.AssetCorrelations[preTaxCorrKey]);



			/*  replace the risk data in the model and set what is in the m's response messages and add models and other
			 *  stuff as needed.
			 */
			List<ObjectModelData> dependencyRemover = new List<ObjectModelData>();
			// Old after-tax estimates are paused and replaced first, then resumed together, so
			// dependants never see a partly updated set.
			for (int i = 0; i < assets.Length; i++)
			{

				dependencyRemover.Add(assets[i].RiskEstimates[postTaxRiskKey]);
				assets[i].RiskEstimates[postTaxRiskKey].PauseUpdating();
				assets[i].RiskEstimates[postTaxRiskKey] = riskData[i];

			}
			foreach (ObjectModelData o in dependencyRemover)
			{
				o.ResumeUpdating();
			}
			m_Model.AssetModel.AssetCorrelations[postTaxCorrKey] = corrData;

			return returnMessageList.ConstructReturnMessage(m);
		}
		#endregion Risk After Tax Functionality
		#endregion Calculation functionality
	}
}
