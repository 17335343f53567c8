namespace ElbeDex
{
	partial class FormFeedbackSubmission
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.m_button_Submit = new DevExpress.XtraEditors.SimpleButton();
			this.m_label_Message = new DevExpress.XtraEditors.LabelControl();
			this.m_button_viewDetails = new DevExpress.XtraEditors.SimpleButton();
			this.m_textEdit_Email = new DevExpress.XtraEditors.TextEdit();
			this.m_memoEdit_ExceptionDetails = new DevExpress.XtraEditors.MemoEdit();
			this.m_button_HideDetails = new DevExpress.XtraEditors.SimpleButton();
			this.m_group_SaveZip = new DevExpress.XtraEditors.GroupControl();
			this.m_link_saveBugReport = new System.Windows.Forms.LinkLabel();
			this.m_labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider();
			this.m_saveFileDialog_BugReport = new System.Windows.Forms.SaveFileDialog();
			this.m_saveFileDialog_CaseFile = new System.Windows.Forms.SaveFileDialog();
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
			this.m_button_Submit.Click += new System.EventHandler(this.OnSubmitButtonClick);
			// 
			// m_label_Message
			// 
			this.m_label_Message.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.m_label_Message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
			this.m_button_viewDetails.Click += new System.EventHandler(this.OnViewDetailsButtonClick);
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
			this.m_memoEdit_ExceptionDetails.VisibleChanged += new System.EventHandler(this.OnExceptionDetailsMemoEditVisibleChanged);
			// 
			// m_button_HideDetails
			// 
			this.m_button_HideDetails.Location = new System.Drawing.Point(11, 131);
			this.m_button_HideDetails.Name = "m_button_HideDetails";
			this.m_button_HideDetails.Size = new System.Drawing.Size(348, 23);
			this.m_button_HideDetails.TabIndex = 6;
			this.m_button_HideDetails.Text = "View Less Details <<";
			this.m_button_HideDetails.Visible = false;
			this.m_button_HideDetails.Click += new System.EventHandler(this.OnHideDetailsButtonClick);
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
			this.m_link_saveBugReport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_link_saveBugReport.Location = new System.Drawing.Point(180, 8);
			this.m_link_saveBugReport.Name = "m_link_saveBugReport";
			this.m_link_saveBugReport.Size = new System.Drawing.Size(28, 13);
			this.m_link_saveBugReport.TabIndex = 14;
			this.m_link_saveBugReport.TabStop = true;
			this.m_link_saveBugReport.Text = "here";
			this.m_link_saveBugReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnSaveBugReportLinkClicked);
			// 
			// m_labelControl1
			// 
			this.m_labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(374, 167);
			this.Controls.Add(this.m_group_SaveZip);
			this.Controls.Add(this.m_button_HideDetails);
			this.Controls.Add(this.m_memoEdit_ExceptionDetails);
			this.Controls.Add(this.m_textEdit_Email);
			this.Controls.Add(this.m_button_viewDetails);
			this.Controls.Add(this.m_label_Message);
			this.Controls.Add(this.m_button_Submit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFeedbackSubmission";
			this.Text = "Exception";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Email.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_memoEdit_ExceptionDetails.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_group_SaveZip)).EndInit();
			this.m_group_SaveZip.ResumeLayout(false);
			this.m_group_SaveZip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton m_button_Submit;
		private DevExpress.XtraEditors.LabelControl m_label_Message;
		private DevExpress.XtraEditors.SimpleButton m_button_viewDetails;
		private DevExpress.XtraEditors.TextEdit m_textEdit_Email;
		private DevExpress.XtraEditors.MemoEdit m_memoEdit_ExceptionDetails;
		private DevExpress.XtraEditors.SimpleButton m_button_HideDetails;
		private DevExpress.XtraEditors.GroupControl m_group_SaveZip;
		private DevExpress.XtraEditors.LabelControl m_labelControl1;
		private System.Windows.Forms.ErrorProvider m_ErrorProvider;
		private System.Windows.Forms.LinkLabel m_link_saveBugReport;
		private System.Windows.Forms.SaveFileDialog m_saveFileDialog_BugReport;
		private System.Windows.Forms.SaveFileDialog m_saveFileDialog_CaseFile;
	}
}
