using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraBars;

namespace TimeSeriesUT
{
	/// <summary>
	/// Summary description for FormAbout.
	/// </summary>
	public class FormDlgAbout : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.PanelControl m_panel_AboutTimeSeriesUT;
        private DevExpress.XtraTab.XtraTabControl m_tabControl;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_About;
        private System.Windows.Forms.Label lblAppTitle;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesFormat;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraEditors.SimpleButton m_btn_ok;
        private DevExpress.XtraEditors.LabelControl lblCopyright;
        private DevExpress.XtraEditors.LabelControl lblComanyName;
        private System.Windows.Forms.PictureBox m_pbx_logo;

        public FormDlgAbout(bool almeRio)
		{
			InitializeComponent();
			if (almeRio) {
				this.Icon = EvdeNor.Utility.GetGXIcon();
				this.m_pbx_logo.Image = EvdeNor.Utility.GetAlmeRioLogo();
				this.lblComanyName.Text = "AlmeRio Global Exchange";
				this.lblCopyright.Text = "© 2004-2015. All rights reserved. Contact AlmeRio for copyright information.";
			}
			// Version data is read from the executable that started the process, found through
			// Application.ExecutablePath.
			System.Diagnostics.FileVersionInfo myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);
			if (myFileVersionInfo != null)
			{
				this.lblAppTitle.Text = "Time Series Utility";
                this.lblVersion.Text = myFileVersionInfo.FileVersion.Replace(",", ".");
                // Overwrites the designer caption with the product name from the same version
                // resource.
                this.Text = myFileVersionInfo.ProductName;
			}
		}

		private void m_btn_ok_Click(object sender, System.EventArgs e)
		{
			// On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
			// the caller.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDlgAbout));
            this.m_panel_AboutTimeSeriesUT = new DevExpress.XtraEditors.PanelControl();
            this.m_tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_About = new DevExpress.XtraTab.XtraTabPage();
            this.lblAppTitle = new System.Windows.Forms.Label();
            this.m_label_TimeSeriesFormat = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.m_btn_ok = new DevExpress.XtraEditors.SimpleButton();
            this.lblCopyright = new DevExpress.XtraEditors.LabelControl();
            this.lblComanyName = new DevExpress.XtraEditors.LabelControl();
            this.m_pbx_logo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AboutTimeSeriesUT)).BeginInit();
            this.m_panel_AboutTimeSeriesUT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).BeginInit();
            this.m_tabControl.SuspendLayout();
            this.m_tabPage_About.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbx_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_AboutTimeSeriesUT
            // 
            this.m_panel_AboutTimeSeriesUT.Controls.Add(this.m_tabControl);
            this.m_panel_AboutTimeSeriesUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_AboutTimeSeriesUT.Location = new System.Drawing.Point(0, 0);
            this.m_panel_AboutTimeSeriesUT.Name = "m_panel_AboutTimeSeriesUT";
            this.m_panel_AboutTimeSeriesUT.Size = new System.Drawing.Size(405, 164);
            this.m_panel_AboutTimeSeriesUT.TabIndex = 3;
            // 
            // m_tabControl
            // 
            this.m_tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tabControl.Location = new System.Drawing.Point(2, 2);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.PaintStyleName = "PropertyView";
            this.m_tabControl.SelectedTabPage = this.m_tabPage_About;
            this.m_tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.m_tabControl.Size = new System.Drawing.Size(401, 160);
            this.m_tabControl.TabIndex = 0;
            this.m_tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_About});
            // 
            // m_tabPage_About
            // 
            this.m_tabPage_About.Controls.Add(this.lblAppTitle);
            this.m_tabPage_About.Controls.Add(this.m_label_TimeSeriesFormat);
            this.m_tabPage_About.Controls.Add(this.lblVersion);
            this.m_tabPage_About.Controls.Add(this.m_btn_ok);
            this.m_tabPage_About.Controls.Add(this.lblCopyright);
            this.m_tabPage_About.Controls.Add(this.lblComanyName);
            this.m_tabPage_About.Controls.Add(this.m_pbx_logo);
            this.m_tabPage_About.Name = "m_tabPage_About";
            this.m_tabPage_About.Size = new System.Drawing.Size(401, 160);
            this.m_tabPage_About.Text = "About TIme Series Utility Tool";
            // 
            // lblAppTitle
            // 
            this.lblAppTitle.AutoSize = true;
            this.lblAppTitle.Location = new System.Drawing.Point(172, 9);
            this.lblAppTitle.Name = "lblAppTitle";
            this.lblAppTitle.Size = new System.Drawing.Size(90, 13);
            this.lblAppTitle.TabIndex = 10;
            this.lblAppTitle.Text = "Time Series Utility";
            // 
            // m_label_TimeSeriesFormat
            // 
            this.m_label_TimeSeriesFormat.Location = new System.Drawing.Point(175, 39);
            this.m_label_TimeSeriesFormat.Name = "m_label_TimeSeriesFormat";
            this.m_label_TimeSeriesFormat.Size = new System.Drawing.Size(39, 13);
            this.m_label_TimeSeriesFormat.TabIndex = 9;
            this.m_label_TimeSeriesFormat.Text = "Version:";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(220, 39);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(22, 13);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "1.11";
            // 
            // m_btn_ok
            // 
            this.m_btn_ok.Location = new System.Drawing.Point(175, 128);
            this.m_btn_ok.Name = "m_btn_ok";
            this.m_btn_ok.Size = new System.Drawing.Size(206, 21);
            this.m_btn_ok.TabIndex = 4;
            this.m_btn_ok.Text = "&OK";
            this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopyright.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCopyright.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCopyright.Location = new System.Drawing.Point(175, 93);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(206, 30);
            this.lblCopyright.TabIndex = 3;
            this.lblCopyright.Text = "Copyright ©2004-2015 Zenrifen Capital Management, LLC. All rights reserved.";
            // 
            // lblComanyName
            // 
            this.lblComanyName.Location = new System.Drawing.Point(175, 58);
            this.lblComanyName.Name = "lblComanyName";
            this.lblComanyName.Size = new System.Drawing.Size(122, 13);
            this.lblComanyName.TabIndex = 2;
            this.lblComanyName.Text = "Zenrifen Global Solutions";
            // 
            // m_pbx_logo
            // 
            this.m_pbx_logo.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pbx_logo.Image = ((System.Drawing.Image)(resources.GetObject("m_pbx_logo.Image")));
            this.m_pbx_logo.Location = new System.Drawing.Point(0, 0);
            this.m_pbx_logo.Name = "m_pbx_logo";
            this.m_pbx_logo.Size = new System.Drawing.Size(171, 160);
            this.m_pbx_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pbx_logo.TabIndex = 2;
            this.m_pbx_logo.TabStop = false;
            // 
            // FormDlgAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 164);
            this.Controls.Add(this.m_panel_AboutTimeSeriesUT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDlgAbout";
            this.Text = "Time Series Utility";
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_AboutTimeSeriesUT)).EndInit();
            this.m_panel_AboutTimeSeriesUT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).EndInit();
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPage_About.ResumeLayout(false);
            this.m_tabPage_About.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbx_logo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
