using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WPA30FormStatus;
using BelteTroTypes;
using EvdeNor;

namespace ElbeDex
{
	public partial class FormExposureToLoss : XtraUserControl, ISubForm
	{
        #region Fields

        /// <summary>
        /// The main form that hosts this control; its session is used to build the controller.
        /// </summary>
        private FormMain m_MainForm;
        private WFExposureToLossViewController m_ViewController;
        private GUIClientHelper m_GUIClientHelper;

        #endregion


        #region Static Methods

        /// <summary>
        /// Factory that builds the form for the given main form.
        /// </summary>
        public static FormExposureToLoss Create(FormMain mainForm)
        {
            return new FormExposureToLoss(mainForm);
        }
        #endregion


        #region Public Methods and Operators

        public FormExposureToLoss(FormMain mainForm)
        {
	        InitializeComponent();
	        m_MainForm = mainForm;

            // The view controller is built on the main form's session. All parameter changes and
            // registrations below go through it.
            m_ViewController = new WFExposureToLossViewController(mainForm.Session);

	        // The helper shares the same controller, so its context menu actions work on this
	        // form's data.
	        m_GUIClientHelper = new GUIClientHelper(m_ViewController);
	        m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
            // The left navigation panel is passed to the main form first and then removed from
            // this control's own Controls. It is therefore no longer hosted by this control.
            Controls.Remove(m_panel_LeftNavigation);

            // Passes null for the side note panel. The shown code supplies no side note content
            // for this screen.
            m_MainForm.InitializeSideNotePanel(null);

	        ((ExposureToLossViewController)m_ViewController).InitializeExposureToLossAnalysisTypeListbox(m_listBox_ExposureToLossMethods);
            // Registration comes after the risk measure list box has been filled, so the
            // controller receives controls that already hold their items.
            RegisterExternalObserverCallbacks();

	        // Applies the shared panel formatting after all panels are set up.
	        WFFormattingHelper.FormatPanelManager(m_panelManager);
        }


	    /// <summary>
	    /// Refills every registered control from the controller each time the form is shown.
	    /// </summary>
	    public void OnFormStart()
	    {
            m_ViewController.RepopulateForm();
	    }

    	/// <summary>
    	/// Passes the form exit on to the controller.
    	/// </summary>
    	public void OnFormExit()
		{
            m_ViewController.OnFormExit();
		}

        #endregion


        #region Methods

