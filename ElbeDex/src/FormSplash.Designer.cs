#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElbeDex.Properties;

#endregion

namespace ElbeDex
{
    public class FormSplash : System.Windows.Forms.Form
    {
        #region Member data

        private static FormSplash m_instance = null;
        #endregion

        #region Public/Protected Methods

        public FormSplash(String versionString, Boolean almeRio)
        {
            m_instance = this;

            InitializeComponent();

            SetVersionStringForDisplay(versionString);

            if (almeRio == true)
            {
                m_label_company.Text = "GALLERA Portfolio Lab";

                m_label_copyright.Text = "© 2004-2015. All rights reserved. Contact AlmeRio for copyright information.";

                Bitmap image = EvdeNor.Utility.GetAlmeRioBanner();
                
                m_pictureEdit_SplashImage.Image = image;
                m_pictureEdit_SplashImage.Size = image.Size;
                this.Size = new Size(image.Size.Width, image.Size.Height + 55);
                this.Refresh();
            }
        }

        public static void CloseSplash()
        {
            if (m_instance != null)
            {
                m_instance.Close();
            }
        }

        public static void SetStatusText(String message)
        {
            m_instance.m_label_status.Text = message;
            m_instance.Refresh();
        }

        public static void SetVersionStringForDisplay(String version)
        {
            m_instance.m_label_version.Text = version;
        }
        #endregion

        #region Component Designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplash));
            this.m_pictureEdit_SplashImage = new DevExpress.XtraEditors.PictureEdit();
            this.m_label_version = new DevExpress.XtraEditors.LabelControl();
            this.m_label_company = new DevExpress.XtraEditors.LabelControl();
            this.m_label_copyright = new DevExpress.XtraEditors.LabelControl();
            this.m_label_status = new DevExpress.XtraEditors.LabelControl();
            this.m_group_InfoContent = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureEdit_SplashImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_InfoContent)).BeginInit();
            this.m_group_InfoContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pictureEdit_SplashImage
            // 
            this.m_pictureEdit_SplashImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pictureEdit_SplashImage.EditValue = global::ElbeDex.Properties.Resources.WFS_splash_final;
            this.m_pictureEdit_SplashImage.Location = new System.Drawing.Point(0, 0);
            this.m_pictureEdit_SplashImage.Name = "m_pictureEdit_SplashImage";
            this.m_pictureEdit_SplashImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pictureEdit_SplashImage.Size = new System.Drawing.Size(280, 420);
            this.m_pictureEdit_SplashImage.TabIndex = 1;
            // 
            // m_label_version
            // 
            this.m_label_version.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_label_version.Appearance.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.m_label_version.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(155)))));
            this.m_label_version.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_label_version.Location = new System.Drawing.Point(206, 39);
            this.m_label_version.Name = "m_label_version";
            this.m_label_version.Size = new System.Drawing.Size(71, 12);
            this.m_label_version.TabIndex = 2;
            this.m_label_version.Text = "v 3.0.0.4742";
            // 
            // m_label_company
            // 
            this.m_label_company.Appearance.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.m_label_company.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.m_label_company.Location = new System.Drawing.Point(3, 21);
            this.m_label_company.Name = "m_label_company";
            this.m_label_company.Size = new System.Drawing.Size(201, 12);
            this.m_label_company.TabIndex = 3;
            this.m_label_company.Text = "Zenrifen Capital Management, LLC";
            // 
            // m_label_copyright
            // 
            this.m_label_copyright.Appearance.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.m_label_copyright.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.m_label_copyright.Location = new System.Drawing.Point(3, 39);
            this.m_label_copyright.Name = "m_label_copyright";
            this.m_label_copyright.Size = new System.Drawing.Size(183, 12);
            this.m_label_copyright.TabIndex = 4;
            this.m_label_copyright.Text = "© 2004-2015. All rights reserved.";
            // 
            // m_label_status
            // 
            this.m_label_status.Appearance.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.m_label_status.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.m_label_status.Location = new System.Drawing.Point(3, 3);
            this.m_label_status.Name = "m_label_status";
            this.m_label_status.Size = new System.Drawing.Size(70, 12);
            this.m_label_status.TabIndex = 5;
            this.m_label_status.Text = "Initializing...";
            // 
            // m_group_InfoContent
            // 
            this.m_group_InfoContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_group_InfoContent.Controls.Add(this.m_label_status);
            this.m_group_InfoContent.Controls.Add(this.m_label_version);
            this.m_group_InfoContent.Controls.Add(this.m_label_copyright);
            this.m_group_InfoContent.Controls.Add(this.m_label_company);
            this.m_group_InfoContent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_group_InfoContent.Location = new System.Drawing.Point(0, 420);
            this.m_group_InfoContent.Name = "m_group_InfoContent";
            this.m_group_InfoContent.Size = new System.Drawing.Size(280, 55);
            this.m_group_InfoContent.TabIndex = 6;
            this.m_group_InfoContent.Text = "groupControl1";
            // 
            // FormSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 475);
            this.Controls.Add(this.m_group_InfoContent);
            this.Controls.Add(this.m_pictureEdit_SplashImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureEdit_SplashImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_InfoContent)).EndInit();
            this.m_group_InfoContent.ResumeLayout(false);
            this.m_group_InfoContent.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit m_pictureEdit_SplashImage;
        private DevExpress.XtraEditors.LabelControl m_label_version;
        private DevExpress.XtraEditors.LabelControl m_label_company;
        private DevExpress.XtraEditors.LabelControl m_label_copyright;
        private DevExpress.XtraEditors.LabelControl m_label_status;
        private DevExpress.XtraEditors.GroupControl m_group_InfoContent;
    }
}
