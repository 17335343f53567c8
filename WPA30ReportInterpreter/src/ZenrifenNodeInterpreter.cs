using System;
using System.Collections.Generic;
using System.Linq;
using WPA30Messaging;
using BelteTroTypes;
using System.Xml.XPath;
using SoldaNor;

namespace WPA30ReportInterpreter
{
    /// <summary>
    /// A class that is used to parse/interpret the lowest level nodes that require retrieval of model data in order to build out the reporting document. 
    /// The nodes that are passed into the handler methods of this class have already been selected and the enumerated type has been identified if it was marked specifically in its XML.
    /// </summary>
    public class ZenrifenNodeInterpreter
    {
        #region Member Variables
        private ReportViewController m_ViewController;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor. Sets the view controller that is to be referenced by the member functions of this class.
        /// </summary>
        /// <param name="viewController">The parent view controller for this class.</param>
        public ZenrifenNodeInterpreter(ReportViewController viewController)
        {
            // Every handler reads the current page, the portfolios, the assets and the display
            // settings through this controller. It must be set before any node is handled.
            m_ViewController = viewController;
        }
        #endregion

        #region Handle Node functions
        /// <summary>
        /// Handles a Zenrifenspecific node from the main reference XML document. Interprets the node and defers to other functions in order to fill out the data.
        /// </summary>
        /// <param name="nodeNavigator">A navigator with navigation selection of the node in question.</param>
        public void HandleZenrifenNode(XPathNavigator nodeNavigator)
        {
            // The navigator is cloned, and each Utility call below gets a further clone. Reading
            // attributes can then move the cursor without shifting the caller's position or each
            // other's.
            XPathNavigator clonedNavigator = nodeNavigator.Clone();
            //Retrieve the type of report value.
            TReportValueTypes reportValueType = Utility.GetCriticalEnumFromAttribute<TReportValueTypes>(clonedNavigator.Clone(), "type", m_ViewController.CurrentSubReport);
            //Retrieve the name ofthe given report element to derive values from/operate with.
            string elementName = Utility.GetReportElementNameString(clonedNavigator.Clone(), m_ViewController.CurrentSubReport);
            //Retrieve the format for conversions of the value
            string formatString = Utility.GetFormatString(clonedNavigator.Clone());
            // Each value type is passed to its own handler. The original nodeNavigator is passed
            // on so the handlers register their own clones of it.
            switch (reportValueType)
            {
            case TReportValueTypes.ClientInfo:
                HandleClientInformation(nodeNavigator, elementName, TGUIElementID.TGUIElementID_ReportPage_ClientInformation);
                break;
            case TReportValueTypes.ScenarioVariable:
                HandleScenarioVariable(nodeNavigator, elementName, TGUIElementID.TGUIElementID_ReportPage_ReportParameter);
                break;
            case TReportValueTypes.IPSPortfolioAttribute:
                HandleSinglePortfolioAttribute(nodeNavigator, elementName, m_ViewController.IPSPortfolioID, TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute);
                break;
            case TReportValueTypes.Table:
                HandleTable(nodeNavigator, elementName, formatString);
                break;
            case TReportValueTypes.Chart:
                HandleChart(nodeNavigator, elementName, formatString);
                break;
            default:
                //Incorrect value type called in the text node
                throw new WPAException(string.Format("An error occurred on page \"{0}\". The value type '{1}' is not recognized.", m_ViewController.CurrentSubReport, reportValueType.ToString()));
            }
        }

        /// <summary>
        /// Handles a node for a single portfolio attribute. Registers with the view controller and requests that the attribute be calculated.
        /// </summary>
        /// <param name="nodeNavigator">A navigator with the node in question selected.</param>
        /// <param name="attributeType">The name of the attribute type.</param>
        /// <param name="portfolioID">The ID of the portfolio to request information from.</param>
        /// <param name="callbackID">The callback identifier for messages.</param>
        private void HandleSinglePortfolioAttribute(XPathNavigator nodeNavigator, string attributeType, int portfolioID, TGUIElementID callbackID)
        {
            TPortfolioAttributeType attrType;
            // The element name must match a TPortfolioAttributeType member name exactly, because
            // this TryParse call is case-sensitive. Any other name throws below.
            if (Enum.TryParse<TPortfolioAttributeType>(attributeType, out attrType))
            {
                //Send a message throught the view controller
                AttributeSingleValueStruct attStruct = new AttributeSingleValueStruct(nodeNavigator.Clone(), attrType, portfolioID);
                m_ViewController.RegisterComponent(callbackID, attStruct);
                m_ViewController.GetPortfolioAttribute(attrType, callbackID, portfolioID, TScenarioID.Default);
            }
            else
            {
                //the attribute type does not exist
                throw new WPAException(string.Format("An error occurred on page \"{0}\". The portfolio attribute type '{1}' is not recognized.", m_ViewController.CurrentSubReport, attributeType));
            }
        }
        /// <summary>
        /// Handles a node for a single client information element.
        /// </summary>
        /// <param name="nodeNavigator">A navigator with the client information node selected.</param>
        /// <param name="informationType">The string representation of the client information type.</param>
        /// <param name="callbackID">The GUI identifier for messaging.</param>
        private void HandleClientInformation(XPathNavigator nodeNavigator, string informationType, TGUIElementID callbackID)
        {
            TReportClientInformationType reportClientInfo;
            if (Enum.TryParse<TReportClientInformationType>(informationType, out reportClientInfo))
            {
                // The struct records which piece of client information was asked for. The request
                // itself is only for the client ID, and the callback uses the stored type to pick
                // the field.
                ClientInformationSingleValueStruct infoStruct = new ClientInformationSingleValueStruct(nodeNavigator.Clone(), reportClientInfo, null);
                m_ViewController.RegisterComponent(callbackID, infoStruct);
                m_ViewController.GetScenarioVariable(callbackID, TScenarioParameterID.ClientInformation);
            }
            else
            {
                throw new WPAException(string.Format("An error occurred on page \"{0}\". The client information element '{1}' is not recognized.", m_ViewController.CurrentSubReport, informationType));
            }
        }

        /// <summary>
        /// Handles a scenario variable node for a single value.
        /// 
        /// NOTE: Special case attributes handled here:
        /// PortfolioLossValue (not derived from scenario variable system)
        /// ReportDate
        /// </summary>
        /// <param name="nodeNavigator">A navigator with the scenario variable node selected.</param>
        /// <param name="parameterID">The string representation of the scenario parameter ID.</param>
        /// <param name="callbackID">The GUI identifier for messaging.</param>
        private void HandleScenarioVariable(XPathNavigator nodeNavigator, string parameterID, TGUIElementID callbackID)
        {
            string formatString = Utility.GetFormatString(nodeNavigator.Clone());
            TScenarioParameterID scenarioID;
            // Names that match a TScenarioParameterID member are handled generically. Only names
            // that fail the parse reach the special cases below.
            if (Enum.TryParse<TScenarioParameterID>(parameterID, out scenarioID))
            {
                //a scenario variable exists with the given name as its string representation.
                ScenarioVariableSingleValueStruct scenStruct = new ScenarioVariableSingleValueStruct(nodeNavigator.Clone(), null, formatString);
                m_ViewController.RegisterComponent(callbackID, scenStruct);
                m_ViewController.GetScenarioVariable(callbackID, scenarioID);
            }
            else
            {
                switch (parameterID)
                {
                    //case statements for special case attributes.
                case "PortfolioLossValue":
                    //The wealth over time vector at 50% probability does not respond since in the GUI it is calculated on the
                    //fly with the deriveProbabilityVector() method. No other items in the interpreter call back under this structure,
                    //so they can be easily redirected.
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioLossValue;
                    BundledMessage pvlMessage = new BundledMessage();
                    pvlMessage.Subject = TMessageSubject.TMessageSubject_Report;
                    pvlMessage.Action = TMessageAction.Get;
                    pvlMessage.CallbackID = callbackID;
                    // The layout is fixed at one row and two columns: [0,0] asks for current
                    // wealth and [0,1] for the portfolio loss value. Whatever handles this
                    // callback reads the two results by those positions.
                    pvlMessage.MessageArray = new Message[1, 2];
                    ScenarioVariableMessage scenMsg = new ScenarioVariableMessage();
                    scenMsg.Action = TMessageAction.Get;
                    scenMsg.ParameterID = TScenarioParameterID.e_CurrentWealth;
                    pvlMessage.MessageArray[0,0] = scenMsg;
                    scenMsg = new ScenarioVariableMessage();
                    scenMsg.Action = TMessageAction.Get;
                    scenMsg.ParameterID = TScenarioParameterID.e_PortfolioLossValue;
                    pvlMessage.MessageArray[0,1] = scenMsg;
                    // The struct is registered under the redirected multiple-value ID set above.
                    ScenarioVariableSingleValueStruct scenStruct = new ScenarioVariableSingleValueStruct(nodeNavigator.Clone(), null, formatString);
                    m_ViewController.RegisterComponent(callbackID, scenStruct);
                    m_ViewController.HandleMessage(pvlMessage);
                    break;
                case "ReportDate":
                    //Clobber the node directly.
                    nodeNavigator.InnerXml = DateTime.Now.ToString(formatString);
                    break;
                default:
                    throw new WPAException(string.Format("An error occurred on page \"{0}\". The scenario variable type '{1}' is not recognized.", m_ViewController.CurrentSubReport, parameterID));
                }
            }
        }

