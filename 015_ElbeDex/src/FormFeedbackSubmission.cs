using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Futureware.MantisConnect;
using System.Security.Cryptography;
using log4net.Core;
using log4net;
using log4net.Repository;
using log4net.Appender;
using log4net.Layout;
using log4net.Filter;
using ZenrifenUtilities;
using System.IO;
using System.Diagnostics;
using System.Threading;
using WPA30FormStatus;
using log4net.Repository.Hierarchy;
using log4net.Config;
using WPA30Licensing;

namespace ElbeDex
{
	public partial class FormFeedbackSubmission : Form
	{
		private Exception m_Exception;
		private static String m_ZipFileLocation;
		private static bool m_exceptionOccured;
		public static WPA30Session.Session WPASession = null;

		public static FormFeedbackSubmission GetInstance(Exception e)
		{
			FormSplash.CloseSplash();

			if (openForm == null)
				openForm = new FormFeedbackSubmission(e);
			
			openForm.BringToFront();
			m_ZipFileLocation = CompressFilesForExceptionReport(e);
			openForm.HideManualEmailSubmit();

			return openForm;
		}

		private static FormFeedbackSubmission openForm = null;

		FormFeedbackSubmission(Exception e)
			: base()
		{
			InitializeComponent();
			this.m_Exception = e;  
		}
		private void HideManualEmailSubmit()
		{
			m_group_SaveZip.Visible = false;

			//Hide the error provider
			m_ErrorProvider.Clear();

		}
		private void OnSubmitButtonClick(object sender, EventArgs e)
		{
			//Validate the email
			if (FormLicensing.IsValidEmail(m_textEdit_Email.Text))
			{
				try
				{

					Session session = new Session("https://feedback.example/api/soap/mantisconnect.php",
												  "<mantis-user>",
												  "<mantis-password>",
												  null);

					session.Connect();

					//Get the description
					StringBuilder description = CreateExceptionDescription(m_Exception);

					//Get Additional Info
					StringBuilder additionalInfo = new StringBuilder();
					additionalInfo.Append("Client email: ");
					additionalInfo.Append(m_textEdit_Email.Text);
					additionalInfo.Append(Environment.NewLine);
					additionalInfo.Append(Environment.NewLine);
					   
					Issue issue = new Issue();
					issue.Project = new ObjectRef("WPA 3.0 Auto Submit");
					issue.Severity = new ObjectRef("crash");
					issue.Priority = new ObjectRef("high");

					issue.Os = System.Environment.OSVersion.Platform.ToString();
					issue.OsBuild = System.Environment.OSVersion.VersionString;
					issue.ProductBuild = Application.ProductVersion;
					issue.Summary = String.Format("Exception report from {0}", System.Environment.UserName);
					issue.Description = description.ToString();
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
						OnSubmissionError();
				}
				catch (Exception ex)
				{
					m_ZipFileLocation = CompressFilesForExceptionReport(m_Exception, ex);
					OnSubmissionError();
				}
			}
			else
				MessageBox.Show("Please provide a valid email address.", "Invalid Email", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		private void OnSubmissionError()
		{
			m_group_SaveZip.Visible = true;
			m_ErrorProvider.SetIconAlignment(m_labelControl1, ErrorIconAlignment.MiddleLeft);                                    
			m_ErrorProvider.SetError(m_labelControl1, "Bug report submission failed.");
		}
		private void OnViewDetailsButtonClick(object sender, EventArgs e)
		{
			this.Height = 429;

			(sender as SimpleButton).Visible = false;
			m_button_HideDetails.Visible = true;
			m_memoEdit_ExceptionDetails.Visible = true;
		}
		private void OnHideDetailsButtonClick(object sender, EventArgs e)
		{
			this.Height = 195;

			(sender as SimpleButton).Visible = false;
			m_button_viewDetails.Visible = true;
			m_memoEdit_ExceptionDetails.Visible = false;
		}            
		private void OnExceptionDetailsMemoEditVisibleChanged(object sender, EventArgs e)
		{
			MemoEdit memoEdit = sender as MemoEdit;
			if (memoEdit.Visible)
				memoEdit.Text = this.m_Exception.Message + Environment.NewLine + Environment.NewLine + this.m_Exception.StackTrace;            
		}
		private void OnSaveBugReportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DialogResult result = m_saveFileDialog_BugReport.ShowDialog();
			if (result == DialogResult.OK)
				File.Copy(m_ZipFileLocation, m_saveFileDialog_BugReport.FileName, true);
		}
		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			openForm = null;
			m_exceptionOccured = true;

			Application.Exit();
		}

