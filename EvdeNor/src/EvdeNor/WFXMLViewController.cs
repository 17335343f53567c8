/*
 * Keeps an in-memory XML document that mirrors the model's scenario variables, portfolios,
 * selected assets and their attributes, and draws it into a WinForms TreeView and a DevExpress
 * TreeList. The constructor wires request callbacks and external observers through
 * m_CommonViewController and registers the components. RepopulateForm and the observer handlers
 * then send Get requests, and the reply callbacks rebuild or patch the Scenarios, Portfolios and
 * Assets elements under Root. Each portfolio or asset that arrives triggers one request per
 * attribute type plus an observer, so later changes come back as single-attribute refreshes. Most
 * updates end in RedrawTree, which does nothing while the pause flag is set; the flag is cleared
 * when the resume-redraw message reaches OnResumeRedraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;


using WPA30Session;
using WPA30Messaging;
using Message = WPA30Messaging.Message;
using BelteTroTypes;

namespace EvdeNor
{
    /// <summary>
    /// Sends requests and receives replies through the inherited HandleMessage, RegisterComponent
    /// and m_CommonViewController, using the callbacks wired in the constructor.
    /// </summary>
    public class WFXMLViewController : ViewController
    {
        #region Parameters

        #region XML

            /// <summary>
            /// All elements below are created from this document, because XmlDocument rejects
            /// appending a node that belongs to a different document.
            /// </summary>
            private XmlDocument m_xml_doc;

            /// <summary>
            /// The document element; RedrawTree starts both trees from DocumentElement, which is
            /// this node.
            /// </summary>
            private XmlElement m_root_elem;
            private XmlElement m_assets_elem;
            private XmlElement m_scenarios_elem;
            private XmlElement m_portfolios_elem;

            /// <summary>
            /// Filled by RedrawTree, assigned through the TreeView property and set to null in
            /// OnFormExit.
            /// </summary>
            private TreeView m_trv_xmlmodel;
            /// <summary>
            /// DevExpress counterpart of m_trv_xmlmodel, rebuilt in the same RedrawTree pass.
            /// </summary>
            private TreeList m_treeList_XMLModel;

            /// <summary>
            /// While true, RedrawTree returns without drawing; PauseTreeRedraw sets it and only
            /// OnResumeRedraw clears it.
            /// </summary>
            private bool m_pause_redrawing;

        #endregion

        #endregion

        #region Constructors

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="session"></param>
        public WFXMLViewController(Session session)
            : base(session)
        {
            // The document must exist before InitXML, which builds the skeleton that every
            // callback searches.
            m_xml_doc = new System.Xml.XmlDocument();

            // The Root, Scenarios, Portfolios and Assets elements must exist before any reply
            // callback can run, or the XPath lookups would hit null containers.
            InitXML();

            // set up callbacks

            // XML VIEWER - PORTFOLIOS

            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.ksXMLViewerPortfoliosComponent
                , TMessageSubject.Portfolio
                , TMessageAction.Get
                , GetPortfoliosCallback
                , true);

            // XML VIEWER - ASSETS

            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.ksXMLViewerAssetsComponent
                , TMessageSubject.Asset
                , TMessageAction.Get
                , GetSelectedAssetsCallback
                , true);

            // XML VIEWER - PORTFOLIO ATTRIBUTES

            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.ksXMLViewerPortfolioAttributesComponent
                , TMessageSubject.PortfolioAttribute
                , TMessageAction.Get
                , GetPortfolioAttributesCallback
                , false);

            // A change notice for one portfolio attribute goes to
            // OnPortfolioAttributesExternalObjectChange, which asks for just that attribute again.
            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.ksXMLViewerPortfolioAttributesComponent
                , TExternalObserverObject.PortfolioAttributes
                , OnPortfolioAttributesExternalObjectChange
                , false);

            // XML VIEWER - ASSET ATTRIBUTES

            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.ksXMLViewerAssetAttributesComponent
                , TMessageSubject.AssetAttribute
                , TMessageAction.Get
                , GetAssetAttributesCallback
                , false);

            // A change notice for one asset attribute goes to
            // OnAssetAttributesExternalObjectChange, which asks for just that attribute again.
            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.ksXMLViewerAssetAttributesComponent
                , TExternalObserverObject.AssetAttributes
                , OnAssetAttributesExternalObjectChange
                , false);

            // CAL XML VIEWER - RESPOND TO CHANGES THAT MARK MODEL DIRTY

            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.ksXMLViewerPortfoliosComponent
                , TExternalObserverObject.Portfolios
                , OnPortfoliosExternalObjectChange
                , true);

            // A change to the selected asset set rebuilds the whole Assets element instead of
            // patching it.
            m_CommonViewController.PopulateObserverDictionary(
                TGUIElementID.ksXMLViewerAssetsComponent
                , TExternalObserverObject.SelectedAssets
                , OnSelectedAssetsExternalObjectChange
                , true);

            // CAL XML VIEWER - REDRAW COMPLETE

            m_CommonViewController.PopulateInitiateActionDictionary(
                TGUIElementID.ksXMLViewerResumeRedraw
                , TMessageSubject.kResumeRedrawing
                , TMessageAction.kEmpty
                , OnResumeRedraw
                , true);

            // Adds one scenario entry per TScenarioParameterID value; Get replies go to
            // OnGenericScenarioVariableToStringCallback and change notices to
            // OnWFXMLScenarioVariableExternalObjectChange.
            foreach (TScenarioParameterID spid in Enum.GetValues(typeof(TScenarioParameterID)))
            {
                // Values whose names begin with "Absolute" get no entry, so those parameters never
                // appear under Scenarios.
                if (!spid.ToString().StartsWith("Absolute"))
                {
                    // XML VIEWER - GENERIC SCENARIO VARIABLE

                    m_CommonViewController.PopulateScenarioDictionary(
                        TGUIElementID.ksXMLViewerScenarioPropertiesComponent
                        , TMessageSubject.ScenarioVariable
                        , TMessageAction.Get
                        , spid
                        , OnGenericScenarioVariableToStringCallback
                        , OnWFXMLScenarioVariableExternalObjectChange);
                }
            }

            // register this AD to receive callbacks 

            // XML VIEWER - PORTFOLIOS
            RegisterComponent(TGUIElementID.ksXMLViewerPortfoliosComponent, null);
            
            // XML VIEWER - ASSETS
            RegisterComponent(TGUIElementID.ksXMLViewerAssetsComponent, null);

            // XML VIEWER - MODEL SCENARIOS

            RegisterScenarioComponent(TGUIElementID.ksXMLViewerScenarioPropertiesComponent, null);

            // XML VIEWER - PORTFOLIO ATTRIBUTES

            RegisterComponent(TGUIElementID.ksXMLViewerPortfolioAttributesComponent, null);

            // XML VIEWER - ASSET ATTRIBUTES

            RegisterComponent(TGUIElementID.ksXMLViewerAssetAttributesComponent, null);

            // XML VIEWER - REDRAW COMPLETE

            m_CommonViewController.RegisterToReceiveActionMessage(TGUIElementID.ksXMLViewerResumeRedraw, null);
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~WFXMLViewController()
        {
        }

        /// <summary>
        /// called when the form this VC is connected with is closing
        /// deregisters from all services

        /// </summary>
        public void OnFormExit()
        {
            // After these are cleared, any redraw that is not paused would dereference null
            // controls.
            m_trv_xmlmodel = null;
            m_treeList_XMLModel = null;

            // Deregisters after the controls are dropped, so callbacks stop arriving for this
            // controller.
            DeregisterAllComponents();
        }

        #endregion

        #region Public Functions

            /// <summary>
            /// Asks for portfolios, assets and scenario variables with drawing paused; replies that
            /// arrive meanwhile change only the XML, and the resume message later draws everything
            /// in one pass.
            /// </summary>
            public void RepopulateForm()
            {
                // Must come before the requests so that their reply callbacks do not each rebuild
                // both trees.
                PauseTreeRedraw();

                // XML VIEWER - PORTFOLIOS

                m_CommonViewController.InitiateGUIElementAction(TGUIElementID.ksXMLViewerPortfoliosComponent, null);

                // XML VIEWER - ASSETS

                m_CommonViewController.InitiateGUIElementAction(TGUIElementID.ksXMLViewerAssetsComponent, null);

                // XMI VIEWER - SCENARIO VARIABLE

                m_CommonViewController.InitiateScenarioVariableGUIElementAction(TGUIElementID.ksXMLViewerScenarioPropertiesComponent, null);

                // Does not redraw directly; it sends the message that OnResumeRedraw handles.
                ResumeTreeRedraw();
            }

            /// <summary>
            /// initialize the package XML
            /// </summary>
            private void InitXML()
            {
                // A DOCTYPE named "book" with an ANY content model; it is appended before Root
                // because a document type node has to come before the document element.
                XmlDocumentType xmldoctype = m_xml_doc.CreateDocumentType("book", null, null, "<!ELEMENT book ANY>");

                m_xml_doc.AppendChild(xmldoctype);

                // create the top level elements

                m_root_elem = m_xml_doc.CreateElement("Root");
                // Appending Root makes it DocumentElement, the node from which RedrawTree starts.
                m_xml_doc.AppendChild(m_root_elem);

                // Children are appended in the order Scenarios, Portfolios, Assets, and the trees
                // show them in that order.
                m_scenarios_elem = m_xml_doc.CreateElement("Scenarios");
                m_root_elem.AppendChild(m_scenarios_elem);

                m_portfolios_elem = m_xml_doc.CreateElement("Portfolios");
                m_root_elem.AppendChild(m_portfolios_elem);

                m_assets_elem = m_xml_doc.CreateElement("Assets");
                m_root_elem.AppendChild(m_assets_elem);
            }

            /// <summary>
            /// Builds a Get for one attribute of one portfolio; its CallbackID routes the reply to
            /// GetPortfolioAttributesCallback, as wired in the constructor.
            /// </summary>
            public void SendGetPortfolioAttributesRequest(int portfolio_id, TPortfolioAttributeType param)
            {
                PortfolioAttributeMessage msg = new PortfolioAttributeMessage();
                msg.PortfolioID = portfolio_id;
                msg.Action = TMessageAction.Get;
                msg.AttributeType = param;
                // Set here and not on the asset attribute request in
                // SendGetAssetAttributesRequest.
                msg.IsPassiveRequest = true;

                msg.CallbackID = TGUIElementID.ksXMLViewerPortfolioAttributesComponent;

                HandleMessage(msg);
            }

            public void RequestAllPortfolioAttributes(int portfolio_id)
            {
                // Sends one request per attribute type that passes the filter below, then
                // registers an observer for this portfolio.
                foreach (TPortfolioAttributeType type in Enum.GetValues(typeof(TPortfolioAttributeType)))
                {
                    // Skips every type whose name contains "Real" or "Nominal", and the start and
                    // end date types, so those attributes never appear under a Portfolio.
                    if (!type.ToString().Contains("Real") && !type.ToString().Contains("Nominal") &&
                        type != TPortfolioAttributeType.kPortfolioStartDate && type != TPortfolioAttributeType.kPortfolioEndDate)
                    {
                        SendGetPortfolioAttributesRequest(portfolio_id, type);
                    }
                }

                // The portfolio ID goes in PortfolioID, so the observer is registered per portfolio.
                Message msg = new Message();
                // Creates an external observer whose notices come back to
                // OnPortfolioAttributesExternalObjectChange through the PortfolioAttributes
                // observer entry.
                msg.Subject = TMessageSubject.ExternalObserver;
                msg.Action = TMessageAction.Create;

                msg.AddData(TMessageData.CallbackID, TGUIElementID.ksXMLViewerPortfolioAttributesComponent);
                msg.AddData(TMessageData.ExternalObserverObject, TExternalObserverObject.PortfolioAttributes);
                msg.AddData(TMessageData.PortfolioID, portfolio_id);

                HandleMessage(msg);
            }

            /// <summary>
            /// A successful reply with data writes the value and dirty flag; any other reply,
            /// including success with null data, removes that attribute node.
            /// </summary>
            public void GetPortfolioAttributesCallback(object control, IPortfolioAttributeMessage m)
            {
                if (m.Code == TMessageResponseCode.Success && m.GetData(TMessageData.Data) != null)
                {
                    UpdatePortfolioAttributeToStringCallback(m, (m.GetData(TMessageData.Data) as ObjectModelData).ToString(), (m.GetData(TMessageData.Data) as ObjectModelData).Dirty);
                }
                else
                {
                    ClearPortfolioAttribute(m);
                }
            }

            public void ClearPortfolioAttribute(IPortfolioAttributeMessage m)
            {
                // Looks up the portfolio by its id attribute, e.g. portfolio 12 gives
                // Portfolio[@portfolio_id = '12']; if no such element exists nothing is removed.
                XmlNode portfolio_node = m_portfolios_elem.SelectSingleNode("Portfolio[@portfolio_id = '" + m.PortfolioID.ToString() + "']");

                if (portfolio_node != null)
                {
                    XmlNode portfolio_attribute_node = portfolio_node.SelectSingleNode("PortfolioAttribute[@attribute_type = '" + m.AttributeType.ToString() + "']");

                    if (portfolio_attribute_node != null)
                    {
                        portfolio_node.RemoveChild(portfolio_attribute_node);
                    }
                }

                // Redraws even when no node was found or removed.
                RedrawTree();
            }

            /// <summary>
            /// Inserts or updates one PortfolioAttribute element, matching on attribute_type, so
            /// each type occurs once per portfolio.
            /// </summary>
            public void UpdatePortfolioAttributeToStringCallback(IPortfolioAttributeMessage m, string text, bool dirty)
            {
                if (m.Code == TMessageResponseCode.Success)
                {
                    // A reply for a portfolio no longer listed, e.g. after GetPortfoliosCallback
                    // rebuilt the list, finds no node and writes nothing.
                    XmlNode portfolio_node = m_portfolios_elem.SelectSingleNode("Portfolio[@portfolio_id = '" + m.PortfolioID.ToString() + "']");

                    if (portfolio_node != null)
                    {
                        XmlNode portfolio_attribute_node = portfolio_node.SelectSingleNode("PortfolioAttribute[@attribute_type = '" + m.AttributeType.ToString() + "']");

                        if (portfolio_attribute_node == null)
                        {
                            // New attribute element holding the type name, the value text and the
                            // dirty flag as "True" or "False".
                            XmlElement portfolio_attribute_elem = m_xml_doc.CreateElement("PortfolioAttribute");
                            portfolio_node.AppendChild(portfolio_attribute_elem);

                            portfolio_attribute_elem.SetAttribute("attribute_type", m.AttributeType.ToString());
                            portfolio_attribute_elem.SetAttribute("value", text);
                            portfolio_attribute_elem.SetAttribute("dirty", dirty.ToString());
                        }
                        else
                        {
                            (portfolio_attribute_node as XmlElement).SetAttribute("value", text);
                            (portfolio_attribute_node as XmlElement).SetAttribute("dirty", dirty.ToString());
                        }
                    }

                    // On success the tree is redrawn whether or not the portfolio node was found.
                    RedrawTree();
                }
            }

            /// <summary>
            /// Get information on all the portfolios from the model
            /// This callback is package information
            /// </summary>
            /// <param name="m"></param>
            public void GetPortfoliosCallback(object control, IPortfoliosMessage m)
            {
                // On failure the previous Portfolios content is left as it was.
                if (m.Code == TMessageResponseCode.Success)
                {
                    // Clears all children and attributes of Portfolios, which also discards every
                    // PortfolioAttribute; the loop below asks for them again.
                    m_portfolios_elem.RemoveAll();

                    // PortfolioIDs and PortfolioNames are parallel lists read at the same index.
                    for (int pid_idx = 0; pid_idx < m.PortfolioIDs.Count; pid_idx++)
                    {
                        XmlElement portfolio_elem = m_xml_doc.CreateElement("Portfolio");
                        portfolio_elem.SetAttribute("portfolio_id", m.PortfolioIDs[pid_idx].ToString());
                        portfolio_elem.SetAttribute("display_name", m.PortfolioNames[pid_idx]);

                        // Every portfolio gets one PortfolioAsset per entry in AssetIDs, and
                        // Weights is indexed [portfolio][asset]; with 2 portfolios and 3 assets
                        // that makes 6 elements, and the second portfolio's third asset takes
                        // Weights[1][2].
                        for (int asset_idx = 0; asset_idx < m.AssetIDs.Count; asset_idx++)
                        {
                            XmlElement portfolio_asset_elem = m_xml_doc.CreateElement("PortfolioAsset");

                            portfolio_asset_elem.SetAttribute("asset_id", m.AssetIDs[asset_idx].ToString());
                            portfolio_asset_elem.SetAttribute("asset_display_name", m.AssetDisplayNames[asset_idx].ToString());
                            // Zero-based here, while Asset display_order in
                            // GetSelectedAssetsCallback starts at 1.
                            portfolio_asset_elem.SetAttribute("asset_display_order", asset_idx.ToString());

                            // A NaN weight leaves out the weight attribute instead of writing
                            // "NaN".
                            if (!Double.IsNaN(m.Weights[pid_idx][asset_idx]))
                            {
                                portfolio_asset_elem.SetAttribute("weight", m.Weights[pid_idx][asset_idx].ToString());
                            }

                            portfolio_elem.AppendChild(portfolio_asset_elem);
                        }

                        // Appended before the attribute requests so a reply handled for this id
                        // can find the node; one handled before the append would be dropped.
                        m_portfolios_elem.AppendChild(portfolio_elem);

                        RequestAllPortfolioAttributes(m.PortfolioIDs[pid_idx]);
                    }

                    // One redraw after all portfolios are built, not one per portfolio.
                    RedrawTree();
                }
            }

            /// <summary>
            /// Assets are identified by the AssetName string, and the reply comes back to
            /// GetAssetAttributesCallback.
            /// </summary>
            public void SendGetAssetAttributesRequest(string asset_id, TAssetAttributeType param)
            {
                AssetAttributeMessage msg = new AssetAttributeMessage();
                msg.AssetName = asset_id;
                msg.Action = TMessageAction.Get;
                msg.AttributeType = param;

                msg.CallbackID = TGUIElementID.ksXMLViewerAssetAttributesComponent;

                HandleMessage(msg);
            }

            public void RequestAllAssetAttributes(string asset_id)
            {
                // Unlike portfolios, every TAssetAttributeType value is requested, with no filter.
                foreach (TAssetAttributeType type in Enum.GetValues(typeof(TAssetAttributeType)))
                {
                    SendGetAssetAttributesRequest(asset_id, type);
                }

                // Registers an asset-attribute observer keyed by the same asset string, whose
                // notices come to OnAssetAttributesExternalObjectChange.
                Message msg = new Message();
                msg.Subject = TMessageSubject.ExternalObserver;
                msg.Action = TMessageAction.Create;

                msg.AddData(TMessageData.CallbackID, TGUIElementID.ksXMLViewerAssetAttributesComponent);
                msg.AddData(TMessageData.ExternalObserverObject, TExternalObserverObject.AssetAttributes);
                msg.AddData(TMessageData.AssetID, asset_id);

                HandleMessage(msg);
            }

            /// <summary>
            /// Same rule as for portfolios: success with data writes the attribute, anything else
            /// removes it.
            /// </summary>
            public void GetAssetAttributesCallback(object control, IAssetAttributeMessage m)
            {
                if (m.Code == TMessageResponseCode.Success && m.GetData(TMessageData.Data) != null)
                {
                    UpdateAssetAttributeToStringCallback(m, (m.GetData(TMessageData.Data) as ObjectModelData).ToString(), (m.GetData(TMessageData.Data) as ObjectModelData).Dirty);
                }
                else
                {
                    ClearAssetAttribute(m);
                }
            }

            public void ClearAssetAttribute(IAssetAttributeMessage m)
            {
                // Matches on asset_name, the string that GetSelectedAssetsCallback stored and that
                // the requests carry as AssetName.
                XmlNode asset_node = m_assets_elem.SelectSingleNode("Asset[@asset_name = '" + m.AssetName.ToString() + "']");

                if (asset_node != null)
                {
                    XmlNode asset_attribute_node = asset_node.SelectSingleNode("AssetAttribute[@attribute_type = '" + m.AttributeType.ToString() + "']");

                    if (asset_attribute_node != null)
                    {
                        asset_node.RemoveChild(asset_attribute_node);
                    }
                }

                // Redraws even when nothing was removed.
                RedrawTree();
            }

            /// <summary>
            /// Inserts or updates one AssetAttribute per attribute_type under the matching Asset,
            /// mirroring the portfolio version.
            /// </summary>
            public void UpdateAssetAttributeToStringCallback(IAssetAttributeMessage m, string text, bool dirty)
            {
                if (m.Code == TMessageResponseCode.Success)
                {
                    // A reply for an asset not currently listed writes nothing, but the tree is
                    // still redrawn on success.
                    XmlNode asset_node = m_assets_elem.SelectSingleNode("Asset[@asset_name = '" + m.AssetName.ToString() + "']");

                    if (asset_node != null)
                    {
                        XmlNode asset_attribute_node = asset_node.SelectSingleNode("AssetAttribute[@attribute_type = '" + m.AttributeType.ToString() + "']");

                        if (asset_attribute_node == null)
                        {
                            XmlElement asset_attribute_elem = m_xml_doc.CreateElement("AssetAttribute");
                            asset_node.AppendChild(asset_attribute_elem);

                            asset_attribute_elem.SetAttribute("attribute_type", m.AttributeType.ToString());
                            asset_attribute_elem.SetAttribute("value", text);
                            asset_attribute_elem.SetAttribute("dirty", dirty.ToString());
                        }
                        else
                        {
                            (asset_attribute_node as XmlElement).SetAttribute("value", text);
                            (asset_attribute_node as XmlElement).SetAttribute("dirty", dirty.ToString());
                        }
                    }

                    RedrawTree();
                }
            }

            /// <summary>
            /// Success without data changes nothing; a failed reply removes the variable node.
            /// </summary>
            public void OnGenericScenarioVariableToStringCallback(object control, IScenarioVariableMessage m)
            {
                if (m.Code == TMessageResponseCode.Success)
                {
                    if (m.GetData(TMessageData.Data) != null)
                    {
                        UpdateScenarioVariableToStringCallback(m, (m.GetData(TMessageData.Data) as ObjectModelData).ToString());
                    }
                }
                else
                {
                    ClearScenarioVariable(m);
                }
            }

            /// <summary>
            /// Takes the node out of the XML without calling RedrawTree, so the removal shows up at
            /// the next redraw.
            /// </summary>
            public void ClearScenarioVariable(IScenarioVariableMessage m)
            {
                XmlNode scenario_variable_node = m_scenarios_elem.SelectSingleNode("ScenarioVariable[@scenario_parameter_id = '" + m.ParameterID.ToString() + "']");

                if (scenario_variable_node != null)
                {
                    m_scenarios_elem.RemoveChild(scenario_variable_node);
                }
            }

            public void UpdateScenarioVariableToStringCallback(IScenarioVariableMessage m, string text)
            {
                if (m.Code == TMessageResponseCode.Success)
                {
                    // SelectNodes and Item(0) are used, so only the first match is updated; this
                    // method creates a node only when none exist.
                    XmlNodeList scenario_variable_nodes = m_scenarios_elem.SelectNodes("ScenarioVariable[@scenario_parameter_id = '" + m.ParameterID.ToString() + "']");

                    if (scenario_variable_nodes.Count == 0)
                    {
                        XmlElement scenario_variable_elem = m_xml_doc.CreateElement("ScenarioVariable");
                        m_scenarios_elem.AppendChild(scenario_variable_elem);

                        scenario_variable_elem.SetAttribute("scenario_parameter_id", m.ParameterID.ToString());
                        // Scenario variables hold only an id and a value, with no dirty flag.
                        scenario_variable_elem.SetAttribute("value", text);
                    }
                    else
                    {
                        (scenario_variable_nodes.Item(0) as XmlElement).SetAttribute("value", text);
                    }

                    RedrawTree();
                }
            }

            /// <summary>
            /// Turns a change notice into a fresh Get for that parameter, reusing the notice's
            /// CallbackID so the reply reaches the scenario callback.
            /// </summary>
            public void OnWFXMLScenarioVariableExternalObjectChange(object control, OnScenarioVariableExternalObjectChangeMessage m)
            {
                ScenarioVariableMessage msg = new ScenarioVariableMessage();
                msg.Action = TMessageAction.Get;
                msg.ParameterID = m.ScenarioVariableID;

                msg.CallbackID = m.CallbackID;

                HandleMessage(msg);
            }

            /// <summary>
            /// Get information on all the selected assets from the model
            /// This callback is package information
            /// </summary>
            /// <param name="m"></param>
            public void GetSelectedAssetsCallback(object control, IAssetsMessage m)
            {
                // On failure the existing Assets content stays.
                if (m.Code == TMessageResponseCode.Success)
                {
                    // Discards all Asset elements and their AssetAttribute children before
                    // rebuilding.
                    m_assets_elem.RemoveAll();

                    // AssetNames and AssetDisplayNames are parallel lists read at the same index.
                    for (int asset_idx = 0; asset_idx < m.AssetNames.Count; asset_idx++)
                    {
                        XmlElement asset_elem = m_xml_doc.CreateElement("Asset");

                        asset_elem.SetAttribute("asset_name", m.AssetNames[asset_idx]);
                        asset_elem.SetAttribute("display_name", m.AssetDisplayNames[asset_idx]);
                        // One-based, so the third asset gets display_order "3".
                        asset_elem.SetAttribute("display_order", (asset_idx + 1).ToString());

                        m_assets_elem.AppendChild(asset_elem);

                        // Requested after the append so the replies can find the Asset element.
                        RequestAllAssetAttributes(m.AssetNames[asset_idx]);
                    }

                    RedrawTree();
                }
            }

            private void OnPortfolioAttributesExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
            {
                // Refreshes one attribute of one portfolio instead of the whole list.
                SendGetPortfolioAttributesRequest(m.PortfolioID, m.AttributeType);
            }

            private void OnAssetAttributesExternalObjectChange(object control, OnAssetAttributesExternalObjectChangeMessage m)
            {
                // The notice's AssetID is sent as the AssetName that ClearAssetAttribute and
                // UpdateAssetAttributeToStringCallback search for.
                SendGetAssetAttributesRequest(m.AssetID, m.AttributeType);
            }

            // CAL XML VIEWER - RESPOND TO CHANGES THAT MARK MODEL DIRTY

            private void OnPortfoliosExternalObjectChange(object control, OnExternalObjectChangeMessage m)
            {
                // Pausing keeps the rebuild and the attribute replies that follow from each
                // triggering their own redraw.
                PauseTreeRedraw();

                m_CommonViewController.InitiateGUIElementAction(TGUIElementID.ksXMLViewerPortfoliosComponent, null);

                ResumeTreeRedraw();
            }

            private void OnSelectedAssetsExternalObjectChange(object control, OnExternalObjectChangeMessage m)
            {
                PauseTreeRedraw();

                m_CommonViewController.InitiateGUIElementAction(TGUIElementID.ksXMLViewerAssetsComponent, null);

                ResumeTreeRedraw();
            }

            #region CAL XML VIEWER - REDRAW COMPLETE

                /// <summary>
                /// The only place the pause flag is cleared; it is reached through the message sent
                /// by ResumeTreeRedraw.
                /// </summary>
                private void OnResumeRedraw(object control, IBaseMessage m)
                {
                    m_pause_redrawing = false;
                    RedrawTree();
                }

            #endregion

        #endregion

        #region Private Functions

            #region RedrawTrees

                /// <summary>
                /// Rebuilds both trees entirely from the XML on every call, so the cost grows with
                /// the document size; both controls must be set by then.
                /// </summary>
                private void RedrawTree()
                {
                    if (!m_pause_redrawing)
                    {
                        Console.WriteLine("redraw tree");

                        // BeginUpdate and EndUpdate hold back painting while nodes are cleared and
                        // added.
                        m_trv_xmlmodel.BeginUpdate();
                        m_trv_xmlmodel.Nodes.Clear();
                        // Only DocumentElement is walked, so the DOCTYPE node never appears in the
                        // tree.
                        m_trv_xmlmodel.Nodes.Add(new TreeNode(m_xml_doc.DocumentElement.Name));
                        TreeNode tNode = new TreeNode();
                        tNode = m_trv_xmlmodel.Nodes[0];
                        AddNodeToTree(m_xml_doc.DocumentElement, tNode);
                        m_trv_xmlmodel.ExpandAll();
                        m_trv_xmlmodel.EndUpdate();

                        m_treeList_XMLModel.BeginUpdate();
                        m_treeList_XMLModel.Nodes.Clear();
                        TreeListNodes tlinodes = new TreeListNodes(m_treeList_XMLModel);
                        TreeListNode parnode = null;

                        // With a null parent the node goes at the top level, and as Nodes was just
                        // cleared it is Nodes[0].
                        m_treeList_XMLModel.AppendNode(m_xml_doc.DocumentElement.Name, parnode);
                        AddNodeToTree(m_xml_doc.DocumentElement, m_treeList_XMLModel.Nodes[0]);
                        m_treeList_XMLModel.ExpandAll();
                        m_treeList_XMLModel.EndUpdate();
                    }
                }

                /// <summary>
                /// Adds the attributes to the node text, e.g. a Portfolio with portfolio_id 3 and
                /// display_name A becomes "Portfolio [ portfolio_id=3 display_name=A ]".
                /// </summary>
                private void RenderAttributes(XmlNode inXmlNode, TreeNode inTreeNode)
                {
                    if (inXmlNode.Attributes.Count > 0)
                    {
                        inTreeNode.Text += " [";
                    }

                    foreach (XmlAttribute xa in inXmlNode.Attributes)
                    {
                        inTreeNode.Text += " " +xa.Name + "=" + xa.Value;
                    }

                    if (inXmlNode.Attributes.Count > 0)
                    {
                        inTreeNode.Text += " ]";
                    }
                }

                /// <summary>
                /// In the TreeList only attribute values are shown, added as rows under parentNode
                /// through its TreeList and Id.
                /// </summary>
                private void RenderAttributes(XmlNode inXmlNode, TreeListNode parentNode)
                {
                    List<string> atts = new List<string>();

                    foreach (XmlAttribute xa in inXmlNode.Attributes)
                    {
                            atts.Add(xa.Value);

                            parentNode.TreeList.AppendNode(atts.ToArray(), parentNode.Id);
                    }
                }

                /// <summary>
                /// Walks the XML depth-first; attributes are not child nodes, so RenderAttributes
                /// covers them separately.
                /// </summary>
                private void AddNodeToTree(XmlNode inXmlNode, TreeNode inTreeNode)
                {
                    RenderAttributes(inXmlNode, inTreeNode);

                    if (inXmlNode.HasChildNodes)
                    {
                        XmlNode xNode;
                        TreeNode tNode;
                        XmlNodeList nodeList;
                        int i;

                        nodeList = inXmlNode.ChildNodes;

                        for (i = 0; i <= nodeList.Count - 1; i++)
                        {
                            xNode = inXmlNode.ChildNodes[i];
                            inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                            // Nodes[i] is the node just added, because inTreeNode starts with no
                            // children and this loop is the only thing adding to it.
                            tNode = inTreeNode.Nodes[i];
                            AddNodeToTree(xNode, tNode);
                        }
                    }
                }

                private void AddNodeToTree(XmlNode inXmlNode, TreeListNode inTreeNode)
                {
                    RenderAttributes(inXmlNode, inTreeNode);

                    if (inXmlNode.HasChildNodes)
                    {
                        XmlNode xNode;
                        TreeListNode tNode;

                        XmlNodeList nodeList = inXmlNode.ChildNodes;

                        for (int i = 0; i <= nodeList.Count - 1; i++)
                        {
                            xNode = inXmlNode.ChildNodes[i];

                            // AppendNode under the parent's Id returns the new row, whose single
                            // cell holds the element name and whose children the recursion adds.
                            tNode = inTreeNode.TreeList.AppendNode(new[] { xNode.Name }, inTreeNode.Id);
                            AddNodeToTree(xNode, tNode);
                        }
                    }
                }

            #endregion

            /// <summary>
            /// A flag only; nothing is drawn until the resume message arrives.
            /// </summary>
            private void PauseTreeRedraw()
            {
                m_pause_redrawing = true;
            }

            /// <summary>
            /// Resuming is not immediate: the message's CallbackID routes it to OnResumeRedraw,
            /// which clears the flag and redraws.
            /// </summary>
            private void ResumeTreeRedraw()
            {
                Message msg = new Message();
                msg.Action = TMessageAction.kEmpty;
                msg.Subject = TMessageSubject.kResumeRedrawing;
                msg.CallbackID = TGUIElementID.ksXMLViewerResumeRedraw;

                HandleMessage(msg);
            }

        #endregion

        #region Public Properties

        /// <summary>
        /// Write-only; both controls must be assigned before any redraw that is not paused.
        /// </summary>
        public TreeView TreeView { set { m_trv_xmlmodel = value; } }
        public TreeList TreeList { set { m_treeList_XMLModel = value; } }

        #endregion

    }
}
