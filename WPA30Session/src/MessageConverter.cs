/*
 * Maps messages between the generic Message type and subject-specific subclasses as they pass to
 * and from the model. ConvertIncomingMessage picks a wrapper class by Subject and builds a new
 * typed message from the generic one. ConvertOutgoingMessage casts to the typed class and passes
 * it to a matching ConvertFrom method, which in every case but correlations hands the same object
 * back. Subjects without a case, or whose case only breaks, come back as the very instance passed
 * in. The class holds no state, so calls need no set order.
 */
using System;

using WPA30Messaging;
using BelteTroTypes;

namespace WPA30Session
{
    /// <summary>
    /// Each subject has a ConvertMessageTo/ConvertFrom pair. Adding a subject means adding a case
    /// to one or both switches, since a subject with no case passes through unchanged.
    /// </summary>
    public static class MessageConverter
    {
        /// <summary>
        /// Sets up nothing; the class has no static fields to initialise.
        /// </summary>
        static MessageConverter()
        {
        }

        /// <summary>
        /// Expects m to already be the subclass that matches its Subject, because each case casts
        /// with as. For a message of another type the cast yields null, and the ConvertFrom methods
        /// that only return their argument then return null. The result may be the same object as
        /// m, so changes made here are also seen through the caller's reference.
        /// </summary>
        public static Message ConvertOutgoingMessage(Message m)
        {
            switch (m.Subject)
            {
                case TMessageSubject.ScenarioVariable:
                // TRebalance shares the scenario-variable shape, so it takes the same path.
                case TMessageSubject.TRebalance:
                    m = ConvertFromScenarioVariable(m as ScenarioVariableMessage);
                    break;
                case TMessageSubject.Asset:
                    m = ConvertFromAssets(m as AssetsMessage);
                    break;
                case TMessageSubject.TimeSeries:
                    m = ConvertFromTimeSeries(m as TimeSeriesMessage);
                    break;
                case TMessageSubject.AssetAttribute:
                    m = ConvertFromAssetAttribute(m as AssetAttributeMessage);
                    break;
                case TMessageSubject.TRebalanceAttributes:
                    // Rebalance attributes are carried as AssetAttributeMessage, the same as plain
                    // asset attributes.
                    m = ConvertFromAssetAttribute(m as AssetAttributeMessage);
                    break;
                case TMessageSubject.RiskEstimate:
                    m = ConvertFromRiskEstimate(m as RiskEstimateMessage);
                    break;
                case TMessageSubject.ReturnEstimate:
                    m = ConvertFromReturnEstimate(m as ReturnEstimateMessage);
                    break;
                // For a read, the subject is rewritten here; see ConvertFromCorrelation.
                case TMessageSubject.AssetCorrelations:
                    m = ConvertFromCorrelation(m as CorrelationMessage);
                    break;
                case TMessageSubject.PortfolioAttribute:
                case TMessageSubject.TRebalancingModelAttributes:
                    m = ConvertFromPortfolioAttribute(m as PortfolioAttributeMessage);
                    break;
                // These subjects go out as they are; the explicit cases have the same effect as
                // having no case at all.
                case TMessageSubject.TAlertRelay:
                    break;
                case TMessageSubject.TCovariance:
                    break;
                case TMessageSubject.TGroupDefinitions:
                    break;
                case TMessageSubject.TTestInput:
                    break;
                case TMessageSubject.TRebalanceConstraints:
                    break;
                case TMessageSubject.TRebalancingModelIDs:
                    break;
            }
            return m;
        }

        /// <summary>
        /// Builds a fresh typed message from m through the subclass constructor that takes a
        /// Message, so callers must use the return value rather than m. For example, a response
        /// with Subject TRebalancingModelIDs becomes a new PortfoliosMessage. Any subject not
        /// matched, including every case that only breaks, returns m itself.
        /// </summary>
        public static Message ConvertIncomingMessage(Message m)
        {
            switch (m.Subject)
            {
                case TMessageSubject.ScenarioVariable:
                case TMessageSubject.TRebalance:
                    m = MessageConverter.ConvertMessageToScenarioVariable(m);
                    break;
                case TMessageSubject.Asset:
                    m = MessageConverter.ConvertMessageToAssets(m);
                    break;
                case TMessageSubject.TimeSeries:
                    m = MessageConverter.ConvertMessageToTimeSeries(m);
                    break;
                case TMessageSubject.AssetAttribute:
                    m = MessageConverter.ConvertMessageToAssetAttribute(m);
                    break;
                case TMessageSubject.TRebalanceAttributes:
                    m = MessageConverter.ConvertMessageToAssetAttribute(m);
                    break;
                case TMessageSubject.RiskEstimate:
                    m = MessageConverter.ConvertMessageToRiskEstimate(m);
                    break;
                case TMessageSubject.ReturnEstimate:
                    m = MessageConverter.ConvertMessageToReturnEstimate(m);
                    break;
                case TMessageSubject.AssetCorrelations:
                    m = MessageConverter.ConvertMessageToCorrelation(m);
                    break;
                // Both ID lists, and the optimal portfolios' answer, come back in the same
                // PortfoliosMessage shape.
                case TMessageSubject.Portfolio:
                case TMessageSubject.OptimalPortfolio:
                case TMessageSubject.TRebalancingModelIDs:
                    m = MessageConverter.ConvertMessageToPortfolios(m);
                    break;
                // Rebalancing model attributes use the same portfolio-attribute wrapper as
                // portfolio attributes.
                case TMessageSubject.PortfolioAttribute:
                case TMessageSubject.TRebalancingModelAttributes:
                    m = MessageConverter.ConvertMessageToPortfolioAttribute(m);
                    break;
                case TMessageSubject.MinMaxConstraint:
                    m = MessageConverter.ConvertMessageToMinMaxConstraints(m);
                    break;
                case TMessageSubject.GroupDefinition:
                    m = MessageConverter.ConvertMessageToGroupDefinitions(m);
                    break;
                case TMessageSubject.Constraint:
                    m = MessageConverter.ConvertMessageToConstraints(m);
                    break;
                // Left in their generic form, so view controllers receiving these subjects get a
                // plain Message.
                case TMessageSubject.TAlertRelay:
                    break;
                case TMessageSubject.TLogRequest:
                    break;
                case TMessageSubject.TClearModel:
                    break;
                case TMessageSubject.TPreferences:
                    break;
                case TMessageSubject.TClientOutputRequest:
                    break;
                case TMessageSubject.TRebalances:
                    break;
                case TMessageSubject.TCovariance:
                    break;
                case TMessageSubject.TTestInput:
                    break;
                case TMessageSubject.TTestResult:
                    break;
                case TMessageSubject.TPortfolios:
                    break;
                case TMessageSubject.TRebalanceConstraints:
                    break;
                case TMessageSubject.TStatisticsRequest:
                    break;
            }
            return m;
        }

