/*
 * Hosts the portfolio optimization screen as a sub-form of the main form. It builds a view
 * controller from the main form's session, hands it the screen's controls, and passes user changes
 * on to it. The constructor sets up the controls and then registers them with the controller under
 * GUI element IDs, so the controller can drive the portfolio list, the filters, the grids and the
 * efficient-frontier chart. The change handlers and the Optimize click become controller calls,
 * and each one is skipped while the sending control's Tag is non-null. Through ISubForm, the main
 * form starts the screen by repopulating it and ends it with a portfolio check followed by the
 * controller's exit step.
 */
#region Imports
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using ElbeDex;
using SoldaNor;
using SoldaNor.WFPObjects.AbsoluteReturnProfileObjects;
using BelteTroTypes;
using BelteTroTypes.AssetPricingModelObjects;
using WPA30Session;
using WPA30Session.Projects;
using WPA30Session.Matlab;
using WPA30Session.UserPreferences;
using EvdeNor;
using EvdeNor.Datasets;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using log4net;
using EvdeNor.AdditionalDataObjects;
using WPA30Licensing;
using WPA30MatlabCalculator;
#endregion

namespace ElbeDex
{
    public partial class FormPOptimization : XtraUserControl, ISubForm
    {
        private SeriesPoint m_HotTrackedPoint;
        private FormMain m_MainForm;
        /// <summary>
        /// Created in the constructor from the main form's session. Every user change on this
        /// screen is passed to it, and RegisterExternalObservers hands it the controls it works
        /// with.
        /// </summary>
        private WFPOptimizationViewController m_ViewController;
        private GridHitInfo m_AssetHitInfo;

        private bool m_isHideWeightsConstraints;
        /// <summary>
        /// Built in the constructor around the same controller instance held in m_ViewController.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        private IContainer components;
        private BindingSource portfoliosBindingSource;
        private BarManager m_BarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private RepositoryItemTextEdit m_barEdit_PortfolioName_RepositoryItem;
        private PopupMenu m_PopupMenu;
        private BarEditItem m_barEdit_PortfolioName;
        private BarButtonItem m_BarButtonDeletePortfolio;
        private BarButtonItem m_barButton_DuplicatePortfolio;
        private BarButtonItem m_barButton_AddPortfolio;
        private ChartControl m_chart_EfficientFrontier;
        private BindingSource pOptimizationDataSetBindingSource;
        private GridControl m_grid_WeightsConstraints;
        private GridView m_gridView_WeightsConstraints;
        private SpinEdit m_spinEdit_OptimalPortfolioCount;
        private SimpleButton m_button_Optimize;
        private LabelControl m_label_ReturnFilterMaximum;
        private LabelControl m_label_ReturnFilterMinimum;
        private RangeTrackBarControl m_rangeTrackBar_MVReturn;
        private BarButtonItem m_barButton_SaveOptimalPortfolio;
        private PopupMenu m_popupMenu_Chart;
        private BarEditItem m_barEdit_ShowPortfolio;
        private RepositoryItemComboBox m_repositoryItem_ShowPortfolio;
        private LabelControl m_label_TEFilterMaximum;
        private LabelControl m_label_TEFilterMinimum;
        private RangeTrackBarControl m_rangeTrackBar_TrackingError;
        private BindingSource efficientFrontierBindingSource;
        private BindingSource portfolioAttributesBindingSource;
        private PopupMenu m_ChartPopupMenu;
        private RepositoryItemTextEdit m_repositoryItem_RenamePortfolio;
        private GridColumn colOrder;
        private GridColumn colSeriesName;
        private GridColumn colDisplayName;
        private GridColumn colWeight;
        private GridColumn colMin;
        private GridColumn colMax;
        private BindingSource efficientFrontierBindingSource1;
        private GridControl m_grid_PortfolioAttributes;
        private GridView m_gridView_PortfolioAttributes;
        private LabelControl m_label_TE;
        private LabelControl m_label_Return;
        private BarButtonItem m_barButton_Copy;
        private PopupControlContainer m_popup_SaveOptimalPortfolio;
        private GroupControl m_group_RenameOptimalPortfolio;
        private ButtonEdit m_button_SaveOptimalPortfolioAs;
        private UIPanelManager m_PanelManager;
        private PanelControl m_panel_LeftNavigation;
        private ListBoxControl m_listBox_Portfolios;
        private UIPanelGroup m_panel_Content;
        private UIPanelGroup m_panel_TopContent;
        private UIPanelGroup m_panel_BottomContent;
        private UIPanel m_panel_OptimizationType;
        private UIPanelInnerContainer m_panel_OptimizationTypeContainer;
        private ListBoxControl m_listBox_OptimizationType;
        private UIPanelGroup m_panel_Parameters;
        private UIPanel m_panel_NumberOfPortfolios;
        private UIPanelInnerContainer m_panel_NumberOfPortfoliosContainer;
        private UIPanel m_panel_ReturnFilter;
        private UIPanelInnerContainer m_panel_ReturnFilterContainer;
        private UIPanel m_panel_TrackingErrorFilter;
        private UIPanelInnerContainer m_panel_TrackingErrorFilterContainer;
        private LabelControl m_label_NumberOfPortfolios;
        private RangeTrackBarControl m_rangeTrackBar_MVRisk;
        private LabelControl m_label_RiskFilterMinimum;
        private LabelControl m_label_Risk;
        private LabelControl m_label_RiskFilterMaximum;
        private UIPanelInnerContainer m_panel_ParametersPlaceHoldeContainer;
        private UIPanel m_panel_ParametersPlaceHolde;
        private UIPanel m_panel_RiskFilter;
        private UIPanelInnerContainer m_panel_RiskFilterContainer;
        private UIPanelGroup m_panel_BottomLeft;
        private UIPanel m_panel_Charts;
        private UIPanelInnerContainer m_panel_ChartsContainer;
        private CheckEdit m_check_MVTrackingError;
        private UIPanel m_panel_Expand;
        private UIPanelInnerContainer m_panel_ExpandContainer;
        private UIPanelGroup m_panel_Grids;
        private UIPanel m_panel_PortfolioAttributes;
        private UIPanelInnerContainer m_panel_PortfolioAttributesContainer;
        private UIPanel m_panel_WeightConstraints;
        private UIPanel m_panel_Weights;
        private UIPanelInnerContainer m_panel_WeightsContainer;
        private GroupControl m_group_Expand;
        private CheckEdit m_check_MTVariance;
        private ErrorProvider m_OptimizationErrorProvider;
        private UIPanel m_panel_TrackingErrorTwoFilter;
        private UIPanelInnerContainer m_panel_TrackingErrorTwoFilterContainer;
        private LabelControl m_label_TE2FilterMaximum;
        private LabelControl m_label_TE2FilterMinimum;
        private LabelControl m_label_TE2;
        private RangeTrackBarControl m_rangeTrackBar_TrackingErrorTwo;

