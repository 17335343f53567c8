using System;
using System.Collections.Generic;

using WPA30Session;
using WPA30Messaging;
using BelteTroTypes;
using EvdeNor.Datasets;

using log4net;

namespace EvdeNor
{
    /// <summary>
    /// A ViewController class for the Full-Scale Optimization screen.
    /// </summary>
    public class FullScaleViewController : ViewController
    {
        private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger(typeof(FullScaleViewController));

        #region Fields

        /// <summary>
        /// A wrapper of data about portfolios from the ObjectModel for passing to the view.
        /// </summary>
        protected PortfoliosDataSet m_portfoliosDataSet;
        /// <summary>
        /// A wrapper of the absolute and relative attributes of portfolios from the ObjectModel for passing to the view.
        /// </summary>
        protected PortfolioAttributesDataSet m_portfolioAttributesDataSet;
        /// <summary>
        /// A wrapper of the parametric optimization results from the ObjectModel for passing to the view.
        /// </summary>
        protected POptimizationDataSet m_optimizationDataSet;

        /// <summary>
        /// A list of the portfolio attributes that ought to be displayed in the portfolio attributes data table in the corresponding data set.
        /// </summary>
        protected List<TPortfolioAttributeType> m_displayedPortfolioAttributes;

        #endregion

        #region Methods
        #region Init methods

        /// <summary>
        /// Constructs a new instance of the FullScaleViewController class.
        /// </summary>
        /// <param name="session">Reference to the current WPA30Session.</param>
        public FullScaleViewController(Session session)
            : base(session)
        {
            // The data sets are built once per controller and live as long as it does.
            m_portfoliosDataSet = new PortfoliosDataSet();
            m_portfolioAttributesDataSet = new PortfolioAttributesDataSet();
            m_optimizationDataSet = new POptimizationDataSet();

            // The order of this list sets the order in which attribute requests are sent for a
            // portfolio.
            InitializeDisplayedAttributesList();
        }

        /// <summary>
        /// Initialize the list of the portfolio attributes that ought to be displayed.
        /// </summary>
        protected void InitializeDisplayedAttributesList()
        {
            m_displayedPortfolioAttributes =
                new List<TPortfolioAttributeType>
                    {
                        TPortfolioAttributeType.SampleProbabilityOfLoss,
                        TPortfolioAttributeType.SampleValueAtRisk,
                        TPortfolioAttributeType.ExpectedShortfall_Threshold,
                        TPortfolioAttributeType.ExpectedLoss_Threshold,
                        TPortfolioAttributeType.ExpectedGain_Threshold,
                        TPortfolioAttributeType.AssetExposure,
                        TPortfolioAttributeType.ExpectedGainExpectedLoss_Ratio
                    };
        }

        #endregion
        #region data retrieval methods

        /// <summary>
        /// Initiate requests for the portfolio attributes that ought to be displayed in the view.
        /// </summary>
        /// <param name="portfolioID">The ID of th portfolio whose attributes are to be retrieved.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        protected void GetDisplayedPortfolioAttributes(int portfolioID, TGUIElementID callback)
        {
            // One request goes out per displayed attribute, all to the same view element; the
            // responses arrive separately.
            foreach (TPortfolioAttributeType portfolioAttribute in m_displayedPortfolioAttributes)
            {
                GetPortfolioAttribute(portfolioAttribute, callback, portfolioID);
            }
        }

        #endregion
        #region Command methods

        /// <summary>
        /// Process the command to initiate the full-scale optimization calculation.
        /// </summary>
        public void RunFullScaleOptimization()
        {
            // The check keeps the formatting of the debug string from running when debug logging
            // is off.
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.RunFullScaleOptimization(this = {{{0}}})", this);
            }

            // The command names only the optimisation manager and the action; all inputs come from
            // scenario variables set beforehand through the setters below.
            Message command =
                new Message
                {
                    Subject = TMessageSubject.FullScale,
                    Action = TMessageAction.Calculate
                };

            //submit the command message
            HandleMessage(command);
        }