        /// <summary>
        /// Each ConvertMessageTo method only wraps m in the named subclass. Any reading of the
        /// message's data happens in that subclass's constructor.
        /// </summary>
        private static RiskEstimateMessage ConvertMessageToRiskEstimate(Message m)
        {
            return new RiskEstimateMessage(m);
        }
        /// <summary>
        /// Outgoing risk estimates need no change and go out as the same object.
        /// </summary>
        private static Message ConvertFromRiskEstimate(RiskEstimateMessage m)
        {
            return m;
        }

        private static CorrelationMessage ConvertMessageToCorrelation(Message m)
        {
            return new CorrelationMessage(m);
        }
        /// <summary>
        /// Rewrites the subject in place. An AssetCorrelations message with Action TRead leaves
        /// with Subject TCovariance, while any other action keeps AssetCorrelations. Because the
        /// object is changed rather than copied, the caller's reference shows the new subject too.
        /// A null m, which the cast in ConvertOutgoingMessage gives for a message of another type,
        /// throws here when Action is read.
        /// </summary>
        private static Message ConvertFromCorrelation(CorrelationMessage m)
        {
            if (m.Action == TMessageAction.TRead)
            {
                m.Subject = TMessageSubject.TCovariance;
            }
            return m;
        }
        
        private static ReturnEstimateMessage ConvertMessageToReturnEstimate(Message m)
        {
            return new ReturnEstimateMessage(m);
        }
        private static Message ConvertFromReturnEstimate(ReturnEstimateMessage m)
        {
            return m;
        }

        private static ScenarioVariableMessage ConvertMessageToScenarioVariable(Message m)
        {
            return new ScenarioVariableMessage(m);
        }
        private static Message ConvertFromScenarioVariable(ScenarioVariableMessage m)
        {
            return m;
        }

        private static AssetsMessage ConvertMessageToAssets(Message m)
        {
            return new AssetsMessage(m);
        }
        private static Message ConvertFromAssets(AssetsMessage m)
        {
            return m;
        }

        private static TimeSeriesMessage ConvertMessageToTimeSeries(Message m)
        {
            return new TimeSeriesMessage(m);
        }
        private static Message ConvertFromTimeSeries(TimeSeriesMessage m)
        {
            return m;
        }

        private static AssetAttributeMessage ConvertMessageToAssetAttribute(Message m)
        {
            return new AssetAttributeMessage(m);
        }
        private static Message ConvertFromAssetAttribute(AssetAttributeMessage m)
        {
            return m;
        }

        /// <summary>
        /// Serves Portfolio, OptimalPortfolio and TRebalancingModelIDs responses alike.
        /// </summary>
        private static PortfoliosMessage ConvertMessageToPortfolios(Message m)
        {
            return new PortfoliosMessage(m);
        }
        private static Message ConvertFromPortfolios(PortfoliosMessage m)
        {
            return m;
        }

        private static PortfolioAttributeMessage ConvertMessageToPortfolioAttribute(Message m)
        {
            return new PortfolioAttributeMessage(m);
        }
        private static Message ConvertFromPortfolioAttribute(PortfolioAttributeMessage m)
        {
            return m;
        }

        /// <summary>
        /// Min/max constraints, group definitions and constraints are only converted on the way in.
        /// Their ConvertFrom counterparts return the argument as it is.
        /// </summary>
        private static MinMaxConstraintsMessage ConvertMessageToMinMaxConstraints(Message m)
        {
            return new MinMaxConstraintsMessage(m);
        }
        private static Message ConvertFromMinMaxConstraints(MinMaxConstraintsMessage m)
        {
            return m;
        }

        private static GroupDefinitionsMessage ConvertMessageToGroupDefinitions(Message m)
        {
            return new GroupDefinitionsMessage(m);
        }
        private static Message ConvertFromGroupDefinitions(GroupDefinitionsMessage m)
        {
            return m;
        }
        private static ConstraintsMessage ConvertMessageToConstraints(Message m)
        {
            return new ConstraintsMessage(m);
        }
        private static Message ConvertFromConstraints(ConstraintsMessage m)
        {
            return m;
        }
    }
}