        /// <summary>
        /// Links each control to a TGUIElementID in two ways: RegisterComponent and
        /// RegisterScenarioComponent. One control can appear under several IDs. For example,
        /// m_chart_ExposureToLoss is registered under three IDs and m_grid_ExposureToLoss under
        /// three.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
	        m_ViewController.RegisterComponent(TGUIElementID.guiExposureToLossPortfolioListbox, m_listBox_Portfolios);
	        m_ViewController.RegisterComponent(TGUIElementID.guiExposureToLossPortfolioWeightsGridView, m_grid_PortfolioWeights);
	        m_ViewController.RegisterComponent(TGUIElementID.guiExposureToLossPortfolioETLGridView, m_grid_SelectedExposureToLoss);
	        m_ViewController.RegisterComponent(TGUIElementID.guiExposureToLossPortfoliosETLGridView, m_grid_ExposureToLoss);
	        // This registers the all-portfolios grid, not the chart, under the ...GridChart ID.
	        // Any change to this ID needs to be made together with the controller.
	        m_ViewController.RegisterComponent(TGUIElementID.guiExposureToLossPortfoliosETLGridChart, m_grid_ExposureToLoss);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossSelectedPortfolioETLGridChart, m_chart_ExposureToLoss);
            m_ViewController.RegisterComponent(TGUIElementID.guiExposureToLossPortfolioETLChart, m_chart_ExposureToLoss);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossSelectedPortfolioETLChart, m_chart_ExposureToLoss);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossMethodListbox, m_listBox_ExposureToLossMethods);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossParameterFrame, m_tabControl_parameters);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossSelectedPortfolioETLGridView, m_grid_SelectedExposureToLoss);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPortfolioValue, m_spinEdit_PortfolioValue);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossVaRInvestmentHorizon, m_spinEdit_HorizonVaR);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPoLInvestmentHorizon, m_spinEdit_HorizonPoL);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPoGInvestmentHorizon, m_spinEdit_HorizonPoG);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossVaRThreshold, m_spinEdit_VaRThreshold);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPoLAbsoluteThreshold, m_spinEdit_AbsoluteLossThreshold);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPoLRelativeThreshold, m_spinEdit_RelativeLossThreshold);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPoGAbsoluteThreshold, m_spinEdit_AbsoluteGainThreshold);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPoGRelativeThreshold, m_spinEdit_RelativeGainThreshold);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPortfolioSelectListbox, m_listBox_Portfolios);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPortfolioETLGridViewRow, m_grid_SelectedExposureToLoss);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPortfolioWeightsGridViewRow, m_grid_PortfolioWeights);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPortfoliosETLGridColumn, m_grid_ExposureToLoss);
	        m_ViewController.RegisterScenarioComponent(TGUIElementID.guiExposureToLossPortfolioSelectPanel, m_panel_SelectedPortfolio);
        }

        #endregion

        #region  Event Handlers

        private void m_grid_ExposureToLoss_OnProcessGridKey(object sender, KeyEventArgs e)
        {
            // This is wired to the selected-portfolio grid, so the sender is a GridControl. The
            // key is forwarded with that grid's main view.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView, e);
        }

        /// <summary>
        /// Handle the event fired when the VaR investment horizon is changed.
        /// </summary>
        private void m_spinEdit_HorizonVaR_OnEditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (((SpinEdit)sender).Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetInvestmentHorizon(Convert.ToDouble((((SpinEdit)sender).Value)), TGUIElementID.guiExposureToLossVaRInvestmentHorizon);
            }
        }
        
        /// <summary>
        /// Handle the event fired when the PoL investment horizon is changed.
        /// </summary>
        private void m_spinEdit_HorizonPoL_EditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (((SpinEdit)sender).Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetInvestmentHorizon(Convert.ToDouble(((SpinEdit)sender).Value), TGUIElementID.guiExposureToLossPoLInvestmentHorizon);
            }
        }

        /// <summary>
        /// Handle the event fired when the VaR confidence level is changed.
        /// </summary>
        private void m_spinEdit_VaRThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (m_spinEdit_VaRThreshold.Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetValueAtRiskThreshold((double)m_spinEdit_VaRThreshold.Value, TGUIElementID.guiExposureToLossVaRThreshold);
            }
        }

        /// <summary>
        /// Handle the event fired when the portfolio value is changed.
        /// </summary>
        private void m_spinEdit_PortfolioValue_OnEditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (m_spinEdit_PortfolioValue.Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetPortfolioValue((double)m_spinEdit_PortfolioValue.Value, TGUIElementID.guiExposureToLossPortfolioValue);
            }
        }

        /// <summary>
        /// Handle the event fired when the PoL absolute threshold is changed.
        /// </summary>
        private void m_spinEdit_AbsoluteLossThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
           // Only proceed if this is not an artificial event.
            if (m_spinEdit_AbsoluteLossThreshold.Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetAbsoluteLossThreshold((double)m_spinEdit_AbsoluteLossThreshold.Value, TGUIElementID.guiExposureToLossPoLAbsoluteThreshold);
            }
        }

        /// <summary>
        /// Handle the event fired when the PoL relative threshold is changed.
        /// </summary>
        private void m_spinEdit_RelativeLossThreshold_OnEditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event. A non-null Tag marks a value that
            // is being set programmatically, and such values must not be pushed back to the
            // controller.
            if (m_spinEdit_RelativeLossThreshold.Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetRelativeLossThreshold((double)m_spinEdit_RelativeLossThreshold.Value, TGUIElementID.guiExposureToLossPoLRelativeThreshold);
            }
        }


        /// <summary>
        /// Handle the event fired when the PoG investment horizon is changed.
        /// </summary>
        private void m_spinEdit_HorizonPoG_EditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (((SpinEdit)sender).Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetInvestmentHorizon(Convert.ToDouble(((SpinEdit)sender).Value), TGUIElementID.guiExposureToLossPoGInvestmentHorizon);
            }
        }
        
        /// <summary>
        /// Handle the event fired when the PoG absolute threshold is changed.
        /// </summary>
        private void m_spinEdit_AbsoluteGainThreshold_EditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (((SpinEdit)sender).Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetAbsoluteGainThreshold(Convert.ToDouble(((SpinEdit)sender).Value), TGUIElementID.guiExposureToLossPoGAbsoluteThreshold);
            }
        }
        
        /// <summary>
        /// Handle the event fired when the PoG relative threshold is changed.
        /// </summary>
        private void m_spinEdit_RelativeGainThreshold_EditValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (((SpinEdit)sender).Tag == null)
            {
                // Apply the selected value to the current method.
                ((ExposureToLossViewController)m_ViewController).SetRelativeGainThreshold(Convert.ToDouble(((SpinEdit)sender).Value), TGUIElementID.guiExposureToLossPoGRelativeThreshold);
            }
        }

        /// <summary>
        /// Handle the event fired when the risk measure is changed.
        /// </summary>
        private void m_listBox_ExposureToLossMethods_OnSelectedValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if (((ListBoxControl)sender).Tag == null)
            {
                // If the selected text does not parse into an analysis type, the change is ignored
                // and the controller keeps its current method.
                TExposureToLossAnalysisType methodType;
                // The list box holds the analysis types as display strings, so the type is
                // recovered by parsing the selected item's text.
                string toLossAnalysisTypeAsString = ((ListBoxControl)sender).SelectedItem.ToString();
                if (Utility.StringToExposureToLossAnalysisType(toLossAnalysisTypeAsString, out methodType))
                {
                    // Apply the selected value to the current method.
                    ((ExposureToLossViewController)m_ViewController).SetExposureToLossAnalysisType(methodType, TGUIElementID.guiExposureToLossMethodListbox);
                }
            }
        }

        /// <summary>
        /// Handles the event fired when the a different portfolio is selected.
        /// </summary>
        private void m_listBox_Portfolios_OnSelectedValueChanged(object sender, EventArgs e)
        {
            // Only proceed if this is not an artificial event.
            if ((((Control)sender).Tag == null))
            {
                // Items are DataRowView rows from a bound table. Any other item type yields null
                // and is skipped.
                DataRowView selectedView = ((ListBoxControl)sender).SelectedValue as DataRowView;
                if (selectedView != null)
                {
                    // An unboxing cast needs the PortfolioID column to hold Int32 values exactly.
                    // A column of another numeric type would throw here.
                    int portfolioID = (int)selectedView.Row["PortfolioID"];
                    ((ExposureToLossViewController)m_ViewController).SetSelectedPortfolioID(portfolioID, TGUIElementID.guiExposureToLossPortfolioListbox);
                }
            }
        }

		/// <summary>
		/// Surface options to Delete/Copy from a grid view.
		/// </summary>
		private void DoOnGridMouseClick(object sender, MouseEventArgs e)
		{
			// If it's a right-click, then show the context menu
			if (e.Button.Equals(MouseButtons.Right))
			{
                // This handler is shared by the weights grid, the selected-portfolio grid and the
                // all-portfolios grid. The menu is built for whichever grid raised the click.
                GridControl gridControl = sender as GridControl;
                
                // Create the popup menu Delete/Copy from a grid.
			    DevExpress.XtraBars.PopupMenu contextMenuForGridView = new DevExpress.XtraBars.PopupMenu(m_barManager);
			    // The 0 is passed as the first position index for the added menu item. A new
			    // PopupMenu is created on each right-click.
			    m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, contextMenuForGridView, 0, gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView);

			    // Show the popup menu.
			    contextMenuForGridView.ShowPopup(gridControl.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// Surface options to Save/Copy from a chart.
		/// </summary>
		private void DoOnChartMouseClick(object sender, MouseEventArgs e)
		{
			// If it's a right-click, then show the context menu
			if (e.Button.Equals(MouseButtons.Right))
			{
				// This is wired only to m_chart_ExposureToLoss, so the sender is the chart.
				ChartControl chartControl = sender as ChartControl;

				// Create the popup menu for a chart to allow for Save/Copy.
				DevExpress.XtraBars.PopupMenu contextMenuForChart = new DevExpress.XtraBars.PopupMenu(m_barManager);
				// Adds the copy and save entries for the clicked chart, starting at index 0 of the
				// new menu.
				m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_barManager, contextMenuForChart, 0, chartControl);

				// Show the popup menu.
				contextMenuForChart.ShowPopup(chartControl.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// Surface options to Delete a portfolio.
		/// </summary>
		private void m_listBox_Portfolios_MouseClick(object sender, MouseEventArgs e)
		{
			// If it's a right-click, then show the context menu
			if (e.Button.Equals(MouseButtons.Right))
			{
				// Before the menu opens, the item under the cursor is made the selected one.
				// Delete then acts on the item the user right-clicked, not on the previous
				// selection. Changing SelectedIndex also raises the selection-change handler.
				ListBoxControl listBoxControl = sender as ListBoxControl;
                
                // Choose this item.
                listBoxControl.SelectedIndex = listBoxControl.IndexFromPoint(e.Location);

				// Create the popup menu Delete/Copy from a grid.
				DevExpress.XtraBars.PopupMenu contextMenuForListbox = new DevExpress.XtraBars.PopupMenu(m_barManager);
				// Adds the delete-portfolio entry for this list box.
				m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListbox(m_barManager, contextMenuForListbox, 0, listBoxControl);

				// Show the popup menu.
				contextMenuForListbox.ShowPopup(listBoxControl.PointToScreen(e.Location));
			}
		}

        /// <summary>
        /// Tells the controller whether the bottom tab group now shows the All Portfolios tab. It
        /// runs on every tab switch, so the flag always matches the visible tab.
        /// </summary>
        private void m_panel_BottomContent_SelectedPanelChanged(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
        {
	        // To deal with the startup case for the FormExposureToLoss.
	        if ((object)m_ViewController == null)
	        {
	            // This handler can run before the constructor assigns m_ViewController, because
	            // the designer sets SelectedPanel on m_panel_BottomContent inside
	            // InitializeComponent. Without this early return, that first change would
	            // dereference a null controller.
	            return;
	        }

            // Only the All Portfolios panel sets the flag. Any other panel in the group, currently
            // the Selected Portfolio group, clears it.
            if (e.Panel.Equals(m_panel_AllPortfolioETL))
            {
                ((ExposureToLossViewController)m_ViewController).AllPortfoliosSelected = true;
            }
            else
            {
                ((ExposureToLossViewController)m_ViewController).AllPortfoliosSelected = false;
            }
        }

        private void OnExposureToLossChartCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // Shortens category labels on the X axis only. The first matching keyword wins, so a
            // value containing both "Absolute" and "Joint" is drawn as "Absolute". Values matching
            // no keyword keep their full text.
            if (e.Item.Axis is AxisX)
            {
                // The direct cast requires X axis values to be strings. A non-string argument
                // would throw here on every label draw.
                string axisValue = (string) e.Item.AxisValue;
                if (axisValue.Contains("Absolute"))
                {
                    e.Item.Text = "Absolute";
                }
                else if (axisValue.Contains("Relative"))
                {
                    e.Item.Text = "Relative";
                }
                else if (axisValue.Contains("Joint"))
                {
                    e.Item.Text = "Joint";
                }
                else if (axisValue.Contains("Single"))
                {
                    e.Item.Text = "Single";
                }
            }
        }

        void OnExposureToLossGridViewClick(object sender, EventArgs e)
        {
            // Click carries no location, so the current cursor position is converted into the
            // grid's client coordinates before hit testing.
            System.Drawing.Point pt = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GridControl.PointToClient(Control.MousePosition);
            // The hit info shows whether the click landed on a column header. Portfolio columns
            // use the portfolio ID as their FieldName, which is why it can be passed to
            // Convert.ToInt32.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(pt);

            // If the user clicks a portfolio column header other than the row name column, select that portfolio.
            if (info.InColumn && (info.Column.FieldName != m_ViewController.ExposureToLossDataSet.PortfoliosExposureToLossDisplay.RowNameColumn.ColumnName))
            {
                ((ExposureToLossViewController)m_ViewController).SetSelectedPortfolioID(Convert.ToInt32(info.Column.FieldName), TGUIElementID.guiExposureToLossPortfolioSelectListbox);
            }
        }
        #endregion
    }
}
