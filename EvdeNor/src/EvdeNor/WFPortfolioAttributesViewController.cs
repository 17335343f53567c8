/*
 * Drives a portfolio configuration window with these parts: a weights grid and chart, a portfolio
 * list box, a panel title, two attribute grids in a "selected portfolio" form and an "absolute"
 * all-portfolio form, and three threshold text boxes. The constructor pairs every GUI element ID
 * with a Get request, a reply callback and a change callback, and RepopulateForm then initiates
 * those requests by the same IDs. Portfolio replies rebuild the shared PortfoliosDataSource and
 * PortfolioAttributesDataSource tables and bind them to grids. Replies for the selected-portfolio
 * scenario variable then re-show or restyle the column named after that portfolio's ID. Attribute
 * values are requested per portfolio through GetDisplayedAttributes. Their replies add or reuse
 * display rows keyed by attribute and legend and write formatted text into the portfolio's column,
 * so that column must already exist, or the DataRow indexer throws.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using WPA30Messaging;
using BelteTroTypes;
using WPA30Session;
using Janus.Windows.UI.Dock;
using EvdeNor.Datasets;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList;

namespace EvdeNor
{
    /// <summary>
    /// Registers and implements the callbacks for this window. Members such as
    /// m_CommonViewController, m_GUIElementControlDictionary, m_Session, the two data sources and
    /// the threshold fields are not declared here, so they come from
    /// PortfolioAttributesViewController.
    /// </summary>
    public class WFPortfolioAttributesViewController : PortfolioAttributesViewController
    {
        /// <summary>
        /// Maps each attribute type to the display mode used for it. It is null until
        /// InitializePortfolioAttributesList runs, and each run replaces it with a new dictionary
        /// that is then passed to SetDisplayedAttributes.
        /// </summary>
        private Dictionary< TPortfolioAttributeType, TDisplayMode> m_portfolioAttributes;
        #region Public methods
        /// <summary>
        /// For each element ID, registers the message subject and action to send (always Get here)
        /// and the callback that receives the control and the reply. Portfolio-subject elements
        /// also get an observer on an external object. Scenario entries name the
        /// TScenarioParameterID to fetch and a change callback. The IDs registered here are the
        /// ones RepopulateForm later passes on, each with its control from
        /// m_GUIElementControlDictionary. Registration order carries no meaning, but an ID that
        /// RepopulateForm uses without an entry here has no callback to reach.
        /// </summary>
        public WFPortfolioAttributesViewController( Session session )
            : base( session )
        {
            // Classic Portfolio Attributes window

            // Portfolio dropdown
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationPortfolioListBox, 
                                                                                 TMessageSubject.Portfolio, 
                                                                                 TMessageAction.Get, 
                                                                                 new PortfoliosCallbackDelegate(       GetPortfoliosForListBoxCallback ), 
                                                                                 true );
            // The list box and the four portfolio grids registered below all send Portfolios
            // changes to the shared OnExternalObserverObjectChange, not to a handler of their own.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioListBox,
                                                                                 TExternalObserverObject.Portfolios,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ),
                                                                                 true );
                       
            // portfolio weights
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGrid, 
                                                                                 TMessageSubject.Portfolio, 
                                                                                 TMessageAction.Get, 
                                                                                 new PortfoliosCallbackDelegate(        GetPortfoliosForSelectedPortfolioWeightsGridCallback ), 
                                                                                 true );
            // The reply rebuilds PortfolioAssetWeights. Which column is shown is decided later, by
            // the selection callback registered for
            // kPortfoliosConfigurationPortfolioWeightsGridSelection.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGrid,
                                                                                 TExternalObserverObject.Portfolios,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ),
                                                                                 true );

            // portfolio attributes
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridPortfolios, 
                                                                                 TMessageSubject.Portfolio, 
                                                                                 TMessageAction.Get, 
                                                                                 new PortfoliosCallbackDelegate(        GetPortfoliosForSelectedPortfolioAttributesGridCallback ), 
                                                                                 true );
            // This reply loads no values. It clears the selected-attributes table, adds a column
            // per portfolio, and registers attribute monitoring for both attribute grids.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridPortfolios,
                                                                                 TExternalObserverObject.Portfolios,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ),
                                                                                 true );

            // absolute portfolio weights
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationAbsoluteWeightsGrid, 
                                                                                 TMessageSubject.Portfolio, 
                                                                                 TMessageAction.Get, 
                                                                                 new PortfoliosCallbackDelegate(        GetPortfoliosForAbsoluteWeightsGridCallback ), 
                                                                                 true );
            // Uses the same PortfolioAssetWeights table as the weights grid above. Whichever of
            // the two replies is handled later rebuilds the table that both grids show.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationAbsoluteWeightsGrid,
                                                                                 TExternalObserverObject.Portfolios,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ),
                                                                                 true );

            // absolute portfolio attributes
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridPortfolios, 
                                                                                 TMessageSubject.Portfolio, 
                                                                                 TMessageAction.Get, 
                                                                                 new PortfoliosCallbackDelegate(        GetPortfoliosForAbsoluteAttributesGridCallback ), 
                                                                                 true );
            // The reply builds AbsoluteAttributesDisplay and then requests every displayed
            // attribute for each portfolio whose type is not EfficientFrontier.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridPortfolios,
                                                                                 TExternalObserverObject.Portfolios,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ),
                                                                                 true );

            // This entry and the six after it all fetch the same scenario variable,
            // Int_ModelingSelPortfolio, and differ only in the reply callback. Change notices for
            // that variable go to OnScenarioVariableExternalObjectChange.
            m_CommonViewController.PopulateScenarioDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioListBoxSelection,
                                                                                 TMessageSubject.ScenarioVariable,
                                                                                 TMessageAction.Get,
                                                                                 TScenarioParameterID.Int_ModelingSelPortfolio,
                                                                                 new ScenarioCallbackDelegate( GetSelectedPortfolioIDForListBoxCallback ),
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            // The reply sets the panel caption to the selected portfolio's display name.
            m_CommonViewController.PopulateScenarioDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioPanel,
                                                                                 TMessageSubject.ScenarioVariable,
                                                                                 TMessageAction.Get,
                                                                                 TScenarioParameterID.Int_ModelingSelPortfolio,
                                                                                 new ScenarioCallbackDelegate( GetSelectedPortfolioPanelCallback ),
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            
            // The reply shows only the display-name column and the selected portfolio's column in
            // the weights grid.
            m_CommonViewController.PopulateScenarioDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGridSelection,
                                                                                 TMessageSubject.ScenarioVariable,
                                                                                 TMessageAction.Get,
                                                                                 TScenarioParameterID.Int_ModelingSelPortfolio,
                                                                                 new ScenarioCallbackDelegate( GetSelectedPortfolioIDForWeightsGridCallback ),
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            // Unlike the other selection callbacks, this one reads IntValue directly. It clears
            // the table and requests the selected portfolio's attributes again.
            m_CommonViewController.PopulateScenarioDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridSelection,
                                                                                 TMessageSubject.ScenarioVariable,
                                                                                 TMessageAction.Get,
                                                                                 TScenarioParameterID.Int_ModelingSelPortfolio,
                                                                                 new ScenarioCallbackDelegate( GetSelectedPortfolioAttributesGridCallback ),
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );

            // The reply rebinds the first chart series to the selected portfolio's weights column
            // and retitles the chart.
            m_CommonViewController.PopulateScenarioDictionary(             TGUIElementID.kPortfoliosConfigurationChart,
                                                                                 TMessageSubject.ScenarioVariable,
                                                                                 TMessageAction.Get,
                                                                                 TScenarioParameterID.Int_ModelingSelPortfolio,
                                                                             new ScenarioCallbackDelegate( GetSelectedPortfolioIDForChartCallback ),
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );

            // Both data grids share GetSelectedPortfolioIDForGenericGridCallback, which bolds the
            // column whose name is the selected portfolio ID.
            m_CommonViewController.PopulateScenarioDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioDataGrid,
                                                                                 TMessageSubject.ScenarioVariable,
                                                                                 TMessageAction.Get,
                                                                                 TScenarioParameterID.Int_ModelingSelPortfolio,
                                                                                 new ScenarioCallbackDelegate( GetSelectedPortfolioIDForGenericGridCallback ),
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );

            m_CommonViewController.PopulateScenarioDictionary(              TGUIElementID.kPortfoliosConfigurationAbsoluteDataGrid,
                                                                                 TMessageSubject.ScenarioVariable,
                                                                                 TMessageAction.Get,
                                                                                 TScenarioParameterID.Int_ModelingSelPortfolio,
                                                                                 new ScenarioCallbackDelegate( GetSelectedPortfolioIDForGenericGridCallback ),
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnScenarioVariableExternalObjectChange ) );
            

            // In New Portfolio Attributes window, no external observer object will be sent for attributes.
            // So wait for kSelectedPortfolioAttribute; and set the info.
            // kSelectedPortfolioAttribute
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGrid, 
                                                                                 TMessageSubject.PortfolioAttribute, 
                                                                                 TMessageAction.Get, 
                                                                                 new PortfolioAttributeCallbackDelegate(   GetAttributeForSelectedPortfolioGridCallback ), 
                                                                                 false );
            // A change notice names an attribute, a portfolio and a callback ID.
            // OnPortfolioAttributeExternalObjectChange then re-requests only that one value,
            // passing the callback ID as the element ID.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGrid,
                                                                                 TExternalObserverObject.kSelectedPortfolioAttribute,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnPortfolioAttributeExternalObjectChange ),
                                                                                 false );
            // kSelectedPortfolioAttribute with legend
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridWithLegend, 
                                                                                 TMessageSubject.BundledMessages, 
                                                                                 TMessageAction.Get, 
                                                                                 new BundledMessageCallbackDelegate(   GetAttributeWithLegendForSelectedPortfolioGridCallback ), 
                                                                                 false );
            // Attributes with a legend arrive as BundledMessages, one value per legend entry.
            // Their change notices go to the shared OnExternalObserverObjectChange, not to the
            // attribute handler used by the plain grid.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridWithLegend,
                                                                                 TExternalObserverObject.kSelectedPortfolioAttribute,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ),
                                                                                 false );

            // kSelectedPortfolioAttribute for the absolute attributes grid
            m_CommonViewController.PopulateInitiateActionDictionary( TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGrid, 
                                                                                 TMessageSubject.PortfolioAttribute, 
                                                                                 TMessageAction.Get, 
                                                                                 new PortfolioAttributeCallbackDelegate(   GetAttributeForAbsolutePortfolioGridCallback ), 
                                                                                 false );
            // Same pairing as the selected-portfolio attribute grid, but the reply callback writes
            // into AbsoluteAttributesDisplay.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGrid,
                                                                                 TExternalObserverObject.kSelectedPortfolioAttribute,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnPortfolioAttributeExternalObjectChange ),
                                                                                 false );
            // kSelectedPortfolioAttribute with legend for the absolute attributes grid
            m_CommonViewController.PopulateInitiateActionDictionary(       TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridWithLegend, 
                                                                                 TMessageSubject.BundledMessages, 
                                                                                 TMessageAction.Get, 
                                                                                 new BundledMessageCallbackDelegate(   GetAttributeWithLegendForAbsolutePortfolioGridCallback ), 
                                                                                 false );
            // The absolute legend grid's reply callback checks the matrix with IsValidData before
            // writing any cell.
            m_CommonViewController.PopulateObserverDictionary(             TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridWithLegend,
                                                                                 TExternalObserverObject.kSelectedPortfolioAttribute,
                                                                                 new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ),
                                                                                 false );

            // Other stuff:
            #region Scenario variables / Shared stuff
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.kPortfoliosConfigurationAbsoluteLossThresholdTextBox,
                                                                                  TMessageSubject.ScenarioVariable,
                                                                                  TMessageAction.Get,
                                                                                  TScenarioParameterID.ABSOLUTE_THRESHOLD,
                                                                                  new ScenarioCallbackDelegate( GetThresholdScenarioParametersCallback ),
                                                                                  new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ) );

            // All three threshold boxes share GetThresholdScenarioParametersCallback, which tells
            // the replies apart by ParameterID. Their changes go to
            // OnExternalObserverObjectChange.
            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.kPortfoliosConfigurationRelativeLossThresholdTextBox,
                                                                                   TMessageSubject.ScenarioVariable,
                                                                                   TMessageAction.Get,
                                                                                   TScenarioParameterID.RELATIVE_THRESHOLD,
                                                                                   new ScenarioCallbackDelegate( GetThresholdScenarioParametersCallback ),
                                                                                   new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ) );

            m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.kPortfoliosConfigurationConfidenceTextBox,
                                                                                   TMessageSubject.ScenarioVariable,
                                                                                   TMessageAction.Get,
                                                                                   TScenarioParameterID.VALUE_AT_RISK,
                                                                                   new ScenarioCallbackDelegate( GetThresholdScenarioParametersCallback ),
                                                                                   new OnExternalObjectChangeCallbackDelegate( OnExternalObserverObjectChange ) );
            #endregion
        }
        // destructor 
        ~WFPortfolioAttributesViewController()
        {
        }
       
        /// <summary>
        /// Sends the registered requests in three groups. The threshold parameters go first. The
        /// five portfolio requests come next; their replies fill PortfoliosList and
        /// PortfolioAssetWeights and build the attribute tables. The selection requests go last,
        /// because their callbacks look up PortfoliosList rows and grid columns named by portfolio
        /// ID, which the portfolio replies create. Every control is taken from
        /// m_GUIElementControlDictionary under the same ID it was registered with.
        /// </summary>
        public void RepopulateForm()
        {
            // call InitiateScenarioVariableGUIElementAction for the textboxes (confidence level, loss threshold)
            InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationAbsoluteLossThresholdTextBox );
            // These three calls use the inherited overload that takes only an element ID, since
            // their callback stores threshold values and touches no control.
            InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationRelativeLossThresholdTextBox );
            InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationConfidenceTextBox );
            
            // Classic Portfolio Attributes
            
            // Portfolios
            m_CommonViewController.InitiateGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioListBox,                       m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioListBox                       ] );
            m_CommonViewController.InitiateGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGrid,                   m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGrid                   ] );
            m_CommonViewController.InitiateGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridPortfolios,      m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridPortfolios      ] );
            m_CommonViewController.InitiateGUIElementAction( TGUIElementID.kPortfoliosConfigurationAbsoluteWeightsGrid,                    m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationAbsoluteWeightsGrid                    ] );
            m_CommonViewController.InitiateGUIElementAction( TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridPortfolios,       m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridPortfolios       ] );

            // Scenario variables
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioListBoxSelection,     m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioListBoxSelection     ] );
            // Each selection reply only restyles, reorders or retitles what the portfolio replies
            // above have already built.
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGridSelection, m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioWeightsGridSelection ] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridSelection,   m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridSelection    ] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioDataGrid,       m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioDataGrid       ] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationAbsoluteDataGrid,       m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationAbsoluteDataGrid       ] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationChart,                    m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationChart                    ] );
            m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.kPortfoliosConfigurationPortfolioPanel,       m_GUIElementControlDictionary[ TGUIElementID.kPortfoliosConfigurationPortfolioPanel ] );
        }

        #endregion 
        /// <summary>
        /// Requests the current value of every displayed attribute for one portfolio, always for
        /// TScenarioID.Default. Attributes with a legend use the legend request with their matching
        /// Names attribute and idWithLegend. All others use the single-value request with id. For
        /// example, the displayed list [kAssetCount, kAssetBasedValuesByName] gives
        /// GetPortfolioAttribute(kAssetCount, id, ...) followed by
        /// GetPortfolioAttributeWithLegend(kAssetBasedValuesByName, kAssetBasedValuesByNameNames,
        /// idWithLegend, ...). If no attribute is displayed, nothing is requested. The replies
        /// arrive later, at the callbacks registered for the two IDs.
        /// </summary>
        private void GetDisplayedAttributes( int portfolioID, TGUIElementID id, TGUIElementID idWithLegend)
        {
            // The list is rebuilt from the dataset on every call, so changes to the Displayed
            // flags or Order values take effect the next time attributes are requested.
            List<TPortfolioAttributeType> attributeList = GetDisplayedAttributesList();
            for ( int i = 0; i < attributeList.Count; ++i)
            {
                switch (attributeList[i])
                {
                    // Each legend attribute is paired with its Names attribute, which supplies the
                    // legend strings for the bundled reply.
                    case TPortfolioAttributeType.kAssetBasedValuesByHoldingProxyWithOverrides:
                        GetPortfolioAttributeWithLegend(   attributeList[i],
                                                           TPortfolioAttributeType.kAssetBasedValuesByHoldingProxyWithOverridesNames,
                                                           idWithLegend,
                                                           portfolioID, TScenarioID.Default );
                        break;
                    case TPortfolioAttributeType.kAssetBasedValuesByName:
                        GetPortfolioAttributeWithLegend(   attributeList[i],
                                                           TPortfolioAttributeType.kAssetBasedValuesByNameNames,
                                                           idWithLegend,
                                                           portfolioID, TScenarioID.Default );
                        break;
                    // Both unique-ID variants, the summed one and the plain one, take their legend
                    // from the same kAssetBasedValuesByUniqueIDUnscaledNames attribute.
                    case TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaledSum:
                    case TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaled:
                        GetPortfolioAttributeWithLegend(   attributeList[i],
                                                           TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaledNames,
                                                           idWithLegend,
                                                           portfolioID, TScenarioID.Default );
                        break;
                    // Every other attribute, including any added to the enum later, is requested
                    // as a single value.
                    default:
                        GetPortfolioAttribute( attributeList[i], id, portfolioID, TScenarioID.Default );
                        break;
                }
            }
        }
        /// <summary>
        /// Builds the attribute-to-display-mode map. Twenty entries are always added. Nine
        /// holding-proxy entries are added when the holding proxy view parameter has a value, and
        /// three override entries when the overrides view parameter has a value, so the map holds
        /// 20, 23, 29 or 32 entries. The two parameters are fetched through
        /// m_Session.HandleSynchronousMessage before the map is built. Every key is distinct, so
        /// Dictionary.Add never meets a duplicate within one run.
        /// </summary>
        public void InitializePortfolioAttributesList()
        {
            ScenarioVariableMessage gmv = new ScenarioVariableMessage();
            gmv.Action = TMessageAction.Get;
            gmv.ParameterID = TScenarioParameterID.kPortfolioCreationHoldingProxyView;
            // The raw reply is wrapped in a ScenarioVariableMessage so that its IntValue can be
            // read below.
            ScenarioVariableMessage msgGPV = new ScenarioVariableMessage(m_Session.HandleSynchronousMessage(gmv));
            ScenarioVariableMessage proxyMessage = new ScenarioVariableMessage();
            proxyMessage.Action = TMessageAction.Get;
            proxyMessage.ParameterID = TScenarioParameterID.kPortfolioCreationHoldingProxyOverridesView;
            ScenarioVariableMessage msgProxyVal = new ScenarioVariableMessage(m_Session.HandleSynchronousMessage(proxyMessage));
            // A new dictionary is built on each call, so entries from an earlier run cannot
            // collide with these Add calls.
            m_portfolioAttributes = new Dictionary<TPortfolioAttributeType,TDisplayMode>();
            m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetCount, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kTotalWeight, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kUncoveredAssets, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kUncoveredWeight, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.PortfolioReturn, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.RelativeReturnRB, TDisplayMode.Percent);
            // kUsingStandardSecurity is the only Integer entry. It matches the attribute
            // callbacks, which store this flag as 0 or 1 and not as a formatted double.
            m_portfolioAttributes.Add(TPortfolioAttributeType.kUsingStandardSecurity, TDisplayMode.Integer);
            // The security count, weight and duration-weighted entries are shown as Decimal, while
            // most other entries use Percent.
            m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityCount, TDisplayMode.Decimal);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityWeight, TDisplayMode.Decimal);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityDurationWeightedWeight, TDisplayMode.Decimal);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityDurationWeightedCount, TDisplayMode.Decimal);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetCountEx, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kTotalWeightEx, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityCountEx, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityWeightEx, TDisplayMode.Percent);
            // The legend attributes that GetDisplayedAttributes handles separately are also listed
            // here, with Percent.
            m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetBasedValuesByHoldingProxyWithOverrides, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kUnknownWeight, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetBasedValuesByName, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaledSum, TDisplayMode.Percent);
            m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetBasedValuesByUniqueIDUnscaled, TDisplayMode.Percent);

            // Only the presence of a value counts, not the value itself: an IntValue of 0 still
            // adds the nine holding-proxy entries.
            if ( msgGPV.IntValue != null && msgGPV.IntValue.HasValue )
            {
                m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetCountByHoldingProxy, TDisplayMode.Percent);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kTotalWeightByHoldingProxy, TDisplayMode.Percent);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kUncoveredAssetsByHoldingProxy, TDisplayMode.Percent);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityCountByHoldingProxy, TDisplayMode.Decimal);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityWeightByHoldingProxy, TDisplayMode.Decimal);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityDurationWeightedWeightByHoldingProxy, TDisplayMode.Decimal);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kSecurityDurationWeightedCountByHoldingProxy, TDisplayMode.Decimal);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetCountExByHoldingProxy, TDisplayMode.Percent);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kTotalWeightExByHoldingProxy, TDisplayMode.Percent);
            }

            // The overrides view is checked on its own, so the three override entries can be added
            // whether or not the nine above were.
            if ( msgProxyVal.IntValue != null && msgProxyVal.IntValue.HasValue )
            {
                m_portfolioAttributes.Add(TPortfolioAttributeType.kAssetCountByHoldingProxyWithOverrides, TDisplayMode.Percent);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kTotalWeightByHoldingProxyWithOverrides, TDisplayMode.Percent);
                m_portfolioAttributes.Add(TPortfolioAttributeType.kUncoveredAssetsByHoldingProxyWithOverrides, TDisplayMode.Percent);
            }

            SetDisplayedAttributes( m_portfolioAttributes );
        }
        /// <summary>
        /// Returns the attribute types whose PortfolioAttributes row has Displayed set, in
        /// ascending Order. For example, rows (A, displayed, Order 2), (B, hidden, Order 1) and (C,
        /// displayed, Order 1) give [C, A]. If no row is displayed, the list is empty. Each row's
        /// int Attribute column is cast back to TPortfolioAttributeType.
        /// </summary>
        public List<TPortfolioAttributeType> GetDisplayedAttributesList()
        {
            // AsQueryable over an in-memory DataTable still runs as LINQ to Objects. The Cast is
            // what gives the typed row needed for Displayed and Order.
            var query = PortfolioAttributesDataSource.PortfolioAttributes.AsQueryable().Cast<PortfolioAttributesDataSet.PortfolioAttributesRow>().Where( row => row.Displayed == true ).OrderBy( row => row.Order );
            List<TPortfolioAttributeType> list = new List<TPortfolioAttributeType>();
            foreach ( PortfolioAttributesDataSet.PortfolioAttributesRow row in query )
            {
                list.Add( (TPortfolioAttributeType) row.Attribute );
            }
            return list;
        }


        #region Private methods
        // OnExternalObjectChangeCallback methods
        private void DoNothingOnExternalObserverObjectChange( object control, OnExternalObjectChangeMessage m)
        {
        }
        /// <summary>
        /// Re-requests one attribute value after a change notice. The message is cast to
        /// OnPortfolioAttributesExternalObjectChangeMessage to read AttributeType, CallbackID and
        /// PortfolioID. CallbackID is used as the element ID, so the reply reaches whichever
        /// attribute grid registered for the change.
        /// </summary>
        private void OnPortfolioAttributeExternalObjectChange( object control, OnExternalObjectChangeMessage m)
        {
            OnPortfolioAttributesExternalObjectChangeMessage orm = m as OnPortfolioAttributesExternalObjectChangeMessage;
            GetPortfolioAttribute( orm.AttributeType, orm.CallbackID, orm.PortfolioID, TScenarioID.Default );
        }
        private void OnPortfolioAttributeWithLegendExternalObjectChange( object control, OnExternalObjectChangeMessage m)
        {
        }
        
        // "callback" methods
        #region Portfoliowise callbacks (not chart)
        public void GetPortfoliosForSelectedPortfolioWeightsGridCallback( object control, IPortfoliosMessage m)
        {
            // Acts only on a successful reply; otherwise the grid keeps what it showed before.
            // PortfolioAssetWeights is initialized and then populated from the reply, using the
            // same order, series-name and display-name column names both times. The grid is
            // rebound inside BeginUpdate/EndUpdate so that it repaints once. Columns are hidden
            // and captioned after binding because they are looked up by name in the bound view.
            if ( m.Successful)
            {
                InitializePortfolioAssetWeightsDataTable( PortfoliosDataSource.PortfolioAssetWeights, m, PortfoliosDataSource.PortfolioAssetWeights.OrderColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName, false );
                PopulatePortfolioAssetWeightsDataTable( PortfoliosDataSource.PortfolioAssetWeights, m, PortfoliosDataSource.PortfolioAssetWeights.OrderColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName, true );
                
                GridControl grid = control as GridControl;
                GridView view = grid.MainView as GridView;
                grid.BeginUpdate();
                grid.DataSource = PortfoliosDataSource;
                // DataMember is set to the table's ToString(), which for a DataTable is its
                // TableName when no display expression is set.
                grid.DataMember = PortfoliosDataSource.PortfolioAssetWeights.ToString();

                grid.EndUpdate();
                grid.RefreshDataSource();
                // Order and SeriesName stay in the table but are hidden. view.Columns is indexed
                // by DataColumn.ToString(), which gives the column name for a plain column.
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.OrderColumn.ToString() ].Visible = false;
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ToString() ].Visible = false;
                // The display-name header is left blank. The weights column gets its "Weights"
                // caption later, in GetSelectedPortfolioIDForWeightsGridCallback.
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ToString()].Caption = "";
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ToString() ].Caption = "";
            }
        }
        /// <summary>
        /// Prepares SelectedPortfolioAttributesDisplay for a new set of portfolios. It removes all
        /// rows, adds a string column named after each portfolio ID that is not of type
        /// EfficientFrontier, and registers attribute monitoring for that portfolio in both
        /// attribute grids. For example, IDs [3, 7] with 7 of type EfficientFrontier add column "3"
        /// only. m.EfficientFrontier is indexed in step with m.PortfolioIDs. No values are written
        /// here; they arrive through the attribute callbacks.
        /// </summary>
        public void GetPortfoliosForSelectedPortfolioAttributesGridCallback( object control, IPortfoliosMessage m)
        {
            if ( m.Successful)
            {
                PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplayDataTable table = PortfolioAttributesDataSource.SelectedPortfolioAttributesDisplay;
                // Clear removes rows only. Columns added on earlier replies remain, and this loop
                // only ever adds more.
                table.Clear();
               
                // Now we populate the rest of the columns
                for ( int i = 0; i < m.PortfolioIDs.Count;++i)
                {
                    // Portfolios of type EfficientFrontier get no column and are not monitored for
                    // attribute changes.
                    if (m.EfficientFrontier[i]!= TPortfolioType.EfficientFrontier)
                    {
                        // Guards against adding a name that already exists, which
                        // DataColumnCollection.Add would reject with an exception.
                        if (!table.Columns.Contains(m.PortfolioIDs[i].ToString()))
                        {
                            // Columns are typed string because the attribute callbacks store
                            // values already formatted with the user's preference format string.
                            table.Columns.Add(m.PortfolioIDs[i].ToString(), typeof(string));
                        }
                        // Monitoring for the absolute attributes grid is also registered here,
                        // even though that grid gets its columns from a different callback.
                        RegisterToMonitorExternalPortfolioAttributes(m.PortfolioIDs[i], TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGrid);
                        RegisterToMonitorExternalPortfolioAttributes(m.PortfolioIDs[i], TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGrid);
                    }
                }
                GridControl grid = control as GridControl;
                GridView view = (grid.MainView as GridView);
                grid.BeginUpdate();
                // The grid binds to the table's owning DataSet, with DataMember naming the table.
                grid.DataSource = table.DataSet;
                grid.DataMember = table.ToString();
                grid.EndUpdate();
                grid.RefreshDataSource();
            }
        }
        /// <summary>
        /// Does the same rebuild and binding as the selected-weights callback on the shared
        /// PortfolioAssetWeights table, but keeps every portfolio column visible. After binding it
        /// converts the column headers from portfolio IDs to names and applies Percent formatting
        /// at width 120. It then highlights negative weights in the grid, and finally blanks the
        /// display-name and series-name captions.
        /// </summary>
        public void GetPortfoliosForAbsoluteWeightsGridCallback( object control, IPortfoliosMessage m)
        {
            if ( m.Successful )
            {
                InitializePortfolioAssetWeightsDataTable(PortfoliosDataSource.PortfolioAssetWeights, m, PortfoliosDataSource.PortfolioAssetWeights.OrderColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName, false );
                PopulatePortfolioAssetWeightsDataTable( PortfoliosDataSource.PortfolioAssetWeights, m, PortfoliosDataSource.PortfolioAssetWeights.OrderColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ColumnName, PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName, true );
                GridControl grid = control as GridControl;
                GridView view = (grid.MainView as GridView);
                grid.BeginUpdate();
                grid.DataSource = PortfoliosDataSource;
                grid.DataMember = PortfoliosDataSource.PortfolioAssetWeights.ToString();
                grid.EndUpdate();
                grid.RefreshDataSource();
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.OrderColumn.ToString() ].Visible = false;
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ToString() ].Visible = false;
                // Update grid column headers to monitor message
                WFViewController.GridPortfolioColumnsFromIDToName( ref grid, m );
                // The display-name column is passed in the list argument, apart from the portfolio
                // value columns that take the Percent display mode.
                WFFormattingHelper.FormatGridView( view, m_Session.Preferences, TDisplayMode.Percent, 
                    new List<string>(){ PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName }, 
                    true, false, 120 );
                // The same display-name list is passed when highlighting negative weights.
                WFFormattingHelper.HighlightNegativeWeightForGrid( view, new List<string>(){ PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName } );
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ToString()].Caption = "";
                view.Columns[ PortfoliosDataSource.PortfolioAssetWeights.SeriesNameColumn.ToString() ].Caption = "";
            }
        }
        /// <summary>
        /// Rebuilds AbsoluteAttributesDisplay from the reply and binds the grid to it. It renames
        /// the display-name header to "Attribute", hides the Attribute and Legend key columns, and
        /// formats the grid. Only then does it request values for each portfolio. Values therefore
        /// reach a table whose portfolio columns already exist.
        /// </summary>
        public void GetPortfoliosForAbsoluteAttributesGridCallback( object control, IPortfoliosMessage m)
        {
            if ( m.Successful)
            {
                InitializeAbsoluteAttributesDisplayDataTable(PortfolioAttributesDataSource.AbsoluteAttributesDisplay, m);

                GridControl grid = control as GridControl;
                GridView view = (grid.MainView as GridView);
                grid.BeginUpdate();

                grid.DataSource = PortfolioAttributesDataSource;
                grid.DataMember = PortfolioAttributesDataSource.AbsoluteAttributesDisplay.ToString();
                
                grid.EndUpdate();
                grid.RefreshDataSource();

                WFViewController.GridPortfolioColumnsFromIDToName( ref grid, m );
                // Attribute and Legend stay in the table, although hidden, because the attribute
                // callbacks find rows by that pair through FindByAttributeLegend.
                WFFormattingHelper.RenameGridColumn( view, PortfolioAttributesDataSource.AbsoluteAttributesDisplay.DisplayNameColumn.ColumnName, "Attribute" );
                WFFormattingHelper.HideGridColumn( view, PortfolioAttributesDataSource.AbsoluteAttributesDisplay.AttributeColumn.ColumnName );
                WFFormattingHelper.HideGridColumn( view, PortfolioAttributesDataSource.AbsoluteAttributesDisplay.LegendColumn.ColumnName );
                WFFormattingHelper.FormatGridView( view, m_Session.Preferences, TDisplayMode.Percent, 
                    new List<string>(){ PortfolioAttributesDataSource.AbsoluteAttributesDisplay.DisplayNameColumn.ColumnName }, 
                    true, false, 120 );
               
                // Attribute values are requested only after the grid is bound and formatted. Each
                // reply then fills its cell through the attribute callbacks. Portfolios of type
                // EfficientFrontier are skipped, as they have no column.
                for ( int i = 0; i < m.PortfolioIDs.Count; ++i )
                {
                    if ( m.EfficientFrontier[i] != TPortfolioType.EfficientFrontier )
                    {
                        // The absolute grid IDs are passed, so the replies go to the two absolute
                        // attribute callbacks.
                        GetDisplayedAttributes( m.PortfolioIDs[i], TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGrid, TGUIElementID.kPortfoliosConfigurationAbsoluteAttributesGridWithLegend );
                    }
                }
            }
        }
        #endregion  Portfoliowise callbacks (non-chart)
        #region Portfolio combo callbacks
        /// <summary>
        /// Fills PortfoliosList from the reply and then loads the list box from that table. The
        /// selection and panel callbacks later look up portfolios in the same table.
        /// </summary>
        public void GetPortfoliosForListBoxCallback( object control, IPortfoliosMessage m)
        {
            if ( m.Successful )
            {
                InitializePortfoliosListDataTable(PortfoliosDataSource.PortfoliosList, m );

                WFViewController.InitializePortfoliosListbox( control as DevExpress.XtraEditors.ListBoxControl, PortfoliosDataSource.PortfoliosList, false );
            }
        }
        /// <summary>
        /// Selecting the list entry is delegated to
        /// WFViewController.SelectedPortfolioListboxCallback, which receives the PortfoliosList
        /// table and this controller.
        /// </summary>
        public void GetSelectedPortfolioIDForListBoxCallback( object control, IScenarioVariableMessage m)
        {
            if ( m.Successful )
            {
                WFViewController.SelectedPortfolioListboxCallback( control, m, PortfoliosDataSource.PortfoliosList, this );
            }
        }
        /// <summary>
        /// Shows only two columns of the weights grid: the display-name column first, with no
        /// caption, and the selected portfolio's column second, captioned "Weights". For example,
        /// with columns DisplayName, Order, SeriesName, "3" and "7" and portfolio 7 selected,
        /// DisplayName gets index 0, "7" gets index 1, and all the others get -1. If no column
        /// matches the ID, only the name column stays visible. A null ID changes nothing.
        /// </summary>
        public void GetSelectedPortfolioIDForWeightsGridCallback( object control, IScenarioVariableMessage m)
        {
            if ( m.Successful)
            {
                int? portfolioID = this.GetSelectedPortfolioIDFromMessageSafe( m, PortfoliosDataSource.PortfoliosList );
                if ( portfolioID != null )
                {
                    GridControl grid = control as GridControl;
                    ColumnView view = (grid.MainView as ColumnView);
                    foreach( GridColumn column in view.Columns)
                    {
                        // The display-name column is compared by name, since only its FieldName is
                        // known here.
                        if ( column.FieldName != PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ToString() )
                        {
                            if ( column.FieldName == portfolioID.ToString() )
                            {
                                column.VisibleIndex = 1;
                                column.Caption = "Weights";
                            }
                            else
                            {
                                // A VisibleIndex of -1 hides the column in the view without
                                // removing it from the bound table.
                                column.VisibleIndex = -1;
                            }
                        }
                        else
                        {
                            column.VisibleIndex = 0;
                            column.Caption = "";
                        }
                    }
                    WFFormattingHelper.FormatGridView( grid.MainView as GridView, m_Session.Preferences, TDisplayMode.Percent, 
                        new List<string>(){ PortfoliosDataSource.PortfolioAssetWeights.DisplayNameColumn.ColumnName }, 
                        true, false, 120 );
                    // Negative highlighting is applied only to the selected portfolio's column,
                    // unlike the absolute weights grid, where it covers every portfolio column.
                    WFFormattingHelper.HighlightNegativeWeightForColumn( grid.MainView as GridView, portfolioID.ToString());
                }
            }
        }
        /// <summary>
        /// Reloads the selected-portfolio attribute grid for the portfolio ID carried in IntValue.
        /// It clears the display rows, requests every displayed attribute again, and shows only the
        /// "Attribute" column and the column named after the portfolio, captioned "Value". The rows
        /// come back through the two selected-portfolio attribute callbacks, which add them again
        /// as replies arrive. A null IntValue leaves the grid as it was.
        /// </summary>
        public void GetSelectedPortfolioAttributesGridCallback( object control, IScenarioVariableMessage m)
        {
            if ( m.Successful)
            {
                if ( m.IntValue != null )
                {
                    GridControl grid = control as GridControl;
                    GridView view = (grid.MainView as GridView);
                    int portfolioID = m.IntValue.Value;
                    // Rows from the previously selected portfolio are dropped first, so only the
                    // new portfolio's attributes are added back.
                    PortfolioAttributesDataSource.SelectedPortfolioAttributesDisplay.Clear();
                    GetDisplayedAttributes( portfolioID, TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGrid, TGUIElementID.kPortfoliosConfigurationPortfolioAttributesGridWithLegend );

                    WFFormattingHelper.HideAllGridColumns( view );
                    WFFormattingHelper.ShowGridColumn( view, PortfolioAttributesDataSource.SelectedPortfolioAttributesDisplay.DisplayNameColumn.ColumnName, "Attribute" );
                    // The column named after the portfolio ID must already exist, having been
                    // added by GetPortfoliosForSelectedPortfolioAttributesGridCallback.
                    WFFormattingHelper.ShowGridColumn( view, portfolioID.ToString(), "Value" );
                    WFFormattingHelper.FormatGridView( view, m_Session.Preferences, TDisplayMode.Percent, 
                        new List<string>(){ PortfolioAttributesDataSource.SelectedPortfolioAttributesDisplay.DisplayNameColumn.ColumnName }, 
                        true, false, 120 );
                }
            }
        }
        /// <summary>
        /// Shared by the two data grids. It bolds the column whose name is the selected portfolio's
        /// ID, and does nothing when no ID is resolved.
        /// </summary>
        public void GetSelectedPortfolioIDForGenericGridCallback( object control, IScenarioVariableMessage msg)
        {
            if ( msg.Successful)
            {
                int? portfolioID = GetSelectedPortfolioIDFromMessageSafe( msg, PortfoliosDataSource.PortfoliosList );
                if ( portfolioID != null )
                {
                    GridControl grid = control as GridControl;
                    GridView view = (grid.MainView as GridView);
                    WFFormattingHelper.BoldGridColumn( view, portfolioID.ToString(), true );
                }
            }
        }
        

        /// <summary>
        /// Sets the panel group's text to the selected portfolio's PortfolioDisplayName, looked up
        /// in PortfoliosList by primary key.
        /// </summary>
        public void GetSelectedPortfolioPanelCallback( object control, IScenarioVariableMessage msg)
        {
            if ( msg.Successful)
            {
                int? portfolioID = GetSelectedPortfolioIDFromMessageSafe( msg, PortfoliosDataSource.PortfoliosList );
                if ( portfolioID != null )
                {
                    PortfoliosDataSet.PortfoliosListRow result = PortfoliosDataSource.PortfoliosList.FindByPortfolioID(portfolioID.Value);
                    (control as UIPanelGroup).Text = result.PortfolioDisplayName;
                }
            }
        }
        /// <summary>
        /// Charts the selected portfolio's weights. This happens only once PortfolioAssetWeights
        /// has more than three columns; with three or fewer, the chart is left unchanged. The title
        /// comes from the matching PortfoliosList row. The first series takes its values from the
        /// column named after the portfolio ID and its arguments from the display-name column. For
        /// example, selecting portfolio 7 binds ValueDataMembers[0] and the series name to "7".
        /// </summary>
        public void GetSelectedPortfolioIDForChartCallback( object control, IScenarioVariableMessage msg)
        {
            if ( msg.Successful)
            {
                int? portfolioID = GetSelectedPortfolioIDFromMessageSafe( msg, PortfoliosDataSource.PortfoliosList );
                if ( portfolioID != null )
                {
                    // get portfolio to chart
                    PortfoliosDataSet.PortfolioAssetWeightsDataTable dataTable = PortfoliosDataSource.PortfolioAssetWeights;
                    
                    // update chart
                    if ( dataTable.Columns.Count > 3)
                    {
                        ChartControl chart = control as ChartControl;
                        IEnumerable<PortfoliosDataSet.PortfoliosListRow> result =
                            from listRow in PortfoliosDataSource.PortfoliosList.Cast<PortfoliosDataSet.PortfoliosListRow>()
                            where listRow.PortfolioID == portfolioID
                            select listRow;
                        // The LINQ query compares the row's PortfolioID with the int? ID. If
                        // several rows match, the last one sets the title; if none match, the
                        // previous title stays.
                        foreach ( PortfoliosDataSet.PortfoliosListRow row in result )
                        {
                            chart.Titles[0].Text = row.PortfolioDisplayName + " Portfolio Weights";
                        }
                        Series series = chart.Series[0];
                        series.Visible = true;
                        series.DataSource = dataTable;
                        series.ValueDataMembers[0] = dataTable.Columns[ portfolioID.ToString() ].ColumnName;
                        series.ArgumentDataMember = dataTable.DisplayNameColumn.ColumnName;
                        series.Name = dataTable.Columns[ portfolioID.ToString() ].ColumnName;
                        // After the series is rebound, WFFormattingHelper.EnableTopNOptions is
                        // applied to it with the session.
                        WFFormattingHelper.EnableTopNOptions( series, Session );
                        chart.Refresh();
                    }
                }
            }
        }
        

        #endregion // Portfolio-specific callbacks
        /// <summary>
        /// Writes one single-value attribute into the selected-portfolio table. The reply is
        /// ignored if the attribute has no PortfolioAttributes row, is not displayed, or is an
        /// attribute with a legend. Otherwise it finds or adds the row keyed (attribute, empty
        /// legend) and writes into the column named by the reply's PortfolioID.
        /// kUsingStandardSecurity is written as 0 or 1 from its BoolData; a null bool leaves the
        /// cell untouched. Any other attribute is written as its double, formatted for the
        /// attribute's display mode, or as an empty string when the double is null.
        /// </summary>
        public void GetAttributeForSelectedPortfolioGridCallback( object control, IPortfolioAttributeMessage m)
        {
            if ( m.Successful )
            {
                PortfolioAttributesDataSet.PortfolioAttributesRow row = PortfolioAttributesDataSource.PortfolioAttributes.FindByAttribute((int)m.AttributeType);
                if ( row != null && row.Displayed && !IsAttributeWithLegend( m.AttributeType ) )
                {
                    GridControl grid = control as GridControl;
                    GridView view = (grid.MainView as GridView);

                    PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplayDataTable table = PortfolioAttributesDataSource.SelectedPortfolioAttributesDisplay;
                    TPortfolioAttributeType attribute = m.AttributeType;
                    int portfolioID = m.PortfolioID;
                    // add new display row if needed
                    PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplayRow attributeRow = table.FindByAttributeLegend( (int) attribute, string.Empty );
                    if ( attributeRow == null )
                    {
                        attributeRow = table.NewSelectedPortfolioAttributesDisplayRow();
                        attributeRow.Attribute = (int) attribute;
                        attributeRow.Legend = string.Empty;
                        attributeRow.DisplayName = GetPortfolioAttributeDisplayName( attribute );
                        table.AddSelectedPortfolioAttributesDisplayRow( attributeRow );
                        // The row is found again after adding it, so attributeRow refers to the
                        // row that now belongs to the table.
                        attributeRow = table.FindByAttributeLegend( (int)attribute, string.Empty );
                    }

                    // populate row
                    switch ( attribute)
                    {
                        case TPortfolioAttributeType.kUsingStandardSecurity :
                            if ( m.HasData( TMessageData.Value ) && ( m.GetData( TMessageData.Value ) as BoolData).Value != null )
                            {
                                // The cell is set to 0 first and overwritten with 1 when the flag
                                // is true, so a true value ends as 1 and a false value as 0.
                                attributeRow[ portfolioID.ToString() ] = 0;
                                if ( (m.GetData( TMessageData.Value ) as BoolData).Value.Value )
                                {
                                    attributeRow[ portfolioID.ToString() ] = 1;
                                }
                            }
                            break;
                        default:
                            if ( m.DoubleValue != null )
                            {
                                // The format string comes from the session preferences and the
                                // display mode that Utility maps this attribute type to.
                                attributeRow[ portfolioID.ToString() ] = m.DoubleValue.Value.ToString( WFFormattingHelper.GetFormatString( Session.Preferences, Utility.PortfolioAttributeTypeToDisplayMode( m.AttributeType ) ) );
                            }
                            else
                            {
                                attributeRow[ portfolioID.ToString() ] = string.Empty;
                            }
                            break;
                    }
                    
                    // The grid is refreshed after every single value, so each reply appears as
                    // soon as it is handled.
                    grid.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// Writes one row per legend entry for a bundled attribute reply. MessageArray[0,0] carries
        /// the value matrix, the attribute type and the portfolio ID, while [0,1] carries the
        /// legend strings. Row j is keyed (attribute, legend j), is displayed as the attribute
        /// name, a space and the legend, and gets matrix value j formatted in the portfolio's
        /// column. For example, an attribute named "X" with legends ["A", "B"] and values [0.1,
        /// 0.2] for portfolio 7 gives rows "X A" and "X B", with column "7" holding the two
        /// formatted values.
        /// </summary>
        public void GetAttributeWithLegendForSelectedPortfolioGridCallback( object control, IBundledMessage bundle)
        {
            if ( bundle.Successful )
            {
                GridControl grid = control as GridControl;
                GridView view = (grid.MainView as GridView);
                
                MatrixData matrix = new MatrixData();
                CollectionData<LongKey, StringData> strings = new CollectionData<LongKey, StringData>();
                // The data is read only when both messages carry a value; otherwise the empty
                // instances created above are kept.
                if ( bundle.MessageArray[0,0].HasData(TMessageData.Value) && bundle.MessageArray[0,1].HasData(TMessageData.Value))
                {
                    matrix = bundle.MessageArray[0,0].GetData(TMessageData.Value) as MatrixData;
                    strings = bundle.MessageArray[0,1].GetData(TMessageData.Value) as CollectionData<LongKey, StringData>;
                }
                // The attribute and portfolio ID are read from [0,0] even when the value check
                // above failed.
                TPortfolioAttributeType attribute = (TPortfolioAttributeType)bundle.MessageArray[0,0].GetData( TMessageData.kAttribute );
                string attributeString = Utility.PortfolioAttributeTypeToString( attribute );
                int column = (int)bundle.MessageArray[0,0].GetData(TMessageData.PortfolioID);
                // The matrix values are read by the same index j as the legend strings.
                for ( int j = 0; j < strings.Collection.Count; ++j )
                {
                    // see if the attribute is displayed
                    PortfolioAttributesDataSet.PortfolioAttributesRow attributeRow = PortfolioAttributesDataSource.PortfolioAttributes.FindByAttribute((int)attribute);
                    if ( attributeRow != null && attributeRow.Displayed )
                    {
                        PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplayDataTable table = PortfolioAttributesDataSource.SelectedPortfolioAttributesDisplay;
                        // get row, add if needed
                        PortfolioAttributesDataSet.SelectedPortfolioAttributesDisplayRow row = table.FindByAttributeLegend( (int)attribute, strings[j].Value );
                        if ( row == null )
                        {
                            // BeginLoadData and EndLoadData suspend notifications, index upkeep
                            // and constraints while the single row is added.
                            table.BeginLoadData();
                            row = table.NewSelectedPortfolioAttributesDisplayRow();
                            row.Attribute = (int)attribute;
                            row.Legend = strings[j].Value;
                            row.DisplayName = attributeString + " " + strings[j].Value;
                            table.AddSelectedPortfolioAttributesDisplayRow( row );
                            table.EndLoadData();
                            row = table.FindByAttributeLegend( (int)attribute, strings[j].Value );
                        }
                        
                        // set cell
                        row[ column.ToString() ] = ((double)matrix.Value.GetValue(j)).ToString( WFFormattingHelper.GetFormatString( Session.Preferences, Utility.PortfolioAttributeTypeToDisplayMode( attribute ) ) );                        
                    }
                }
                grid.RefreshDataSource();
            }
        }
        /// <summary>
        /// The absolute-grid version of the single-value callback. It applies the same displayed
        /// and no-legend filter, the same (attribute, empty legend) row key and the same 0/1 or
        /// formatted-double rules. The difference is that it adds rows through Rows.Add on
        /// AbsoluteAttributesDisplay inside BeginLoadData/EndLoadData and writes into the column
        /// named by the reply's PortfolioID.
        /// </summary>
        public void GetAttributeForAbsolutePortfolioGridCallback( object control, IPortfolioAttributeMessage m)
        {
            if ( m.Successful)
            {
                PortfolioAttributesDataSet.PortfolioAttributesRow row = PortfolioAttributesDataSource.PortfolioAttributes.FindByAttribute((int)m.AttributeType);
                if ( row != null && row.Displayed && !IsAttributeWithLegend( m.AttributeType ) )
                {
                    GridControl grid = control as GridControl;
                    GridView view = (grid.MainView as GridView);

                    // add new display row if needed
                    PortfolioAttributesDataSet.AbsoluteAttributesDisplayRow attributeRow = PortfolioAttributesDataSource.AbsoluteAttributesDisplay.FindByAttributeLegend( (int)m.AttributeType, string.Empty );
                    if ( attributeRow == null )
                    {
                        PortfolioAttributesDataSource.AbsoluteAttributesDisplay.BeginLoadData();
                        PortfolioAttributesDataSet.AbsoluteAttributesDisplayRow newRow = PortfolioAttributesDataSource.AbsoluteAttributesDisplay.NewAbsoluteAttributesDisplayRow();
                        newRow.Attribute = (int) m.AttributeType;
                        newRow.Legend = string.Empty;
                        newRow.DisplayName = GetPortfolioAttributeDisplayName( m.AttributeType );
                        PortfolioAttributesDataSource.AbsoluteAttributesDisplay.Rows.Add( newRow );
                        PortfolioAttributesDataSource.AbsoluteAttributesDisplay.EndLoadData();
                        attributeRow = PortfolioAttributesDataSource.AbsoluteAttributesDisplay.FindByAttributeLegend( (int) m.AttributeType, string.Empty );
                    }

                    // populate row
                    switch ( m.AttributeType)
                    {
                        case TPortfolioAttributeType.kUsingStandardSecurity :
                            if ( m.HasData( TMessageData.Value ) && ( m.GetData( TMessageData.Value ) as BoolData).Value != null )
                            {
                                // A true flag ends as 1 and a false flag as 0; a null bool leaves
                                // the cell as it was.
                                attributeRow[ m.PortfolioID.ToString() ] = 0;
                                if ( (m.GetData( TMessageData.Value ) as BoolData).Value.Value )
                                {
                                    attributeRow[ m.PortfolioID.ToString() ] = 1;
                                }
                            }
                            break;
                        default:
                            // A null double clears the cell to an empty string instead of keeping
                            // an earlier value.
                            if ( m.DoubleValue != null )
                            {
                                attributeRow[ m.PortfolioID.ToString() ] = m.DoubleValue.Value.ToString( WFFormattingHelper.GetFormatString( Session.Preferences, Utility.PortfolioAttributeTypeToDisplayMode( m.AttributeType ) ) );
                            }
                            else
                            {
                                attributeRow[ m.PortfolioID.ToString() ] = string.Empty;
                            }
                            break;
                    }
                    grid.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// The absolute-grid version of the bundled legend callback. It writes cells only when the
        /// matrix reports IsValidData. Rows are keyed and named in the same way, with each legend
        /// entry as its own row. The grid is refreshed even when no cell was written.
        /// </summary>
        public void GetAttributeWithLegendForAbsolutePortfolioGridCallback( object control, IBundledMessage bundle)
        {
            if ( bundle.Successful )
            {
                GridControl grid = control as GridControl;
                GridView view = (grid.MainView as GridView);
                
                MatrixData matrix = new MatrixData();
                CollectionData<LongKey, StringData> strings = new CollectionData<LongKey, StringData>();
                if ( bundle.MessageArray[0,0].HasData(TMessageData.Value) && bundle.MessageArray[0,1].HasData(TMessageData.Value))
                {
                    matrix = bundle.MessageArray[0,0].GetData(TMessageData.Value) as MatrixData;
                    strings = bundle.MessageArray[0,1].GetData(TMessageData.Value) as CollectionData<LongKey, StringData>;
                }
                // When the check fails, as with the empty MatrixData created above if either
                // message lacked a value, the loop is skipped and the grid is only refreshed.
                if ( matrix.IsValidData())
                {
                    TPortfolioAttributeType attribute = (TPortfolioAttributeType)bundle.MessageArray[0,0].GetData( TMessageData.kAttribute );
                    int column = (int)bundle.MessageArray[0,0].GetData(TMessageData.PortfolioID);
                    for ( int j = 0; j < strings.Collection.Count; ++j )
                    {
                        // see if the attribute is displayed
                        PortfolioAttributesDataSet.PortfolioAttributesRow attributeRow = PortfolioAttributesDataSource.PortfolioAttributes.FindByAttribute((int)attribute);
                        if ( attributeRow != null && attributeRow.Displayed )
                        {
                            // get row, add if needed
                            PortfolioAttributesDataSet.AbsoluteAttributesDisplayRow row = PortfolioAttributesDataSource.AbsoluteAttributesDisplay.FindByAttributeLegend( (int)attribute, strings[j].Value );
                            if ( row == null )
                            {
                                PortfolioAttributesDataSource.AbsoluteAttributesDisplay.BeginLoadData();
                                PortfolioAttributesDataSet.AbsoluteAttributesDisplayRow newRow = PortfolioAttributesDataSource.AbsoluteAttributesDisplay.NewAbsoluteAttributesDisplayRow();
                                newRow.Attribute = (int) attribute;
                                newRow.Legend = strings[j].Value;
                                // The display name is the attribute's string, a space, and the
                                // legend text.
                                newRow.DisplayName = Utility.PortfolioAttributeTypeToString( attribute ) + " " + strings[j].Value;
                                PortfolioAttributesDataSource.AbsoluteAttributesDisplay.Rows.Add( newRow );
                                PortfolioAttributesDataSource.AbsoluteAttributesDisplay.EndLoadData();
                                row = PortfolioAttributesDataSource.AbsoluteAttributesDisplay.FindByAttributeLegend( (int) attribute, strings[j].Value );
                            }

                            // set cell
                            row[ column.ToString() ] = ((double)matrix.Value.GetValue(j)).ToString( WFFormattingHelper.GetFormatString( Session.Preferences, Utility.PortfolioAttributeTypeToDisplayMode( attribute ) ) );                        
                            
                        }
                    }
                }
                grid.RefreshDataSource();
            }
                
        }
        #endregion
        #region Worst case loss callbacks
        /// <summary>
        /// Stores threshold values into the absolute, relative and value-at-risk fields according
        /// to the reply's ParameterID. A null double keeps the earlier value. Other parameter IDs
        /// and failed replies change nothing, and the text boxes themselves are not touched here.
        /// </summary>
        public void GetThresholdScenarioParametersCallback( object control, IScenarioVariableMessage m )
        {
            if ( m.Successful)
            {
                switch ( m.ParameterID )
                {
                    case TScenarioParameterID.ABSOLUTE_THRESHOLD :
                        if ( m.DoubleValue != null )
                        {
                            m_absoluteLossThreshold = m.DoubleValue.Value;
                        }
                        break;
                    case TScenarioParameterID.RELATIVE_THRESHOLD :
                        if ( m.DoubleValue != null )
                        {
                            m_relativeLossThreshold = m.DoubleValue.Value;
                        }
                        break;
                    case TScenarioParameterID.VALUE_AT_RISK :
                        if ( m.DoubleValue != null )
                        {
                            m_varThreshold = m.DoubleValue.Value;                        
                        }
                        break;
                    default :
                        break;
                }

            }
        }
        #endregion
    }
}
