/*
 * Drives a grid that lists the selected assets with their weights in the market portfolio. The
 * constructor registers each reply and external change with the common view controller under a GUI
 * element ID, which routes it back here. RepopulateForm starts a chain: the MarketPortfolioID
 * reply triggers a bundled request for that ID and the asset list, whose reply rebuilds the
 * MarketPortfolio table and grid and then requests each asset's weight, which fills its row.
 * Changes to selected assets or portfolios rerun the bundled request, and a successful portfolio
 * creation makes the new portfolio the market portfolio.
 */
#region Using



#region Directives

#region
using System;
using System.Collections.Generic;
using System.Linq;

using WPA30Messaging;
using Message = WPA30Messaging.Message;
using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;

using Nevron.Chart;
using Nevron.Chart.WinForm;
using System.Windows.Forms;
#endregion

#endregion

#endregion
namespace EvdeNor
{
	#region WFMarketPortfolioViewController Class
	public class WFMarketPortfolioViewController : MarketPortfolioViewController
	{
		#region WFMarketPortfolioViewController Constructor

		public WFMarketPortfolioViewController(Session session) : base(session)
		{
			// The MarketPortfolioID reply only restarts the bundled request; its value is read
			// again from that request's primer.
			m_CommonViewController.PopulateScenarioDictionary( TGUIElementID.WFMarket_MarketPortfolioID,
                TMessageSubject.ScenarioVariable, TMessageAction.Get, TScenarioParameterID.MarketPortfolioID,
                new ScenarioCallbackDelegate(GetMarketPortfolioIdCallback),
                new OnExternalObjectChangeCallbackDelegate(OnScenarioVariableExternalObjectChange));
			
			// The bundled reply for the SelectedAssets element rebuilds the table and grid.
			m_CommonViewController.PopulateInitiateActionDictionary( TGUIElementID.WFMarket_SelectedAssets,
			TMessageSubject.BundledMessages, TMessageAction.Get, 
			new BundledMessageCallbackDelegate(GetSelectedAssetsAndMarketPortfolioIdGridCallback), true);

			m_CommonViewController.PopulateObserverDictionary( TGUIElementID.WFMarket_SelectedAssets,
                TExternalObserverObject.SelectedAssets,
                new OnExternalObjectChangeCallbackDelegate(OnExternalSelectedAssetsChange), true);

			m_CommonViewController.PopulateInitiateActionDictionary( TGUIElementID.WFMarket_MarketPortfolioAssetWeight,
                TMessageSubject.PortfolioAsset, TMessageAction.Get, 
                new BaseCallbackDelegate(GetMarketPortfolioAssetWeightCallback), true);


			// The market portfolio is one of the model's portfolios: a change to them (its weights
			// typed elsewhere) rebuilds the grid from the market portfolio's weights.
			m_CommonViewController.PopulateObserverDictionary(TGUIElementID.WFMarket_MarketPortfolioAssetWeight,
                TExternalObserverObject.Portfolios, 
                new OnExternalObjectChangeCallbackDelegate(OnExternalSelectedAssetsChange), true);

			m_CommonViewController.PopulateInitiateActionDictionary( TGUIElementID.WFMarket_MarketPortfolioCreated,
			TMessageSubject.Portfolio, TMessageAction.Create,
			new PortfoliosCallbackDelegate(CreateMarketPortfolioCallback),false);

			m_CommonViewController.PopulateObserverDictionary(TGUIElementID.WFMarket_MarketPortfolioCreated,
               TExternalObserverObject.Portfolios,
               new OnExternalObjectChangeCallbackDelegate(OnExternalObserverObjectChange), false);

        }
		#endregion 
		#region WFMarketPortfolioViewController Public Methods

		/// <summary>
		/// Entry point of the reload chain, using the control registered for the MarketPortfolioID
		/// element.
		/// </summary>
		public void RepopulateForm()
		{
			m_CommonViewController.InitiateScenarioVariableGUIElementAction( TGUIElementID.WFMarket_MarketPortfolioID, 
				m_GUIElementControlDictionary[TGUIElementID.WFMarket_MarketPortfolioID]);
		}

		#endregion 
		#region WFMarketPortfolioViewController Private Methods

		private void GetMarketPortfolioIdCallback(object control, IScenarioVariableMessage m)
		{
			RequestSelectedAssetsAndMarketPortfolioId(TGUIElementID.WFMarket_SelectedAssets);
		}

