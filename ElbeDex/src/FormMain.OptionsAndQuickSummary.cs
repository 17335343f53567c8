/*
 * Handles the main form's options and backstage actions: opening the model viewer, sending
 * simulation and display settings to the view controller, re-checking the license, saving the
 * diagnostic log and exporting the wealth matrix. Most display-setting handlers end by refreshing
 * the main form and the current sub-form. The time series location editors check a chosen file
 * through the view controller, store it, point a file watcher at its folder and reload the time
 * series database. Each editor keeps the last accepted path in its Tag, so an unchanged path is
 * ignored and a rejected one is reverted. Watcher events are passed to the form's thread with
 * Invoke and reach reload prompts that share one five-second throttle timestamp. The floating
 * quick summary panel is repositioned near the form's lower-right corner whenever the form moves
 * or resizes, and its toggle button and close action are kept in step.
 */
#region Using Directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Janus.Windows.EditControls;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WPA30Licensing;
using BelteTroTypes;
using WPA30Session;
using EvdeNor;
using PostSharp.ImplementationDetails_299fde6a;

#endregion

namespace ElbeDex
{
    // This class handles user input related to file operations, time series loaded, preferences, and license information.
    public partial class FormMain : Form
    {
        #region File Button Event Handlers

        /// <summary>
        /// Creates a new non-modal XML model viewer for this form and the current session on every
        /// click, so repeated clicks open separate windows.
        /// </summary>
        private void OnShowModelViewerClick(object sender, CommandEventArgs e)
        {
            // The entry trace is formatted and written only when debug logging is enabled for the
            // main form logger; most handlers below open with the same guard.
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnShowModelViewerClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            FormXmlModelViewer FormXmlModelViewer = new FormXmlModelViewer(this, m_Session);
            FormXmlModelViewer.Show();
        }

        #endregion

        #region Event Special Actions

        private void m_checkBox_LockSimulationSeed_CheckedChanged(object sender, CommandEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.m_checkBox_LockSimulationSeed_CheckedChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // A non-null Tag on the command suppresses the update. Only when Tag is null is the
            // lock state sent to the view controller, together with the element ID of the lock
            // control. The sender must be a CheckBoxCommand, because the as-cast yields null
            // otherwise and reading Tag then throws.
            CheckBoxCommand c = sender as CheckBoxCommand;
            if (c.Tag == null)
                m_viewController.SetLockSimulationSeed(c.Checked, TGUIElementID.SimulationLockSimulation);
        }

        private void OnCalculationTypeSelectedItemChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnCalculationTypeSelectedItemChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Uses the same Tag gate as the seed lock. The view controller receives the combo's
            // display text, not its selected index, as the calculation type.
            UIComboBox uicb = sender as UIComboBox;
            if (uicb.Tag == null)
            {
                m_viewController.SetCalculationType(
                    uicb.Text,
                    TGUIElementID.CalculationType);
            }
        }

        #endregion

        #region Helper Methods
        private void OnShowInfoPopupButtonClick(object sender, CommandEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnShowInfoPopupButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Shows the single popup instance held in m_InfoPopup instead of creating a form per
            // click.
            m_InfoPopup.ShowForm();
        }

        private void OnShowLicenseInfoButtonClick(object sender, CommandEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnShowLicenseInfoButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // ShowDialog blocks until the licensing form closes, so the registry re-read and the
            // check below see whatever the user entered in the dialog.
            FormLicensing login = FormLicensing.GetInstance();
            login.ShowDialog();

            // Check the updated license.
            // Reinit license manager in case the license was changed.
            LicenseManager.InitFromRegistry();

            // Validate the license status.
            SHOW_FORM_REASON licenseValidStatus = LicenseManager.CheckAll();

            // Any status other than SHOW_NOTHING ends the session: the main form is closed first,
            // and then the application is told to exit.
            if (licenseValidStatus != SHOW_FORM_REASON.SHOW_NOTHING)
            {
                // Invalid license, close the app.
                this.Close();
                Application.Exit();
            }
        }

