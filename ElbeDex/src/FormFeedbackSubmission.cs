#region Using Directives

using System;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraEditors;
using System.IO;
using System.Linq;
using BelteTroTypes;
using Futureware.MantisConnect;
using System.Security.Cryptography;
using System.Security;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.Text;
using WPA30Licensing;
using WPA30FormStatus;
using ZenrifenUtilities;
using System.Threading;
using System.Net;
using PostSharp.ImplementationDetails_299fde6a;

#endregion

namespace ElbeDex
{
    public class FormFeedbackSubmission : Form
    {
        #region Static Members

        private static FormFeedbackSubmission openForm = null;
        public static WPA30Session.Session WPASession = null;

        private static string m_ZipFileLocation;
        private static bool m_exceptionOccured = false;

        #endregion

        #region Member variables

        private Exception m_Exception;

        private System.ComponentModel.IContainer components;
        private SimpleButton m_button_Submit;
        private LabelControl m_label_Message;
        private SimpleButton m_button_viewDetails;
        private TextEdit m_textEdit_Email;
        private MemoEdit m_memoEdit_ExceptionDetails;
        private SimpleButton m_button_HideDetails;
        private GroupControl m_group_SaveZip;
        private LabelControl m_labelControl1;
        private ErrorProvider m_ErrorProvider;
        private LinkLabel m_link_saveBugReport;
        private SaveFileDialog m_saveFileDialog_BugReport;
        private SaveFileDialog m_saveFileDialog_CaseFile;

        #endregion

        #region Constructor

        // ctor
        public static FormFeedbackSubmission GetInstance(Exception e)
        {
            if (LogHelper.FeedbackSubmissionLogger.IsDebugEnabled)
                LogHelper.DebugFormat2(LogHelper.FeedbackSubmissionLogger, "Entering: FormFeedbackSubmission.GetInstance({{{0}}})", e);

            FormSplash.CloseSplash();

            if (openForm == null)
                openForm = new FormFeedbackSubmission(e);

            openForm.BringToFront();

            m_ZipFileLocation = CompressFilesForExceptionReport(e);
            openForm.HideManualEmailSubmit();

            return openForm;
        }

        private FormFeedbackSubmission(Exception e)
        {
            this.InitializeComponent();
            this.m_Exception = e;
        }

        #endregion

        #region Event Handlers

        private void HideManualEmailSubmit()
        {
            this.m_group_SaveZip.Visible = false;
            m_ErrorProvider.Clear();
        }