		private void GetSelectedAssetsAndMarketPortfolioIdGridCallback(object control, IBundledMessage bundle)
		{
			// A failed bundle leaves the table and grid as they were.
			if(bundle.Successful == true)
			{
				// The primer is the request's ScenarioVariableMessage, rebuilt here to read its
				// ParameterID and IntValue.
				ScenarioVariableMessage primerMsg = new ScenarioVariableMessage(bundle.PrimerMessage);
				// Only replies primed with MarketPortfolioID, the market portfolio's ID, rebuild
				// the grid.
				if(primerMsg.ParameterID == TScenarioParameterID.MarketPortfolioID)
				{
					// The asset list is in slot [0,0], matching the one-by-one array built in
					// RequestSelectedAssetsAndMarketPortfolioId.
					AssetsMessage msg = new AssetsMessage(bundle.MessageArray[0,0]);
					// With no ID in the reply, the column is named after Int32.MinValue,
					// "-2147483648", and that value is passed to the weight requests.
					int portfolioID = Int32.MinValue;
					if(primerMsg.IntValue != null)
						portfolioID = (int)primerMsg.IntValue;
					// The dataset is created on the first reply and reused after that.
					if(m_PortfoliosDataSet == null)
					{
						InitializePortfoliosDataSet();
					}
					// Clearing first stops repeated replies from adding duplicate rows.
					m_PortfoliosDataSet.MarketPortfolio.Clear();
					for(int i = 0 ; i < msg.AssetNames.Count ; i++)
					{
						PortfoliosDataSet.MarketPortfolioRow newRow = m_PortfoliosDataSet.MarketPortfolio.NewMarketPortfolioRow();
						newRow.SeriesName = msg.AssetNames[i];
						// AssetDisplayNames is read in parallel with AssetNames by index, so it
						// needs at least as many entries.
						newRow.DisplayName = msg.AssetDisplayNames[i];
						m_PortfoliosDataSet.MarketPortfolio.AddMarketPortfolioRow(newRow);
					}

					// The weight column takes the portfolio ID as its name, e.g. ID 7 gives column
					// "7", while its caption still shows "Weight".
					m_PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName = portfolioID.ToString();
					m_PortfoliosDataSet.MarketPortfolio.WeightColumn.Caption = "Weight";

					GridControl grid = control as GridControl;
					GridView gv = (GridView)grid.MainView;

					// Rebinding between BeginUpdate and EndUpdate applies the change as one
					// update; RefreshDataSource then reloads the rows.
					grid.BeginUpdate();
						grid.DataSource = m_PortfoliosDataSet;
						// DataTable.ToString gives the table's name unless a display expression is
						// set.
						grid.DataMember = m_PortfoliosDataSet.MarketPortfolio.ToString();
					grid.EndUpdate();
					grid.RefreshDataSource();
					
					{
						RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
						edit.AutoHeight = false;
                        edit.Leave += OnPortfolioWeightGridEditorLeave;
                        // The grid column is looked up by the renamed column name, so the rename
                        // above must happen first.
                        gv.Columns[m_PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName].ColumnEdit = edit;
                        gv.Columns[m_PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName].SummaryItem.SummaryType = SummaryItemType.None;					
                        WFFormattingHelper.HideGridColumn(gv, m_PortfoliosDataSet.MarketPortfolio.SeriesNameColumn.ColumnName);
                        WFFormattingHelper.FormatGridView(gv, m_Session.Preferences, TDisplayMode.Percent, new List<string> { m_PortfoliosDataSet.MarketPortfolio.DisplayNameColumn.ColumnName }, true,
                            false, 120);
                        // The weight column's fixed width is set after FormatGridView, so it is
                        // the last setting applied to that column.
                        gv.Columns[m_PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName].OptionsColumn.FixedWidth = true;
                        gv.Columns[m_PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName].Width = 100;
					}

					// One weight request per asset; each reply comes back separately to
					// GetMarketPortfolioAssetWeightCallback.
					foreach(string assetID in msg.AssetNames)
					{
						GetPortfolioAssetWeight(portfolioID, assetID, TGUIElementID.WFMarket_MarketPortfolioAssetWeight);
					}
				}
			}
		}