        private void OnSavePostSharpLogButtonClick(object sender, CommandEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnSavePostSharpLogButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Nothing happens if the save dialog is cancelled.
            var dr = m_saveFileDialog_SavePostSharpFile.ShowDialog();
            if(dr == System.Windows.Forms.DialogResult.OK)
            {
                // PreparePostSharpLog returns the path of a prepared log file. That file is copied
                // to the chosen name, replacing any existing file because overwrite is true, and
                // the prepared file is then deleted.
                string log = FormFeedbackSubmission.PreparePostSharpLog(m_Session);

                File.Copy(log, m_saveFileDialog_SavePostSharpFile.FileName, true);
                // A failed delete is ignored, since the user's copy has already been written; an
                // exception from the copy itself is not caught here.
                try
                {
                    File.Delete(log);
                }
                catch { }
            }
        }

        /// <summary>
        /// Exports only when the chosen file is not locked. A locked file produces a warning
        /// through the session's alert handler instead of reaching the export.
        /// </summary>
        private void OnExportWealthToExcelButtonClick(object sender, CommandEventArgs e)
        {
            DialogResult result = m_FileDialog_ExportWealthMatrixToExcel.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                if (!m_viewController.IsFileLocked(new FileInfo(m_FileDialog_ExportWealthMatrixToExcel.FileName)))
                {
                    // The stopwatch times only the export call, and the elapsed TimeSpan goes to
                    // the console, not to the logger.
                    System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                    stopwatch.Start();

                    m_viewController.ExportWealthMatrixToExcel(m_FileDialog_ExportWealthMatrixToExcel.FileName);

                    stopwatch.Stop();
                    System.Console.WriteLine(string.Format("Time elapsed: {0}", stopwatch.Elapsed.ToString()));
                }
                else
                    m_Session.AlertCustomHandler(string.Format("The file {0} is not writable. It may be locked by another process.", m_FileDialog_ExportWealthMatrixToExcel.FileName),
                        "File is not writeable.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Each display-preference handler from here on takes the same two steps: it passes the new
        /// value to the view controller, then redraws the main form and the active sub-form.
        /// </summary>
        private void OnUsePercentFormattingCheckedChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnUsePercentFormattingCheckedChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            m_viewController.SetUsePercentFormatting((sender as CheckEdit).Checked);
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnNumberDecimalPlacesValueChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnNumberDecimalPlacesValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // SpinEdit.Value is a decimal, and Convert.ToInt32 rounds it to the nearest integer
            // with ties going to the even number. For example, 2.5 becomes 2 and 3.5 becomes 4.
            m_viewController.SetNumberDecimalPlaces(Convert.ToInt32((sender as SpinEdit).Value));
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnCurrencySymbolTextChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnCurrencySymbolTextChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Runs on every text change, so each keystroke stores the partial symbol and triggers
            // a full refresh. An empty box stores an empty symbol.
            m_viewController.SetCurrencySymbol((sender as TextEdit).Text);
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnShowCentsCheckedChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnShowCentsCheckedChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            m_viewController.SetShowCents((sender as CheckEdit).Checked);
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnNumberOfAssetsToDisplayValueChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnNumberOfAssetsToDisplayValueChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // The asset count is rounded the same way as the decimal places, because the SpinEdit
            // decimal passes through Convert.ToInt32.
            m_viewController.SetNumberOfAssetsToShow(Convert.ToInt32((sender as SpinEdit).Value));
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnAllowDuplicateAssetsCheckedChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnAllowDuplicateAssetsCheckedChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Stores the flag and refreshes, like the other display preferences.
            m_viewController.SetAllowDuplicateAssets((sender as CheckEdit).Checked);
            RefreshFormMainGUIandCurrentSubForm();
        }

        /// <summary>
        /// Shares one time series file dialog with the custom location button. Picking a file only
        /// sets the combo's text, and the TextChanged handler below does the checking and loading.
        /// </summary>
        private void OnZenrifenTimeSeriesLocationButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnZenrifenTimeSeriesLocationButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            DialogResult dr = m_fileDialog_TimeSeriesLocation.ShowDialog();
            if (dr == DialogResult.OK)
            {
                (sender as ComboBoxEdit).Text = m_fileDialog_TimeSeriesLocation.FileName;
            }
        }

