/*
 * Ribbon event handlers for the main window's simulation, printing, support and preference
 * commands. Most setting handlers read the new value from the sending control and pass it to
 * m_viewController together with a TGUIElementID that names the source control. Simulation and
 * calculation handlers do this only while the control's Tag is null. Support commands open helper
 * forms, save logs and exports through the dialog fields declared here, and build a diagnostic zip
 * from preference-defined paths. Number-format preference handlers also refresh the main form and
 * the current sub-form after each change.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Diagnostics;
using DevExpress.LookAndFeel;
using Nevron.Chart;
using NevronChart = Nevron.Chart;
using Nevron.UI;
using Janus.Windows.Ribbon;
using Nevron.GraphicsCore;
using Nevron.Chart.WinForm;
using System.Drawing;
using SystemDrawing = System.Drawing;
using ElbeDex;

using ZenrifenUtilities;
using BelteTroTypes;
using WPA30Licensing;
using WPA30Messaging;
using WPA30Session;
using EvdeNor;
using SoldaNor;
using log4net;
using System.Diagnostics.Eventing;
using WPA30MatlabCalculator;

namespace ElbeDex
{
    public partial class FormMain : Form
    {
        #region Private MemberVariables

        /// <summary>
        /// Session exposed read-only through the Session property; the support handlers read
        /// preferences and raise alerts through it.
        /// </summary>
        protected Session m_Session = null;
        /// <summary>
        /// Receives every setting change from the handlers below and runs simulations and exports;
        /// exposed through ViewController.
        /// </summary>
        private WFMainViewController m_viewController;
        /// <summary>
        /// Switches the displayed sub-form, as the custom report button does.
        /// </summary>
        private WFFlowControl m_flowControl;
        /// <summary>
        /// Set to FormStatus.Instance() while a diagnostic file is built, so the wait indicator
        /// opened there can be closed at the end.
        /// </summary>
        private FormStatus m_FormStatus = null;

        /// <summary>
        /// Instance of the Info popup form that is displayed upon startup
        /// OR if the user clicks on the Info button on the ribbon bar
        /// </summary>
        private InfoPopup m_InfoPopup = null;

        /// <summary>
        /// Its Checked state decides whether the session starts or stops recording messages.
        /// </summary>
        private ButtonCommand m_button_RecordMessages;
        /// <summary>
        /// Dialogs for the log copy, the wealth matrix export and the diagnostic zip; each handler
        /// reads the chosen FileName back from its own dialog.
        /// </summary>
        private SaveFileDialog m_saveFileDialog_SavePostSharpFile;
        private SaveFileDialog m_FileDialog_ExportWealthMatrixToExcel;
        private SaveFileDialog m_fileDialog_SaveDiagnosticFile;

        #endregion

        #region Public Properties

        public Session Session { get { return m_Session; } }

        public WFMainViewController ViewController { get { return m_viewController; } }

        #endregion

        #region Main Ribbon Event Handlers

        private void m_button_UpdateTSFromFile_Click(object sender, CommandEventArgs e)
        {
            // Both preferences are unboxed directly, so a stored value that is not a string or
            // bool throws InvalidCastException, and a null where a bool is expected throws
            // NullReferenceException.
            FormUpdateTimeSeries form = FormUpdateTimeSeries.GetInstance(false, this,
                (string)Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.RecomputeTimeSeries_Filename),
                (bool)Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.GXPortfolioLab));
            form.Show();
        }

        #region Simulation

        private void OnNumberOfPathsEditValueChanged(object sender, EventArgs e)
        {
            // A non-null Tag turns the event into a no-op; the same guard appears in every
            // simulation and calculation handler.
            if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
            {
                // EditValue is converted to int, so a fractional spin value is rounded by
                // Convert.ToInt32 (banker's rounding, e.g. 2.5 gives 2).
                int numberOfPaths = Convert.ToInt32((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
                m_viewController.SetNumberOfPaths(numberOfPaths, TGUIElementID.SpinEdit_SimulationPathsRun);
            }
        }

        private void OnSimulationTimeHorizonEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
            {
                // Time horizon keeps its fractional part because it is converted to double.
                double timeHorizon = Convert.ToDouble((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
                m_viewController.SetTimeHorizon(timeHorizon, TGUIElementID.SpinEdit_SimulationTimeHorizon);
            }
        }

        private void OnBlockSizeSpinEditValueChanged(object sender, EventArgs e)
        {
            if ((sender as DevExpress.XtraEditors.SpinEdit).Tag == null)
            {
                // Converted the same way as the number of paths before reaching the view
                // controller.
                int blockSize = Convert.ToInt32((sender as DevExpress.XtraEditors.SpinEdit).EditValue);
                m_viewController.SetBlockSize(blockSize, TGUIElementID.SpinEdit_BlockSize);
            }
        }

        private void OnSimulationTypeChanged(object sender, EventArgs e)
        {
            Janus.Windows.EditControls.UIComboBox cb = sender as Janus.Windows.EditControls.UIComboBox;
            // The combo's displayed Text, not an index, is what the view controller receives.
            if (cb.Tag == null)
            {
                m_viewController.SetSimulationType(cb.Text, TGUIElementID.ComboBox_SimulationType);
            }
        }

        /// <summary>
        /// Uses whatever paths, horizon, block size and type were pushed earlier through the
        /// handlers above.
        /// </summary>
        private void OnSimulationRunClick(object sender, CommandEventArgs e)
        {
            m_viewController.RunSimulation();
        }

        #endregion

        #region Printing

        private void OnPrintPageNumbersCheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.Ribbon.CheckBoxCommand buttonCmd = sender as Janus.Windows.Ribbon.CheckBoxCommand;
            // Only an untagged checkbox forwards its Checked state.
            if (buttonCmd.Tag == null)
            {
                m_viewController.SetPrintPageNumbers(buttonCmd.Checked, TGUIElementID.Button_PrintPageNumbers);
            }
        }

        /// <summary>
        /// Switches the current sub-form to the report configuration instead of printing directly.
        /// </summary>
        private void m_button_PrintCustomReports_Click(object sender, CommandEventArgs e)
        {
            m_flowControl.SetCurrentForm(WFFlowControl.TWPA30GUIForms.ReportConfig);
        }

        #endregion

        #region Support

        #region RecordMessages

        private void OnRecordMessagesCheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The button's state is read after the change, so checking starts recording and
            // unchecking stops it.
            if (m_button_RecordMessages.Checked)
            {
                m_viewController.Session.StartRecording();
            }
            else
            {
                m_viewController.Session.StopRecording();
            }
        }

        /// <summary>
        /// Each click creates a new, modeless log window.
        /// </summary>
        private void OnShowMessageLogClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            FormMessageLog form = new FormMessageLog(this, this.m_Session);
            form.Show();
        }

        private void OnCreateDiagnosticsFileClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The trailing space separates the name prefix from the timestamp appended below.
            string filename = "WPADiagnosticFile ";
            bool GXPortfolioLab = (bool)ViewController.Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.GXPortfolioLab);
            if(GXPortfolioLab)
                filename = "GXPortfolioLabDiagnosticFile ";

            // Slashes and colons from the current-culture time string become dashes, so a time
            // such as 10:05:00 ends up as 10-05-00 in the file name.
            String nowstring = DateTime.Now.ToString();
            nowstring = nowstring.Replace(@"/", @"-");
            nowstring = nowstring.Replace(@":", @"-");
            filename += nowstring + ".zip";

            m_fileDialog_SaveDiagnosticFile.FileName = filename;
            // The dialog opens on the desktop with the generated name already filled in.
            m_fileDialog_SaveDiagnosticFile.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            DialogResult result = m_fileDialog_SaveDiagnosticFile.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Centre of the main window in screen coordinates, e.g. a form at (100, 50) sized
                // 800 by 600 gives (500, 350).
                PointF statusLocation = new PointF(this.Location.X + this.Size.Width / 2, this.Location.Y + this.Size.Height / 2);
                m_FormStatus = FormStatus.Instance();
                m_FormStatus.ShowStatusWait("Creating diagnostic file... Please wait...", statusLocation);

                try
                {
                    // temporary directories to add to the zip file
                    GXPortfolioLab = (bool)ViewController.Session.Preferences.GetSystemPreference(UserPreferences.TSystemPreferences.GXPortfolioLab);

                    // Collects every folder that goes into the inner archive.
                    List<string> directories = new List<string>();

                    // create directory for the timeseries files
                    string timeseriesDirectory = Path.Combine(Path.GetTempPath(),
                        "TimeSeries" + DateTime.Now.ToBinary());
                    // DateTime.Now.ToBinary() gives each temporary folder a time-based suffix, so
                    // the three folders created here get separate names.
                    Directory.CreateDirectory(timeseriesDirectory);

                    // The standard and custom time series files are copied under fixed names, and
                    // each copy is skipped when its file does not exist.
                    String filePath = (string)m_Session.Preferences.GetSystemPreference(
                        UserPreferences.TSystemPreferences.TimeSeries_Filename);

                    if (File.Exists(filePath))
                    {
                        File.Copy(filePath, Path.Combine(timeseriesDirectory, "zenrifenTS.xml"));
                    }

                    filePath = (string)m_Session.Preferences.GetSystemPreference(
                        UserPreferences.TSystemPreferences.ExistingCustomTimeSeries);
                    if (File.Exists(filePath))
                    {
                        File.Copy(filePath, Path.Combine(timeseriesDirectory, "customTS.xml"));
                    }

                    // The time series folder is added even when neither file was copied.
                    directories.Add(timeseriesDirectory);

                    filePath = (string)m_Session.Preferences.GetSystemPreference(
                        UserPreferences.TSystemPreferences.ArchitectDatabaseFile);
                    // Directory.Exists is true only when the preference holds a directory; in that
                    // case the folder two levels above it is added, so for A\B\C the folder A is
                    // archived.
                    if (Directory.Exists(filePath))
                    {
                        DirectoryInfo modelRootDirectory = Directory.GetParent(filePath);
                        directories.Add(modelRootDirectory.Parent.FullName);
                    }

                    // Same two-level step as above for the results path.
                    filePath = (string)m_Session.Preferences.GetSystemPreference(
                        UserPreferences.TSystemPreferences.ResultsDatabaseFile);
                    if (Directory.Exists(filePath))
                    {
                        DirectoryInfo outputDbDirectory = Directory.GetParent(filePath);
                        directories.Add(outputDbDirectory.Parent.FullName);
                    }

                    // create directory for the system details
                    string systemDetailsDirectory = Path.Combine(Path.GetTempPath(),
                        "SystemDetails" + DateTime.Now.ToBinary());
                    Directory.CreateDirectory(systemDetailsDirectory);

                    // Details about the product, culture, input language and start-up paths go
                    // into a text file inside its own temporary folder.
                    string systemDetailsFile = Path.Combine(systemDetailsDirectory, "systemDetails.txt");

                    GeneralUtilityFunctions.CreateSystemDetailsFile(systemDetailsFile,
                        Application.ProductName,
                        Application.ProductVersion,
                        Application.CurrentCulture.Name,
                        Application.CurrentInputLanguage.LayoutName,
                        Application.StartupPath,
                        Application.ExecutablePath);

                    directories.Add(systemDetailsDirectory);

                    // The trailing backslash makes GetParent return the v3.0 folder itself, so
                    // Parent resolves to the product folder under the user's Documents, one level
                    // above v3.0.
                    string documentsDir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
                        (GXPortfolioLab ?  "\\GALLERA Portfolio Lab Files\\v3.0\\" : "\\Zenrifen Files\\v3.0\\");
                    DirectoryInfo documentsRootDirectory = Directory.GetParent(documentsDir);
                    directories.Add(documentsRootDirectory.Parent.FullName);

                    // create directory for temporary zip file
                    string tempDirectory = Path.Combine(Path.GetTempPath(),
                        "DiagnosticsZip" + DateTime.Now.ToBinary());
                    // The inner archive is written to a separate temporary folder, so that folder
                    // can be zipped as a whole into the user's chosen file.
                    Directory.CreateDirectory(tempDirectory);

                    // create the zip file for the diagnostic folders
                    GeneralUtilityFunctions.CreateZipArchive(Path.Combine(tempDirectory, "diagnosticPackage.zip"), null, directories.ToArray());

                    // add license file and diagnostic zip to the zip
                    GeneralUtilityFunctions.CreateZipArchive(m_fileDialog_SaveDiagnosticFile.FileName, "ZIP_PASSWORD_PLACEHOLDER", tempDirectory);

                    // cleanup the folders
                    try
                    {
                        // Errors while deleting are ignored so a completed zip is not reported as
                        // failed; a folder that fails to delete is left in the temp directory.
                        Directory.Delete(timeseriesDirectory, true);
                        Directory.Delete(systemDetailsDirectory, true);
                        Directory.Delete(tempDirectory, true);
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    // Any failure in gathering or zipping shows a warning that includes the chosen
                    // file name and the exception message.
                    this.m_Session.AlertCustomHandler(
                        string.Format("The diagnostic file {0} could not be created: {1}", m_fileDialog_SaveDiagnosticFile.FileName, ex.Message),
                        "Diagnostic file not created.",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }

                // Any failure while packaging is reported to the user, and the wait indicator is
                // still closed on every path after the user confirms the dialog.
                m_FormStatus.CloseStatusWait();
            }
        }

        /// <summary>
        /// Opens a new modeless viewer window on every click.
        /// </summary>
        private void OnShowModelViewerClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            FormXmlModelViewer form = new FormXmlModelViewer(this, this.m_Session);            
            form.Show();
        }

        #endregion

        /// <summary>
        /// Forwards the seed lock state only when the checkbox Tag is null.
        /// </summary>
        private void m_checkBox_LockSimulationSeed_CheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.Ribbon.CheckBoxCommand buttonCmd = sender as Janus.Windows.Ribbon.CheckBoxCommand;
            if (buttonCmd.Tag == null)
            {
                m_viewController.SetLockSimulationSeed(buttonCmd.Checked, TGUIElementID.Button_LockSimulationSeed);
            }
        }

        /// <summary>
        /// Forwards the selected calculation type text under the same Tag guard as the simulation
        /// type.
        /// </summary>
        private void OnCalculationTypeSelectedItemChanged(object sender, EventArgs e)
        {
            Janus.Windows.EditControls.UIComboBox cb = sender as Janus.Windows.EditControls.UIComboBox;
            if (cb.Tag == null)
            {
                m_viewController.SetCalculationType(cb.Text, TGUIElementID.ComboBox_CalculationType);
            }
        }

        /// <summary>
        /// Reuses the single InfoPopup instance kept in m_InfoPopup.
        /// </summary>
        private void OnShowInfoPopupButtonClick(object sender, CommandEventArgs e)
        {
            m_InfoPopup.ShowForm();
        }

        /// <summary>
        /// The licensing dialog is modal, so the licence is checked again only after the user
        /// closes it.
        /// </summary>
        private void OnShowLicenseInfoButtonClick(object sender, CommandEventArgs e)
        {
            FormLicensing form = FormLicensing.GetInstance();
            form.ShowDialog();

            // The state is reloaded from the registry before checking, so changes made in the
            // dialog are seen.
            WPA30Licensing.LicenseManager.InitFromRegistry();
            // Any result other than LICENSE_OK closes the main form and exits the application.
            if (WPA30Licensing.LicenseManager.CheckAll() != WPA30Licensing.SHOW_FORM_REASON.LICENSE_OK)
            {
                this.Close();
                Application.Exit();
            }
        }

        private void OnSavePostSharpLogButtonClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            DialogResult result = m_saveFileDialog_SavePostSharpFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The log is first prepared at a temporary location and then copied to the chosen
                // file. An existing target file is overwritten.
                String initialPostSharpFile = FormFeedbackSubmission.PreparePostSharpLog(m_Session);
                // Copy fails with an exception if the prepared file is missing; the overwrite flag
                // only covers an existing target.
                File.Copy(initialPostSharpFile, m_saveFileDialog_SavePostSharpFile.FileName, true);
                try
                {
                    // Removing the temporary copy is best-effort, so a failed delete never hides a
                    // successful save.
                    File.Delete(initialPostSharpFile);
                }
                catch { }
            }
        }

        private void OnExportWealthToExcelButtonClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            DialogResult result = m_FileDialog_ExportWealthMatrixToExcel.ShowDialog();
            if (result == DialogResult.OK)
            {
                // A target that the view controller reports as locked gets a warning and no
                // export.
                if (!m_viewController.IsFileLocked(new FileInfo(m_FileDialog_ExportWealthMatrixToExcel.FileName)))
                {
                    // Export duration is measured and written to the console only.
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    m_viewController.ExportWealthMatrixToExcel(m_FileDialog_ExportWealthMatrixToExcel.FileName);
                    sw.Stop();
                    Console.WriteLine(String.Format("Time elapsed: {0}",sw.Elapsed.ToString()));
                }
                else
                {
                    this.m_Session.AlertCustomHandler(
                        string.Format("The file {0} is not writable. It may be locked by another process.", m_FileDialog_ExportWealthMatrixToExcel.FileName),
                        "File is not writeable.",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        #endregion

        #region Preferences

        /// <summary>
        /// The format preference handlers have no Tag guard; each change is stored and then the
        /// main form and current sub-form are redrawn.
        /// </summary>
        private void OnUsePercentFormattingCheckedChanged(object sender, EventArgs e)
        {
            m_viewController.SetUsePercentFormatting((sender as DevExpress.XtraEditors.CheckEdit).Checked);
            // The refresh runs after the setter, so the new format is already in place when the
            // forms redraw.
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnNumberDecimalPlacesValueChanged(object sender, EventArgs e)
        {

            // Value is a decimal rounded by Convert.ToInt32, e.g. 2.5 becomes 2 and 3.5 becomes 4.
            m_viewController.SetNumberDecimalPlaces(Convert.ToInt32((sender as DevExpress.XtraEditors.SpinEdit).Value));
            RefreshFormMainGUIandCurrentSubForm();
        }

        private void OnCurrencySymbolTextChanged(object sender, EventArgs e)
        {
            // TextChanged fires on every edit, so each keystroke stores the partial symbol and
            // triggers a full refresh.
            m_viewController.SetCurrencySymbol((sender as DevExpress.XtraEditors.TextEdit).Text);
            RefreshFormMainGUIandCurrentSubForm();
        }

        /// <summary>
        /// Stores whether amounts show cents and refreshes the same way as the other format
        /// settings.
        /// </summary>
        private void OnShowCentsCheckedChanged(object sender, EventArgs e)
        {
            m_viewController.SetShowCents((sender as DevExpress.XtraEditors.CheckEdit).Checked);
            RefreshFormMainGUIandCurrentSubForm();
        }

        #endregion

        #endregion
    }
}
