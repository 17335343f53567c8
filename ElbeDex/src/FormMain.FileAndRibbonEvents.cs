using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvdeNor;
using WPA30Session;
using Janus.Windows.UI.Dock;
using Janus.Windows.FormattedTextBox;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.Ribbon;
using BelteTroTypes;
using static WPA30Session.UserPreferences;
using WPA30Licensing;
using log4net;

using PostSharp.Aspects;
using ZenrifenUtilities;



namespace ElbeDex
{
    public partial class FormMain : Form
    {
        #region File menu event handlers

        /*
         * OnSaveClick()
         * 
         * Event that is triggered on clicking the OnSave button in the File menu
         * 
         * Save the currently loaded case file on disk. If no file is loaded, then 
         * this button should behave like Save As.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnSaveClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // If no file is loaded then this button behaves like SaveAs
            if (m_currentCaseFile == "")
            {
                // With no case loaded, saving falls through to the Save As dialog, whose OK
                // handler performs the actual save.
                m_fileDialog_SaveAs.ShowDialog();
            }
            else
            {
				// The save reuses the existing name, and the file is then moved up in the recent
				// list.
				m_viewController.SaveCaseFile(m_currentCaseFile, true, false);

                // Update recent file list
                m_recentItems.InsertElement(m_currentCaseFile);
            }
        }



        /*
        * OnSaveAsClick()
        * 
        * Event that is triggered on clicking the OnSaveAs button in the File menu
        * 
        * Save the currently loaded case file on disk using a different file name. 
        * This event process is to capture the File Dialog needed for the user to 
        * select the file name. Once that event is fired, the final SaveAs event 
        * should be fired (which will check the validity of the selected file name.)
        * 
        * Inputs      : None
        * Outputs     : None
        * Error codes : None
        * 
        */
        private void OnSaveAsClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            m_fileDialog_SaveAs.ShowDialog();
        }



        /*
        * OnOpenClick()
        * 
        * Event that is triggered on clicking the OnOpen button in the File menu
        * 
        * Un-load the currently loaded folder (and everything underneath) and prompt 
        * the user to load a new case file.
        * 
        * Inputs      : None
        * Outputs     : None
        * Error codes : None
        * 
        */
        private void OnOpenClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			// Opening another case only proceeds if the user agrees to leave the current one,
			// which may involve saving it.
			bool continueNavigatingAway = ContinueNavigatingAway(false);

