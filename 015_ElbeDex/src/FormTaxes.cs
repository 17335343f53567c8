/*
 * Hosts the taxes screen as a sub-form and hands every user edit to a WFTaxesViewController built
 * from the main form's session. The constructor runs the designer setup first, then fills the
 * tax-type list box, styles the docking panels and registers the grid, spin edits and list box
 * with the controller under GUI element IDs. Spin-edit and list-box handlers forward a change only
 * while the control's Tag is null, so a non-null Tag silences them. Grid cell editors commit their
 * column through the controller when focus leaves them, and the grid's context menu is replaced by
 * a custom copy or copy/paste menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvdeNor;
using BelteTroTypes;

using log4net;

using Janus.Windows.UI.Dock;
using Janus.Windows.ButtonBar;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ElbeDex {
    public partial class FormTaxes : XtraUserControl, ISubForm {

        #region Private Fields

        private FormMain m_MainForm;
        private WFTaxesViewController m_ViewController;
        /// <summary>
        /// Supplies the grid copy/paste menu items and is built over the same controller instance.
        /// </summary>
        private GUIClientHelper m_GUIClientHelper;

        #endregion

        #region Public Methods

        public static FormTaxes Create( FormMain mainForm ) {
            return ( new FormTaxes( mainForm ) );
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FormTaxes(FormMain mainForm) {
            // Must run before anything below, since the controller calls receive designer-created
            // controls that are null until this returns.
            InitializeComponent();

            m_MainForm = mainForm;
            m_ViewController = new WFTaxesViewController(mainForm.Session);
            m_GUIClientHelper = new GUIClientHelper(m_ViewController);

            // Passes null to both main-form panels, so this screen puts nothing in the left
            // navigation or side note areas.
            m_MainForm.InitializeLeftNavigationPanel(null);
            m_MainForm.InitializeSideNotePanel(null);

            m_ViewController.InitializeEffectiveTaxRateListBox(m_listBox_TaxTypes);

           WFFormattingHelper.FormatPanelManager(m_panelManager);

            // Runs last, once the controls exist and the list box is filled.
            RegisterExternalObserverCallbacks();
        }

        #endregion

        #region ISubForm Methods

        public void OnFormStart() {
            m_ViewController.RepopulateForm();
        }

        public void OnFormExit() {
            m_ViewController.OnFormExit();
        }

        #endregion

        #region Private Methods

        void RegisterExternalObserverCallbacks() {
            m_ViewController.RegisterComponent(TGUIElementID.EID_TAXES_TAXES_EFFECTIVEGAINS_GRID, m_grid_Taxes);
            // The same grid is registered under two element IDs, so updates addressed to either ID
            // reach this one control.
            m_ViewController.RegisterComponent(TGUIElementID.EID_TAXES_TAXES_GRID, m_grid_Taxes);

            m_ViewController.RegisterScenarioComponent(TGUIElementID.EID_TAXES_PARAMETERS_QUALIFIEDDIVIDEND, m_spinEdit_QualifiedDividendsTaxRate);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.EID_TAXES_PARAMETERS_LONGTERMGAINS, m_spinEdit_LongTermGainsTaxRate);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.EID_TAXES_EFFECTIVETAXRATES_LIST, m_listBox_TaxTypes);
            m_ViewController.RegisterScenarioComponent(TGUIElementID.EID_TAXES_EFFECTIVETAXRATES_GRID, m_grid_Taxes);
        }

        private void m_SpnQualifiedDividendsTaxRate_OnEditValueChanged(object sender, EventArgs e) {
            // A non-null Tag suppresses the forward; the decimal spin value is cast to double for
            // the controller.
            if (m_spinEdit_QualifiedDividendsTaxRate.Tag == null) {
                m_ViewController.SetQualifiedDividendsTaxRate((double)m_spinEdit_QualifiedDividendsTaxRate.Value);
            }
        }

        private void m_SpnLongTermGainsTaxRate_OnEditValueChanged(object sender, EventArgs e) {
            if (m_spinEdit_LongTermGainsTaxRate.Tag == null) {
                m_ViewController.SetLongTermCapitalGainsTaxRate((double)m_spinEdit_LongTermGainsTaxRate.Value);
            }
        }

        private void m_GrdTaxes_OnProcessGridKey(object sender, KeyEventArgs e) {
            // The sender is m_grid_Taxes, whose MainView is m_gridView_Taxes, so the controller
            // receives the editable view.
            m_ViewController.ProcessGridKey((sender as GridControl).MainView as GridView, e);
        }

        private void colFederalTaxRateEditor_OnLeave(object sender, EventArgs e) {
            // Takes no arguments; the controller reads the edited values itself when the editor
            // loses focus.
            m_ViewController.SetFederalTaxRates();
        }

        private void colStateTaxRateEditor_OnLeave(object sender, EventArgs e) {
            m_ViewController.SetStateTaxRates();
        }

        private void colIncomeTaxWeightEditor_OnLeave(object sender, EventArgs e) {
            m_ViewController.SetRealizedShortTermGains();
        }

        private void colDividendsWeightEditor_OnLeave(object sender, EventArgs e) {
            m_ViewController.SetQualifiedDividends();
        }

        private void colLongTermWeightEditor_OnLeave(object sender, EventArgs e) {
            m_ViewController.SetRealizedLongTermGains();
        }

        private void colCustomEffectiveTaxRateEditor_OnLeave(object sender, EventArgs e) {
            m_ViewController.SetCustomEffectiveTaxRate();
        }

        private void m_listBox_TaxTypes_OnSelectedIndexChanged(object sender, EventArgs e) {
            ListBoxControl lbc = sender as ListBoxControl;
            if (lbc.Tag == null) {
                TEffectiveTaxRate taxType;
                // Converts the selected item's display text back into a TEffectiveTaxRate and tags
                // the change with the list's element ID.
                Utility.StringToTaxType(lbc.SelectedItem.ToString(), out taxType);

                m_ViewController.SetActiveEffectiveTaxRateType(TGUIElementID.EID_TAXES_EFFECTIVETAXRATES_LIST, taxType);
            }
        }

        private void m_gridView_Taxes_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
            // Cancels the grid's built-in menu every time; a custom one is shown only when the
            // click hits a column.
            e.Allow = false;
            if (e.HitInfo.Column != null) {
                GridView view = sender as GridView;
                PopupMenu popup = new PopupMenu(m_barManager);
                view.FocusedColumn = e.HitInfo.Column;
                if (e.HitInfo.InColumnPanel) {
                    // A right-click on a header moves focus to the first row, so the menu's
                    // actions have a focused row.
                    view.FocusedRowHandle = 0;
                }
                
                // Columns with an editor get copy and paste; the others, such as DisplayName,
                // UnrealizedGains and EffectiveTaxRates, get copy only.
                if (e.HitInfo.Column.ColumnEdit != null) {
                    m_GUIClientHelper.AddCopyPasteToPopupMenuForGrid(m_barManager, popup, 0, view, "Paste Taxes");
                } else {
                   m_GUIClientHelper.AddCopyToPopupMenuForGrid(m_barManager, popup, 0, view);
                }

                // e.Point is in grid coordinates and is converted to screen coordinates for the
                // popup.
                popup.ShowPopup(view.GridControl.PointToScreen(e.Point));
            }
        }

        #endregion

    }
}