        private void OnSubmitButtonClick(object sender, EventArgs e)
        {
            if (LogHelper.FeedbackSubmissionLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.FeedbackSubmissionLogger, "Entering: FormFeedbackSubmission.OnSubmitButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            try
            {
                if (!FormLicensing.IsValidEmail(this.m_textEdit_Email.Text))
                {
                    MessageBox.Show("Please provide a valid email address.", "Invalid Email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Session session = new Session("http://feedback.example/mantisconnect/mantisconnect.php",
                                              "<MANTIS_USER>",
                                              "<MANTIS_PASSWORD>",
                                              (NetworkCredential)null);
                session.Connect();

                StringBuilder builder = CreateExceptionDescription(this.m_Exception);

                StringBuilder additionalInfo = new StringBuilder();
                additionalInfo.Append("Client email: " + this.m_textEdit_Email.Text + Environment.NewLine + Environment.NewLine);

                Issue issue = new Issue();
                issue.Project = new ObjectRef("WPA 3.0 Auto Submit");
                issue.Severity = new ObjectRef("crash");
                issue.Priority = new ObjectRef("high");
                issue.Os = Environment.OSVersion.Platform.ToString();
                issue.OsBuild = Environment.OSVersion.VersionString;
                issue.ProductBuild = Application.ProductVersion;
                issue.Summary = string.Format("Exception report from {0}", Environment.UserName);
                issue.Description = builder.ToString();
                issue.AdditionalInformation = additionalInfo.ToString();

                User assignee = new User();
                assignee.Id = 15;

                issue.AssignedTo = assignee;

                int id = session.Request.IssueAdd(issue);

                if (id > 0)
                {
                    session.Request.AddAttachment(id, m_ZipFileLocation);
                    this.Close();
                }
                else
                    this.OnSubmissionError();
            }
            catch (Exception ex)
            {
                m_ZipFileLocation = CompressFilesForExceptionReport(m_Exception, ex);
                this.OnSubmissionError();
            }
        }

        private void OnSubmissionError()
        {
            this.m_group_SaveZip.Visible = true;
            m_ErrorProvider.SetIconAlignment(m_labelControl1, ErrorIconAlignment.MiddleLeft);
            m_ErrorProvider.SetError(m_labelControl1, "Bug report submission failed.");
        }

        private void OnViewDetailsButtonClick(object sender, EventArgs e)
        {
            if (LogHelper.FeedbackSubmissionLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.FeedbackSubmissionLogger, "Entering: FormFeedbackSubmission.OnViewDetailsButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            this.Height = 429;
            (sender as SimpleButton).Visible = false;
            this.m_button_HideDetails.Visible = true;
            this.m_memoEdit_ExceptionDetails.Visible = true;
        }

        private void OnHideDetailsButtonClick(object sender, EventArgs e)
        {
            if (LogHelper.FeedbackSubmissionLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.FeedbackSubmissionLogger, "Entering: FormFeedbackSubmission.OnHideDetailsButtonClick(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            this.Height = 195;
            (sender as SimpleButton).Visible = false;
            this.m_button_viewDetails.Visible = true;
            this.m_memoEdit_ExceptionDetails.Visible = false;
        }

        private void OnExceptionDetailsMemoEditVisibleChanged(object sender, EventArgs e)
        {
            if (LogHelper.FeedbackSubmissionLogger.IsDebugEnabled)
                LogHelper.DebugFormat(LogHelper.FeedbackSubmissionLogger, "Entering: FormFeedbackSubmission.OnExceptionDetailsMemoEditVisibleChanged(this = {{{0}}}, {{{1}}}, {{{2}}})", this, sender, e);

            MemoEdit memoEdit = sender as MemoEdit;

            if (memoEdit.Visible)
                memoEdit.Text = this.m_Exception.Message + Environment.NewLine + Environment.NewLine + this.m_Exception.StackTrace;
        }

        private void OnSaveBugReportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.m_saveFileDialog_BugReport.ShowDialog() == DialogResult.OK)
            {
                File.Copy(m_ZipFileLocation, m_saveFileDialog_BugReport.FileName, true);
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            openForm = null;
            FormFeedbackSubmission.m_exceptionOccured = true;
            Application.Exit();
        }

        #endregion

        #region Exception Handling

        public static void UIThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            FormFeedbackSubmission.HandleException(sender, e.Exception);
        }

        public static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            FormFeedbackSubmission.HandleException(sender, e.ExceptionObject as Exception);
        }

        private static void HandleException(object sender, Exception e)
        {
            WPAStatusUtility.Close();

            FormFeedbackSubmission form = FormFeedbackSubmission.GetInstance(e);

            form.Show();
        }

        #endregion

        #region Exception report creation code

        public static string PreparePostSharpLog(WPA30Session.Session session)
        {
            if (LogHelper.FeedbackSubmissionLogger.IsDebugEnabled)
                LogHelper.DebugFormat2(LogHelper.FeedbackSubmissionLogger, "Entering: FormFeedbackSubmission.PreparePostSharpLog({{{0}}})", session);
            //Get the log file path
            var appender = log4net.LogManager.GetRepository().GetAppenders().First(append => append is log4net.Appender.FileAppender);
            string logFileLocation = ((log4net.Appender.FileAppender)appender).File;
            string postSharpLogDestination;
            //Create a copy with the current system time
            postSharpLogDestination = (String)session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.PostSharpLogsLocation);
            if (!Directory.Exists(postSharpLogDestination))
            {
                Directory.CreateDirectory(postSharpLogDestination);
            }
            postSharpLogDestination += String.Format(@"wpa-{0:yyyy-MM-dd_hh-mm-ss-tt}.log", DateTime.Now);
            File.Copy(logFileLocation, postSharpLogDestination);
            StreamWriter sw = File.AppendText(postSharpLogDestination);
            //The log file obviously can't close itself when everything is written, so we need to do that manually
            sw.Write("</document>");
            sw.Flush();
            sw.Close();

            return postSharpLogDestination;
        }

        // originalException is the exception to report; newException is one that occurred while submitting it
        private static string CompressFilesForExceptionReport(Exception originalException, Exception newException = null)
        {
            //Gather all the necessary files
            List<string> filesToZip = new List<string>();

            // Prepare a PostSharp log file
            if (WPASession != null)
            {
                string postSharpLogPath = PreparePostSharpLog(WPASession);
                filesToZip.Add(postSharpLogPath);

                // -- add the current case file if it exists
                if (WPASession.CurrentCaseFile != null)
                    filesToZip.Add(WPASession.CurrentCaseFile.Path);

                // -- add any user case file if it is defined and exists
                if (File.Exists((string)WPASession.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.UserCaseFile)))
                    filesToZip.Add((string)WPASession.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.UserCaseFile));
            }

