using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTroTypes;
using WPA30Session;
using WPA30Session.UserPreferences;
using EvdeNor;

namespace ElbeDex
{
    public partial class FormMain : Form
    {
        #region Event Handler Methods

        /// <summary>
        /// Update the number of assets to display in a table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNumberOfAssetsToDisplayValueChanged(object sender, EventArgs e)
        {
            ((MainViewController)(m_viewController)).SetNumberOfAssetsToShow(Convert.ToInt32((sender as SpinEdit).Value));
            // Need to refresh both main GUI form and the sub-form GUI contents so that the 
            // subform window gets refreshed
            RefreshFormMainGUIandCurrentSubForm();
        }

        /// <summary>
        /// When the "Allow Duplicate Assets" checkbox is checked, refresh the GUI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAllowDuplicateAssetsCheckedChanged(object sender, EventArgs e)
        {
            ((MainViewController)(m_viewController)).SetAllowDuplicateAssets((sender as CheckEdit).Checked);
            // Need to refresh both main GUI form and the sub-form GUI contents so that the 
            // subform window gets refreshed
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnCalculateVaRAsPercentCheckedChanged(object sender, EventArgs e)
        {
            ((MainViewController)(m_viewController)).SetCalculateVaRAsPercent((sender as CheckEdit).Checked);
            // Need to refresh both main GUI form and the sub-form GUI contents so that the 
            // subform window gets refreshed
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnZenrifenTimeSeriesLocationButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The same dialog instance serves the custom location button as well. On OK, setting
            // the combo text raises TextChanged, which does the validation, the confirmation and
            // the load.
            DialogResult result = m_fileDialog_TimeSeriesLocation.ShowDialog();

            // When user clicks "OK" button on the dialog
            if (result == DialogResult.OK)
            {
                (sender as ComboBoxEdit).Text = m_fileDialog_TimeSeriesLocation.FileName;
            }
        }

        /// <summary>
        /// Tag holds the last accepted location. Only text that is an existing file, or empty
        /// (meaning the internal file), is acted on, so a half-typed path changes nothing. Text
        /// equal to the Tag is also ignored.
        /// </summary>
        private void OnZenrifenTimeSeriesLocationComboBoxTextChanged(object sender, EventArgs e)
        {
            string textInTimeSeriesLocationComboBox = (sender as ComboBoxEdit).Text;
            string originalTimeSeriesLocationComboText = (sender as ComboBoxEdit).Tag != null ?
                                                         (sender as ComboBoxEdit).Tag.ToString() : "";

            // Custom Zenrifen TS location is either
            // * path to a custom TS file (eg ZenrifenTS2015.csv)
            // * empty means use internal WPA TS file
            bool isZenrifenTimeSeriesLocationFile = File.Exists(textInTimeSeriesLocationComboBox);
            // An empty box selects the internal time series file, not a missing one.
            bool isZenrifenTimeSeriesLocationInternal = textInTimeSeriesLocationComboBox == string.Empty;

            if (isZenrifenTimeSeriesLocationFile || isZenrifenTimeSeriesLocationInternal)
            {
                // This keeps a reload from running when the text is set back to the value already
                // accepted, for example after the cancel path below.
                if (textInTimeSeriesLocationComboBox.CompareTo(originalTimeSeriesLocationComboText) != 0)
                {
                    // Let the user cancel the action after they warned as to the ramifications
                    if (!m_viewController.ProceedWithTimeSeriesLoad(textInTimeSeriesLocationComboBox, TTimeSeriesSource.Zenrifen))
                    {
                        (sender as ComboBoxEdit).Text = originalTimeSeriesLocationComboText;
                        // Putting the old text back raises TextChanged again. That nested call
                        // sees text equal to the Tag and returns without prompting or loading.
                        return;
                    }

                    m_viewController.SetZenrifenTimeSeriesLocation(textInTimeSeriesLocationComboBox);
                    m_CustomZenrifenTSCachePath = textInTimeSeriesLocationComboBox;
                    
                    // Update the time series file watcher so it points to the new directory
                    if (File.Exists(textInTimeSeriesLocationComboBox))
                    {
                        // FileSystemWatcher watches a directory, not a file. It is pointed at the
                        // file's folder, and the change handler filters events by full path.
                        m_ZenrifenTimeSeriesFileWatcher.Path = Path.GetDirectoryName(textInTimeSeriesLocationComboBox);
                        m_ZenrifenTimeSeriesFileWatcher.EnableRaisingEvents = true;
                    }
                    else
                    {
                        // With the internal file selected there is nothing on disk to watch, so
                        // events are turned off rather than left on the old folder.
                        m_ZenrifenTimeSeriesFileWatcher.EnableRaisingEvents = false;
                    }
                    
                    // Refresh the time series database
                    InitializeTimeSeriesDatabase(true);

                    (sender as ComboBoxEdit).Tag = string.Copy(textInTimeSeriesLocationComboBox);
                }
            }
        }

        /// <summary>
        /// Something changed at the time series file location, determine what
        /// event occurred and if need to re-initialize or reload the time series file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnZenrifenTimeSeriesFileWatcherFileChanged(object sender, FileSystemEventArgs e)
        {
            // Only trigger a refresh if the change happened to the Zenrifen time series file 
            if (e.ChangeType == WatcherChangeTypes.Changed && e.FullPath == (string)Session.Preferences.GetSystemPreference(TSystemPreferences.TSystemPreferences_ZenrifenTimeSeriesLocation))
            {
                // Watcher events can arrive off the UI thread. Invoke runs the dialog and the
                // reload on the form's thread and blocks the watcher callback until the dialog is
                // dismissed.
                TimeSeriesFileChangedCallback handler = ZenrifenTimeSeriesFileChangedDialog;
                this.Invoke(handler, new object[] { (string)Session.Preferences.GetSystemPreference(TSystemPreferences.TSystemPreferences_ZenrifenTimeSeriesLocation) });
            }
        }

        /// <summary>
        /// Something changed at the time series file location, determine what
        /// event occurred and if need to re-initialize or reload the time series file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomTimeSeriesFileWatcherFileChanged(object sender, FileSystemEventArgs e)
        {
            // Only trigger a refresh if the change happened to the custom time series file 
            if (e.ChangeType == WatcherChangeTypes.Changed && e.FullPath == (string)Session.Preferences.GetSystemPreference(TSystemPreferences.TSystemPreferences_CustomTimeSeriesLocation))
            {
                // Same marshalling as the Zenrifen watcher; the dialog must run on the form's
                // thread.
                TimeSeriesFileChangedCallback handler = CustomTimeSeriesFileChangedDialog;
                this.Invoke(handler, new object[] { (string)Session.Preferences.GetSystemPreference(TSystemPreferences.TSystemPreferences_CustomTimeSeriesLocation) });
            }
        }

        /// <summary>
        /// Update the custom Zenrifen time series file and set the GUI control
        /// to match
        /// </summary>
        /// <param name="path"></param>
        private void ZenrifenTimeSeriesFileChangedDialog(string path)
        {
            // Bug which fires more than once
            if ((DateTime.Now - m_lastTSchangedPopup).TotalSeconds > 5)
            {
                // A single save can raise several Changed events. Prompts within 5 seconds of the
                // last accepted reload are dropped. The timestamp is set only when the user
                // answers Yes, so after a No the next event prompts again. Example: a reload
                // accepted at t=0 suppresses an event at t=3, but one at t=6 prompts.
                DialogResult result = MessageBox.Show(string.Format("The time series file was updated. Do you want to reload the time series data?", path), "Time Series File Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    InitializeTimeSeriesDatabase(true);
                    m_lastTSchangedPopup = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Update the custom time series file
        /// </summary>
        /// <param name="path"></param>
        private void CustomTimeSeriesFileChangedDialog(string path)
        {
            // Bug which fires more than once
            if ((DateTime.Now - m_lastTSchangedPopup).TotalSeconds > 5)
            {
                // Same 5-second suppression as the Zenrifen dialog. It shares m_lastTSchangedPopup
                // with it, so a reload accepted here also quiets Zenrifen prompts for 5 seconds.
                DialogResult result = MessageBox.Show(string.Format("The time series file '{0}' was changed outside of the application. \n\nDo you want to reload the time series data?", path), "Time Series File Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    InitializeTimeSeriesDatabase(true);

                    m_lastTSchangedPopup = DateTime.Now;
                }
            }
        }

        private void OnCustomTimeSeriesLocationButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // On OK, setting the text raises TextChanged, which validates and loads the file.
            DialogResult result = m_fileDialog_TimeSeriesLocation.ShowDialog();

            // When user clicks "OK" button on the dialog
            if (result == DialogResult.OK)
            {
                (sender as ComboBoxEdit).Text = m_fileDialog_TimeSeriesLocation.FileName;
            }
        }

        /// <summary>
        /// Same Tag-based rules as the Zenrifen box. Only an existing file or empty text is acted
        /// on, and unchanged text is ignored.
        /// </summary>
        private void OnCustomTimeSeriesLocationComboBoxTextChanged(object sender, EventArgs e)
        {
            string textInTimeSeriesLocationComboBox = (sender as ComboBoxEdit).Text;
            string originalTimeSeriesLocationComboText = (sender as ComboBoxEdit).Tag != null ?
                                                         (sender as ComboBoxEdit).Tag.ToString() : "";

            bool isValidTimeSeriesLocationFile = File.Exists(textInTimeSeriesLocationComboBox);
            bool isValidTimeSeriesLocationInternal = textInTimeSeriesLocationComboBox == string.Empty;

            if (isValidTimeSeriesLocationFile || isValidTimeSeriesLocationInternal)
            {
                if (textInTimeSeriesLocationComboBox.CompareTo(originalTimeSeriesLocationComboText) != 0)
                {
                    // Let the user cancel the action after they warned as to the ramifications
                    if (!m_viewController.ProceedWithTimeSeriesLoad(textInTimeSeriesLocationComboBox, TTimeSeriesSource.TTimeSeriesSource_Local))
                    {
                        (sender as ComboBoxEdit).Text = originalTimeSeriesLocationComboText;
                        // The revert re-raises TextChanged. The text then equals the Tag, so that
                        // nested call does nothing.
                        return;
                    }

                    // The database is reloaded here before the watcher is moved to the new folder.
                    m_viewController.SetCustomTimeSeriesLocation(textInTimeSeriesLocationComboBox);
                    
                    // Refresh the time series database
                    InitializeTimeSeriesDatabase(true);

                    // Update the time series file watcher so it points to the new directory
                    if (File.Exists(textInTimeSeriesLocationComboBox))
                    {
                        // The watcher needs the directory; events are filtered back down to this
                        // file by full path.
                        m_CustomTimeSeriesFileWatcher.Path = Path.GetDirectoryName(textInTimeSeriesLocationComboBox);
                        m_CustomTimeSeriesFileWatcher.EnableRaisingEvents = true;
                    }
                    else
                    {
                        // Empty text means the internal file, so nothing is watched.
                        m_CustomTimeSeriesFileWatcher.EnableRaisingEvents = false;
                    }

                    (sender as ComboBoxEdit).Tag = string.Copy(textInTimeSeriesLocationComboBox);
                }
            }
        }

        private void OnCustomReportTemplateLocationButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // On OK, setting the text raises TextChanged, which applies the folder.
            DialogResult result = m_folderBrowser_ReportTemplateLocation.ShowDialog();

            // When user clicks "OK" button on the dialog, show the file path in the text box
            if (result == DialogResult.OK)
            {
                (sender as ComboBoxEdit).Text = m_folderBrowser_ReportTemplateLocation.SelectedPath;
            }
        }

        /// <summary>
        /// Unlike the time series boxes, there is no Tag comparison and no confirmation. Every edit
        /// that leaves an existing directory or empty text sets the location and refreshes. Typing
        /// a path key by key can therefore apply each existing parent folder along the way.
        /// </summary>
        private void OnCustomReportTemplateLocationCombBoxTextChanged(object sender, EventArgs e)
        {
            string textInReportTemplateLocationComboBox = (sender as ComboBoxEdit).Text;

            if (Directory.Exists(textInReportTemplateLocationComboBox) || textInReportTemplateLocationComboBox == string.Empty)
            {
                m_viewController.SetReportTemplateLocation(textInReportTemplateLocationComboBox);

                // Refresh the GUI after selecting a new report template location
                RefreshFormMainGUIandCurrentSubForm();
            }
        }

        /// <summary>
        /// Handle when "Save message logs" toggle switch is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSaveMessageLogCheckedChanged(object sender, EventArgs e)
        {
            ((MainViewController)(m_viewController)).SetSaveMessageLog((sender as CheckEdit).Checked);
            RefreshFormMainGUIandCurrentSubForm();
        }

        /// <summary>
        /// User is navigating away from the Ribbon Backstage Menu Options, persist the user preferences
        /// to the SQL database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBackstageTabControlOptionsPageLeave(object sender, EventArgs e)
        {
            // Persist the preferences
            m_Session.Preferences.SaveToDatabase();
        }

        /// <summary>
        /// Handle when "Clear Logs" button is clicked - delete the message log files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClearMessageLogsButtonClick(object sender, EventArgs e)
        {
            // first ask user if they are sure they want to delete the logs
            DialogResult result = m_Session.AlertHandler(TAlertTypes.TAlertTypes_Question, null);

            // if "Yes" was pressed remove the log files
            if (result == DialogResult.Yes)
            {
                // Remove all the log files
                string messageLogDirectory =  (string)Session.Preferences.GetSystemPreference(TSystemPreferences.TSystemPreferences_MessageLogPath);
                // The recursive delete removes the log folder itself as well as its contents. Any
                // exception, such as a missing folder or a file still held open, is swallowed with
                // no message.
                try
                {
                    Directory.Delete(messageLogDirectory, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handle when "Refresh Zenrifen Time Series" button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefreshTimeSeriesButtonClick(object sender, EventArgs e)
        {
            // Reloads whether or not the file has changed.
            InitializeTimeSeriesDatabase(true);
        }

        /// <summary>
        /// Places the floating panel so its bottom-right corner sits 50 pixels inside the form's
        /// bottom-right corner. Example: form at (100, 200), size 1200x800, panel 300x150 gives x =
        /// 100+1200-300-50 = 950 and y = 200+800-150-50 = 800.
        /// </summary>
        private void UpdateQuickSummaryPanelLocation()
        {
            // Pull out the height and width of the quick summary panel
            int panel_height = m_panel_QuickSummary.Size.Height;
            int panel_width = m_panel_QuickSummary.Size.Width;

            // Get all current info
            var formMain_X = this.Location.Y;
            var formMain_Y = this.Location.X;
            var formMain_Height = this.Size.Height;
            var formMain_Width = this.Size.Width;

            var panel_x = (formMain_Y + formMain_Width - panel_width - 50);
            var panel_y = (formMain_X + formMain_Height - panel_height - 50);

            m_panel_QuickSummary.FloatingLocation = new System.Drawing.Point(panel_x, panel_y);
        }

        /// <summary>
        /// Turn on and off the quick summary panel, and resize it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_button_QuickSummary_CheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Check to see if the panel should be showing or not
            if (m_button_QuickSummary.Checked)
            {
                // Positioning comes before opening so the panel doesn't first appear at its
                // previous spot.
                UpdateQuickSummaryPanelLocation();
                m_panel_QuickSummary.Closed = false;
            }
            else
            {
                m_panel_QuickSummary.Closed = true;
            }
        }

        /// <summary>
        /// Handles ctrl-key shortcuts (save case file) and alt-key shortcut (open the File pull-down menu)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormMainKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl-S to save the case file
            if ((e.Control) && (e.KeyCode == Keys.S))
            {
                // The click handlers are called with null event args, so they must not read them.
                OnSaveClick(sender, null);
                // Marks the key as handled so it isn't processed further. Alt-F below leaves
                // Handled unset.
                e.Handled = true;
            }
            // Ctrl-O to open a case file
            else if ((e.Control) && (e.KeyCode == Keys.O))
            {
                OnOpenClick(sender, null);
                e.Handled = true;
            }
            // Ctrl-N to open a new case file
            else if ((e.Control) && (e.KeyCode == Keys.N))
            {
                OnNewCaseFileClick(sender, null);
                e.Handled = true;
            }
            // Alt-F to open the File Menu
            else if (e.Alt && (e.KeyCode == Keys.F))
            {
                m_ribbon_FormMain.BackstageMenu.DropDown();
            }
        }

        /// <summary>
        /// Keeps the floating panel anchored to the form's corner as the form is resized.
        /// </summary>
        private void OnFormMainResize(object sender, EventArgs e)
        {
            UpdateQuickSummaryPanelLocation();
        }

        /// <summary>
        /// Keeps the floating panel anchored as the form is moved.
        /// </summary>
        private void OnFormMainLocationChanged(object sender, EventArgs e)
        {
            UpdateQuickSummaryPanelLocation();
        }

        /// <summary>
        /// If user hits the "x" on the card, close it and turn off the checkbox on the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnQuickSummaryPanelCloseClick(object sender, EventArgs e)
        {

            // If user hits the close button on the panel, turn off the Quick Summary button
            if (m_panel_QuickSummary.Closed)
                m_button_QuickSummary.Checked = false;
            else
                m_button_QuickSummary.Checked = true;
        }

        /// <summary>
        /// Sets the backstage menus based on whether or not the current case file has been saved or not
        /// </summary>
        private void OnRibbonFormMainBackstageOpened(object sender, EventArgs e)
        {
            // WPA version number
            string wpaVersion = (IntPtr.Size == 8) ? " (64-bit)" : " (32-bit)";

            // IntPtr.Size tells the bitness of the running process: 8 bytes means 64-bit,
            // regardless of the OS.
            m_label_WPAVersion.Text = "Version: " + Application.ProductVersion.ToString() + wpaVersion;
            // The group stays hidden unless every case-file read below succeeds.
            m_group_CaseFileInfo.Visible = false;

            // See if we have recently opened a case file yet
            if (m_currentCaseFile != string.Empty)
            {
                try
                {
                    m_textEdit_CaseFilePath.Text = m_currentCaseFile;
                    // A failure reading any of these file times or the case-file info skips the
                    // rest. The info group then stays hidden and the selected tab is left as it
                    // was.
                    m_label_CaseFileCreatedDate.Text = File.GetCreationTime(m_currentCaseFile).ToString("M/d/yyyy h:mm tt");
                    m_label_CaseFileModifiedDate.Text = File.GetLastWriteTime(m_currentCaseFile).ToString("M/d/yyyy h:mm tt");

                    // Get the version from the case file
                    string caseFileVersion;
                    string dateModifiedWithVersion;
                    // Both values are filled from the case file itself, not from the file system.
                    m_Session.Preferences.GetCaseFileInfo(m_currentCaseFile, out caseFileVersion, out dateModifiedWithVersion);
                    m_label_CaseFileVersion.Text = caseFileVersion;
                    m_label_LastModifiedWithVersion.Text = dateModifiedWithVersion;
                    m_group_CaseFileInfo.Visible = true;

                    // The Info tab is chosen only once its contents have loaded.
                    m_ribbon_FormMain.BackstageMenu.SelectedTab = m_backstageTab_Info;
                }
                catch
                {
                }
            }
            else
            {
                // With no case file open there is no info to show, so the Recent tab is opened
                // instead.
                m_ribbon_FormMain.BackstageMenu.SelectedTab = m_backstageTab_Recent;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Clean up all resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components holds designer-created components and is null when the designer added
            // none.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
        #region Public Properties

        public Session Session
        {
            get { return m_Session; }
        }

        /// <summary>
        /// Part of the layout of the main form
        /// </summary>
        public PanelControl LeftNavigationPanel
        {
            get { return m_panel_TopLeftNavigation; }
        }

        public PanelControl SideNotePanel
        {
            get { return m_panel_SideNoteHelp; }
        }

        /// <summary>
        /// Get the view controller
        /// </summary>
        public WFMainViewController ViewController
        {
            get
            {
                return m_viewController;
            }
        }

        /// <summary>
        /// Gets and sets the OpenFileDialog to be used when the user wants to browse for a file.  \n
        /// By setting an initial directory, the user will not be shown the Desktop folders as the default folder to 
        /// begin looking at.
        /// </summary>
        public OpenFileDialog FileOpenDialog
        {
            get
            {
                return m_fileDialog_Open;
            }
        }

        /// <summary>
        /// Gets the quick summary panel containing traffic lights for WPA system status 
        /// </summary>
        public DevExpress.XtraBars.PopupControlContainer QuickSummary
        {
            get
            {
                return null;
            }
        }

        #endregion
    }
}