			if (continueNavigatingAway)
			{
				m_fileDialog_Open.ShowDialog();
			}
        }




        /*
         * OnFileDialogOpenOK()
         * 
         * Event that is captured when the OK button is clicked by the end-user once 
         * they've selected a file name to load into the session.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnFileDialogOpenOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
             // This runs from the dialog's FileOk event, so the load happens before the dialog
             // returns.
             DoOnLoadCaseFile(m_fileDialog_Open.FileName);           
        }


        /*
         * OnFileDialogSaveAsOK()
         * 
         * Event that is captured when the OK button is clicked by the end-user once 
         * they've selected a file name to save the curent case to.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnFileDialogSaveAsOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string filename = m_fileDialog_SaveAs.FileName;

			// While the asset selection form is active, control moves to portfolio definition
			// before saving. The same step is taken before saving a package.
			if (m_flowControl.CurrentSubForm is FormSelectAssets)
			{
				m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.DefinePortfolios);
			}

            // Check if we are saving a case or MAT file
            bool saveMatAttemptWasValid = false;
            // A .mat file is written in MATLAB form only when that licence feature is enabled.
            // Without the licence, a .mat name is saved as an ordinary case file under that name.
            if (LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_MATLAB_INTERFACE) &&
                filename.EndsWith(".mat"))
            {
                m_viewController.SaveMATFile(filename);
                saveMatAttemptWasValid = true;
            }

            // A MATLAB save leaves the current case file name and the recent list unchanged; only
            // a case save adopts the new name.
            if (!saveMatAttemptWasValid)
            {
                m_currentCaseFile = m_fileDialog_SaveAs.FileName;
				m_viewController.SaveCaseFile(m_currentCaseFile, true, false);

                // Update recent file list
                m_recentItems.InsertElement(m_currentCaseFile);
            }
        }
        #endregion




        /*
         * OnExitClick()
         * 
         * Event that handles the situation when the user hits EXIT from the File menu.
         * 
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnExitClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Form shutdown work runs before Application.Exit so it completes while the form is
            // still alive.
            OnFormExit();
            Application.Exit();
        }


		#region IXDEVIO Action

        /*
         * OnSaveIXDEVIOPackageClick()
         * 
         * Event that handles the situation when the user hits Save IXDEVIO Package from the
		 * File menu.
         * 
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnSaveIXDEVIOPackageClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            m_fileDialog_SaveIXDEVIOPackage.ShowDialog();
        }


        /*
         * OnSaveIXDEVIOPackageOKClick()
         * 
         * Event that handles the situation when the user hits OK from the Save IXDEVIO File
		 * Dialog.
         * 
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnSaveIXDEVIOPackageOKClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
			// Leaving asset selection first matches the step taken before Save As.
			if (m_flowControl.CurrentSubForm is FormSelectAssets)
			{
				m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.DefinePortfolios);
			}

			m_viewController.SaveIXDEVIOPackageAs(m_fileDialog_SaveIXDEVIOPackage.FileName);
        }
        
        #endregion



        /*
         * OnStartDateChanged()
         * 
         * Event that handles the situation when the end-user modifies the StartDate control.  
         * From here we need to notify the main view controller that the SetDate event has 
         * occurred, so the system can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnStartDateChanged(object sender, System.EventArgs e)
        {
            // Each handler passes its own fixed element id to the view controller so the change
            // can be traced to the control that made it. The ids must stay distinct across the
            // handlers in this class.
            const int internalUIID = 2;
            // A non-null Tag marks the control as hosted in the setup form, and such changes are
            // ignored here. A null date is also ignored.
            Janus.Windows.CalendarCombo.CalendarCombo timeControl = sender as Janus.Windows.CalendarCombo.CalendarCombo;

            // Only do this if the control is NOT in FormSetup!
            if (timeControl.Tag == null && !timeControl.IsNullDate)
            {
                // The picked date is snapped by ValidateMonthlyDate before it is stored, so only
                // monthly dates reach the session.
                m_viewController.SetStartDate(
                    m_viewController.ValidateMonthlyDate(timeControl.Value), (TGUIElementID)internalUIID);
            }
        }
        /*
         * OnEndDateChanged()
         * 
         * Event that handles the situation when the end-user modifies the EndDate control.  
         * From here we need to notify the main view controller that the SetDate event has 
         * occurred, so the system can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnEndDateChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 3;

			// This follows the same Tag and null date rules as the start date.
			Janus.Windows.CalendarCombo.CalendarCombo timeControl = sender as Janus.Windows.CalendarCombo.CalendarCombo;

			// Only do this if the control is NOT in FormSetup!
			if (timeControl.Tag == null && !timeControl.IsNullDate)
			{
                m_viewController.SetEndDate(
                    m_viewController.ValidateMonthlyDate(timeControl.Value), (TGUIElementID)internalUIID);
			}
        }

        /*
         * OnBaseCurrencySelectedItemChanged()
         * 
         * Event that handles the situation when the end-user modifies the base currency option.  
         * From here we need to notify the main view controller that the SetBaseCurrency event has 
         * occurred, so the system can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnBaseCurrencySelectedItemChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 6;

			Janus.Windows.EditControls.UIComboBox comboControl = 
                sender as Janus.Windows.EditControls.UIComboBox;

			// Only do this if the control is NOT in FormSetup!
			if (comboControl.Tag == null)
			{
                // The currency is sent as the selected item's display text, so the item text must
                // match what the view controller expects.
                m_viewController.SetBaseCurrency(comboControl.SelectedItem.Text, (TGUIElementID)internalUIID);
			}
        }

        /*
         * OnAdjustForInflationCheckedChanged()
         * 
         * Event that handles the situation when the end-user modifies the option to 
         * adjust for inflation.  From here we need to notify the main view controller
         * that the SetAdjustReturnsForInflation event has occurred, so the system can 
         * do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnAdjustForInflationCheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			const int internalUIID = 7;

			// A checkbox that carries a Tag is ignored, which keeps setup form copies from echoing
			// changes.
			Janus.Windows.Ribbon.CheckBoxCommand checkboxControl = sender as Janus.Windows.Ribbon.CheckBoxCommand;

			// Only do this if the control is NOT in FormSetup!
			if (checkboxControl.Tag == null)
			{
                m_viewController.SetAdjustReturnsForInflation(checkboxControl.Checked, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnRiskFreeRateEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the risk-free rate input value.  From here 
         * we need to notify the main view controller that the SetRiskFreeRate event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnRiskFreeRateEditValueChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 8;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				double spinEditValue = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetRiskFreeRate(spinEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnMarketReturnEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the market return rate input value.  From here 
         * we need to notify the main view controller that the SetMarketReturnRate event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnMarketReturnEditValueChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 9;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				double spinEditValue = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetMarketReturnRate(spinEditValue, (TGUIElementID)internalUIID);
			}

        }
        /*
         * OnInflationRateEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the inflation rate input value.  From here 
         * we need to notify the main view controller that the SetInflationRate event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnInflationRateEditValueChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 10;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				double spinEditValue = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetInflationRate(spinEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnInvestmentHorizonEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the Investment Horizon input value.  From here 
         * we need to notify the main view controller that the SetTimeHorizon event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnInvestmentHorizonEditValueChanged(object sender, System.EventArgs e)
        {
			// This uses the same SetTimeHorizon call as the simulation horizon, but with id 11
			// instead of 21, so the source control can be told apart.
			const int internalUIID = 11;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				double spinEditValue = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetTimeHorizon(spinEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnAnnuityHorizonEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the Annuity Horizon input value.  From here 
         * we need to notify the main view controller that the SetAnnuityHorizon event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnAnnuityHorizonEditValueChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 12;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				double spinEditValue = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetAnnuityHorizon(spinEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnPortfolioValueEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the Portfolio Value input value.  From here 
         * we need to notify the main view controller that the SetPortfolioValue event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnPortfolioValueEditValueChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 13;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				double spinEditValue = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetPortfolioValue(spinEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnUseAfterTaxCheckedChanged()
         * 
         * Event that handles the situation when the end-user modifies the option to 
         * use after-tax returns.  From here we need to notify the main view controller
         * that the SetUseAfterTax event has occurred, so the system can 
         * do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnUseAfterTaxCheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			const int internalUIID = 14;

			Janus.Windows.Ribbon.CheckBoxCommand checkboxControl = sender as Janus.Windows.Ribbon.CheckBoxCommand;

			// Only do this if the control is NOT in FormSetup!
			if (checkboxControl.Tag == null)
			{
				m_viewController.SetUseAfterTax(checkboxControl.Checked, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnUseZenrifenMarketPortfolioClick()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * use Zenrifen Market portfolio.  From here we need to notify the main view controller
         * that the SetUseZenrifenMarketPortfolio event has occurred, so the system can 
         * do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnUseZenrifenMarketPortfolioClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			const int internalUIID = 15;

			Janus.Windows.Ribbon.ButtonCommand buttonControl = sender as Janus.Windows.Ribbon.ButtonCommand;

			// Only a click on the unchecked button sends the change. Clicking the already selected
			// option does nothing, and the option is never switched off from here.
			if (!buttonControl.Checked)
			{
				m_viewController.SetUseZenrifenMarketPortfolio(true, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnUseCustomMarketPortfolioClick()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * use Custom Market portfolio.  From here we show the custom market 
         * portfolio form.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnUseCustomMarketPortfolioClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // GetInstance is used rather than new, so repeated clicks go through the form's own
            // instance handling.
            FormMarketPortfolio customMarketPortfolio = FormMarketPortfolio.GetInstance(this);
			customMarketPortfolio.Show();
        }

        /*
         * m_button_UpdateTSFromInternet_Click()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * update the time series from Internet.  From here we show the time 
         * series update form.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void m_button_UpdateTSFromInternet_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			// The first argument is true for an internet update and false for a file update. The
			// cache path and release flag come from system preferences and are cast directly, so
			// those preferences must hold a string and a bool.
			FormUpdateTimeSeries updater = FormUpdateTimeSeries.GetInstance(true, 
							this, (string)Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation),
                            (bool)Session.Preferences.GetSystemPreference(TSystemPreferences.AlmeRioMode));
			updater.Show();
        }
        /*
         * m_button_UpdateTSFromFile_Click()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * update the time series from File.  From here we show the time 
         * series update form.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void m_button_UpdateTSFromFile_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			FormUpdateTimeSeries updater = FormUpdateTimeSeries.GetInstance(false, 
							this, (string)Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation),
                            (bool)Session.Preferences.GetSystemPreference(TSystemPreferences.AlmeRioMode));
			updater.Show();
        }


        /*
         * OnNumberOfPathsEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the Number of Paths input value.  From here 
         * we need to notify the main view controller that the SetNumberOfPaths event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnNumberOfPathsEditValueChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 18;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				// Convert.ToInt32 rounds a fractional spin value to the nearest even integer, so
				// 2.5 becomes 2.
				int intEditValue = Convert.ToInt32((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
                m_viewController.SetNumberOfPaths(intEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnSimulationTimeHorizonEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the Simulation Time Horizon input value.  From here 
         * we need to notify the main view controller that the SetTimeHorizon event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnSimulationTimeHorizonEditValueChanged(object sender, System.EventArgs e)
        {
			// This shares SetTimeHorizon with the investment horizon and is distinguished only by
			// id 21.
			const int internalUIID = 21;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				double spinEditValue = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetTimeHorizon(spinEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnBlockSizeSpinEditValueChanged()
         * 
         * Event that handles the situation when the end-user modifies the Block Size input value.  From here 
         * we need to notify the main view controller that the SetBlockSize event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnBlockSizeSpinEditValueChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 22;

			// Only do this if the control is NOT in FormSetup!
			if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
			{
				// The block size is sent as an integer, with the same rounding as the number of
				// paths.
				int intEditValue = Convert.ToInt32((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
				m_viewController.SetBlockSize(intEditValue, (TGUIElementID)internalUIID);
			}
        }
        /*
         * OnSimulationTypeChanged()
         * 
         * Event that handles the situation when the end-user modifies the Simulation Type control.  From here 
         * we need to notify the main view controller that the SetSimulationType event has occurred, so the system 
         * can do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnSimulationTypeChanged(object sender, System.EventArgs e)
        {
			const int internalUIID = 19;

			Janus.Windows.EditControls.UIComboBox comboControl = sender as Janus.Windows.EditControls.UIComboBox;

			// Only do this if the control is NOT in FormSetup!
			if (comboControl.Tag == null)
			{
				// The simulation type is sent as the combo's Text, not as an index, so the display
				// names are what the controller receives.
				m_viewController.SetSimulationType(comboControl.Text, (TGUIElementID)internalUIID);
			}
        }



        /*
         * OnSimulationRunClick()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * run a simulation.  From here we need to notify the main view controller
         * that the RunSimulation event has occurred, so the system can 
         * do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnSimulationRunClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			m_viewController.RunSimulation();
        }


        // ----- REPORTING -----
        /*
         * OnPrintPageNumbersCheckedChanged()
         * 
         * Event that handles the situation when the end-user modifies the option to 
         * print page numbers.  From here we need to notify the main view controller
         * that the SetPrintPageNumbers event has occurred, so the system can 
         * do what it needs to do.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnPrintPageNumbersCheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			// Report options use ids in a separate range from the case inputs.
			const int internalUIID = 33;

			Janus.Windows.Ribbon.CheckBoxCommand checkboxControl = sender as Janus.Windows.Ribbon.CheckBoxCommand;

			// Only do this if the control is NOT in FormSetup!
			if (checkboxControl.Tag == null)
			{
				m_viewController.SetPrintPageNumbers(checkboxControl.Checked, (TGUIElementID)internalUIID);
			}
        }
        



        /*
         * m_button_PrintCustomReports_Click()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * generate custom reports.  From here we switch the flow control to the 
         * report configuration form.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void m_button_PrintCustomReports_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			// Custom reports switch the main flow to the report configuration form rather than
			// opening a separate window.
			m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.ReportConfig);
        }



        /*
         * OnRecordMessagesCheckedChanged()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * record messages going to the system.  From here we need to notify the 
         * session that recording should start or stop.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnRecordMessagesCheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			// The checked state is read from the ribbon button field, not from the sender, and it
			// is read after the toggle has been applied.
			if (m_button_RecordMessages.Checked)
			{
				m_viewController.Session.StartRecording();
			}
			else
			{
				m_viewController.Session.StopRecording();
			}
        }
        /*
         * OnShowMessageLogClick()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * show the message log.  From here we show the message log form.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnShowMessageLogClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
			// Each click opens a new log window bound to the current session.
			FormMessageLog formMessageLog = new FormMessageLog(this, m_Session);
			formMessageLog.Show();
        }
        /*
         * OnCreateDiagnosticsFileClick()
         * 
         * Event that handles the situation when the end-user selects the option to 
         * CreateDiagnosticFile.  From here we collect the time series, data folders 
         * and system details and package them into a zip file.
         * 
         * Inputs      : None
         * Outputs     : None
         * Error codes : None
         * 
         */
        private void OnCreateDiagnosticsFileClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            string defaultDiagnosticFileName;
            defaultDiagnosticFileName = "WPADiagnosticFile ";
            // A refined release uses a different default file name prefix; both prefixes end in a
            // space that separates them from the timestamp.
            if ((bool)this.ViewController.Session.Preferences.GetSystemPreference(TSystemPreferences.AlmeRioMode))
            {
                defaultDiagnosticFileName = "GXPortfolioLabDiagnosticFile ";
            }
            // DateTime.Now.ToString() follows the current culture. Slashes and colons are replaced
            // because they are not valid in a Windows file name, so 3/4/2020 10:05:00 becomes
            // 3-4-2020 10-05-00.
            string temp = DateTime.Now.ToString();
            temp = temp.Replace("/", "-");
            temp = temp.Replace(":", "-");
            defaultDiagnosticFileName = defaultDiagnosticFileName + temp + ".zip";
            m_fileDialog_SaveDiagnosticFile.FileName = defaultDiagnosticFileName;
            m_fileDialog_SaveDiagnosticFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            DialogResult result = m_fileDialog_SaveDiagnosticFile.ShowDialog();
            // Nothing is collected or written if the user cancels the save dialog.
            if (result == DialogResult.OK)
            {
                Point currentLocation = Location;
                // Integer halves of the width and height are added to the form's screen position.
                // For example, a form at (100,50) sized 800x600 is centred at (500,350).
                PointF mainFormCenterLocation = new PointF(currentLocation.X + Size.Width / 2, currentLocation.Y + Size.Height / 2);
                this.m_FormStatus = FormStatus.Instance();
                this.m_FormStatus.ShowStatusWait("Creating diagnostic file... Please wait...", mainFormCenterLocation);
                try
                {
                    bool isRefined = (bool)this.ViewController.Session.Preferences.GetSystemPreference(TSystemPreferences.AlmeRioMode);
                    List<string> directoryList = new List<string>();
                    // Each temporary folder name ends with DateTime.Now.ToBinary(), so repeated
                    // runs get separate folders instead of colliding with leftovers from an
                    // earlier run.
                    string zenrifenTSpath = Path.Combine(Path.GetTempPath(), "TimeSeries" + DateTime.Now.ToBinary().ToString());
                    // The time series files are copied into this folder under fixed names so both
                    // land together in the archive, whatever their source names are.
                    Directory.CreateDirectory(zenrifenTSpath);
                    string tempTSPath = (string)this.m_Session.Preferences.GetSystemPreference(TSystemPreferences.ZenrifenTimeSeriesLocation);
                    // Either time series file may be absent; a missing one is skipped and the
                    // folder is still added to the archive, even if it ends up empty.
                    if (File.Exists(tempTSPath))
                    {
                        File.Copy(tempTSPath, Path.Combine(zenrifenTSpath, "zenrifenTS.xml"));
                    }
                    tempTSPath = (string)this.m_Session.Preferences.GetSystemPreference(TSystemPreferences.CustomTimeSeriesLocation);
                    if (File.Exists(tempTSPath))
                    {
                        File.Copy(tempTSPath, Path.Combine(zenrifenTSpath, "customTS.xml"));
                    }
                    directoryList.Add(zenrifenTSpath);
                    tempTSPath = (string)this.m_Session.Preferences.GetSystemPreference(TSystemPreferences.CapitalMarketDataPath);
                    if (Directory.Exists(tempTSPath))
                    {
                        // Directory.GetParent of a path without a trailing separator returns the
                        // folder's own parent, and .Parent goes up once more. So the archive takes
                        // the folder two levels above the preference path, along with all its
                        // siblings.
                        DirectoryInfo diInfo = Directory.GetParent(tempTSPath);
                        directoryList.Add(diInfo.Parent.FullName);
                    }
                    tempTSPath = (string)this.m_Session.Preferences.GetSystemPreference(TSystemPreferences.EconomicModelPath);
                    if (Directory.Exists(tempTSPath))
                    {
                        DirectoryInfo diInfo = Directory.GetParent(tempTSPath);
                        directoryList.Add(diInfo.Parent.FullName);
                    }
                    string systemDetailsPath = Path.Combine(Path.GetTempPath(), "SystemDetails" + DateTime.Now.ToBinary().ToString());
                    Directory.CreateDirectory(systemDetailsPath);
                    string systemDetailsFile = Path.Combine(systemDetailsPath, "systemDetails.txt");
                    ZenrifenUtilities.GeneralUtilityFunctions.CreateSystemDetailsFile(systemDetailsFile, Application.ProductName,
                        Application.ProductVersion, Application.CurrentCulture.Name, Application.CurrentInputLanguage.LayoutName,
                        Application.StartupPath, Application.ExecutablePath);
                    directoryList.Add(systemDetailsPath);
                    // The trailing backslash matters here. With it, GetParent returns the version
                    // folder itself, and .Parent below gives the per-product files folder above
                    // it. For example, Documents\X Files\v3.0\ leads to Documents\X Files being
                    // archived.
                    string downloadsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + (isRefined ? "\\GALLERA Portfolio Lab Files\\v3.0\\" : "\\Zenrifen Files\\v3.0\\");
                    DirectoryInfo downloadsInfo = Directory.GetParent(downloadsPath);
                    // Unlike the preference-based folders above, this one is added without
                    // checking that it exists.
                    directoryList.Add(downloadsInfo.Parent.FullName);

                    string diagnosticsPackagePath = Path.Combine(Path.GetTempPath(), "DiagnosticsZip" + DateTime.Now.ToBinary().ToString());
                    Directory.CreateDirectory(diagnosticsPackagePath);
                    // The inner archive is built with no password from every collected folder. It
                    // is then wrapped, with a password, into the file the user chose, so the saved
                    // file holds a single nested archive.
                    ZenrifenUtilities.GeneralUtilityFunctions.CreateZipArchive(Path.Combine(diagnosticsPackagePath,
                        "diagnosticPackage.zip"), null, directoryList.ToArray());
                    ZenrifenUtilities.GeneralUtilityFunctions.CreateZipArchive(m_fileDialog_SaveDiagnosticFile.FileName,
                        "ZIP_PASSWORD_PLACEHOLDER", diagnosticsPackagePath);
                    try
                    {
                        // Temporary folders are removed only after both archives are written. A
                        // failed delete does not stop the wait form from closing below.
                        Directory.Delete(zenrifenTSpath, true);
                        Directory.Delete(systemDetailsPath, true);
                        Directory.Delete(diagnosticsPackagePath, true);
                    }
                    catch (Exception) { }
                }
                catch (Exception ex)
                {
                    this.m_Session.AlertCustomHandler(
                        string.Format("The diagnostic file {0} could not be created: {1}", m_fileDialog_SaveDiagnosticFile.FileName, ex.Message),
                        "Diagnostic file not created.",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
                // This closes the wait form on both the success path and the exception path,
                // because the outer catch reports the failure and returns control here.
                this.m_FormStatus.CloseStatusWait();
            }
        }
    }
}
