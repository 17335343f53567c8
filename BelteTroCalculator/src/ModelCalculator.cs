/*
 * Builds one MATLAB-side calculator and one model calculator per area of calculation, wires them
 * together, and routes Calculate and Write messages to the model calculators. The constructor
 * creates the MATLAB calculators first, then the shared ModelCalculatorUtility, then the model
 * calculators that take both, and registers each model calculator's HandleMessage in a fixed
 * order. It also adds validator rules to the model's MessageValidator for the three message kinds
 * routed here. HandleMessage offers a message to the handlers in turn until one answers with a
 * code other than NotHandled. The properties expose the model calculators built in the
 * constructor.
 */
using System;
using System.Collections.Generic;

using WPA30Messaging;

using WPA30MatlabCalculator;
using WPA30MessageSubject = WPA30Messaging.TMessageSubject;
using WPA30MessageAction = WPA30Messaging.TMessageAction;
using WPA30MessageResponseCode = WPA30Messaging.TMessageResponseCode;
using WPA30MessageData = WPA30Messaging.TMessageData;
using WPA30MessageErrorCode = WPA30Messaging.TMessageErrorCode;
using WPA30MessageValidator = WPA30Messaging.MessageValidator;



namespace BelteTroCalculator
{
    /// <summary>
    /// Pairs a success flag with an integer error code; both fields are protected and no accessor
    /// is shown, so only derived classes can read them.
    /// </summary>
    public class ModelCalculatorResponse
    {
        // Constructors
        public ModelCalculatorResponse(bool b)
        {
            // The one-argument form always records error code 0, whatever the flag.
            _Success = b;
            _ErrorCode = 0;
        }

        public ModelCalculatorResponse(bool b, int e)
        {
            _Success = b;
            _ErrorCode = e;
        }

        // Base fields
        protected bool _Success;
        /// <summary>
        /// Zero is the value the one-argument constructor stores; other values come only from the
        /// two-argument form.
        /// </summary>
        protected int _ErrorCode;
    }