            //Write the exception message(s) to a text file.
            string exceptionTxtPath = Path.GetTempPath() + String.Format(@"exception-{0:yyyy-MM-dd_hh-mm-ss-tt}.txt", DateTime.Now);
            // Grab the real username and domain
            String domainName = RegistryHelper.GetValueAsString("DomainName", null);
            if (domainName == null || domainName == String.Empty)
            {
                domainName = EvdeNor.Utility.GetComputerDomainName();
            }
            using (StreamWriter sw = File.CreateText(exceptionTxtPath))
            {
                sw.WriteLine("== LICENSE INFORMATION ==");
                sw.WriteLine("UserName: " + Environment.UserName);
                sw.WriteLine("ComputerID: " + LicenseInstance.ComputeComputerDomainID(domainName));
                sw.WriteLine("NetworkID: " + LicenseInstance.ComputeComputerHDID());
                sw.WriteLine("");
                sw.WriteLine(CreateExceptionDescription(originalException).ToString());

                // Write the new exception (if necessary)
                if (newException != null)
                {
                    sw.WriteLine("\n\n================ NEW EXCEPTION ================");
                    sw.WriteLine(CreateExceptionDescription(newException).ToString());
                }

                sw.Close();
            }
            //Add generated files to list
            filesToZip.Add(exceptionTxtPath);

            //Now zip all the files