		private void GetMarketPortfolioAssetWeightCallback(object control, IBaseMessage m)
		{
			if(m.Code == TMessageResponseCode.Success)
			{
				// The reply carries the portfolio ID, asset ID and weight, so replies can arrive
				// in any order.
				int portfolioID = (int)m.GetData(TMessageData.PortfolioID);
				string assetID = (string)m.GetData(TMessageData.PortfolioAssetID);
				double weight = (double) m.GetData(TMessageData.PortfolioAssetWeight);
				// Every row whose SeriesName equals the asset ID gets the weight; with no match
				// nothing changes. This relies on the dataset built by the grid callback that sent
				// the request.
				var rows = m_PortfoliosDataSet.MarketPortfolio.AsQueryable().Cast<PortfoliosDataSet.MarketPortfolioRow>().Where(row => row.SeriesName == assetID);
				foreach(PortfoliosDataSet.MarketPortfolioRow row in rows)
				{
					row.Weight = weight;
				}

				// Renaming keeps the column named after the replying portfolio's ID before the
				// grid is bound again.
				m_PortfoliosDataSet.MarketPortfolio.WeightColumn.ColumnName = portfolioID.ToString();
				m_PortfoliosDataSet.MarketPortfolio.WeightColumn.Caption = "Weight";
				GridControl grid = control as GridControl;

				grid.BeginUpdate();
					grid.DataSource = m_PortfoliosDataSet;
					grid.DataMember = m_PortfoliosDataSet.MarketPortfolio.ToString();
				grid.EndUpdate();
				grid.RefreshDataSource();

			}
		}

		/// <summary>
		/// On failure, neither the weights nor the scenario variables are changed.
		/// </summary>
		private void CreateMarketPortfolioCallback(object control, IPortfoliosMessage m)
		{
			if(m.Code == TMessageResponseCode.Success)
			{
				int portfolioID = m.PortfolioID;
				SetMarketPortfolioWeights(portfolioID);
				// MarketPortfolioID is set to the new ID before UseZenrifenMarketPortfolio is
				// reset.
				SetScenarioVariable(TScenarioParameterID.MarketPortfolioID, TGUIElementID.Form_MainForm,portfolioID);
				// UseZenrifenMarketPortfolio is reset to false once the new portfolio is active.
				SetScenarioVariable(TScenarioParameterID.UseZenrifenMarketPortfolio, TGUIElementID.Form_MainForm,false);
			}
		}

		#endregion 
		#region WFMarketPortfolioViewController Public Properties

		/// <summary>
		/// Null until the first successful bundled reply creates the dataset.
		/// </summary>
		public PortfoliosDataSet PortfoliosDataSet
		{
			get
			{
			  	return m_PortfoliosDataSet;
			}
		}


		#endregion 
		#region WFMarketPortfolioViewController Public Callback Methods

		/// <summary>
		/// Registered for both SelectedAssets and Portfolios changes; either one reruns the whole
		/// rebuild.
		/// </summary>
		public void OnExternalSelectedAssetsChange(object control, OnExternalObjectChangeMessage m)
		{
			RequestSelectedAssetsAndMarketPortfolioId(TGUIElementID.WFMarket_SelectedAssets);
		}

		#endregion 
		#region WFMarketPortfolioViewController Private Methods


		/// <summary>
		/// callbackID picks the element whose callback gets the reply; in this code it is always
		/// WFMarket_SelectedAssets.
		/// </summary>
		private void RequestSelectedAssetsAndMarketPortfolioId(TGUIElementID callbackID)
		{			
			#region Messsage Pattern
			BundledMessage bundledMessage = new BundledMessage();
			bundledMessage.Subject = TMessageSubject.BundledMessages;
			bundledMessage.Action = TMessageAction.Get;
			bundledMessage.CallbackID = callbackID;
			bundledMessage.MessageArray = new Message[1, 1];
			ScenarioVariableMessage primeMsg = new ScenarioVariableMessage();
			primeMsg.Action = TMessageAction.Get;
			// The primer asks for the market portfolio's ID, which the grid callback checks before
			// rebuilding.
			primeMsg.ParameterID = TScenarioParameterID.MarketPortfolioID;
			AssetsMessage dataMsg = new AssetsMessage();
			dataMsg.Action = TMessageAction.Get;
			bundledMessage.PrimerMessage = primeMsg;
			bundledMessage.MessageArray[0, 0] = dataMsg;
			#endregion

			HandleMessage(bundledMessage);
		}

		#endregion

        private void OnPortfolioWeightGridEditorLeave(object sender, EventArgs e)
        {
            // The editor's sender is a TextEdit hosted in the GridControl, so the view is reached
            // through its parent.
            GridView gv = ((sender as TextEdit).Parent as GridControl).MainView as GridView;
            // Summaries are recomputed when the weight editor loses focus, after a value has been
            // typed.
            gv.UpdateSummary();
        }
	}
	#endregion
}
