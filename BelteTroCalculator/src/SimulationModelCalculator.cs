/*
 * Handles the scenario messages that build, load and check simulated return matrices, and the
 * vector of dates those matrices cover. The constructor registers each handler with the base
 * calculator and declares the accepted message shapes with the model's validator; a handler
 * returns NotHandledMessage unless the subject, action and parameter match it. Each simulation
 * path gathers shared inputs through PrepareCommonSimulationInputs, adds inputs of its own, asks
 * the simulation calculator for a binary matrix, and stores the result in the scenario's
 * SimulationMatrices under a (scenario, simulation type) key, with its inputs attached as
 * dependants. The Monte-Carlo, Bootstrap and Block Bootstrap paths pass the seed by reference and
 * write it back to the scenario variables afterwards. Sub-results are collected in a list and
 * merged into one reply by ConstructReturnMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WPA30FormStatus;
using WPA30MatlabCalculator;
using WPA30Messaging;
using BelteTro;
using BelteTroCalculator.ExtensionMethods;
using BelteTroTypes;
using ModelCalculatorExtensions = BelteTroCalculator.ExtensionMethods.ModelCalculatorExtensions;
using TimeSeries = BelteTro.TimeSeries;

namespace BelteTroCalculator
{
    /// <summary>
    /// Message-driven calculator for simulation matrices and simulation dates. All of its results
    /// are written into m_Model's scenario model rather than returned, and the reply message
    /// carries only success or the errors collected along the way.
    /// </summary>
    public class SimulationModelCalculator : BaseModelCalculator
    {
        /// <summary>
        /// Source of the scenario and asset models that every handler reads inputs from and writes
        /// results into, and the holder of the message validator used in the constructor.
        /// </summary>
        private Model m_Model;
        private ModelCalculator m_ModelCalculator;
        private IUtilityCalculator m_UtilityCalculator;
        /// <summary>
        /// Produces the binary simulation matrix files (Monte-Carlo, the bootstrap variants) and
        /// loads a matrix from a file path.
        /// </summary>
        private ISimulationCalculator m_SimulationCalculator;
        /// <summary>
        /// Supplies correlation matrices, risk and return estimates and date vectors, recalculating
        /// them as needed, each with its own status message.
        /// </summary>
        private ModelCalculatorUtility m_ModelCalculatorUtility;

        public SimulationModelCalculator(Model m, ModelCalculator mc, IUtilityCalculator utilCalc, ISimulationCalculator simCalc, ModelCalculatorUtility modelUtil)
        {
            m_Model = m;
            m_ModelCalculator = mc;
            m_UtilityCalculator = utilCalc;
            m_SimulationCalculator = simCalc;
            m_ModelCalculatorUtility = modelUtil;

            //message handlers for monte-carlo simulation
            m_MessageHandlers.Add(MessageCalculateSimulationMatrix);
            // Declares the Calculate form: a scenario ID plus a simulation type.
            // MessageCalculateSimulationMatrix looks the type up from the scenario when the
            // message leaves it out, which matches the false flag given for that entry.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ScenarioSimulationMatrix, TMessageAction.Calculate, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.SimulationType, typeof(TSimulationType), false));
            
            //message handlers for recalculating simulation matrix (a Write, the action the model manager and the calculator pass for a recalculation)
            m_MessageHandlers.Add(MessageCalculateSimulationMatrix);
            // The same shape under the Write action routes a recalculation to the same handler;
            // the calculation methods tell the two apart by m.Action, and on any action other than
            // Calculate they pass a lock flag of true instead of the scenario's own setting.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ScenarioSimulationMatrix, TMessageAction.Write, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.SimulationType, typeof(TSimulationType), false));

            //message handlers for simulation matrix loading
            m_MessageHandlers.Add(MessageLoadSimulationMatrix);
            // Loading from a file uses a different subject but the same ID fields; the handler
            // also reads the file path from TMessageData.StringValue.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ScenarioSimulationMatrixFile, TMessageAction.Calculate, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.SimulationType, typeof(TSimulationType), false));

            //message handlers for calculating simulation date vector
            m_MessageHandlers.Add(MessageCalculateDateVector);
            m_MessageHandlers.Add(MessageCalculateIsCurrentSimulationMatrixValidAndClean);
            // Both ScenarioVariable forms are shared by the date vector handler and the validity
            // handler, so each of those handlers checks ParameterID itself and passes on any other
            // parameter.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ScenarioVariable, TMessageAction.Calculate, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ScenarioVariable, TMessageAction.Recalculate, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true));
        }

        /// <summary>
        /// Chooses the simulation method and delegates. The type comes from the message when
        /// present, otherwise from the scenario's SimulationType parameter. A subject other than
        /// ScenarioSimulationMatrix, or a type with no case in the switch, leaves the reply as
        /// NotHandledMessage.
        /// </summary>
        private Message MessageCalculateSimulationMatrix(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.ScenarioSimulationMatrix)
            {
                TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                TSimulationType simType;
                if (m.HasData(TMessageData.SimulationType))
                    simType = (TSimulationType)m.GetData(TMessageData.SimulationType);
                else
                {
                    EnumData simTypeData;
                    m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.SimulationType, out simTypeData);
                    // The first Value gives the nullable enum value and the second unwraps it, so
                    // a scenario with no simulation type set fails here rather than falling
                    // through the switch.
                    simType = (TSimulationType)(simTypeData).Value.Value;
                }

                switch(simType)
                {
                    case TSimulationType.MonteCarlo:
                        WPAStatusUtility.SetStatusTextTimer("Performing Monte-Carlo simulation...");
                        returnMessage = CalculateMCSimulationMatrix(sID, m);
                        break;
                    case TSimulationType.Bootstrap:
                        WPAStatusUtility.SetStatusTextTimer("Performing Bootstrap simulation...");
                        returnMessage = CalculateBootstrapSimulationMatrix(sID, m);
                        break;
                    case TSimulationType.EOHBootstrap:
                        WPAStatusUtility.SetStatusTextTimer("Performing Bootstrap simulation...");
                        // Unlike the other cases, this one is given only the message and reads the
                        // scenario ID from it again.
                        returnMessage = CalculateEOHBootstrapSimulationMatrix(m);
                        break;
                    case TSimulationType.BlockBootstrap:
                        WPAStatusUtility.SetStatusTextTimer("Performing Block Bootstrap simulation...");
                        returnMessage = CalculateBlockBootstrapSimulationMatrix(sID, m);
                        break;
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Replaces the scenario's stored matrix with one read from a file, but only when its rows
        /// and columns fit the scenario. The key uses the scenario's SimulationType setting, not a
        /// type carried in the message.
        /// </summary>
        private Message MessageLoadSimulationMatrix(Message m)
        {
            Message returnMessage = Message.NotHandledMessage;
            if (m.Subject == TMessageSubject.ScenarioSimulationMatrixFile)
            {
                TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                EnumData simTypeData;
                m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.SimulationType, out simTypeData);

                string filePath = (string)m.GetData(TMessageData.StringValue);

                TMatrixBinaryFile newSimMatrix = m_SimulationCalculator.LoadSimulationMatrixFromFile(filePath);

                ObjectModelData[] dependants;
                // The dependants come back in request order, so index 0 is the frequency and index
                // 1 is the horizon. If this lookup fails, its failure message becomes the reply
                // and nothing is stored.
                returnMessage = m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                                                                                          {
                                                                                              TScenarioParameterID.ActiveFrequency,
                                                                                              TScenarioParameterID.TimeHorizon
                                                                                          }, out dependants);
                if(returnMessage.Code == TMessageResponseCode.Success)
                {
                    EnumData horizonFrequencyData = (EnumData)dependants[0];
                    TFrequency horizonFrequency = (TFrequency)(Nullable<int>)horizonFrequencyData.Value;
                    DoubleData horizonData = (DoubleData)dependants[1];
                    dependants = null;

                    // Expected rows are periods per year times horizon in years, truncated. For
                    // example, a frequency worth 12 and a horizon of 10 give 120 rows. Expected
                    // columns are the number of selected assets.
                    int expectedNumRows = (int)(Utility.FrequencyToInt(horizonFrequency) * horizonData);
                    int expectedNumCols = m_Model.AssetModel.SelectedAssets.Collection.Count;

                    MatrixData returnMatrix = new MatrixData();
                    returnMatrix.MatrixBinaryFile = newSimMatrix;
                    returnMatrix.DerivedData = true;
                    returnMatrix.IsBinaryFile = true;

                    // These dependants tie the loaded matrix to the asset selection, horizon and
                    // frequency it was checked against, so a later change to any of them can mark
                    // it out of date.
                    returnMatrix.AddDependant(m_Model.AssetModel.SelectedAssets);
                    returnMatrix.AddDependant(horizonData);
                    returnMatrix.AddDependant(horizonFrequencyData);

                    // Only the first two dimensions are compared; the third, the path count the
                    // calculated matrices carry, is not checked against NumPaths.
                    if (returnMatrix.Dimensions[0] == expectedNumRows && returnMatrix.Dimensions[1] == expectedNumCols)
                    {
                        m_Model.ScenarioModel.SimulationMatrices[new ScenarioModel.SimulationKey(sID, (TSimulationType)simTypeData.Value.Value)] = returnMatrix;

                        returnMessage = Message.SuccessMessage;
                    }
                    else
                    {
                        // A mismatched file is discarded. Any matrix already stored under the key
                        // is kept, and the error reports both the actual and the expected sizes.
                        returnMessage = new ErrorMessage(TMessageErrorCode.SimulationProcedureFailed,
                                                         string.Format("Error loading the simulation matrix. It's dimensions are {0} x {1} not the expected {2} x {3}", returnMatrix.Dimensions[0], returnMatrix.Dimensions[1], expectedNumRows, expectedNumCols));
                        returnMatrix = null;
                    }
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Builds a Monte-Carlo matrix from expected returns, risk estimates and a full correlation
        /// matrix of the type the scenario selects, plus the vol-liquidity and vol-volatility
        /// flags. Every lookup's status goes into messages, and the simulation runs only if all of
        /// them succeeded.
        /// </summary>
        private Message CalculateMCSimulationMatrix(TScenarioID sID, Message m)
        {
            List<ObjectModelData> simMatrixDependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            ScenarioModel.SimulationKey simKey = new ScenarioModel.SimulationKey(sID, TSimulationType.MonteCarlo);
            ScenarioModel.Key simSeedKey = new ScenarioModel.Key(sID, TScenarioParameterID.ScenarioParameterSimSeed);
            MatrixData returnMatrix = new MatrixData();

            Asset[] assets;
            double[] assetExpectedReturns;
            TFrequency frequency;
            DoubleData horizon;
            int nPaths;
            double simSeed;
            bool lockSeed;

            // Replaces simMatrixDependants with the list built by PrepareCommonSimulationInputs,
            // so the empty list created above is not kept; every addition below extends the shared
            // inputs' list.
            messages.Add(PrepareCommonSimulationInputs(sID, out simMatrixDependants, out assets, out assetExpectedReturns, out frequency, out horizon, out nPaths, out simSeed, out lockSeed));

            ObjectModelData[] dependants;
            // The indices below follow this request order: correlation type, vol-liquidity,
            // vol-volatility.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                                                                                        {
                                                                                         TScenarioParameterID.ScenarioParameterCorrelationMatrixType,
                                                                                         TScenarioParameterID.ScenarioParameterVolLiquidity,
                                                                                         TScenarioParameterID.ScenarioParameterVolVolatility
                                                                                        }, out dependants));

            EnumData correlationMatrixType = (EnumData)dependants[0];
            BoolData volLiquidity = (BoolData)dependants[1];
            BoolData volVolatility = (BoolData)dependants[2];
            simMatrixDependants.Add(correlationMatrixType);
            simMatrixDependants.Add(volLiquidity);
            simMatrixDependants.Add(volVolatility);

            MatrixData correlations;
            DoubleData[] estimates;
            if (m.Action == TMessageAction.Calculate)
            {
                // The correlation type value also selects which risk estimates are fetched, so
                // correlations and volatilities come from the same estimate type.
                messages.Add(m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sID, frequency, (TAssetRiskEstimates)correlationMatrixType.Value.Value, out correlations));
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, frequency, (TAssetRiskEstimates)correlationMatrixType.Value.Value, out estimates));
                if (messages.AllSuccessful())
                {
                    returnMatrix.MatrixBinaryFile = m_SimulationCalculator.CreateMCSimulationMatrix(assetExpectedReturns, estimates.ToDotNetArray(), (double[,])(correlations).Value, volVolatility, nPaths, Utility.FrequencyToInt(frequency), horizon, volLiquidity, lockSeed, ref simSeed);
                    // The matrix is laid out as periods by assets by paths. For example, a horizon
                    // of 2.5 with a frequency worth 4 gives 10 rows.
                    returnMatrix.Dimensions = new int[]{(int)(horizon * Utility.FrequencyToInt(frequency)), assets.Length, nPaths};
                }
            }
            else
            {
                messages.Add(m_ModelCalculatorUtility.GetFullCorrelationsMatrixWithRecalculation(sID, frequency, (TAssetRiskEstimates)correlationMatrixType.Value.Value, out correlations));
                // Only this recalculation branch adds an error for a correlation matrix that is
                // not positive semi-definite, and that error stops the simulation through
                // AllSuccessful below.
                if (!correlations.IsPSD)
                    messages.Add(new ErrorMessage(TMessageErrorCode.SimulationProcedureFailed, String.Format("{0} correlation matrix is not PSD", correlationMatrixType.ToString())));
                messages.Add(m_ModelCalculatorUtility.GetRiskEstimatesWithRecalculation(assets, sID, frequency, (TAssetRiskEstimates)correlationMatrixType.Value.Value, out estimates));
                if (messages.AllSuccessful())
                {
                    // The locked seed makes the generator reuse the stored simSeed, so
                    // recalculating under the same settings can repeat the earlier draw.
                    returnMatrix.MatrixBinaryFile = m_SimulationCalculator.CreateMCSimulationMatrix(assetExpectedReturns, estimates.ToDotNetArray(), (double[,])(correlations).Value, volVolatility, nPaths, Utility.FrequencyToInt(frequency), horizon, volLiquidity, true, ref simSeed);
                    returnMatrix.Dimensions = new int[]{(int)(horizon * Utility.FrequencyToInt(frequency)), assets.Length, nPaths};
                }
            }
            //adding dependants to save - so if assets, risks, liquidity, etc. change we recalculate
            simMatrixDependants.Add(correlations);
            // Each asset's risk estimate is a separate dependant, so a change to one asset's
            // estimate is enough to mark the matrix out of date.
            simMatrixDependants.AddRange(estimates);
            returnMatrix.DerivedData = true;
            // The timestamp uses the current culture's general date and time format, so the label
            // shows when this matrix was built.
            returnMatrix.DescriptiveString = "Monte-Carlo Simulation Matrix (" + DateTime.Now.ToString("G") + ")";
            returnMatrix.AddDependant(simMatrixDependants);
            // The matrix is stored and the seed saved even when a lookup failed; in that case the
            // stored MatrixData has no binary file or dimensions from this run, and the errors
            // reach the caller through the reply.
            m_Model.ScenarioModel.SimulationMatrices[simKey] = returnMatrix;

            //now save the used simulation seed
            if (m_Model.ScenarioModel.ScenarioVariables.ContainsKey(simSeedKey))
                ((DoubleData)m_Model.ScenarioModel.ScenarioVariables[simSeedKey]).Modify(simSeed);
            else
                m_Model.ScenarioModel.AddScenarioVariable(simSeedKey.m_ScenarioID, simSeedKey.m_ParameterID, new DoubleData(simSeed));

            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Builds a bootstrap matrix by drawing from the scenario's adjusted historical returns,
        /// shifted by the expected returns. It follows the same Calculate versus recalculate split
        /// and seed handling as the Monte-Carlo path.
        /// </summary>
        private Message CalculateBootstrapSimulationMatrix(TScenarioID sID, Message m)
        {
            List<ObjectModelData> simMatrixDependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            ScenarioModel.SimulationKey simKey = new ScenarioModel.SimulationKey(sID, TSimulationType.Bootstrap);
            ScenarioModel.Key simSeedKey = new ScenarioModel.Key(sID, TScenarioParameterID.ScenarioParameterSimSeed);
            MatrixData returnMatrix = new MatrixData();

            Asset[] assets;
            double[] assetExpectedReturns;
            TFrequency frequency;
            DoubleData horizon;
            int nPaths;
            double simSeed;
            bool lockSeed;

            messages.Add(PrepareCommonSimulationInputs(sID, out simMatrixDependants, out assets, out assetExpectedReturns, out frequency, out horizon, out nPaths, out simSeed, out lockSeed));

            MatrixData adjustedReturns;
            messages.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ReturnDataAdjusted, out adjustedReturns));
            // The adjusted returns and each asset's time series become dependants, so new history
            // for any selected asset marks the matrix out of date.
            simMatrixDependants.Add(adjustedReturns);

            // assetTimeSeries is filled here but not passed on; the matrix depends on the series
            // only through simMatrixDependants.
            TimeSeries[] assetTimeSeries = new TimeSeries[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                assetTimeSeries[i] = assets[i].TimeSeries;
                simMatrixDependants.Add(assets[i].TimeSeries);
            }

            if (m.Action == TMessageAction.Calculate)
            {
                if (messages.AllSuccessful())
                {
                    // The adjusted returns are cast to a plain 2-D array, which
                    // CreateBootstrapSimulationMatrix takes as its sample to draw from.
                    double[,] per = (double[,])adjustedReturns.Value;
                    returnMatrix.MatrixBinaryFile = m_SimulationCalculator.CreateBootstrapSimulationMatrix(nPaths, per, assetExpectedReturns, Utility.FrequencyToInt(frequency), horizon, lockSeed, ref simSeed);
                    returnMatrix.Dimensions = new int[]{(int)(horizon * Utility.FrequencyToInt(frequency)), assets.Length, nPaths};
                }
            }
            else
            {
                if (messages.AllSuccessful())
                {
                    double[,] per = (double[,])adjustedReturns.Value;
                    returnMatrix.MatrixBinaryFile = m_SimulationCalculator.CreateBootstrapSimulationMatrix(nPaths, per, assetExpectedReturns, Utility.FrequencyToInt(frequency), horizon, true, ref simSeed);
                    returnMatrix.Dimensions = new int[]{(int)(horizon * Utility.FrequencyToInt(frequency)), assets.Length, nPaths};
                }
            }
            returnMatrix.DerivedData = true;
            returnMatrix.DescriptiveString = "Bootstrap Simulation Matrix";
            returnMatrix.AddDependant(simMatrixDependants);
            m_Model.ScenarioModel.SimulationMatrices[simKey] = returnMatrix;

            //now save the used simulation seed
            if (m_Model.ScenarioModel.ScenarioVariables.ContainsKey(simSeedKey))
                ((DoubleData)m_Model.ScenarioModel.ScenarioVariables[simSeedKey]).Modify(simSeed);
            else
                m_Model.ScenarioModel.AddScenarioVariable(simSeedKey.m_ScenarioID, simSeedKey.m_ParameterID, new DoubleData(simSeed));

            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// End-of-horizon bootstrap variant. Unlike the other methods, it stops after the first
        /// failed step, builds and stores the matrix only on success, passes no seed or lock flag,
        /// and does not save a seed afterwards.
        /// </summary>
        private Message CalculateEOHBootstrapSimulationMatrix(Message m)
        {
            List<Message> messages = new List<Message>();

            int nPaths;
            double[] assetExpectedReturns;
            TFrequency frequency;
            DoubleData horizon;
            Asset[] assets;
            double simSeed;
            bool lockSeed;

            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);

            List<ObjectModelData> simMatrixDependants;
            messages.Add(PrepareCommonSimulationInputs(sID, out simMatrixDependants, out assets, out assetExpectedReturns, out frequency, out horizon, out nPaths, out simSeed, out lockSeed));

            if (messages.AllSuccessful())
            {
                TimeSeries[] assetTimeSeries = new TimeSeries[assets.Length];
                for (int i = 0; i < assets.Length; i++)
                {
                    assetTimeSeries[i] = assets[i].TimeSeries;
                }

                MatrixData adjustedReturns;
                messages.Add(m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ReturnDataAdjusted, out adjustedReturns));
                simMatrixDependants.Add(adjustedReturns);
                if (messages.AllSuccessful())
                {
                    double[,] per = (double[,])adjustedReturns.Value;
                    MatrixData returnMatrix = new MatrixData();
                    // This path sets IsBinaryFile itself, which the Monte-Carlo, Bootstrap and
                    // Block Bootstrap paths do not do.
                    returnMatrix.IsBinaryFile = true;
                    returnMatrix.MatrixBinaryFile = m_SimulationCalculator.CreateEOHBootstrapSimulationMatrix(nPaths, per, assetExpectedReturns, Utility.FrequencyToInt(frequency), horizon);
                    returnMatrix.Dimensions = new int[] { (int)(horizon * Utility.FrequencyToInt(frequency)), assets.Length, nPaths };
                    returnMatrix.DerivedData = true;

                    // Time series are added to the matrix one by one here, while the other paths
                    // add them through the dependants list; either way each asset's series becomes
                    // a dependant.
                    for (int i = 0; i < assetTimeSeries.Length; i++)
                        returnMatrix.AddDependant(assetTimeSeries[i]);
                    returnMatrix.AddDependant(simMatrixDependants);
                    // The key uses TSimulationType.EOHBootstrap directly, matching the switch case
                    // that routes here.
                    m_Model.ScenarioModel.SimulationMatrices[new ScenarioModel.SimulationKey((TScenarioID)m.GetData(TMessageData.ScenarioID), TSimulationType.EOHBootstrap)] = returnMatrix;
                }
            }

            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Block bootstrap variant: like Bootstrap, but it also reads BlockSize and passes it to
        /// the calculator, which resamples the adjusted returns in blocks of that many periods.
        /// </summary>
        private Message CalculateBlockBootstrapSimulationMatrix(TScenarioID sID, Message m)
        {
            List<ObjectModelData> simMatrixDependants = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            ScenarioModel.SimulationKey simKey = new ScenarioModel.SimulationKey(sID, TSimulationType.BlockBootstrap);
            ScenarioModel.Key simSeedKey = new ScenarioModel.Key(sID, TScenarioParameterID.ScenarioParameterSimSeed);
            MatrixData returnMatrix = new MatrixData();

            int nPaths;
            double[] assetExpectedReturns;
            TFrequency frequency;
            DoubleData horizon;
            Asset[] assets;
            double simSeed;
            bool lockSeed;

            messages.Add(PrepareCommonSimulationInputs(sID, out simMatrixDependants, out assets, out assetExpectedReturns, out frequency, out horizon, out nPaths, out simSeed, out lockSeed));

            ObjectModelData[] dependants;
            // Both the block size and the adjusted returns come from one lookup, in request order,
            // so index 0 is BlockSize and index 1 is ReturnDataAdjusted.
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                                                                                      {
                                                                                          TScenarioParameterID.BlockSize,
                                                                                          TScenarioParameterID.ReturnDataAdjusted
                                                                                      }, out dependants));

            IntData blockSize = (IntData)dependants[0];
            MatrixData adjustedReturns = (MatrixData)dependants[1];
            simMatrixDependants.Add(blockSize);
            simMatrixDependants.Add(adjustedReturns);

            TimeSeries[] assetTimeSeries = new TimeSeries[assets.Length];
            for (int i = 0; i < assets.Length; i++)
            {
                assetTimeSeries[i] = assets[i].TimeSeries;
                simMatrixDependants.Add(assets[i].TimeSeries);
            }

            if (m.Action == TMessageAction.Calculate)
            {
                if (messages.AllSuccessful())
                {
                    double[,] per = (double[,])adjustedReturns.Value;
                    // The argument order differs from CreateBootstrapSimulationMatrix: returns
                    // come first and nPaths third, and the block size is converted from IntData.
                    returnMatrix.MatrixBinaryFile = m_SimulationCalculator.CreateBlockBootstrapSimulationMatrix(per, assetExpectedReturns, nPaths, (int)blockSize, Utility.FrequencyToInt(frequency), horizon, lockSeed, ref simSeed);
                    returnMatrix.Dimensions = new int[]{(int)(horizon * Utility.FrequencyToInt(frequency)), assets.Length, nPaths};
                }
            }
            else
            {
                if (messages.AllSuccessful())
                {
                    double[,] per = (double[,])adjustedReturns.Value;
                    returnMatrix.MatrixBinaryFile = m_SimulationCalculator.CreateBlockBootstrapSimulationMatrix(per, assetExpectedReturns, nPaths, (int)blockSize, Utility.FrequencyToInt(frequency), horizon, true, ref simSeed);
                    returnMatrix.Dimensions = new int[]{(int)(horizon * Utility.FrequencyToInt(frequency)), assets.Length, nPaths};
                }
            }
            returnMatrix.DerivedData = true;
            returnMatrix.DescriptiveString = "Block Bootstrap Simulation Matrix";
            returnMatrix.AddDependant(simMatrixDependants);
            m_Model.ScenarioModel.SimulationMatrices[simKey] = returnMatrix;

            //now save the used simulation seed
            if (m_Model.ScenarioModel.ScenarioVariables.ContainsKey(simSeedKey))
                ((DoubleData)m_Model.ScenarioModel.ScenarioVariables[simSeedKey]).Modify(simSeed);
            else
                m_Model.ScenarioModel.AddScenarioVariable(simSeedKey.m_ScenarioID, simSeedKey.m_ParameterID, new DoubleData(simSeed));

            return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
        }

        /// <summary>
        /// Gathers the inputs shared by every simulation method and reports them through out
        /// parameters. The returned list holds the data objects the caller should attach as
        /// dependants. The seed and lock flag are read but left out of that list, so they are not
        /// among the dependants these paths attach.
        /// </summary>
        private Message PrepareCommonSimulationInputs(TScenarioID sID, out List<ObjectModelData> dependencies, out Asset[] assets, out double[] assetExpectedReturns, out TFrequency frequency, out DoubleData horizon, out int nPaths, out double simSeed, out bool lockSeed)
        {
            dependencies = new List<ObjectModelData>();
            List<Message> messages = new List<Message>();

            ObjectModelData[] dependants;
            messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                                                                                  {
                                                                                      TScenarioParameterID.ActiveFrequency,
                                                                                      TScenarioParameterID.ActiveReturnEstimationType,
                                                                                      TScenarioParameterID.TimeHorizon,
                                                                                      TScenarioParameterID.NumPaths,
                                                                                      TScenarioParameterID.ScenarioParameterSimSeed,
                                                                                      TScenarioParameterID.LockSimulationSeed
                                                                                  }, out dependants));
            // The casts rely on the request order above: frequency, return estimate type, horizon,
            // path count, seed, lock flag.
            EnumData horizonFrequencyData = (EnumData)dependants[0];
            frequency = (TFrequency)horizonFrequencyData.Value.Value;
            dependencies.Add(horizonFrequencyData);
            EnumData assetReturnEstimateData = (EnumData)dependants[1];
            TAssetReturnEstimates assetReturnEstimateType = (TAssetReturnEstimates)assetReturnEstimateData.Value.Value;
            dependencies.Add(assetReturnEstimateData);

            horizon = (DoubleData)dependants[2];
            dependencies.Add(horizon);

            // The explicit IntData conversion gives the path count as a plain int; dependants[3]
            // itself, not the int, is what gets tracked as a dependant.
            nPaths = (int)(IntData)dependants[3];
            dependencies.Add(dependants[3]);

            simSeed = ((DoubleData)dependants[4]).Value.Value;
            lockSeed = ((BoolData)dependants[5]).Value.Value;

            List<Asset.Key> sortedAssets;
            // Assets come from the selection's sorted list, so column order matches across every
            // matrix built here and the expected return vector.
            assets = ((m_Model.AssetModel.SelectedAssets.GetSortedList(out sortedAssets)).ToArray());

            dependencies.Add(m_Model.AssetModel.SelectedAssets);
            assetExpectedReturns = new double[assets.Length];
            // The out parameter replaces the array allocated just above with the utility's result
            // for this frequency and estimate type.
            messages.Add(m_ModelCalculatorUtility.GetReturnEstimatesWithRecalculation(assets, sID, frequency, assetReturnEstimateType, out assetExpectedReturns));
            // The key (scenario, frequency, estimate type) picks each asset's return estimate
            // entry, matching the estimates just requested, and adds it as a dependant so a change
            // to one asset's estimate marks the matrix out of date.
            AssetReturnEstimates.Key key = new AssetReturnEstimates.Key(sID, frequency, assetReturnEstimateType);
            for (int i = 0; i < assets.Length; i++)
            {
                dependencies.Add(assets[i].ReturnEstimates[key]);
            }

            // Called without the request message, because the simulation methods fold this result
            // into their own message list and build the reply themselves.
            return ModelCalculatorExtensions.ConstructReturnMessage(messages);
        }

        /// <summary>
        /// Whether the scenario's current simulation matrix (the one of its simulation type) is there
        /// and clean, as a simulation leaves it and a change of a setting it rests on leaves it dirty;
        /// worked out again when the matrices or the simulation type change.
        /// </summary>
        private Message MessageCalculateIsCurrentSimulationMatrixValidAndClean(Message m)
        {
            // Only a Calculate or Recalculate of this exact scenario parameter is handled; the
            // same subject and actions also reach MessageCalculateDateVector, which checks for a
            // different ParameterID.
            if (m.Subject != TMessageSubject.ScenarioVariable || (m.Action != TMessageAction.Calculate && m.Action != TMessageAction.Recalculate)
                || !m.HasData(TMessageData.ParameterID) || (TScenarioParameterID)m.GetData(TMessageData.ParameterID) != TScenarioParameterID.IsCurrentSimulationMatrixValidAndClean)
                return Message.NotHandledMessage;
            TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
            EnumData simType;
            Message rc = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.SimulationType, out simType);
            // The key combines the scenario with its current simulation type, so switching the
            // type points this check at a different stored matrix.
            MatrixData matrix = m_Model.ScenarioModel.SimulationMatrices[new ScenarioModel.SimulationKey(sID, (TSimulationType)simType.Value.Value)];
            // False when no matrix is stored under the key, when its data is not valid, or when it
            // is marked dirty; it is true only for a present, valid, clean matrix.
            BoolData validAndClean = new BoolData(matrix != null && matrix.IsValidData() && !matrix.Dirty) { DerivedData = true };
            validAndClean.AddDependant(new List<ObjectModelData> { m_Model.ScenarioModel.SimulationMatrices, simType });
            m_Model.ScenarioModel.AddScenarioVariable(sID, TScenarioParameterID.IsCurrentSimulationMatrixValidAndClean, validAndClean);
            // The simulation type lookup status is the only sub-result, so a failed lookup is what
            // the reply reports.
            return ModelCalculatorExtensions.ConstructReturnMessage(new List<Message> { rc }, m);
        }

        /// <summary>
        /// Builds the scenario's simulation dates as a collection keyed 0, 1, 2 and so on, one date
        /// per simulated period. Calculate generates the dates; Recalculate copies the stored
        /// collection into a new derived wrapper with fresh dependants.
        /// </summary>
        private Message MessageCalculateDateVector(Message m)
        {
            if (m.Action == TMessageAction.Calculate || m.Action == TMessageAction.Recalculate)
            {
                if (m.Subject == TMessageSubject.ScenarioVariable)
                {
                    if (m.HasData(TMessageData.ParameterID) && (TScenarioParameterID)m.GetData(TMessageData.ParameterID) == TScenarioParameterID.ScenarioParameterSimulationDates)
                    {
                        TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                        List<ObjectModelData> dependencies = new List<ObjectModelData>();
                        List<Message> messages = new List<Message>();
                        ScenarioModel.Key simDatesKey = new ScenarioModel.Key(sID, TScenarioParameterID.ScenarioParameterSimulationDates);
                        CollectionData<LongKey, DateData> returnCollection = new CollectionData<LongKey, DateData>();

                        ObjectModelData[] dependants;
                        // The values come back in request order: matrix type, the simulation's start
                        // (the date the wealth starts from), horizon frequency, horizon.
                        messages.Add(m_Model.ScenarioModel.MultipleScenarioVariableLookup(sID, new TScenarioParameterID[]
                                                                                  {
                                                                                      TScenarioParameterID.SimulationType,
                                                                                      TScenarioParameterID.CashFlowStartDate,
                                                                                      TScenarioParameterID.ActiveFrequency,
                                                                                      TScenarioParameterID.TimeHorizon
                                                                                  }, out dependants));
                        EnumData simulationTypeData = (EnumData)dependants[0];
                        DateData startDateData = (DateData)dependants[1];
                        EnumData frequencyData = (EnumData)dependants[2];
                        DoubleData horizonData = (DoubleData)dependants[3];
                        dependencies.Add(simulationTypeData);
                        dependencies.Add(startDateData);
                        dependencies.Add(frequencyData);
                        dependencies.Add(horizonData);

                        if (m.Action == TMessageAction.Calculate)
                        {
                            if (messages.AllSuccessful())
                            {
                                int horizonBucketsPerYear = 0;
                                // Convert.ToInt32 rounds the horizon to the nearest whole year,
                                // with halves going to the even number, before multiplying. For
                                // example, a frequency of 4 with a horizon of 3 gives 12 periods,
                                // and a horizon of 2.5 counts as 2 years.
                                horizonBucketsPerYear = Utility.FrequencyToInt(frequencyData) * Convert.ToInt32((double)horizonData);
                                ArrayList simDates;
                                // Dates are generated forward from the start date at the
                                // horizon frequency; each simulated period is dated at its end,
                                // so the start date itself is not one of them.
                                messages.Add(m_ModelCalculatorUtility.GenerateDateVector(sID, startDateData.Value.Value, Utility.FrequencyToInt(frequencyData), horizonBucketsPerYear + 1, out simDates));
                                if (messages.AllSuccessful())
                                {
                                    // Dropping index 0 leaves only period-end dates, and the loop
                                    // then numbers them from 0 upward.
                                    simDates.RemoveAt(0);
                                    int simDatesIndex = 0;
                                    foreach (DateTime date in simDates)
                                    {
                                        // Keys follow the order of the generated dates, so key n
                                        // is the date of the end of period n + 1.
                                        returnCollection.Add(new LongKey(simDatesIndex), new DateData(date), false);
                                        simDatesIndex++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reads the existing collection under the same key; the recalculation
                            // keeps its dates and only renews the derived flag, label and
                            // dependants.
                            returnCollection.CopyValue(m_Model.ScenarioModel.ScenarioVariables[simDatesKey]);
                        }
                        returnCollection.DerivedData = true;
                        returnCollection.DescriptiveString = "Simulation Date Vector";

                        returnCollection.AddDependant(dependencies);

                        // The collection is stored on both paths, and on Calculate also when a
                        // lookup failed; in that case the stored collection is empty and the
                        // errors go out in the reply.
                        m_Model.ScenarioModel.AddScenarioVariable(simDatesKey.m_ScenarioID, simDatesKey.m_ParameterID, returnCollection);

                        return ModelCalculatorExtensions.ConstructReturnMessage(messages, m);
                    }
                }
            }

            // Reached for any other action, subject or parameter, so other handlers can take the
            // message.
            return Message.NotHandledMessage;
        }
    }
}