            string zipFilePath = Path.GetTempPath() + String.Format(@"{0}_{1:yyyy-MM-dd_hh-mm-ss-tt}.zip", Environment.UserName, DateTime.Now);
            if (!GeneralUtilityFunctions.ZipFiles(zipFilePath.ToString(), filesToZip.ToArray()))
            {
                return string.Empty;
            }
            else
            {
                return zipFilePath;
            }

        }

        public static StringBuilder CreateExceptionDescription(Exception ex)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("== MAIN EXCEPTION == ");
            builder.Append(Environment.NewLine);
            builder.Append(ex.Message);
            builder.Append(Environment.NewLine);
            builder.Append(Environment.NewLine);
            builder.Append(ex.StackTrace);

            if (ex.InnerException != null)
            {
                builder.Append(Environment.NewLine);
                builder.Append(Environment.NewLine);
                builder.Append("== INNER EXCEPTION == ");
                builder.Append(Environment.NewLine);
                builder.Append(ex.InnerException.Message);
                builder.Append(Environment.NewLine);
                builder.Append(Environment.NewLine);
                builder.Append(ex.InnerException.StackTrace);
            }

            return builder;
        }

        #endregion

        #region Properties

        public static bool ExceptionOccurred
        {
            get { return m_exceptionOccured; }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_button_Submit = new SimpleButton();
            this.m_label_Message = new LabelControl();
            this.m_button_viewDetails = new SimpleButton();
            this.m_textEdit_Email = new TextEdit();
            this.m_memoEdit_ExceptionDetails = new MemoEdit();
            this.m_button_HideDetails = new SimpleButton();
            this.m_group_SaveZip = new GroupControl();
            this.m_link_saveBugReport = new LinkLabel();
            this.m_labelControl1 = new LabelControl();
            this.m_ErrorProvider = new ErrorProvider();
            this.m_saveFileDialog_BugReport = new SaveFileDialog();
            this.m_saveFileDialog_CaseFile = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_memoEdit_ExceptionDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_SaveZip)).BeginInit();
            this.m_group_SaveZip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_button_Submit
            // 
            this.m_button_Submit.Location = new System.Drawing.Point(247, 51);
            this.m_button_Submit.Name = "m_button_Submit";
            this.m_button_Submit.Size = new System.Drawing.Size(116, 23);
            this.m_button_Submit.TabIndex = 1;
            this.m_button_Submit.Text = "Submit ";
            this.m_button_Submit.Click += new EventHandler(this.OnSubmitButtonClick);
            // 
            // m_label_Message
            // 
            this.m_label_Message.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_label_Message.AutoSizeMode = LabelAutoSizeMode.None;
            this.m_label_Message.Location = new System.Drawing.Point(13, 7);
            this.m_label_Message.Name = "m_label_Message";
            this.m_label_Message.Size = new System.Drawing.Size(352, 33);
            this.m_label_Message.TabIndex = 2;
            this.m_label_Message.Text = "Oops! Something went wrong! Please help us improve the application by submitting an automatically generated bug report.";
            // 
            // m_button_viewDetails
            // 
            this.m_button_viewDetails.Location = new System.Drawing.Point(11, 131);
            this.m_button_viewDetails.Name = "m_button_viewDetails";
            this.m_button_viewDetails.Size = new System.Drawing.Size(348, 23);
            this.m_button_viewDetails.TabIndex = 3;
            this.m_button_viewDetails.Text = "View More Details >>";
            this.m_button_viewDetails.Click += new EventHandler(this.OnViewDetailsButtonClick);
            // 
            // m_textEdit_Email
            // 
            this.m_textEdit_Email.EditValue = "Enter your email address here";
            this.m_textEdit_Email.Location = new System.Drawing.Point(12, 54);
            this.m_textEdit_Email.Name = "m_textEdit_Email";
            this.m_textEdit_Email.Size = new System.Drawing.Size(229, 20);
            this.m_textEdit_Email.TabIndex = 4;
            // 
            // m_memoEdit_ExceptionDetails
            // 
            this.m_memoEdit_ExceptionDetails.Location = new System.Drawing.Point(13, 190);
            this.m_memoEdit_ExceptionDetails.Name = "m_memoEdit_ExceptionDetails";
            this.m_memoEdit_ExceptionDetails.Properties.ReadOnly = true;
            this.m_memoEdit_ExceptionDetails.Size = new System.Drawing.Size(350, 209);
            this.m_memoEdit_ExceptionDetails.TabIndex = 5;
            this.m_memoEdit_ExceptionDetails.Visible = false;
            this.m_memoEdit_ExceptionDetails.VisibleChanged += new EventHandler(this.OnExceptionDetailsMemoEditVisibleChanged);
            // 
            // m_button_HideDetails
            // 
            this.m_button_HideDetails.Location = new System.Drawing.Point(11, 131);
            this.m_button_HideDetails.Name = "m_button_HideDetails";
            this.m_button_HideDetails.Size = new System.Drawing.Size(348, 23);
            this.m_button_HideDetails.TabIndex = 6;
            this.m_button_HideDetails.Text = "View Less Details <<";
            this.m_button_HideDetails.Visible = false;
            this.m_button_HideDetails.Click += new EventHandler(this.OnHideDetailsButtonClick);
            // 
            // m_group_SaveZip
            // 
            this.m_group_SaveZip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_group_SaveZip.Controls.Add(this.m_link_saveBugReport);
            this.m_group_SaveZip.Controls.Add(this.m_labelControl1);
            this.m_group_SaveZip.Location = new System.Drawing.Point(11, 82);
            this.m_group_SaveZip.Name = "m_group_SaveZip";
            this.m_group_SaveZip.Size = new System.Drawing.Size(350, 28);
            this.m_group_SaveZip.TabIndex = 7;
            this.m_group_SaveZip.Text = "groupControl1";
            // 
            // m_link_saveBugReport
            // 
            this.m_link_saveBugReport.AutoSize = true;
            this.m_link_saveBugReport.Cursor = Cursors.Hand;
            this.m_link_saveBugReport.Location = new System.Drawing.Point(180, 8);
            this.m_link_saveBugReport.Name = "m_link_saveBugReport";
            this.m_link_saveBugReport.Size = new System.Drawing.Size(28, 13);
            this.m_link_saveBugReport.TabIndex = 14;
            this.m_link_saveBugReport.TabStop = true;
            this.m_link_saveBugReport.Text = "here";
            this.m_link_saveBugReport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnSaveBugReportLinkClicked);
            // 
            // m_labelControl1
            // 
            this.m_labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.m_labelControl1.Location = new System.Drawing.Point(22, 3);
            this.m_labelControl1.Name = "m_labelControl1";
            this.m_labelControl1.Size = new System.Drawing.Size(324, 23);
            this.m_labelControl1.TabIndex = 0;
            this.m_labelControl1.Text = "To manually email the report click here to save it to your local drive.";
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // m_saveFileDialog_BugReport
            // 
            this.m_saveFileDialog_BugReport.FileName = "Bug Report";
            this.m_saveFileDialog_BugReport.Filter = "ZIP Files|*.zip";
            // 
            // m_saveFileDialog_CaseFile
            // 
            this.m_saveFileDialog_CaseFile.Filter = "WPA Files|*.wpax";
            // 
            // FormFeedbackSubmission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 167);
            this.Controls.Add(this.m_group_SaveZip);
            this.Controls.Add(this.m_button_HideDetails);
            this.Controls.Add(this.m_memoEdit_ExceptionDetails);
            this.Controls.Add(this.m_textEdit_Email);
            this.Controls.Add(this.m_button_viewDetails);
            this.Controls.Add(this.m_label_Message);
            this.Controls.Add(this.m_button_Submit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFeedbackSubmission";
            this.Text = "Exception";
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_memoEdit_ExceptionDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_SaveZip)).EndInit();
            this.m_group_SaveZip.ResumeLayout(false);
            this.m_group_SaveZip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
