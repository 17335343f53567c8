/*
 * Drives a full-scale screen by binding GUI element IDs to scenario parameters or observed
 * portfolio objects in the constructor, each binding with a callback that fills its control when a
 * reply message arrives. RepopulateForm asks the base controller to request those values, and
 * every callback does nothing unless the message reports success. While a callback changes a
 * control it sets the control's Tag to a placeholder object and clears it afterwards. Portfolio
 * data moves through the shared datasets m_portfoliosDataSet, m_optimizationDataSet and
 * m_portfolioAttributesDataSet. Callbacks chain: the weights grid starts the selected-portfolio
 * update, and the attributes grid requests the attribute values that arrive at
 * GetPortfolioAttributeForAttributesGridCallback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid.Rows;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using WPA30Messaging;
using BelteTroTypes;
using WPA30Session;
using static WPA30Session.UserPreferences;
using EvdeNor.Datasets;
using Timer = System.Windows.Forms.Timer;
using static System.String;

namespace EvdeNor
{
	/// <summary>
	/// All registrations happen in the constructor, so every element that RepopulateForm or a
	/// callback initiates must be registered here first.
	/// </summary>
	public class WFFullScaleViewController : FullScaleViewController
	{
		/// <summary>
		/// Each scenario registration pairs a GUI element ID with a scenario parameter, a getter
		/// callback that fills the control, and the shared change handler. UtilityType is bound to
		/// three elements, and the tab page reuses the tab-control callback.
		/// </summary>
		public WFFullScaleViewController(Session session):
			base(session)
		{
			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit,
				TScenarioParameterID.ActiveFrequency,
				GetActiveFrequencyForUtilityPeriodicityComboBoxCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_UtilityType_ListBox,
				TScenarioParameterID.UtilityType,
				GetUtilityTypeForListBoxCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_UtilityType_TabControl,
				TScenarioParameterID.UtilityType,
				GetUtilityTypeForTabControlCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_UtilityType_TabPage,
				TScenarioParameterID.UtilityType,
				GetUtilityTypeForTabControlCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit2,
				TScenarioParameterID.UtilityPeriodicity,
				GetUtilityPeriodicityForComboBoxCallback,
				OnScenarioVariableExternalObjectChange);

			// The element and parameter names differ here. The pairing as written decides which
			// scenario value each spin edit shows, and
			// GetScenarioVariableDoubleForSpinEditCallback chooses the display mode by parameter
			// ID, not by element.
			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_HorizonTotalReturn,
				TScenarioParameterID.gamma1,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_HorizonYield,
				TScenarioParameterID.UtilityCurveX2,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_HorizonYieldChange,
				TScenarioParameterID.UtilityCurveB2,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_TransactionCostBidAsk,
				TScenarioParameterID.UtilityCurveA2,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_TransactionCostCommPerBond,
				TScenarioParameterID.UtilityCurveX1,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_TransactionCostMinComm,
				TScenarioParameterID.UtilityCurveB1,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_TrackingErrorTargetSpreadChange,
				TScenarioParameterID.UtilityCurveA1,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_TrackingErrorMonthsToAverage,
				TScenarioParameterID.UtilityCurveC,
				GetScenarioVariableDoubleForSpinEditCallback,
				OnScenarioVariableExternalObjectChange);

			// This element is bound to the plot-data parameter with the chart callback, so the
			// control it refers to is treated as an NChartControl.
			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_TrackingErrorHorizon,
				TScenarioParameterID.UtilityPlotDataFunction,
				GetUtilityPlotForChartCallback,
				OnScenarioVariableExternalObjectChange);

			// Observer registrations also give a message subject, an action and an observed
			// object. Both portfolio elements pass true as the last argument, while the attributes
			// grid below passes false.
			PopulateCommonObserverDictionary(
				TGUIElementID.WF_FullScale_PortfoliosContext_ListBox,
				TMessageSubject.Portfolio,
				TMessageAction.Get,
				TExternalObserverObject.Portfolios,
				GetPortfoliosForListBoxCallback, 
				OnExternalObserverObjectChange, 
				true);

			PopulateCommonObserverDictionary(
				TGUIElementID.WF_FullScale_PortfoliosContext_GridControl,
				TMessageSubject.Portfolio,
				TMessageAction.Get,
				TExternalObserverObject.Portfolios,
				GetPortfoliosForWeightsGridCallback, 
				OnExternalObserverObjectChange, 
				true);

			// The attributes grid uses its own change handler, which refetches only the attribute
			// types currently displayed.
			PopulateCommonObserverDictionary(
				TGUIElementID.PortfolioAttributes_GridControl,
				TMessageSubject.PortfolioAttribute,
				TMessageAction.Get,
				TExternalObserverObject.PortfolioAttributes,
				GetPortfolioAttributeForAttributesGridCallback, 
				OnDisplayedPortfolioAttributesExternalObjectChange, 
				false);

			// SelectedPortfolioID feeds three elements: the list box, the weights grid and the
			// attributes grid.
			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_SelectedPortfolioID_ListBox,
				TScenarioParameterID.SelectedPortfolioID,
				GetSelectedPortfolioIDForListBoxCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_SelectedPortfolioID_GridControl,
				TScenarioParameterID.SelectedPortfolioID,
				GetSelectedPortfolioIDForWeightsGridCallback,
				OnScenarioVariableExternalObjectChange);

			PopulateCommonScenarioDictionary(
				TGUIElementID.WF_FullScale_SelectedPortfolioID_AttributesGridControl,
				TScenarioParameterID.SelectedPortfolioID,
				GetSelectedPortfolioIDForAttributesGridCallback,
				OnScenarioVariableExternalObjectChange);
		}

		/// <summary>
		/// Scenario-bound elements are started with InitiateScenarioVariableGUIElementAction and
		/// observer-bound ones with InitiateGUIElementAction. The weights-grid selection and the
		/// attributes grid are not started here; they are reached through
		/// GetPortfoliosForWeightsGridCallback and GetSelectedPortfolioIDForAttributesGridCallback.
		/// </summary>
		public void RepopulateForm()
		{
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_UtilityType_ListBox);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_UtilityType_TabControl);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_UtilityType_TabPage);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit2);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_HorizonTotalReturn);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_HorizonYield);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_HorizonYieldChange);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_TransactionCostBidAsk);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_TransactionCostCommPerBond);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_TransactionCostMinComm);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_TrackingErrorTargetSpreadChange);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_TrackingErrorMonthsToAverage);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_TrackingErrorHorizon);
			// Observer elements: the portfolio list and the weights grid reload from the
			// portfolios message.
			InitiateGUIElementAction(TGUIElementID.WF_FullScale_PortfoliosContext_ListBox);
			InitiateGUIElementAction(TGUIElementID.WF_FullScale_PortfoliosContext_GridControl);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_SelectedPortfolioID_ListBox);
			InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_SelectedPortfolioID_AttributesGridControl);
		}




		#region UtilityType
		private void GetUtilityTypeForListBoxCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				var lb = control as ListBoxControl;
				// A non-null Tag marks the list box as being changed by this code until the Tag is
				// reset to null below.
				lb.Tag = new object();
				// Items are added only when the list is empty, one per TUtilityType value, using
				// the same string conversion as the selection below so that SelectedItem can match
				// them.
				if (lb.Items.Count == 0)
				{
					foreach (TUtilityType ut in Enum.GetValues(typeof(TUtilityType)))
					{
						lb.Items.Add(Utility.UtilityTypeToString(ut));
					}
				}

				// Selection works by display string: the enum int from the message is cast to
				// TUtilityType and converted with UtilityTypeToString.
				lb.SelectedItem = Utility.UtilityTypeToString((TUtilityType)m.EnumIntValue);

				WFFormattingHelper.FormatListBox(lb, Session.Preferences, TDisplayMode.Generic);
				lb.Tag = null;
			}
		}

		/// <summary>
		/// Selects the tab whose Text equals the utility type's string. If no page matches, the
		/// current tab stays selected.
		/// </summary>
		private void GetUtilityTypeForTabControlCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				var tc = control as XtraTabControl;
				var ut = (TUtilityType) m.EnumIntValue;
				foreach (XtraTabPage tabPage in tc.TabPages)
				{
					if (tabPage.Text == Utility.UtilityTypeToString(ut))
					{
						tc.SelectedTabPage = tabPage;
					}
				}
			}
		}

		#endregion UtilityType

		#region UtilityPeriodicity

		private void GetActiveFrequencyForUtilityPeriodicityComboBoxCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				var cb = control as ComboBoxEdit;
				// The item list is rebuilt from the frequencies derived from the active frequency,
				// replacing whatever was there.
				var frequencies = InitializeFrequencyListforActiveFrequency((TFrequency)m.EnumIntValue);

				cb.Tag = new object();

				cb.Properties.Items.Clear();

				cb.Properties.Items.AddRange(frequencies);

				cb.Tag = null;
			}
		}

		/// <summary>
		/// If the periodicity from the message is among the combo items it is selected. Otherwise
		/// the first item is selected.
		/// </summary>
		private void GetUtilityPeriodicityForComboBoxCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				var cb = control as ComboBoxEdit;
				var frequency = (TFrequency)m.EnumIntValue;
				if (cb.Properties.Items.Contains(frequency))
				{
					cb.Tag = new object();
					cb.SelectedItem = frequency;
					cb.Tag = null;
				}
				else
				{
					cb.SelectedIndex = 0;
				}

				
			}
		}

		#endregion UtilityPeriodicity		

		#region ScenarioVariableCallback

		/// <summary>
		/// For example, the HorizonYield element (UtilityCurveX2) is shown in Percent mode, while
		/// the TrackingErrorTargetSpreadChange element (UtilityCurveA1) uses Percentage2.
		/// </summary>
		private void GetScenarioVariableDoubleForSpinEditCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				// All these spin edits use Percentage2 except the horizon yield, which uses
				// Percent.
				var mode = TDisplayMode.Percentage2;

				if (m.ParameterID == TScenarioParameterID.UtilityCurveX2)
				{
					mode = TDisplayMode.Percent;
				}
				WFViewController.SpinEditDoubleCallback(control, m, Session.Preferences, mode);
			}
		}

		#endregion ScenarioVariableCallback

		#region Tracking Error Chart
		/// <summary>
		/// Reads a two-row matrix: row 0 holds x values and row 1 holds y values, with one point
		/// per column. A column (0.123456, 0.0123456) becomes the point (0.12, 0.0123). The chart
		/// is expected to have a line series at Charts[0].Series[0].
		/// </summary>
		private void GetUtilityPlotForChartCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				var matrix = (MatrixData)m.GetData(TMessageData.Data);
				var chartControl = control as NChartControl;

				//Clear Chart First
				chartControl.BackgroundStyle.FrameStyle.Visible = false;
				// Legends and old points are removed so that each message redraws the curve from
				// scratch.
				chartControl.Legends.Clear();
				var ch = chartControl.Charts[0];
				var series = ch.Series[0] as NLineSeries;
				// With UseXValues the points are placed by their x values rather than by their
				// index.
				series.UseXValues = true;
				series.ClearDataPoints();

				// GetLength(1) is the column count, so the loop adds one point per column.
				for (var i = 0; i < matrix.Value.GetLength(1); i++)
				{
					series.AddDataPoint(new NDataPoint(System.Math.Round((double)matrix.Value.GetValue(0, i), 2),
						System.Math.Round((double)matrix.Value.GetValue(1, i), 4)));
				}
				ch.Refresh();
				chartControl.Refresh();
			}
		}

		#endregion Tracking Error Chart

		#region PortfoliosContext

		/// <summary>
		/// Rebuilds the portfolio list from the message and then restores the previously selected
		/// index.
		/// </summary>
		private void GetPortfoliosForListBoxCallback(object control, IPortfoliosMessage m)
		{
			if (m.Successful)
			{
				var cb = control as ListBoxControl;
				cb.Tag = new object();
				var selectedIndex = cb.SelectedIndex; //Temporarily store SelectedIndex

				// The shared PortfoliosList table is updated in place, so other callbacks that
				// read m_portfoliosDataSet see the new portfolios.
				var dt = m_portfoliosDataSet.PortfoliosList;

				//Update the datatable structure
				InitializePortfoliosListDataTable(dt, m); //Update the master table
				WFViewController.InitializePortfoliosListbox(control as ListBoxControl, dt, false);
				
				// Tag is set again because the list-box initialisation above may have changed it.
				cb.Tag = new object();
				cb.SelectedIndex = selectedIndex;
				cb.Tag = null;
			}
		}

		/// <summary>
		/// The weights table structure is updated before rows are populated, so the column names
		/// read here must exist before PopulatePortfolioAssetWeightsDataTable fills them.
		/// </summary>
		private void GetPortfoliosForWeightsGridCallback(object control, IPortfoliosMessage m)
		{
			if (m.Successful)
			{
				var dataTable = m_optimizationDataSet.AssetWeightsConstraints;
				var orderColumnName = dataTable.OrderColumn.ColumnName;
				var assetIDColumnName = dataTable.AssetIDColumn.ColumnName;
				var displayNameColumnName = dataTable.DisplayNameColumn.ColumnName;

				//Update the datatable structure
				InitializePortfolioAssetWeightsDataTable(dataTable, m, orderColumnName, assetIDColumnName, displayNameColumnName, false); //Update the master table
				PopulatePortfolioAssetWeightsDataTable(dataTable, m, orderColumnName, assetIDColumnName, displayNameColumnName, true); //Populate the master table

				var gc = control as GridControl;
				var gv = gc.MainView as GridView;
				gc.BeginUpdate();
				// Binds to the whole DataSet and selects the table through DataMember, using the
				// table name that DataTable.ToString yields.
				gc.DataSource = dataTable.DataSet;
				gc.DataMember = dataTable.ToString();
				gc.EndUpdate();
				gc.RefreshDataSource();

				// Negative weights are highlighted only after the grid is rebound.
				WFFormattingHelper.HighlightNegativeWeightForColumn(gv, dataTable.WeightColumn.ColumnName);

				// Trigger calculate portfolio attributes when weights change
				InitiateScenarioVariableGUIElementAction(TGUIElementID.WF_FullScale_SelectedPortfolioID_GridControl);
			}
		}

		#endregion PortfoliosContext

		#region Selected PortfoliosID

		private void GetSelectedPortfolioIDForListBoxCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				// Delegates the list-box selection to the shared WFViewController helper, passing
				// this controller and the shared portfolio list.
				WFViewController.SelectedPortfolioListboxCallback(
					control as ListBoxControl,
					m,
					m_portfoliosDataSet.PortfoliosList,
					this);
			}
		}

		/// <summary>
		/// Hides every column, shows the display name, and formats the view in Percent mode. The
		/// weight column is shown only when the message carries a portfolio ID.
		/// </summary>
		private void GetSelectedPortfolioIDForWeightsGridCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				var dataTable = m_optimizationDataSet.AssetWeightsConstraints;
				var gc = control as GridControl;
				var gv = gc.MainView as GridView;

				WFFormattingHelper.HideAllGridColumns(gv);

				WFFormattingHelper.ShowGridColumn(gv, dataTable.DisplayNameColumn.ColumnName);

				WFFormattingHelper.FormatGridView(
					gv,
					m_Session.Preferences,
					TDisplayMode.Percent,
					new List<string> { dataTable.DisplayNameColumn.ColumnName },
					true,
					false,
					120);

				// With a null ID only the asset names remain visible.
				if (m.IntValue != null)
				{
					// The Weight column's caption becomes the portfolio's display name, looked up
					// in the shared portfolio list.
					WFFormattingHelper.ShowGridColumn(gv, dataTable.WeightColumn.ColumnName, GetPortfolioDisplayName(m.IntValue.Value, m_portfoliosDataSet.PortfoliosList));

					//Map the displayed column to the selected column
					WFViewController.CopyDataColumn(dataTable, m.IntValue.Value.ToString(), dataTable.WeightColumn.ColumnName);
				}

				gc.RefreshDataSource();
			}
		}

		/// <summary>
		/// Binds the grid to the attributes display table, shows only the Attribute column, and,
		/// when a portfolio ID is present, shows the Value column and requests that portfolio's
		/// attributes.
		/// </summary>
		private void GetSelectedPortfolioIDForAttributesGridCallback(object control, IScenarioVariableMessage m)
		{
			if (m.Successful)
			{
				var gc = control as GridControl;
				var gv = gc.MainView as GridView;

				//Bind the Gridview to the Table
				gc.BeginUpdate();
				gc.DataSource = m_portfolioAttributesDataSet;
				gc.DataMember = m_portfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.ToString();
				gc.EndUpdate();
				gc.Refresh();

				WFFormattingHelper.HideAllGridColumns(gv);
				WFFormattingHelper.ShowGridColumn(gv, m_portfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.DisplayNameColumn.ColumnName,
					"Attribute");
				WFFormattingHelper.FormatGridView(
					gv,
					m_Session.Preferences,
					TDisplayMode.Percent,
					new List<string> { m_portfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.DisplayNameColumn.ColumnName },
					true,
					false,
					120);


				if (m.IntValue != null)
				{
					//Show/Hide the Value Column
					WFFormattingHelper.ShowGridColumn(gv, m_portfolioAttributesDataSet.SelectedPortfolioAttributesDisplay.ValueColumn.ColumnName, GetPortfolioDisplayName(m.IntValue.Value, m_portfoliosDataSet.PortfoliosList));
					// The requested values arrive at
					// GetPortfolioAttributeForAttributesGridCallback, which writes them into this
					// table.
					GetDisplayedPortfolioAttributes(m.IntValue.Value, TGUIElementID.PortfolioAttributes_GridControl);
				}
			}
		}
		#endregion Selected PortfoliosID

		#region AttributesGrid

		/// <summary>
		/// Puts one attribute value into the display table, keyed by the attribute type's int and
		/// an empty legend, and adds the row if it is missing.
		/// </summary>
		private void GetPortfolioAttributeForAttributesGridCallback(object control, IPortfolioAttributeMessage m)
		{
			if (m.Successful)
			{
				var dataTable = m_portfolioAttributesDataSet.SelectedPortfolioAttributesDisplay;
				var gc = control as GridControl;
				var gv = gc.MainView as GridView;

				var iRow = dataTable.FindByAttributeLegend((int)m.AttributeType, Empty);

				// BeginLoadData suspends notifications, index maintenance and constraints until
				// EndLoadData, so row creation and the value update are applied together.
				dataTable.BeginLoadData();

				// A new row starts with an empty Value, so the attribute appears even if the
				// message has no number.
				if (iRow == null)
				{
					// Create a new row in the dataset if it doesn't exist
					iRow = dataTable.NewSelectedPortfolioAttributesDisplayRow();
					iRow.Attribute = (int)m.AttributeType;
					iRow.Legend = Empty;
					iRow.DisplayName = Utility.PortfolioAttributeTypeToString(m.AttributeType);
					iRow.Value = Empty;
					dataTable.Rows.Add(iRow);
				}

				// When DoubleValue is null an existing row keeps its previous Value.
				if (m.DoubleValue != null)
				{
					switch (m.AttributeType)
					{
						case TPortfolioAttributeType.Blank:
						case TPortfolioAttributeType.YieldDispersion:
							// These two types use at least four decimals. A preference of 2 gives
							// "N4", and a preference of 6 gives "N6".
							var precision = (int) Session.Preferences.GetAppearancePreference(TAppearancePreferences.DecimalPlaces);
							iRow.Value = m.DoubleValue.Value.ToString(string.Format("N{0}", precision > 4 ? precision : 4));
							break;
						default:
							// Other types use the format string for the display mode mapped from
							// the attribute type.
							iRow.Value = m.DoubleValue.Value.ToString(WFFormattingHelper.GetFormatString(Session.Preferences, 
								Utility.PortfolioAttributeTypeToDisplayMode(m.AttributeType)));
							break;
					}
				}
				
				dataTable.EndLoadData();	
			}
		}

		/// <summary>
		/// Ignores changes to attribute types not in m_displayedPortfolioAttributes. Displayed ones
		/// are refetched for the message's portfolio and callback ID with the default scenario.
		/// </summary>
		private void OnDisplayedPortfolioAttributesExternalObjectChange(object control, OnPortfolioAttributesExternalObjectChangeMessage m)
		{
			if (m_displayedPortfolioAttributes.Contains(m.AttributeType))
			{
				GetPortfolioAttribute(m.AttributeType, m.CallbackID, m.PortfolioID, TScenarioID.Default);
			}

		}

		#endregion AttributesGrid
	}
}
