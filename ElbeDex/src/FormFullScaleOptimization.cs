/*
 * Runs the full-scale optimisation screen as a thin view over a WFFullScaleViewController built
 * from the main form's session. The constructor builds the controls, hands the left panel to the
 * main form and maps each control to a TGUIElementID through the controller. After that,
 * OnFormStart prepares the chart and then asks the controller to repopulate. The selection and
 * value handlers forward each user edit to the controller, tagged with the same id the control was
 * registered under, unless the sender's Tag is set. The run button asks the controller to
 * optimise, and OnFormExit passes the exit on to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.Dom;
using Nevron.GraphicsCore;
using BelteTroTypes;
using EvdeNor;

namespace ElbeDex
{
    /// <summary>
    /// User control for the full-scale optimisation screen. It forwards user edits to the view
    /// controller and leaves all data loading and display to that controller through the registered
    /// components.
    /// </summary>
    public class FormFullScaleOptimization : DevExpress.XtraEditors.XtraUserControl, ISubForm
    {
        /// <summary>
        /// Returns a new, independent screen on each call. The main form must not be null, because
        /// the constructor reads its Session and a null form throws there.
        /// </summary>
        public static FormFullScaleOptimization Create(FormMain mainForm)
        {
            return new FormFullScaleOptimization(mainForm);
        }

        /// <summary>
        /// InitializeComponent must run first, because every control registered or formatted below
        /// is only created there.
        /// </summary>
        public FormFullScaleOptimization(FormMain mainForm)
        {
            // In InitializeComponent, each editor's starting value and the portfolio list's items
            // are set before the handler is attached. Because of that, no handler runs while
            // m_ViewController is still null. Keep that order if designer code changes.
            InitializeComponent();

            // Kept so the main form can be reached later. It is used right away to fill the left
            // navigation panel.
            m_MainForm = mainForm;
            // This single controller instance receives every forwarded edit and all the
            // registrations below. It is not replaced during the control's lifetime.
            m_ViewController = new WFFullScaleViewController(mainForm.Session);
            // Built on the same controller instance, so both refer to the same screen state.
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);
            // The main form fills the left navigation panel. That panel holds the portfolio list
            // whose selection drives the rest of the screen.
            m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);

            // Runs after InitializeComponent, which creates the panel manager and its panel tree
            // that this call formats.
            WFFormattingHelper.FormatPanelManager(m_panelManager);
            // Must follow the controller's creation, because every registration call goes through
            // m_ViewController.
            RegisterExternalObserverCallbacks();

            // With the tab headers hidden, the user cannot switch pages directly. The visible
            // parameter and description pages change only when code selects them, and both
            // controls are registered below so the controller can do that.
            m_tabControl_UtilityParameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            m_tabControl_UtilityDescriptions.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Lets the controller release or save its state when the user leaves this screen.
        /// </summary>
        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// The chart must be configured before RepopulateForm. InitializeChartControls clears all
        /// series, so running it afterwards would erase whatever the controller had just plotted.
        /// </summary>
        public void OnFormStart()
        {
            InitializeChartControls();
            m_ViewController.RepopulateForm();
        }

        /// <summary>
        /// Maps each control to a TGUIElementID so the controller can find and update it. The
        /// horizon combo, the portfolio list and both grids are each registered under two ids, some
        /// through RegisterComponent and some through RegisterScenarioComponent. Removing one
        /// registration can stop updates that depend on that id.
        /// </summary>
        private void RegisterExternalObserverCallbacks()
        {
            // Register standard controls
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit, m_comboBoxEdit_UtilityHorizon);

            // Register custom controls
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_UtilityType_ListBox, m_listBox_UtilityType);
            // Both tab controls are registered so the controller can bring the pages for the
            // selected utility type to the front.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_UtilityType_TabControl, m_tabControl_UtilityParameters);
            // The description tab control is registered under the TabPage id, not the TabControl
            // id used for the parameters tab control.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_UtilityType_TabPage, m_tabControl_UtilityDescriptions);
            // The combo's second id is the one its change handler reports as the source. The first
            // id, registered above, is not sent by any handler here.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit2, m_comboBoxEdit_UtilityHorizon);
            // Each spin edit's id here must match the id its handler passes. For example, the
            // power curvature editor is registered and reports under
            // WF_FullScale_HorizonTotalReturn. Changing one side only would send edits under an id
            // the control is not registered with.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_HorizonTotalReturn, m_spinEdit_PowerCurvature);
            // Kink threshold; its handler reports under WF_FullScale_HorizonYield.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_HorizonYield, m_spinEdit_KinkThreshold);
            // Kink right curvature; its handler reports under WF_FullScale_HorizonYieldChange.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_HorizonYieldChange, m_spinEdit_KinkRightCurvature);
            // Kink left slope; its handler reports under WF_FullScale_TransactionCostBidAsk.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_TransactionCostBidAsk, m_spinEdit_KinkLeftSlope);
            // S-shaped threshold; its handler reports under
            // WF_FullScale_TransactionCostCommPerBond.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_TransactionCostCommPerBond, m_spinEdit_SShapedThreshold);
            // S-shaped right curvature; its handler reports under
            // WF_FullScale_TransactionCostMinComm.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_TransactionCostMinComm, m_spinEdit_SShapedRightCurvature);
            // S-shaped left curvature; its handler reports under
            // WF_FullScale_TrackingErrorTargetSpreadChange.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_TrackingErrorTargetSpreadChange, m_spinEdit_SShapedLeftCurvature);
            // S-shaped shift; its handler reports under WF_FullScale_TrackingErrorMonthsToAverage.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_TrackingErrorMonthsToAverage, m_spinEdit_SShapedShiftParameter);
            // The chart is registered as a scenario component, so the controller plots the utility
            // curve into the line series prepared in InitializeChartControls.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_TrackingErrorHorizon, m_ChartControl);
            // The portfolio list and the weights grid are registered with RegisterComponent under
            // the context ids. Further down they are registered as scenario components under the
            // selected-portfolio ids.
            m_ViewController.RegisterComponent(TGUIElementID.WF_FullScale_PortfoliosContext_ListBox, m_listBox_Portfolios);
            m_ViewController.RegisterComponent(TGUIElementID.WF_FullScale_PortfoliosContext_GridControl, m_grid_PortfolioWeights);
            // This is the id the portfolio list handler passes with the selected PortfolioID.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_SelectedPortfolioID_ListBox, m_listBox_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_SelectedPortfolioID_GridControl, m_grid_PortfolioWeights);
            // The attributes grid gets a scenario id here and a plain PortfolioAttributes id in
            // the next line.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.WF_FullScale_SelectedPortfolioID_AttributesGridControl, m_grid_PortfolioAttributes);
            // This id has no WF_FullScale prefix, unlike the other ids registered here.
            m_ViewController.RegisterComponent(TGUIElementID.PortfolioAttributes_GridControl, m_grid_PortfolioAttributes);
        }

        /// <summary>
        /// Prepares a single unlabelled navy line on a fixed x range. Assumes the chart control's
        /// saved state holds at least one chart.
        /// </summary>
        private void InitializeChartControls()
        {
            // The chart comes from the state restored from resources in InitializeComponent. An
            // empty Charts collection would throw here.
            NChart chart = m_ChartControl.Charts[0];

            // Stretch together with Fill docking makes the chart follow the panel's size as the
            // user resizes the docked panels.
            chart.BoundsMode = BoundsMode.Stretch;
            chart.Dock = System.Windows.Forms.DockStyle.Fill;
            // Padding is a percentage of the parent, so the margins scale with the panel. For
            // example, on the 367-pixel-wide chart area the 3% side margin is about 11 pixels.
            chart.Padding = new NMarginsL(new NLength(3, NRelativeUnit.ParentPercentage),
                                          new NLength(10, NRelativeUnit.ParentPercentage),
                                          new NLength(3, NRelativeUnit.ParentPercentage),
                                          new NLength(5, NRelativeUnit.ParentPercentage));

            // Setup chart
            chart.Series.Clear();
            // The cast to NLineSeries is valid because the series is created with SeriesType.Line.
            // Changing that type would make the cast throw.
            NLineSeries series = (NLineSeries)chart.Series.Add(SeriesType.Line);
            // With the legend off, no legend entry appears for the single series.
            series.Legend.Mode = SeriesLegendMode.None;
            // Navy is the only styling the line gets. Its colour comes from this stroke style.
            series.BorderStyle = new NStrokeStyle(System.Drawing.Color.Navy);
            // Hiding data labels and markers leaves a plain curve, with no text or symbols at each
            // plotted point.
            series.DataLabelStyle.Visible = false;
            series.MarkerStyle.Visible = false;

            // The x axis gets a fixed range view, so its extent does not depend on the data the
            // controller plots.
            NAxis xaxis = chart.Axis(StandardAxis.PrimaryX);
            // The x axis shows outcomes from -1.0 to 1.0 whatever data is plotted, so the curve is
            // always drawn over the same range.
            xaxis.View = new NRangeAxisView(new NRange1DD(-1.0, 1.0));
            // The "as" cast yields null if the axis has a different scale configurator, and the
            // next line would then throw.
            NStandardScaleConfigurator xaxisConfig = xaxis.ScaleConfigurator as NStandardScaleConfigurator;
            // Tick labels follow the session's formatting preferences, so they match the number
            // format used elsewhere in the client.
            xaxisConfig.LabelValueFormatter = new NNumericValueFormatter(WFFormattingHelper.GetSwitchableValueFormatString(m_ViewController.Session.Preferences));
            // The axis title is fixed text and is not taken from the session preferences, unlike
            // the tick label format above.
            xaxisConfig.Title.Text = "Outcomes (Return)";

            // Setup title
            NStandardScaleConfigurator titleaxis = chart.Axis(StandardAxis.PrimaryY).ScaleConfigurator as NStandardScaleConfigurator;
            // The y axis title is set through the same kind of cast as the x axis, so a different
            // scale configurator would make this line throw as well.
            titleaxis.Title.Text = "Utility";
        }

        // ********************************** Event Handlers ********************************** \\

        #region New Selection Event Handling
        private void OnUtilityTypeListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            // Every handler below applies the same rule: a non-null Tag on the sender means the
            // change is not forwarded to the controller. Code that fills a control can set Tag to
            // keep its own writes from coming back as user edits.
            DevExpress.XtraEditors.ListBoxControl utilityTypeListBox = sender as DevExpress.XtraEditors.ListBoxControl;
            // SelectedItem is read without a null check, so this throws if the selection is
            // cleared while Tag is null.
            if (utilityTypeListBox.Tag == null)
                this.m_ViewController.SetUtilityType(utilityTypeListBox.SelectedItem.ToString(), TGUIElementID.WF_FullScale_UtilityType_ListBox);
        }

        /// <summary>
        /// Sends the chosen horizon as the ToString() of the selected item, so the controller
        /// receives that item's text, not the item object.
        /// </summary>
        private void OnUtilityHorizonComboBoxSelectedValueChanged(object sender, EventArgs e)
        {
            // The editor is set to DisableTextEditor, so the user can only pick a listed item.
            // SelectedItem is not checked for null here either.
            DevExpress.XtraEditors.ComboBoxEdit utilityHorizonCombobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // The Tag guard works as in the other handlers. The source id passed is ComboBoxEdit2,
            // matching that registration.
            if (utilityHorizonCombobox.Tag == null)
                this.m_ViewController.SetUtilityPeriodicity(utilityHorizonCombobox.SelectedItem.ToString(), TGUIElementID.WF_FullScale_UtilityPeriodicity_ComboBoxEdit2);
        }

        /// <summary>
        /// Runs with whatever parameters the controller already holds. Each spin edit pushes its
        /// value as soon as it changes, so no values are read from the form here.
        /// </summary>
        private void OnRunOptimizationButtonClick(object sender, EventArgs e)
        {
            // There is no Tag check here. Each click reaches the controller, including repeated
            // clicks.
            this.m_ViewController.RunFullScaleOptimization();
        }

        /// <summary>
        /// Example: one spin step up from the designer value 0 gives EditValue 0.1m. That value is
        /// sent as the double 0.1 with the WF_FullScale_HorizonTotalReturn id.
        /// </summary>
        private void OnPowerCurvatureSpinEditValueChanged(object sender, EventArgs e)
        {
            // EditValue is boxed, so the decimal unbox succeeds only while the editor holds a
            // decimal. The designer sets a decimal starting value with a 0.1 step. A null or
            // another numeric type would make the cast throw before the conversion to double.
            DevExpress.XtraEditors.SpinEdit powerCurvatureSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // While Tag is set, the edited value stays in the editor and the controller does not
            // receive it.
            if (powerCurvatureSpinEdit.Tag == null)
                this.m_ViewController.SetPowerCurvature((double)(decimal)powerCurvatureSpinEdit.EditValue, TGUIElementID.WF_FullScale_HorizonTotalReturn);
        }

        /// <summary>
        /// Kink parameters: threshold, right curvature and left slope. Each is sent separately, so
        /// the controller sees them one at a time, never as a set.
        /// </summary>
        private void OnKinkThresholdSpinEditValueChanged(object sender, EventArgs e)
        {
            // The `as` cast yields null if this handler is attached to a control that is not a
            // SpinEdit, and the Tag read below would then throw.
            DevExpress.XtraEditors.SpinEdit kinkThresholdSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // The value is unboxed as decimal and widened to double, like the power curvature
            // value. For example, 0.3m arrives as 0.3.
            if (kinkThresholdSpinEdit.Tag == null)
                this.m_ViewController.SetKinkThreshold((double)(decimal)kinkThresholdSpinEdit.EditValue, TGUIElementID.WF_FullScale_HorizonYield);
        }

        /// <summary>
        /// Right curvature of the kink. It reports under the same id it is registered with.
        /// </summary>
        private void OnKinkRightCurvatureSpinEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit kinkRightCurvatureSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // Skipped while Tag is set. Otherwise the decimal value is sent as a double.
            if (kinkRightCurvatureSpinEdit.Tag == null)
                this.m_ViewController.SetKinkRightCurvature((double)(decimal)kinkRightCurvatureSpinEdit.EditValue, TGUIElementID.WF_FullScale_HorizonYieldChange);
        }

        /// <summary>
        /// Left slope of the kink. It reports under the WF_FullScale_TransactionCostBidAsk id.
        /// </summary>
        private void OnKinkLeftSlopeSpinEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit kinkLeftSlopeSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // Same guard and conversion as the other kink handlers.
            if (kinkLeftSlopeSpinEdit.Tag == null)
                this.m_ViewController.SetKinkLeftSlope((double)(decimal)kinkLeftSlopeSpinEdit.EditValue, TGUIElementID.WF_FullScale_TransactionCostBidAsk);
        }

        /// <summary>
        /// S-shaped parameters: threshold, right and left curvature, and shift. These follow the
        /// same unbox rule as the power curvature handler.
        /// </summary>
        private void OnSShapedThresholdSpinEditValueChanged(object sender, EventArgs e)
        {
            // The S-shaped threshold is sent on its own, just as the kink values are.
            DevExpress.XtraEditors.SpinEdit sThresholdSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // The WF_FullScale_TransactionCostCommPerBond id here must stay equal to this editor's
            // registration id.
            if (sThresholdSpinEdit.Tag == null)
                this.m_ViewController.SetSThreshold((double)(decimal)sThresholdSpinEdit.EditValue, TGUIElementID.WF_FullScale_TransactionCostCommPerBond);
        }

        /// <summary>
        /// S-shaped right curvature. It reports under WF_FullScale_TransactionCostMinComm.
        /// </summary>
        private void OnSShapedRightCurvatureSpinEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit sRightCurvatureSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // Same Tag guard and decimal-to-double conversion.
            if (sRightCurvatureSpinEdit.Tag == null)
                this.m_ViewController.SetSRightCurvature((double)(decimal)sRightCurvatureSpinEdit.EditValue, TGUIElementID.WF_FullScale_TransactionCostMinComm);
        }

        /// <summary>
        /// S-shaped left curvature. It reports under WF_FullScale_TrackingErrorTargetSpreadChange.
        /// </summary>
        private void OnSShapedLeftCurvatureSpinEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit sLeftCurvatureSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // Same Tag guard and decimal-to-double conversion.
            if (sLeftCurvatureSpinEdit.Tag == null)
                this.m_ViewController.SetSLeftCurvature((double)(decimal)sLeftCurvatureSpinEdit.EditValue, TGUIElementID.WF_FullScale_TrackingErrorTargetSpreadChange);
        }

        /// <summary>
        /// S-shaped shift parameter. It reports under WF_FullScale_TrackingErrorMonthsToAverage.
        /// </summary>
        private void OnSShapedShiftParameterSpinEditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit sShiftParameterSpinEdit = sender as DevExpress.XtraEditors.SpinEdit;
            // Same Tag guard and decimal-to-double conversion.
            if (sShiftParameterSpinEdit.Tag == null)
                this.m_ViewController.SetSShiftParameter((double)(decimal)sShiftParameterSpinEdit.EditValue, TGUIElementID.WF_FullScale_TrackingErrorMonthsToAverage);
        }

        /// <summary>
        /// The list is data-bound, so SelectedValue is a DataRowView. It is null when nothing is
        /// selected or when the list still holds plain designer items, and that case is skipped.
        /// </summary>
        private void OnPortfoliosListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            // The cast expects a ListBoxControl. Any other sender gives null, and the Tag read
            // then throws.
            DevExpress.XtraEditors.ListBoxControl scenarioListBox = sender as DevExpress.XtraEditors.ListBoxControl;
            // Code that rebinds the list can set Tag, so a change in selection during the rebind
            // is not sent as a user choice.
            if (scenarioListBox.Tag == null)
            {
                // Retrieve the selected value and convert it to an integer
                DataRowView selectedPortfolioRow = scenarioListBox.SelectedValue as DataRowView;
                // The designer's string items fail the cast, so selecting one of them sends
                // nothing.
                if (selectedPortfolioRow != null)
                {
                    // The unbox requires the PortfolioID column to hold Int32 values. A column of
                    // any other integer type would throw here.
                    Int32 currentPortfolioID = (Int32)selectedPortfolioRow.Row["PortfolioID"];
                    // Example: a row whose PortfolioID is 7 sends SetSelectedPortfolioID(7, ...).
                    // The list shows PortfolioDisplayName but sends the id.
                    this.m_ViewController.SetSelectedPortfolioID(currentPortfolioID, TGUIElementID.WF_FullScale_SelectedPortfolioID_ListBox);
                }
            }
        }
        #endregion

        #region Windows Objects
        /// <summary>
        /// Created in the constructor from the main form's session and used for the life of the
        /// control.
        /// </summary>
        private WFFullScaleViewController m_ViewController;
        /// <summary>
        /// Built from the same controller in the constructor and held for the control's lifetime.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;
        /// <summary>
        /// The main form given to the constructor. It supplies the session and fills the left
        /// navigation panel.
        /// </summary>
        private FormMain m_MainForm;
        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components such as the panel manager. The controller is
            // not disposed here; OnFormExit is what notifies it.
            if (disposing && components != null)
            {
                // The container holds only components created with it, such as the panel manager.
                // Child controls are released through base.Dispose.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control always gets its own
            // cleanup.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFullScaleOptimization));
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_UtilityType = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_UtilityTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_listBox_UtilityType = new DevExpress.XtraEditors.ListBoxControl();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_UtilityParameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_UtilityParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_tabControl_UtilityParameters = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_Kink = new DevExpress.XtraTab.XtraTabPage();
            this.m_layoutControl_Kink = new DevExpress.XtraLayout.LayoutControl();
            this.m_spinEdit_KinkLeftSlope = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_KinkRightCurvature = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_KinkThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.m_layoutControlGroup_Kink = new DevExpress.XtraLayout.LayoutControlGroup();
            this.m_layoutControlItem_KinkThreshold = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControlItem_KinkRightCurvature = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControlItem_KinkLeftSlope = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_tabPage_Power = new DevExpress.XtraTab.XtraTabPage();
            this.m_layoutControl_Power = new DevExpress.XtraLayout.LayoutControl();
            this.m_spinEdit_PowerCurvature = new DevExpress.XtraEditors.SpinEdit();
            this.m_layoutControlGroup_Power = new DevExpress.XtraLayout.LayoutControlGroup();
            this.m_layoutControlItem_PowerCurvature = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_tabPage_SShaped = new DevExpress.XtraTab.XtraTabPage();
            this.m_layoutControl_SShaped = new DevExpress.XtraLayout.LayoutControl();
            this.m_spinEdit_SShapedShiftParameter = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_SShapedLeftCurvature = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_SShapedRightCurvature = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_SShapedThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.m_layoutControlGroup_SShaped = new DevExpress.XtraLayout.LayoutControlGroup();
            this.m_layoutControlItem_SShapedThreshold = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControlItem_SShapedRightCurvature = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControlItem_SShapedLeftCurvature = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_layoutControlItem_SShapedShiftParameter = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_panel_UtilityHorizon = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_UtilityHorizonContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_layoutControl_UtilityHorizon = new DevExpress.XtraLayout.LayoutControl();
            this.m_comboBoxEdit_UtilityHorizon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.m_layoutControlItem_UtilityHorizon = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_panel_Info = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Description = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_DescriptionContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_tabControl_UtilityDescriptions = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_KinkDescription = new DevExpress.XtraTab.XtraTabPage();
            this.m_tabPage_PowerDescription = new DevExpress.XtraTab.XtraTabPage();
            this.m_tabPage_SShapeDescription = new DevExpress.XtraTab.XtraTabPage();
            this.m_panel_Optimize = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_OptimizeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_button_RunOptimization = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_BottomContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_PortfolioStatistics = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_PortfolioAttributes = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_PortfolioAttributesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_PortfolioAttributes = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_PortfolioAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_PortfolioWeights = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_PortfolioWeightsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_PortfolioWeights = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_PortfolioWeights = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_UtilityChart = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_UtilityChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_ChartControl = new Nevron.Chart.WinForm.NChartControl();
            this.m_panel_LeftNavigation = new DevExpress.XtraEditors.PanelControl();
            this.m_listBox_Portfolios = new DevExpress.XtraEditors.ListBoxControl();
            this.m_label_PowerDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_label_KinkDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_label_SShapedDescription = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
            this.m_panel_TopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityType)).BeginInit();
            this.m_panel_UtilityType.SuspendLayout();
            this.m_panel_UtilityTypeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_UtilityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityParameters)).BeginInit();
            this.m_panel_UtilityParameters.SuspendLayout();
            this.m_panel_UtilityParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_UtilityParameters)).BeginInit();
            this.m_tabControl_UtilityParameters.SuspendLayout();
            this.m_tabPage_Kink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_Kink)).BeginInit();
            this.m_layoutControl_Kink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_KinkLeftSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_KinkRightCurvature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_KinkThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlGroup_Kink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_KinkThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_KinkRightCurvature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_KinkLeftSlope)).BeginInit();
            this.m_tabPage_Power.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_Power)).BeginInit();
            this.m_layoutControl_Power.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PowerCurvature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlGroup_Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_PowerCurvature)).BeginInit();
            this.m_tabPage_SShaped.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_SShaped)).BeginInit();
            this.m_layoutControl_SShaped.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedShiftParameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedLeftCurvature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedRightCurvature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlGroup_SShaped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedRightCurvature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedLeftCurvature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedShiftParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityHorizon)).BeginInit();
            this.m_panel_UtilityHorizon.SuspendLayout();
            this.m_panel_UtilityHorizonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_UtilityHorizon)).BeginInit();
            this.m_layoutControl_UtilityHorizon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBoxEdit_UtilityHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_UtilityHorizon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Info)).BeginInit();
            this.m_panel_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Description)).BeginInit();
            this.m_panel_Description.SuspendLayout();
            this.m_panel_DescriptionContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_UtilityDescriptions)).BeginInit();
            this.m_tabControl_UtilityDescriptions.SuspendLayout();
            this.m_tabPage_KinkDescription.SuspendLayout();
            this.m_tabPage_PowerDescription.SuspendLayout();
            this.m_tabPage_SShapeDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Optimize)).BeginInit();
            this.m_panel_Optimize.SuspendLayout();
            this.m_panel_OptimizeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).BeginInit();
            this.m_panel_BottomContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioStatistics)).BeginInit();
            this.m_panel_PortfolioStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioAttributes)).BeginInit();
            this.m_panel_PortfolioAttributes.SuspendLayout();
            this.m_panel_PortfolioAttributesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioWeights)).BeginInit();
            this.m_panel_PortfolioWeights.SuspendLayout();
            this.m_panel_PortfolioWeightsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioWeights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityChart)).BeginInit();
            this.m_panel_UtilityChart.SuspendLayout();
            this.m_panel_UtilityChartContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).BeginInit();
            this.m_panel_LeftNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelManager
            // 
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.DefaultPanelSettings.MinimumSize = new System.Drawing.Size(40, 30);
            this.m_panel_Main.Id = new System.Guid("33340449-35b6-4ff9-aea4-102482dc7921");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_TopContent.Id = new System.Guid("d78e642e-59b4-41f1-96ab-fa1325b5de98");
            this.m_panel_TopContent.StaticGroup = true;
            this.m_panel_UtilityType.Id = new System.Guid("d8914774-365d-43f6-bc3f-fd1f9ddf1070");
            this.m_panel_TopContent.Panels.Add(this.m_panel_UtilityType);
            this.m_panel_Parameters.Id = new System.Guid("107db8f3-221e-4e7b-a636-494f05ae5ca7");
            this.m_panel_Parameters.StaticGroup = true;
            this.m_panel_UtilityParameters.Id = new System.Guid("e1520762-adff-403e-a0db-40328adddd93");
            this.m_panel_Parameters.Panels.Add(this.m_panel_UtilityParameters);
            this.m_panel_UtilityHorizon.Id = new System.Guid("156213d9-1a54-4e62-af35-8b357f7ea89f");
            this.m_panel_Parameters.Panels.Add(this.m_panel_UtilityHorizon);
            this.m_panel_TopContent.Panels.Add(this.m_panel_Parameters);
            this.m_panel_Info.Id = new System.Guid("8b4788ef-7200-4db7-a959-625a32b9917f");
            this.m_panel_Info.StaticGroup = true;
            this.m_panel_Description.Id = new System.Guid("8da274b3-8183-4cc5-ab24-9e212a8ca635");
            this.m_panel_Info.Panels.Add(this.m_panel_Description);
            this.m_panel_Optimize.Id = new System.Guid("4551008f-f5de-48c8-8e42-43b1c58a8424");
            this.m_panel_Info.Panels.Add(this.m_panel_Optimize);
            this.m_panel_TopContent.Panels.Add(this.m_panel_Info);
            this.m_panel_Main.Panels.Add(this.m_panel_TopContent);
            this.m_panel_BottomContent.Id = new System.Guid("0dcc7669-b3e0-4d08-af7d-46cc45cf0751");
            this.m_panel_BottomContent.StaticGroup = true;
            this.m_panel_PortfolioStatistics.Id = new System.Guid("e7201239-4b7f-4876-aa28-028588a08d5c");
            this.m_panel_PortfolioStatistics.StaticGroup = true;
            this.m_panel_PortfolioAttributes.Id = new System.Guid("57a163bf-8ff5-4e91-99c7-b61b8c0fa239");
            this.m_panel_PortfolioStatistics.Panels.Add(this.m_panel_PortfolioAttributes);
            this.m_panel_PortfolioWeights.Id = new System.Guid("67aa859e-d3f9-4cad-9ec1-0043452f8bc6");
            this.m_panel_PortfolioStatistics.Panels.Add(this.m_panel_PortfolioWeights);
            this.m_panel_BottomContent.Panels.Add(this.m_panel_PortfolioStatistics);
            this.m_panel_UtilityChart.Id = new System.Guid("a3b11fd6-d7e8-450d-9b4f-9ad5d1a22043");
            this.m_panel_BottomContent.Panels.Add(this.m_panel_UtilityChart);
            this.m_panel_Main.Panels.Add(this.m_panel_BottomContent);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("33340449-35b6-4ff9-aea4-102482dc7921"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(581, 526), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("d78e642e-59b4-41f1-96ab-fa1325b5de98"), new System.Guid("33340449-35b6-4ff9-aea4-102482dc7921"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 200, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("d8914774-365d-43f6-bc3f-fd1f9ddf1070"), new System.Guid("d78e642e-59b4-41f1-96ab-fa1325b5de98"), 180, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("107db8f3-221e-4e7b-a636-494f05ae5ca7"), new System.Guid("d78e642e-59b4-41f1-96ab-fa1325b5de98"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 186, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("e1520762-adff-403e-a0db-40328adddd93"), new System.Guid("107db8f3-221e-4e7b-a636-494f05ae5ca7"), 166, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("156213d9-1a54-4e62-af35-8b357f7ea89f"), new System.Guid("107db8f3-221e-4e7b-a636-494f05ae5ca7"), 30, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("8b4788ef-7200-4db7-a959-625a32b9917f"), new System.Guid("d78e642e-59b4-41f1-96ab-fa1325b5de98"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 207, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("8da274b3-8183-4cc5-ab24-9e212a8ca635"), new System.Guid("8b4788ef-7200-4db7-a959-625a32b9917f"), 166, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("4551008f-f5de-48c8-8e42-43b1c58a8424"), new System.Guid("8b4788ef-7200-4db7-a959-625a32b9917f"), 30, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("0dcc7669-b3e0-4d08-af7d-46cc45cf0751"), new System.Guid("33340449-35b6-4ff9-aea4-102482dc7921"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 322, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("e7201239-4b7f-4876-aa28-028588a08d5c"), new System.Guid("0dcc7669-b3e0-4d08-af7d-46cc45cf0751"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 208, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("57a163bf-8ff5-4e91-99c7-b61b8c0fa239"), new System.Guid("e7201239-4b7f-4876-aa28-028588a08d5c"), 136, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("67aa859e-d3f9-4cad-9ec1-0043452f8bc6"), new System.Guid("e7201239-4b7f-4876-aa28-028588a08d5c"), 182, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("a3b11fd6-d7e8-450d-9b4f-9ad5d1a22043"), new System.Guid("0dcc7669-b3e0-4d08-af7d-46cc45cf0751"), 369, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("33340449-35b6-4ff9-aea4-102482dc7921"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("d78e642e-59b4-41f1-96ab-fa1325b5de98"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("d8914774-365d-43f6-bc3f-fd1f9ddf1070"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("107db8f3-221e-4e7b-a636-494f05ae5ca7"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("e1520762-adff-403e-a0db-40328adddd93"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("156213d9-1a54-4e62-af35-8b357f7ea89f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("8b4788ef-7200-4db7-a959-625a32b9917f"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("8da274b3-8183-4cc5-ab24-9e212a8ca635"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("4551008f-f5de-48c8-8e42-43b1c58a8424"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("0dcc7669-b3e0-4d08-af7d-46cc45cf0751"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("ff0d2cf4-442a-4b29-9723-75848c35decc"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("a3b11fd6-d7e8-450d-9b4f-9ad5d1a22043"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("e7201239-4b7f-4876-aa28-028588a08d5c"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("57a163bf-8ff5-4e91-99c7-b61b8c0fa239"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("67aa859e-d3f9-4cad-9ec1-0043452f8bc6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Location = new System.Drawing.Point(107, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(581, 526);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            this.m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopContent.MaximumSize = new System.Drawing.Size(-1, 200);
            this.m_panel_TopContent.MinimumSize = new System.Drawing.Size(-1, 200);
            this.m_panel_TopContent.Name = "m_panel_TopContent";
            this.m_panel_TopContent.Size = new System.Drawing.Size(581, 200);
            this.m_panel_TopContent.TabIndex = 4;
            this.m_panel_TopContent.Text = "Top Content";
            // 
            // m_panel_UtilityType
            // 
            this.m_panel_UtilityType.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_UtilityType.InnerContainer = this.m_panel_UtilityTypeContainer;
            this.m_panel_UtilityType.Location = new System.Drawing.Point(0, 0);
            this.m_panel_UtilityType.MaximumSize = new System.Drawing.Size(180, -1);
            this.m_panel_UtilityType.Name = "m_panel_UtilityType";
            this.m_panel_UtilityType.Size = new System.Drawing.Size(180, 200);
            this.m_panel_UtilityType.TabIndex = 4;
            this.m_panel_UtilityType.Text = "Utility Type";
            this.m_panel_UtilityTypeContainer.Controls.Add(this.m_listBox_UtilityType);
            this.m_panel_UtilityTypeContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_UtilityTypeContainer.Name = "m_panel_UtilityTypeContainer";
            this.m_panel_UtilityTypeContainer.Size = new System.Drawing.Size(178, 176);
            this.m_panel_UtilityTypeContainer.TabIndex = 0;
            // 
            // m_listBox_UtilityType
            // 
            this.m_listBox_UtilityType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_UtilityType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_UtilityType.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_UtilityType.Name = "m_listBox_UtilityType";
            this.m_listBox_UtilityType.Size = new System.Drawing.Size(178, 176);
            this.m_listBox_UtilityType.TabIndex = 0;
            this.m_listBox_UtilityType.SelectedValueChanged += new System.EventHandler(this.OnUtilityTypeListBoxSelectedValueChanged);
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.Location = new System.Drawing.Point(184, 0);
            this.m_panel_Parameters.MaximumSize = new System.Drawing.Size(230, -1);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(186, 200);
            this.m_panel_Parameters.TabIndex = 4;
            // 
            // m_panel_UtilityParameters
            // 
            this.m_panel_UtilityParameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_UtilityParameters.InnerContainer = this.m_panel_UtilityParametersContainer;
            this.m_panel_UtilityParameters.Location = new System.Drawing.Point(0, 0);
            this.m_panel_UtilityParameters.Name = "m_panel_UtilityParameters";
            this.m_panel_UtilityParameters.Size = new System.Drawing.Size(186, 166);
            this.m_panel_UtilityParameters.TabIndex = 4;
            this.m_panel_UtilityParameters.Text = "Parameters";
            this.m_panel_UtilityParametersContainer.Controls.Add(this.m_tabControl_UtilityParameters);
            this.m_panel_UtilityParametersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_UtilityParametersContainer.Name = "m_panel_UtilityParametersContainer";
            this.m_panel_UtilityParametersContainer.Size = new System.Drawing.Size(184, 142);
            this.m_panel_UtilityParametersContainer.TabIndex = 0;
            // 
            // m_tabControl_UtilityParameters
            // 
            this.m_tabControl_UtilityParameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_UtilityParameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_UtilityParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_UtilityParameters.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_UtilityParameters.Name = "m_tabControl_UtilityParameters";
            this.m_tabControl_UtilityParameters.PaintStyleName = "PropertyView";
            this.m_tabControl_UtilityParameters.SelectedTabPage = this.m_tabPage_Kink;
            this.m_tabControl_UtilityParameters.Size = new System.Drawing.Size(184, 142);
            this.m_tabControl_UtilityParameters.TabIndex = 0;
            this.m_tabControl_UtilityParameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_Power,
            this.m_tabPage_Kink,
            this.m_tabPage_SShaped});
            // 
            // m_tabPage_Kink
            // 
            this.m_tabPage_Kink.Controls.Add(this.m_layoutControl_Kink);
            this.m_tabPage_Kink.Name = "m_tabPage_Kink";
            this.m_tabPage_Kink.Size = new System.Drawing.Size(184, 122);
            this.m_tabPage_Kink.Text = "Kink";
            // 
            // m_layoutControl_Kink
            // 
            this.m_layoutControl_Kink.Controls.Add(this.m_spinEdit_KinkLeftSlope);
            this.m_layoutControl_Kink.Controls.Add(this.m_spinEdit_KinkRightCurvature);
            this.m_layoutControl_Kink.Controls.Add(this.m_spinEdit_KinkThreshold);
            this.m_layoutControl_Kink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_layoutControl_Kink.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControl_Kink.Name = "m_layoutControl_Kink";
            this.m_layoutControl_Kink.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(365, 298, 250, 350);
            this.m_layoutControl_Kink.Root = this.m_layoutControlGroup_Kink;
            this.m_layoutControl_Kink.Size = new System.Drawing.Size(184, 122);
            this.m_layoutControl_Kink.TabIndex = 0;
            this.m_layoutControl_Kink.Text = "layoutControl1";
            // 
            // m_spinEdit_KinkLeftSlope
            // 
            this.m_spinEdit_KinkLeftSlope.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_KinkLeftSlope.Location = new System.Drawing.Point(113, 60);
            this.m_spinEdit_KinkLeftSlope.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_KinkLeftSlope.Name = "m_spinEdit_KinkLeftSlope";
            this.m_spinEdit_KinkLeftSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_KinkLeftSlope.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_KinkLeftSlope.Size = new System.Drawing.Size(59, 20);
            this.m_spinEdit_KinkLeftSlope.StyleController = this.m_layoutControl_Kink;
            this.m_spinEdit_KinkLeftSlope.TabIndex = 6;
            this.m_spinEdit_KinkLeftSlope.ValueChanged += new System.EventHandler(this.OnKinkLeftSlopeSpinEditValueChanged);
            // 
            // m_spinEdit_KinkRightCurvature
            // 
            this.m_spinEdit_KinkRightCurvature.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_KinkRightCurvature.Location = new System.Drawing.Point(113, 36);
            this.m_spinEdit_KinkRightCurvature.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_KinkRightCurvature.Name = "m_spinEdit_KinkRightCurvature";
            this.m_spinEdit_KinkRightCurvature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_KinkRightCurvature.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_KinkRightCurvature.Size = new System.Drawing.Size(59, 20);
            this.m_spinEdit_KinkRightCurvature.StyleController = this.m_layoutControl_Kink;
            this.m_spinEdit_KinkRightCurvature.TabIndex = 5;
            this.m_spinEdit_KinkRightCurvature.ValueChanged += new System.EventHandler(this.OnKinkRightCurvatureSpinEditValueChanged);
            // 
            // m_spinEdit_KinkThreshold
            // 
            this.m_spinEdit_KinkThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_KinkThreshold.Location = new System.Drawing.Point(113, 12);
            this.m_spinEdit_KinkThreshold.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_KinkThreshold.Name = "m_spinEdit_KinkThreshold";
            this.m_spinEdit_KinkThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_KinkThreshold.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_KinkThreshold.Size = new System.Drawing.Size(59, 20);
            this.m_spinEdit_KinkThreshold.StyleController = this.m_layoutControl_Kink;
            this.m_spinEdit_KinkThreshold.TabIndex = 4;
            this.m_spinEdit_KinkThreshold.ValueChanged += new System.EventHandler(this.OnKinkThresholdSpinEditValueChanged);
            // 
            // m_layoutControlGroup_Kink
            // 
            this.m_layoutControlGroup_Kink.CustomizationFormText = "layoutControlGroup1";
            this.m_layoutControlGroup_Kink.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.m_layoutControlGroup_Kink.GroupBordersVisible = false;
            this.m_layoutControlGroup_Kink.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.m_layoutControlItem_KinkThreshold,
            this.m_layoutControlItem_KinkRightCurvature,
            this.m_layoutControlItem_KinkLeftSlope});
            this.m_layoutControlGroup_Kink.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControlGroup_Kink.Name = "Root";
            this.m_layoutControlGroup_Kink.OptionsItemText.TextToControlDistance = 20;
            this.m_layoutControlGroup_Kink.Size = new System.Drawing.Size(184, 122);
            this.m_layoutControlGroup_Kink.Text = "Root";
            this.m_layoutControlGroup_Kink.TextVisible = false;
            // 
            // m_layoutControlItem_KinkThreshold
            // 
            this.m_layoutControlItem_KinkThreshold.Control = this.m_spinEdit_KinkThreshold;
            this.m_layoutControlItem_KinkThreshold.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_KinkThreshold.CustomizationFormText = "layoutControlItem1";
            this.m_layoutControlItem_KinkThreshold.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControlItem_KinkThreshold.Name = "m_layoutControlItem_KinkThreshold";
            this.m_layoutControlItem_KinkThreshold.Size = new System.Drawing.Size(164, 24);
            this.m_layoutControlItem_KinkThreshold.Text = "Threshold:";
            this.m_layoutControlItem_KinkThreshold.TextSize = new System.Drawing.Size(81, 13);
            // 
            // m_layoutControlItem_KinkRightCurvature
            // 
            this.m_layoutControlItem_KinkRightCurvature.Control = this.m_spinEdit_KinkRightCurvature;
            this.m_layoutControlItem_KinkRightCurvature.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_KinkRightCurvature.CustomizationFormText = "Right Curvature:";
            this.m_layoutControlItem_KinkRightCurvature.Location = new System.Drawing.Point(0, 24);
            this.m_layoutControlItem_KinkRightCurvature.Name = "m_layoutControlItem_KinkRightCurvature";
            this.m_layoutControlItem_KinkRightCurvature.Size = new System.Drawing.Size(164, 24);
            this.m_layoutControlItem_KinkRightCurvature.Text = "Right Curvature:";
            this.m_layoutControlItem_KinkRightCurvature.TextSize = new System.Drawing.Size(81, 13);
            // 
            // m_layoutControlItem_KinkLeftSlope
            // 
            this.m_layoutControlItem_KinkLeftSlope.Control = this.m_spinEdit_KinkLeftSlope;
            this.m_layoutControlItem_KinkLeftSlope.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_KinkLeftSlope.CustomizationFormText = "Left Slope:";
            this.m_layoutControlItem_KinkLeftSlope.Location = new System.Drawing.Point(0, 48);
            this.m_layoutControlItem_KinkLeftSlope.Name = "m_layoutControlItem_KinkLeftSlope";
            this.m_layoutControlItem_KinkLeftSlope.Size = new System.Drawing.Size(164, 54);
            this.m_layoutControlItem_KinkLeftSlope.Text = "Left Slope:";
            this.m_layoutControlItem_KinkLeftSlope.TextSize = new System.Drawing.Size(81, 13);
            // 
            // m_tabPage_Power
            // 
            this.m_tabPage_Power.Controls.Add(this.m_layoutControl_Power);
            this.m_tabPage_Power.Name = "m_tabPage_Power";
            this.m_tabPage_Power.Size = new System.Drawing.Size(184, 122);
            this.m_tabPage_Power.Text = "Power";
            // 
            // m_layoutControl_Power
            // 
            this.m_layoutControl_Power.Controls.Add(this.m_spinEdit_PowerCurvature);
            this.m_layoutControl_Power.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_layoutControl_Power.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControl_Power.Name = "m_layoutControl_Power";
            this.m_layoutControl_Power.Root = this.m_layoutControlGroup_Power;
            this.m_layoutControl_Power.Size = new System.Drawing.Size(184, 122);
            this.m_layoutControl_Power.TabIndex = 0;
            this.m_layoutControl_Power.Text = "layoutControl1";
            // 
            // m_spinEdit_PowerCurvature
            // 
            this.m_spinEdit_PowerCurvature.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_PowerCurvature.Location = new System.Drawing.Point(92, 12);
            this.m_spinEdit_PowerCurvature.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_PowerCurvature.Name = "m_spinEdit_PowerCurvature";
            this.m_spinEdit_PowerCurvature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_PowerCurvature.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_PowerCurvature.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_PowerCurvature.StyleController = this.m_layoutControl_Power;
            this.m_spinEdit_PowerCurvature.TabIndex = 4;
            this.m_spinEdit_PowerCurvature.ValueChanged += new System.EventHandler(this.OnPowerCurvatureSpinEditValueChanged);
            // 
            // m_layoutControlGroup_Power
            // 
            this.m_layoutControlGroup_Power.CustomizationFormText = "m_layoutControlGroup_Power";
            this.m_layoutControlGroup_Power.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.m_layoutControlGroup_Power.GroupBordersVisible = false;
            this.m_layoutControlGroup_Power.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.m_layoutControlItem_PowerCurvature});
            this.m_layoutControlGroup_Power.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControlGroup_Power.Name = "m_layoutControlGroup_Power";
            this.m_layoutControlGroup_Power.Size = new System.Drawing.Size(184, 122);
            this.m_layoutControlGroup_Power.Text = "m_layoutControlGroup_Power";
            this.m_layoutControlGroup_Power.TextVisible = false;
            // 
            // m_layoutControlItem_PowerCurvature
            // 
            this.m_layoutControlItem_PowerCurvature.Control = this.m_spinEdit_PowerCurvature;
            this.m_layoutControlItem_PowerCurvature.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_PowerCurvature.CustomizationFormText = "Curvature:";
            this.m_layoutControlItem_PowerCurvature.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControlItem_PowerCurvature.Name = "m_layoutControlItem_PowerCurvature";
            this.m_layoutControlItem_PowerCurvature.Size = new System.Drawing.Size(164, 102);
            this.m_layoutControlItem_PowerCurvature.Text = "Curvature:";
            this.m_layoutControlItem_PowerCurvature.TextSize = new System.Drawing.Size(53, 13);
            // 
            // m_tabPage_SShaped
            // 
            this.m_tabPage_SShaped.Controls.Add(this.m_layoutControl_SShaped);
            this.m_tabPage_SShaped.Name = "m_tabPage_SShaped";
            this.m_tabPage_SShaped.Size = new System.Drawing.Size(186, 146);
            this.m_tabPage_SShaped.Text = "S-Shaped";
            // 
            // m_layoutControl_SShaped
            // 
            this.m_layoutControl_SShaped.Controls.Add(this.m_spinEdit_SShapedShiftParameter);
            this.m_layoutControl_SShaped.Controls.Add(this.m_spinEdit_SShapedLeftCurvature);
            this.m_layoutControl_SShaped.Controls.Add(this.m_spinEdit_SShapedRightCurvature);
            this.m_layoutControl_SShaped.Controls.Add(this.m_spinEdit_SShapedThreshold);
            this.m_layoutControl_SShaped.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_layoutControl_SShaped.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControl_SShaped.Name = "m_layoutControl_SShaped";
            this.m_layoutControl_SShaped.Root = this.m_layoutControlGroup_SShaped;
            this.m_layoutControl_SShaped.Size = new System.Drawing.Size(186, 146);
            this.m_layoutControl_SShaped.TabIndex = 0;
            this.m_layoutControl_SShaped.Text = "layoutControl1";
            // 
            // m_spinEdit_SShapedShiftParameter
            // 
            this.m_spinEdit_SShapedShiftParameter.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_SShapedShiftParameter.Location = new System.Drawing.Point(96, 84);
            this.m_spinEdit_SShapedShiftParameter.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_SShapedShiftParameter.Name = "m_spinEdit_SShapedShiftParameter";
            this.m_spinEdit_SShapedShiftParameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_SShapedShiftParameter.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_SShapedShiftParameter.Size = new System.Drawing.Size(78, 20);
            this.m_spinEdit_SShapedShiftParameter.StyleController = this.m_layoutControl_SShaped;
            this.m_spinEdit_SShapedShiftParameter.TabIndex = 7;
            this.m_spinEdit_SShapedShiftParameter.ValueChanged += new System.EventHandler(this.OnSShapedShiftParameterSpinEditValueChanged);
            // 
            // m_spinEdit_SShapedLeftCurvature
            // 
            this.m_spinEdit_SShapedLeftCurvature.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_SShapedLeftCurvature.Location = new System.Drawing.Point(96, 60);
            this.m_spinEdit_SShapedLeftCurvature.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_SShapedLeftCurvature.Name = "m_spinEdit_SShapedLeftCurvature";
            this.m_spinEdit_SShapedLeftCurvature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_SShapedLeftCurvature.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_SShapedLeftCurvature.Size = new System.Drawing.Size(78, 20);
            this.m_spinEdit_SShapedLeftCurvature.StyleController = this.m_layoutControl_SShaped;
            this.m_spinEdit_SShapedLeftCurvature.TabIndex = 6;
            this.m_spinEdit_SShapedLeftCurvature.ValueChanged += new System.EventHandler(this.OnSShapedLeftCurvatureSpinEditValueChanged);
            // 
            // m_spinEdit_SShapedRightCurvature
            // 
            this.m_spinEdit_SShapedRightCurvature.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_SShapedRightCurvature.Location = new System.Drawing.Point(96, 36);
            this.m_spinEdit_SShapedRightCurvature.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_SShapedRightCurvature.Name = "m_spinEdit_SShapedRightCurvature";
            this.m_spinEdit_SShapedRightCurvature.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_SShapedRightCurvature.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_SShapedRightCurvature.Size = new System.Drawing.Size(78, 20);
            this.m_spinEdit_SShapedRightCurvature.StyleController = this.m_layoutControl_SShaped;
            this.m_spinEdit_SShapedRightCurvature.TabIndex = 5;
            this.m_spinEdit_SShapedRightCurvature.ValueChanged += new System.EventHandler(this.OnSShapedRightCurvatureSpinEditValueChanged);
            // 
            // m_spinEdit_SShapedThreshold
            // 
            this.m_spinEdit_SShapedThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_SShapedThreshold.Location = new System.Drawing.Point(96, 12);
            this.m_spinEdit_SShapedThreshold.MaximumSize = new System.Drawing.Size(80, 0);
            this.m_spinEdit_SShapedThreshold.Name = "m_spinEdit_SShapedThreshold";
            this.m_spinEdit_SShapedThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_SShapedThreshold.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_SShapedThreshold.Size = new System.Drawing.Size(78, 20);
            this.m_spinEdit_SShapedThreshold.StyleController = this.m_layoutControl_SShaped;
            this.m_spinEdit_SShapedThreshold.TabIndex = 4;
            this.m_spinEdit_SShapedThreshold.ValueChanged += new System.EventHandler(this.OnSShapedThresholdSpinEditValueChanged);
            // 
            // m_layoutControlGroup_SShaped
            // 
            this.m_layoutControlGroup_SShaped.CustomizationFormText = "layoutControlGroup1";
            this.m_layoutControlGroup_SShaped.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.m_layoutControlGroup_SShaped.GroupBordersVisible = false;
            this.m_layoutControlGroup_SShaped.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.m_layoutControlItem_SShapedThreshold,
            this.m_layoutControlItem_SShapedRightCurvature,
            this.m_layoutControlItem_SShapedLeftCurvature,
            this.m_layoutControlItem_SShapedShiftParameter});
            this.m_layoutControlGroup_SShaped.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControlGroup_SShaped.Name = "m_layoutControlGroup_SShaped";
            this.m_layoutControlGroup_SShaped.Size = new System.Drawing.Size(186, 146);
            this.m_layoutControlGroup_SShaped.Text = "m_layoutControlGroup_SShaped";
            this.m_layoutControlGroup_SShaped.TextVisible = false;
            // 
            // m_layoutControlItem_SShapedThreshold
            // 
            this.m_layoutControlItem_SShapedThreshold.Control = this.m_spinEdit_SShapedThreshold;
            this.m_layoutControlItem_SShapedThreshold.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_SShapedThreshold.CustomizationFormText = "layoutControlItem1";
            this.m_layoutControlItem_SShapedThreshold.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControlItem_SShapedThreshold.Name = "m_layoutControlItem_SShapedThreshold";
            this.m_layoutControlItem_SShapedThreshold.Size = new System.Drawing.Size(166, 24);
            this.m_layoutControlItem_SShapedThreshold.Text = "Threshold:";
            this.m_layoutControlItem_SShapedThreshold.TextSize = new System.Drawing.Size(81, 13);
            // 
            // m_layoutControlItem_SShapedRightCurvature
            // 
            this.m_layoutControlItem_SShapedRightCurvature.Control = this.m_spinEdit_SShapedRightCurvature;
            this.m_layoutControlItem_SShapedRightCurvature.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_SShapedRightCurvature.CustomizationFormText = "Right Curvature:";
            this.m_layoutControlItem_SShapedRightCurvature.Location = new System.Drawing.Point(0, 24);
            this.m_layoutControlItem_SShapedRightCurvature.Name = "m_layoutControlItem_SShapedRightCurvature";
            this.m_layoutControlItem_SShapedRightCurvature.Size = new System.Drawing.Size(166, 24);
            this.m_layoutControlItem_SShapedRightCurvature.Text = "Right Curvature:";
            this.m_layoutControlItem_SShapedRightCurvature.TextSize = new System.Drawing.Size(81, 13);
            // 
            // m_layoutControlItem_SShapedLeftCurvature
            // 
            this.m_layoutControlItem_SShapedLeftCurvature.Control = this.m_spinEdit_SShapedLeftCurvature;
            this.m_layoutControlItem_SShapedLeftCurvature.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_SShapedLeftCurvature.CustomizationFormText = "Left Curvature:";
            this.m_layoutControlItem_SShapedLeftCurvature.Location = new System.Drawing.Point(0, 48);
            this.m_layoutControlItem_SShapedLeftCurvature.Name = "m_layoutControlItem_SShapedLeftCurvature";
            this.m_layoutControlItem_SShapedLeftCurvature.Size = new System.Drawing.Size(166, 24);
            this.m_layoutControlItem_SShapedLeftCurvature.Text = "Left Curvature:";
            this.m_layoutControlItem_SShapedLeftCurvature.TextSize = new System.Drawing.Size(81, 13);
            // 
            // m_layoutControlItem_SShapedShiftParameter
            // 
            this.m_layoutControlItem_SShapedShiftParameter.Control = this.m_spinEdit_SShapedShiftParameter;
            this.m_layoutControlItem_SShapedShiftParameter.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_SShapedShiftParameter.CustomizationFormText = "Shift Parameter:";
            this.m_layoutControlItem_SShapedShiftParameter.Location = new System.Drawing.Point(0, 72);
            this.m_layoutControlItem_SShapedShiftParameter.Name = "m_layoutControlItem_SShapedShiftParameter";
            this.m_layoutControlItem_SShapedShiftParameter.Size = new System.Drawing.Size(166, 54);
            this.m_layoutControlItem_SShapedShiftParameter.Text = "Shift Parameter:";
            this.m_layoutControlItem_SShapedShiftParameter.TextSize = new System.Drawing.Size(81, 13);
            // 
            // m_panel_UtilityHorizon
            // 
            this.m_panel_UtilityHorizon.InnerContainer = this.m_panel_UtilityHorizonContainer;
            this.m_panel_UtilityHorizon.Location = new System.Drawing.Point(0, 170);
            this.m_panel_UtilityHorizon.MaximumSize = new System.Drawing.Size(-1, 40);
            this.m_panel_UtilityHorizon.Name = "m_panel_UtilityHorizon";
            this.m_panel_UtilityHorizon.Size = new System.Drawing.Size(186, 30);
            this.m_panel_UtilityHorizon.TabIndex = 4;
            this.m_panel_UtilityHorizonContainer.Controls.Add(this.m_layoutControl_UtilityHorizon);
            this.m_panel_UtilityHorizonContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_UtilityHorizonContainer.Name = "m_panel_UtilityHorizonContainer";
            this.m_panel_UtilityHorizonContainer.Size = new System.Drawing.Size(184, 28);
            this.m_panel_UtilityHorizonContainer.TabIndex = 0;
            // 
            // m_layoutControl_UtilityHorizon
            // 
            this.m_layoutControl_UtilityHorizon.Controls.Add(this.m_comboBoxEdit_UtilityHorizon);
            this.m_layoutControl_UtilityHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_layoutControl_UtilityHorizon.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControl_UtilityHorizon.Name = "m_layoutControl_UtilityHorizon";
            this.m_layoutControl_UtilityHorizon.Root = this.layoutControlGroup1;
            this.m_layoutControl_UtilityHorizon.Size = new System.Drawing.Size(184, 28);
            this.m_layoutControl_UtilityHorizon.TabIndex = 0;
            this.m_layoutControl_UtilityHorizon.Text = "layoutControl1";
            // 
            // m_comboBoxEdit_UtilityHorizon
            // 
            this.m_comboBoxEdit_UtilityHorizon.Location = new System.Drawing.Point(85, 4);
            this.m_comboBoxEdit_UtilityHorizon.MaximumSize = new System.Drawing.Size(120, 0);
            this.m_comboBoxEdit_UtilityHorizon.Name = "m_comboBoxEdit_UtilityHorizon";
            this.m_comboBoxEdit_UtilityHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBoxEdit_UtilityHorizon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBoxEdit_UtilityHorizon.Size = new System.Drawing.Size(87, 20);
            this.m_comboBoxEdit_UtilityHorizon.StyleController = this.m_layoutControl_UtilityHorizon;
            this.m_comboBoxEdit_UtilityHorizon.TabIndex = 4;
            this.m_comboBoxEdit_UtilityHorizon.SelectedValueChanged += new System.EventHandler(this.OnUtilityHorizonComboBoxSelectedValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.m_layoutControlItem_UtilityHorizon});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(184, 28);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // m_layoutControlItem_UtilityHorizon
            // 
            this.m_layoutControlItem_UtilityHorizon.Control = this.m_comboBoxEdit_UtilityHorizon;
            this.m_layoutControlItem_UtilityHorizon.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.m_layoutControlItem_UtilityHorizon.CustomizationFormText = "Utility Horizon:";
            this.m_layoutControlItem_UtilityHorizon.Location = new System.Drawing.Point(0, 0);
            this.m_layoutControlItem_UtilityHorizon.Name = "m_layoutControlItem_UtilityHorizon";
            this.m_layoutControlItem_UtilityHorizon.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.m_layoutControlItem_UtilityHorizon.Size = new System.Drawing.Size(180, 24);
            this.m_layoutControlItem_UtilityHorizon.Text = "Utility Horizon:";
            this.m_layoutControlItem_UtilityHorizon.TextSize = new System.Drawing.Size(70, 13);
            // 
            // m_panel_Info
            // 
            this.m_panel_Info.Location = new System.Drawing.Point(374, 0);
            this.m_panel_Info.Name = "m_panel_Info";
            this.m_panel_Info.Size = new System.Drawing.Size(207, 200);
            this.m_panel_Info.TabIndex = 4;
            // 
            // m_panel_Description
            // 
            this.m_panel_Description.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Description.InnerContainer = this.m_panel_DescriptionContainer;
            this.m_panel_Description.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Description.Name = "m_panel_Description";
            this.m_panel_Description.Size = new System.Drawing.Size(207, 166);
            this.m_panel_Description.TabIndex = 4;
            this.m_panel_Description.Text = "Utility Description";
            this.m_panel_DescriptionContainer.Controls.Add(this.m_tabControl_UtilityDescriptions);
            this.m_panel_DescriptionContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_DescriptionContainer.Name = "m_panel_DescriptionContainer";
            this.m_panel_DescriptionContainer.Size = new System.Drawing.Size(205, 142);
            this.m_panel_DescriptionContainer.TabIndex = 0;
            // 
            // m_tabControl_UtilityDescriptions
            // 
            this.m_tabControl_UtilityDescriptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_UtilityDescriptions.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_UtilityDescriptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_UtilityDescriptions.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_UtilityDescriptions.Name = "m_tabControl_UtilityDescriptions";
            this.m_tabControl_UtilityDescriptions.PaintStyleName = "PropertyView";
            this.m_tabControl_UtilityDescriptions.SelectedTabPage = this.m_tabPage_KinkDescription;
            this.m_tabControl_UtilityDescriptions.Size = new System.Drawing.Size(205, 142);
            this.m_tabControl_UtilityDescriptions.TabIndex = 1;
            this.m_tabControl_UtilityDescriptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_PowerDescription,
            this.m_tabPage_KinkDescription,
            this.m_tabPage_SShapeDescription});
            // 
            // m_tabPage_KinkDescription
            // 
            this.m_tabPage_KinkDescription.Controls.Add(this.m_label_KinkDescription);
            this.m_tabPage_KinkDescription.Name = "m_tabPage_KinkDescription";
            this.m_tabPage_KinkDescription.Size = new System.Drawing.Size(205, 122);
            this.m_tabPage_KinkDescription.Text = "Kink";
            // 
            // m_tabPage_PowerDescription
            // 
            this.m_tabPage_PowerDescription.Controls.Add(this.m_label_PowerDescription);
            this.m_tabPage_PowerDescription.Name = "m_tabPage_PowerDescription";
            this.m_tabPage_PowerDescription.Size = new System.Drawing.Size(205, 122);
            this.m_tabPage_PowerDescription.Text = "Power";
            // 
            // m_tabPage_SShapeDescription
            // 
            this.m_tabPage_SShapeDescription.Controls.Add(this.m_label_SShapedDescription);
            this.m_tabPage_SShapeDescription.Name = "m_tabPage_SShapeDescription";
            this.m_tabPage_SShapeDescription.Size = new System.Drawing.Size(205, 122);
            this.m_tabPage_SShapeDescription.Text = "S-Shaped";
            // 
            // m_panel_Optimize
            // 
            this.m_panel_Optimize.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Optimize.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.FormatStyle;
            this.m_panel_Optimize.InnerContainer = this.m_panel_OptimizeContainer;
            this.m_panel_Optimize.Location = new System.Drawing.Point(0, 170);
            this.m_panel_Optimize.MaximumSize = new System.Drawing.Size(-1, 40);
            this.m_panel_Optimize.Name = "m_panel_Optimize";
            this.m_panel_Optimize.Size = new System.Drawing.Size(207, 30);
            this.m_panel_Optimize.TabIndex = 4;
            this.m_panel_OptimizeContainer.Controls.Add(this.m_button_RunOptimization);
            this.m_panel_OptimizeContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_OptimizeContainer.Name = "m_panel_OptimizeContainer";
            this.m_panel_OptimizeContainer.Padding = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.m_panel_OptimizeContainer.Size = new System.Drawing.Size(207, 30);
            this.m_panel_OptimizeContainer.TabIndex = 0;
            // 
            // m_button_RunOptimization
            // 
            this.m_button_RunOptimization.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_RunOptimization.Location = new System.Drawing.Point(104, 3);
            this.m_button_RunOptimization.MaximumSize = new System.Drawing.Size(100, 22);
            this.m_button_RunOptimization.Name = "m_button_RunOptimization";
            this.m_button_RunOptimization.Size = new System.Drawing.Size(100, 22);
            this.m_button_RunOptimization.TabIndex = 0;
            this.m_button_RunOptimization.Text = "Run Optimization";
            this.m_button_RunOptimization.Click += new System.EventHandler(this.OnRunOptimizationButtonClick);
            // 
            // m_panel_BottomContent
            // 
            this.m_panel_BottomContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_BottomContent.Location = new System.Drawing.Point(0, 204);
            this.m_panel_BottomContent.Name = "m_panel_BottomContent";
            this.m_panel_BottomContent.Size = new System.Drawing.Size(581, 322);
            this.m_panel_BottomContent.TabIndex = 4;
            this.m_panel_BottomContent.Text = "Bottom Content";
            // 
            // m_panel_PortfolioStatistics
            // 
            this.m_panel_PortfolioStatistics.Location = new System.Drawing.Point(0, 0);
            this.m_panel_PortfolioStatistics.Name = "m_panel_PortfolioStatistics";
            this.m_panel_PortfolioStatistics.Size = new System.Drawing.Size(208, 322);
            this.m_panel_PortfolioStatistics.TabIndex = 4;
            // 
            // m_panel_PortfolioAttributes
            // 
            this.m_panel_PortfolioAttributes.InnerContainer = this.m_panel_PortfolioAttributesContainer;
            this.m_panel_PortfolioAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_panel_PortfolioAttributes.Name = "m_panel_PortfolioAttributes";
            this.m_panel_PortfolioAttributes.Size = new System.Drawing.Size(208, 136);
            this.m_panel_PortfolioAttributes.TabIndex = 4;
            this.m_panel_PortfolioAttributesContainer.Controls.Add(this.m_grid_PortfolioAttributes);
            this.m_panel_PortfolioAttributesContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_PortfolioAttributesContainer.Name = "m_panel_PortfolioAttributesContainer";
            this.m_panel_PortfolioAttributesContainer.Size = new System.Drawing.Size(206, 134);
            this.m_panel_PortfolioAttributesContainer.TabIndex = 0;
            // 
            // m_grid_PortfolioAttributes
            // 
            this.m_grid_PortfolioAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_PortfolioAttributes.Location = new System.Drawing.Point(0, 0);
            this.m_grid_PortfolioAttributes.MainView = this.m_gridView_PortfolioAttributes;
            this.m_grid_PortfolioAttributes.Name = "m_grid_PortfolioAttributes";
            this.m_grid_PortfolioAttributes.Size = new System.Drawing.Size(206, 134);
            this.m_grid_PortfolioAttributes.TabIndex = 0;
            this.m_grid_PortfolioAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_PortfolioAttributes});
            // 
            // m_gridView_PortfolioAttributes
            // 
            this.m_gridView_PortfolioAttributes.GridControl = this.m_grid_PortfolioAttributes;
            this.m_gridView_PortfolioAttributes.Name = "m_gridView_PortfolioAttributes";
            // 
            // m_panel_PortfolioWeights
            // 
            this.m_panel_PortfolioWeights.InnerContainer = this.m_panel_PortfolioWeightsContainer;
            this.m_panel_PortfolioWeights.Location = new System.Drawing.Point(0, 140);
            this.m_panel_PortfolioWeights.Name = "m_panel_PortfolioWeights";
            this.m_panel_PortfolioWeights.Size = new System.Drawing.Size(208, 182);
            this.m_panel_PortfolioWeights.TabIndex = 4;
            this.m_panel_PortfolioWeightsContainer.Controls.Add(this.m_grid_PortfolioWeights);
            this.m_panel_PortfolioWeightsContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_PortfolioWeightsContainer.Name = "m_panel_PortfolioWeightsContainer";
            this.m_panel_PortfolioWeightsContainer.Size = new System.Drawing.Size(206, 180);
            this.m_panel_PortfolioWeightsContainer.TabIndex = 0;
            // 
            // m_grid_PortfolioWeights
            // 
            this.m_grid_PortfolioWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_PortfolioWeights.Location = new System.Drawing.Point(0, 0);
            this.m_grid_PortfolioWeights.MainView = this.m_gridView_PortfolioWeights;
            this.m_grid_PortfolioWeights.Name = "m_grid_PortfolioWeights";
            this.m_grid_PortfolioWeights.Size = new System.Drawing.Size(206, 180);
            this.m_grid_PortfolioWeights.TabIndex = 0;
            this.m_grid_PortfolioWeights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_PortfolioWeights});
            // 
            // m_gridView_PortfolioWeights
            // 
            this.m_gridView_PortfolioWeights.GridControl = this.m_grid_PortfolioWeights;
            this.m_gridView_PortfolioWeights.Name = "m_gridView_PortfolioWeights";
            // 
            // m_panel_UtilityChart
            // 
            this.m_panel_UtilityChart.InnerContainer = this.m_panel_UtilityChartContainer;
            this.m_panel_UtilityChart.Location = new System.Drawing.Point(212, 0);
            this.m_panel_UtilityChart.Name = "m_panel_UtilityChart";
            this.m_panel_UtilityChart.Size = new System.Drawing.Size(369, 322);
            this.m_panel_UtilityChart.TabIndex = 4;
            this.m_panel_UtilityChartContainer.Controls.Add(this.m_ChartControl);
            this.m_panel_UtilityChartContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_UtilityChartContainer.Name = "m_panel_UtilityChartContainer";
            this.m_panel_UtilityChartContainer.Size = new System.Drawing.Size(367, 320);
            this.m_panel_UtilityChartContainer.TabIndex = 0;
            // 
            // m_ChartControl
            // 
            this.m_ChartControl.AutoRefresh = false;
            this.m_ChartControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_ChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ChartControl.InputKeys = new System.Windows.Forms.Keys[0];
            this.m_ChartControl.Location = new System.Drawing.Point(0, 0);
            this.m_ChartControl.Name = "m_ChartControl";
            this.m_ChartControl.Size = new System.Drawing.Size(367, 320);
            this.m_ChartControl.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("m_ChartControl.State")));
            this.m_ChartControl.TabIndex = 0;
            this.m_ChartControl.Text = "nChartControl1";
            // 
            // m_panel_LeftNavigation
            // 
            this.m_panel_LeftNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_LeftNavigation.Controls.Add(this.m_listBox_Portfolios);
            this.m_panel_LeftNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_LeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LeftNavigation.Name = "m_panel_LeftNavigation";
            this.m_panel_LeftNavigation.Size = new System.Drawing.Size(104, 532);
            this.m_panel_LeftNavigation.TabIndex = 4;
            // 
            // m_listBox_Portfolios
            // 
            this.m_listBox_Portfolios.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(229)))));
            this.m_listBox_Portfolios.Appearance.Options.UseBackColor = true;
            this.m_listBox_Portfolios.DisplayMember = "PortfolioDisplayName";
            this.m_listBox_Portfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_Portfolios.Items.AddRange(new object[] {
            "Current",
            "Benchmark",
            "Benchmark 2"});
            this.m_listBox_Portfolios.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_Portfolios.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_listBox_Portfolios.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_listBox_Portfolios.Name = "m_listBox_Portfolios";
            this.m_listBox_Portfolios.Size = new System.Drawing.Size(104, 532);
            this.m_listBox_Portfolios.TabIndex = 0;
            this.m_listBox_Portfolios.SelectedValueChanged += new System.EventHandler(this.OnPortfoliosListBoxSelectedValueChanged);
            // 
            // m_label_PowerDescription
            // 
            this.m_label_PowerDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseControlMaxSize;
            this.m_label_PowerDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label_PowerDescription.Location = new System.Drawing.Point(0, 0);
            this.m_label_PowerDescription.Name = "m_label_PowerDescription";
            this.m_label_PowerDescription.Padding = new System.Windows.Forms.Padding(10);
            this.m_label_PowerDescription.Size = new System.Drawing.Size(205, 241);
            this.m_label_PowerDescription.TabIndex = 0;
            this.m_label_PowerDescription.Text = resources.GetString("m_label_PowerDescription.Text");
            // 
            // m_label_KinkDescription
            // 
            this.m_label_KinkDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseControlMaxSize;
            this.m_label_KinkDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label_KinkDescription.Location = new System.Drawing.Point(0, 0);
            this.m_label_KinkDescription.Name = "m_label_KinkDescription";
            this.m_label_KinkDescription.Padding = new System.Windows.Forms.Padding(10);
            this.m_label_KinkDescription.Size = new System.Drawing.Size(205, 189);
            this.m_label_KinkDescription.TabIndex = 1;
            this.m_label_KinkDescription.Text = resources.GetString("m_label_KinkDescription.Text");
            // 
            // m_label_SShapedDescription
            // 
            this.m_label_SShapedDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseControlMaxSize;
            this.m_label_SShapedDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label_SShapedDescription.Location = new System.Drawing.Point(0, 0);
            this.m_label_SShapedDescription.Name = "m_label_SShapedDescription";
            this.m_label_SShapedDescription.Padding = new System.Windows.Forms.Padding(10);
            this.m_label_SShapedDescription.Size = new System.Drawing.Size(205, 176);
            this.m_label_SShapedDescription.TabIndex = 2;
            this.m_label_SShapedDescription.Text = resources.GetString("m_label_SShapedDescription.Text");
            // 
            // FormFullScaleOptimization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.m_panel_LeftNavigation);
            this.Name = "FormFullScaleOptimization";
            this.Size = new System.Drawing.Size(691, 532);
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
            this.m_panel_TopContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityType)).EndInit();
            this.m_panel_UtilityType.ResumeLayout(false);
            this.m_panel_UtilityTypeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_UtilityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityParameters)).EndInit();
            this.m_panel_UtilityParameters.ResumeLayout(false);
            this.m_panel_UtilityParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_UtilityParameters)).EndInit();
            this.m_tabControl_UtilityParameters.ResumeLayout(false);
            this.m_tabPage_Kink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_Kink)).EndInit();
            this.m_layoutControl_Kink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_KinkLeftSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_KinkRightCurvature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_KinkThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlGroup_Kink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_KinkThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_KinkRightCurvature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_KinkLeftSlope)).EndInit();
            this.m_tabPage_Power.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_Power)).EndInit();
            this.m_layoutControl_Power.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_PowerCurvature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlGroup_Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_PowerCurvature)).EndInit();
            this.m_tabPage_SShaped.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_SShaped)).EndInit();
            this.m_layoutControl_SShaped.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedShiftParameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedLeftCurvature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedRightCurvature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_SShapedThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlGroup_SShaped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedRightCurvature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedLeftCurvature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_SShapedShiftParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityHorizon)).EndInit();
            this.m_panel_UtilityHorizon.ResumeLayout(false);
            this.m_panel_UtilityHorizonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControl_UtilityHorizon)).EndInit();
            this.m_layoutControl_UtilityHorizon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBoxEdit_UtilityHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_layoutControlItem_UtilityHorizon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Info)).EndInit();
            this.m_panel_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Description)).EndInit();
            this.m_panel_Description.ResumeLayout(false);
            this.m_panel_DescriptionContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_UtilityDescriptions)).EndInit();
            this.m_tabControl_UtilityDescriptions.ResumeLayout(false);
            this.m_tabPage_KinkDescription.ResumeLayout(false);
            this.m_tabPage_PowerDescription.ResumeLayout(false);
            this.m_tabPage_SShapeDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Optimize)).EndInit();
            this.m_panel_Optimize.ResumeLayout(false);
            this.m_panel_OptimizeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_BottomContent)).EndInit();
            this.m_panel_BottomContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioStatistics)).EndInit();
            this.m_panel_PortfolioStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioAttributes)).EndInit();
            this.m_panel_PortfolioAttributes.ResumeLayout(false);
            this.m_panel_PortfolioAttributesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_PortfolioWeights)).EndInit();
            this.m_panel_PortfolioWeights.ResumeLayout(false);
            this.m_panel_PortfolioWeightsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_PortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_PortfolioWeights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UtilityChart)).EndInit();
            this.m_panel_UtilityChart.ResumeLayout(false);
            this.m_panel_UtilityChartContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LeftNavigation)).EndInit();
            this.m_panel_LeftNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_Portfolios)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Created with the components container, so it is disposed with it. It is formatted by
        /// WFFormattingHelper after construction.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        /// <summary>
        /// Docked left and handed to the main form to initialise. It holds the portfolio list.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl m_panel_LeftNavigation;
        /// <summary>
        /// Starts with three plain designer strings. Its handler sends a portfolio id only once the
        /// items are data rows.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_Portfolios;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_TopContent;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_BottomContent;
        private Janus.Windows.UI.Dock.UIPanel m_panel_UtilityType;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_UtilityTypeContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanel m_panel_UtilityParameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_UtilityParametersContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_UtilityHorizon;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_UtilityHorizonContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Info;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Description;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_DescriptionContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Optimize;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_OptimizeContainer;
        /// <summary>
        /// Starts with no items in the designer. Its handler sends the selected item's text as the
        /// utility type.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl m_listBox_UtilityType;
        /// <summary>
        /// Pages are in the order Power, Kink, S-Shaped, with Kink selected at start. The headers
        /// are hidden after construction.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl m_tabControl_UtilityParameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Power;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Kink;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_SShaped;
        private DevExpress.XtraLayout.LayoutControl m_layoutControl_Kink;
        /// <summary>
        /// Each spin edit here starts at 0 with a 0.1 increment, so its EditValue is a decimal.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_KinkLeftSlope;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_KinkRightCurvature;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_KinkThreshold;
        private DevExpress.XtraLayout.LayoutControlGroup m_layoutControlGroup_Kink;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_KinkThreshold;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_KinkRightCurvature;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_KinkLeftSlope;
        private DevExpress.XtraLayout.LayoutControl m_layoutControl_Power;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_PowerCurvature;
        private DevExpress.XtraLayout.LayoutControlGroup m_layoutControlGroup_Power;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_PowerCurvature;
        private DevExpress.XtraLayout.LayoutControl m_layoutControl_SShaped;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_SShapedShiftParameter;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_SShapedLeftCurvature;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_SShapedRightCurvature;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_SShapedThreshold;
        private DevExpress.XtraLayout.LayoutControlGroup m_layoutControlGroup_SShaped;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_SShapedThreshold;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_SShapedRightCurvature;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_SShapedLeftCurvature;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_SShapedShiftParameter;
        private DevExpress.XtraLayout.LayoutControl m_layoutControl_UtilityHorizon;
        /// <summary>
        /// Text editing is disabled, so the value can only change by picking a listed item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBoxEdit_UtilityHorizon;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem m_layoutControlItem_UtilityHorizon;
        /// <summary>
        /// Its click goes to the controller without reading any editor.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton m_button_RunOptimization;
        private Janus.Windows.UI.Dock.UIPanel m_panel_UtilityChart;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_UtilityChartContainer;
        /// <summary>
        /// The state is loaded from resources and AutoRefresh is off. InitializeChartControls
        /// reshapes the first chart in that state.
        /// </summary>
        private NChartControl m_ChartControl;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_PortfolioStatistics;
        private Janus.Windows.UI.Dock.UIPanel m_panel_PortfolioAttributes;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_PortfolioAttributesContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_PortfolioWeights;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_PortfolioWeightsContainer;
        /// <summary>
        /// Registered under two ids: one scenario id and PortfolioAttributes_GridControl.
        /// </summary>
        private GridControl m_grid_PortfolioAttributes;
        private GridView m_gridView_PortfolioAttributes;
        /// <summary>
        /// Registered under a context id and under a selected-portfolio scenario id.
        /// </summary>
        private GridControl m_grid_PortfolioWeights;
        private GridView m_gridView_PortfolioWeights;
        /// <summary>
        /// It has the same page order and the same Kink page selected at start as the parameters
        /// tab control, so the two start on matching pages.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl m_tabControl_UtilityDescriptions;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_KinkDescription;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_PowerDescription;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_SShapeDescription;
        /// <summary>
        /// The description text is loaded from resources. It is docked at the top and sized by the
        /// control's maximum width.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl m_label_PowerDescription;
        private DevExpress.XtraEditors.LabelControl m_label_KinkDescription;
        private DevExpress.XtraEditors.LabelControl m_label_SShapedDescription;
        #endregion
    }
}
