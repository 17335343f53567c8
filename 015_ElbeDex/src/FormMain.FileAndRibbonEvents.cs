/*
 * Connects the main form's lifecycle, file commands and ribbon input controls to the view
 * controller, which does every save, load and setting change. The file commands share
 * m_currentCaseFile. Save writes straight to that path when it is set; otherwise it opens the Save
 * As dialog, whose OK handler records the chosen path so later saves reuse it. New, Open and form
 * closing first ask ContinueNavigatingAway. Each ribbon setting handler passes the control's value
 * and a TGUIElementID to a setter, but only while the control's Tag is null; a non-null Tag makes
 * the change a no-op here.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using Futureware.MantisConnect;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.Ribbon;
using log4net;
using Nevron.Chart;
using WPA30FormStatus;
using WPA30Licensing;
using WPA30Messaging;
using BelteTroTypes;
using WPA30Session;
using WPA30Session.UserPreferences;
using EvdeNor;

namespace ElbeDex
{
    /// <summary>
    /// The main form the app.
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        //member data
        private WFMainViewController m_viewController;
        /// <summary>
        /// Reads through m_viewController, so it throws if the controller has not been assigned
        /// yet.
        /// </summary>
        public WPA30Session.Session Session
        {
            get { return m_viewController.Session; }

        }

        public EvdeNor.WFMainViewController ViewController
        {
            get { return m_viewController; }

        }
        // Flow Controller
        private WFFlowControl m_flowControl;

        //use t file dialogs for open and save as
        private System.Windows.Forms.OpenFileDialog m_fileDialog_Open;
        private System.Windows.Forms.SaveFileDialog m_fileDialog_SaveAs;
        /// <summary>
        /// Save dialog for the package export; its OK handler hands the chosen name to
        /// SaveIXDEVIOPackageAs.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog m_fileDialog_SaveIXDEVIOPackage;

        //recent
        private RecentItemsControl m_recentItems;

        //file to save to with file>save
        private string m_currentCaseFile;

        private void OnFormMainLoad(object sender, EventArgs e)
        {
            OnFormStart();
        }
        private void OnFormMainClose(object sender, FormClosedEventArgs e)
        {
            OnFormExit();
        }
        /// <summary>
        /// The close is cancelled when ContinueNavigatingAway refuses. The restart check below
        /// depends only on ExceptionOccurred, not on whether the close was cancelled.
        /// </summary>
        private void OnFormMainClosing(object sender, FormClosingEventArgs e)
        {
            if (!ContinueNavigatingAway(FormFeedbackSubmission.ExceptionOccurred))
            {
                e.Cancel = true;
            }

            if (FormFeedbackSubmission.ExceptionOccurred)
            {
                string linkType = string.Empty;

                // The restarted instance gets "almeRio=true" on its command line only when that
                // system preference is set; otherwise it starts with an empty argument string.
                if ((bool)ViewController.Session.Preferences.GetSystemPreference(TSystemPreferences.cUseAlmeRioPortfolio))
                    linkType = "almeRio=true";

                // Launches a fresh copy of the same executable, with either the preference
                // argument or an empty argument string.
                Process.Start(Application.ExecutablePath, linkType);
            }
        }
        private void OnNewCaseFileClick(object sender, CommandEventArgs e)
        {
            if (ContinueNavigatingAway(false))
            {
                DoOnStartNewCaseFile(true);
            }
        }
        /// <summary>
        /// An empty m_currentCaseFile means no target file has been chosen, so the Save As dialog
        /// is shown and its OK handler performs the save.
        /// </summary>
        private void OnSaveClick(object sender, CommandEventArgs e)
        {
            if (m_currentCaseFile == "")
            {
                m_fileDialog_SaveAs.ShowDialog();
            }
            else
            {
                m_viewController.SaveCaseFile(m_currentCaseFile, true, false);
                // Adds the saved path to the recent-items list after each direct save.
                m_recentItems.InsertElement(m_currentCaseFile);
            }
        }
        private void OnSaveAsClick(object sender, CommandEventArgs e)
        {
            m_fileDialog_SaveAs.ShowDialog();
        }
        private void OnOpenClick(object sender, CommandEventArgs e)
        {
            if (ContinueNavigatingAway(false))
            {
                m_fileDialog_Open.ShowDialog();
            }
        }
        /// <summary>
        /// Runs on the dialog's FileOk event. e.Cancel is never set, so the dialog closes whatever
        /// the load does.
        /// </summary>
        private void OnFileDialogOpenOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DoOnLoadCaseFile(m_fileDialog_Open.FileName);
        }
        private void OnFileDialogSaveAsOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string saveAsFile = m_fileDialog_SaveAs.FileName;
            // Go back to the default page if not already on it (so that remembering multimanager forms works)
            if (m_flowControl.CurrentSubForm is FormSelectAssets)
            {
                m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.DefinePortfolios);
            }
            bool saved = false;
            // The MATLAB export needs both the licensed feature and a name ending in ".mat".
            // EndsWith is case-sensitive here, so "results.MAT" fails the test and is written as a
            // case file instead.
            if (LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.kAHPRExporttoMATLAB) && saveAsFile.EndsWith(".mat"))
            {
                m_viewController.SaveMATFile(saveAsFile);
                saved = true;
            }
            // A .mat export leaves m_currentCaseFile and the recent list unchanged, so a later
            // Save still writes the previous case file.
            if (!saved)
            {
                m_currentCaseFile = m_fileDialog_SaveAs.FileName;
                m_viewController.SaveCaseFile(m_currentCaseFile, true, false);
                m_recentItems.InsertElement(m_currentCaseFile);
            }
        }
        private void OnExitClick(object sender, CommandEventArgs e)
        {
            // We don't need ContinueNavigatingAway because file will not be saved
            // it is done in onFormClosing
            OnFormExit();
            // Application.Exit closes open forms and raises their FormClosing event, so
            // OnFormMainClosing still gets to run ContinueNavigatingAway.
            Application.Exit();
        }
        private void OnSaveIXDEVIOPackageClick(object sender, CommandEventArgs e)
        {
            m_fileDialog_SaveIXDEVIOPackage.ShowDialog();
        }
        private void OnSaveIXDEVIOPackageOKClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Makes the same switch away from FormSelectAssets as Save As does, before the package
            // is written.
            if (m_flowControl.CurrentSubForm is FormSelectAssets)
            {
                m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.DefinePortfolios);
            }
            m_viewController.SaveIXDEVIOPackageAs(m_fileDialog_SaveIXDEVIOPackage.FileName);
        }
        /// <summary>
        /// Ignores a cleared date and any change while Tag is set. Otherwise the value goes through
        /// ValidateMonthlyDate before SetStartDate receives it.
        /// </summary>
        private void OnStartDateChanged(object sender, EventArgs e)
        {
            CalendarCombo c = sender as CalendarCombo;
            if ((c.Tag == null) && (!c.IsNullDate))
            {
                m_viewController.SetStartDate(m_viewController.ValidateMonthlyDate(c.Value), TGUIElementID.eDPStart);
            }
        }
        /// <summary>
        /// Mirrors OnStartDateChanged for the end date, with the same Tag and null-date guards.
        /// </summary>
        private void OnEndDateChanged(object sender, EventArgs e)
        {
            CalendarCombo c = sender as CalendarCombo;
            if ((c.Tag == null) && (!c.IsNullDate))
            {
                m_viewController.SetEndDate(m_viewController.ValidateMonthlyDate(c.Value), TGUIElementID.eDPEnd);

            }
        }
        /// <summary>
        /// Passes the selected item's display text, not an index or value, as the currency.
        /// </summary>
        private void OnBaseCurrencySelectedItemChanged(object sender, EventArgs e)
        {
            UIComboBox ui = sender as UIComboBox;
            if (ui.Tag == null)
            {
                m_viewController.SetBaseCurrency(ui.SelectedItem.Text, TGUIElementID.eCPBaseCurrency);
            }

        }
        /// <summary>
        /// Passes the checkbox state straight through, so checking and unchecking both reach the
        /// controller.
        /// </summary>
        private void OnAdjustForInflationCheckedChanged(object sender, CommandEventArgs e)
        {
            CheckBoxCommand c = sender as CheckBoxCommand;
            if ((c.Tag == null))
            {
                m_viewController.SetAdjustReturnsForInflation(c.Checked, TGUIElementID.eCPAdjustForInflation);

            }
        }
        private void OnRiskFreeRateEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as SpinEdit).Tag == null)
            {
                double val = Convert.ToDouble((sender as SpinEdit).EditValue);
                m_viewController.SetRiskFreeRate(val, TGUIElementID.eCPRiskFreeRate);

            }

        }
        /// <summary>
        /// Follows the same Tag guard and double conversion as the risk-free rate handler.
        /// </summary>
        private void OnMarketReturnEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as SpinEdit).Tag == null)
            {
                double val = Convert.ToDouble((sender as SpinEdit).EditValue);

                m_viewController.SetMarketReturnRate(val, TGUIElementID.eCPMarketReturn);


            }

        }
        /// <summary>
        /// A null EditValue again becomes 0 before SetInflationRate is called.
        /// </summary>
        private void OnInflationRateEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as SpinEdit).Tag == null)
            {
                double val = Convert.ToDouble((sender as SpinEdit).EditValue);

                m_viewController.SetInflationRate(val, TGUIElementID.eCPInflationRate);

            }

        }
        /// <summary>
        /// The horizon is sent as a double, so fractional values from the editor pass through
        /// unchanged.
        /// </summary>
        private void OnInvestmentHorizonEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as SpinEdit).Tag == null)
            {
                double val = Convert.ToDouble((sender as SpinEdit).EditValue);

                m_viewController.SetTimeHorizon(val, TGUIElementID.eCPInvestmentHorizon);

            }

        }
        /// <summary>
        /// Same pattern as the investment horizon, but it targets SetAnnuityHorizon.
        /// </summary>
        private void OnAnnuityHorizonEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as SpinEdit).Tag == null)
            {
                double val = Convert.ToDouble((sender as SpinEdit).EditValue);

                m_viewController.SetAnnuityHorizon(val, TGUIElementID.eCPAnnuityHorizon);

            }
        }
        /// <summary>
        /// Uses a direct cast, so a sender that is not a SpinEdit throws InvalidCastException
        /// rather than producing null.
        /// </summary>
        private void OnPortfolioValueEditValueChanged(object sender, EventArgs e)
        {
            SpinEdit c = (SpinEdit)sender;
            if (c.Tag == null)
            {
                double val = Convert.ToDouble(c.EditValue);

                m_viewController.SetPortfolioValue(val, TGUIElementID.eCPPortfolioValue);

            }

        }
        /// <summary>
        /// Forwards the checked state on every change while Tag is null.
        /// </summary>
        private void OnUseAfterTaxCheckedChanged(object sender, CommandEventArgs e)
        {
            CheckBoxCommand c = sender as CheckBoxCommand;
            if ((c.Tag == null))
            {
                m_viewController.SetUseAfterTax(c.Checked, TGUIElementID.eCPUseAfterTax);
            }
        }
        /// <summary>
        /// Acts only when the button is not already checked and always passes true, so clicking a
        /// checked button does not switch the setting off.
        /// </summary>
        private void OnUseZenrifenMarketPortfolioClick(object sender, CommandEventArgs e)
        {
            ButtonCommand c = sender as ButtonCommand;
            if (!c.Checked)
            {
                m_viewController.SetUseZenrifenMarketPortfolio(true, TGUIElementID.eCPUseZenrifenMarketPortfolio);
            }

        }
        /// <summary>
        /// Opens the instance returned by GetInstance as a modeless window with Show, so this
        /// handler returns at once.
        /// </summary>
        private void OnUseCustomMarketPortfolioClick(object sender, CommandEventArgs e)
        {

            FormMarketPortfolio formMarketPortfolio = FormMarketPortfolio.GetInstance(this);
            formMarketPortfolio.Show();
        }
        /// <summary>
        /// Reads the last download date and the AlmeRio flag from system preferences, casts them to
        /// string and bool, and passes them in. The update window is then shown modelessly.
        /// </summary>
        private void m_button_UpdateTSFromInternet_Click(object sender, CommandEventArgs e)
        {
            FormUpdateTimeSeries formUpdateTimeSeries = FormUpdateTimeSeries.GetInstance(true, this,
                (string)Session.Preferences.GetSystemPreference(TSystemPreferences.cLastDataDownloadDate),
                (bool)Session.Preferences.GetSystemPreference(TSystemPreferences.cUseAlmeRioPortfolio));
            formUpdateTimeSeries.Show();
        }

    }//end of class
}//end of namespace