        /// <summary>
        /// Factory that only constructs a new instance bound to the given main form, with nothing
        /// else done.
        /// </summary>
        public static FormPOptimization Create(FormMain mainForm)
        {
            return new FormPOptimization(mainForm);
        }

        public FormPOptimization (FormMain mainForm)
        {
            // Has to run first, because every later step passes control fields such as the list
            // boxes, range bars and error provider to the main form or the controller.
            InitializeComponent();

            this.m_MainForm = mainForm;
            // The controller works on the main form's session, and the helper on the next line
            // wraps this same controller, so the two share one instance.
            this.m_ViewController = new WFPOptimizationViewController(mainForm.Session);
            this.m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            // The main form fills this form's left panel with its navigation, and the side-note
            // panel is initialized with null.
            m_MainForm.InitializeLeftNavigationPanel(m_panel_LeftNavigation);
            m_MainForm.InitializeSideNotePanel(null);

            m_ViewController.InitializeOptimizationTypeListBox(m_listBox_OptimizationType);

            // The return, risk and tracking-error range bars each get the controller's
            // range-control setup before any values are registered for them.
            m_ViewController.InitializeRangeControl(m_rangeTrackBar_MVReturn);
            m_ViewController.InitializeRangeControl(m_rangeTrackBar_MVRisk);
            m_ViewController.InitializeRangeControl(m_rangeTrackBar_TrackingError);

            // Gives the controller this form's error provider to report through.
            m_ViewController.ErrorProvider = this.m_OptimizationErrorProvider;

            // Registration runs last because it needs both the finished controls and the
            // controller.
            RegisterExternalObservers();

            var fillStyle = new Nevron.GraphicsCore.NColorFillStyle(Color.Black);
            fillStyle.SetTransparencyPercent(30);
        }

        #region  ISubForm Members

