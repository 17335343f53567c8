/*
 * Drives a factor analysis page: it turns the user's choices into scenario variables, requests
 * regression statistics for portfolios or assets, and writes each reply into a master table
 * (FactorAnalysis) and a detail table (FactorAnalysisDetail), which hold one Double column per
 * portfolio ID or asset name. Request methods read the per-regression-type attribute lists built
 * in the constructor. The dataset properties return the fields as they are, so
 * InitializeDataSetsAndTables, or a derived class, must create the datasets before any table, grid
 * or command method runs. InitializeMasterDetailMode binds both tables to one grid through the
 * relation "Detail", and its event handlers keep the detail view's column widths and horizontal
 * scroll in step with the master view.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using log4net;
using WPA30Messaging;
using BelteTroTypes;
using EvdeNor.Datasets;

namespace EvdeNor
{
	public class FactorAnalysisViewController : ViewController
	{
		protected PortfoliosDataSet							m_portfoliosDataSet;
		protected FactorAnalysisDataSet						m_factorAnalysisDataSet;

		protected Int32										m_selectedPortfolioId;
		protected TRegressionType							m_regressionType;
		protected TFactorAnalysisType						m_factorAnalysisType;

		/// <summary>
		/// Maps each regression type to the statistics requested for it. Only Stepwise, Multiple
		/// and Single are keys, so indexing with any other type throws KeyNotFoundException.
		/// </summary>
		protected Dictionary<TRegressionType, List<TPortfolioAttributeType>> m_factorAnalysisPortfolioAttributes;
		protected Dictionary<TRegressionType, List<TAssetAttributeType>> m_factorAnalysisAssetAttributes;

		public FactorAnalysisViewController(WPA30Session.Session session)
			: base(session)
		{
			// Built here so the list boxes and request methods can use the maps before any data
			// has arrived.
			InitializeFactorAnalysisAttributeDictionaries();
		}

		#region Initialize
		private void InitializeFactorAnalysisAttributeDictionaries()
		{
			m_factorAnalysisPortfolioAttributes = new Dictionary<TRegressionType, List<TPortfolioAttributeType>>();
			// Each list holds the same nine statistics in the same order, and the asset lists
			// below mirror the portfolio lists. Add throws on a duplicate key, so this setup runs
			// only once, from the constructor.
			m_factorAnalysisPortfolioAttributes.Add(TRegressionType.Stepwise, new List<TPortfolioAttributeType>
			{
				TPortfolioAttributeType.eStepwiseR2,
				TPortfolioAttributeType.eStepwiseLR2,
				TPortfolioAttributeType.eStepwiseObservations,
				TPortfolioAttributeType.eStepwiseRMSE,
				TPortfolioAttributeType.eStepwiseLogLRMSE,
				TPortfolioAttributeType.eStepwiseMAE,
				TPortfolioAttributeType.eStepwiseLogLMAE,
				TPortfolioAttributeType.eStepwiseFStat,
				TPortfolioAttributeType.eStepwisePValue
			});
			m_factorAnalysisPortfolioAttributes.Add(TRegressionType.Multiple, new List<TPortfolioAttributeType>
			{
				TPortfolioAttributeType.eMultipleR2,
				TPortfolioAttributeType.eMultipleLR2,
				TPortfolioAttributeType.eMultipleObservations,
				TPortfolioAttributeType.eMultipleRMSE,
				TPortfolioAttributeType.eMultipleLogLRMSE,
				TPortfolioAttributeType.eMultipleMAE,
				TPortfolioAttributeType.eMultipleLogLMAE,
				TPortfolioAttributeType.eMultipleFStat,
				TPortfolioAttributeType.eMultiplePValue
			});
			m_factorAnalysisPortfolioAttributes.Add(TRegressionType.Single, new List<TPortfolioAttributeType>
			{
				TPortfolioAttributeType.eSingleR2,
				TPortfolioAttributeType.eSingleLR2,
				TPortfolioAttributeType.eSingleObservations,
				TPortfolioAttributeType.eSingleRMSE,
				TPortfolioAttributeType.eSingleLogLRMSE,
				TPortfolioAttributeType.eSingleMAE,
				TPortfolioAttributeType.eSingleLogLMAE,
				TPortfolioAttributeType.eSingleFStat,
				TPortfolioAttributeType.eSinglePValue
			});


			m_factorAnalysisAssetAttributes = new Dictionary<TRegressionType, List<TAssetAttributeType>>();
			m_factorAnalysisAssetAttributes.Add(TRegressionType.Stepwise, new List<TAssetAttributeType>
			{
				TAssetAttributeType.eStepwiseR2,
				TAssetAttributeType.eStepwiseLR2,
				TAssetAttributeType.eStepwiseObservations,
				TAssetAttributeType.eStepwiseRMSE,
				TAssetAttributeType.eStepwiseLogLRMSE,
				TAssetAttributeType.eStepwiseMAE,
				TAssetAttributeType.eStepwiseLogLMAE,
				TAssetAttributeType.eStepwiseFStat,
				TAssetAttributeType.eStepwisePValue
			});
			m_factorAnalysisAssetAttributes.Add(TRegressionType.Multiple, new List<TAssetAttributeType>
			{
				TAssetAttributeType.eMultipleR2,
				TAssetAttributeType.eMultipleLR2,
				TAssetAttributeType.eMultipleObservations,
				TAssetAttributeType.eMultipleRMSE,
				TAssetAttributeType.eMultipleLogLRMSE,
				TAssetAttributeType.eMultipleMAE,
				TAssetAttributeType.eMultipleLogLMAE,
				TAssetAttributeType.eMultipleFStat,
				TAssetAttributeType.eMultiplePValue
			});
			m_factorAnalysisAssetAttributes.Add(TRegressionType.Single, new List<TAssetAttributeType>
			{
				TAssetAttributeType.eSingleR2,
				TAssetAttributeType.eSingleLR2,
				TAssetAttributeType.eSingleObservations,
				TAssetAttributeType.eSingleRMSE,
				TAssetAttributeType.eSingleLogLRMSE,
				TAssetAttributeType.eSingleMAE,
				TAssetAttributeType.eSingleLogLMAE,
				TAssetAttributeType.eSingleFStat,
				TAssetAttributeType.eSinglePValue
			});
		}

		/// <summary>
		/// Creates each dataset only if it is null. The two placeholder rows are added on every
		/// call, including calls where the datasets already existed.
		/// </summary>
		protected void InitializeDataSetsAndTables()
		{
			if (m_portfoliosDataSet == null)
			{
				m_portfoliosDataSet = new PortfoliosDataSet();
			}

			if (m_factorAnalysisDataSet == null)
			{
				m_factorAnalysisDataSet = new FactorAnalysisDataSet();
			}

			// Arguments are FactorModelID, FactorDisplayName, Source, RegressionType, AnalysisType
			// and DisplayOrder, matching the calls in WriteAttributeToFactorAnalysisTable. Because
			// grids sort ascending on DisplayOrder, 100002 places these rows after rows numbered
			// from 0.
			this.FactorAnalysisDataSet.FactorAnalysis.AddFactorAnalysisRow(" ",
				string.Empty,
				" ",
				TRegressionType.Stepwise.ToString(),
				" ",
				100002);

			this.FactorAnalysisDataSet.FactorAnalysis.AddFactorAnalysisRow(" ",
				string.Empty,
				" ",
				TRegressionType.Multiple.ToString(),
				" ",
				100002);
		}

		public void InitializeRegressionTypeListBox(DevExpress.XtraEditors.ListBoxControl listBox)
		{
			// Tag is non-null only while the items are rebuilt, which marks that window for any
			// handler that checks it.
			listBox.Tag = new object();
			listBox.Items.Clear();
			// Items come out in the enum's numeric order, not the dictionary's insertion order.
			foreach (TRegressionType regressionType in Enum.GetValues(typeof(TRegressionType)))
			{
				// The regression types the page has statistics for (the enum holds other parts' types beside them).
				if (m_factorAnalysisPortfolioAttributes.ContainsKey(regressionType))
					listBox.Items.Add(Utility.RegressionTypeToString(regressionType));
			}
			listBox.Tag = null;
		}

		public void InitializeFactorAnalysisTypeListBox(DevExpress.XtraEditors.ListBoxControl listBox)
		{
			listBox.Tag = new object();
			listBox.Items.Clear();
			// The analysis types the page's grids show (the enum holds other parts' types beside them).
			foreach (TFactorAnalysisType factorAnalysisType in new[] { TFactorAnalysisType.FactorLoadings, TFactorAnalysisType.RiskDecomposition, TFactorAnalysisType.ReturnAttribution })
			{
				// The text stored here is later turned back into an enum by SetFactorAnalysisType,
				// so the two Utility conversions must round-trip.
				listBox.Items.Add(Utility.FactorAnalysisTypeToString(factorAnalysisType));
			}
			listBox.Tag = null;
		}

		/// <summary>
		/// Adds one Double column per non-target portfolio to both tables. The column is named by
		/// the ID string and captioned with the portfolio name. Both tables get the same columns,
		/// which lets OnMasterGridViewColumnWidthChanged look up a detail column by the master
		/// column's field name. Existing columns are kept and none are removed, so calling this
		/// again only adds portfolios not seen before. EfficientFrontier and PortfolioNames are
		/// read at the same index as PortfolioIDs.
		/// </summary>
		protected void InitializeFactorAnalysisDataTablesForPortfolios(IPortfoliosMessage m)
		{
			FactorAnalysisDataSet.FactorAnalysisDataTable factorAnalysis = this.FactorAnalysisDataSet.FactorAnalysis;
			FactorAnalysisDataSet.FactorAnalysisDetailDataTable factorAnalysisDetail = this.FactorAnalysisDataSet.FactorAnalysisDetail;

			factorAnalysis.BeginLoadData();
			factorAnalysisDetail.BeginLoadData();

			// Setup the data tables from the portolio data in the message
			for (int i = 0; i < m.PortfolioIDs.Count; i++)
			{
				if (m.EfficientFrontier[i] != TPortfolioType.TargetPortfolio)
				{
					if (!factorAnalysis.Columns.Contains(m.PortfolioIDs[i].ToString()))
					{
						DataColumn d = factorAnalysis.Columns.Add(m.PortfolioIDs[i].ToString(), typeof(Double));
						d.Caption = m.PortfolioNames[i];
					}

					if (!factorAnalysisDetail.Columns.Contains(m.PortfolioIDs[i].ToString()))
					{
						DataColumn d = factorAnalysisDetail.Columns.Add(m.PortfolioIDs[i].ToString(), typeof(Double));
						d.Caption = m.PortfolioNames[i];
					}
				}
			}
			factorAnalysis.EndLoadData();
			factorAnalysisDetail.EndLoadData();
		}

		/// <summary>
		/// Same scheme as the portfolio version, except that columns are named by AssetNames[i] and
		/// captioned with AssetDisplayNames[i]. That asset name is the itemID later used to write
		/// cells and to hide columns in HideAssetColumns.
		/// </summary>
		protected void InitializeFactorAnalysisDataTablesForAssets(IAssetsMessage m)
		{
			FactorAnalysisDataSet.FactorAnalysisDataTable factorAnalysis = this.FactorAnalysisDataSet.FactorAnalysis;
			FactorAnalysisDataSet.FactorAnalysisDetailDataTable factorAnalysisDetail = this.FactorAnalysisDataSet.FactorAnalysisDetail;

			factorAnalysis.BeginLoadData();
			factorAnalysisDetail.BeginLoadData();

			// Setup the data tables from the asset data in the message
			for (int i = 0; i < m.AssetNames.Count; i++)
			{
				if (!factorAnalysis.Columns.Contains(m.AssetNames[i]))
				{
					DataColumn d = factorAnalysis.Columns.Add(m.AssetNames[i], typeof(Double));
					d.Caption = m.AssetDisplayNames[i];
				}

				if (!factorAnalysisDetail.Columns.Contains(m.AssetNames[i]))
				{
					DataColumn d = factorAnalysisDetail.Columns.Add(m.AssetNames[i], typeof(Double));
					d.Caption = m.AssetDisplayNames[i];
				}
			}
			factorAnalysis.EndLoadData();
			factorAnalysisDetail.EndLoadData();
		}
		#endregion

		#region Messaging
		/// <summary>
		/// Only writes the scenario variable. The reply arrives through the element id passed in.
		/// </summary>
		public void SetSelectedPortfolioID(Int32 value, TGUIElementID id)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: FactorAnalysisViewController.SetSelectedPortfolioID(this = {{{0}}}, {1}, {{{2}}})", this, value, id);

			SetScenarioVariable(TScenarioParameterID.FactorAnalysisPortfolioID, id, value, TScenarioID.Default);
		}

		/// <summary>
		/// The string is a list box caption from Utility.RegressionTypeToString. If it does not
		/// parse, nothing is sent.
		/// </summary>
		public void SetRegressionType(string value, TGUIElementID callback)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: FactorAnalysisViewController.SetRegressionType(this = {{{0}}}, \"{1}\", {{{2}}})", this, value, callback);

			TRegressionType regressionType;
			if (Utility.StringToRegressionType(value, out regressionType))
			{
				SetScenarioVariable(TScenarioParameterID.FactorAnalysisRegressionType, callback, typeof(TRegressionType), (Int32)regressionType, TScenarioID.Default);
			}
		}
		/// <summary>
		/// Same pattern as SetRegressionType, for the analysis type captions from
		/// InitializeFactorAnalysisTypeListBox.
		/// </summary>
		public void SetFactorAnalysisType(string value, TGUIElementID callback)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: FactorAnalysisViewController.SetFactorAnalysisType(this = {{{0}}}, \"{1}\", {{{2}}})", this, value, callback);

			TFactorAnalysisType factorAnalysisType;
			if (Utility.StringToFactorAnalysisType(value, out factorAnalysisType))
			{
				SetScenarioVariable(TScenarioParameterID.FactorAnalysisType, callback, typeof(TFactorAnalysisType), (Int32)factorAnalysisType, TScenarioID.Default);
			}
		}

		/// <summary>
		/// The values are "factorID^^source" strings, the format SelectAllRiskFactors builds.
		/// </summary>
		public void SetSelectedRiskFactors(CollectionData<LongKey, StringData> value, TGUIElementID callback)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: FactorAnalysisViewController.SetSelectedRiskFactors(this = {{{0}}}, {{{1}}}, {{{2}}})", this, value, callback);

			SetScenarioVariable(TScenarioParameterID.FactorAnalysisSourceFactors, callback, value, TScenarioID.Default);
		}
		#endregion

		#region Data Request

		/// <summary>
		/// Asks for the time series list of type "Factor". The reply is routed back by CallbackID.
		/// </summary>
		protected void GetRiskFactorTimeSeriesList(TGUIElementID callback)
		{
			TimeSeriesMessage message = new TimeSeriesMessage();
			message.Action = TMessageAction.Get;
			message.AddData(TMessageData.Type, "Factor");
			message.CallbackID = callback;
			HandleMessage(message);
		}

		/// <summary>
		/// Sends one GetPortfolioAttribute request per statistic, nine in all. Each reply comes
		/// back separately under the same callback.
		/// </summary>
		protected void GetFactorAnalysisPortfolioAttributes(Int32 portfolioID, TRegressionType regressionType, TGUIElementID callback)
		{
			foreach (TPortfolioAttributeType portfolioAttribute in m_factorAnalysisPortfolioAttributes[regressionType])
			{
				GetPortfolioAttribute(portfolioAttribute, callback, portfolioID, TScenarioID.Default);
			}
		}

		protected void GetFactorAnalysisAssetAttributes(String assetID, TRegressionType regressionType, TGUIElementID callback)
		{
			foreach (TAssetAttributeType assetAttribute in m_factorAnalysisAssetAttributes[regressionType])
			{
				GetAssetAttribute(assetID, assetAttribute, callback);
			}
		}

		/// <summary>
		/// Writes one reply into the tables. itemID names the portfolio or asset column and must
		/// already exist, or the DataRow indexer throws ArgumentException. There are three paths: a
		/// keyed collection into detail rows, a single DoubleData into one master row, and a keyed
		/// collection into one master row per factor. Any other data type throws
		/// InvalidCastException at the cast.
		/// </summary>
		protected void WriteAttributeToFactorAnalysisTable(String regressionType, String analysisType, String attributeName, Boolean inDetailTable, Int32 displayOrder, String itemID, BelteTroTypes.ObjectModelData data)
		{
			FactorAnalysisDataSet.FactorAnalysisDataTable factorAnalysis = this.FactorAnalysisDataSet.FactorAnalysis;
			FactorAnalysisDataSet.FactorAnalysisDetailDataTable factorAnalysisDetail = this.FactorAnalysisDataSet.FactorAnalysisDetail;

			if (inDetailTable)
			{
				CollectionData<StringKey, DoubleData> dictionary = (CollectionData<StringKey, DoubleData>)data;

				foreach (KeyValuePair<StringKey, DoubleData> pair in dictionary.Dictionary)
				{
					// Splits keys such as "F1^^Asset" into {"F1", "Asset"}: [0] is the factor
					// model ID and [1] the source. A key without "^^" yields one part, and
					// strings[1] then throws IndexOutOfRangeException.
					string[] strings = pair.Key.m_Value.Split(new[] { "^^" }, StringSplitOptions.None);
					// Detail rows always use FromRiskFactor as their analysis type; the
					// analysisType argument is not used on this path.
					TFactorAnalysisType factorAnalysisType = TFactorAnalysisType.FromRiskFactor;
					FactorAnalysisDataSet.FactorAnalysisDetailRow factorAnalysisDetailRow =
						factorAnalysisDetail.FindByDetailTypeAnalysisTypeRegressionTypeSourceFactorModelID(attributeName, factorAnalysisType.ToString(), regressionType, strings[1], strings[0]);

					if (factorAnalysisDetailRow == null)
					{
						factorAnalysisDetailRow = factorAnalysisDetail.AddFactorAnalysisDetailRow(strings[0], strings[1], regressionType, factorAnalysisType.ToString(), displayOrder, attributeName);
					}

					factorAnalysisDetailRow[itemID] = pair.Value.Value.Value;
					// Numbering continues from the caller's displayOrder, so detail rows get
					// consecutive orders in dictionary enumeration order, and rows that already
					// exist are renumbered too. For example, with displayOrder 5 and three keys,
					// the rows get 5, 6 and 7.
					factorAnalysisDetailRow.DisplayOrder = displayOrder++;
				}
			}
			else
			{
				if (data is DoubleData)
				{
					DoubleData d = (DoubleData)data;

					// A single value is stored with attributeName as both the model ID and the
					// display name, under the Asset source string.
					String source = TTimeSeriesSource.Asset.ToString();
					FactorAnalysisDataSet.FactorAnalysisRow factorAnalysisRow =
					factorAnalysis.FindByFactorModelIDSourceRegressionTypeAnalysisType(attributeName, source, regressionType, analysisType);

					if (factorAnalysisRow == null)
					{
						// A row that already exists keeps its original DisplayOrder, unlike the
						// collection paths, which renumber.
						factorAnalysisRow = factorAnalysis.AddFactorAnalysisRow(attributeName, attributeName, source, regressionType, analysisType, displayOrder);
					}

					factorAnalysisRow[itemID] = d.Value.Value;
				}
				else
				{
					CollectionData<StringKey, DoubleData> dictionary = (CollectionData<StringKey, DoubleData>)data;
					// The caller's displayOrder is ignored here, so factor rows are numbered from
					// 0 in dictionary enumeration order.
					displayOrder = 0;
					foreach (KeyValuePair<StringKey, DoubleData> pair in dictionary.Dictionary)
					{
						string[] strings = pair.Key.m_Value.Split(new[] { "^^" }, StringSplitOptions.None);

						FactorAnalysisDataSet.FactorAnalysisRow factorAnalysisRow =
							factorAnalysis.FindByFactorModelIDSourceRegressionTypeAnalysisType(strings[0], strings[1], regressionType, analysisType);

						if (factorAnalysisRow == null)
						{
							string displayName = strings[0];
							// Uses the factor's display name from RiskFactors when a row matches
							// both ID and source, and falls back to the raw factor ID otherwise.
							FactorAnalysisDataSet.RiskFactorsRow riskFactorsRow = FactorAnalysisDataSet.RiskFactors.FindByFactorIDSource(strings[0], strings[1]);
							if (riskFactorsRow != null)
							{
								displayName = riskFactorsRow.FactorDisplayName;
							}
							factorAnalysisRow = factorAnalysis.AddFactorAnalysisRow(strings[0], displayName, strings[1], regressionType, analysisType, displayOrder);
						}

						factorAnalysisRow[itemID] = pair.Value.Value.Value;
						factorAnalysisRow.DisplayOrder = displayOrder++;
					}
				}
			}
		}
		#endregion

		#region DataGrid Formatting
		/// <summary>
		/// Binds the master and detail tables to one grid and returns the detail pattern view. The
		/// master and detail views are linked in both directions through Tag, and
		/// OnMasterGridViewColumnWidthChanged relies on that link.
		/// </summary>
		protected GridView InitializeMasterDetailMode(DevExpress.XtraGrid.GridControl grid)
		{
			GridView masterView = grid.MainView as GridView;
			DataColumn[] parentColumns = new DataColumn[] 
			{
				FactorAnalysisDataSet.FactorAnalysis.FactorModelIDColumn,
				FactorAnalysisDataSet.FactorAnalysis.SourceColumn,
				FactorAnalysisDataSet.FactorAnalysis.RegressionTypeColumn,
				FactorAnalysisDataSet.FactorAnalysis.AnalysisTypeColumn
			};
			DataColumn[] childColumns = new DataColumn[]
			{
				FactorAnalysisDataSet.FactorAnalysisDetail.FactorModelIDColumn,
				FactorAnalysisDataSet.FactorAnalysisDetail.SourceColumn,
				FactorAnalysisDataSet.FactorAnalysisDetail.RegressionTypeColumn,
				FactorAnalysisDataSet.FactorAnalysisDetail.AnalysisTypeColumn
			};
			// The relation is created only once per dataset, so the method can run again. It links
			// rows that agree on all four key columns.
			if (!FactorAnalysisDataSet.Relations.Contains("Detail"))
			{
				FactorAnalysisDataSet.Relations.Add("Detail", parentColumns, childColumns);
			}

			// Create and initialize the detail grid's view
			GridView detailView = new GridView(grid);
			grid.LevelTree.Nodes.Clear();
			// The level name must equal the relation name for the grid to show detailView under
			// each master row.
			grid.LevelTree.Nodes.Add("Detail", detailView);

			detailView.Tag = masterView;
			masterView.Tag = detailView;

			// Set the source (multi-level data source handled by the Relations instance parented to our FactorAnalysis table)
			grid.DataSource = this.FactorAnalysisDataSet.FactorAnalysis;

			// Compel the GridControl to synchronously create all the views before we tweak them
			grid.ForceInitialize();

			// Master cells use percent display mode.
			WFFormattingHelper.FormatGridView(masterView, Session.Preferences, TDisplayMode.Percent, new List<string> { this.FactorAnalysisDataSet.FactorAnalysis.FactorDisplayNameColumn.ColumnName }, true, false, 120);
			masterView.OptionsDetail.ShowDetailTabs = false;

			masterView.SortInfo.Clear();
			// Sorting on DisplayOrder shows rows in the order WriteAttributeToFactorAnalysisTable
			// numbered them.
			masterView.SortInfo.Add(new GridColumnSortInfo(masterView.Columns[this.FactorAnalysisDataSet.FactorAnalysis.DisplayOrderColumn.ColumnName], DevExpress.Data.ColumnSortOrder.Ascending));

			// The key columns are only hidden, not removed, because the relation needs them in the
			// data.
			WFFormattingHelper.HideGridColumn(masterView, this.FactorAnalysisDataSet.FactorAnalysis.FactorModelIDColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(masterView, this.FactorAnalysisDataSet.FactorAnalysis.SourceColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(masterView, this.FactorAnalysisDataSet.FactorAnalysis.DisplayOrderColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(masterView, this.FactorAnalysisDataSet.FactorAnalysis.AnalysisTypeColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(masterView, this.FactorAnalysisDataSet.FactorAnalysis.RegressionTypeColumn.ColumnName);

			masterView.Columns[this.FactorAnalysisDataSet.FactorAnalysis.FactorDisplayNameColumn.ColumnName].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			masterView.Columns[this.FactorAnalysisDataSet.FactorAnalysis.FactorDisplayNameColumn.ColumnName].Caption = "Factors";

			// Every call adds another subscription to these events.
			masterView.LeftCoordChanged += new EventHandler(OnMasterGridViewLeftCoordChanged);
			masterView.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(OnMasterGridViewColumnWidthChanged);
			masterView.MasterRowExpanded += new CustomMasterRowEventHandler(OnMasterGridViewMasterRowExpanded);

			// Creates the pattern view's columns from the detail table, so the lines below can
			// index them by name.
			detailView.PopulateColumns(this.FactorAnalysisDataSet.FactorAnalysisDetail);
			WFFormattingHelper.FormatGridView(detailView, Session.Preferences, TDisplayMode.Percent, new List<string> { this.FactorAnalysisDataSet.FactorAnalysisDetail.FactorModelIDColumn.ColumnName }, true, false, 120);
			detailView.OptionsView.ShowColumnHeaders = false;

			detailView.SortInfo.Clear();
			detailView.SortInfo.Add(new GridColumnSortInfo(detailView.Columns[this.FactorAnalysisDataSet.FactorAnalysisDetail.DisplayOrderColumn.ColumnName], DevExpress.Data.ColumnSortOrder.Ascending));

			WFFormattingHelper.HideGridColumn(detailView, this.FactorAnalysisDataSet.FactorAnalysisDetail.FactorModelIDColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(detailView, this.FactorAnalysisDataSet.FactorAnalysisDetail.SourceColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(detailView, this.FactorAnalysisDataSet.FactorAnalysisDetail.DisplayOrderColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(detailView, this.FactorAnalysisDataSet.FactorAnalysisDetail.RegressionTypeColumn.ColumnName);
			WFFormattingHelper.HideGridColumn(detailView, this.FactorAnalysisDataSet.FactorAnalysisDetail.AnalysisTypeColumn.ColumnName);

			detailView.Columns[this.FactorAnalysisDataSet.FactorAnalysisDetail.DetailTypeColumn.ColumnName].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			detailView.Columns[this.FactorAnalysisDataSet.FactorAnalysisDetail.DetailTypeColumn.ColumnName].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			// For example, a master name column 150 pixels wide gives a detail label column 129
			// pixels wide.
			detailView.Columns[this.FactorAnalysisDataSet.FactorAnalysisDetail.DetailTypeColumn.ColumnName].Width = masterView.Columns[this.FactorAnalysisDataSet.FactorAnalysis.FactorDisplayNameColumn.ColumnName].Width - 21; // Make the row indicators fill the grid width less hard-coded padding

			detailView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never; // This enables the master gridsplitcontainer sync to hide the detail column and make any of the holes in the grid visible in the master (we call if "scrolling"... but that does not quite represent how it works)

			return detailView;
		}

		/// <summary>
		/// Copies the master's horizontal scroll offset to the newly opened detail view. Relation
		/// index 0 is used because the grid has only the one "Detail" relation.
		/// </summary>
		void OnMasterGridViewMasterRowExpanded(object sender, CustomMasterRowEventArgs e)
		{
			GridView masterView = (GridView)sender;
			GridView detailView = (GridView)masterView.GetDetailView(e.RowHandle, 0);

			if (detailView != null)
			{
				detailView.LeftCoord = masterView.LeftCoord; // This keeps the left-Most columns visible and in-sync between the master and detail grids
			}
		}

		/// <summary>
		/// Mirrors a master column resize onto the detail pattern view found through Tag. This
		/// works because both tables carry the same key and item column names.
		/// </summary>
		void OnMasterGridViewColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
		{
			GridView masterView = (GridView)sender;
			GridView detailView = (GridView)masterView.Tag;

			if (e.Column.FieldName == this.FactorAnalysisDataSet.FactorAnalysis.FactorDisplayNameColumn.ColumnName)
			{
				// Keeps the same 21-pixel offset used in InitializeMasterDetailMode, so a
				// 200-pixel name column gives a 179-pixel label column.
				detailView.Columns[this.FactorAnalysisDataSet.FactorAnalysisDetail.DetailTypeColumn.ColumnName].Width = e.Column.Width - 21; // less padding for the expansion indicator column
			}
			else
			{
				detailView.Columns[e.Column.FieldName].Width = e.Column.Width;
			}
		}

		/// <summary>
		/// On horizontal scroll of the master, the helper realigns the detail rows.
		/// </summary>
		private void OnMasterGridViewLeftCoordChanged(object sender, EventArgs e)
		{
			WFFormattingHelper.AlignDetailRowPosition(sender as GridView);
		}

		/// <summary>
		/// Hides a column only when its field name parses as an integer that matches a row in
		/// PortfoliosList. For example, "42" is hidden if portfolio 42 is listed, while asset-name
		/// and key columns fail the parse and stay visible.
		/// </summary>
		protected void HidePortfolioColumns(GridView gridView)
		{
			int portfolioID;
			foreach (GridColumn column in gridView.Columns)
			{
				if (int.TryParse(column.FieldName, out portfolioID) && PortfoliosDataSet.PortfoliosList.FindByPortfolioID(portfolioID) != null)
				{
					column.Visible = false;
				}
			}
		}

		/// <summary>
		/// Hides any column whose field name matches an asset ID in SelectedAssetsList. The
		/// matching names are those created by InitializeFactorAnalysisDataTablesForAssets.
		/// </summary>
		protected void HideAssetColumns(GridView gridView)
		{
			foreach (GridColumn column in gridView.Columns)
			{
				if (this.PortfoliosDataSet.SelectedAssetsList.FindByAssetID(column.FieldName) != null)
				{
					column.Visible = false;
				}
			}
		}
		#endregion

		#region Local Commands
		/// <summary>
		/// Builds keys 0 to n-1 holding "FactorID^^Source", the same format that the split in
		/// WriteAttributeToFactorAnalysisTable expects. An empty RiskFactors table sends an empty
		/// selection.
		/// </summary>
		public void SelectAllRiskFactors(TGUIElementID callback)
		{
			CollectionData<LongKey, StringData> value = new CollectionData<LongKey, StringData>();
			Int32 i = 0;
			foreach (FactorAnalysisDataSet.RiskFactorsRow row in this.FactorAnalysisDataSet.RiskFactors.Rows)
			{
				value.Add(i++, new StringData(row.FactorID + "^^" + row.Source));
			}

			SetSelectedRiskFactors(value, callback);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the field as is, so the value is null until a dataset has been created or
		/// assigned.
		/// </summary>
		public PortfoliosDataSet PortfoliosDataSet
		{
			get
			{
				return m_portfoliosDataSet;
			}
		}

		/// <summary>
		/// Returns the field as is, so the value is null until InitializeDataSetsAndTables or a
		/// derived class sets it.
		/// </summary>
		public FactorAnalysisDataSet FactorAnalysisDataSet
		{
			get
			{
				return m_factorAnalysisDataSet;
			}
		}
		#endregion
	}
}
