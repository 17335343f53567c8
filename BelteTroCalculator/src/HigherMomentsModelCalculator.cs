#region Imports
using System;
using System.Collections.Generic;
using System.Linq;
using WPA30Messaging;
using BelteTro;
using WPA30FormStatus;
using WPA30MatlabCalculator;
using BelteTroTypes;
#endregion

namespace BelteTroCalculator
{
	using ExtensionMethods;

	/// <summary>
	/// Prepare and execute higher moment, sample risk, histogram, utility and success rate calculations
	/// on portfolios and assets, storing the results as derived attributes.
	/// </summary>

	#region HigherMomentsModelCalculator Class

	public class HigherMomentsModelCalculator : BaseModelCalculator
	{
		private Model m_Model;
		private IHigherMomentsCalculator m_Calculator;
		private IUtilityCalculator       m_UtilityCalculator;
		private ModelCalculatorUtility m_ModelCalculatorUtility;

		public HigherMomentsModelCalculator( Model m, IHigherMomentsCalculator calc, IUtilityCalculator utilCalc, ModelCalculatorUtility modelUtil )
		{
			m_Model                  = m;
			m_Calculator             = calc;
			m_UtilityCalculator      = utilCalc;
			m_ModelCalculatorUtility = modelUtil;

			// Both handlers are registered, and each returns NotHandledMessage for subjects that
			// are not its own.
			m_MessageHandlers.Add( MessageCalculatePortfolioAttributes );
			m_MessageHandlers.Add( MessageCalculateAssetAttributes );
		}

        /// <summary>
        /// Determines if the given message is a portfolio attribute calculation message and calculates the appropriate portfolio attribute type given the message arguments.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
		private Message MessageCalculatePortfolioAttributes( Message m )
		{
            #region function vars
            Message msg = Message.NotHandledMessage;
            #endregion

            if( m.Subject == TMessageSubject.Portfolio )
            {
                // Any other action leaves NotHandledMessage in place, so another registered
                // handler can take the message.
                if( m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Write )
                {
                    // Paired attribute types are routed to the same method because one calculation
                    // produces all of them at once.
                    switch( (TPortfolioAttributeType)m.GetData( TMessageData.PortfolioAttributeType ) )
                    {
                        case TPortfolioAttributeType.HigherMomentsSkewness:
                        case TPortfolioAttributeType.HigherMomentsExcessKurtosis:
                        case TPortfolioAttributeType.HigherMomentsJarqueBeraStatistic:
                        {
                            msg = MessageCalculatePortfolioHigherMoments( m );
                            break;
                        }
                        case TPortfolioAttributeType.SampleProbabilityOfLoss:
                        case TPortfolioAttributeType.SampleProbabilityOfLossIsValid:
                        {
                            msg = MessageCalculateSampleProbabilityOfLoss( m );
                            break;
                        }
                        case TPortfolioAttributeType.SampleValueAtRisk:
                        case TPortfolioAttributeType.SampleValueAtRiskIsValid:
                        {
                            msg = MessageCalculateSampleValueAtRisk( m );
                            break;
                        }
                        case TPortfolioAttributeType.HistogramObservations:
                        case TPortfolioAttributeType.HistogramFrequency:
                        {
                            msg = MessageCalculateHistogram( m );
                            break;
                        }
                        case TPortfolioAttributeType.UtilityScore:
                        {
                            msg = MessageCalculatePortfolioUtility( m, false );
                            break;
                        }
                        case TPortfolioAttributeType.RelativeUtilityScore:
                        {
                            msg = MessageCalculatePortfolioUtility( m, true );
                            break;
                        }
                        case TPortfolioAttributeType.SuccessRate:
                        {
				           msg = MessageCalculateSuccessRate( m );
						   break;
                        }
                    }
                }
            }

			return msg;
		}

        /// <summary>
        /// Given the message, calculates the higher moments.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageCalculatePortfolioHigherMoments( Message m )
        {
            #region function vars
            Message msg = Message.NotHandledMessage;

            TScenarioID scenarioID   = (TScenarioID)m.GetData( TMessageData.ScenarioID );  // get the scenario from the msg
            Portfolio.Key portfolioID = new Portfolio.Key( (int)m.GetData( TMessageData.PortfolioID ) );
            #endregion

            // The portfolio id is checked before any preparation, so the calculation below can
            // index Portfolios without a further check.
            if( m_Model.PortfolioModel.Portfolios.Contains( portfolioID ) == true )
            {
                Asset[] assets;
                TimeSeries[] timeSeries;
                msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries( m, out assets, out timeSeries );
                if( msg.Successful == true )
                {
                    msg = CalculatePortfolioHigherMoments( assets, timeSeries, scenarioID, portfolioID, m );
                }
            }
            else
            {
                // The assets are never prepared when the id is unknown.
                msg = new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "Portfolio ID " + portfolioID.ToString() + " does not exist." );
            }

            return msg;
        }