        /// <summary>
        /// Process the command to set the utility type.
        /// </summary>
        /// <param name="value">String representation of the value to which the utility type is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetUtilityType(string value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetUtilityType(this = {{{0}}}, \"{1}\", {{{2}}})",
                    this, value, callback);
            }

            TUtilityType utilityType;
            // A string that does not map to a utility type is ignored without any message, so the
            // scenario keeps its previous value.
            if (Utility.StringToUtilityType(value, out utilityType))
            {
                // Enum-valued variables are passed as their type plus the integer value, so the
                // receiver can rebuild the enum.
                SetScenarioVariable(
                    TScenarioParameterID.UtilityType,
                    callback,
                    typeof(TUtilityType),
                    (int)utilityType
                );
            }
        }

        /// <summary>
        /// Process the command to set the utility periodicity.
        /// </summary>
        /// <param name="value">String representation of the value to which the utility periodicity is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetUtilityPeriodicity(string value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetUtilityPeriodicity(this = {{{0}}}, \"{1}\", {{{2}}})",
                    this, value, callback);
            }

            TFrequency utilityPeriodicity;
            // Enum.TryParse is case-sensitive here and also accepts numeric strings, so "2" sets
            // whichever TFrequency has value 2; an unparsable string changes nothing.
            if (Enum.TryParse(value, out utilityPeriodicity))
            {
                // The utility periodicity is stored under the UtilityPeriodicity parameter.
                SetScenarioVariable(
                    TScenarioParameterID.UtilityPeriodicity,
                    callback,
                    typeof(TFrequency),
                    (int)utilityPeriodicity
                );
            }
        }

        /// <summary>
        /// Process the command to set the power curvature parameter.
        /// </summary>
        /// <param name="value">The value to which the power curvature parameter is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetPowerCurvature(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetPowerCurvature(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // The power curvature is stored under the parameter k.
            SetScenarioVariable(
                TScenarioParameterID.gamma1,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the kink threshold.
        /// </summary>
        /// <param name="value">The value to which the kink threshold is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetKinkThreshold(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetKinkThreshold(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // The kink threshold, right curvature and left slope are stored as UtilityCurveX2, B2
            // and A2, the second curve segment.
            SetScenarioVariable(
                TScenarioParameterID.UtilityCurveX2,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the kink right curvature parameter.
        /// </summary>
        /// <param name="value">The value to which the kink right curvature parameter is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetKinkRightCurvature(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetKinkRightCurvature(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            SetScenarioVariable(
                TScenarioParameterID.UtilityCurveB2,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the kink left slope parameter.
        /// </summary>
        /// <param name="value">The value to which the kink left slope parameter is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetKinkLeftSlope(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetKinkLeftSlope(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            SetScenarioVariable(
                TScenarioParameterID.UtilityCurveA2,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the S threshold.
        /// </summary>
        /// <param name="value">The value to which the S threshold is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetSThreshold(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetSThreshold(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // The S-shape threshold, right curvature and left value are stored as UtilityCurveX1,
            // B1 and A1, the first curve segment.
            SetScenarioVariable(
                TScenarioParameterID.UtilityCurveX1,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the S-Shape Right Curvature parameter.
        /// </summary>
        /// <param name="value">The value to which the S-Shape Right Curvature parameter is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetSRightCurvature(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetSRightCurvature(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            SetScenarioVariable(
                TScenarioParameterID.UtilityCurveB1,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the S-Shape Left Slope parameter.
        /// </summary>
        /// <param name="value">The value to which the S-Shape Left Slope parameter is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetSLeftCurvature(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetSLeftCurvature(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // Despite the method name, this value goes into UtilityCurveA1, the same slot the kink
            // setters use for slope on their own segment.
            SetScenarioVariable(
                TScenarioParameterID.UtilityCurveA1,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the S-Shape Shift Parameter parameter.
        /// </summary>
        /// <param name="value">The value to which the S-Shape Shift Parameter parameter is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetSShiftParameter(double value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetSShiftParameter(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // The shift parameter has a single slot, UtilityCurveC, with no segment index.
            SetScenarioVariable(
                TScenarioParameterID.UtilityCurveC,
                callback,
                value
            );
        }

        /// <summary>
        /// Process the command to set the ID of the optimal portfolio selected by the user.
        /// </summary>
        /// <param name="value">The value to which the ID of the selected optimal portfolio is to be set.</param>
        /// <param name="callback">A value indicating the address of the element in the view that shall receive the data response.</param>
        public void SetSelectedPortfolioID(int value, TGUIElementID callback)
        {
            if (m_logger.IsDebugEnabled)
            {
                m_logger.DebugFormat("Entering: FullScaleViewController.SetSelectedPortfolioID(this = {{{0}}}, {1}, {{{2}}})",
                    this, value, callback);
            }

            // Only the scenario variable is changed; no attributes are requested for the newly
            // selected portfolio here.
            SetScenarioVariable(
                TScenarioParameterID.SelectedPortfolioID,
                callback,
                value
            );
        }

        #endregion
        #endregion
    }
}