        /// <summary>
        /// Handles an individual node for a table.
        /// </summary>
        /// <param name="nodeNavigator">A navigator that has selected the given table node.</param>
        /// <param name="elementName">The name of the table.</param>
        /// <param name="format">The formtting string coming.</param>
        private void HandleTable(XPathNavigator nodeNavigator, string elementName, string format)
        {
            TReportTableTypes tableType;
            if (Enum.TryParse<TReportTableTypes>(elementName, out tableType))
            {
                TGUIElementID callbackID;
                BundledMessage bundleMessage;
                ScenarioVariableMessage scenMsg;
                ScenarioVariableMessage stochMessage;
                string assetOrPortfolioName;
                List<TPortfolioAttributeType> methodTypes;
                List<TAssetAttributeType> attributeTypes;
                AssetAttributeMessage asstMsg;
                int attributeIndex;
                // This switch has no default. A recognised table type with no case here sends no
                // request of its own, but its attributeRow and attributeColumn inserts are still
                // processed below.
                switch (tableType)
                {
                case TReportTableTypes.PortfolioAllocations:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsTable;
                    // The component is registered before the request is sent, so a reply arriving
                    // during the call already has a target. The same order is kept throughout this
                    // class.
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetPortfolios(callbackID);
                    break;
                case TReportTableTypes.IPSAllocations:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_IPSPortfolios_PortfolioAllocationsTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetPortfolios(callbackID);
                    break;
                case TReportTableTypes.PortfolioAllocationsValue:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioAllocationsValueTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    bundleMessage = new BundledMessage();
                    bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
                    bundleMessage.Action = TMessageAction.Get;
                    bundleMessage.CallbackID = callbackID;
                    // The portfolio list is the primer, and the single [0,0] slot asks for current
                    // wealth, so allocation values can be derived from weights and wealth.
                    bundleMessage.PrimerMessage = new PortfoliosMessage();
                    bundleMessage.PrimerMessage.Action = TMessageAction.Get;
                    bundleMessage.MessageArray = new Message[1,1];
                    scenMsg = new ScenarioVariableMessage();
                    scenMsg.Action = TMessageAction.Get;
                    scenMsg.ParameterID = TScenarioParameterID.e_CurrentWealth;
                    bundleMessage.MessageArray[0,0] = scenMsg;
                    m_ViewController.HandleMessage(bundleMessage);
                    break;
                case TReportTableTypes.PortfolioColumns:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioColumnsTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetPortfolios(callbackID);
                    break;
                case TReportTableTypes.PortfolioRows:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Portfolios_PortfolioRowsTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetPortfolios(callbackID);
                    break;
                case TReportTableTypes.EffectiveTaxRates:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Assets_EffectiveTaxRatesTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    // The client's tax status is read synchronously, before the bundle is built.
                    // It decides how many columns each asset row gets.
                    stochMessage = new ScenarioVariableMessage(m_ViewController.GetScenarioVariableSynchronous(TScenarioParameterID.e_ClientTaxStatus));
                    bundleMessage = new BundledMessage();
                    bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
                    bundleMessage.Action = TMessageAction.Get;
                    bundleMessage.CallbackID = callbackID;
                    bundleMessage.PrimerMessage = new AssetsMessage();
                    bundleMessage.PrimerMessage.Action = TMessageAction.Get;
                    attributeTypes = new List<TAssetAttributeType>();
                    // A taxable client gets seven columns per asset, always in this order:
                    // implicit, explicit and blended return; implicit, explicit and blended risk;
                    // and the embedded gain tax rate. Any other status gets only the non-taxable
                    // return estimate.
                    if (stochMessage.EnumIntValue == (int)TClientStatus.e_Taxable)
                    {
                        // Implicit, Exciplit, Blended
                        attributeTypes.Add(TAssetAttributeType.e_TaxableImplicitReturnEstimate);
                        attributeTypes.Add(TAssetAttributeType.e_TaxableExplicitReturnEstimate);
                        attributeTypes.Add(TAssetAttributeType.e_TaxableBlendedReturnEstimate);
                        attributeTypes.Add(TAssetAttributeType.e_TaxableImplicitRiskEstimate);
                        attributeTypes.Add(TAssetAttributeType.e_TaxableExplicitRiskEstimate);
                        attributeTypes.Add(TAssetAttributeType.e_TaxableBlendedRiskEstimate);
                        attributeTypes.Add(TAssetAttributeType.e_TaxableEmbeddedGainTaxRate);
                    }
                    else
                    {
                        // Taxable Return
                        attributeTypes.Add(TAssetAttributeType.e_NonTaxableReturnEstimate);
                    }
                    // The array has one row per asset and one column per attribute. For example, 4
                    // assets with a taxable client give 4 x 7 = 28 requests; a non-taxable client
                    // gives 4 x 1.
                    bundleMessage.MessageArray = new Message[m_ViewController.Assets.Count, attributeTypes.Count];
                    for (int a = 0; a < m_ViewController.Assets.Keys.Count; a++)
                    {
                        // The row index a follows the enumeration order of Assets.Keys. The
                        // receiver relies on that same order to match rows to assets.
                        assetOrPortfolioName = m_ViewController.Assets.Keys.ElementAt(a);
                        for (attributeIndex = 0; attributeIndex < attributeTypes.Count; attributeIndex++)
                        {
                            asstMsg = new AssetAttributeMessage();
                            asstMsg.Action = TMessageAction.Get;
                            asstMsg.AssetName = assetOrPortfolioName;
                            asstMsg.AttributeType = attributeTypes[attributeIndex];
                            bundleMessage.MessageArray[a,attributeIndex] = asstMsg;
                        }
                    }
                    m_ViewController.HandleMessage(bundleMessage);
                    break;
                case TReportTableTypes.AssetRows:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Assets_AssetsTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetAssets(callbackID);
                    break;
                case TReportTableTypes.AssetCorrelations:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Assets_CorrelationsMatrixTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());

                    // The asset list is the primer and the single [0,0] slot holds the correlation
                    // request.
                    bundleMessage = new BundledMessage();
                    bundleMessage.Action = TMessageAction.Get;
                    bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
                    bundleMessage.CallbackID = callbackID;
                    AssetsMessage assetsMsg = new AssetsMessage();
                    assetsMsg.Action = TMessageAction.Get;
                    bundleMessage.PrimerMessage = assetsMsg;
                    ScenarioVariableMessage acsmScenMsg = new ScenarioVariableMessage();
                    acsmScenMsg.Action = TMessageAction.Get;
                    acsmScenMsg.ParameterID = TScenarioParameterID.ActiveRiskEstimationType;

                    ScenarioVariableMessage acsMessage = new ScenarioVariableMessage(m_ViewController.HandleMessageSynchronous(acsmScenMsg));
                    bundleMessage.MessageArray = new Message[1,1];
                    CorrelationMessage corrMsg = new CorrelationMessage();
                    corrMsg.Action = TMessageAction.Get;
                    // The risk estimate method read from the scenario is cast straight to
                    // TAssetRiskEstimates. The correlation request follows whichever method the
                    // scenario holds when this node is interpreted.
                    corrMsg.RiskType = (TAssetRiskEstimates)acsMessage.EnumIntValue;
                    bundleMessage.MessageArray[0,0] = corrMsg;
                    m_ViewController.HandleMessage(bundleMessage);
                    break;
                case TReportTableTypes.AssetCorrelationsKey:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_Assets_AssetKeyTable;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetAssets(callbackID);
                    break;
                case TReportTableTypes.MaximumDrawdown:
                    TGUIElementID callbackIDMinReturn = TGUIElementID.TGUIElementID_ReportPage_PortfolioStatisticsTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                        methodTypes.Add(TPortfolioAttributeType.e_RegressionAdjustedTurnoverBasedMinimumReturn);
                        methodTypes.Add(TPortfolioAttributeType.e_RegressionAdjustedReturnBasedMinimumReturn);
                        methodTypes.Add(TPortfolioAttributeType.e_MinimumReturnMethod);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDMinReturn, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.TrailingReturns:
                    TGUIElementID callbackIDTrailing = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttributionsTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                    methodTypes.Add(TPortfolioAttributeType.e_TrailingGrossReturn);
                    methodTypes.Add(TPortfolioAttributeType.e_TrailingNetReturn);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDTrailing, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.BestPeriods:
                    TGUIElementID callbackIDBest = TGUIElementID.TGUIElementID_ReportPage_PercentileContributionsTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                    methodTypes.Add(TPortfolioAttributeType.e_BestHoldingPeriodReturn);
                    methodTypes.Add(TPortfolioAttributeType.e_BestHoldingPeriodReturnDate);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDBest, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.WorstPeriods:
                    TGUIElementID callbackIDWorst = TGUIElementID.TGUIElementID_ReportPage_MonthlyAnnualizedReturnsTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                    methodTypes.Add(TPortfolioAttributeType.e_WorstHoldingPeriodReturn);
                    methodTypes.Add(TPortfolioAttributeType.e_BestHoldingPeriodReturnDate);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDWorst, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.WealthDistribution:
                    TGUIElementID callbackIDWealth = TGUIElementID.TGUIElementID_ReportPage_WealthDistributionTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                    // The real or nominal variant is chosen once from ShowRealWealth, at the time
                    // the node is interpreted. The table shows the wealth's distribution by
                    // confidence level (the wealth page's), not the wealth matrix itself.
                    methodTypes.Add(m_ViewController.ShowRealWealth ? TPortfolioAttributeType.WealthDistributionInflationAdjusted : TPortfolioAttributeType.WealthDistribution);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDWealth, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.CashFlowContributions:
                    TGUIElementID callbackIDContributions = TGUIElementID.TGUIElementID_ReportPage_CashInflowsTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                    methodTypes.Add(m_ViewController.ShowRealWealth ? TPortfolioAttributeType.RealContributions : TPortfolioAttributeType.NominalContributions);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDContributions, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.CashFlowDisbursements:
                    TGUIElementID callbackIDDisbursements = TGUIElementID.TGUIElementID_ReportPage_CashOutflowsTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                    methodTypes.Add(m_ViewController.ShowRealWealth ? TPortfolioAttributeType.e_RealNetDisbursements : TPortfolioAttributeType.e_NominalNetDisbursements);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDDisbursements, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.NetCashFlows:
                    TGUIElementID callbackIDNetCashFlows = TGUIElementID.TGUIElementID_ReportPage_CashFlowsTable;
                    methodTypes = new List<TPortfolioAttributeType>();
                    methodTypes.Add(m_ViewController.ShowRealWealth ? TPortfolioAttributeType.e_RealGrowthFromNetCashFlows : TPortfolioAttributeType.e_NominalGrowthFromNetCashFlows);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDNetCashFlows, methodTypes, nodeNavigator.Clone());
                    break;
                case TReportTableTypes.PortfolioFactorAnalysis:
                    TGUIElementID callbackIDFactorAnalysis = TGUIElementID.TGUIElementID_ReportPage_PortfolioFactorAnalysisTable;
                    HelperFactorAnalysisTable(callbackIDFactorAnalysis, nodeNavigator.Clone());
                    break;
                }
                //select all attribute rows and columns
                XPathNodeIterator attrNodeIter = nodeNavigator.SelectDescendants("attributeRow", string.Empty, false);
                int currentIndex=0;
                while(attrNodeIter.MoveNext())
                {
                    // A row may hold either portfolio or asset inserts. Any other type throws with
                    // the page name.
                    TReportValueTypes insertType = Utility.GetCriticalEnumFromAttribute<TReportValueTypes>(attrNodeIter.Current.Clone(), "type", m_ViewController.CurrentSubReport);
                    switch (insertType)
                    {
                    case TReportValueTypes.PortfolioAttributeTableInsert:
                        HandlePortfolioAttributeTableInsert(attrNodeIter.Current, currentIndex, true);
                        break;
                    case TReportValueTypes.AssetAttributeTableInsert:
                        HandleAssetAttributeTableInsert(attrNodeIter.Current, currentIndex, true);
                        break;
                    default:
                        throw new WPAException(string.Format("An error occurred on page \"{0}\". The value type '{1}' cannot be used in attributeRow.", m_ViewController.CurrentSubReport, insertType.ToString())); 
                    }
                    currentIndex++;
                }
                attrNodeIter = nodeNavigator.SelectDescendants("attributeColumn", string.Empty, false);
                currentIndex = 0;
                while(attrNodeIter.MoveNext())
                {
                    // Columns accept the same two insert types as rows, with the row flag set to
                    // false.
                    TReportValueTypes insertType = Utility.GetCriticalEnumFromAttribute<TReportValueTypes>(attrNodeIter.Current.Clone(), "type", m_ViewController.CurrentSubReport);
                    switch (insertType)
                    {
                    case TReportValueTypes.AssetAttributeTableInsert:
                        HandleAssetAttributeTableInsert(attrNodeIter.Current, currentIndex, false);
                        break;
                    case TReportValueTypes.PortfolioAttributeTableInsert:
                        HandlePortfolioAttributeTableInsert(attrNodeIter.Current, currentIndex, false);
                        break;
                    default:
                        throw new WPAException(string.Format("An error occurred on page \"{0}\". The value type '{1}' cannot be used in attributeColumn.", m_ViewController.CurrentSubReport, insertType.ToString())); 
                    }
                    currentIndex++;
                }
            }
            else
            {
                throw new WPAException(string.Format("An error occurred on page \"{0}\". The value '{1}' is not recognized.", m_ViewController.CurrentSubReport, elementName)); 
            }
        }
        /// <summary>
        /// Handles a single portfolio attribute node that is intended to be inserted into a table.
        /// </summary>
        /// <param name="nodeNavigator">The navigator with the attribute row or attribute column selected.</param>
        /// <param name="index">The index of the row or column where the insert has been requested.(Identifier for the current recursive descent)</param>
        /// <param name="rowInsert">Flag indicates whether row (true) or column (false) insert has been requested.</param>
        private void HandlePortfolioAttributeTableInsert(XPathNavigator nodeNavigator, int index, bool rowInsert)
        {
            //Clone and store:
            // - Attributes from the nodes
            // - Node navigators
            // - Format string
            int[] includedPortfolios = m_ViewController.IncludedPortfolioIDs.ToArray();
            string elementName = Utility.GetReportElementNameString(nodeNavigator.Clone(), m_ViewController.CurrentSubReport);
            string caption = Utility.GetCaption(nodeNavigator.Clone());
            string formatString = Utility.GetFormatString(nodeNavigator.Clone());
            XPathNavigator parentNavigator = nodeNavigator.Clone();

            //move to the parent of the node
            parentNavigator.MoveToParent();
            //Initialize the attribute type vector.
            //see below for permutations.
            List<TPortfolioAttributeType> attributeTypes = new List<TPortfolioAttributeType>();
            Utility.GetSimulationType(nodeNavigator.Clone());
            TGUIElementID callbackID;
            TablePortfolioValueInsertStruct insertStruct;
            //Enumerated type case statements
            TPortfolioAttributeType type;
            if (Enum.TryParse<TPortfolioAttributeType>(elementName, out type))
            {
                // There is one registration and one request for each included portfolio, all under
                // the same callback ID. The portfolio ID stored in each struct tells the replies
                // apart.
                for (int i = 0; i < includedPortfolios.Length; i++)
                {
                    // Clearing and reusing this list is allowed because the struct constructor
                    // takes its own copy. Each registered insert keeps only the attribute chosen
                    // for its own portfolio.
                    attributeTypes.Clear();
                    attributeTypes.Add(type);
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Row_Insert;
                    // Column inserts use the Alt callback IDs so that their replies are kept apart
                    // from row inserts.
                    if (!rowInsert)
                    {
                        callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Column_Insert;
                    }
                    insertStruct = new TablePortfolioValueInsertStruct(parentNavigator.Clone(), attributeTypes, includedPortfolios[i], index, caption, formatString);
                    m_ViewController.RegisterComponent(callbackID, insertStruct);
                    m_ViewController.GetPortfolioAttribute(attributeTypes[0], callbackID, includedPortfolios[i], TScenarioID.Default);
                }
            }
            else if (Enum.TryParse<TPortfolioAttributeType>((m_ViewController.ShowRealWealth ? "e_Real" : "e_Nominal") + elementName, out type)
                || Enum.TryParse<TPortfolioAttributeType>((m_ViewController.ShowRealWealth ? "Real" : "Nominal") + elementName, out type))
            {
                for (int i = 0; i < includedPortfolios.Length; i++)
                {
                    attributeTypes.Clear();
                    attributeTypes.Add(type);
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Row_Insert;
                    if (!rowInsert)
                    {
                        callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Column_Insert;
                    }
                    insertStruct = new TablePortfolioValueInsertStruct(parentNavigator.Clone(), attributeTypes, includedPortfolios[i], index, caption, formatString);
                    m_ViewController.RegisterComponent(callbackID, insertStruct);
                    m_ViewController.GetPortfolioAttribute(attributeTypes[0], callbackID, includedPortfolios[i], TScenarioID.Default);
                }
            }
            else
            {
                //This next bit of code skirts the edge of being a "hack" since it doesn't
                //directly operate on enumerated types. It is more based at this point on string-literal-based
                //switch statements where the parameter to inquire into has a specific name. This was done so that
                //the reporting document also will serve WPA30 reports to clients without a huge amount of hardcoding or controls
                //being passed in and out for an effective PDF representation.
                for(int i = 0; i < includedPortfolios.Length; i++)
                {
                    // This ratio row is a two-attribute bundle: [0,0] is the gross return on
                    // initial wealth and [1,0] is the risk of initial wealth. It goes to the ratio
                    // callback IDs so the receiver can combine the pair for each portfolio.
                    if (elementName == "ReturnRiskRatio")
                    {
                        attributeTypes.Clear();
                        attributeTypes.Add(TPortfolioAttributeType.e_GrossReturnOnInitWealth);
                        attributeTypes.Add(TPortfolioAttributeType.e_RiskOfInitWealth);
                        callbackID = TGUIElementID.TGUIElementID_ReportPage_ReturnRiskRatio_Row_Insert;
                        if (!rowInsert)
                        {
                            callbackID = TGUIElementID.TGUIElementID_ReportPage_ReturnRiskRatio_Column_Insert;
                        }
                        insertStruct = new TablePortfolioValueInsertStruct(parentNavigator.Clone(), attributeTypes, includedPortfolios[i], index, caption, formatString);
                        m_ViewController.RegisterComponent(callbackID, insertStruct);
                        HelperPortfolioAttributeBundle(callbackID, attributeTypes, includedPortfolios[i]);
                    }
                    else if (elementName.Contains("|"))
                    {
                        // The expected form is "<TScenarioID name>|<TPortfolioAttributeType
                        // name>". Only the first two parts are read. An empty part on either side
                        // fails its TryParse and leads to the exception below.
                        string[] separatedEnums = elementName.Split('|');
                        TScenarioID scenarioID;
                        if (Enum.TryParse<TScenarioID>(separatedEnums[0], out scenarioID) && Enum.TryParse<TPortfolioAttributeType>(separatedEnums[1], out type))
                        {
                            attributeTypes.Clear();
                            attributeTypes.Add(type);
                            callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Row_Insert;
                            if (!rowInsert)
                            {
                                callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttribute_Column_Insert;
                            }
                            // These scenario settings are sent before the attribute request, so
                            // the request runs against that scenario's risk-estimate method. Any
                            // scenario ID not listed here is requested with no setting sent.
                            switch (scenarioID)
                            {
                                case TScenarioID.e_MinimumReturnScenario:
                                    m_ViewController.SetScenarioVariable(TScenarioParameterID.ActiveRiskEstimationType, callbackID, typeof(TAssetRiskEstimates), (int)TAssetRiskEstimates.e_RiskEstimateOverrideTurnoverBased, scenarioID);
                                    m_ViewController.SetScenarioVariable(TScenarioParameterID.ActiveRiskEstimationType, callbackID, typeof(TAssetRiskEstimates), (int)TAssetRiskEstimates.e_RiskEstimateRegressionAdjustedTurnoverBased, scenarioID);
                                    break;
                                case TScenarioID.e_ClientDefinedReturnScenario:
                                    m_ViewController.SetScenarioVariable(TScenarioParameterID.ActiveRiskEstimationType, callbackID, typeof(TAssetRiskEstimates), (int)TAssetRiskEstimates.e_RiskEstimateRegressionAdjustedTurnoverBased, scenarioID);
                                    m_ViewController.SetScenarioVariable(TScenarioParameterID.ActiveRiskEstimationType, callbackID, typeof(TAssetRiskEstimates), (int)TAssetRiskEstimates.e_RiskEstimateOverrideTurnoverBased, scenarioID);
                                    break;
                            }
                            insertStruct = new TablePortfolioValueInsertStruct(parentNavigator.Clone(), attributeTypes, includedPortfolios[i], index, caption, formatString);
                            m_ViewController.RegisterComponent(callbackID, insertStruct);
                            m_ViewController.GetPortfolioAttribute(attributeTypes[0], callbackID, includedPortfolios[i], scenarioID);
                        }
                        else
                        {
                            throw new WPAException(string.Format("An error occurred on page \"{0}\". The value '{1}' is not recognized.\n\n{2}", m_ViewController.CurrentSubReport, elementName, nodeNavigator.OuterXml)); 
                        }
                        
                    }
                    else
                    {
                        throw new WPAException(string.Format("An error occurred on page \"{0}\". The value '{1}' is not recognized.\n\n{2}", m_ViewController.CurrentSubReport, elementName, nodeNavigator.OuterXml)); 
                    }
                }
            }
        }

        /// <summary>
        /// Handles a single asset attribute node that is intended to be inserted into a table.
        /// </summary>
        /// <param name="nodeNavigator">The navigator with the attribute row or attribute column selected.</param>
        /// <param name="index">The index of the row or column where the insert has been requested.(Identifier for the current recursive descent)</param>
        /// <param name="rowInsert">Flag indicates whether row (true) or column (false) insert has been requested.</param>
        private void HandleAssetAttributeTableInsert(XPathNavigator nodeNavigator, int index, bool rowInsert)
        {
            
            // Both estimate methods are read synchronously for every insert node, before the
            // element name is checked. The calls therefore run even when the name turns out to be
            // invalid and the method throws.
            ScenarioVariableMessage scenMsg = new ScenarioVariableMessage();
            scenMsg.Action = TMessageAction.Get;
            scenMsg.ParameterID = TScenarioParameterID.ActiveRiskEstimationType;
            ScenarioVariableMessage riskMethodMessage = new ScenarioVariableMessage(m_ViewController.Session.HandleSynchronousMessage(scenMsg));
            // The integer value is cast directly to the enum. The scenario variable and
            // TAssetRiskEstimates must therefore use the same numeric values.
            TAssetRiskEstimates riskMethodType = (TAssetRiskEstimates)riskMethodMessage.EnumIntValue;
            ScenarioVariableMessage methodMessage = new ScenarioVariableMessage();
            methodMessage.Action = TMessageAction.Get;
            methodMessage.ParameterID = TScenarioParameterID.ActiveReturnEstimationType;
            ScenarioVariableMessage methMessage = new ScenarioVariableMessage(m_ViewController.Session.HandleSynchronousMessage(methodMessage));
            TAssetReturnEstimates methodType = (TAssetReturnEstimates)methMessage.EnumIntValue;
            //Clone and store:
            // - Attributes from the nodes
            // - Node navigators
            // - Format string
            string elementName = Utility.GetReportElementNameString(nodeNavigator.Clone(), m_ViewController.CurrentSubReport);
            string formatString = Utility.GetFormatString(nodeNavigator.Clone());
            string caption = Utility.GetCaption(nodeNavigator.Clone());
            XPathNavigator parentNavigator = nodeNavigator.Clone();
            //move to the parent of the node
            parentNavigator.MoveToParent();
            TableAssetValueInsertStruct insertStruct;
            TGUIElementID callbackID;
            TAssetAttributeType type;
            // The element name must match a TAssetAttributeType member name exactly. Every asset
            // in Assets gets its own message.
            if (Enum.TryParse<TAssetAttributeType>(elementName, out type))
            {
                //Request all assets
                for (int i = 0; i < m_ViewController.Assets.Keys.Count; i++)
                {
                    Message assetNameMessage = new Message();
                    assetNameMessage.Subject = TMessageSubject.e_ReportViewController;
                    assetNameMessage.Action = TMessageAction.Get;
                    assetNameMessage.AddData(TMessageData.ASSET_NAME, m_ViewController.Assets.Keys.ElementAt(i));
                    // The two taxable estimation-method attributes go to their own message
                    // subjects and carry the scenario's current method as the enum value. Every
                    // other attribute carries its own type as the enum value.
                    switch(type)
                    {
                    case TAssetAttributeType.e_TaxableReturnEstimationMethod:
                        callbackID = TGUIElementID.TGUIElementID_ReportPage_AssetReturnEstimate_Row_Insert;
                        if (!rowInsert)
                        {
                            callbackID = TGUIElementID.TGUIElementID_ReportPage_AssetReturnEstimate_Column_Insert;
                        }
                        // The subject is replaced after the asset name is added, so these messages
                        // no longer go to the report view controller subject.
                        assetNameMessage.Subject = TMessageSubject.e_AssetTaxable;
                        assetNameMessage.AddData(TMessageData.e_EnumIntValue, methodType);
                        break;
                    case TAssetAttributeType.e_TaxableRiskEstimationMethod:
                        callbackID = TGUIElementID.TGUIElementID_ReportPage_AssetRiskEstimate_Row_Insert;
                        if (!rowInsert)
                        {
                            callbackID = TGUIElementID.TGUIElementID_ReportPage_AssetRiskEstimate_Column_Insert;
                        }
                        assetNameMessage.Subject = TMessageSubject.e_AssetTaxableRisk;
                        assetNameMessage.AddData(TMessageData.e_EnumIntValue, riskMethodType);
                        break;
                    default:
                        callbackID = TGUIElementID.TGUIElementID_ReportPage_AssetAttribute_Row_Insert;
                        if (!rowInsert)
                        {
                            callbackID = TGUIElementID.TGUIElementID_ReportPage_AssetAttribute_Column_Insert;
                        }
                    assetNameMessage.AddData(TMessageData.e_EnumIntValue,type);
                    break;
                    }
                    // The key is the asset's position i in Assets.Keys, not its name. The receiver
                    // has to resolve it against the same key order that was used when the request
                    // was sent.
                    insertStruct = new TableAssetValueInsertStruct(parentNavigator.Clone(), type, i, index, caption, formatString);
                    m_ViewController.RegisterComponent(callbackID, insertStruct);
                    assetNameMessage.CallbackID = callbackID;
                    m_ViewController.HandleMessage(assetNameMessage);
                }
            }
            else
            {
                throw new WPAException(string.Format("An error occurred on page \"{0}\". The value '{1}' is not recognized.\n\n{2}", m_ViewController.CurrentSubReport, elementName, nodeNavigator.OuterXml)); 
            }
        }

        #region Helper Functions

        /// <summary>
        /// A helper function that assists in fetching a portfolio attribute bundle and registering it with the view switching element as a bundle.
        /// </summary>
        /// <param name="callbackID">The callback identifier for the messages.</param>
        /// <param name="attributes">The list of attributes.</param>
        /// <param name="portfolioID">The portoflio identifier to serach.</param>
        private void HelperPortfolioAttributeBundle(TGUIElementID callbackID, List<TPortfolioAttributeType> attributes, int portfolioID)
        {
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.CallbackID = callbackID;
            // The array has one row per attribute and a single column, so the receiver reads
            // attribute i at [i,0].
            bundleMessage.MessageArray = new Message[attributes.Count, 1];
            for (int i = 0; i < attributes.Count; i++)
            {
                PortfolioAttributeMessage msg = new PortfolioAttributeMessage();
                msg.Action = TMessageAction.Get;
                msg.PortfolioID = portfolioID;
                msg.AttributeType = attributes[i];
                bundleMessage.MessageArray[i,0] = msg;
            }
            m_ViewController.HandleMessage(bundleMessage);
        }

        #endregion

        #region Chart functions
        /// <summary>
        /// Handles a chart node.
        /// </summary>
        /// <param name="nodeNavigator">A node navigator that selects the chart in question.</param>
        /// <param name="elementName">The element name to interpret values for the chart.</param>
        /// <param name="format">String of format of the chart.</param>
        private void HandleChart(XPathNavigator nodeNavigator, string elementName, string format)
        {
            TReportChartTypes chartType;
            if (Enum.TryParse<TReportChartTypes>(elementName, out chartType))
            {
                TGUIElementID callbackID;
                List<TPortfolioAttributeType> attributeTypes;
                switch (chartType)
                {
                case TReportChartTypes.PortfolioAllocations:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfoliosPieChart;
                    // Each chart case returns straight away. Execution never continues past the
                    // switch for a recognised chart type.
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetPortfolios(callbackID);
                    return;
                case TReportChartTypes.IPSAllocations:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_IPSPortfolioPieChart;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    m_ViewController.GetPortfolios(callbackID);
                    return;
                case TReportChartTypes.Portfolios:
                    HelperPortfoliosChart(TGUIElementID.TGUIElementID_ReportPage_PortfoliosChart, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.PortfolioTrackRecord:
                    TGUIElementID callbackIDTrack = TGUIElementID.TGUIElementID_ReportPage_PortfolioTrackRecordChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(TPortfolioAttributeType.e_PortfolioSimulatedTrackRecord);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDTrack, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.Turbulence:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_TurbulenceChart;
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    HelperTurbulenceChart(callbackID);
                    return;
                case TReportChartTypes.CumulativeReturn:
                    callbackID = TGUIElementID.TGUIElementID_ReportPage_PortfolioCumulativeReturnsChart;
                    // Only the nominal cumulative-returns series is requested here, whatever
                    // ShowRealWealth holds.
                    m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                    HelperPortfolioCumulativeReturnsChart(callbackID, TPortfolioAttributeType.e_NominalCumulativeReturnsChart);
                    return;
                case TReportChartTypes.ExpectedReturnAndRisk:
                    TGUIElementID callbackIDExpectedRiskAndReturn = TGUIElementID.TGUIElementID_ReportPage_PortfolioExpectedReturnAndRiskChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(TPortfolioAttributeType.e_GrossReturnOnInitWealth);
                    attributeTypes.Add(TPortfolioAttributeType.e_RiskOfInitWealth);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDExpectedRiskAndReturn, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.MaximumDrawdown:
                    TGUIElementID callbackIDMinReturn = TGUIElementID.TGUIElementID_ReportPage_PortfolioStatisticsChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(TPortfolioAttributeType.e_RegressionAdjustedTurnoverBasedMinimumReturn);
                    attributeTypes.Add(TPortfolioAttributeType.e_RegressionAdjustedReturnBasedMinimumReturn);
                    attributeTypes.Add(TPortfolioAttributeType.e_MinimumReturnMethod);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDMinReturn, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.TrailingReturns:
                    TGUIElementID callbackIDTrailing = TGUIElementID.TGUIElementID_ReportPage_PortfolioAttributionsChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(TPortfolioAttributeType.e_TrailingGrossReturn);
                    attributeTypes.Add(TPortfolioAttributeType.e_TrailingNetReturn);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDTrailing, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.BestPeriods:
                    TGUIElementID callbackIDBest = TGUIElementID.TGUIElementID_ReportPage_PercentileContributionsChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(TPortfolioAttributeType.e_BestHoldingPeriodReturn);
                    attributeTypes.Add(TPortfolioAttributeType.e_BestHoldingPeriodReturnDate);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDBest, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.WorstPeriods:
                    TGUIElementID callbackIDWorst = TGUIElementID.TGUIElementID_ReportPage_MonthlyAnnualizedReturnsChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(TPortfolioAttributeType.e_WorstHoldingPeriodReturn);
                    attributeTypes.Add(TPortfolioAttributeType.e_BestHoldingPeriodReturnDate);
                    HelperGetMultipleAttributesPerPortfolio(callbackIDWorst, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.WealthDistribution:
                    TGUIElementID callbackIDWealthDist = TGUIElementID.TGUIElementID_ReportPage_WealthDistributionChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(m_ViewController.ShowRealWealth ? TPortfolioAttributeType.e_RealWealth : TPortfolioAttributeType.e_NominalWealth);
                    HelperGetMultipleAttributesPerPortfolioWithSimulationDateVector(callbackIDWealthDist, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.WealthPotential:
                    TGUIElementID callbackIDWealthPotential = TGUIElementID.TGUIElementID_ReportPage_WealthPotentialChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(m_ViewController.ShowRealWealth ? TPortfolioAttributeType.RealWealthPotential : TPortfolioAttributeType.NominalWealthPotential);
                    HelperGetMultipleAttributesPerPortfolioWithSimulationDateVector(callbackIDWealthPotential, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.WealthTulip:
                    //Needs a portfolio to select target and threshold from.
                    XPathNavigator portAttrClone = nodeNavigator.Clone();
                    // Without a portfolioID attribute the tulip chart is skipped silently and
                    // nothing is registered. ValueAsInt throws if the attribute is not an integer.
                    if (portAttrClone.MoveToAttribute("portfolioID", string.Empty))
                    {
                        HelperWealthTulipChart(TGUIElementID.TGUIElementID_ReportPage_WealthDistributionTulipChart, nodeNavigator.Clone(), portAttrClone.ValueAsInt);
                    }
                    return;
                case TReportChartTypes.TargetWealthProbability:
                    TGUIElementID callbackIDTargetWealthProb = TGUIElementID.TGUIElementID_ReportPage_WealthChart;
                    attributeTypes = new List<TPortfolioAttributeType>();
                    attributeTypes.Add(m_ViewController.ShowRealWealth ? TPortfolioAttributeType.RealTargetWealthProbability : TPortfolioAttributeType.NominalTargetWealthProbability);
                    HelperGetMultipleAttributesPerPortfolioWithSimulationDateVector(callbackIDTargetWealthProb, attributeTypes, nodeNavigator.Clone());
                    return;
                case TReportChartTypes.EfficientFrontier:
                    HelperEfficientFrontierChart(TGUIElementID.TGUIElementID_ReportPage_EfficientFrontierChart, nodeNavigator.Clone());
                    return;
                }
            }
            else
            {
                throw new WPAException(string.Format("An error occurred on page \"{0}\". The value '{1}' is not recognized.\n\n{2}", m_ViewController.CurrentSubReport, elementName, nodeNavigator.OuterXml));
            }
        }

        /// <summary>
        /// Returns a bundle for the portfolios chart.
        /// </summary>
        /// <param name="callbackID">The GUI identifying callback ID.</param>
        /// <param name="nodeNavigator">The node navigator that has selected the values node of the chart.</param>
        private void HelperPortfoliosChart(TGUIElementID callbackID, XPathNavigator nodeNavigator)
        {
            List<TPortfolioAttributeType> values;
            List<string> strings;
            // The chart is registered and requested only when the values parse as portfolio
            // attributes. Otherwise the node is left as it is, with no error.
            if (Utility.GetValuesAsPortfolioAttributes(nodeNavigator.Clone(), out values, out strings))
            {
                m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
                // The portfolio IDs come from the node when it lists them, checked against the
                // included portfolio IDs that are passed in.
                int[] portfolioIDs = Utility.GetPortfolioIDs(nodeNavigator.Clone(), m_ViewController.IncludedPortfolioIDs);
                BundledMessage bundleMessage = new BundledMessage();
                bundleMessage.PrimerMessage = new PortfoliosMessage();
                bundleMessage.PrimerMessage.Action = TMessageAction.Get;
                bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
                bundleMessage.Action = TMessageAction.Get;
                bundleMessage.CallbackID = callbackID;
                bundleMessage.PrimerMessage = new PortfoliosMessage();
                bundleMessage.PrimerMessage.Action = TMessageAction.Get;
                // Rows are portfolios and columns are value attributes. This is transposed
                // compared with HelperGetMultipleAttributesPerPortfolio, so the receivers for the
                // two layouts are not interchangeable.
                bundleMessage.MessageArray = new Message[portfolioIDs.Length, values.Count];
                for (int i = 0; i < portfolioIDs.Length; i++)
                {
                    for (int j = 0; j < values.Count; j++)
                    {
                        PortfolioAttributeMessage portMsg = new PortfolioAttributeMessage();
                        portMsg.Action = TMessageAction.Get;
                        portMsg.AttributeType = values[j];
                        portMsg.PortfolioID = portfolioIDs[i];
                        bundleMessage.MessageArray[i,j] = portMsg;
                    }
                }
                m_ViewController.HandleMessage(bundleMessage);
            }
        }
        /// <summary>
        /// Returns the highlighted portfolio cumulative return.
        /// </summary>
        /// <param name="callbackID">The GUI identifying callback ID.</param>
        /// <param name="attributeType">The type of attribute for which to return buffer.</param>
        private void HelperPortfolioCumulativeReturnsChart(TGUIElementID callbackID, TPortfolioAttributeType attributeType)
        {
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.CallbackID = callbackID;
            bundleMessage.PrimerMessage = new PortfoliosMessage();
            bundleMessage.PrimerMessage.Action = TMessageAction.Get;
            int portfolioCount = m_ViewController.IncludedPortfolioIDs.Count;

            // There is one row with portfolioCount + 1 slots. With 3 portfolios, slots 0 to 2 hold
            // the per-portfolio returns and slot 3 holds the graph-count variable, so the extra
            // slot must always stay last.
            bundleMessage.MessageArray = new Message[1, portfolioCount+1];
            for(int i = 0; i < portfolioCount; i++)
            {
                PortfolioAttributeMessage portRMsg = new PortfolioAttributeMessage();
                portRMsg.Action = TMessageAction.Get;
                portRMsg.AttributeType = attributeType;
                portRMsg.PortfolioID = m_ViewController.IncludedPortfolioIDs[i];
                bundleMessage.MessageArray[0,i] = portRMsg;
            }
            ScenarioVariableMessage graphCountMessage = new ScenarioVariableMessage();
            graphCountMessage.Action = TMessageAction.Get;
            graphCountMessage.ParameterID = TScenarioParameterID.e_PortfolioGraphCount;
            bundleMessage.MessageArray[0,portfolioCount] = graphCountMessage;
            m_ViewController.HandleMessage(bundleMessage);
        }

        /// <summary>
        /// Returns a turbulence chart. Manipulated solely through the scenario variable set.
        /// </summary>
        /// <param name="callbackID">The GUI identifying callback ID.</param>
        private void HelperTurbulenceChart(TGUIElementID callbackID)
        {
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.CallbackID = callbackID;
            // The four slots are fixed in this order: final period, position count, period count,
            // simulation period count. The receiver reads them by index.
            bundleMessage.MessageArray = new Message[1,4];
            ScenarioVariableMessage turbulenceHighlightMessage = new ScenarioVariableMessage();
            turbulenceHighlightMessage.Action = TMessageAction.Get;
            turbulenceHighlightMessage.ParameterID = TScenarioParameterID.e_TurbulenceFinalPeriod;
            bundleMessage.MessageArray[0,0] = turbulenceHighlightMessage;
            turbulenceHighlightMessage = new ScenarioVariableMessage();
            turbulenceHighlightMessage.Action = TMessageAction.Get;
            turbulenceHighlightMessage.ParameterID = TScenarioParameterID.e_TurbulencePositionCount;
            bundleMessage.MessageArray[0,1] = turbulenceHighlightMessage;
            turbulenceHighlightMessage = new ScenarioVariableMessage();
            turbulenceHighlightMessage.Action = TMessageAction.Get;
            turbulenceHighlightMessage.ParameterID = TScenarioParameterID.e_TurbulencePeriodCount;
            bundleMessage.MessageArray[0,2] = turbulenceHighlightMessage;
            turbulenceHighlightMessage = new ScenarioVariableMessage();
            turbulenceHighlightMessage.Action = TMessageAction.Get;
            turbulenceHighlightMessage.ParameterID = TScenarioParameterID.e_SimulationPeriodCount;
            bundleMessage.MessageArray[0,3] = turbulenceHighlightMessage;
            m_ViewController.HandleMessage(bundleMessage);
        }

        /// <summary>
        /// Generates a synchronized message for each portfolio in the set with the given attributes and registers the bundle to the given callback id.
        /// </summary>
        /// <param name="callbackID">The GUI callback id.</param>
        /// <param name="attributes">The list of attribute types.</param>
        /// <param name="nodeNavigator">An XPathNavigator that has the chart node selected.</param>
        private void HelperGetMultipleAttributesPerPortfolio(TGUIElementID callbackID, List<TPortfolioAttributeType> attributes, XPathNavigator nodeNavigator)
        {
            m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.CallbackID = callbackID;
            bundleMessage.PrimerMessage = new PortfoliosMessage();
            bundleMessage.PrimerMessage.Action = TMessageAction.Get;
            int portfolioCount = m_ViewController.IncludedPortfolioIDs.Count;
            // Rows are attributes and columns are portfolios. For example, 3 attributes across 5
            // included portfolios give a 3 x 5 array, with the portfolio order taken from
            // IncludedPortfolioIDs.
            bundleMessage.MessageArray = new Message[attributes.Count, portfolioCount];
            for(int j = 0; j < portfolioCount; j++)
            {
                for (int i = 0; i < attributes.Count; i++)
                {
                    PortfolioAttributeMessage portMsg = new PortfolioAttributeMessage();
                    portMsg.Action = TMessageAction.Get;
                    portMsg.AttributeType = attributes[i];
                    portMsg.PortfolioID = m_ViewController.IncludedPortfolioIDs[j];
                    bundleMessage.MessageArray[i,j] = portMsg;
                }
            }
            m_ViewController.HandleMessage(bundleMessage);
        }

        /// <summary>
        /// Generates a synchronized message that has a simulation date vector and then multiple portfolio attribute messages.
        /// </summary>
        /// <param name="callbackID">The GUI callback id.</param>
        /// <param name="attributes">The list of attribute types.</param>
        /// <param name="nodeNavigator">An XPathNavigator that has the chart node selected.</param>
        private void HelperGetMultipleAttributesPerPortfolioWithSimulationDateVector(TGUIElementID callbackID, List<TPortfolioAttributeType> attributes, XPathNavigator nodeNavigator)
        {
            m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.CallbackID = callbackID;
            // The primer here is the simulation date vector, not the portfolio list. It supplies
            // the time axis that the per-portfolio series are drawn against.
            ScenarioVariableMessage primerMessage = new ScenarioVariableMessage();
            primerMessage.Action = TMessageAction.Get;
            primerMessage.ParameterID = TScenarioParameterID.SimulationDateVector;
            bundleMessage.PrimerMessage = primerMessage;
            int portfolioCount = m_ViewController.IncludedPortfolioIDs.Count;
            bundleMessage.MessageArray = new Message[attributes.Count, portfolioCount];
            for(int j = 0; j < portfolioCount; j++)
            {
                for (int i = 0; i < attributes.Count; i++)
                {
                    PortfolioAttributeMessage portMsg = new PortfolioAttributeMessage();
                    portMsg.Action = TMessageAction.Get;
                    portMsg.AttributeType = attributes[i];
                    portMsg.PortfolioID = m_ViewController.IncludedPortfolioIDs[j];
                    bundleMessage.MessageArray[i,j] = portMsg;
                }
            }
            m_ViewController.HandleMessage(bundleMessage);
        }

        /// <summary>
        /// Generates a synchronized message that is intended to fetch a wealth tulip. Takes a portfolioID as an argument to indicate which portfolio
        /// to use for the target and threshold wealth levels.
        /// </summary>
        /// <param name="callbackID">The GUI callback id.</param>
        /// <param name="nodeNavigator">An XPathNavigator that has the chart node selected.</param>
        /// <param name="portfolioID">The portoflio identifier to receive values from.</param>
        private void HelperWealthTulipChart(TGUIElementID callbackID, XPathNavigator nodeNavigator, int portfolioID)
        {
            m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.CallbackID = callbackID;
            ScenarioVariableMessage primerMessage = new ScenarioVariableMessage();
            primerMessage.Action = TMessageAction.Get;
            primerMessage.ParameterID = TScenarioParameterID.SimulationDateVector;
            bundleMessage.PrimerMessage = primerMessage;

            ScenarioVariableMessage highlightMessage = new ScenarioVariableMessage();
            highlightMessage.Action = TMessageAction.Get;
            highlightMessage.ParameterID = TScenarioParameterID.e_ProbabilityLevel;
            ScenarioVariableMessage periodCountMessage = new ScenarioVariableMessage();
            periodCountMessage.Action = TMessageAction.Get;
            periodCountMessage.ParameterID = TScenarioParameterID.e_SimulationPeriodCount;
            PortfolioAttributeMessage portMessage = new PortfolioAttributeMessage();
            portMessage.Action = TMessageAction.Get;
            portMessage.PortfolioID = portfolioID;
            portMessage.AttributeType = m_ViewController.ShowRealWealth ?TPortfolioAttributeType.e_RealWealthTulip : TPortfolioAttributeType.e_NominalWealthTulip;
            // The order is fixed: [0,0] probability level, [0,1] simulation period count, [0,2]
            // the tulip of the chosen portfolio. The real or nominal tulip follows ShowRealWealth.
            bundleMessage.MessageArray = new Message[1, 3];
            bundleMessage.MessageArray[0,0] = highlightMessage;
            bundleMessage.MessageArray[0,1] = periodCountMessage;
            bundleMessage.MessageArray[0,2] = portMessage;
            m_ViewController.HandleMessage(bundleMessage);
        }

        /// <summary>
        /// Generates a bundle that is intended to retrieve the values for characterizing the efficient frontier in a chart.
        /// </summary>
        /// <param name="callbackID">The GUI callback id.</param>
        /// <param name="nodeNavigator">An XPathNavigator that has the chart node selected.</param>
        private void HelperEfficientFrontierChart(TGUIElementID callbackID, XPathNavigator nodeNavigator)
        {
            m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());

            PortfoliosMessage portMessage = new PortfoliosMessage();
            portMessage.Action = TMessageAction.Get;
            // The portfolio list is read synchronously, and its reply is cast to
            // PortfoliosMessage. EfficientFrontier is indexed in step with PortfolioIDs.
            PortfoliosMessage retMessage = (PortfoliosMessage)m_ViewController.HandleMessageSynchronous(portMessage);
            List<int> includedPorts = new List<int>();
            // The included portfolios come first and the regular frontier portfolios are appended
            // after them. An ID that belongs to both groups appears in the list twice.
            includedPorts.AddRange(m_ViewController.IncludedPortfolioIDs);
            for (int i = 0; i < retMessage.PortfolioIDs.Count; i++)
            {
                if (retMessage.EfficientFrontier[i] == TPortfolioType.Regular)
                {
                    includedPorts.Add(retMessage.PortfolioIDs[i]);
                }
            }
            List<TPortfolioAttributeType> attributeTypes = new List<TPortfolioAttributeType>();
            attributeTypes.Add(TPortfolioAttributeType.e_GrossReturnOnInitWealth);
            attributeTypes.Add(TPortfolioAttributeType.e_RiskOfInitWealth);
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.CallbackID = callbackID;
            bundleMessage.PrimerMessage = new PortfoliosMessage();
            bundleMessage.PrimerMessage.Action = TMessageAction.Get;

            // There are always two rows, matching the two attribute types above: row 0 is return
            // and row 1 is risk, with one column per portfolio in includedPorts.
            bundleMessage.MessageArray = new Message[2, includedPorts.Count];
            for (int j = 0; j < includedPorts.Count; j++)
            {
                for (int i = 0; i < attributeTypes.Count; i++)
                {
                    PortfolioAttributeMessage portAttrMessage = new PortfolioAttributeMessage();
                    portAttrMessage.Action = TMessageAction.Get;
                    portAttrMessage.AttributeType = attributeTypes[i];
                    portAttrMessage.PortfolioID = includedPorts[j];
                    bundleMessage.MessageArray[i, j] = portAttrMessage;
                }
            }
            m_ViewController.HandleMessage(bundleMessage);
        }

        /// <summary>
        /// Generates a table for factor analysis.
        /// </summary>
        /// <param name="callbackID">The GUI callback id.</param>
        /// <param name="nodeNavigator">An XPathNavigator that has the chart node selected.</param>
        private void HelperFactorAnalysisTable(TGUIElementID callbackID, XPathNavigator nodeNavigator)
        {
            m_ViewController.RegisterComponent(callbackID, nodeNavigator.Clone());
            // Both attributes are required. GetCriticalEnumFromAttribute is given the current page
            // name so that a failure can name it.
            TRegressionType regType = Utility.GetCriticalEnumFromAttribute<TRegressionType>(nodeNavigator.Clone(), "regressionType", m_ViewController.CurrentSubReport);
            TFactorAnalysisType analysisType = Utility.GetCriticalEnumFromAttribute<TFactorAnalysisType>(nodeNavigator.Clone(), "analysisType", m_ViewController.CurrentSubReport);
            bool tStats = Utility.GetShowTStats(nodeNavigator.Clone());
            TPortfolioAttributeType factorLoadingsAttr, tStatsAttr, riskDecompAttr, rSquaredAttr, interceptAttr, tInterceptAttr, residualRiskDecompAttr, returnAttributionAttr, interceptReturnAttributionAttr; 
            BelteTro.Utility.RegressionTypeToPortfolioFactorAnalysisAttributeList(regType, out factorLoadingsAttr, out tStatsAttr, out riskDecompAttr, out rSquaredAttr, out interceptAttr, out tInterceptAttr, out residualRiskDecompAttr, out returnAttributionAttr, out interceptReturnAttributionAttr);
            // Only StandardReturns picks the factor loadings. Every other analysis type,
            // including best fit, shows the risk decomposition.
            TPortfolioAttributeType displayedAttr = (analysisType == TFactorAnalysisType.StandardReturns ? factorLoadingsAttr : riskDecompAttr);
            BundledMessage bundleMessage = new BundledMessage();
            bundleMessage.Subject = TMessageSubject.TMessageSubject_Report;
            bundleMessage.Action = TMessageAction.Get;
            bundleMessage.CallbackID = callbackID;
            TimeSeriesMessage tsMsg = new TimeSeriesMessage();
            tsMsg.Action = TMessageAction.Get;
            // The primer is a time-series request tagged "Factor". It supplies the factor series
            // that the per-portfolio results line up with.
            tsMsg.AddData(TMessageData.e_EnumIntValue, "Factor");
            bundleMessage.PrimerMessage = tsMsg;
            // The second column, the comparison attribute used for t-statistics, is only added
            // when t-stats are requested and the analysis is not best fit. Otherwise each
            // portfolio row has only column 0.
            if (tStats && analysisType != TFactorAnalysisType.BestFitReturns)
            {
                // Rows are portfolios in IncludedPortfolioIDs order.
                bundleMessage.MessageArray = new Message[m_ViewController.IncludedPortfolioIDs.Count,2];
                for (int i = 0; i < m_ViewController.IncludedPortfolioIDs.Count; i++)
                {
                    PortfolioAttributeMessage compareMessage = new PortfolioAttributeMessage()
                    {
                        Subject = TMessageSubject.e_ReportPortfolioAttribute,
                        Action = TMessageAction.Get,
                        PortfolioID = m_ViewController.IncludedPortfolioIDs[i],
                        AttributeType = tStatsAttr,
                    };
                    bundleMessage.MessageArray[i,1] = compareMessage;
                }
            }
            else
            {
                bundleMessage.MessageArray = new Message[m_ViewController.IncludedPortfolioIDs.Count, 1];
            }
            // Column 0 of each portfolio row always holds the displayed attribute, whichever array
            // width was chosen above.
            for (int i = 0; i < m_ViewController.IncludedPortfolioIDs.Count; i++)
            {
                PortfolioAttributeMessage portMessage = new PortfolioAttributeMessage()
                {
                    Subject = TMessageSubject.e_ReportPortfolioAttribute,
                    Action = TMessageAction.Get,
                    PortfolioID = m_ViewController.IncludedPortfolioIDs[i],
                    AttributeType = displayedAttr,
                };
                bundleMessage.MessageArray[i,0] = portMessage;
            }
            m_ViewController.HandleMessage(bundleMessage);
        }
        #endregion
        #endregion
        #region Data containers
        /// <summary>
        /// A container class for combining an XPathNavigator that stores the table and an array of EnumIdentifiers.
        /// </summary>
        public struct TablePortfolioValueInsertStruct
        {
            /// <summary>
            /// A navigator with the report table selected.
            /// </summary>
            public XPathNavigator m_TableNavigator;

            /// <summary>
            /// A list of the attribute types desired for the parent table object.
            /// </summary>
            public List<TPortfolioAttributeType> m_AttributeTypes;

            /// <summary>
            /// The key of which portfolio to extract attribute key from.
            /// </summary>
            public object m_Key;

            /// <summary>
            /// The index of the request/current transaction.
            /// </summary>
            public int m_Identifier;

            /// <summary>
            /// The caption to use for column value inserts.
            /// </summary>
            public string m_Caption;

            /// <summary>
            /// The string format to use for all cell entries in the insert table.
            /// </summary>
            public string m_Format;

            /// <summary>
            /// Constructor. Initializes the navigator and attribute types derived from portfolio attributes.
            /// </summary>
            /// <param name="nav">The navigator to store.</param>
            /// <param name="types">The list of portfolio attribute types.</param>
            /// <param name="key">The key of which portfolio to extract attribute key from.</param>
            /// <param name="identifer">The index of the request/current transaction.</param>
            /// <param name="caption">The caption to use for column value inserts.</param>
            /// <param name="format">The string format to use for all cell entries in the insert table.</param>
            public TablePortfolioValueInsertStruct(XPathNavigator nav, List<TPortfolioAttributeType> types, object key, int identifer, string caption, string format)
            {
                m_TableNavigator = nav;
                // The list is copied element by element instead of being stored by reference. This
                // lets the insert handlers clear and refill one shared list for each portfolio
                // without changing structs they have already registered.
                m_AttributeTypes = new List<TPortfolioAttributeType>();
                foreach (TPortfolioAttributeType type in types)
                {
                    m_AttributeTypes.Add(type);
                }
                m_Key = key;
                m_Identifier = identifer;
                m_Caption = caption;
                m_Format = format;
            }
        }

        /// <summary>
        /// A container class for combining an XPathNavigator that stores the table and an array of EnumIdentifiers.
        /// </summary>
        public struct TableAssetValueInsertStruct
        {
            /// <summary>
            /// A navigator with the report table selected.
            /// </summary>
            public XPathNavigator m_TableNavigator;

            /// <summary>
            /// An attribute type to be derived for the parent table object.
            /// </summary>
            public TAssetAttributeType m_AttributeType;

            /// <summary>
            /// The key of which asset to extract attribute key from.
            /// </summary>
            public object m_Key;

            /// <summary>
            /// The index of the request/current transaction.
            /// </summary>
            public int m_Identifier;

            /// <summary>
            /// The caption to use for column value inserts.
            /// </summary>
            public string m_Caption;

            /// <summary>
            /// The string format to use for all cell entries in the insert table.
            /// </summary>
            public string m_Format;

            /// <summary>
            /// Constructor. Initializes the navigator and attribute types derived from portfolio attributes.
            /// </summary>
            /// <param name="nav">The navigator to store.</param>
            /// <param name="type">The asset attribute type.</param>
            /// <param name="key">The key of which portfolio to extract attribute key from.</param>
            /// <param name="identifer">The index of the request/current transaction.</param>
            /// <param name="caption">The caption to use for column value inserts.</param>
            /// <param name="format">The string format to use for all cell entries in the insert table.</param>
            public TableAssetValueInsertStruct(XPathNavigator nav, TAssetAttributeType type, object key, int identifer, string caption, string format)
            {
                m_TableNavigator = nav;
                m_AttributeType = type;
                m_Key = key;
                m_Identifier = identifer;
                m_Caption = caption;
                m_Format = format;
            }
        }

        /// <summary>
        /// A data container for storing an attribute as a single object.
        /// </summary>
        public struct AttributeSingleValueStruct
        {
            /// <summary>
            /// A navigator with the data text node selected.
            /// </summary>
            public XPathNavigator m_NodeNavigator;
            /// <summary>
            /// The type of the attribute.
            /// </summary>
            public TPortfolioAttributeType m_AttributeType;
            /// <summary>
            /// The identifier for which the attribute pertains.
            /// </summary>
            public object m_Identifier;
            
            /// <summary>
            /// Constructor. Initializes the navigator and ID pair.
            /// </summary>
            /// <param name="nav">The navigator of the node containing the data text node.</param>
            /// <param name="type">The attribute type.</param>
            /// <param name="identifier">The identifier for which the attribute pertains.</param>
            public AttributeSingleValueStruct(XPathNavigator nav, TPortfolioAttributeType type, object identifier)
            {
                m_NodeNavigator = nav;
                m_AttributeType = type;
                m_Identifier = identifier;
            }
        }

        /// <summary>
        /// A data container for storing a requested client information element.
        /// </summary>
        public struct ClientInformationSingleValueStruct
        {
            /// <summary>
            /// A navigator with the data text node selected.
            /// </summary>
            public XPathNavigator m_NodeNavigator;
            /// <summary>
            /// The type of the information to request.
            /// </summary>
            public TReportClientInformationType m_InformationType;
            /// <summary>
            /// An optional identifier for identifying certain operations.
            /// </summary>
            public object m_Identifier;

            /// <summary>
            /// Constructor. Initializes the navigator and ID pair.
            /// </summary>
            /// <param name="nav">The navigator of the node containing the data text node.</param>
            /// <param name="type">The attribute type.</param>
            /// <param name="identifier">The identifier for which the attribute pertains.</param>
            public ClientInformationSingleValueStruct(XPathNavigator nav, TReportClientInformationType type, object identifier)
            {
                m_NodeNavigator = nav;
                m_InformationType = type;
                m_Identifier = identifier;
            }
        }

        /// <summary>
        /// A data container for storing a requested single scenario variable.
        /// </summary>
        public struct ScenarioVariableSingleValueStruct
        {
            /// <summary>
            /// A navigator with the data text node selected.
            /// </summary>
            public XPathNavigator m_NodeNavigator;
            /// <summary>
            /// An optional identifier for identifying certain operations.
            /// </summary>
            public object m_Identifier;
            /// <summary>
            /// A string format to apply as part of the operation.
            /// </summary>
            public string m_Format;

            /// <summary>
            /// Constructor. Initializes the navigator and ID pair.
            /// </summary>
            /// <param name="nav">The navigator of the node containing the data text node.</param>
            /// <param name="identifier">An optional identifier for identifying certain operations.</param>
            /// <param name="format">A string format to apply as part of the operation.</param>
            public ScenarioVariableSingleValueStruct(XPathNavigator nav, object identifier, string format)
            {
                m_NodeNavigator = nav;
                m_Identifier = identifier;
                m_Format = format;
            }
        }
        #endregion
    }
}