        /// <summary>
        /// Given a set of assets, their time series, the scenario id, and a portfolio id,
        /// calculates and stores higher moments on the portfolio depending on the 
        /// message type supplied
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="timeSeries"></param>
        /// <param name="sID"></param>
        /// <param name="pID"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message CalculatePortfolioHigherMoments( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Portfolio.Key pID, Message m )
        {
            #region function vars
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key skewnessKey = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.HigherMomentsSkewness );
            AttributesCollection<TPortfolioAttributeType>.Key kurtosisKey = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.HigherMomentsExcessKurtosis );
            AttributesCollection<TPortfolioAttributeType>.Key jbStatKey   = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.HigherMomentsJarqueBeraStatistic );

            DoubleData     skewness  = new DoubleData();
            DoubleData     kurtosis  = new DoubleData();
            BoolData       jbStat    = new BoolData();             // Jarque-Bera test result
            #endregion

            ObjectModelData[] utilParams;
            // The lookup returns values in the same order as the parameter ids requested. The
            // casts below depend on that order, so reordering one list means reordering the other.
            messages.Add( m_Model.ScenarioModel.MultipleScenarioVariableLookup( sID, new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, TScenarioParameterID.ActiveReturnEstimationType, TScenarioParameterID.ReturnDataAdjusted }, out utilParams ) );
            EnumData   prStreamFreq = (EnumData)utilParams[0];   // what is the frequency of the return streams?  (Monthly, for example)
            EnumData   retEstType   = (EnumData)utilParams[1];   // return estimate Arithmetic or Geometric?
            MatrixData adjustedReturns = (MatrixData)utilParams[2]; 

            // Each value that affects the result is recorded as a dependant. A change to any of
            // them can then mark the stored attribute as stale. A value that is left out of this
            // list will not trigger an update when it changes.
            dependants.Add( prStreamFreq );
            dependants.Add( retEstType );      // make sure to add dependants!!!!!!!!!!!!!!!
            dependants.Add( adjustedReturns ); // make sure to add dependants!!!!!!!!!!!!

            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
            dependants.Add( portfolio );
            // The selected asset set is a dependant because adding or removing an asset changes
            // the weights and estimates, even when the portfolio object itself is untouched.
            dependants.Add( m_Model.AssetModel.SelectedAssets );

            //***************************
            // if recalculate
            //***************************
            DoubleData[] retEstParams;            // parameter return estimates for the requested estimation type
            // Any action other than COMMAND_CALCULATE falls to the preserve branch. The dispatcher
            // only routes the two calculate actions here.
            if( m.Action == TMessageAction.Calculate )
            {
                // get clean return estimates
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );

                // get portfolioWeights
                double[] portfolioWeights;
                messages.Add( m_ModelCalculatorUtility.GetPortfolioWeights( assets, sID, pID, out portfolioWeights ) );

                if( messages.AllSuccessful() == true )
                {
                    // do calc....
                    double[,] returnsMatrix  = (double[,])adjustedReturns.Value;
                    double[,] skewnessEstimates;
                    double[,] kurtosisEstimates;
                    bool[,] jbTest;
                    // Unlike the asset calculation, the boolean result is not checked here. If the
                    // call reports failure, these values are still read and stored.
                    m_Calculator.HigherMoments(
                        returnsMatrix,                   // Adjusted returns matrix.
                        assets.Length,                     // The number of assets (i.e. # of return columns in retParams)
                        Utility.FrequencyToInt( (TFrequency)prStreamFreq.Value ),   // data freq
                        Utility.FrequencyToInt( (TFrequency)prStreamFreq.Value ),   // annFactor (for asset annualization)
                        retEstParams.ToDotNetArray(),    // return estimates
                        portfolioWeights,                // weights
                        0.05,                            // alpha - 5% significance level of the Jarque-Bera test
                        false,                           // is_asset_level - false: the portfolio's moments
                        out skewnessEstimates,           // skewness
                        out kurtosisEstimates,           // excess kurtosis
                        out jbTest                       // Jarque-Bera test result
                        );

                    skewness.Value = skewnessEstimates[0, 0];
                    // Only the first entry of each output is kept, the one that describes the
                    // whole portfolio.
                    kurtosis.Value = kurtosisEstimates[0, 0];
                    jbStat.Value   = jbTest[0, 0];
                }
            }
            else // (m.Action == TMessageAction.Write)
            {
                // Preserve keeps the stored values but still loads the return estimates. Without
                // them the dependants below would be incomplete and retEstParams would be
                // unassigned.
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                // CopyValue is used so a fresh object is stored with an updated dependant list,
                // while its value stays the same as the stored one.
                skewness.CopyValue( (DoubleData)portfolio.Attributes[skewnessKey] );
                kurtosis.CopyValue( (DoubleData)portfolio.Attributes[kurtosisKey] );
                jbStat.CopyValue( (BoolData)portfolio.Attributes[jbStatKey] );
            }

            // One return-estimate dependant is added per asset. This assumes retEstParams has at
            // least assets.Length entries.
            for( int i = 0; i < assets.Length; i++ )
            {
                dependants.Add( retEstParams[i] );
            }

            //****************
            // Save Off Values
            //****************

            skewness.DerivedData = true;
            skewness.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", skewnessKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            skewness.AddDependant( dependants );

            kurtosis.DerivedData = true;
            kurtosis.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", kurtosisKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            kurtosis.AddDependant( dependants );

            jbStat.DerivedData = true;
            jbStat.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", jbStatKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            jbStat.AddDependant( dependants );

            // The attributes are written even when a step failed, in which case they hold new
            // objects with no value. The failure travels in the returned message instead.
            portfolio.Attributes[skewnessKey]  = skewness;
            portfolio.Attributes[kurtosisKey]  = kurtosis;
            portfolio.Attributes[jbStatKey]    = jbStat;

            // The return message reflects every lookup and calculation collected in messages, not
            // only the last one.
            return messages.ConstructReturnMessage( m );

        }

		#region Sample VaR

		/// <summary>
		/// Given the message, calculates the sample probability of loss
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		private Message MessageCalculateSampleProbabilityOfLoss( Message m )
		{
			#region function vars

			Message msg = Message.NotHandledMessage;

			TScenarioID    scenarioID    = (TScenarioID)m.GetData( TMessageData.ScenarioID );  // get the scenario from the msg
			Portfolio.Key  portfolioID   = new Portfolio.Key( (int)m.GetData( TMessageData.PortfolioID ) );

			#endregion

			if( m_Model.PortfolioModel.Portfolios.Contains( portfolioID ) == true )
			{
				Asset[]     assets;
				TimeSeries[] timeSeries;
				msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries( m, out assets, out timeSeries );
				if( msg.Successful == true )
				{
					msg = CalculateSampleProbabilityOfLoss( assets, timeSeries, scenarioID, portfolioID, m );
				}
			}
			else
			{
				msg = new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "Portfolio ID " + portfolioID.ToString() + " does not exist." );
			}

			return msg;
		}
		/// <summary>
		/// Given a set of assets, their time series, the scenario id, and a portfolio id,
		/// calculates and stores sample probability of loss on the portfolio depending
		/// on the message type supplied
		/// </summary>
		/// <param name="assets"></param>
		/// <param name="timeSeries"></param>
		/// <param name="sID"></param>
		/// <param name="pID"></param>
		/// <param name="m"></param>
		/// <returns></returns>
		private Message CalculateSampleProbabilityOfLoss( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Portfolio.Key pID, Message m )
		{
			#region function variables

			List<Message> messages = new List<Message>();
			List<ObjectModelData> dependants = new List<ObjectModelData>();

			AttributesCollection<TPortfolioAttributeType>.Key isValidKey = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.SampleProbabilityOfLossIsValid );
			AttributesCollection<TPortfolioAttributeType>.Key pLossKey   = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.SampleProbabilityOfLoss );

			DoubleData isValid  = new DoubleData();
			DoubleData pLoss    = new DoubleData();

			#endregion

			ObjectModelData[] utilParams;

			messages.Add(
				m_Model.ScenarioModel.MultipleScenarioVariableLookup(
					sID,
					new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, 
                                                 TScenarioParameterID.UtilityPeriodicity,
                                                 TScenarioParameterID.SampleProbabilityOfLossThreshold,
						                         TScenarioParameterID.ActiveReturnEstimationType, 
						                         TScenarioParameterID.ReturnDataAdjusted },
					out utilParams )
			);

			EnumData    prStreamFreq = (EnumData)utilParams[0];   // what is the frequency of the return streams?  (Monthly, for example)
			EnumData    sampleFreq   = (EnumData)utilParams[1];   // what is the frequency of the sample?
			DoubleData  r0Value      = (DoubleData)utilParams[2];   // minimum rate of return
			EnumData    retEstType   = (EnumData)utilParams[3];   // return estimate Arithmetic or Geometric?
			MatrixData  adjustedReturns = (MatrixData)utilParams[4];

			dependants.Add( prStreamFreq );
			dependants.Add( sampleFreq );
			dependants.Add( r0Value );
			dependants.Add( retEstType );      // make sure to add dependants!!!!!!!!!!!!!!!
			dependants.Add( adjustedReturns ); // make sure to add dependants!!!!!!!!!!!!

			Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
			dependants.Add( portfolio );
            dependants.Add( m_Model.AssetModel.SelectedAssets );

            // Get the parameter (i.e. double[]) return estimates for the requested estimation type
            double[] portfolioWeights;
            messages.Add( m_ModelCalculatorUtility.GetPortfolioWeights( assets, sID, pID, out portfolioWeights ) );
            DoubleData[] retEstParams;

            // Portfolio weights are fetched before the branch here, so preserve mode also needs a
            // successful weights lookup to record a complete result.
            if( m.Action == TMessageAction.Calculate )
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );

                if( messages.AllSuccessful() == true )
                {
                    double[,] returnsMatrix = (double[,])adjustedReturns.Value;

                    double lossProb;
                    double analyticalProbabilityOfLoss;

                    // r0Value is the minimum rate of return. Its cast to double assumes DoubleData
                    // converts explicitly.
                    m_Calculator.SampleProbabilityOfLoss(
                        returnsMatrix,                           // Adjusted returns matrix.
                        retEstParams.ToDotNetArray(),            // Return estimates.
                        portfolioWeights,                        // Portfolio weights.
                        (double)r0Value,                         // Minimum rate of return.
                        Utility.FrequencyToInt( prStreamFreq ),  // Input returns frequency.
                        Utility.FrequencyToInt( sampleFreq ),    // Output frequency (sample frequency).
                        out lossProb,                            // Sample probability of loss
                        out analyticalProbabilityOfLoss          // Validity value (the analytical probability)
                    );

                    pLoss.Value    = lossProb;
                    // The validity value is kept as a double in the IsValid attribute, not as a
                    // bool, because it is the analytical probability returned by the calculator.
                    isValid.Value  = analyticalProbabilityOfLoss;
                }
            }
            else //  (m.Action == TMessageAction.Write)
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                pLoss.CopyValue( (DoubleData)portfolio.Attributes[pLossKey] );
                isValid.CopyValue( (DoubleData)portfolio.Attributes[isValidKey] );
            }

            for( int i = 0; i < retEstParams.Length; i++ )
            {
                dependants.Add( retEstParams[i] );
            }

            //****************
            // Save Off Values
            //****************

            pLoss.DerivedData = true;      pLoss.AddDependant( dependants );        pLoss.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", pLossKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            isValid.DerivedData = true;    isValid.AddDependant( dependants );      isValid.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", isValidKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );

            portfolio.Attributes[pLossKey] = pLoss;
            portfolio.Attributes[isValidKey] = isValid;

            return messages.ConstructReturnMessage( m );

		}

        /// <summary>
        /// Given the message, calculates the sample VaR.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageCalculateSampleValueAtRisk( Message m )
        {
            #region function vars
            Message msg = Message.NotHandledMessage;

            TScenarioID    scenarioID    = (TScenarioID)m.GetData( TMessageData.ScenarioID );  // get the scenario from the msg
            Portfolio.Key  portfolioID   = new Portfolio.Key( (int)m.GetData( TMessageData.PortfolioID ) );
            #endregion

            if( m_Model.PortfolioModel.Portfolios.Contains( portfolioID ) == true )
            {
                Asset[]     assets;
                TimeSeries[] timeSeries;
                msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries( m, out assets, out timeSeries );
                if( msg.Successful == true )
                {
                    msg = CalculateSampleValueAtRisk( assets, timeSeries, scenarioID, portfolioID, m );
                }
            }
            else
            {
                msg = new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "Portfolio ID " + portfolioID.ToString() + " does not exist." );
            }

            return msg;
        }
		/// <summary>
		/// Given a set of assets, their time series, the scenario id, and a portfolio id,
		/// calculates and stores sample VaR on the portfolio depending
		/// on the message type supplied
		/// </summary>
		/// <param name="assets"></param>
		/// <param name="timeSeries"></param>
		/// <param name="sID"></param>
		/// <param name="pID"></param>
		/// <param name="m"></param>
		/// <returns></returns>
		private Message CalculateSampleValueAtRisk( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Portfolio.Key pID, Message m )
		{
			#region function variables

			List<Message> messages = new List<Message>();
			List<ObjectModelData> dependants = new List<ObjectModelData>();

			AttributesCollection<TPortfolioAttributeType>.Key isValidKey = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.SampleValueAtRiskIsValid );
			AttributesCollection<TPortfolioAttributeType>.Key var        = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.SampleValueAtRisk );

			DoubleData isValid = new DoubleData();
			DoubleData VaR     = new DoubleData();

			#endregion

			ObjectModelData[] utilParams;
			messages.Add( 
				m_Model.ScenarioModel.MultipleScenarioVariableLookup( 
						sID,
						new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, 
						                             TScenarioParameterID.UtilityPeriodicity,
						                             TScenarioParameterID.SampleValueAtRiskThreshold, 
						                             TScenarioParameterID.PortfolioValue, 
						                             TScenarioParameterID.ActiveReturnEstimationType, 
						                             TScenarioParameterID.ReturnDataAdjusted },
						out utilParams )
			);

			EnumData    prStreamFreq = (EnumData)utilParams[0];   // what is the frequency of the return streams?  (Monthly, for example)
			EnumData    sampleFreq   = (EnumData)utilParams[1];   // what is the frequency of the sample?
			DoubleData  varThreshold   = (DoubleData)utilParams[2];   // the VaR threshold (its confidence level)
			DoubleData  portfolioValue = (DoubleData)utilParams[3];   // the portfolio value the VaR is a loss of
			EnumData    retEstType   = (EnumData)utilParams[4];   // return estimate Arithmetic or Geometric?
			MatrixData  adjustedReturns = (MatrixData)utilParams[5];

			dependants.Add( prStreamFreq );
			dependants.Add( sampleFreq );
			dependants.Add( varThreshold );
			dependants.Add( portfolioValue );
			dependants.Add( retEstType );      // make sure to add dependants!!!!!!!!!!!!!!!
			dependants.Add( adjustedReturns ); // make sure to add dependants!!!!!!!!!!!!

			Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
			dependants.Add( portfolio );
            dependants.Add( m_Model.AssetModel.SelectedAssets );

            // Get portfolio weights
            double[] weights;
            messages.Add( m_ModelCalculatorUtility.GetPortfolioWeights( assets, sID, pID, out weights ) );

            // Get the parameter (i.e. double[]) return estimates for the requested estimation type
            DoubleData[] retEstParams;

            if( m.Action == TMessageAction.Calculate )
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );

                if( messages.AllSuccessful() == true )
                {
                    double[,] returnsMatrix = (double[,])adjustedReturns.Value;

                    double sampleVar;
                    double analyticalValueAtRisk;

                    // Unlike the histogram and utility calls, there is no success flag here. The
                    // outputs are stored whenever the inputs loaded.
                    m_Calculator.SampleValueAtRisk(
                        returnsMatrix,                           // Adjusted returns matrix.
                        retEstParams.ToDotNetArray(),            // Return estimates.
                        weights,                                 // Portfolio weights.
                        (double)varThreshold,                    // VaR threshold.
                        (double)portfolioValue,                  // Portfolio value.
                        Utility.FrequencyToInt( prStreamFreq ),  // Input returns frequency.
                        Utility.FrequencyToInt( sampleFreq ),    // Output frequency (sample frequency).
                        out sampleVar,                           // Sample VaR
                        out analyticalValueAtRisk                // Validity value (the analytical VaR)
                    );

                    VaR.Value    = sampleVar;
                    isValid.Value  = analyticalValueAtRisk;
                }

            }
            else //  (m.Action == TMessageAction.Write)
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                // The VaR key variable is named var. Both attributes are copied together so that
                // the value and its validity stay paired.
                VaR.CopyValue( (DoubleData)portfolio.Attributes[var] );
                isValid.CopyValue( (DoubleData)portfolio.Attributes[isValidKey] );
            }

            for( int i = 0; i < retEstParams.Length; i++ )
            {
                dependants.Add( retEstParams[i] );
            }

            //****************
            // Save Off Values
            //****************

            VaR.DescriptiveString   = string.Format( "{0} for '{1}' (id:{2}).", var.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            VaR.DerivedData = true;
            VaR.AddDependant( dependants );

            isValid.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).",     isValidKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            isValid.DerivedData = true;
            isValid.AddDependant( dependants );

            portfolio.Attributes[var]       = VaR;
            portfolio.Attributes[isValidKey] = isValid;

            return messages.ConstructReturnMessage( m );

		}
		#endregion

		#region Histogram

		/// <summary>
		/// Given the message, calculates the Histogram
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		private Message MessageCalculateHistogram( Message m )
		{
			#region function vars

			Message msg = Message.NotHandledMessage;

			TScenarioID    scenarioID    = (TScenarioID)m.GetData( TMessageData.ScenarioID );  // get the scenario from the msg
			Portfolio.Key  portfolioID   = new Portfolio.Key( (int)m.GetData( TMessageData.PortfolioID ) );

			#endregion

			if( m_Model.PortfolioModel.Portfolios.Contains( portfolioID ) == true )
			{
				Asset[]     assets;
				TimeSeries[] timeSeries;
				msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries( m, out assets, out timeSeries );
				if( msg.Successful == true )
				{
					msg = CalculateHistogram( assets, timeSeries, scenarioID, portfolioID, m );
				}
			}
			else
			{
				msg = new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "Portfolio ID " + portfolioID.ToString() + " does not exist." );
			}

			return msg;
		}
		/// <summary>
		/// Given a set of assets, their time series, the scenario id, and a portfolio id,
		/// calculates and stores the histogram on the portfolio depending
		/// on the message type supplied
		/// </summary>
		/// <param name="assets"></param>
		/// <param name="timeSeries"></param>
		/// <param name="sID"></param>
		/// <param name="pID"></param>
		/// <param name="m"></param>
		/// <returns></returns>
		private Message CalculateHistogram( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Portfolio.Key pID, Message m )
		{
			#region function variables

			List<ObjectModelData> dependants = new List<ObjectModelData>();
			List<Message> messages = new List<Message>();

			AttributesCollection<TPortfolioAttributeType>.Key frequencyKey = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.HistogramFrequency );
			AttributesCollection<TPortfolioAttributeType>.Key obsKey       = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.HistogramObservations );


			CollectionData<DoubleKey, DoubleData> observations = new CollectionData<DoubleKey, DoubleData>();
			CollectionData<DoubleKey, DoubleData> frequency    = new CollectionData<DoubleKey, DoubleData>();

			#endregion

			ObjectModelData[] Params;
			messages.Add(
			m_Model.ScenarioModel.MultipleScenarioVariableLookup( 
						sID,
						new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, 
						                             TScenarioParameterID.ActiveReturnEstimationType, 
						                             TScenarioParameterID.UtilityPeriodicity,
													 TScenarioParameterID.HistogramBinCount,
                                                     TScenarioParameterID.ReturnDataAdjusted
                        },
						out Params )
			);


            EnumData prStreamFreq        = (EnumData)Params[0];     // what is the frequency of the return streams?  (Monthly, for example)
            EnumData retEstType          = (EnumData)Params[1];     // return estimate Arithmetic or Geometric?
            EnumData sampleFreq          = (EnumData)Params[2];     // what is the frequency of the sample?
            IntData  binCount            = (IntData)Params[3];      // how many bins will be cut off in the histogram calculation
            MatrixData adjustedReturns   = (MatrixData)Params[4];

            dependants.Add( prStreamFreq );
            dependants.Add( retEstType );            // make sure to add dependants!!!!!!!!!!!!!!!
            dependants.Add( sampleFreq );
            dependants.Add( binCount );
            dependants.Add( adjustedReturns );       // make sure to add dependants!!!!!!!!!!!!

            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
            dependants.Add( portfolio );

            // Get the parameter (i.e. double[,] asset return matrix) return estimates for the requested estimation type
            DoubleData[] retEstParams;
            double[] portfolioWeights;

            // if Recalculate then Calculate....
            if( m.Action == TMessageAction.Calculate )
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                messages.Add( m_ModelCalculatorUtility.GetPortfolioWeights( assets, sID, pID, out portfolioWeights ) );

                if( messages.AllSuccessful() == true )
                {

                    double[,] returnsMatrix = (double[,])adjustedReturns.Value;
                    double[,] analyticalY;   // observation values
                    double[,] analyticalX;   // observation keys
                    double[,] empiricalY;    // frequency values
                    double[,] empiricalX;    // frequency keys

                    bool success = m_Calculator.Histogram(
                        returnsMatrix,                           // Adjusted returns matrix.
                        retEstParams.ToDotNetArray(),            // Return estimates.
                        portfolioWeights,                        // Portfolio weights.
                        Utility.FrequencyToInt( prStreamFreq ),  // Input returns frequency.
                        Utility.FrequencyToInt( sampleFreq ),    // Output frequency (sample frequency).
                        binCount.Value.Value,                    // Number of bins.
                        out empiricalY,                          // Empirical density (frequency values).
                        out empiricalX,                          // Its bins (frequency keys).
                        out analyticalY,                         // Analytical density (observation values).
                        out analyticalX                          // Its points (observation keys).
                    );

                    if( success == true )
                    {
                        // convert to collections of key-value pairs
                        for( int i = 0; i < analyticalX.Length; i++ )
                        {
                            // Observation keys come from analyticalX and their values from
                            // analyticalY. The duplicate argument false follows the collection's
                            // Add signature.
                            observations.Add( new DoubleKey( analyticalX[0,i] ), new DoubleData( analyticalY[0, i] ), false );
                        }
                    
                        for( int i = 0; i < empiricalX.Length; i++ )
                        {
                            // Frequency keys come from empiricalX and the densities from
                            // empiricalY. A 10-bin result gives 10 entries.
                            frequency.Add( new DoubleKey( empiricalX[0, i] ), new DoubleData( empiricalY[0,i] ), false);
                        }
                    }
                    else
                    {
                        // The failure is reported with the portfolio-id error code, although the
                        // portfolio exists. Empty collections are still stored below.
                        messages.Add( new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "CalculateHistogram failed to complete successfully" ) );
                    }

                }

            }
            else //  (m.Action == TMessageAction.Write)
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                observations.CopyValue( (CollectionData<DoubleKey, DoubleData>)portfolio.Attributes[obsKey] );
                frequency.CopyValue( (CollectionData<DoubleKey, DoubleData>)portfolio.Attributes[frequencyKey] );
            }

            for( int i = 0; i < retEstParams.Length; i++ )
            {
                dependants.Add( retEstParams[i] );
            }

            //****************
            // Save Off Values
            //****************

            observations.DerivedData           = true;
            frequency.DerivedData           = true;
            observations.DescriptiveString  = string.Format( "{0} for '{1}' (id:{2}).",      obsKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            observations.AddDependant( dependants );

            frequency.DescriptiveString     = string.Format( "{0} for '{1}' (id:{2}).", frequencyKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            frequency.AddDependant( dependants );

            portfolio.Attributes[obsKey]       = observations;
            portfolio.Attributes[frequencyKey] = frequency;

            return messages.ConstructReturnMessage( m );
		}
		#endregion

		#region AssetModel Calculations
        /// <summary>
        /// Determines if the given message is an assetAttribute calculation and calculates the asset higher moments based on the attribute 
        /// type in the messages.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
		private Message MessageCalculateAssetAttributes( Message m )
		{
			Message msg = Message.NotHandledMessage;

			// Only asset subjects are handled here. Portfolio attributes go to the other
			// registered handler.
			if( m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Write )
			{
                if( m.Subject == TMessageSubject.AssetAttribute )
				{
					switch( (TAssetAttributeType)m.GetData( TMessageData.AssetAttributeType ) )
					{
						case TAssetAttributeType.HigherMomentSkewness:
						case TAssetAttributeType.HigherMomentExcessKurtosis:
						case TAssetAttributeType.HigherMomentJarqueBeraStatistic:
						{
							msg = MessageCalculateAssetHigherMoments( m );
							break;
						}
					}
				}
			}
			return msg;
		}
        /// <summary>
        /// Constucts the payload for calculating the higher moments on the selected set of assets from their time series.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageCalculateAssetHigherMoments( Message m )
        {
            //****************
            // Init Params
            //****************
            TScenarioID sID = (TScenarioID)m.GetData( TMessageData.ScenarioID );

            Asset[]        selectedAssets;
            TimeSeries[]    timeSeries;

            Message msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries( m, out selectedAssets, out timeSeries );
            if( msg.Successful == true )
            {
                msg = CalculateAssetHigherMoments( selectedAssets, timeSeries, sID, m );
            }

            return msg;
        }
        /// <summary>
        /// Calculates the Higher Moments on the supplied assets and their time series and 
        /// stores the results.
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="timeSeries"></param>
        /// <param name="sID"></param>
        /// <param name="m"></param>
        /// <returns></returns>
		private Message CalculateAssetHigherMoments( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Message m )
		{
			//****************
			// Init Params
			//****************

            #region function vars

			List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TAssetAttributeType>.Key skewnessKey = new AttributesCollection<TAssetAttributeType>.Key( sID, TAssetAttributeType.HigherMomentSkewness );
            AttributesCollection<TAssetAttributeType>.Key kurtosisKey = new AttributesCollection<TAssetAttributeType>.Key( sID, TAssetAttributeType.HigherMomentExcessKurtosis );
            AttributesCollection<TAssetAttributeType>.Key jbStatKey = new AttributesCollection<TAssetAttributeType>.Key( sID, TAssetAttributeType.HigherMomentJarqueBeraStatistic );

            // There is one result object per asset, all created before the branch so that both
            // modes fill the same arrays.
            DoubleData[] skewness = new DoubleData[assets.Length];
            DoubleData[] kurtosis = new DoubleData[assets.Length];
            BoolData[]   jbStat   = new BoolData[assets.Length];

            #endregion

            for( int i = 0; i < assets.Length; i++ )
            {
                skewness[i] = new DoubleData();
                kurtosis[i] = new DoubleData();
                jbStat[i]   = new BoolData();
            }

            ObjectModelData[] utilParams;
            messages.Add( 
                m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                        sID,
                        new TScenarioParameterID[] { TScenarioParameterID.ActiveFrequency, 
						                             TScenarioParameterID.ActiveReturnEstimationType, 
						                             TScenarioParameterID.ReturnDataAdjusted },
                        out utilParams )
            );
            EnumData   prStreamFreq = (EnumData)utilParams[0];   // what is the frequency of the return streams?  (Monthly, for example)
            EnumData   retEstType   = (EnumData)utilParams[1];   // return estimate Arithmetic or Geometric?
            MatrixData adjustedReturns = (MatrixData)utilParams[2]; 

            dependants.Add( prStreamFreq );
            dependants.Add( retEstType );      // make sure to add dependants!!!!!!!!!!!!!!!
            dependants.Add( adjustedReturns ); // make sure to add dependants!!!!!!!!!!!!

            //***************************
            // if recalculate
            //***************************
            DoubleData[] retEstParams;            // parameter return estimates for the requested estimation type
            if( m.Action == TMessageAction.Calculate )
            {
                // get clean return estimates
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );

                // create portfolioWeights
                double[] portfolioWeights = new double[assets.Length];
                for( int i = 0; i < assets.Length; i++ )
                {
                    // Every weight is zero because this call is for the individual assets, not for
                    // a portfolio. The asset-level results are requested with the is_asset_level
                    // flag set to true below.
                    portfolioWeights[i] = 0.0;
                }

                if( messages.AllSuccessful() == true )
                {
                    // do calc....
                    double[,] returnsMatrix  = (double[,])adjustedReturns.Value;
                    double[,] skewnessEstimates;
                    double[,] kurtosisEstimates;
                    bool[,] jbTest;
                    bool success = m_Calculator.HigherMoments(
                        returnsMatrix,                   // Adjusted returns matrix.
                        assets.Length,                     // The number of assets (i.e. # of return columns in retParams)
                        Utility.FrequencyToInt( (TFrequency)prStreamFreq.Value ),   // data freq
                        Utility.FrequencyToInt( (TFrequency)prStreamFreq.Value ),   // annFactor (for asset annualization)
                        retEstParams.ToDotNetArray(),    // return estimates
                        portfolioWeights,                // weights
                        0.05,                            // alpha - 5% significance level of the Jarque-Bera test
                        true,                            // is_asset_level - true: each asset's moments
                        out skewnessEstimates,           // skewness
                        out kurtosisEstimates,           // excess kurtosis
                        out jbTest                       // Jarque-Bera test result
                        );

                    if( success == true )
                    {
                        for( int i = 0; i < assets.Length; i++ )
                        {
                            // Column i of each output row belongs to asset i, so the outputs must
                            // hold at least assets.Length columns. Asset order here has to match
                            // the order of the return estimates.
                            skewness[i].Value = skewnessEstimates[0, i];
                            // The portfolio calculation reads the same outputs at index [0, 0].
                            kurtosis[i].Value = kurtosisEstimates[0, i];
                            jbStat[i].Value = jbTest[0, i];
                        }
                    }
                    else
                    {
                        messages.Add( new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "CalculateAssetHigherMoments failed to complete successfully" ) );
                    }
                }

            }
            else // else m.Action == TMessageAction.Write)
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );

                for( int i = 0; i < assets.Length; i++ )
                {
                    skewness[i].CopyValue( (DoubleData)assets[i].Attributes[skewnessKey] );
                    kurtosis[i].CopyValue( (DoubleData)assets[i].Attributes[kurtosisKey] );
                    jbStat[i].CopyValue( (BoolData)assets[i].Attributes[jbStatKey] );
                }
            }

            //****************
			// Save Off Values
			//****************
            List<ObjectModelData> suppressedDispatchAssetCollection = new List<ObjectModelData>();
            for( int i = 0; i < assets.Length; i++ )
			{
                skewness[i].DerivedData = true;
                skewness[i].DescriptiveString   = string.Format( "{0} for '{1}'.", skewnessKey.m_AttributeType.ToString(), assets[i].AssetModelDisplayName );
                skewness[i].AddDependant( dependants );
                skewness[i].AddDependant( retEstParams[i] );

                kurtosis[i].DerivedData = true;
                kurtosis[i].DescriptiveString   = string.Format( "{0} for '{1}'.", kurtosisKey.m_AttributeType.ToString(), assets[i].AssetModelDisplayName );
                kurtosis[i].AddDependant( dependants );
                kurtosis[i].AddDependant( retEstParams[i] );

                jbStat[i].DerivedData = true;
                jbStat[i].DescriptiveString     = string.Format( "{0} for '{1}'.",   jbStatKey.m_AttributeType.ToString(), assets[i].AssetModelDisplayName );
                jbStat[i].AddDependant( dependants );
                jbStat[i].AddDependant( retEstParams[i] );

                // PauseUpdating is called on the value currently stored under the key, before it
                // is replaced, and that same old value is kept in the list so ResumeUpdating
                // reaches it after every asset has its new skewness, kurtosis and Jarque-Bera
                // values. Storing first and pausing afterwards would pause the new value instead
                // and leave the old one active while the loop runs.
                assets[i].Attributes[skewnessKey].PauseUpdating();
                suppressedDispatchAssetCollection.Add( assets[i].Attributes[skewnessKey] );
                assets[i].Attributes[skewnessKey]  = skewness[i];

                assets[i].Attributes[kurtosisKey].PauseUpdating();
                suppressedDispatchAssetCollection.Add( assets[i].Attributes[kurtosisKey] );
                assets[i].Attributes[kurtosisKey]  = kurtosis[i];

                assets[i].Attributes[jbStatKey].PauseUpdating();
                suppressedDispatchAssetCollection.Add( assets[i].Attributes[jbStatKey] );
                assets[i].Attributes[jbStatKey]    = jbStat[i];
			}

            // Resuming comes only after all three attributes of every asset have been replaced.
            // With 4 assets that is 12 held values resumed together at the end rather than one at
            // a time inside the loop.
            foreach( ObjectModelData omd in suppressedDispatchAssetCollection )
            {
                omd.ResumeUpdating();
            }


            return messages.ConstructReturnMessage( m );
		}
		#endregion

		#region Utility Calculation
		/// <summary>
		/// isRelative selects between the absolute utility score and its difference from the
		/// scenario's benchmark portfolio.
		/// </summary>
		private Message MessageCalculatePortfolioUtility( Message m, bool isRelative )
		{
            #region function variables
            TScenarioID sID = (TScenarioID)m.GetData( TMessageData.ScenarioID );
            Portfolio.Key portfolioID = new Portfolio.Key( (int)m.GetData( TMessageData.PortfolioID ) );
			#endregion

			Message msg;

			if( m_Model.PortfolioModel.Portfolios.Contains( portfolioID ) == true )
			{
				Asset[] assets;
				TimeSeries[] timeSeries;
				msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries( m, out assets, out timeSeries );
				if( msg.Successful == true )
				{
					// Absolute utility uses the asset data directly. Relative utility first needs
					// a benchmark portfolio id from the scenario, and that lookup can fail on its
					// own.
					if( isRelative == false )
					{
						msg = CalculatePortfolioUtility( assets, timeSeries, sID, portfolioID, m );
					}
					else
					{
						IntData benchID;
						msg = m_Model.ScenarioModel.ScenarioLookup( sID, TScenarioParameterID.PortfolioBenchmark_PID, out benchID );
						if( msg.Successful == true )
						{
							// The benchmark id comes from scenario data, not from the message, so
							// it can name a portfolio that is absent. Returning here stops the
							// indexer inside CalculateRelativePortfolioUtility from being reached
							// with an unknown key.
							if( m_Model.PortfolioModel.Portfolios.Dictionary.ContainsKey( new Portfolio.Key( (int)benchID ) ) == false )
							{
								msg = new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "The specified benchmark portfolio '" + benchID + "' does not exist in the PortfolioModel" );
								return msg;
							}

							msg = CalculateRelativePortfolioUtility( assets, timeSeries, sID, portfolioID, benchID, m );
						}
					}
				}
			}
			else
			{
				msg = new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "Portfolio ID " + portfolioID.ToString() + " does not exist." );
			}

			return msg;
		}
		/// <summary>
		/// This computes the absolute utility score for one portfolio under one scenario, or copies
		/// the stored score in preserve mode.
		/// </summary>
		private Message CalculatePortfolioUtility( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Portfolio.Key pID, Message m )
		{
			//****************
			// Init Params
			//****************

            #region function vars
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key utilityScore = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.UtilityScore );
            DoubleData score      = new DoubleData();
            #endregion

            ObjectModelData[] utilParams;
            messages.Add(
                m_Model.ScenarioModel.MultipleScenarioVariableLookup(
                        sID,
                        new TScenarioParameterID[] { TScenarioParameterID.UtilityType, 
						                             TScenarioParameterID.ActiveFrequency, 
						                             TScenarioParameterID.UtilityPeriodicity,
						                             TScenarioParameterID.ActiveReturnEstimationType, 
						                             TScenarioParameterID.ReturnDataAdjusted },
                        out utilParams )
            );

            EnumData    utilityType         = (EnumData)utilParams[0];    // Utility type 
            EnumData    prStreamFreq        = (EnumData)utilParams[1];    // what is the frequency of the return streams?  (Monthly, for example)
            EnumData    sampleFreq          = (EnumData)utilParams[2];    // what is the frequency of the sample?
            EnumData    retEstType          = (EnumData)utilParams[3];    // Return Estimate type.
            MatrixData  adjustedReturns     = (MatrixData)utilParams[4];  // adjusted return data matrix

            dependants.Add( utilityType );
            dependants.Add( prStreamFreq );
            dependants.Add( sampleFreq );
            dependants.Add( retEstType );
            dependants.Add( adjustedReturns );

            double[,] linearConstraints;
            DoubleData gamma1 = null;                             // The CRRA risk aversion parameter.
            DoubleData gamma2 = null;
            DoubleData theta  = null;
            DoubleData slopeA = null;
            DoubleData slopeB = null;
            // The utility parameters are filled according to the utility type. The helper may add
            // its own dependants through the ref list.
            messages.Add( m_ModelCalculatorUtility.GetPortfolioUtilityParameters( sID, (TUtilityType)utilityType.Value, out gamma1, out gamma2, out theta, out slopeA, out slopeB, ref dependants ) );

            double[] assetMinConstraints;
            double[] assetMaxConstraints;
            messages.Add( m_ModelCalculatorUtility.GetMinMaxConstraints( sID, assets, out assetMinConstraints, out assetMaxConstraints, ref dependants ) );

            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
            double[] portfolioWeights;
            messages.Add( m_ModelCalculatorUtility.GetPortfolioWeights( assets, sID, pID, out portfolioWeights ) );
            dependants.Add( portfolio );

            // Get the parameter (i.e. double[,] asset return matrix) return estimates for the requested estimation type
            DoubleData[] retEstParams;
            // NaN marks the linear-constraint bounds as unspecified for the calculator.
            double lb = double.NaN;         // unspecified bounds for linear constraints
            double ub = double.NaN;         // unspecified bounds for linear constraints

			//****************
			// Do Recalc
			//****************
            if( m.Action == TMessageAction.Calculate )
            {
        		// Return estimates use the frequency of the return streams, prStreamFreq, as in
        		// the other methods.
        		messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                messages.Add( m_ModelCalculatorUtility.GetLinearConstraints( sID, assets, retEstParams.ToDotNetArray(), out linearConstraints, ref dependants, false ) );                    
                if( messages.AllSuccessful() == true )
                {
                    double[,] returnsMatrix = (double[,])adjustedReturns.Value;

                    double calcValue;
					bool calcSuccess = m_Calculator.PortfolioUtility(
							returnsMatrix, retEstParams.ToDotNetArray(), portfolioWeights,     // returns, return estimates, portfolio weights
							linearConstraints, assetMinConstraints, assetMaxConstraints,        // linear constraints, asset min, asset max
							Utility.FrequencyToInt( prStreamFreq ), Utility.UtilityTypeToInt( utilityType ), Utility.FrequencyToInt( sampleFreq ),    // return streams frequency, utility type, sample frequency
							gamma1.Value.Value, gamma2.Value.Value, theta.Value.Value, slopeA.Value.Value, slopeB.Value.Value,         // utility parameters
							lb, ub, false,   // linCon: lower/upper bounds, logging disabled
							out calcValue
						);


					if(calcSuccess == true )
					{
						score.Value = calcValue;
					}
					else
					{
						messages.Add( new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "CalculatePortfolioUtility did not complete successfully" ) );
					}
                }

            }
			//****************
			// Do Preserve
			//****************
			else // else m.Action == TMessageAction.Write)
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                // Constraints are loaded in preserve mode too, so their dependants are recorded in
                // the same way as after a recalculation.
                messages.Add( m_ModelCalculatorUtility.GetLinearConstraints( sID, assets, retEstParams.ToDotNetArray(), out linearConstraints, ref dependants, false ) );   
                score.CopyValue( (DoubleData)portfolio.Attributes[utilityScore] );
            }

            for( int i = 0; i < retEstParams.Length; i++ )
            {
                dependants.Add( retEstParams[i] );
            }

            //****************
            // Save Off Values
            //****************

			score.DerivedData = true;
			score.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", utilityScore.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
			score.AddDependant( dependants );

			portfolio.Attributes[utilityScore] = score;

			return messages.ConstructReturnMessage( m );
		}

        /// <summary>
        /// The relative utility is the portfolio's utility score minus the benchmark's, with both
        /// recorded as dependants.
        /// </summary>
        private Message CalculateRelativePortfolioUtility( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Portfolio.Key pID, IntData benchID, Message m )
		{
            //****************
            // Init Params
            //****************

            #region function vars
            List<ObjectModelData> dependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            AttributesCollection<TPortfolioAttributeType>.Key utilityScore         = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.UtilityScore );
            AttributesCollection<TPortfolioAttributeType>.Key relativeUtilityScore  = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.RelativeUtilityScore );

            DoubleData score = new DoubleData();
            #endregion

            Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
			Portfolio benchmarkPortfolio = m_Model.PortfolioModel.Portfolios[new Portfolio.Key( benchID.Value.Value )];
            dependants.Add( portfolio );
            dependants.Add( benchID );
			dependants.Add( benchmarkPortfolio );

            DoubleData scoreP;
            DoubleData scoreB;

			//****************
			// Do Recalc
			//****************
			if( m.Action == TMessageAction.Calculate )
			{
                // Both utility scores are fetched with recalculation, so a stale stored score on
                // either the portfolio or the benchmark cannot feed the difference. The benchmark
                // is always read under the same scenario as the portfolio.
                messages.Add( m_ModelCalculatorUtility.GetDoubleDataPortfolioAttributeWithRecalculation( pID.m_PortfolioID, sID, TPortfolioAttributeType.UtilityScore, out scoreP ) );
                messages.Add( m_ModelCalculatorUtility.GetDoubleDataPortfolioAttributeWithRecalculation( benchID.Value.Value, sID, TPortfolioAttributeType.UtilityScore, out scoreB ) );

                if( messages.AllSuccessful() == true )
                {
                    // The relative score is the portfolio utility minus the benchmark utility. For
                    // example 0.12 - 0.09 gives 0.03. If either score has no value the result has
                    // no value too, rather than treating the missing score as zero.
                    score.Value = scoreP.Value == null || scoreB.Value == null ? (double?)null : scoreP.Value - scoreB.Value;
                }

			}
			//****************
			// Do Preserve
			//****************
			else // else m.Action == TMessageAction.Write)
			{
                // In preserve mode the stored utility scores are read only so they can be recorded
                // as dependants. The relative score itself is copied, not recomputed from them.
                scoreP = (DoubleData)portfolio.Attributes[utilityScore];
                scoreB = (DoubleData)benchmarkPortfolio.Attributes[utilityScore];
                score.CopyValue( (DoubleData)portfolio.Attributes[relativeUtilityScore] );
			}

            dependants.Add( scoreP );
            dependants.Add( scoreB );

            //****************
            // Save Off Values
            //****************
            score.DerivedData = true;
            score.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", relativeUtilityScore.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            score.AddDependant( dependants );

            portfolio.Attributes[relativeUtilityScore] = score;

			return messages.ConstructReturnMessage( m );
		}

		#endregion

		#region Success Rate

		/// <summary>
		/// Given the message, calculates the success rate
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		private Message MessageCalculateSuccessRate( Message m )
		{
            #region function vars
            Message msg = Message.NotHandledMessage;

            TScenarioID scenarioID = (TScenarioID)m.GetData( TMessageData.ScenarioID );  // get the scenario from the msg
            Portfolio.Key portfolioID = new Portfolio.Key( (int)m.GetData( TMessageData.PortfolioID ) );

            #endregion

			if( m_Model.PortfolioModel.Portfolios.Contains( portfolioID ) == true )
			{
				Asset[]     assets;
				TimeSeries[] timeSeries;
				msg = m_ModelCalculatorUtility.PrepareAssetsAndTimeSeries( m, out assets, out timeSeries );
				if( msg.Successful == true )
				{
					msg = CalculateSuccessRate( assets, timeSeries, scenarioID, portfolioID, m );
				}
			}
			else
			{
				msg = new ErrorMessage( TMessageErrorCode.PORTFOLIO_ID_INVALID, "Portfolio ID " + portfolioID.ToString() + " does not exist." );
			}

			return msg;
		}
         
        /// <summary>
        /// Given the assets and their time series, the scenario and portfolio id info, calulcates 
        /// the success rate and stores it.
        /// </summary>
        /// <param name="assets"></param>
        /// <param name="timeSeries"></param>
        /// <param name="sID"></param>
        /// <param name="pID"></param>
        /// <param name="m"></param>
        /// <returns></returns>
		private Message CalculateSuccessRate( Asset[] assets, TimeSeries[] timeSeries, TScenarioID sID, Portfolio.Key pID, Message m )
		{
			#region function variables

			List<ObjectModelData> dependants = new List<ObjectModelData>();
			List<Message> messages = new List<Message>();

			AttributesCollection<TPortfolioAttributeType>.Key successRateKey = new AttributesCollection<TPortfolioAttributeType>.Key( sID, TPortfolioAttributeType.SuccessRate );
			DoubleData                value        = new DoubleData();

			#endregion

			ObjectModelData[] utilParams;
			messages.Add( 
			m_Model.ScenarioModel.MultipleScenarioVariableLookup(
						sID,
						new TScenarioParameterID[] { TScenarioParameterID.UtilityType, 
						                             TScenarioParameterID.ActiveFrequency, 
						                             TScenarioParameterID.UtilityPeriodicity,
						                             TScenarioParameterID.ActiveReturnEstimationType, 
						                             TScenarioParameterID.ReturnDataAdjusted },
						out utilParams )
			);

			EnumData    utilityType  = (EnumData)utilParams[0];   // Utility type
			EnumData    prStreamFreq = (EnumData)utilParams[1];   // what is the frequency of the return streams?  (Monthly, for example)
			EnumData    sampleFreq   = (EnumData)utilParams[2];   // what is the frequency of the sample?
			EnumData    retEstType   = (EnumData)utilParams[3];   // return estimate Arithmetic or Geometric?
			MatrixData  adjustedReturns = (MatrixData)utilParams[4];

            DoubleData r0;
            // Only ProspectCRRA and KimSharpeOptimization read a minimum return from the scenario.
            // Every other type gets an empty r0.
            switch( (TUtilityType)utilityType.Value )
            {
                case TUtilityType.ProspectCRRA: 
                {
                    messages.Add(m_Model.ScenarioModel.ScenarioLookup( sID, TScenarioParameterID.RiskOfShortfall_R0, out r0 ) );
                    break;
                }
                case TUtilityType.KimSharpeOptimization: // Same goal: R0 is minimum return
                {
                     messages.Add( m_Model.ScenarioModel.ScenarioLookup( sID, TScenarioParameterID.KimSharpe_R0, out r0 ) );
                     break;
                }
                default:
                {
                     r0 = new DoubleData();
                     break;
                }
            }

            dependants.Add( utilityType );
            dependants.Add( prStreamFreq );
            dependants.Add( sampleFreq );
            dependants.Add( retEstType );      // make sure to add dependants!!!!!!!!!!!!!!!
            dependants.Add( r0 );             // make sure to add dependants!!!!!!!!!!!!!!!
            dependants.Add( adjustedReturns ); // make sure to add dependants!!!!!!!!!!!!

			Portfolio portfolio = m_Model.PortfolioModel.Portfolios[pID];
            messages.Add( m_ModelCalculatorUtility.GetPortfolioWeights( assets, sID, pID, out double[] portfolioWeights ) );
			dependants.Add( portfolio );

            // Get the parameter (i.e. double[]) return estimates for the requested estimation type
            DoubleData[] retEstParams;

            // if Recalculate then Calculate....
            if( m.Action == TMessageAction.Calculate )
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );

                if( messages.AllSuccessful() == true )
                {
                    double[,] returnsMatrix = (double[,])adjustedReturns.Value;
                    double successRate;

                    bool success = m_Calculator.SuccessRate(
                        returnsMatrix,                           // Adjusted returns matrix.
                        retEstParams.ToDotNetArray(),            // Return estimates.
                        portfolioWeights,                        // Portfolio weights.
                        Utility.FrequencyToInt( prStreamFreq ),  // Input frequency = return estimate frequency.
                        Utility.FrequencyToInt( sampleFreq ),    // Output frequency.
                        (double)r0,                              // Minimum rate of return.
                        out successRate                          // The success rate.
                    );

                    // On a calculator failure no error is added. The stored rate simply has no
                    // value.
                    if( success == true )
                    {
                       value.Value = successRate;
                    }
                }

            }
            else // (m.Action == TMessageAction.Write)
            {
                messages.Add( m_ModelCalculatorUtility.GetReturnEstimatesNoRecalculation( assets, sID, (TFrequency)prStreamFreq.Value, (TAssetReturnEstimates)retEstType.Value, out retEstParams ) );
                value.CopyValue( (DoubleData)portfolio.Attributes[successRateKey] );
            }

            for( int i = 0; i < retEstParams.Length; i++ )
            {
                dependants.Add( retEstParams[i] );
            }

            //****************
            // Save Off Values
            //****************

            value.DerivedData = true;
            value.DescriptiveString = string.Format( "{0} for '{1}' (id:{2}).", successRateKey.m_AttributeType.ToString(), portfolio.DisplayName, portfolio.PortfolioID );
            value.AddDependant( dependants );

            portfolio.Attributes[successRateKey] = value;

            return messages.ConstructReturnMessage( m );
        }

		#endregion
	}

	#endregion
}