        /// <summary>
        /// The combo's Tag holds the last accepted path, and a null Tag counts as an empty string.
        /// New text is acted on only if it names an existing file or is empty, and also differs
        /// from that path. While a path is being typed, each partial text that names no existing
        /// file is ignored.
        /// </summary>
        private void OnZenrifenTimeSeriesLocationComboBoxTextChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnZenrifenTimeSeriesLocationComboBoxTextChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            string textInBox = (sender as ComboBoxEdit).Text;
            string previousValue = ((sender as ComboBoxEdit).Tag != null) ?
                (sender as ComboBoxEdit).Tag.ToString() : "";

            // When the load check fails, the text is reverted, which re-enters this handler with
            // the old path. That path equals Tag, so the second pass does nothing.
            if (File.Exists(textInBox) || textInBox == string.Empty)
            {
                // Only update when path has changed
                if (textInBox.CompareTo(previousValue) != 0)
                {
                    // Validate new location during DB initialization. Revert to previous time series location in DB if new location fails validation.
                    if(!m_viewController.ProceedWithTimeSeriesLoad(textInBox, TTimeSeriesSource.Zenrifen))
                    {
                        (sender as ComboBoxEdit).Text = previousValue;
                    }
                    else
                    {
                        // The accepted path is stored through the view controller and also kept in
                        // m_CustomZenrifenTSCachePath before the watcher is retargeted.
                        m_viewController.SetZenrifenTimeSeriesLocation(textInBox);
                        m_CustomZenrifenTSCachePath = textInBox;

                        // The watcher follows the folder that contains the file. An empty path
                        // turns watching off instead of pointing the watcher at a directory name
                        // taken from an empty string.
                        if(File.Exists(textInBox))
                        {
                            m_ZenrifenTimeSeriesFileWatcher.Path = Path.GetDirectoryName(textInBox);
                            m_ZenrifenTimeSeriesFileWatcher.EnableRaisingEvents = true;
                        }
                        else
                            m_ZenrifenTimeSeriesFileWatcher.EnableRaisingEvents = false;

                        // The reload runs after the watcher is enabled, and the new path is
                        // written to Tag only afterwards. If the reload throws, Tag keeps the old
                        // value.
                        InitializeTimeSeriesDatabase(true);
                        (sender as ComboBoxEdit).Tag = String.Copy(textInBox);
                    }
                }
            }
        }

        /// <summary>
        /// Only Changed events for the exact path stored as the Zenrifen location preference count;
        /// other files in the watched folder and other change types are ignored. Invoke runs the
        /// prompt on the form's thread and blocks the caller until the prompt returns.
        /// </summary>
        private void OnZenrifenTimeSeriesFileWatcherFileChanged(object sender, FileSystemEventArgs e)
        {
            if(e.ChangeType == WatcherChangeTypes.Changed && e.FullPath == (string)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.ZenrifenTimeSeriesLocation))
            {
                var d = new TimeSeriesFileChangedCallback(ZenrifenTimeSeriesFileChangedDialog);
                this.Invoke(d, (string)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.ZenrifenTimeSeriesLocation));
            }
        }

        /// <summary>
        /// Uses the same filter and marshalling as the Zenrifen watcher, but matches against the
        /// custom location preference.
        /// </summary>
        private void OnCustomTimeSeriesFileWatcherFileChanged(object sender, FileSystemEventArgs e)
        {
            if(e.ChangeType == WatcherChangeTypes.Changed && e.FullPath == (string)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.CustomTimeSeriesLocation))
            {
                var d = new TimeSeriesFileChangedCallback(CustomTimeSeriesFileChangedDialog);
                this.Invoke(d, (string)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.CustomTimeSeriesLocation));
            }
        }

        /// <summary>
        /// m_lastTSchangedPopup is shared with the custom prompt, so a prompt for either file is
        /// skipped while fewer than five seconds have passed since the last accepted reload. For
        /// example, if a reload finishes at t = 0 s, events up to t = 5 s are dropped without a
        /// prompt. The stamp is set only after a Yes and the reload that follows, so answering No
        /// never starts the quiet period.
        /// </summary>
        private void ZenrifenTimeSeriesFileChangedDialog(string path)
        {
            if((DateTime.Now - m_lastTSchangedPopup).TotalSeconds > 5)
            {
                var result = MessageBox.Show(string.Format("The time series file was updated. Do you want to reload the time series data?", path), "Time Series File Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    InitializeTimeSeriesDatabase(true);
                    m_lastTSchangedPopup = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Unlike the Zenrifen prompt, this message names the changed file.
        /// </summary>
        private void CustomTimeSeriesFileChangedDialog(string path)
        {
            if((DateTime.Now - m_lastTSchangedPopup).TotalSeconds > 5)
            {
                var result = MessageBox.Show(string.Format("The time series file '{0}' was changed outside of the application. \n\nDo you want to reload the time series data?", path), "Time Series File Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    InitializeTimeSeriesDatabase(true);
                    m_lastTSchangedPopup = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Works the same as the Zenrifen browse button: it only fills the combo text, and the text
        /// handler does the rest.
        /// </summary>
        private void OnCustomTimeSeriesLocationButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnCustomTimeSeriesLocationButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            DialogResult dr = m_fileDialog_TimeSeriesLocation.ShowDialog();
            if (dr == DialogResult.OK)
            {
                (sender as ComboBoxEdit).Text = m_fileDialog_TimeSeriesLocation.FileName;
            }
        }

        /// <summary>
        /// Applies the same Tag, existence and change checks as the Zenrifen handler, but checks
        /// against the Custom source. It does not touch m_CustomZenrifenTSCachePath.
        /// </summary>
        private void OnCustomTimeSeriesLocationComboBoxTextChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnCustomTimeSeriesLocationComboBoxTextChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            string textInBox = (sender as ComboBoxEdit).Text;
            string previousValue = ((sender as ComboBoxEdit).Tag != null) ?
                (sender as ComboBoxEdit).Tag.ToString() : "";
            if (File.Exists(textInBox) || textInBox == string.Empty)
            {
                // Only update when path has changed
                if (textInBox.CompareTo(previousValue) != 0)
                {
                    // Validate new location during DB initialization. Revert to previous time series location in DB if new location fails validation.
                    if(!m_viewController.ProceedWithTimeSeriesLoad(textInBox, TTimeSeriesSource.Custom))
                    {
                        (sender as ComboBoxEdit).Text = previousValue;
                    }
                    else
                    {
                        m_viewController.SetCustomTimeSeriesLocation(textInBox);
                        // Unlike the Zenrifen path, this reloads before the watcher is retargeted,
                        // so changes made during the reload are not reported.
                        InitializeTimeSeriesDatabase(true);
                        // The watcher is switched the same way as for the Zenrifen path, including
                        // turning it off for an empty path.
                        if(File.Exists(textInBox))
                        {
                            m_CustomTimeSeriesFileWatcher.Path = Path.GetDirectoryName(textInBox);
                            m_CustomTimeSeriesFileWatcher.EnableRaisingEvents = true;
                        }
                        else
                        {
                            m_CustomTimeSeriesFileWatcher.EnableRaisingEvents = false;
                        }
                        (sender as ComboBoxEdit).Tag = String.Copy(textInBox);
                    }
                }
            }
        }

        /// <summary>
        /// Picks a folder rather than a file; the text handler stores it.
        /// </summary>
        private void OnCustomReportTemplateLocationButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnCustomReportTemplateLocationButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            DialogResult dr = m_folderBrowser_ReportTemplateLocation.ShowDialog();
            if (dr == DialogResult.OK)
            {
                (sender as ComboBoxEdit).Text = m_folderBrowser_ReportTemplateLocation.SelectedPath;
            }
        }

        /// <summary>
        /// There is no Tag or change check here. Every change that names an existing directory, or
        /// leaves the box empty, is stored and refreshes the GUI, and text naming no directory is
        /// ignored without a message.
        /// </summary>
        private void OnCustomReportTemplateLocationCombBoxTextChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnCustomReportTemplateLocationCombBoxTextChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            string textInBox = (sender as ComboBoxEdit).Text;
            if (Directory.Exists(textInBox) || textInBox == string.Empty)
            {
                m_viewController.SetReportTemplateLocation(textInBox);
                RefreshFormMainGUIandCurrentSubForm();
            }
        }
        
        private void OnSaveMessageLogCheckedChanged(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnSaveMessageLogCheckedChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Stores the flag and refreshes, like the display preferences.
            m_viewController.SetSaveMessageLog((sender as CheckEdit).Checked);
            RefreshFormMainGUIandCurrentSubForm();
        }

        /// <summary>
        /// Runs on every leave of the options page, whether or not any option changed.
        /// </summary>
        private void OnBackstageTabControlOptionsPageLeave(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnBackstageTabControlOptionsPageLeave(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            //Save out the preferences to the database
            m_Session.Preferences.SaveToDatabase();
        }

        private void OnClearMessageLogsButtonClick(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnClearMessageLogsButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // The session's clear-confirmation alert decides. Only a Yes answer deletes the folder
            // named by the LogsLocation preference, recursively and including the folder itself.
            DialogResult result = m_Session.AlertHandler(TAlertTypes.ALERT_TYPE_POPUP_CLEAR, null);
            if (result == DialogResult.Yes)
            {
                string path = (string)m_Session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.LogsLocation);
                // Any failure, such as a file in use or a missing folder, is swallowed, so a
                // partial deletion can happen without any report.
                try { Directory.Delete(path, true); }
                catch { } // No problem here. Just try deleting if we can and move on
            }
        }

        private void OnRefreshTimeSeriesButtonClick(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnRefreshTimeSeriesButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);
            // Reloads the time series database with the same argument that the location handlers
            // pass.
            InitializeTimeSeriesDatabase(true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only accessors expose the form's session, panels, view controller and open-file
        /// dialog to code outside the form.
        /// </summary>
        public Session Session
        {
            get { return m_Session; }
        }

        public DevExpress.XtraEditors.PanelControl LeftNavigationPanel
        {
            get { return m_panel_TopLeftNavigation; }
        }

        public DevExpress.XtraEditors.PanelControl SideNotePanel
        {
            get { return m_panel_SideNoteHelp; }
        }

        public WFMainViewController ViewController
        {
            get { return m_viewController; }
        }

        public OpenFileDialog FileOpenDialog
        {
            get { return m_fileDialog_Open; }
        }

        /// <summary>
        /// Always returns null, whatever state the quick summary panel is in.
        /// </summary>
        public PopupControlContainer QuickSummary
        {
            get { return null; }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, and the base class Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region UpdateQuickSummaryPanelLocation
        /// <summary>
        /// Places the floating panel so its bottom-right corner sits 50 pixels inside the form's
        /// bottom-right corner, using the form's Location as the origin. For example, a 1200x800
        /// form at (100, 50) with a 300x200 panel gives x = 100 + 1200 - 300 - 50 = 950 and y = 50
        /// + 800 - 200 - 50 = 600.
        /// </summary>
        private void UpdateQuickSummaryPanelLocation()
        {
            int quickSummaryHeight = m_panel_QuickSummary.Size.Height;
            int quickSummaryWidth = m_panel_QuickSummary.Size.Width;

            var fmY = Location.Y;
            var fmX = Location.X;
            var fmH = Size.Height;
            var fmW = Size.Width;

            int y = fmY + fmH - quickSummaryHeight - 50;
            int x = fmX + fmW - quickSummaryWidth - 50;

            m_panel_QuickSummary.FloatingLocation = new Point(x, y);
        }

        private void m_button_QuickSummary_CheckedChanged(object sender, CommandEventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.m_button_QuickSummary_CheckedChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // The location is refreshed before the panel is reopened.
            if (m_button_QuickSummary.Checked)
            {
                UpdateQuickSummaryPanelLocation();
                m_panel_QuickSummary.Closed = false;
            }
            else
            {
                m_panel_QuickSummary.Closed = true;
            }
        }

        /// <summary>
        /// Ctrl+S, Ctrl+O and Ctrl+N call the existing save, open and new handlers with null event
        /// args and mark the key as handled. Alt+F opens the backstage menu but leaves Handled
        /// unset.
        /// </summary>
        private void OnFormMainKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                OnSaveClick(sender, null);
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.O)
            {
                OnOpenClick(sender, null);
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                OnNewCaseFileClick(sender, null);
                e.Handled = true;
            }
            else if (e.Alt && e.KeyCode == Keys.F)
            {
                m_ribbon_FormMain.BackstageMenu.DropDown();
            }
        }

        /// <summary>
        /// Runs even when the panel is closed, so the stored floating location always matches the
        /// form's current size.
        /// </summary>
        private void OnFormMainResize(object sender, EventArgs e)
        {
            UpdateQuickSummaryPanelLocation();
        }

        /// <summary>
        /// Runs even when the panel is closed, so the stored floating location always matches the
        /// form's current position.
        /// </summary>
        private void OnFormMainLocationChanged(object sender, EventArgs e)
        {
            UpdateQuickSummaryPanelLocation();
        }

        /// <summary>
        /// Sets the toggle button to match the panel's Closed state. If this raises the button's
        /// CheckedChanged handler, that handler sets Closed to the value it already has.
        /// </summary>
        private void OnQuickSummaryPanelCloseClick(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnQuickSummaryPanelCloseClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            if (m_panel_QuickSummary.Closed)
            {
                m_button_QuickSummary.Checked = false;
            }
            else
                m_button_QuickSummary.Checked = true;
        }

        private void OnRibbonFormMainBackstageOpened(object sender, EventArgs e)
        {
            if (LogHelper.MainFormLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.MainFormLogger, "Entering: FormMain.OnRibbonFormMainBackstageOpened(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            // An 8-byte IntPtr means the process runs as 64-bit, and any other size is labelled
            // 32-bit.
            string fullLabel = IntPtr.Size == 8 ? " (64-bit)" : " (32-bit)";
            m_label_WPAVersion.Text = "Version: " + Application.ProductVersion.ToString() + fullLabel;

            // The info group is hidden first and shown only once every case file step has
            // succeeded. An exception from reading file times or case file info skips the rest, so
            // the group stays hidden and the tab selection is left unchanged.
            m_group_CaseFileInfo.Visible = false;
            // An empty case file path selects the Recent tab, and an open case file selects the
            // Info tab.
            if (m_currentCaseFile != string.Empty)
            {
                try
                {
                    m_textEdit_CaseFilePath.Text = m_currentCaseFile;
                    // Creation and last-write times are formatted with a fixed month/day/year,
                    // 12-hour pattern.
                    m_label_CaseFileCreatedDate.Text = File.GetCreationTime(m_currentCaseFile).ToString("M/d/yyyy h:mm tt");
                    m_label_CaseFileModifiedDate.Text = File.GetLastWriteTime(m_currentCaseFile).ToString("M/d/yyyy h:mm tt");

                    string CaseFileVersion;
                    string CaseFileLastModifierVersion;
                    // Fills the two version strings shown in the labels through out parameters.
                    m_Session.Preferences.GetCaseFileInfo(m_currentCaseFile, out CaseFileVersion, out CaseFileLastModifierVersion);
                    m_label_CaseFileVersion.Text = CaseFileVersion;
                    m_label_LastModifiedWithVersion.Text = CaseFileLastModifierVersion;
                    m_group_CaseFileInfo.Visible = true;

                    m_ribbon_FormMain.BackstageMenu.SelectedTab = m_backstageTab_Info;
                }
                catch { } // Don't have to worry about errors here
            }
            else
            {
                m_ribbon_FormMain.BackstageMenu.SelectedTab = m_backstageTab_Recent;
            }
        }

        #endregion
    }
}
