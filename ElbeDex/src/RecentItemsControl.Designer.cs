using System.Windows.Forms;
using Oli.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ElbeDex
{
    partial class RecentItemsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecentItemsControl));
            this.m_MainContainer = new System.Windows.Forms.SplitContainer();
            this.m_label_RecentDocuments = new ElbeDex.BackstageViewLabel();
            this.m_imageCollection_Pins = new DevExpress.Utils.ImageCollection(this.components);
            this.m_imageCollection_FileIcons = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_MainContainer)).BeginInit();
            this.m_MainContainer.Panel1.SuspendLayout();
            this.m_MainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection_Pins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection_FileIcons)).BeginInit();
            this.SuspendLayout();
            // 
            // m_MainContainer
            // 
            this.m_MainContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_MainContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_MainContainer.ForeColor = System.Drawing.Color.Transparent;
            this.m_MainContainer.IsSplitterFixed = true;
            this.m_MainContainer.Location = new System.Drawing.Point(0, 0);
            this.m_MainContainer.Name = "m_MainContainer";
            // 
            // m_MainContainer.Panel1
            // 
            this.m_MainContainer.Panel1.Controls.Add(this.m_label_RecentDocuments);
            this.m_MainContainer.Panel1.ForeColor = System.Drawing.Color.Transparent;
            this.m_MainContainer.Panel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            // 
            // m_MainContainer.Panel2
            // 
            this.m_MainContainer.Panel2.ForeColor = System.Drawing.Color.Transparent;
            this.m_MainContainer.Size = new System.Drawing.Size(720, 512);
            this.m_MainContainer.SplitterDistance = 450;
            this.m_MainContainer.TabIndex = 2;
            // 
            // m_label_RecentDocuments
            // 
            this.m_label_RecentDocuments.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_label_RecentDocuments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_label_RecentDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label_RecentDocuments.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.m_label_RecentDocuments.LineVisible = true;
            this.m_label_RecentDocuments.Location = new System.Drawing.Point(10, 0);
            this.m_label_RecentDocuments.Name = "m_label_RecentDocuments";
            this.m_label_RecentDocuments.ShowLineShadow = false;
            this.m_label_RecentDocuments.Size = new System.Drawing.Size(430, 36);
            this.m_label_RecentDocuments.TabIndex = 0;
            this.m_label_RecentDocuments.Text = "Recent Documents";
            // 
            // m_imageCollection_Pins
            // 
            this.m_imageCollection_Pins.ImageSize = new System.Drawing.Size(15, 15);
            this.m_imageCollection_Pins.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imageCollection_Pins.ImageStream")));
            // 
            // m_imageCollection_FileIcons
            // 
            this.m_imageCollection_FileIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.m_imageCollection_FileIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imageCollection_FileIcons.ImageStream")));
            this.m_imageCollection_FileIcons.Images.SetKeyName(0, "Edit_32x32.png");
            this.m_imageCollection_FileIcons.Images.SetKeyName(1, "GALLATRO File Icon.ico");
            this.m_imageCollection_FileIcons.Images.SetKeyName(2, "GALLERA.ico");
            // 
            // RecentItemsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_MainContainer);
            this.Name = "RecentItemsControl";
            this.Size = new System.Drawing.Size(720, 515);
            this.m_MainContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_MainContainer)).EndInit();
            this.m_MainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection_Pins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection_FileIcons)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BackstageViewLabel m_label_RecentDocuments;
        private System.Windows.Forms.SplitContainer m_MainContainer;
        private DevExpress.Utils.ImageCollection m_imageCollection_Pins;
        private DevExpress.Utils.ImageCollection m_imageCollection_FileIcons;
    }
}