    /// <summary>
    /// Owns every model calculator and MATLAB calculator for one model, and passes itself to most
    /// model calculators so they hold a reference back to this dispatcher.
    /// </summary>
    public class ModelCalculator
        : IIntraModelMessagingDispatch
    {
        /// <summary>
        /// The same model object is handed to every model calculator and to the utility, and its
        /// MessageValidator is extended in the constructor.
        /// </summary>
        protected BelteTro.Model m_Model;

        /// <summary>
        /// Order in this list is the order of dispatch in HandleMessage, and the first handler that
        /// answers ends the search.
        /// </summary>
        protected List<IntraModelMessageHandlerDelegate> m_MessageHandlers;

        /// <summary>
        /// Each model calculator is created once in the constructor and kept for this object's
        /// lifetime; the properties at the end of the class return these same instances.
        /// </summary>
        private ReturnModelCalculator m_ReturnModelCalculator;
        private RiskModelCalculator m_RiskModelCalculator;
        private TaxModelCalculator m_TaxModelCalculator;
        private OptimizationModelCalculator m_OptModelCalculator;
        private HigherMomentsModelCalculator m_HigherMomentsCalculator;
        private PortfolioLevelExposureToLossModelCalculator m_PortfolioLevelLossCalculator;
        private AssetLevelExposureToLossModelCalculator m_AssetLevelLossCalculator;
        private WealthModelCalculator m_WealthModelCalculator;
        private InvestmentPerformanceMetricsModelCalculator m_InvestmentPerformanceMetricsCalculator;
        private SimulationModelCalculator m_SimulationModelCalculator;
        private FactorAnalysisModelCalculator m_FactorAnalysisModelCalculator;
        private OtherModelCalculator m_OtherModelCalculator;
        private ModelCalculatorUtility m_ModelCalculatorUtility;

        /// <summary>
        /// The MATLAB calculators are also created once; most are given to a single model
        /// calculator, while the utility calculator is shared by all of them.
        /// </summary>
        private WPA30MatlabCalculator.MatlabRiskCalculator m_MatlabRiskCalculator;
        private WPA30MatlabCalculator.MatlabPortfolioLevelRiskCalculator m_MatlabPortfolioLevelRiskCalculator;
        private WPA30MatlabCalculator.MatlabAssetLevelRiskCalculator m_MatlabAssetLevelRiskCalculator;
        private WPA30MatlabCalculator.MatlabReturnCalculator m_MatlabReturnCalculator;
        private WPA30MatlabCalculator.MatlabOptimizationCalculator m_MatlabOptimizationCalculator;
        private WPA30MatlabCalculator.MatlabHigherMomentsCalculator m_MatlabHigherMomentsCalculator;
        private WPA30MatlabCalculator.MatlabUtilityCalculator m_MatlabUtilityCalculator;
        private WPA30MatlabCalculator.MatlabWealthCalculator m_MatlabWealthCalculator;
        private WPA30MatlabCalculator.MatlabInvestmentPerformanceMetricsCalculator m_MatlabInvestmentPerformanceMetricsCalculator;
        private WPA30MatlabCalculator.MatlabSimulationCalculator m_MatlabSimulationCalculator;
        private WPA30MatlabCalculator.MatlabFactorAnalysisCalculator m_MatlabFactorAnalysisCalculator;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModelCalculator(BelteTro.Model m)
        {
            // SoldaNor
            m_Model = m;

            // Since you'll be using most of these,
            // Instantiate them all up front. 
            m_MatlabUtilityCalculator = new MatlabUtilityCalculator();
            // The utility calculator above is created first because ModelCalculatorUtility and
            // every model calculator receive it.
            m_MatlabReturnCalculator = new MatlabReturnCalculator();
            m_MatlabRiskCalculator = new MatlabRiskCalculator();
            m_MatlabPortfolioLevelRiskCalculator = new MatlabPortfolioLevelRiskCalculator();
            m_MatlabAssetLevelRiskCalculator = new MatlabAssetLevelRiskCalculator();
            m_MatlabOptimizationCalculator = new MatlabOptimizationCalculator();
            m_MatlabHigherMomentsCalculator = new MatlabHigherMomentsCalculator();
            m_MatlabWealthCalculator = new MatlabWealthCalculator();
            m_MatlabInvestmentPerformanceMetricsCalculator = new MatlabInvestmentPerformanceMetricsCalculator();
            m_MatlabSimulationCalculator = new MatlabSimulationCalculator();
            m_MatlabFactorAnalysisCalculator = new MatlabFactorAnalysisCalculator();

            // Must follow the creation of m_MatlabUtilityCalculator and come before the model
            // calculators, since each model calculator takes this utility as its last argument.
            m_ModelCalculatorUtility = new ModelCalculatorUtility(m_Model, m_MatlabUtilityCalculator);

            // Instantiate the model calculators
            m_ReturnModelCalculator = new ReturnModelCalculator(m_Model, this, m_MatlabReturnCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            // Return and risk calculators each get their own MATLAB calculator plus the shared
            // utility calculator and utility.
            m_RiskModelCalculator = new RiskModelCalculator(m_Model, this, m_MatlabRiskCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            // The tax calculator is given no MATLAB calculator of its own, only the shared utility
            // calculator.
            m_TaxModelCalculator = new TaxModelCalculator(m_Model, this, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            // Optimization and higher-moments calculators are the only ones not given this
            // dispatcher.
            m_OptModelCalculator = new OptimizationModelCalculator(m_Model, m_MatlabOptimizationCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            m_HigherMomentsCalculator = new HigherMomentsModelCalculator(m_Model, m_MatlabHigherMomentsCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            // Both loss calculators use their own portfolio-level and asset-level MATLAB
            // calculators, not m_MatlabRiskCalculator.
            m_PortfolioLevelLossCalculator = new PortfolioLevelExposureToLossModelCalculator(m_Model, this, m_MatlabPortfolioLevelRiskCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            m_AssetLevelLossCalculator = new AssetLevelExposureToLossModelCalculator(m_Model, this, m_MatlabAssetLevelRiskCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            // Wealth and simulation take the utility calculator before their own MATLAB
            // calculator, the reverse of the other calculators' argument order.
            m_WealthModelCalculator = new WealthModelCalculator(m_Model, this, m_MatlabUtilityCalculator, m_MatlabWealthCalculator, m_ModelCalculatorUtility);
            m_InvestmentPerformanceMetricsCalculator = new InvestmentPerformanceMetricsModelCalculator(m_Model, this, m_MatlabInvestmentPerformanceMetricsCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            m_SimulationModelCalculator = new SimulationModelCalculator(m_Model, this, m_MatlabUtilityCalculator, m_MatlabSimulationCalculator, m_ModelCalculatorUtility);
            m_FactorAnalysisModelCalculator = new FactorAnalysisModelCalculator(m_Model, this, m_MatlabFactorAnalysisCalculator, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);
            // Like tax, the other calculator gets only the shared utility calculator.
            m_OtherModelCalculator = new OtherModelCalculator(m_Model, this, m_MatlabUtilityCalculator, m_ModelCalculatorUtility);

            // Factor analysis is registered before simulation, unlike the construction order, so
            // if both answer a message the factor-analysis reply is the one returned; the other
            // calculator is asked last.
            m_MessageHandlers = new List<IntraModelMessageHandlerDelegate>();
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_ReturnModelCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_RiskModelCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_TaxModelCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_OptModelCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_HigherMomentsCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_PortfolioLevelLossCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_AssetLevelLossCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_WealthModelCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_InvestmentPerformanceMetricsCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_FactorAnalysisModelCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_SimulationModelCalculator.HandleMessage));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(m_OtherModelCalculator.HandleMessage));


            // validator mappings for calculate message types
            // attribute type mapping
            m_Model.MessageValidator.AddToValidator(
                WPA30MessageSubject.AssetAttribute,
                WPA30MessageAction.Calculate,
                new WPA30MessageValidator.Triplet[] {
                	new WPA30MessageValidator.Triplet(WPA30MessageData.AssetAttributeType, typeof(BelteTroTypes.TAssetAttributeType), true),
                	new WPA30MessageValidator.Triplet(WPA30MessageData.AssetID,        typeof(string),                              true),
                    new WPA30MessageValidator.Triplet(WPA30MessageData.SimulationType,     typeof(BelteTroTypes.TSimulationType),     false),
					new WPA30MessageValidator.Triplet(WPA30MessageData.ScenarioID,         typeof(BelteTroTypes.TScenarioID),         true),
                });

            // attribute type mapping
            m_Model.MessageValidator.AddToValidator(
                WPA30MessageSubject.Portfolio,
                WPA30MessageAction.Calculate,
                new WPA30MessageValidator.Triplet[] {
                	new WPA30MessageValidator.Triplet(WPA30MessageData.PortfolioAttributeType, typeof(BelteTroTypes.TPortfolioAttributeType), true),
					new WPA30MessageValidator.Triplet(WPA30MessageData.PortfolioID,         typeof(System.Int32),                        true),
                });
                
            // boolean mapping
            m_Model.MessageValidator.AddToValidator(
                WPA30MessageSubject.Portfolio,
                WPA30MessageAction.Write,
                new WPA30MessageValidator.Triplet[] {
                	new WPA30MessageValidator.Triplet(WPA30MessageData.PortfolioAttributeType, typeof(BelteTroTypes.TPortfolioAttributeType), true),
					new WPA30MessageValidator.Triplet(WPA30MessageData.PortfolioID,         typeof(System.Int32),                        true),
                });
        }

        /// <summary>
        /// Handle messages of Action CALCULATEDATAREQUEST or SINGLECALCULATEDBOOLEAN.
        /// </summary>
        public Message HandleMessage(Message m)
        {
            // Stays NotHandled when the action is neither Calculate nor Write, or when all twelve
            // handlers decline.
            Message returnMsg = Message.NotHandledMessage;

            // Action CALCULATEDATAREQUEST or SINGLECALCULATEDBOOLEAN.
            if (m.Action == WPA30MessageAction.Calculate || m.Action == WPA30MessageAction.Write)
            {
                // The response from the first handler that does not answer NOTHANDLED is returned
                // as is, whether it reports success, a warning or an error. The remaining handlers
                // are never asked.
                // A handler that throws (a MATLAB function refusing its input, say) answers with
                // the calculation's error, carrying the exception's message.
                foreach (IntraModelMessageHandlerDelegate del in m_MessageHandlers)
                {
                    // Each handler call is guarded separately, so an exception in one handler is
                    // turned into a reply instead of leaving HandleMessage.
                    try
                    {
                        // A handler that declines answers NotHandled, and the loop goes on to the
                        // next one.
                        returnMsg = del(m);
                    }
                    catch (Exception ex)
                    {
                        // The caught exception's message becomes the error detail under
                        // CalculatorError; this reply then passes through the same code check as
                        // any other.
                        returnMsg = new ErrorMessage(WPA30MessageErrorCode.CalculatorError, ex.Message);
                    }
                    // Once a reply is kept the remaining handlers are skipped, which is why
                    // registration order decides which calculator answers a shared message.
                    if (returnMsg.Code != WPA30MessageResponseCode.NotHandled)
                        break;
                }                
            }

            // Callers get either a handler's reply, an error built from an exception, or
            // NotHandled.
            return returnMsg;
        }

        /// <summary>
        /// Always returns the instance built in the constructor; the field is never reassigned in
        /// this class.
        /// </summary>
        public ReturnModelCalculator ReturnModelCalculator
        {
            get
            {
                return m_ReturnModelCalculator;
            }
        }

        /// <summary>
        /// Exposes the risk calculator that also sits in the dispatch list, so direct calls and
        /// dispatched messages reach the same object.
        /// </summary>
        public RiskModelCalculator RiskModelCalculator
        {
            get
            {
                return m_RiskModelCalculator;
            }
        }

        public TaxModelCalculator TaxModelCalculator
        {
            get
            {
                return m_TaxModelCalculator;
            }
        }

        /// <summary>
        /// Backed by m_OptModelCalculator, whose name differs from the property's.
        /// </summary>
        public OptimizationModelCalculator OptimizationModelCalculator
        {
            get 
            {
                return m_OptModelCalculator;
            }
        }

        public HigherMomentsModelCalculator HigherMomentsCalculator
        {
            get
            {
                return m_HigherMomentsCalculator;
            }
        }

        /// <summary>
        /// The calculator that uses the portfolio-level MATLAB risk calculator.
        /// </summary>
        public PortfolioLevelExposureToLossModelCalculator PortfolioLevelLossCalculator
        {
            get
            {
                return m_PortfolioLevelLossCalculator;
            }
        }

        /// <summary>
        /// The calculator that uses the asset-level MATLAB risk calculator.
        /// </summary>
        public AssetLevelExposureToLossModelCalculator AssetLevelLossCalculator
        {
            get
            {
                return m_AssetLevelLossCalculator;
            }
        }

        public WealthModelCalculator WealthModelCalculator
        {
            get
            {
                return m_WealthModelCalculator;
            }
        }

        public InvestmentPerformanceMetricsModelCalculator InvestmentPerformanceMetricsCalculator
        {
            get
            {
                return m_InvestmentPerformanceMetricsCalculator;
            }
        }

        /// <summary>
        /// The simulation calculator is registered in the dispatch list after factor analysis even
        /// though it is declared and built before it.
        /// </summary>
        public SimulationModelCalculator SimulationModelCalculator
        {
            get
            {
                return m_SimulationModelCalculator;
            }
        }

        public FactorAnalysisModelCalculator FactorAnalysisModelCalculator
        {
            get
            {
                return m_FactorAnalysisModelCalculator;
            }
        }

        /// <summary>
        /// This calculator's handler is the last one asked in HandleMessage.
        /// </summary>
        public OtherModelCalculator OtherModelCalculator
        {
            get
            {
                return m_OtherModelCalculator;
            }
        }

        /// <summary>
        /// The one ModelCalculatorUtility shared by all model calculators; it is not itself a
        /// message handler.
        /// </summary>
        public ModelCalculatorUtility ModelCalculatorUtility
        {
            get
            {
                return m_ModelCalculatorUtility;
            }
        }
    }
}