        /// <summary>
        /// The selected-portfolio check runs before the controller's own exit handling, and the two
        /// calls always run in this order.
        /// </summary>
        public void OnFormExit()
        {
            m_ViewController.VerifySelectedPortfolioIDCallback();
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Every time the main form starts this screen, the controller repopulates it. Nothing else
        /// happens on start.
        /// </summary>
        public void OnFormStart()
        {
            m_ViewController.RepopulateForm();
        }

        #endregion

        /// <summary>
        /// Maps GUI element IDs to the controls that show them, using two calls: RegisterComponent
        /// and RegisterScenarioComponent. One control often stands for several IDs. The
        /// efficient-frontier chart is registered under more than a dozen, and each range bar under
        /// its value, filter, portfolio and portfolio-filter IDs. A control can also sit in both
        /// registries, as the portfolio list and the attribute grid do. The optimization type ID is
        /// registered with an array that holds the type list and both check boxes, because together
        /// they decide the selected type.
        /// </summary>
        private void RegisterExternalObservers()
        {
            m_ViewController.RegisterComponent(TGUIElementID.giPortfolioList, m_listBox_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giAvailablePortfolios, m_listBox_Portfolios);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPoptimizationType, 
                new object[] {
                    m_listBox_OptimizationType,
                    m_check_MVTrackingError,
                    m_check_MTVariance });

            //  MinimumReturnTargetFilter
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPOptimizationFilterBothMVPortfolios, m_panel_ReturnFilter);
            //  MinimumRiskTargetFilter
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPOptimizationFilterMVRiskPortfolio, m_panel_RiskFilter);
            //  MVTrackingErrorFilter
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPOptimizationFilterMVTrackingErrorPortfolio, m_panel_TrackingErrorFilter);
            //  MTVarianceFilter
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPOptimizationFilterMTVariancePortfolio, m_panel_TrackingErrorTwoFilter);
            // The attribute grid is registered twice, under a different ID in each registry.
            m_ViewController.RegisterComponent(TGUIElementID.giPortfolioOptimizationAssetAttributes, m_grid_PortfolioAttributes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPortfolioOptimizationAttributes, m_grid_PortfolioAttributes);

            //  AssetWeightsConstraints
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giSecondaryExposureGridSet, m_grid_WeightsConstraints);

            // The weights grid answers to three IDs here and in the scenario registry.
            m_ViewController.RegisterComponent(TGUIElementID.giAssetWeightsConstraints, m_grid_WeightsConstraints);
            m_ViewController.RegisterComponent(TGUIElementID.giPrimaryExposureGridSet, m_grid_WeightsConstraints);
            // This is the same ID the Optimize click passes to CalculateOptimalPortfolio, so the
            // button and the calculation share one element ID.
            m_ViewController.RegisterComponent(TGUIElementID.giAssetWeightsCalculators, m_button_Optimize);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giEfficientFrontier, m_chart_EfficientFrontier);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPortfolioOptimization, m_chart_EfficientFrontier); 
            m_ViewController.RegisterComponent(TGUIElementID.giOptimalPortfolio, m_chart_EfficientFrontier);
            m_ViewController.RegisterComponent(TGUIElementID.giOptimalPortfolioWeights, m_chart_EfficientFrontier);

            //  OptimalPortfolioCount
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giOptimalPortfolioCount, m_spinEdit_OptimalPortfolioCount);


            //  SearchPortfolio
            m_ViewController.RegisterComponent(TGUIElementID.giSearchPortfolio, null);
            m_ViewController.RegisterComponent(TGUIElementID.giEfficientFrontierPortfolio, m_chart_EfficientFrontier);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVMinimumReturn, m_rangeTrackBar_MVReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVMinimumReturnFilter, m_rangeTrackBar_MVReturn);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVMinimumRisk, m_rangeTrackBar_MVRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVMinimumRiskFilter, m_rangeTrackBar_MVRisk);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVTrackingError, m_rangeTrackBar_TrackingError);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVTrackingErrorFilter, m_rangeTrackBar_TrackingError);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMTVariance, m_rangeTrackBar_TrackingErrorTwo);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMTVarianceFilter, m_rangeTrackBar_TrackingErrorTwo);

            // Each limit ID goes to one of the two end labels of its range bar, giving one label
            // per limit.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMinimumReturnLimit, m_label_ReturnFilterMaximum); 
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMaximumReturnLimit, m_label_ReturnFilterMinimum);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMinimumRiskLimit, m_label_RiskFilterMaximum);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMaximumRiskLimit, m_label_RiskFilterMinimum);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMinimumTrackingErrorLimit, m_label_TEFilterMaximum);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMaximumTrackingErrorLimit, m_label_TEFilterMinimum);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMinimumTrackingErrorLimit_Two, m_label_TE2FilterMaximum);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMaximumTrackingErrorLimit_Two, m_label_TE2FilterMinimum);

            //  AssetProxies
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giAssetProxies, m_chart_EfficientFrontier);
            //  AssetPricingModels
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giAssetPricingModels, m_chart_EfficientFrontier);
            //  PortfolioRequiredReturns
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPortfolioRequiredReturns, m_chart_EfficientFrontier);
            //  PortfolioRequiredRisks
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPortfolioRequiredRisks, m_chart_EfficientFrontier);
            // There is one series ID per optimization family, and all of them point at the same
            // chart.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVPortfolioSeries, m_chart_EfficientFrontier);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVRiskPortfolioSeries, m_chart_EfficientFrontier);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVTrackingErrorPortfolioSeries, m_chart_EfficientFrontier);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMTVariancePortfolioSeries, m_chart_EfficientFrontier);

            // These portfolio and portfolio-filter IDs add to the value and filter IDs already
            // registered for the same bar above.
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVPortfolioFilter, m_rangeTrackBar_MVReturn);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVPortfolio, m_rangeTrackBar_MVReturn);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVRiskPortfolioFilter, m_rangeTrackBar_MVRisk);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVRiskPortfolio, m_rangeTrackBar_MVRisk);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVTrackingErrorPortfolioFilter, m_rangeTrackBar_TrackingError);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVTrackingErrorPortfolio, m_rangeTrackBar_TrackingError);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMTVariancePortfolioFilter, m_rangeTrackBar_TrackingErrorTwo);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMTVariancePortfolio, m_rangeTrackBar_TrackingErrorTwo);

            //  OptimalPortfolioCalculator
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giPortfolioOptimizationCalculators, m_button_Optimize);
            //  MVPortfolioFilterCalculator
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVPortfolioFilterCalculator, m_rangeTrackBar_MVReturn);
            //  MVRiskPortfolioFilterCalculator
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVRiskPortfolioFilterCalculator, m_rangeTrackBar_MVRisk);
            //  MVTrackingErrorPortfolioFilterCalculator
            m_ViewController.RegisterScenarioComponent(TGUIElementID.giMVTrackingErrorPortfolioFilterCalculator, m_rangeTrackBar_TrackingError);
        }
        
        /// <summary>
        /// A double-click toggles the attribute grids. When they are closed, it opens them, widens
        /// the bottom-left group to 400 and turns the header arrow down. Otherwise it closes them,
        /// narrows the group to 25 and turns the arrow up. Unlike the other handlers, it neither
        /// checks Tag nor calls the controller.
        /// </summary>
        private void ShowOrHideGridsOnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_panel_Grids.Closed)
            {
                m_panel_Grids.Closed = false;
                m_group_Expand.Text = "Portfolio Attributes ▼";
                m_panel_BottomLeft.Width = 400;
            }
            else
            {
                m_panel_Grids.Closed = true;
                m_group_Expand.Text = "Portfolio Attributes ▲";
                m_panel_BottomLeft.Width = 25;
            }
        }
        /// <summary>
        /// Sends the chosen portfolio's ID to the controller. The selected value has to be a
        /// DataRowView over a portfolios-list row. Anything else, including no selection, leaves
        /// the controller untouched.
        /// </summary>
        private void m_listBox_Portfolios_OnSelectedValueChanged(object sender, EventArgs e)
        {
            
            // The handler acts only while Tag is null, so code that sets a non-null Tag before
            // changing the selection keeps that change from being sent back to the controller.
            if (((Control)sender).Tag == null)
            {
                DataRowView rowView = (sender as ListBoxControl).SelectedValue as DataRowView;
                if (rowView != null)
                {
                    PortfoliosDataSet.PortfoliosListRow dataRow = rowView.Row as PortfoliosDataSet.PortfoliosListRow;
                    if (dataRow != null)
                    {
                        int portfolioID = dataRow.PortfolioID;
                        m_ViewController.SetSelectedPortfolioID(TGUIElementID.giAvailablePortfolios, portfolioID);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the spin value as the number of optimal portfolios, and is skipped while the spin
        /// edit's Tag is non-null.
        /// </summary>
        private void m_spinEdit_OptimalPortfolioCount_OnEditValueChanged(object sender, EventArgs e)
        {
            if (m_spinEdit_OptimalPortfolioCount.Tag == null)
            {                
                    // The cast truncates the decimal value, so 7.9 would be sent as 7.
                    m_ViewController.SetOptimalPortfolioCount(TGUIElementID.giOptimalPortfolioCount, (int)m_spinEdit_OptimalPortfolioCount.Value);   
            }
        }

        /// <summary>
        /// The type list and both check boxes lead to the same recomputation, so the type sent
        /// always reflects all three controls at once.
        /// </summary>
        private void OnOptimizationTypeListBoxValueChanged(object sender, EventArgs e)
        {
            if (((Control)sender as ListBoxControl).Tag == null)
            {
                OnOptimizationTypeChanged();
            }
        }

        /// <summary>
        /// The variance box only changes the result when the list shows MT, but it still triggers a
        /// full recomputation.
        /// </summary>
        private void OnMTVarianceCheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckEdit).Tag == null)
            {
                OnOptimizationTypeChanged();
            }
        }

        private void OnMVTrackingErrorCheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckEdit).Tag == null)
            {
                OnOptimizationTypeChanged();
            }
        }

        /// <summary>
        /// Merges the list box and the two check boxes into one optimization type. The list's
        /// string value is parsed first, and if parsing reports false, nothing is sent. MV becomes
        /// MVTrackingError when the tracking-error box is checked, and MT becomes MTVariance when
        /// the variance box is checked. For example, MT with the variance box checked sends
        /// MTVariance, and with it unchecked sends MT.
        /// </summary>
        private void OnOptimizationTypeChanged()
        {
            TOptimizationType selectedType;
            var isTypeDisplayed = EvdeNor.Utility.StringToOptimizationType(
                (string)m_listBox_OptimizationType.SelectedValue,
                out selectedType);
            if (isTypeDisplayed)
            {
                switch (selectedType)
                {
                    case TOptimizationType.MV:
                        if (m_check_MVTrackingError.Checked)
                        {
                            selectedType = TOptimizationType.MVTrackingError;
                        }
                        break;
                    case TOptimizationType.MT:
                        if (m_check_MTVariance.Checked)
                        {
                            selectedType = TOptimizationType.MTVariance;
                        }
                        break;

                    // These cases keep the parsed type, whatever the check boxes show. The boxes
                    // only refine MV and MT.
                    case TOptimizationType.MVTrackingError:
                        break;
                    case TOptimizationType.MTVariance:
                        break;
                    case TOptimizationType.SR:
                        break;
                }
               
                // Sent under the same ID that the type list and check boxes were registered with.
                m_ViewController.SetOptimizationType(TGUIElementID.giPoptimizationType, selectedType);
            }
        }

        /// <summary>
        /// Runs the optimization only when the license allows the current asset count, which is the
        /// number of rows in the asset weights constraints table. Like the other handlers, it does
        /// nothing while the button's Tag is non-null.
        /// </summary>
        private void m_button_Optimize_OnClick(object sender, EventArgs e)
        {
            if (((Control)sender as SimpleButton).Tag == null)
            {
                int maxAssetCount;
                // A true result means the licensed limit is reached. It also returns that limit
                // through maxAssetCount for the warning text.
                if (!WPA30Licensing.LicenseManager.IsAssetCountReached(
                    m_ViewController.PortfolioOptimizationDataSet.AssetWeightsConstraints.Rows.Count,
                    out maxAssetCount))
                {
                    // The calculation is requested with the element ID the button itself is
                    // registered under.
                    m_ViewController.CalculateOptimalPortfolio(TGUIElementID.giAssetWeightsCalculators);
                }
                else
                {
                    // The dialog title starts as one product name and switches to the other when
                    // the branding system preference is true. The preference value is unboxed
                    // directly as bool.
                    string portfolioName = "Zenrifen Portfolio Advisor";
                    if ((bool)m_ViewController.Session.Preferences.GetSystemPreference(
                        TSystemPreferences.PM_USER_PREFS_BRANDING_SYSTEM_PRODUCT_NAME))
                    {
                        portfolioName = "GALLERA Portfolio Lab";
                    }
                    // No calculation runs in this branch. With a limit of 25, for example, the
                    // text says that no more than 25 assets are permitted.
                    MessageBox.Show(
                        string.Format(
                            "This license does not permit more than {0} assets to be included during optimization.",
                            maxAssetCount),
                        portfolioName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
           
        }
    }
}