		#region Exception Handlers

		public static void UIThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
		{
			HandleException(sender, e.Exception);
		}

		public static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
		{
			HandleException(sender, (e.ExceptionObject as Exception));
		}

		private static void HandleException(object sender, Exception e)
		{
			WPAStatusUtility.Close();
			FormFeedbackSubmission form = FormFeedbackSubmission.GetInstance(e);
			form.Show();
		}

		/// <summary>
		/// Creates a copy of the current log file and return the path to the file location.
		/// </summary>
		public static String PreparePostSharpLog(WPA30Session.Session session)
		{
			IAppender appender = LogManager.GetRepository().GetAppenders().First(candidate => candidate is FileAppender);
			string currentLogFilePath = (appender as FileAppender).File;

			string logFilePath = (string)session.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.LOGFILEPATH);
			if (!Directory.Exists(logFilePath))
				Directory.CreateDirectory(logFilePath);

			logFilePath += String.Format(@"wpa-{0:yyyy-MM-dd_hh-mm-ss-tt}.log", DateTime.Now);

			File.Copy(currentLogFilePath, logFilePath);

			StreamWriter sw = File.AppendText(logFilePath);
			sw.Write(@"</document>");
			sw.Flush();
			sw.Close();

			return logFilePath;
		}

		#endregion
		
		#region Properties

		public static bool ExceptionOccurred
		{
			get
			{
				return m_exceptionOccured;
			}
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// Gathers all files related to the exception and creates a zip in a temporigal directory.
		/// </summary>
		/// <param name="originalException">The first exception that led to user interaction.</param>
		/// <param name="newException">The exception that was generated while trying to handle the original exception.</param>
		private static String CompressFilesForExceptionReport(Exception originalException, Exception newException = null)
		{
			List<String> files = new List<String>();
			
			if (WPASession != null)
			{
				//Compress the postsharp log file.
				String logLocation = PreparePostSharpLog(WPASession);
				files.Add(logLocation);

				if (WPASession.CurrentCaseFile != null)
					files.Add(WPASession.CurrentCaseFile.Path);

				if (File.Exists((String)WPASession.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.DEBUGFILEPATH)))
					files.Add((String)WPASession.Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.DEBUGFILEPATH));
			}

			String exceptionLogLocation = Path.GetTempPath() + String.Format(@"exception-{0:yyyy-MM-dd_hh-mm-ss-tt}.txt", DateTime.Now);

			string domainName = RegistryHelper.GetValueAsString("DomainName", null);
			if (domainName == null || domainName == string.Empty)
			{
				domainName = Utility.GetComputerDomainName();
			}

			using (StreamWriter sw = File.CreateText(exceptionLogLocation))
			{
				sw.WriteLine("== LICENSE INFORMATION ==");
				sw.WriteLine("UserName: " + Environment.UserName);
				sw.WriteLine("ComputerID: " + LicenseInstance.ComputeComputerDomainID(domainName));
				sw.WriteLine("NetworkID: " + LicenseInstance.ComputeComputerHDID());

				sw.WriteLine();
				sw.WriteLine(CreateExceptionDescription(originalException).ToString());

				if (newException != null)
				{
					sw.WriteLine("\n\n================ NEW EXCEPTION ================");
					sw.WriteLine(CreateExceptionDescription(newException).ToString());
				}

				sw.Close();
			}

			files.Add(exceptionLogLocation);
			
			String zipFilePath = Path.GetTempPath() + String.Format(@"{0}_{1:yyyy-MM-dd_hh-mm-ss-tt}.zip", System.Environment.UserName, DateTime.Now);
			if (!GeneralUtilityFunctions.ZipFiles(zipFilePath, files.ToArray()))
				return String.Empty;
            return zipFilePath;
		}

		public static StringBuilder CreateExceptionDescription(Exception ex)
		{
			StringBuilder sb = new StringBuilder();

			//Get the description
			sb.Append("== MAIN EXCEPTION == ");
			sb.Append(Environment.NewLine);
			sb.Append(ex.Message);
			sb.Append(Environment.NewLine);
			sb.Append(Environment.NewLine);
			sb.Append(ex.StackTrace);

			if (ex.InnerException != null)
			{
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);
				sb.Append("== INNER EXCEPTION == ");
				sb.Append(Environment.NewLine);
				sb.Append(ex.InnerException.Message);
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);
				sb.Append(ex.InnerException.StackTrace);
			}

			return sb;

		}

		#endregion

	}
}
