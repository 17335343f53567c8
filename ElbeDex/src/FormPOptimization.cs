/*
 * Presents a portfolio optimization screen as a DevExpress user control, with a portfolio list,
 * optimization-type choices, return, risk and tracking-error range sliders, weight and attribute
 * grids, and a three-pane efficient-frontier chart. The handlers do little work themselves: each
 * turns a user action into a call on a WFPOptimizationViewController built from the main form's
 * session. The controller learns which controls to refresh through the element-ID registrations
 * made in the constructor. Most handlers forward only when the sending control's Tag is null, so a
 * non-null Tag mutes that control's events. The last hot-tracked chart point is shared by the
 * hover handler and the chart context menu, and the Save Optimal Portfolio button and popup pass
 * the target portfolio ID along in their Tag properties.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms; //for MessageBox

using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Nevron.Chart.WinForm;
using Nevron.GraphicsCore;

using BelteTroTypes;
using EvdeNor;
using EvdeNor.Datasets;
using WPA30Licensing;
using Janus.Windows.UI.Dock;

namespace ElbeDex
{
	/// <summary>
	/// Summary description for FormPOptimization.
	/// </summary>
	public class FormPOptimization : DevExpress.XtraEditors.XtraUserControl, ISubForm
	{
		/// <summary>
		/// Every handler checks IsDebugEnabled before logging, so the reflection call that builds
		/// the entry message (GetCurrentMethod) only runs when debug logging is on.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(FormPOptimization));

		/// <summary>
		/// The chart point last reported under the mouse, or null when the mouse is over no point.
		/// The hover handler writes it and OnBeforePopup reads it to decide which context menu to
		/// build.
		/// </summary>
		private DevExpress.XtraCharts.SeriesPoint m_HotTrackedPoint = null;
		private FormMain					m_MainForm;
		/// <summary>
		/// Every user action is forwarded to this controller, and the controller updates the
		/// registered controls; the form keeps no optimization data of its own.
		/// </summary>
		private WFPOptimizationViewController		m_ViewController;
		private GridHitInfo					m_AssetHitInfo;//for new assets in weights grid.
		private bool	m_isHideWeightsConstraints = false;

		/// <summary>
		/// Wraps the same controller so the copy, paste, delete and save menu items it adds act on
		/// the controller's data.
		/// </summary>
		private GUIClientHelper				m_GUIClientHelper;

		/// <summary>
		/// Factory used in place of the public constructor; it only forwards the main form.
		/// </summary>
		public static FormPOptimization Create(FormMain mainForm)
		{
			return new FormPOptimization(mainForm);
		}


		/// <summary>
		/// Setup order matters: InitializeComponent must run first so that every control exists
		/// before the controller initializes the list and sliders and before
		/// RegisterExternalObservers hands the controls to it.
		/// </summary>
		public FormPOptimization(FormMain mainForm)			
		{
		
			InitializeComponent();

			m_MainForm = mainForm;
			// The controller is bound to the main form's session, and the helper below is built
			// around this same instance, so both share one data set.
			m_ViewController = new WFPOptimizationViewController(mainForm.Session);
			m_GUIClientHelper = new GUIClientHelper(m_ViewController);

			// The main form takes over this form's left navigation panel, which holds the
			// portfolio list; no side-note panel is supplied.
			m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
			m_MainForm.InitializeSideNotePanel(null);

			
			// The type list and the three range sliders are set up by the controller, which
			// supplies their items and ranges rather than relying on the designer values.
			m_ViewController.InitializeOptimizationTypeListBox(m_listBox_OptimizationType);
			m_ViewController.InitializeRangeControl(m_rangeTrackBar_MVReturn);
			m_ViewController.InitializeRangeControl(m_rangeTrackBar_MVRisk);
			m_ViewController.InitializeRangeControl(m_rangeTrackBar_TrackingError);
			// The controller reports validation errors through this form's ErrorProvider.
			m_ViewController.ErrorProvider = this.m_OptimizationErrorProvider;
			
			RegisterExternalObservers();


			NColorFillStyle fillStyle = new NColorFillStyle( System.Drawing.Color.Black);
			fillStyle.SetTransparencyPercent( 30 );
		}

		/// <summary>
		/// The selected portfolio is verified before the controller's own exit handling runs; the
		/// two calls stay in this order.
		/// </summary>
		public void OnFormExit()
		{
			m_ViewController.VerifySelectedPortfolioIDCallback();

			m_ViewController.OnFormExit();
		}

		/// <summary>
		/// Runs each time the form is shown, so the controls are refilled from the controller's
		/// current state instead of keeping what they showed last time.
		/// </summary>
		public void OnFormStart()
		{
			m_ViewController.RepopulateForm();
		}

		/// <summary>
		/// Binds GUI element IDs to controls so the controller knows what to refresh when each part
		/// of the state changes. One control may sit under several IDs; the efficient-frontier
		/// chart, for example, is registered for type, selection, results, attributes, clearing and
		/// every axis limit.
		/// </summary>
		private void RegisterExternalObservers()
		{
			//Portfolio List
			m_ViewController.RegisterComponent(TGUIElementID.geePortfolioOptimization, this.m_listBox_Portfolios);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geePortfolioOptimizationSelectedPortfolio, this.m_listBox_Portfolios);

			// The optimization type is bound to the list and to both check boxes as a group,
			// because OnOptimizationTypeChanged derives the type from all three.
			m_ViewController.RegisterScenarioComponent(TGUIElementID.OptimizationType, new object[]{this.m_listBox_OptimizationType, this.m_check_MVTrackingError, this.m_check_MTVariance});

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationReturnFilterPanel, this.m_panel_ReturnFilter);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationRiskFilterLayout, this.m_panel_RiskFilter);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTEFilterLayout, this.m_panel_TrackingErrorFilter);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTE2FilterLayout, this.m_panel_TrackingErrorTwoFilter);

			m_ViewController.RegisterComponent(TGUIElementID.geeOptimizationPortfolioAttributes, this.m_grid_PortfolioAttributes);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationPortfolioAttributesSelectedPortfolio, this.m_grid_PortfolioAttributes);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationConstraintsSelectedPortfolio, this.m_grid_WeightsConstraints);
			m_ViewController.RegisterComponent(TGUIElementID.geeOptimizationConstraints, this.m_grid_WeightsConstraints);
			m_ViewController.RegisterComponent(TGUIElementID.geeOptimizationWeights, this.m_grid_WeightsConstraints);

			m_ViewController.RegisterComponent(TGUIElementID.geeOptimalPortfolioCalculate, this.m_button_Optimize);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geOptimalPortfolioChartOptimizationType, this.m_chart_EfficientFrontier);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geOptimalPortfolioChartSelectedPortfolio, this.m_chart_EfficientFrontier);
			m_ViewController.RegisterComponent(TGUIElementID.geOptimalPortfolioChart, this.m_chart_EfficientFrontier);
			m_ViewController.RegisterComponent(TGUIElementID.geOptimalPortfolioAttributes, this.m_chart_EfficientFrontier);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.OptimalPortfolioCount, this.m_spinEdit_OptimalPortfolioCount);
			// The save action is registered with no control attached.
			m_ViewController.RegisterComponent(TGUIElementID.geePortfolioOptimizationSave, null);
			m_ViewController.RegisterComponent(TGUIElementID.geePortfolioOptimizationClear, this.m_chart_EfficientFrontier);
			
			// Each slider is registered twice, once for its lower end and once for its upper end,
			// matching the two setter calls that its change handler makes.
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationReturnFilterMaxReturn, m_rangeTrackBar_MVReturn);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationReturnFilterMinReturn, m_rangeTrackBar_MVReturn);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationRiskFilterMaxRisk, m_rangeTrackBar_MVRisk);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationRiskFilterMinRisk, m_rangeTrackBar_MVRisk);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTEFilterMaxTE, m_rangeTrackBar_TrackingError);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTEFilterMinTE, m_rangeTrackBar_TrackingError);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTE2FilterMaxTE, m_rangeTrackBar_TrackingErrorTwo);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTE2FilterMinTE, m_rangeTrackBar_TrackingErrorTwo);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationReturnFilterMaxReturnLabel,m_label_ReturnFilterMaximum);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationReturnFilterMinReturnLabel,m_label_ReturnFilterMinimum);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationRiskFilterMaxRiskLabel,m_label_RiskFilterMaximum);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationRiskFilterMinRiskLabel,m_label_RiskFilterMinimum);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTEFilterMaxTELabel,m_label_TEFilterMaximum);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTEFilterMinTELabel,m_label_TEFilterMinimum);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTE2FilterMaxTELabel,m_label_TE2FilterMaximum);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTE2FilterMinTELabel,m_label_TE2FilterMinimum);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMaxReturn,m_chart_EfficientFrontier);//mean-variance 
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMinReturn,m_chart_EfficientFrontier);//mean-variance scatter chart
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMaxRisk,m_chart_EfficientFrontier);//mean-tracking error scatter chart.
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMinRisk,m_chart_EfficientFrontier); //mean-tracking error optimization.
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMaxTE,m_chart_EfficientFrontier);//mean-tracking error two scatter chart.
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMinTE,m_chart_EfficientFrontier);//mean-tracking error two optimization.
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMaxTE2,m_chart_EfficientFrontier);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimalPortfolioChartMinTE2,m_chart_EfficientFrontier);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationReturnFilterMaxTrackbar, m_rangeTrackBar_MVReturn);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationReturnFilterMinTrackbar, m_rangeTrackBar_MVReturn);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationRiskFilterMaxTrackbar, m_rangeTrackBar_MVRisk);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationRiskFilterMinTrackbar, m_rangeTrackBar_MVRisk);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTEFilterMaxTrackbar, m_rangeTrackBar_TrackingError);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTEFilterMinTrackbar, m_rangeTrackBar_TrackingError);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTE2FilterMaxTrackbar, m_rangeTrackBar_TrackingErrorTwo);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationTE2FilterMinTrackbar, m_rangeTrackBar_TrackingErrorTwo);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationStateCalculate,this.m_button_Optimize);

			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationStateCount, m_rangeTrackBar_MVReturn);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationStateTETrackbar, m_rangeTrackBar_MVRisk);
			m_ViewController.RegisterScenarioComponent(TGUIElementID.geeOptimizationStateTE2Trackbar, m_rangeTrackBar_TrackingError);
		}

		/// <summary>
		/// Toggles the attribute and weight grids by double-clicking the side strip. Open grids
		/// take the left area to 400 pixels, which is the designer width and MaximumSize of that
		/// panel group. Collapsed grids leave 25 pixels, just wider than the 22-pixel expand strip.
		/// The arrow in the caption shows which way the next double-click will go.
		/// </summary>
		private void ShowOrHideGridsOnMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_panel_Grids.Closed == true)
			{
				m_panel_Grids.Closed = false;

				m_group_Expand.Text = "Portfolio Attributes ▼";

				this.m_panel_BottomLeft.Width = 400;

				// The early return keeps the collapse steps below from undoing the expand.
				return;
			}

			m_panel_Grids.Closed = true;

			m_group_Expand.Text = "Portfolio Attributes ▲";

			this.m_panel_BottomLeft.Width = 25;

		}

		
		#region GUI EVENT METHODS
		/// <summary>
		/// The action to take when the user changes the portfolio selection on the portfolio list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listBox_Portfolios_OnSelectedValueChanged( object sender, System.EventArgs e )
		{
			// The doubled braces are escapes that print literal braces around each logged
			// argument, for example "{sender}".
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);

			DevExpress.XtraEditors.ListBoxControl sourceListBoxControl = sender as DevExpress.XtraEditors.ListBoxControl;
			// A non-null Tag on the list stops the selection from being forwarded to the
			// controller.
			if (sourceListBoxControl.Tag == null)
			{
				// The bound list yields DataRowView items; with the plain string items set in the
				// designer, both as-casts give null and nothing is sent.
				DataRowView	dataRowView = sourceListBoxControl.SelectedValue as DataRowView;
				if (dataRowView != null)
				{
					PortfoliosDataSet.PortfoliosListRow portfolioRow = dataRowView.Row as PortfoliosDataSet.PortfoliosListRow;
					if (portfolioRow != null)
					{
						int portfolioID = portfolioRow.PortfolioID;

						// The list selection is reported under the portfolio-list element ID,
						// which is separate from the ID used for selections made on the chart.
						this.m_ViewController.SetSelectedPortfolioID(TGUIElementID.geePortfolioOptimizationSelectedPortfolio, portfolioID);
					}
				}
			}
		}

		private void m_spinEdit_OptimalPortfolioCount_OnEditValueChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			// The spin edit allows 1 to 50 in steps of one, so the cast from decimal to int loses
			// nothing in normal use.
			if (m_spinEdit_OptimalPortfolioCount.Tag == null)
				m_ViewController.SetOptimalPortfolioCount(TGUIElementID.OptimalPortfolioCount, (int)this.m_spinEdit_OptimalPortfolioCount.Value);
		}


		private void OnOptimizationTypeListBoxValueChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);

			DevExpress.XtraEditors.ListBoxControl sourceListBoxControl = sender as DevExpress.XtraEditors.ListBoxControl;
			// A non-null Tag on the list stops the type change from being sent.
			if (sourceListBoxControl.Tag == null)
			{
				OnOptimizationTypeChanged();
			}

		}

		private void OnMTVarianceCheckedChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			DevExpress.XtraEditors.CheckEdit sourceCheckEdit = sender as DevExpress.XtraEditors.CheckEdit;
			if (sourceCheckEdit.Tag == null)
			{
				OnOptimizationTypeChanged();
			}
		}
		
		private void OnMVTrackingErrorCheckedChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			DevExpress.XtraEditors.CheckEdit sourceCheckEdit = sender as DevExpress.XtraEditors.CheckEdit;
			if (sourceCheckEdit.Tag == null)
			{
				OnOptimizationTypeChanged();
			}
		}

		/// <summary>
		/// Builds the effective type from the list and the two check boxes. A parsed MeanVariance
		/// becomes MeanVarianceTrackingError when the Tracking Error box is checked. A parsed
		/// MeanTrackingError becomes MeanTrackingErrorTwoBenchmarks when the Variance box is
		/// checked. Any other parsed value passes through unchanged, and if the string does not
		/// parse, nothing is sent.
		/// </summary>
		private void OnOptimizationTypeChanged()
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this);
			TOptimizationType val;
			// SelectedValue is cast to string, which holds for the string items in the type list.
			bool	success  = Utility.StringToOptimizationType((string)this.m_listBox_OptimizationType.SelectedValue, out val);

			if (success)
			{
				switch (val)
				{

					case TOptimizationType.MeanVariance:
						// Checking the box only changes the result when the list is on
						// MeanVariance; under other list values the box has no effect here.
						if (m_check_MVTrackingError.Checked)
							val = TOptimizationType.MeanVarianceTrackingError;
						break;
					case TOptimizationType.MeanTrackingError:
						if (m_check_MTVariance.Checked)
							val = TOptimizationType.MeanTrackingErrorTwoBenchmarks;
						break;
					case TOptimizationType.MeanVarianceTrackingError:
						break;
					case TOptimizationType.MeanTrackingErrorTwoBenchmarks:
						break;
					case TOptimizationType.geIterativeMeanVariance:
						break;
					default:
						break;
				}

				m_ViewController.SetOptimizationType(TGUIElementID.OptimizationType, val);
			}
		}

		/// <summary>
		/// The action to take when the user clicks OPTIMIZE button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_button_Optimize_OnClick(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);

			// A non-null Tag on the button stops Optimize from doing anything.
			if ((sender as DevExpress.XtraEditors.SimpleButton).Tag == null)
			{
				int maxAssets;  //check for licensed asset count before it can start optimization
				// The asset count is the number of rows in the weights-and-constraints table.
				// Optimization runs only when the licence call returns false; when it returns
				// true, maxAssets fills the warning, so a limit of 25 gives "more than 25 assets".
				if (!LicenseManager.IsAssetCountReached(this.m_ViewController.PortfolioOptimizationDataSet.AssetWeightsConstraints.Rows.Count, out maxAssets))
					m_ViewController.CalculateOptimalPortfolio(TGUIElementID.geeOptimalPortfolioCalculate);
				else
				{
					string caption = "Zenrifen Portfolio Advisor";
					// The dialog caption depends on a system preference flag.
					if ((bool)m_ViewController.Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.AlmeRioMode))
						caption = "GALLERA Portfolio Lab";
					MessageBox.Show(String.Format("This license does not permit more than {0} assets to be included during optimization.",maxAssets), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void m_rangeTrackBar_MVRisk_OnEditValueChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			// The type test guards the cast, so events from any other sender are ignored.
			if (sender is RangeTrackBarControl)
			{
				RangeTrackBarControl rangeTrackBar = (RangeTrackBarControl)sender;
				// A non-null Tag on the slider stops the new range from being sent.
				if (rangeTrackBar.Tag == null)
				{
					// The slider holds integer positions that the controller converts to risk
					// values; both ends are sent on every change, the minimum first.
					m_ViewController.SetMinimumRisk(TGUIElementID.geeOptimizationRiskFilterMinRisk, m_ViewController.ConvertRiskRangeIntToDouble(rangeTrackBar.Value.Minimum));
					m_ViewController.SetMaximumRisk(TGUIElementID.geeOptimizationRiskFilterMaxRisk, m_ViewController.ConvertRiskRangeIntToDouble(rangeTrackBar.Value.Maximum));
				}
			}
		}

		private void m_rangeTrackBarTrackingError_OnEditValueChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			if (sender is RangeTrackBarControl)
			{
				RangeTrackBarControl rangeTrackBar = (RangeTrackBarControl)sender;
				if (rangeTrackBar.Tag == null)
				{
					// Same pattern as the risk slider, using the controller's tracking-error
					// conversion for the first benchmark.
					m_ViewController.SetMinimumTrackingError(TGUIElementID.geeOptimizationTEFilterMinTE, m_ViewController.ConvertTrackingErrorRangeIntToDouble(rangeTrackBar.Value.Minimum));
					m_ViewController.SetMaximumTrackingError(TGUIElementID.geeOptimizationTEFilterMaxTE, m_ViewController.ConvertTrackingErrorRangeIntToDouble(rangeTrackBar.Value.Maximum));
				}
			}
		}

		private void m_rangeTrackBar_MVReturn_OnEditValueChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			if (sender is RangeTrackBarControl)
			{
				RangeTrackBarControl rangeTrackBar = (RangeTrackBarControl)sender;
				if (rangeTrackBar.Tag == null)
				{
					// Same pattern, using the return conversion; this handler is attached to the
					// slider's ValueChanged event rather than EditValueChanged.
					m_ViewController.SetMinimumReturn(TGUIElementID.geeOptimizationReturnFilterMinReturn, m_ViewController.ConvertReturnRangeIntToDouble(rangeTrackBar.Value.Minimum));
					m_ViewController.SetMaximumReturn(TGUIElementID.geeOptimizationReturnFilterMaxReturn, m_ViewController.ConvertReturnRangeIntToDouble(rangeTrackBar.Value.Maximum));
				}
			}
		}

		private void m_rangeTrackBar_TrackingErrorTwo_EditValueChanged(object sender, System.EventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			if (sender is RangeTrackBarControl)
			{
				RangeTrackBarControl rangeTrackBar = (RangeTrackBarControl)sender;
				if (rangeTrackBar.Tag == null)
				{
					// Same pattern, using the conversion and setters for the second benchmark's
					// tracking error.
					m_ViewController.SetMinimumTrackingError2(TGUIElementID.geeOptimizationTE2FilterMinTE, m_ViewController.ConvertTrackingErrorTwoRangeIntToDouble(rangeTrackBar.Value.Minimum));
					m_ViewController.SetMaximumTrackingError2(TGUIElementID.geeOptimizationTE2FilterMaxTE, m_ViewController.ConvertTrackingErrorTwoRangeIntToDouble(rangeTrackBar.Value.Maximum));
				}
			}
		}

		private void m_barButton_Copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			// The chart is rendered as PNG into memory and read back as a Bitmap for the
			// clipboard.
			MemoryStream ms = new MemoryStream();
			try 
			{
				m_chart_EfficientFrontier.ExportToImage(ms, ImageFormat.Png);
				// Export leaves the stream at its end, so it is rewound before the Bitmap reads
				// it.
				ms.Seek(0, SeekOrigin.Begin);
				Bitmap bitmap = new Bitmap(ms);
				Clipboard.SetImage(bitmap);
			}
			finally
			{
				// The stream is closed in finally, so it is released even if export or the
				// clipboard call throws.
				ms.Close();
			}
		}

		private void m_grid_WeightsConstraints_ProcessGridKey(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key handling for the weights grid goes to the controller, which receives the grid's
			// main view as a GridView.
			m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);
		}

		private void m_gridView_PortfolioAttributes_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// The grid's built-in menu is suppressed, and a fresh menu holding only a copy item is
			// built on each right-click.
			e.Allow = false;
			GridView view = sender as GridView;
			PopupMenu popupCopyMenu = new PopupMenu(m_BarManager);
			m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_BarManager, popupCopyMenu, 0, view);
			// e.Point is relative to the grid, so it is turned into screen coordinates for
			// ShowPopup.
			popupCopyMenu.ShowPopup(view.GridControl.PointToScreen(e.Point));
		}

		private void m_gridView_WeightsConstraints_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// The built-in menu is always suppressed; a replacement appears only when the click
			// hit a column.
			e.Allow = false;
			if (e.HitInfo.Column != null)
			{
				GridView view = sender as GridView;
				PopupMenu popupCopyPasteMenu = new PopupMenu(m_BarManager);
				// The clicked column is focused so that copy and paste act on it.
				view.FocusedColumn = e.HitInfo.Column;
				// A click on the column header panel focuses row 0, so the operation starts at the
				// first row.
				if (e.HitInfo.InColumnPanel) view.FocusedRowHandle = 0;
				// Columns with an in-place editor accept pasted data and get copy and paste; other
				// columns get copy only.
				if (e.HitInfo.Column.ColumnEdit != null)
				{
					m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_BarManager, popupCopyPasteMenu, 0, view, "Paste Data");
				}
				else
				{
					m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_BarManager, popupCopyPasteMenu, 0, view);
				}
			
				popupCopyPasteMenu.ShowPopup(view.GridControl.PointToScreen(e.Point));
			}
		}
		private void m_listBox_Portfolios_MouseClick(object sender, MouseEventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			// Only the right button opens a menu; left clicks go through normal list selection.
			if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
			{
				// select the item under the mouse pointer
				ListBoxControl listBoxControl = sender as ListBoxControl;
				// If the pointer is below the last item, IndexFromPoint finds no item and
				// SelectedItem may be null, so no menu is shown.
				listBoxControl.SelectedIndex = listBoxControl.IndexFromPoint(e.Location);
				if (listBoxControl.SelectedItem == null)
					return;
				PortfoliosDataSet.PortfoliosListRow selectedRow
					= (PortfoliosDataSet.PortfoliosListRow)((DataRowView)listBoxControl.SelectedItem).Row;

				PopupMenu popupMenuDelete = new PopupMenu(m_BarManager);
				// Portfolios that are not on the efficient frontier get a delete item; frontier
				// portfolios get the shared Save button instead.
				if (selectedRow.EfficientFrontier == false)
					m_GUIClientHelper.AddDeletePortfolioToPopupMenuForListboxWithCallback(m_BarManager, popupMenuDelete, 0, listBoxControl, TGUIElementID.geePortfolioOptimizationClear);
				else
				{
					m_barButton_SaveOptimalPortfolio.Caption = "Save " + selectedRow.PortfolioDisplayName;
					// The save handler reads the portfolio ID back from this Tag, so it must be
					// set before the button can be clicked.
					m_barButton_SaveOptimalPortfolio.Tag = selectedRow.PortfolioID;
					m_barButton_SaveOptimalPortfolio.Visibility = BarItemVisibility.Always;
					popupMenuDelete.AddItem(this.m_barButton_SaveOptimalPortfolio);
				}
				
				popupMenuDelete.ShowPopup(listBoxControl.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// Calls the controller only when the hovered point differs from the cached one, so moving
		/// within one point does not redraw its information.
		/// </summary>
		private void m_chart_EfficientFrontier_ObjectHotTracked(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
		{
			SeriesPoint point = e.AdditionalObject as SeriesPoint;
			if (point != null)
			{
				if (!object.ReferenceEquals(point, m_HotTrackedPoint))
				{
					m_HotTrackedPoint = point;
					m_ViewController.ShowOptimalPortfolioHotTrackInformation(m_chart_EfficientFrontier, point, "hotTrackPortfolio", true, true);
				}
			}
			else
			{
				// Leaving all points hides the information and clears the cache, which also makes
				// the next right-click build the chart copy and save menu.
				m_ViewController.HideOptimalPortfolioHotTrackInformation(m_chart_EfficientFrontier,"hotTrackPortfolio");
				m_HotTrackedPoint = null;
			}
		}

		/// <summary>
		/// Clicking a point selects the portfolio of its efficient-frontier row under the chart's
		/// element ID.
		/// </summary>
		private void m_chart_EfficientFrontier_ObjectSelected(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			SeriesPoint point = e.AdditionalObject as DevExpress.XtraCharts.SeriesPoint;
			if (point != null)
			{
				// Each point's Tag holds the DataRowView it was bound from; points without one are
				// ignored.
				DataRowView dataRowView = point.Tag as DataRowView;
				if (dataRowView != null)
				{
					POptimizationDataSet.EfficientFrontierRow aRow = dataRowView.Row as POptimizationDataSet.EfficientFrontierRow;
					if (aRow != null)
						m_ViewController.SetSelectedPortfolioID(TGUIElementID.geOptimalPortfolioChartSelectedPortfolio, aRow.PortfolioID);
				}
			}
			else
				e.Cancel = true;
		}




		/// <summary>
		/// Shows the popup for saving the optimal portfolio under a new name.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_barButton_SaveOptimalPortfolio_OnItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			Point cursorPosition = Cursor.Position;
			Point frmLoc = m_MainForm.DesktopLocation;
			Size frmSize = m_MainForm.Size;

			// The cast expects the portfolio ID stored in the button's Tag by the list menu or the
			// chart menu.
			int oldId = (int)m_barButton_SaveOptimalPortfolio.Tag;
			string oldName = m_ViewController.GetPortfolioDisplayName(oldId);
			// The ID moves to the popup's Tag, where both save paths (the Save button and the
			// Enter key) read it.
			this.m_popup_SaveOptimalPortfolio.Tag = oldId;
			// The name box is prefilled with the current display name, which the user edits before
			// saving.
			this.m_button_SaveOptimalPortfolioAs.Text = oldName;
			
			// The popup opens at the mouse position.
			m_popup_SaveOptimalPortfolio.ShowPopup(cursorPosition);
		}

		private Point UpdatePopupLocation()
		{
			int popHeight = m_popup_SaveOptimalPortfolio.Size.Height;
			int popWidth = m_popup_SaveOptimalPortfolio.Size.Width;

			int topLoc = m_MainForm.DesktopLocation.Y;
			int leftLoc = m_MainForm.DesktopLocation.X;

			int frmHeight = m_MainForm.Size.Height;
			int frmWidth = m_MainForm.Size.Width;

			int newX = leftLoc + frmWidth/2 - popWidth/2;
			int newY = topLoc + frmHeight/2 - popHeight/2;

			Point popNewLoc = new Point(newX, newY);

			return popNewLoc;
		}

		private void OnSaveOptimalPortfolioAsButtonEditClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			// Saves a copy of the portfolio held in the popup's Tag under the typed name, then
			// closes the popup.
			m_ViewController.DuplicatePortfolio(TGUIElementID.geePortfolioOptimizationSave, (int)m_popup_SaveOptimalPortfolio.Tag, m_button_SaveOptimalPortfolioAs.Text);
			m_popup_SaveOptimalPortfolio.HidePopup();
		}

		private void OnSaveOptimalPortfolioAsKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (log.IsDebugEnabled) log.DebugFormat("Entering: {0}.{1}(this = {{{2}}}, {{{3}}}, {{{4}}})", 
				GetType().FullName, System.Reflection.MethodInfo.GetCurrentMethod().Name, this, sender, e);
			// Enter saves the same way as the Save button, and Escape (character 27) closes the
			// popup without saving.
			if (e.KeyChar == '\r')
			{
				m_ViewController.DuplicatePortfolio((int)m_popup_SaveOptimalPortfolio.Tag, m_button_SaveOptimalPortfolioAs.Text);
				m_popup_SaveOptimalPortfolio.HidePopup();
			}
			else if (e.KeyChar == (char)27)
			{
				m_popup_SaveOptimalPortfolio.HidePopup();
			}
		}

		/// <summary>
		/// The chart menu is rebuilt on each opening, so the links added in the designer are
		/// cleared first.
		/// </summary>
		private void OnBeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_PopupMenu.ItemLinks.Clear();
			if (m_HotTrackedPoint != null)
			{
				// The hovered point's row is read by column name, which gives the frontier flag
				// and the portfolio ID.
				DataRowView rowView = (DataRowView)m_HotTrackedPoint.Tag;
				bool isEfficient = (bool)rowView[m_ViewController.PortfolioOptimizationDataSet.EfficientFrontier.isEfficientColumn.ColumnName];
				int portfolioId = (int)rowView[m_ViewController.PortfolioOptimizationDataSet.EfficientFrontier.PortfolioIDColumn.ColumnName];
				// Only an efficient point offers Save, captioned with that portfolio's display
				// name and carrying its ID in Tag for the save handler.
				if (isEfficient)
				{
					string portfolioName = m_ViewController.GetPortfolioDisplayName(portfolioId);
					m_barButton_SaveOptimalPortfolio.Caption = "Save " + portfolioName;
					m_barButton_SaveOptimalPortfolio.Tag = portfolioId;
					m_PopupMenu.AddItem(m_barButton_SaveOptimalPortfolio);
					m_barButton_SaveOptimalPortfolio.Visibility = BarItemVisibility.Always;
					return;
				}
				// A non-efficient point leaves the menu with no items.
				m_barButton_SaveOptimalPortfolio.Visibility = BarItemVisibility.Never;
				return;
			}
			// With no point under the mouse, the helper fills the menu with copy and save items
			// for the whole chart.
			m_GUIClientHelper.AddCopySaveToPopupMenuForChart(m_BarManager, m_PopupMenu, 0, m_chart_EfficientFrontier);
		}

		private void m_ToolTipController_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
		{
			
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code generated by the Windows Form Designer
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.ConstantLine constantLine = new DevExpress.XtraCharts.ConstantLine();
			DevExpress.XtraCharts.ConstantLine constantLine2 = new DevExpress.XtraCharts.ConstantLine();
			DevExpress.XtraCharts.ConstantLine constantLine3 = new DevExpress.XtraCharts.ConstantLine();
			DevExpress.XtraCharts.ConstantLine constantLine4 = new DevExpress.XtraCharts.ConstantLine();
			DevExpress.XtraCharts.XYDiagramPane xyDiagramPane1 = new DevExpress.XtraCharts.XYDiagramPane();
			DevExpress.XtraCharts.XYDiagramPane xyDiagramPane2 = new DevExpress.XtraCharts.XYDiagramPane();
			DevExpress.XtraCharts.XYDiagramPane xyDiagramPane3 = new DevExpress.XtraCharts.XYDiagramPane();
			DevExpress.XtraCharts.SecondaryAxisX secondaryAxisX = new DevExpress.XtraCharts.SecondaryAxisX();
			DevExpress.XtraCharts.SecondaryAxisX secondaryAxisX2 = new DevExpress.XtraCharts.SecondaryAxisX();
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
			DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
			DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel3 = new DevExpress.XtraCharts.PointSeriesLabel();
			DevExpress.XtraCharts.SplineSeriesView splineSeriesView3 = new DevExpress.XtraCharts.SplineSeriesView();
			DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel4 = new DevExpress.XtraCharts.PointSeriesLabel();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel5 = new DevExpress.XtraCharts.PointSeriesLabel();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel6 = new DevExpress.XtraCharts.PointSeriesLabel();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView3 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel7 = new DevExpress.XtraCharts.PointSeriesLabel();
			DevExpress.XtraCharts.SplineSeriesView splineSeriesView4 = new DevExpress.XtraCharts.SplineSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
			this.efficientFrontierBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.efficientFrontierBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.pOptimizationDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.portfoliosBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.m_BarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.m_barEdit_PortfolioName = new DevExpress.XtraBars.BarEditItem();
			this.m_repositoryItem_RenamePortfolio = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.m_BarButtonDeletePortfolio = new DevExpress.XtraBars.BarButtonItem();
			this.m_barButton_DuplicatePortfolio = new DevExpress.XtraBars.BarButtonItem();
			this.m_barButton_AddPortfolio = new DevExpress.XtraBars.BarButtonItem();
			this.m_barButton_SaveOptimalPortfolio = new DevExpress.XtraBars.BarButtonItem();
			this.m_barEdit_ShowPortfolio = new DevExpress.XtraBars.BarEditItem();
			this.m_repositoryItem_ShowPortfolio = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.m_barButton_Copy = new DevExpress.XtraBars.BarButtonItem();
			this.m_chart_EfficientFrontier = new DevExpress.XtraCharts.ChartControl();
			this.m_PopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.m_ChartPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.m_label_TEFilterMinimum = new DevExpress.XtraEditors.LabelControl();
			this.m_rangeTrackBar_TrackingError = new DevExpress.XtraEditors.RangeTrackBarControl();
			this.m_label_TEFilterMaximum = new DevExpress.XtraEditors.LabelControl();
			this.m_label_TE = new DevExpress.XtraEditors.LabelControl();
			this.m_rangeTrackBar_MVReturn = new DevExpress.XtraEditors.RangeTrackBarControl();
			this.m_label_ReturnFilterMaximum = new DevExpress.XtraEditors.LabelControl();
			this.m_label_ReturnFilterMinimum = new DevExpress.XtraEditors.LabelControl();
			this.m_label_Return = new DevExpress.XtraEditors.LabelControl();
			this.m_spinEdit_OptimalPortfolioCount = new DevExpress.XtraEditors.SpinEdit();
			this.m_button_Optimize = new DevExpress.XtraEditors.SimpleButton();
			this.m_popup_SaveOptimalPortfolio = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.m_group_RenameOptimalPortfolio = new DevExpress.XtraEditors.GroupControl();
			this.m_button_SaveOptimalPortfolioAs = new DevExpress.XtraEditors.ButtonEdit();
			this.m_grid_WeightsConstraints = new DevExpress.XtraGrid.GridControl();
			this.m_gridView_WeightsConstraints = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSeriesName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMin = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_grid_PortfolioAttributes = new DevExpress.XtraGrid.GridControl();
			this.m_gridView_PortfolioAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.portfolioAttributesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.m_PanelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
			this.m_panel_Content = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.m_panel_OptimizationType = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_OptimizationTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_listBox_OptimizationType = new DevExpress.XtraEditors.ListBoxControl();
			this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.m_panel_NumberOfPortfolios = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_NumberOfPortfoliosContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_check_MTVariance = new DevExpress.XtraEditors.CheckEdit();
			this.m_check_MVTrackingError = new DevExpress.XtraEditors.CheckEdit();
			this.m_label_NumberOfPortfolios = new DevExpress.XtraEditors.LabelControl();
			this.m_panel_ReturnFilter = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_ReturnFilterContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_panel_RiskFilter = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_RiskFilterContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_label_RiskFilterMaximum = new DevExpress.XtraEditors.LabelControl();
			this.m_label_Risk = new DevExpress.XtraEditors.LabelControl();
			this.m_rangeTrackBar_MVRisk = new DevExpress.XtraEditors.RangeTrackBarControl();
			this.m_label_RiskFilterMinimum = new DevExpress.XtraEditors.LabelControl();
			this.m_panel_TrackingErrorFilter = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_TrackingErrorFilterContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_panel_TrackingErrorTwoFilter = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_TrackingErrorTwoFilterContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_label_TE2FilterMaximum = new DevExpress.XtraEditors.LabelControl();
			this.m_label_TE2FilterMinimum = new DevExpress.XtraEditors.LabelControl();
			this.m_label_TE2 = new DevExpress.XtraEditors.LabelControl();
			this.m_rangeTrackBar_TrackingErrorTwo = new DevExpress.XtraEditors.RangeTrackBarControl();
			this.m_panel_BottomContent = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.m_panel_BottomLeft = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.m_panel_Expand = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_ExpandContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_group_Expand = new DevExpress.XtraEditors.GroupControl();
			this.m_panel_Grids = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.m_panel_PortfolioAttributes = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_PortfolioAttributesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_panel_Weights = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_WeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_panel_Charts = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_ChartsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
			this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
			this.m_panel_ParametersPlaceHoldeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.m_panel_ParametersPlaceHolde = new Janus.Windows.UI.Dock.UIPanel();
			this.m_panel_WeightConstraints = new Janus.Windows.UI.Dock.UIPanel();
			this.m_OptimizationErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pOptimizationDataSetBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.portfoliosBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_BarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_RenamePortfolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_ShowPortfolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chart_EfficientFrontier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagramPane1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagramPane2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagramPane3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(secondaryAxisX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(secondaryAxisX2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_PopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ChartPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_OptimalPortfolioCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_popup_SaveOptimalPortfolio)).BeginInit();
			this.m_popup_SaveOptimalPortfolio.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_group_RenameOptimalPortfolio)).BeginInit();
			this.m_group_RenameOptimalPortfolio.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_button_SaveOptimalPortfolioAs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grid_WeightsConstraints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridView_WeightsConstraints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.portfolioAttributesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).BeginInit();
			this.m_panel_Content.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
			this.m_panel_TopContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_OptimizationType)).BeginInit();
			this.m_panel_OptimizationType.SuspendLayout();
			this.m_panel_OptimizationTypeContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_listBox_OptimizationType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
			this.m_panel_Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_NumberOfPortfolios)).BeginInit();
			this.m_panel_NumberOfPortfolios.SuspendLayout();
			this.m_panel_NumberOfPortfoliosContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_check_MTVariance.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_check_MVTrackingError.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_ReturnFilter)).BeginInit();
			this.m_panel_ReturnFilter.SuspendLayout();
			this.m_panel_ReturnFilterContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskFilter)).BeginInit();
			this.m_panel_RiskFilter.SuspendLayout();
			this.m_panel_RiskFilterContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorFilter)).BeginInit();
			this.m_panel_TrackingErrorFilter.SuspendLayout();
			this.m_panel_TrackingErrorFilterContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorTwoFilter)).BeginInit();
			this.m_panel_TrackingErrorTwoFilter.SuspendLayout();
			this.m_panel_TrackingErrorTwoFilterContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).BeginInit();
			this.m_panel_BottomContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomLeft)).BeginInit();
			this.m_panel_BottomLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Expand)).BeginInit();
			this.m_panel_Expand.SuspendLayout();
			this.m_panel_ExpandContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_group_Expand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Grids)).BeginInit();
			this.m_panel_Grids.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioAttributes)).BeginInit();
			this.m_panel_PortfolioAttributes.SuspendLayout();
			this.m_panel_PortfolioAttributesContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Weights)).BeginInit();
			this.m_panel_Weights.SuspendLayout();
			this.m_panel_WeightsContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Charts)).BeginInit();
			this.m_panel_Charts.SuspendLayout();
			this.m_panel_ChartsContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
			this.m_panel_LeftNavigation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_ParametersPlaceHolde)).BeginInit();
			this.m_panel_ParametersPlaceHolde.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_WeightConstraints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_OptimizationErrorProvider)).BeginInit();
			this.SuspendLayout();
			//
			// efficientFrontierBindingSource1
			//
			this.efficientFrontierBindingSource1.DataMember = "EfficientFrontier";
			this.efficientFrontierBindingSource1.DataSource = this.efficientFrontierBindingSource;
			//
			// efficientFrontierBindingSource
			//
			this.efficientFrontierBindingSource.DataSource = this.pOptimizationDataSetBindingSource;
			this.efficientFrontierBindingSource.Position = 0;
			//
			// pOptimizationDataSetBindingSource
			//
			this.pOptimizationDataSetBindingSource.DataSource = typeof(EvdeNor.Datasets.POptimizationDataSet);
			this.pOptimizationDataSetBindingSource.Position = 0;
			//
			// portfoliosBindingSource
			//
			this.portfoliosBindingSource.DataSource = typeof(EvdeNor.Datasets.POptimizationDataSet);
			this.portfoliosBindingSource.Position = 0;
			//
			// m_BarManager
			//
			this.m_BarManager.DockControls.Add(this.barDockControlTop);
			this.m_BarManager.DockControls.Add(this.barDockControlBottom);
			this.m_BarManager.DockControls.Add(this.barDockControlLeft);
			this.m_BarManager.DockControls.Add(this.barDockControlRight);
			this.m_BarManager.Form = this;
			this.m_BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																								 this.m_barEdit_PortfolioName,
																								 this.m_BarButtonDeletePortfolio,
																								 this.m_barButton_DuplicatePortfolio,
																								 this.m_barButton_AddPortfolio,
																								 this.m_barButton_SaveOptimalPortfolio,
																								 this.m_barEdit_ShowPortfolio,
																								 this.m_barButton_Copy});
			this.m_BarManager.MaxItemId = 13;
			this.m_BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																															this.m_repositoryItem_RenamePortfolio,
																															this.m_repositoryItem_ShowPortfolio});
			//
			// barDockControlTop
			//
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(957, 0);
			//
			// barDockControlBottom
			//
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 664);
			this.barDockControlBottom.Size = new System.Drawing.Size(957, 0);
			//
			// barDockControlLeft
			//
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 664);
			//
			// barDockControlRight
			//
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(957, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 664);
			//
			// m_barEdit_PortfolioName
			//
			this.m_barEdit_PortfolioName.Caption = "Rename";
			this.m_barEdit_PortfolioName.Edit = this.m_repositoryItem_RenamePortfolio;
			this.m_barEdit_PortfolioName.Id = 1;
			this.m_barEdit_PortfolioName.Name = "m_barEdit_PortfolioName";
			//
			// m_repositoryItem_RenamePortfolio
			//
			this.m_repositoryItem_RenamePortfolio.AutoHeight = false;
			this.m_repositoryItem_RenamePortfolio.Name = "m_repositoryItem_RenamePortfolio";
			//
			// m_BarButtonDeletePortfolio
			//
			this.m_BarButtonDeletePortfolio.Caption = "Delete";
			this.m_BarButtonDeletePortfolio.Id = 2;
			this.m_BarButtonDeletePortfolio.Name = "m_BarButtonDeletePortfolio";
			//
			// m_barButton_DuplicatePortfolio
			//
			this.m_barButton_DuplicatePortfolio.Caption = "Duplicate";
			this.m_barButton_DuplicatePortfolio.Id = 3;
			this.m_barButton_DuplicatePortfolio.Name = "m_barButton_DuplicatePortfolio";
			//
			// m_barButton_AddPortfolio
			//
			this.m_barButton_AddPortfolio.Caption = "Add Portfolio";
			this.m_barButton_AddPortfolio.Id = 4;
			this.m_barButton_AddPortfolio.Name = "m_barButton_AddPortfolio";
			//
			// m_barButton_SaveOptimalPortfolio
			//
			this.m_barButton_SaveOptimalPortfolio.Caption = "Save Optimal Portfolio";
			this.m_barButton_SaveOptimalPortfolio.Id = 5;
			this.m_barButton_SaveOptimalPortfolio.Name = "m_barButton_SaveOptimalPortfolio";
			this.m_barButton_SaveOptimalPortfolio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_barButton_SaveOptimalPortfolio_OnItemClick);
			//
			// m_barEdit_ShowPortfolio
			//
			this.m_barEdit_ShowPortfolio.Caption = "Show Portfolio";
			this.m_barEdit_ShowPortfolio.Edit = this.m_repositoryItem_ShowPortfolio;
			this.m_barEdit_ShowPortfolio.Id = 6;
			this.m_barEdit_ShowPortfolio.Name = "m_barEdit_ShowPortfolio";
			//
			// m_repositoryItem_ShowPortfolio
			//
			this.m_repositoryItem_ShowPortfolio.AutoHeight = false;
			this.m_repositoryItem_ShowPortfolio.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																								new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_repositoryItem_ShowPortfolio.Name = "m_repositoryItem_ShowPortfolio";
			//
			// m_barButton_Copy
			//
			this.m_barButton_Copy.Caption = "&Copy";
			this.m_barButton_Copy.Id = 12;
			this.m_barButton_Copy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C))));
			this.m_barButton_Copy.Name = "m_barButton_Copy";
			this.m_barButton_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_barButton_Copy_ItemClick);
			//
			// m_chart_EfficientFrontier
			//
			this.m_chart_EfficientFrontier.AppearanceName = "Pastel Kit";
			this.m_chart_EfficientFrontier.BorderOptions.Visible = false;
			this.m_chart_EfficientFrontier.CacheToMemory = true;
			constantLine.AxisValueSerializable = "1";
			constantLine.Name = "MinRisk";
			constantLine.ShowInLegend = false;
			constantLine.Title.Visible = false;
			constantLine.Visible = false;
			constantLine2.AxisValueSerializable = "1";
			constantLine2.Name = "MaxReturn";
			constantLine2.ShowInLegend = false;
			constantLine2.Title.Visible = false;
			constantLine2.Visible = false;
			xyDiagram.AxisX.ConstantLines.AddRange(new DevExpress.XtraCharts.ConstantLine[] {
																																	constantLine,
																																	constantLine2});
			xyDiagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
			xyDiagram.AxisX.Range.SideMarginsEnabled = true;
			xyDiagram.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram.AxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
			xyDiagram.AxisX.Title.Font = new System.Drawing.Font("Tahoma", 10F);
			xyDiagram.AxisX.Title.Text = "Risk";
			xyDiagram.AxisX.Title.Visible = true;
			xyDiagram.AxisX.VisibleInPanesSerializable = "0";
			xyDiagram.AxisY.Color = System.Drawing.Color.White;
			constantLine3.AxisValueSerializable = "1";
			constantLine3.Name = "MinReturn";
			constantLine3.ShowInLegend = false;
			constantLine3.Title.Visible = false;
			constantLine3.Visible = false;
			constantLine4.AxisValueSerializable = "1";
			constantLine4.Name = "MaxReturn";
			constantLine4.ShowInLegend = false;
			constantLine4.Title.Visible = false;
			constantLine4.Visible = false;
			xyDiagram.AxisY.ConstantLines.AddRange(new DevExpress.XtraCharts.ConstantLine[] {
																																constantLine3,
																																constantLine4});
			xyDiagram.AxisY.Range.AlwaysShowZeroLevel = false;
			xyDiagram.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
			xyDiagram.AxisY.Range.SideMarginsEnabled = true;
			xyDiagram.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram.AxisY.Tickmarks.Visible = false;
			xyDiagram.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
			xyDiagram.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 10F);
			xyDiagram.AxisY.Title.Text = "Return";
			xyDiagram.AxisY.Title.Visible = true;
			xyDiagram.AxisY.VisibleInPanesSerializable = "0;1;2";
			xyDiagram.DefaultPane.Visible = false;
			xyDiagram.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
			xyDiagramPane1.BorderVisible = false;
			xyDiagramPane1.Name = "m_pane_MeanVariance";
			xyDiagramPane1.PaneID = 0;
			xyDiagramPane2.BorderVisible = false;
			xyDiagramPane2.Name = "m_pane_MeanTrackingError";
			xyDiagramPane2.PaneID = 1;
			xyDiagramPane3.BorderVisible = false;
			xyDiagramPane3.Name = "m_pane_MeanTrackingError2";
			xyDiagramPane3.PaneID = 2;
			xyDiagram.Panes.AddRange(new DevExpress.XtraCharts.XYDiagramPane[] {
																															xyDiagramPane1,
																															xyDiagramPane2,
																															xyDiagramPane3});
			secondaryAxisX.Alignment = DevExpress.XtraCharts.AxisAlignment.Near;
			secondaryAxisX.AxisID = 1;
			secondaryAxisX.DateTimeScaleMode = DevExpress.XtraCharts.DateTimeScaleMode.Manual;
			secondaryAxisX.Name = "m_axis_TrackingError";
			secondaryAxisX.Range.ScrollingRange.SideMarginsEnabled = true;
			secondaryAxisX.Range.SideMarginsEnabled = true;
			secondaryAxisX.Tickmarks.MinorVisible = false;
			secondaryAxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
			secondaryAxisX.Title.Font = new System.Drawing.Font("Tahoma", 10F);
			secondaryAxisX.Title.Text = "Tracking Error";
			secondaryAxisX.Title.Visible = true;
			secondaryAxisX.VisibleInPanesSerializable = "1";
			secondaryAxisX2.Alignment = DevExpress.XtraCharts.AxisAlignment.Near;
			secondaryAxisX2.AxisID = 0;
			secondaryAxisX2.DateTimeScaleMode = DevExpress.XtraCharts.DateTimeScaleMode.Manual;
			secondaryAxisX2.Name = "m_axis_TrackingError2";
			secondaryAxisX2.Range.ScrollingRange.SideMarginsEnabled = true;
			secondaryAxisX2.Range.SideMarginsEnabled = true;
			secondaryAxisX2.Tickmarks.MinorVisible = false;
			secondaryAxisX2.Title.Alignment = System.Drawing.StringAlignment.Far;
			secondaryAxisX2.Title.Font = new System.Drawing.Font("Tahoma", 10F);
			secondaryAxisX2.Title.Text = "Tracking Error (Second Benchmark)";
			secondaryAxisX2.Title.Visible = true;
			secondaryAxisX2.VisibleInPanesSerializable = "2";
			xyDiagram.SecondaryAxesX.AddRange(new DevExpress.XtraCharts.SecondaryAxisX[] {
																															 secondaryAxisX,
																															 secondaryAxisX2});
			this.m_chart_EfficientFrontier.Diagram = xyDiagram;
			this.m_chart_EfficientFrontier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_chart_EfficientFrontier.EmptyChartText.Text = "Optimize to generate efficient frontier";
			this.m_chart_EfficientFrontier.Legend.Visible = false;
			this.m_chart_EfficientFrontier.Location = new System.Drawing.Point(0, 0);
			this.m_chart_EfficientFrontier.Name = "m_chart_EfficientFrontier";
			this.m_chart_EfficientFrontier.PaletteName = "Office";
			this.m_BarManager.SetPopupContextMenu(this.m_chart_EfficientFrontier, this.m_PopupMenu);
			this.m_chart_EfficientFrontier.RuntimeHitTesting = true;
			series1.ArgumentDataMember = "Risk";
			series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			pointSeriesLabel1.LineVisible = true;
			series1.Label = pointSeriesLabel1;
			series1.Name = "m_splineSeries_MeanVariance";
			series1.ValueDataMembersSerializable = "Return";
			splineSeriesView1.LineMarkerOptions.Visible = false;
			splineSeriesView1.LineStyle.Thickness = 1;
			splineSeriesView1.PaneName = "m_pane_MeanVariance";
			series1.View = splineSeriesView1;
			series2.ArgumentDataMember = "TrackingError";
			series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			pointSeriesLabel2.LineVisible = true;
			series2.Label = pointSeriesLabel2;
			series2.Name = "m_splineSeries_MeanTrackingError";
			series2.ValueDataMembersSerializable = "Return";
			splineSeriesView2.AxisXName = "m_axis_TrackingError";
			splineSeriesView2.LineMarkerOptions.Visible = false;
			splineSeriesView2.LineStyle.Thickness = 1;
			splineSeriesView2.PaneName = "m_pane_MeanTrackingError";
			series2.View = splineSeriesView2;
			series3.ArgumentDataMember = "TrackingErrorTwo";
			series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			pointSeriesLabel3.LineVisible = true;
			series3.Label = pointSeriesLabel3;
			series3.Name = "m_splineSeries_MeanTrackingError2";
			series3.ValueDataMembersSerializable = "Return";
			splineSeriesView3.AxisXName = "m_axis_TrackingError2";
			splineSeriesView3.LineMarkerOptions.Visible = false;
			splineSeriesView3.LineStyle.Thickness = 1;
			splineSeriesView3.PaneName = "m_pane_MeanTrackingError2";
			series3.View = splineSeriesView3;
			series4.ArgumentDataMember = "Risk";
			series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			pointSeriesLabel4.LineVisible = true;
			series4.Label = pointSeriesLabel4;
			series4.Name = "m_pointSeries_MeanVariance";
			series4.ValueDataMembersSerializable = "Return";
			pointSeriesView1.ColorEach = true;
			pointSeriesView1.PaneName = "m_pane_MeanVariance";
			pointSeriesView1.PointMarkerOptions.Size = 10;
			series4.View = pointSeriesView1;
			series5.ArgumentDataMember = "TrackingError";
			series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			pointSeriesLabel5.LineVisible = true;
			series5.Label = pointSeriesLabel5;
			series5.Name = "m_pointSeries_MeanTrackingError";
			series5.ValueDataMembersSerializable = "Return";
			pointSeriesView2.AxisXName = "m_axis_TrackingError";
			pointSeriesView2.ColorEach = true;
			pointSeriesView2.PaneName = "m_pane_MeanTrackingError";
			pointSeriesView2.PointMarkerOptions.Size = 10;
			series5.View = pointSeriesView2;
			series6.ArgumentDataMember = "TrackingErrorTwo";
			series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
			pointSeriesLabel6.LineVisible = true;
			series6.Label = pointSeriesLabel6;
			series6.Name = "m_pointSeries_MeanTrackingError2";
			series6.ValueDataMembersSerializable = "Return";
			pointSeriesView3.AxisXName = "m_axis_TrackingError2";
			pointSeriesView3.ColorEach = true;
			pointSeriesView3.PaneName = "m_pane_MeanTrackingError2";
			pointSeriesView3.PointMarkerOptions.Size = 10;
			series6.View = pointSeriesView3;
			this.m_chart_EfficientFrontier.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
																																series1,
																																series2,
																																series3,
																																series4,
																																series5,
																																series6};
			pointSeriesLabel7.LineVisible = true;
			this.m_chart_EfficientFrontier.SeriesTemplate.Label = pointSeriesLabel7;
			splineSeriesView4.LineMarkerOptions.Size = 8;
			splineSeriesView4.PaneName = "m_pane_MeanVariance";
			this.m_chart_EfficientFrontier.SeriesTemplate.View = splineSeriesView4;
			this.m_chart_EfficientFrontier.SideBySideEqualBarWidth = true;
			this.m_chart_EfficientFrontier.Size = new System.Drawing.Size(425, 452);
			this.m_chart_EfficientFrontier.TabIndex = 4;
			chartTitle.Alignment = System.Drawing.StringAlignment.Near;
			chartTitle.Font = new System.Drawing.Font("Tahoma", 16F);
			chartTitle.Indent = 15;
			chartTitle.Text = "Efficient Frontier";
			this.m_chart_EfficientFrontier.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
																															chartTitle});
			this.m_chart_EfficientFrontier.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.m_chart_EfficientFrontier_ObjectSelected);
			this.m_chart_EfficientFrontier.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.m_chart_EfficientFrontier_ObjectHotTracked);
			//
			// m_PopupMenu
			//
			this.m_PopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																																					 new DevExpress.XtraBars.LinkPersistInfo(this.m_barEdit_PortfolioName),
																																					 new DevExpress.XtraBars.LinkPersistInfo(this.m_barButton_SaveOptimalPortfolio),
																																					 new DevExpress.XtraBars.LinkPersistInfo(this.m_barButton_DuplicatePortfolio),
																																					 new DevExpress.XtraBars.LinkPersistInfo(this.m_barButton_Copy, true)});
			this.m_PopupMenu.Manager = this.m_BarManager;
			this.m_PopupMenu.Name = "m_PopupMenu";
			this.m_PopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.OnBeforePopup);
			//
			// m_ChartPopupMenu
			//
			this.m_ChartPopupMenu.Manager = this.m_BarManager;
			this.m_ChartPopupMenu.Name = "m_ChartPopupMenu";
			//
			// m_label_TEFilterMinimum
			//
			this.m_label_TEFilterMinimum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_label_TEFilterMinimum.Location = new System.Drawing.Point(109, 11);
			this.m_label_TEFilterMinimum.Name = "m_label_TEFilterMinimum";
			this.m_label_TEFilterMinimum.Size = new System.Drawing.Size(39, 13);
			this.m_label_TEFilterMinimum.TabIndex = 10;
			this.m_label_TEFilterMinimum.Tag = "";
			this.m_label_TEFilterMinimum.Text = "00.00%";
			//
			// m_rangeTrackBar_TrackingError
			//
			this.m_rangeTrackBar_TrackingError.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
			this.m_rangeTrackBar_TrackingError.Location = new System.Drawing.Point(154, 11);
			this.m_rangeTrackBar_TrackingError.MaximumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_TrackingError.MinimumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_TrackingError.Name = "m_rangeTrackBar_TrackingError";
			this.m_rangeTrackBar_TrackingError.Properties.TickFrequency = 10;
			this.m_rangeTrackBar_TrackingError.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
			this.m_rangeTrackBar_TrackingError.Size = new System.Drawing.Size(250, 45);
			this.m_rangeTrackBar_TrackingError.TabIndex = 9;
			this.m_rangeTrackBar_TrackingError.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
			this.m_rangeTrackBar_TrackingError.EditValueChanged += new System.EventHandler(this.m_rangeTrackBarTrackingError_OnEditValueChanged);
			//
			// m_label_TEFilterMaximum
			//
			this.m_label_TEFilterMaximum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.m_label_TEFilterMaximum.Location = new System.Drawing.Point(410, 11);
			this.m_label_TEFilterMaximum.Name = "m_label_TEFilterMaximum";
			this.m_label_TEFilterMaximum.Size = new System.Drawing.Size(39, 13);
			this.m_label_TEFilterMaximum.TabIndex = 11;
			this.m_label_TEFilterMaximum.Tag = "";
			this.m_label_TEFilterMaximum.Text = "10.00%";
			//
			// m_label_TE
			//
			this.m_label_TE.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_label_TE.Location = new System.Drawing.Point(10, 11);
			this.m_label_TE.Name = "m_label_TE";
			this.m_label_TE.Size = new System.Drawing.Size(67, 13);
			this.m_label_TE.TabIndex = 12;
			this.m_label_TE.Tag = "";
			this.m_label_TE.Text = "Tracking Error";
			//
			// m_rangeTrackBar_MVReturn
			//
			this.m_rangeTrackBar_MVReturn.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
			this.m_rangeTrackBar_MVReturn.Location = new System.Drawing.Point(154, 13);
			this.m_rangeTrackBar_MVReturn.MaximumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_MVReturn.MinimumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_MVReturn.Name = "m_rangeTrackBar_MVReturn";
			this.m_rangeTrackBar_MVReturn.Properties.AllowFocused = false;
			this.m_rangeTrackBar_MVReturn.Properties.AutoSize = false;
			this.m_rangeTrackBar_MVReturn.Properties.Minimum = 5;
			this.m_rangeTrackBar_MVReturn.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
			this.m_rangeTrackBar_MVReturn.Size = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_MVReturn.TabIndex = 6;
			this.m_rangeTrackBar_MVReturn.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
			this.m_rangeTrackBar_MVReturn.ValueChanged += new System.EventHandler(this.m_rangeTrackBar_MVReturn_OnEditValueChanged);
			//
			// m_label_ReturnFilterMaximum
			//
			this.m_label_ReturnFilterMaximum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.m_label_ReturnFilterMaximum.Location = new System.Drawing.Point(410, 9);
			this.m_label_ReturnFilterMaximum.Name = "m_label_ReturnFilterMaximum";
			this.m_label_ReturnFilterMaximum.Size = new System.Drawing.Size(39, 13);
			this.m_label_ReturnFilterMaximum.TabIndex = 8;
			this.m_label_ReturnFilterMaximum.Text = "10.00%";
			//
			// m_label_ReturnFilterMinimum
			//
			this.m_label_ReturnFilterMinimum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.m_label_ReturnFilterMinimum.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.m_label_ReturnFilterMinimum.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_label_ReturnFilterMinimum.Location = new System.Drawing.Point(109, 13);
			this.m_label_ReturnFilterMinimum.Name = "m_label_ReturnFilterMinimum";
			this.m_label_ReturnFilterMinimum.Size = new System.Drawing.Size(39, 13);
			this.m_label_ReturnFilterMinimum.TabIndex = 7;
			this.m_label_ReturnFilterMinimum.Text = "00.00%";
			//
			// m_label_Return
			//
			this.m_label_Return.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_label_Return.Location = new System.Drawing.Point(10, 13);
			this.m_label_Return.Name = "m_label_Return";
			this.m_label_Return.Size = new System.Drawing.Size(33, 13);
			this.m_label_Return.TabIndex = 14;
			this.m_label_Return.Tag = "";
			this.m_label_Return.Text = "Return";
			//
			// m_spinEdit_OptimalPortfolioCount
			//
			this.m_spinEdit_OptimalPortfolioCount.EditValue = new decimal(new int[] {
																																								 1,
																																								 0,
																																								 0,
																																								 0});
			this.m_spinEdit_OptimalPortfolioCount.Location = new System.Drawing.Point(121, 10);
			this.m_spinEdit_OptimalPortfolioCount.MenuManager = this.m_BarManager;
			this.m_spinEdit_OptimalPortfolioCount.Name = "m_spinEdit_OptimalPortfolioCount";
			this.m_spinEdit_OptimalPortfolioCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																											new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_spinEdit_OptimalPortfolioCount.Properties.MaxValue = new decimal(new int[] {
																																					 50,
																																					 0,
																																					 0,
																																					 0});
			this.m_spinEdit_OptimalPortfolioCount.Properties.MinValue = new decimal(new int[] {
																																					 1,
																																					 0,
																																					 0,
																																					 0});
			this.m_spinEdit_OptimalPortfolioCount.Size = new System.Drawing.Size(66, 20);
			this.m_spinEdit_OptimalPortfolioCount.TabIndex = 4;
			this.m_spinEdit_OptimalPortfolioCount.EditValueChanged += new System.EventHandler(this.m_spinEdit_OptimalPortfolioCount_OnEditValueChanged);
			//
			// m_button_Optimize
			//
			this.m_button_Optimize.Location = new System.Drawing.Point(202, 9);
			this.m_button_Optimize.Name = "m_button_Optimize";
			this.m_button_Optimize.Size = new System.Drawing.Size(100, 22);
			this.m_button_Optimize.TabIndex = 5;
			this.m_button_Optimize.Text = "Optimize";
			this.m_button_Optimize.Click += new System.EventHandler(this.m_button_Optimize_OnClick);
			//
			// m_popup_SaveOptimalPortfolio
			//
			this.m_popup_SaveOptimalPortfolio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_popup_SaveOptimalPortfolio.Controls.Add(this.m_group_RenameOptimalPortfolio);
			this.m_popup_SaveOptimalPortfolio.Location = new System.Drawing.Point(240, 18);
			this.m_popup_SaveOptimalPortfolio.Manager = this.m_BarManager;
			this.m_popup_SaveOptimalPortfolio.Margin = new System.Windows.Forms.Padding(0);
			this.m_popup_SaveOptimalPortfolio.Name = "m_popup_SaveOptimalPortfolio";
			this.m_popup_SaveOptimalPortfolio.Size = new System.Drawing.Size(200, 38);
			this.m_popup_SaveOptimalPortfolio.TabIndex = 1;
			this.m_popup_SaveOptimalPortfolio.Visible = false;
			//
			// m_group_RenameOptimalPortfolio
			//
			this.m_group_RenameOptimalPortfolio.Controls.Add(this.m_button_SaveOptimalPortfolioAs);
			this.m_group_RenameOptimalPortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_group_RenameOptimalPortfolio.Location = new System.Drawing.Point(0, 0);
			this.m_group_RenameOptimalPortfolio.Name = "m_group_RenameOptimalPortfolio";
			this.m_group_RenameOptimalPortfolio.Size = new System.Drawing.Size(200, 38);
			this.m_group_RenameOptimalPortfolio.TabIndex = 0;
			this.m_group_RenameOptimalPortfolio.Text = "Save Optimal Portfolio As";
			//
			// m_button_SaveOptimalPortfolioAs
			//
			this.m_button_SaveOptimalPortfolioAs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_button_SaveOptimalPortfolioAs.EditValue = "Portfolio Name";
			this.m_button_SaveOptimalPortfolioAs.Location = new System.Drawing.Point(2, 22);
			this.m_button_SaveOptimalPortfolioAs.MenuManager = this.m_BarManager;
			this.m_button_SaveOptimalPortfolioAs.Name = "m_button_SaveOptimalPortfolioAs";
			this.m_button_SaveOptimalPortfolioAs.Properties.AllowFocused = false;
			this.m_button_SaveOptimalPortfolioAs.Properties.Appearance.Options.UseTextOptions = true;
			this.m_button_SaveOptimalPortfolioAs.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.m_button_SaveOptimalPortfolioAs.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_button_SaveOptimalPortfolioAs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																											new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, "", null, null, true)});
			this.m_button_SaveOptimalPortfolioAs.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSaveOptimalPortfolioAsButtonEditClick);
			this.m_button_SaveOptimalPortfolioAs.Properties.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSaveOptimalPortfolioAsKeyPress);
			this.m_button_SaveOptimalPortfolioAs.Size = new System.Drawing.Size(196, 18);
			this.m_button_SaveOptimalPortfolioAs.TabIndex = 0;
			//
			// m_grid_WeightsConstraints
			//
			this.m_grid_WeightsConstraints.AllowDrop = true;
			this.m_grid_WeightsConstraints.DataMember = "AssetWeightsConstraints";
			this.m_grid_WeightsConstraints.DataSource = this.pOptimizationDataSetBindingSource;
			this.m_grid_WeightsConstraints.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_grid_WeightsConstraints.Location = new System.Drawing.Point(0, 0);
			this.m_grid_WeightsConstraints.LookAndFeel.SkinName = "Office 2010 Blue";
			this.m_grid_WeightsConstraints.MainView = this.m_gridView_WeightsConstraints;
			this.m_grid_WeightsConstraints.MenuManager = this.m_BarManager;
			this.m_grid_WeightsConstraints.Name = "m_grid_WeightsConstraints";
			this.m_grid_WeightsConstraints.Size = new System.Drawing.Size(376, 301);
			this.m_grid_WeightsConstraints.TabIndex = 1;
			this.m_grid_WeightsConstraints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																																					this.m_gridView_WeightsConstraints});
			this.m_grid_WeightsConstraints.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_grid_WeightsConstraints_ProcessGridKey);
			//
			// m_gridView_WeightsConstraints
			//
			this.m_gridView_WeightsConstraints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_gridView_WeightsConstraints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																																				this.colOrder,
																																				this.colSeriesName,
																																				this.colDisplayName,
																																				this.colWeight,
																																				this.colMin,
																																				this.colMax});
			this.m_gridView_WeightsConstraints.CustomizationFormBounds = new System.Drawing.Rectangle(547, 550, 206, 168);
			this.m_gridView_WeightsConstraints.GridControl = this.m_grid_WeightsConstraints;
			this.m_gridView_WeightsConstraints.Name = "m_gridView_WeightsConstraints";
			this.m_gridView_WeightsConstraints.OptionsBehavior.SummariesIgnoreNullValues = true;
			this.m_gridView_WeightsConstraints.OptionsCustomization.AllowSort = false;
			this.m_gridView_WeightsConstraints.OptionsMenu.EnableFooterMenu = false;
			this.m_gridView_WeightsConstraints.OptionsView.ColumnAutoWidth = false;
			this.m_gridView_WeightsConstraints.OptionsView.ShowFooter = true;
			this.m_gridView_WeightsConstraints.OptionsView.ShowGroupPanel = false;
			this.m_gridView_WeightsConstraints.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_WeightsConstraints_PopupMenuShowing);
			//
			// colOrder
			//
			this.colOrder.FieldName = "Order";
			this.colOrder.Name = "colOrder";
			this.colOrder.Visible = true;
			this.colOrder.VisibleIndex = 0;
			//
			// colSeriesName
			//
			this.colSeriesName.FieldName = "SeriesName";
			this.colSeriesName.Name = "colSeriesName";
			this.colSeriesName.Visible = true;
			this.colSeriesName.VisibleIndex = 1;
			//
			// colDisplayName
			//
			this.colDisplayName.FieldName = "DisplayName";
			this.colDisplayName.Name = "colDisplayName";
			this.colDisplayName.Visible = true;
			this.colDisplayName.VisibleIndex = 2;
			//
			// colWeight
			//
			this.colWeight.FieldName = "Weight";
			this.colWeight.Name = "colWeight";
			this.colWeight.Visible = true;
			this.colWeight.VisibleIndex = 3;
			//
			// colMin
			//
			this.colMin.FieldName = "Min";
			this.colMin.Name = "colMin";
			this.colMin.Visible = true;
			this.colMin.VisibleIndex = 4;
			//
			// colMax
			//
			this.colMax.FieldName = "Max";
			this.colMax.Name = "colMax";
			this.colMax.Visible = true;
			this.colMax.VisibleIndex = 5;
			//
			// m_grid_PortfolioAttributes
			//
			this.m_grid_PortfolioAttributes.AllowDrop = true;
			this.m_grid_PortfolioAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_grid_PortfolioAttributes.Location = new System.Drawing.Point(0, 0);
			this.m_grid_PortfolioAttributes.MainView = this.m_gridView_PortfolioAttributes;
			this.m_grid_PortfolioAttributes.MenuManager = this.m_BarManager;
			this.m_grid_PortfolioAttributes.Name = "m_grid_PortfolioAttributes";
			this.m_grid_PortfolioAttributes.Size = new System.Drawing.Size(376, 150);
			this.m_grid_PortfolioAttributes.TabIndex = 12;
			this.m_grid_PortfolioAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																																					this.m_gridView_PortfolioAttributes});
			//
			// m_gridView_PortfolioAttributes
			//
			this.m_gridView_PortfolioAttributes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_gridView_PortfolioAttributes.CustomizationFormBounds = new System.Drawing.Rectangle(547, 550, 206, 168);
			this.m_gridView_PortfolioAttributes.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.m_gridView_PortfolioAttributes.GridControl = this.m_grid_PortfolioAttributes;
			this.m_gridView_PortfolioAttributes.Name = "m_gridView_PortfolioAttributes";
			this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowColumnMoving = false;
			this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowFilter = false;
			this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowGroup = false;
			this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowQuickHideColumns = false;
			this.m_gridView_PortfolioAttributes.OptionsCustomization.AllowSort = false;
			this.m_gridView_PortfolioAttributes.OptionsMenu.EnableFooterMenu = false;
			this.m_gridView_PortfolioAttributes.OptionsView.ShowGroupPanel = false;
			this.m_gridView_PortfolioAttributes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_PortfolioAttributes_PopupMenuShowing);
			//
			// portfolioAttributesBindingSource
			//
			this.portfolioAttributesBindingSource.DataSource = this.pOptimizationDataSetBindingSource;
			this.portfolioAttributesBindingSource.Position = 0;
			//
			// m_PanelManager
			//
			this.m_PanelManager.AllowPanelDrag = false;
			this.m_PanelManager.AllowPanelDrop = false;
			this.m_PanelManager.ContainerControl = this;
			this.m_PanelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
			this.m_PanelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
			this.m_PanelManager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
			this.m_PanelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Hide;
			this.m_PanelManager.DefaultPanelSettings.CaptionVisible = false;
			this.m_PanelManager.DefaultPanelSettings.CloseButtonVisible = false;
			this.m_PanelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
			this.m_PanelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			//
			// m_panel_Content
			//
			this.m_panel_Content.Id = new System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc");
			this.m_panel_Content.StaticGroup = true;
			//
			// m_panel_TopContent
			//
			this.m_panel_TopContent.Id = new System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98");
			this.m_panel_TopContent.StaticGroup = true;
			//
			// m_panel_OptimizationType
			//
			this.m_panel_OptimizationType.Id = new System.Guid("807ba87b-e32c-4c05-b4f1-1896af8a8868");
			this.m_panel_TopContent.Panels.Add(this.m_panel_OptimizationType);
			//
			// m_panel_Parameters
			//
			this.m_panel_Parameters.Id = new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec");
			this.m_panel_Parameters.StaticGroup = true;
			//
			// m_panel_NumberOfPortfolios
			//
			this.m_panel_NumberOfPortfolios.Id = new System.Guid("690f8be4-d05c-4357-94e0-f7bc4c33990a");
			this.m_panel_Parameters.Panels.Add(this.m_panel_NumberOfPortfolios);
			//
			// m_panel_ReturnFilter
			//
			this.m_panel_ReturnFilter.Id = new System.Guid("15b7167d-29ac-41de-addd-34873a2a61bb");
			this.m_panel_Parameters.Panels.Add(this.m_panel_ReturnFilter);
			//
			// m_panel_RiskFilter
			//
			this.m_panel_RiskFilter.Id = new System.Guid("0957d1f1-9811-47a7-ad70-61653513225f");
			this.m_panel_Parameters.Panels.Add(this.m_panel_RiskFilter);
			//
			// m_panel_TrackingErrorFilter
			//
			this.m_panel_TrackingErrorFilter.Id = new System.Guid("98cff3f4-6d07-4672-aeb8-81605d80bcdb");
			this.m_panel_Parameters.Panels.Add(this.m_panel_TrackingErrorFilter);
			//
			// m_panel_TrackingErrorTwoFilter
			//
			this.m_panel_TrackingErrorTwoFilter.Id = new System.Guid("ac24426d-0936-4821-9a6e-51ecf9dc057f");
			this.m_panel_Parameters.Panels.Add(this.m_panel_TrackingErrorTwoFilter);
			this.m_panel_TopContent.Panels.Add(this.m_panel_Parameters);
			this.m_panel_Content.Panels.Add(this.m_panel_TopContent);
			//
			// m_panel_BottomContent
			//
			this.m_panel_BottomContent.Id = new System.Guid("97404f4b-c904-4515-8046-bdacf9e53804");
			this.m_panel_BottomContent.StaticGroup = true;
			//
			// m_panel_BottomLeft
			//
			this.m_panel_BottomLeft.Id = new System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a");
			this.m_panel_BottomLeft.StaticGroup = true;
			//
			// m_panel_Expand
			//
			this.m_panel_Expand.Id = new System.Guid("91e3ecff-7fcb-4400-ab8d-f05714ea03cb");
			this.m_panel_BottomLeft.Panels.Add(this.m_panel_Expand);
			//
			// m_panel_Grids
			//
			this.m_panel_Grids.Id = new System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2");
			this.m_panel_Grids.StaticGroup = true;
			//
			// m_panel_PortfolioAttributes
			//
			this.m_panel_PortfolioAttributes.Id = new System.Guid("e7880577-b5ab-46fb-a76b-f0b94c9d0892");
			this.m_panel_Grids.Panels.Add(this.m_panel_PortfolioAttributes);
			//
			// m_panel_Weights
			//
			this.m_panel_Weights.Id = new System.Guid("455e0f7c-5f42-4991-abaa-443dda6850fc");
			this.m_panel_Grids.Panels.Add(this.m_panel_Weights);
			this.m_panel_BottomLeft.Panels.Add(this.m_panel_Grids);
			this.m_panel_BottomContent.Panels.Add(this.m_panel_BottomLeft);
			//
			// m_panel_Charts
			//
			this.m_panel_Charts.Id = new System.Guid("78721e57-f0c1-4952-8d7b-d64eb2e3a7ef");
			this.m_panel_BottomContent.Panels.Add(this.m_panel_Charts);
			this.m_panel_Content.Panels.Add(this.m_panel_BottomContent);
			this.m_PanelManager.Panels.Add(this.m_panel_Content);
			this.m_PanelManager.BeginPanelInfo();
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), Janus.Windows.UI.Dock.PanelGroupStyle.HeaderSplitBar, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(831, 658), true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), new System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, 200, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("807ba87b-e32c-4c05-b4f1-1896af8a8868"), new System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), 200, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), new System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), Janus.Windows.UI.Dock.PanelGroupStyle.HeaderSplitBar, true, 390, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("690f8be4-d05c-4357-94e0-f7bc4c33990a"), new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("15b7167d-29ac-41de-addd-34873a2a61bb"), new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("0957d1f1-9811-47a7-ad70-61653513225f"), new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("98cff3f4-6d07-4672-aeb8-81605d80bcdb"), new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("ac24426d-0936-4821-9a6e-51ecf9dc057f"), new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), 40, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), new System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, 454, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), new System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, 400, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("91e3ecff-7fcb-4400-ab8d-f05714ea03cb"), new System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), 22, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), new System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), Janus.Windows.UI.Dock.PanelGroupStyle.HeaderSplitBar, true, 378, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("e7880577-b5ab-46fb-a76b-f0b94c9d0892"), new System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), 150, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("455e0f7c-5f42-4991-abaa-443dda6850fc"), new System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), 302, true);
			this.m_PanelManager.AddDockPanelInfo(new System.Guid("78721e57-f0c1-4952-8d7b-d64eb2e3a7ef"), new System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), 427, true);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("48f0a220-c1d9-4656-81c2-92f59934470e"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("578440d0-895e-4646-859a-4e5f39e2e720"), Janus.Windows.UI.Dock.PanelGroupStyle.HeaderSplitBar, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("013c0329-be03-4d4b-b45e-6903df77185b"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("b1cd51d9-1e57-4c7f-a142-5f55ded5dc65"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("425be909-dd9c-4e5a-802d-656f9e7cd5cc"), Janus.Windows.UI.Dock.PanelGroupStyle.HeaderSplitBar, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("f6b675f3-71a6-4ba8-b656-7a1198820a98"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("807ba87b-e32c-4c05-b4f1-1896af8a8868"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("8bf0a1ed-ff76-4437-a0e3-98ed072171a7"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("97404f4b-c904-4515-8046-bdacf9e53804"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("322974b1-0af9-4583-8671-bb2c2e0cedec"), Janus.Windows.UI.Dock.PanelGroupStyle.HeaderSplitBar, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("690f8be4-d05c-4357-94e0-f7bc4c33990a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("15b7167d-29ac-41de-addd-34873a2a61bb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("f9488427-f3ac-4484-aae7-ae119afd8b21"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("98cff3f4-6d07-4672-aeb8-81605d80bcdb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("a358916b-5f82-4444-a531-dde5af78d359"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("0957d1f1-9811-47a7-ad70-61653513225f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("21211df5-8730-48f8-ac2b-7c216cce9dfb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("5ef94171-589f-42fd-9ec3-1d309416977a"), Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("3b20ce97-6aa0-4225-b7ad-936d98f45fdf"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("f0006565-ece3-40f4-bd94-3a00a248d8ba"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("78721e57-f0c1-4952-8d7b-d64eb2e3a7ef"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("91e3ecff-7fcb-4400-ab8d-f05714ea03cb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("e752c224-f5bf-4cb2-a428-5740352694b2"), Janus.Windows.UI.Dock.PanelGroupStyle.HeaderSplitBar, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("e7880577-b5ab-46fb-a76b-f0b94c9d0892"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("455e0f7c-5f42-4991-abaa-443dda6850fc"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("ac24426d-0936-4821-9a6e-51ecf9dc057f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.m_PanelManager.EndPanelInfo();
			//
			// m_panel_Content
			//
			this.m_panel_Content.Location = new System.Drawing.Point(123, 3);
			this.m_panel_Content.Name = "m_panel_Content";
			this.m_panel_Content.Size = new System.Drawing.Size(831, 658);
			this.m_panel_Content.TabIndex = 4;
			//
			// m_panel_TopContent
			//
			this.m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked;
			this.m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
			this.m_panel_TopContent.MaximumSize = new System.Drawing.Size(-1, 200);
			this.m_panel_TopContent.Name = "m_panel_TopContent";
			this.m_panel_TopContent.Size = new System.Drawing.Size(831, 200);
			this.m_panel_TopContent.TabIndex = 4;
			//
			// m_panel_OptimizationType
			//
			this.m_panel_OptimizationType.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.m_panel_OptimizationType.InnerContainer = this.m_panel_OptimizationTypeContainer;
			this.m_panel_OptimizationType.Location = new System.Drawing.Point(0, 0);
			this.m_panel_OptimizationType.Name = "m_panel_OptimizationType";
			this.m_panel_OptimizationType.Size = new System.Drawing.Size(281, 200);
			this.m_panel_OptimizationType.TabIndex = 4;
			this.m_panel_OptimizationType.Text = "Optimization Type";
			//
			// m_panel_OptimizationTypeContainer
			//
			this.m_panel_OptimizationTypeContainer.Controls.Add(this.m_listBox_OptimizationType);
			this.m_panel_OptimizationTypeContainer.Location = new System.Drawing.Point(1, 23);
			this.m_panel_OptimizationTypeContainer.Name = "m_panel_OptimizationTypeContainer";
			this.m_panel_OptimizationTypeContainer.Size = new System.Drawing.Size(279, 176);
			this.m_panel_OptimizationTypeContainer.TabIndex = 0;
			//
			// m_listBox_OptimizationType
			//
			this.m_listBox_OptimizationType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_listBox_OptimizationType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listBox_OptimizationType.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.m_listBox_OptimizationType.Items.AddRange(new object[] {
				"Mean-Variance",
				"Mean-Tracking Error",
				"Mean-Tracking Error (Two Benchmarks)"});
			this.m_listBox_OptimizationType.Location = new System.Drawing.Point(0, 0);
			this.m_listBox_OptimizationType.Name = "m_listBox_OptimizationType";
			this.m_listBox_OptimizationType.Size = new System.Drawing.Size(279, 176);
			this.m_listBox_OptimizationType.TabIndex = 1;
			this.m_listBox_OptimizationType.SelectedValueChanged += new System.EventHandler(this.OnOptimizationTypeListBoxValueChanged);
			//
			// m_panel_Parameters
			//
			this.m_panel_Parameters.BackColor = System.Drawing.Color.White;
			this.m_panel_Parameters.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
			this.m_panel_Parameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.m_panel_Parameters.Location = new System.Drawing.Point(285, 0);
			this.m_panel_Parameters.Name = "m_panel_Parameters";
			this.m_panel_Parameters.Padding = new System.Windows.Forms.Padding(5);
			this.m_panel_Parameters.Size = new System.Drawing.Size(546, 200);
			this.m_panel_Parameters.SplitterSize = 0;
			this.m_panel_Parameters.TabIndex = 4;
			this.m_panel_Parameters.Text = "Parameters";
			//
			// m_panel_NumberOfPortfolios
			//
			this.m_panel_NumberOfPortfolios.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_NumberOfPortfolios.InnerContainer = this.m_panel_NumberOfPortfoliosContainer;
			this.m_panel_NumberOfPortfolios.Location = new System.Drawing.Point(1, 23);
			this.m_panel_NumberOfPortfolios.Margin = new System.Windows.Forms.Padding(0);
			this.m_panel_NumberOfPortfolios.Name = "m_panel_NumberOfPortfolios";
			this.m_panel_NumberOfPortfolios.Size = new System.Drawing.Size(544, 40);
			this.m_panel_NumberOfPortfolios.TabIndex = 4;
			//
			// m_panel_NumberOfPortfoliosContainer
			//
			this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_check_MTVariance);
			this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_check_MVTrackingError);
			this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_label_NumberOfPortfolios);
			this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_spinEdit_OptimalPortfolioCount);
			this.m_panel_NumberOfPortfoliosContainer.Controls.Add(this.m_button_Optimize);
			this.m_panel_NumberOfPortfoliosContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panel_NumberOfPortfoliosContainer.Location = new System.Drawing.Point(0, 0);
			this.m_panel_NumberOfPortfoliosContainer.Margin = new System.Windows.Forms.Padding(0);
			this.m_panel_NumberOfPortfoliosContainer.Name = "m_panel_NumberOfPortfoliosContainer";
			this.m_panel_NumberOfPortfoliosContainer.Size = new System.Drawing.Size(544, 40);
			this.m_panel_NumberOfPortfoliosContainer.TabIndex = 0;
			//
			// m_check_MTVariance
			//
			this.m_check_MTVariance.Location = new System.Drawing.Point(336, 12);
			this.m_check_MTVariance.MenuManager = this.m_BarManager;
			this.m_check_MTVariance.Name = "m_check_MTVariance";
			this.m_check_MTVariance.Properties.Caption = "Variance";
			this.m_check_MTVariance.Size = new System.Drawing.Size(68, 19);
			this.m_check_MTVariance.TabIndex = 7;
			this.m_check_MTVariance.CheckedChanged += new System.EventHandler(this.OnMTVarianceCheckedChanged);
			//
			// m_check_MVTrackingError
			//
			this.m_check_MVTrackingError.Location = new System.Drawing.Point(336, 12);
			this.m_check_MVTrackingError.MenuManager = this.m_BarManager;
			this.m_check_MVTrackingError.Name = "m_check_MVTrackingError";
			this.m_check_MVTrackingError.Properties.Caption = "Tracking Error";
			this.m_check_MVTrackingError.Size = new System.Drawing.Size(100, 19);
			this.m_check_MVTrackingError.TabIndex = 6;
			this.m_check_MVTrackingError.CheckedChanged += new System.EventHandler(this.OnMVTrackingErrorCheckedChanged);
			//
			// m_label_NumberOfPortfolios
			//
			this.m_label_NumberOfPortfolios.Location = new System.Drawing.Point(10, 13);
			this.m_label_NumberOfPortfolios.Name = "m_label_NumberOfPortfolios";
			this.m_label_NumberOfPortfolios.Size = new System.Drawing.Size(102, 13);
			this.m_label_NumberOfPortfolios.TabIndex = 0;
			this.m_label_NumberOfPortfolios.Text = "Number of Portfolios:";
			//
			// m_panel_ReturnFilter
			//
			this.m_panel_ReturnFilter.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_ReturnFilter.InnerContainer = this.m_panel_ReturnFilterContainer;
			this.m_panel_ReturnFilter.Location = new System.Drawing.Point(1, 63);
			this.m_panel_ReturnFilter.Margin = new System.Windows.Forms.Padding(0);
			this.m_panel_ReturnFilter.Name = "m_panel_ReturnFilter";
			this.m_panel_ReturnFilter.Size = new System.Drawing.Size(544, 40);
			this.m_panel_ReturnFilter.TabIndex = 4;
			//
			// m_panel_ReturnFilterContainer
			//
			this.m_panel_ReturnFilterContainer.Controls.Add(this.m_label_ReturnFilterMaximum);
			this.m_panel_ReturnFilterContainer.Controls.Add(this.m_rangeTrackBar_MVReturn);
			this.m_panel_ReturnFilterContainer.Controls.Add(this.m_label_Return);
			this.m_panel_ReturnFilterContainer.Controls.Add(this.m_label_ReturnFilterMinimum);
			this.m_panel_ReturnFilterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panel_ReturnFilterContainer.Location = new System.Drawing.Point(0, 0);
			this.m_panel_ReturnFilterContainer.Margin = new System.Windows.Forms.Padding(0);
			this.m_panel_ReturnFilterContainer.Name = "m_panel_ReturnFilterContainer";
			this.m_panel_ReturnFilterContainer.Size = new System.Drawing.Size(544, 40);
			this.m_panel_ReturnFilterContainer.TabIndex = 0;
			//
			// m_panel_RiskFilter
			//
			this.m_panel_RiskFilter.InnerContainer = this.m_panel_RiskFilterContainer;
			this.m_panel_RiskFilter.Location = new System.Drawing.Point(1, 103);
			this.m_panel_RiskFilter.Name = "m_panel_RiskFilter";
			this.m_panel_RiskFilter.Size = new System.Drawing.Size(544, 40);
			this.m_panel_RiskFilter.TabIndex = 4;
			//
			// m_panel_RiskFilterContainer
			//
			this.m_panel_RiskFilterContainer.Controls.Add(this.m_label_RiskFilterMaximum);
			this.m_panel_RiskFilterContainer.Controls.Add(this.m_label_Risk);
			this.m_panel_RiskFilterContainer.Controls.Add(this.m_rangeTrackBar_MVRisk);
			this.m_panel_RiskFilterContainer.Controls.Add(this.m_label_RiskFilterMinimum);
			this.m_panel_RiskFilterContainer.Location = new System.Drawing.Point(0, 1);
			this.m_panel_RiskFilterContainer.Name = "m_panel_RiskFilterContainer";
			this.m_panel_RiskFilterContainer.Size = new System.Drawing.Size(544, 39);
			this.m_panel_RiskFilterContainer.TabIndex = 0;
			//
			// m_label_RiskFilterMaximum
			//
			this.m_label_RiskFilterMaximum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.m_label_RiskFilterMaximum.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.m_label_RiskFilterMaximum.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_label_RiskFilterMaximum.Location = new System.Drawing.Point(410, 12);
			this.m_label_RiskFilterMaximum.Name = "m_label_RiskFilterMaximum";
			this.m_label_RiskFilterMaximum.Size = new System.Drawing.Size(39, 13);
			this.m_label_RiskFilterMaximum.TabIndex = 17;
			this.m_label_RiskFilterMaximum.Text = "10.00%";
			//
			// m_label_Risk
			//
			this.m_label_Risk.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_label_Risk.Location = new System.Drawing.Point(10, 12);
			this.m_label_Risk.Name = "m_label_Risk";
			this.m_label_Risk.Size = new System.Drawing.Size(19, 13);
			this.m_label_Risk.TabIndex = 15;
			this.m_label_Risk.Tag = "";
			this.m_label_Risk.Text = "Risk";
			//
			// m_rangeTrackBar_MVRisk
			//
			this.m_rangeTrackBar_MVRisk.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
			this.m_rangeTrackBar_MVRisk.Location = new System.Drawing.Point(154, 12);
			this.m_rangeTrackBar_MVRisk.MaximumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_MVRisk.MinimumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_MVRisk.Name = "m_rangeTrackBar_MVRisk";
			this.m_rangeTrackBar_MVRisk.Properties.AllowFocused = false;
			this.m_rangeTrackBar_MVRisk.Properties.AutoSize = false;
			this.m_rangeTrackBar_MVRisk.Properties.Minimum = 5;
			this.m_rangeTrackBar_MVRisk.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
			this.m_rangeTrackBar_MVRisk.Size = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_MVRisk.TabIndex = 15;
			this.m_rangeTrackBar_MVRisk.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(5, 8);
			this.m_rangeTrackBar_MVRisk.EditValueChanged += new System.EventHandler(this.m_rangeTrackBar_MVRisk_OnEditValueChanged);
			//
			// m_label_RiskFilterMinimum
			//
			this.m_label_RiskFilterMinimum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.m_label_RiskFilterMinimum.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.m_label_RiskFilterMinimum.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_label_RiskFilterMinimum.Location = new System.Drawing.Point(109, 12);
			this.m_label_RiskFilterMinimum.Name = "m_label_RiskFilterMinimum";
			this.m_label_RiskFilterMinimum.Size = new System.Drawing.Size(39, 13);
			this.m_label_RiskFilterMinimum.TabIndex = 15;
			this.m_label_RiskFilterMinimum.Text = "00.00%";
			//
			// m_panel_TrackingErrorFilter
			//
			this.m_panel_TrackingErrorFilter.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_TrackingErrorFilter.InnerContainer = this.m_panel_TrackingErrorFilterContainer;
			this.m_panel_TrackingErrorFilter.Location = new System.Drawing.Point(1, 143);
			this.m_panel_TrackingErrorFilter.Name = "m_panel_TrackingErrorFilter";
			this.m_panel_TrackingErrorFilter.Size = new System.Drawing.Size(544, 40);
			this.m_panel_TrackingErrorFilter.TabIndex = 4;
			//
			// m_panel_TrackingErrorFilterContainer
			//
			this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_label_TEFilterMaximum);
			this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_label_TEFilterMinimum);
			this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_label_TE);
			this.m_panel_TrackingErrorFilterContainer.Controls.Add(this.m_rangeTrackBar_TrackingError);
			this.m_panel_TrackingErrorFilterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panel_TrackingErrorFilterContainer.Location = new System.Drawing.Point(0, 0);
			this.m_panel_TrackingErrorFilterContainer.Margin = new System.Windows.Forms.Padding(30);
			this.m_panel_TrackingErrorFilterContainer.Name = "m_panel_TrackingErrorFilterContainer";
			this.m_panel_TrackingErrorFilterContainer.Size = new System.Drawing.Size(544, 40);
			this.m_panel_TrackingErrorFilterContainer.TabIndex = 0;
			//
			// m_panel_TrackingErrorTwoFilter
			//
			this.m_panel_TrackingErrorTwoFilter.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_TrackingErrorTwoFilter.InnerContainer = this.m_panel_TrackingErrorTwoFilterContainer;
			this.m_panel_TrackingErrorTwoFilter.Location = new System.Drawing.Point(1, 183);
			this.m_panel_TrackingErrorTwoFilter.Name = "m_panel_TrackingErrorTwoFilter";
			this.m_panel_TrackingErrorTwoFilter.Size = new System.Drawing.Size(544, 40);
			this.m_panel_TrackingErrorTwoFilter.TabIndex = 4;
			//
			// m_panel_TrackingErrorTwoFilterContainer
			//
			this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_label_TE2FilterMaximum);
			this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_label_TE2FilterMinimum);
			this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_label_TE2);
			this.m_panel_TrackingErrorTwoFilterContainer.Controls.Add(this.m_rangeTrackBar_TrackingErrorTwo);
			this.m_panel_TrackingErrorTwoFilterContainer.Location = new System.Drawing.Point(0, 0);
			this.m_panel_TrackingErrorTwoFilterContainer.Name = "m_panel_TrackingErrorTwoFilterContainer";
			this.m_panel_TrackingErrorTwoFilterContainer.Size = new System.Drawing.Size(544, 40);
			this.m_panel_TrackingErrorTwoFilterContainer.TabIndex = 0;
			//
			// m_label_TE2FilterMaximum
			//
			this.m_label_TE2FilterMaximum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.m_label_TE2FilterMaximum.Location = new System.Drawing.Point(410, 12);
			this.m_label_TE2FilterMaximum.Name = "m_label_TE2FilterMaximum";
			this.m_label_TE2FilterMaximum.Size = new System.Drawing.Size(39, 13);
			this.m_label_TE2FilterMaximum.TabIndex = 15;
			this.m_label_TE2FilterMaximum.Tag = "";
			this.m_label_TE2FilterMaximum.Text = "10.00%";
			//
			// m_label_TE2FilterMinimum
			//
			this.m_label_TE2FilterMinimum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_label_TE2FilterMinimum.Location = new System.Drawing.Point(109, 12);
			this.m_label_TE2FilterMinimum.Name = "m_label_TE2FilterMinimum";
			this.m_label_TE2FilterMinimum.Size = new System.Drawing.Size(39, 13);
			this.m_label_TE2FilterMinimum.TabIndex = 14;
			this.m_label_TE2FilterMinimum.Tag = "";
			this.m_label_TE2FilterMinimum.Text = "00.00%";
			//
			// m_label_TE2
			//
			this.m_label_TE2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_label_TE2.Location = new System.Drawing.Point(10, 12);
			this.m_label_TE2.Name = "m_label_TE2";
			this.m_label_TE2.Size = new System.Drawing.Size(90, 13);
			this.m_label_TE2.TabIndex = 16;
			this.m_label_TE2.Tag = "";
			this.m_label_TE2.Text = "Tracking Error Two";
			//
			// m_rangeTrackBar_TrackingErrorTwo
			//
			this.m_rangeTrackBar_TrackingErrorTwo.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
			this.m_rangeTrackBar_TrackingErrorTwo.Location = new System.Drawing.Point(154, 12);
			this.m_rangeTrackBar_TrackingErrorTwo.MaximumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_TrackingErrorTwo.MinimumSize = new System.Drawing.Size(250, 20);
			this.m_rangeTrackBar_TrackingErrorTwo.Name = "m_rangeTrackBar_TrackingErrorTwo";
			this.m_rangeTrackBar_TrackingErrorTwo.Properties.TickFrequency = 10;
			this.m_rangeTrackBar_TrackingErrorTwo.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
			this.m_rangeTrackBar_TrackingErrorTwo.Size = new System.Drawing.Size(250, 45);
			this.m_rangeTrackBar_TrackingErrorTwo.TabIndex = 13;
			this.m_rangeTrackBar_TrackingErrorTwo.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(2, 7);
			this.m_rangeTrackBar_TrackingErrorTwo.EditValueChanged += new System.EventHandler(this.m_rangeTrackBar_TrackingErrorTwo_EditValueChanged);
			//
			// m_panel_BottomContent
			//
			this.m_panel_BottomContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked;
			this.m_panel_BottomContent.Location = new System.Drawing.Point(0, 204);
			this.m_panel_BottomContent.Name = "m_panel_BottomContent";
			this.m_panel_BottomContent.Size = new System.Drawing.Size(831, 454);
			this.m_panel_BottomContent.TabIndex = 4;
			//
			// m_panel_BottomLeft
			//
			this.m_panel_BottomLeft.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_BottomLeft.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_BottomLeft.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Office2003Stacked;
			this.m_panel_BottomLeft.Location = new System.Drawing.Point(0, 0);
			this.m_panel_BottomLeft.MaximumSize = new System.Drawing.Size(400, -1);
			this.m_panel_BottomLeft.Name = "m_panel_BottomLeft";
			this.m_panel_BottomLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_panel_BottomLeft.Size = new System.Drawing.Size(400, 454);
			this.m_panel_BottomLeft.SplitterSize = 0;
			this.m_panel_BottomLeft.TabIndex = 4;
			this.m_panel_BottomLeft.Text = "Portfolio Attributes";
			//
			// m_panel_Expand
			//
			this.m_panel_Expand.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_Expand.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_Expand.InnerContainer = this.m_panel_ExpandContainer;
			this.m_panel_Expand.Location = new System.Drawing.Point(0, 0);
			this.m_panel_Expand.MinimumSize = new System.Drawing.Size(22, -1);
			this.m_panel_Expand.Name = "m_panel_Expand";
			this.m_panel_Expand.Size = new System.Drawing.Size(22, 454);
			this.m_panel_Expand.TabIndex = 4;
			this.m_panel_Expand.Text = "Portfolio Attributes";
			//
			// m_panel_ExpandContainer
			//
			this.m_panel_ExpandContainer.Controls.Add(this.m_group_Expand);
			this.m_panel_ExpandContainer.Location = new System.Drawing.Point(0, 0);
			this.m_panel_ExpandContainer.Name = "m_panel_ExpandContainer";
			this.m_panel_ExpandContainer.Size = new System.Drawing.Size(22, 454);
			this.m_panel_ExpandContainer.TabIndex = 0;
			//
			// m_group_Expand
			//
			this.m_group_Expand.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(139)), ((System.Byte)(160)), ((System.Byte)(188)));
			this.m_group_Expand.Appearance.Options.UseBackColor = true;
			this.m_group_Expand.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(139)), ((System.Byte)(160)), ((System.Byte)(188)));
			this.m_group_Expand.AppearanceCaption.BorderColor = System.Drawing.Color.White;
			this.m_group_Expand.AppearanceCaption.Options.UseBackColor = true;
			this.m_group_Expand.AppearanceCaption.Options.UseBorderColor = true;
			this.m_group_Expand.AppearanceCaption.Options.UseTextOptions = true;
			this.m_group_Expand.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.m_group_Expand.CaptionLocation = DevExpress.Utils.Locations.Left;
			this.m_group_Expand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_group_Expand.Location = new System.Drawing.Point(0, 0);
			this.m_group_Expand.LookAndFeel.SkinName = "Office 2010 Blue";
			this.m_group_Expand.LookAndFeel.UseDefaultLookAndFeel = false;
			this.m_group_Expand.Name = "m_group_Expand";
			this.m_group_Expand.Size = new System.Drawing.Size(22, 454);
			this.m_group_Expand.TabIndex = 0;
			this.m_group_Expand.Text = "Portfolio Attributes ▼";
			this.m_group_Expand.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ShowOrHideGridsOnMouseDoubleClick);
			//
			// m_panel_Grids
			//
			this.m_panel_Grids.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_Grids.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
			this.m_panel_Grids.Location = new System.Drawing.Point(22, 0);
			this.m_panel_Grids.Name = "m_panel_Grids";
			this.m_panel_Grids.Size = new System.Drawing.Size(378, 454);
			this.m_panel_Grids.SplitterSize = 0;
			this.m_panel_Grids.TabIndex = 4;
			//
			// m_panel_PortfolioAttributes
			//
			this.m_panel_PortfolioAttributes.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.m_panel_PortfolioAttributes.InnerContainer = this.m_panel_PortfolioAttributesContainer;
			this.m_panel_PortfolioAttributes.Location = new System.Drawing.Point(1, 1);
			this.m_panel_PortfolioAttributes.Name = "m_panel_PortfolioAttributes";
			this.m_panel_PortfolioAttributes.Size = new System.Drawing.Size(376, 150);
			this.m_panel_PortfolioAttributes.TabIndex = 4;
			//
			// m_panel_PortfolioAttributesContainer
			//
			this.m_panel_PortfolioAttributesContainer.Controls.Add(this.m_grid_PortfolioAttributes);
			this.m_panel_PortfolioAttributesContainer.Location = new System.Drawing.Point(0, 0);
			this.m_panel_PortfolioAttributesContainer.Name = "m_panel_PortfolioAttributesContainer";
			this.m_panel_PortfolioAttributesContainer.Size = new System.Drawing.Size(376, 150);
			this.m_panel_PortfolioAttributesContainer.TabIndex = 0;
			//
			// m_panel_Weights
			//
			this.m_panel_Weights.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
			this.m_panel_Weights.InnerContainer = this.m_panel_WeightsContainer;
			this.m_panel_Weights.Location = new System.Drawing.Point(1, 151);
			this.m_panel_Weights.Name = "m_panel_Weights";
			this.m_panel_Weights.Size = new System.Drawing.Size(376, 302);
			this.m_panel_Weights.TabIndex = 4;
			//
			// m_panel_WeightsContainer
			//
			this.m_panel_WeightsContainer.Controls.Add(this.m_grid_WeightsConstraints);
			this.m_panel_WeightsContainer.Location = new System.Drawing.Point(0, 1);
			this.m_panel_WeightsContainer.Name = "m_panel_WeightsContainer";
			this.m_panel_WeightsContainer.Size = new System.Drawing.Size(376, 301);
			this.m_panel_WeightsContainer.TabIndex = 0;
			//
			// m_panel_Charts
			//
			this.m_panel_Charts.InnerContainer = this.m_panel_ChartsContainer;
			this.m_panel_Charts.Location = new System.Drawing.Point(404, 0);
			this.m_panel_Charts.Name = "m_panel_Charts";
			this.m_panel_Charts.Size = new System.Drawing.Size(427, 454);
			this.m_panel_Charts.TabIndex = 4;
			//
			// m_panel_ChartsContainer
			//
			this.m_panel_ChartsContainer.Controls.Add(this.m_popup_SaveOptimalPortfolio);
			this.m_panel_ChartsContainer.Controls.Add(this.m_chart_EfficientFrontier);
			this.m_panel_ChartsContainer.Location = new System.Drawing.Point(1, 1);
			this.m_panel_ChartsContainer.Name = "m_panel_ChartsContainer";
			this.m_panel_ChartsContainer.Size = new System.Drawing.Size(425, 452);
			this.m_panel_ChartsContainer.TabIndex = 0;
			//
			// m_panel_LeftNavigation
			//
			this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
			this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
			this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
			this.m_panel_LeftNavigation.Size = new System.Drawing.Size(120, 664);
			this.m_panel_LeftNavigation.TabIndex = 12;
			//
			// m_listBox_Portfolios
			//
			this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(239)), ((System.Byte)(229)));
			this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
			this.m_listBox_Portfolios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listBox_Portfolios.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.m_listBox_Portfolios.Items.AddRange(new object[] {
				"Current",
				"Benchmark",
				"Benchmark 2"});
			this.m_listBox_Portfolios.Location = new System.Drawing.Point(2, 2);
			this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
			this.m_listBox_Portfolios.Size = new System.Drawing.Size(116, 660);
			this.m_listBox_Portfolios.TabIndex = 3;
			this.m_listBox_Portfolios.SelectedValueChanged += new System.EventHandler(this.m_listBox_Portfolios_OnSelectedValueChanged);
			this.m_listBox_Portfolios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listBox_Portfolios_MouseClick);
			//
			// m_panel_ParametersPlaceHoldeContainer
			//
			this.m_panel_ParametersPlaceHoldeContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panel_ParametersPlaceHoldeContainer.Location = new System.Drawing.Point(0, 0);
			this.m_panel_ParametersPlaceHoldeContainer.Name = "m_panel_ParametersPlaceHoldeContainer";
			this.m_panel_ParametersPlaceHoldeContainer.Size = new System.Drawing.Size(0, 0);
			this.m_panel_ParametersPlaceHoldeContainer.TabIndex = 0;
			//
			// m_panel_ParametersPlaceHolde
			//
			this.m_panel_ParametersPlaceHolde.InnerContainer = this.m_panel_ParametersPlaceHoldeContainer;
			this.m_panel_ParametersPlaceHolde.Location = new System.Drawing.Point(1, 183);
			this.m_panel_ParametersPlaceHolde.Name = "m_panel_ParametersPlaceHolde";
			this.m_panel_ParametersPlaceHolde.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.m_panel_ParametersPlaceHolde.Size = new System.Drawing.Size(473, 40);
			this.m_panel_ParametersPlaceHolde.TabIndex = 4;
			//
			// m_panel_WeightConstraints
			//
			this.m_panel_WeightConstraints.Location = new System.Drawing.Point(3, 3);
			this.m_panel_WeightConstraints.Name = "m_panel_WeightConstraints";
			this.m_panel_WeightConstraints.Size = new System.Drawing.Size(200, 256);
			this.m_panel_WeightConstraints.TabIndex = 4;
			//
			// m_OptimizationErrorProvider
			//
			this.m_OptimizationErrorProvider.ContainerControl = this;
			//
			// FormPOptimization
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_panel_Content);
			this.Controls.Add(this.m_panel_LeftNavigation);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "FormPOptimization";
			this.Size = new System.Drawing.Size(957, 664);
			((System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efficientFrontierBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pOptimizationDataSetBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.portfoliosBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_BarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_RenamePortfolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repositoryItem_ShowPortfolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagramPane1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagramPane2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagramPane3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(secondaryAxisX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(secondaryAxisX2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chart_EfficientFrontier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_PopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ChartPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVReturn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_OptimalPortfolioCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_popup_SaveOptimalPortfolio)).EndInit();
			this.m_popup_SaveOptimalPortfolio.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_group_RenameOptimalPortfolio)).EndInit();
			this.m_group_RenameOptimalPortfolio.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_button_SaveOptimalPortfolioAs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grid_WeightsConstraints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridView_WeightsConstraints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.portfolioAttributesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Content)).EndInit();
			this.m_panel_Content.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
			this.m_panel_TopContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_OptimizationType)).EndInit();
			this.m_panel_OptimizationType.ResumeLayout(false);
			this.m_panel_OptimizationTypeContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_listBox_OptimizationType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
			this.m_panel_Parameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_NumberOfPortfolios)).EndInit();
			this.m_panel_NumberOfPortfolios.ResumeLayout(false);
			this.m_panel_NumberOfPortfoliosContainer.ResumeLayout(false);
			this.m_panel_NumberOfPortfoliosContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_check_MTVariance.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_check_MVTrackingError.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_ReturnFilter)).EndInit();
			this.m_panel_ReturnFilter.ResumeLayout(false);
			this.m_panel_ReturnFilterContainer.ResumeLayout(false);
			this.m_panel_ReturnFilterContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_RiskFilter)).EndInit();
			this.m_panel_RiskFilter.ResumeLayout(false);
			this.m_panel_RiskFilterContainer.ResumeLayout(false);
			this.m_panel_RiskFilterContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_MVRisk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorFilter)).EndInit();
			this.m_panel_TrackingErrorFilter.ResumeLayout(false);
			this.m_panel_TrackingErrorFilterContainer.ResumeLayout(false);
			this.m_panel_TrackingErrorFilterContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_TrackingErrorTwoFilter)).EndInit();
			this.m_panel_TrackingErrorTwoFilter.ResumeLayout(false);
			this.m_panel_TrackingErrorTwoFilterContainer.ResumeLayout(false);
			this.m_panel_TrackingErrorTwoFilterContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rangeTrackBar_TrackingErrorTwo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).EndInit();
			this.m_panel_BottomContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomLeft)).EndInit();
			this.m_panel_BottomLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Expand)).EndInit();
			this.m_panel_Expand.ResumeLayout(false);
			this.m_panel_ExpandContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_group_Expand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Grids)).EndInit();
			this.m_panel_Grids.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioAttributes)).EndInit();
			this.m_panel_PortfolioAttributes.ResumeLayout(false);
			this.m_panel_PortfolioAttributesContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Weights)).EndInit();
			this.m_panel_Weights.ResumeLayout(false);
			this.m_panel_WeightsContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_Charts)).EndInit();
			this.m_panel_Charts.ResumeLayout(false);
			this.m_panel_ChartsContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
			this.m_panel_LeftNavigation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_panel_ParametersPlaceHolde)).EndInit();
			this.m_panel_ParametersPlaceHolde.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_panel_WeightConstraints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_OptimizationErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion

		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private System.Windows.Forms.BindingSource portfoliosBindingSource;
		/// <summary>
		/// Owns every bar item and popup menu on this form; the menus built in the handlers are
		/// bound to it.
		/// </summary>
		private DevExpress.XtraBars.BarManager m_BarManager;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_barEdit_PortfolioName_RepositoryItem;
		/// <summary>
		/// The chart's context menu; its contents are replaced in OnBeforePopup each time it opens.
		/// </summary>
		private DevExpress.XtraBars.PopupMenu m_PopupMenu;
		private DevExpress.XtraBars.BarEditItem m_barEdit_PortfolioName;
		private DevExpress.XtraBars.BarButtonItem m_BarButtonDeletePortfolio;
		private DevExpress.XtraBars.BarButtonItem m_barButton_DuplicatePortfolio;

		private DevExpress.XtraBars.BarButtonItem m_barButton_AddPortfolio;
		/// <summary>
		/// Three panes show return against risk, against tracking error, and against the second
		/// benchmark's tracking error; each pane has a spline series and a point series.
		/// </summary>
		private DevExpress.XtraCharts.ChartControl m_chart_EfficientFrontier;
		private System.Windows.Forms.BindingSource pOptimizationDataSetBindingSource;
		/// <summary>
		/// Bound to the AssetWeightsConstraints table, whose row count is also checked against the
		/// licence before Optimize runs.
		/// </summary>
		private DevExpress.XtraGrid.GridControl m_grid_WeightsConstraints;
		private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_WeightsConstraints;
		private DevExpress.XtraEditors.SpinEdit m_spinEdit_OptimalPortfolioCount;
		private DevExpress.XtraEditors.SimpleButton m_button_Optimize;
		private DevExpress.XtraEditors.LabelControl m_label_ReturnFilterMaximum;
		private DevExpress.XtraEditors.LabelControl m_label_ReturnFilterMinimum;
		private DevExpress.XtraEditors.RangeTrackBarControl m_rangeTrackBar_MVReturn;
		/// <summary>
		/// One button shared by the portfolio-list menu and the chart menu; its caption and Tag are
		/// reset each time either menu adds it.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem m_barButton_SaveOptimalPortfolio;
		private DevExpress.XtraBars.PopupMenu m_popupMenu_Chart;
		private DevExpress.XtraBars.BarEditItem m_barEdit_ShowPortfolio;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_repositoryItem_ShowPortfolio;
		private DevExpress.XtraEditors.LabelControl m_label_TEFilterMaximum;
		private DevExpress.XtraEditors.LabelControl m_label_TEFilterMinimum;
		private DevExpress.XtraEditors.RangeTrackBarControl m_rangeTrackBar_TrackingError;
		private System.Windows.Forms.BindingSource efficientFrontierBindingSource;
		private System.Windows.Forms.BindingSource portfolioAttributesBindingSource;
		private DevExpress.XtraBars.PopupMenu m_ChartPopupMenu;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_repositoryItem_RenamePortfolio;
		private DevExpress.XtraGrid.Columns.GridColumn colOrder;
		private DevExpress.XtraGrid.Columns.GridColumn colSeriesName;
		private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
		private DevExpress.XtraGrid.Columns.GridColumn colWeight;
		private DevExpress.XtraGrid.Columns.GridColumn colMin;
		private DevExpress.XtraGrid.Columns.GridColumn colMax;
		private System.Windows.Forms.BindingSource efficientFrontierBindingSource1;
		private DevExpress.XtraGrid.GridControl m_grid_PortfolioAttributes;
		private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_PortfolioAttributes;
		private DevExpress.XtraEditors.LabelControl m_label_TE;
		private DevExpress.XtraEditors.LabelControl m_label_Return;
		private DevExpress.XtraBars.BarButtonItem m_barButton_Copy;
		/// <summary>
		/// Its Tag carries the ID of the portfolio to be saved from the moment it opens until a
		/// save.
		/// </summary>
		private DevExpress.XtraBars.PopupControlContainer m_popup_SaveOptimalPortfolio;
		private DevExpress.XtraEditors.GroupControl m_group_RenameOptimalPortfolio;
		private DevExpress.XtraEditors.ButtonEdit m_button_SaveOptimalPortfolioAs;
		private Janus.Windows.UI.Dock.UIPanelManager m_PanelManager;
		private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
		private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
		private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Content;
		private Janus.Windows.UI.Dock.UIPanelGroup m_panel_TopContent;
		private Janus.Windows.UI.Dock.UIPanelGroup m_panel_BottomContent;
		private Janus.Windows.UI.Dock.UIPanel m_panel_OptimizationType;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_OptimizationTypeContainer;
		private DevExpress.XtraEditors.ListBoxControl m_listBox_OptimizationType;
		private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Parameters;
		private Janus.Windows.UI.Dock.UIPanel m_panel_NumberOfPortfolios;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_NumberOfPortfoliosContainer;
		private Janus.Windows.UI.Dock.UIPanel m_panel_ReturnFilter;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ReturnFilterContainer;
		private Janus.Windows.UI.Dock.UIPanel m_panel_TrackingErrorFilter;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_TrackingErrorFilterContainer;
		private DevExpress.XtraEditors.LabelControl m_label_NumberOfPortfolios;
		private DevExpress.XtraEditors.RangeTrackBarControl m_rangeTrackBar_MVRisk;
		private DevExpress.XtraEditors.LabelControl m_label_RiskFilterMinimum;
		private DevExpress.XtraEditors.LabelControl m_label_Risk;
		private DevExpress.XtraEditors.LabelControl m_label_RiskFilterMaximum;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ParametersPlaceHoldeContainer;
		private Janus.Windows.UI.Dock.UIPanel m_panel_ParametersPlaceHolde;
		private Janus.Windows.UI.Dock.UIPanel m_panel_RiskFilter;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_RiskFilterContainer;
		/// <summary>
		/// Its width switches between 400 and 25 pixels as the grids are shown or hidden.
		/// </summary>
		private Janus.Windows.UI.Dock.UIPanelGroup m_panel_BottomLeft;
		private Janus.Windows.UI.Dock.UIPanel m_panel_Charts;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ChartsContainer;
		/// <summary>
		/// Appears with the Variance box at one location; checking it changes the optimization type
		/// only when the list is on MeanVariance.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit m_check_MVTrackingError;
		private Janus.Windows.UI.Dock.UIPanel m_panel_Expand;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ExpandContainer;
		private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Grids;
		private Janus.Windows.UI.Dock.UIPanel m_panel_PortfolioAttributes;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_PortfolioAttributesContainer;
		private Janus.Windows.UI.Dock.UIPanel m_panel_WeightConstraints;
		private Janus.Windows.UI.Dock.UIPanel m_panel_Weights;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_WeightsContainer;
		private DevExpress.XtraEditors.GroupControl m_group_Expand;
		/// <summary>
		/// Checking it changes the optimization type only when the list is on MeanTrackingError.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit m_check_MTVariance;
		/// <summary>
		/// Handed to the controller in the constructor so it can mark invalid input on this form.
		/// </summary>
		private System.Windows.Forms.ErrorProvider m_OptimizationErrorProvider;
		private Janus.Windows.UI.Dock.UIPanel m_panel_TrackingErrorTwoFilter;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_TrackingErrorTwoFilterContainer;
		private DevExpress.XtraEditors.LabelControl m_label_TE2FilterMaximum;
		private DevExpress.XtraEditors.LabelControl m_label_TE2FilterMinimum;
		private DevExpress.XtraEditors.LabelControl m_label_TE2;
		private DevExpress.XtraEditors.RangeTrackBarControl m_rangeTrackBar_TrackingErrorTwo;
	}
}
