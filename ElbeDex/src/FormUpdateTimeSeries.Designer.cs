namespace ElbeDex
{
    partial class FormUpdateTimeSeries
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl m_panel_UpdateTimeSeries;
        private DevExpress.XtraTab.XtraTabControl m_tabControl;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_FromInternet;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_FromFile;
        private System.Windows.Forms.PictureBox m_pictureBox_FromInternet;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesOnServer;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesInUse;
        private DevExpress.XtraEditors.SimpleButton m_button_Close;
        private DevExpress.XtraEditors.SimpleButton m_button_UpdateFromInternet;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesFormatValue;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesInUseValue;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesOnServerValue;
        private System.Windows.Forms.PictureBox m_pictureBox_FromFile;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesInUseValueFromFile;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesFormatValueFromFile;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesInUseFromFile;
        private DevExpress.XtraEditors.LabelControl m_label_downloadTStext;
        private System.Windows.Forms.LinkLabel m_link_timeSeries;
        private DevExpress.XtraEditors.SimpleButton m_button_Close2;
        private DevExpress.XtraEditors.SimpleButton m_button_UpdateFromFile;
        private DevExpress.XtraEditors.LabelControl m_label_UpdateFile;
        private System.Windows.Forms.OpenFileDialog m_OpenFileDialog;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_TimeSeriesLocation;
        private DevExpress.XtraEditors.LabelControl m_label_UpdateFileStatusValue;
        private DevExpress.XtraEditors.LabelControl m_label_UpdateFileStatus;
        private DevExpress.XtraEditors.LabelControl m_label_TimeSeriesFormat;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdateTimeSeries));
            this.m_panel_UpdateTimeSeries = new DevExpress.XtraEditors.PanelControl();
            this.m_tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_FromInternet = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_TimeSeriesFormat = new DevExpress.XtraEditors.LabelControl();
            this.m_label_TimeSeriesOnServerValue = new DevExpress.XtraEditors.LabelControl();
            this.m_label_TimeSeriesInUseValue = new DevExpress.XtraEditors.LabelControl();
            this.m_label_TimeSeriesFormatValue = new DevExpress.XtraEditors.LabelControl();
            this.m_button_Close = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_UpdateFromInternet = new DevExpress.XtraEditors.SimpleButton();
            this.m_label_TimeSeriesOnServer = new DevExpress.XtraEditors.LabelControl();
            this.m_label_TimeSeriesInUse = new DevExpress.XtraEditors.LabelControl();
            this.m_pictureBox_FromInternet = new System.Windows.Forms.PictureBox();
            this.m_tabPage_FromFile = new DevExpress.XtraTab.XtraTabPage();
            this.m_label_UpdateFileStatusValue = new DevExpress.XtraEditors.LabelControl();
            this.m_label_UpdateFileStatus = new DevExpress.XtraEditors.LabelControl();
            this.m_comboBox_TimeSeriesLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_label_UpdateFile = new DevExpress.XtraEditors.LabelControl();
            this.m_button_Close2 = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_UpdateFromFile = new DevExpress.XtraEditors.SimpleButton();
            this.m_link_timeSeries = new System.Windows.Forms.LinkLabel();
            this.m_label_downloadTStext = new DevExpress.XtraEditors.LabelControl();
            this.m_label_TimeSeriesInUseValueFromFile = new DevExpress.XtraEditors.LabelControl();
            this.m_label_TimeSeriesFormatValueFromFile = new DevExpress.XtraEditors.LabelControl();
            this.m_label_TimeSeriesInUseFromFile = new DevExpress.XtraEditors.LabelControl();
            this.m_pictureBox_FromFile = new System.Windows.Forms.PictureBox();
            this.m_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UpdateTimeSeries)).BeginInit();
            this.m_panel_UpdateTimeSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).BeginInit();
            this.m_tabControl.SuspendLayout();
            this.m_tabPage_FromInternet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_FromInternet)).BeginInit();
            this.m_tabPage_FromFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_TimeSeriesLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_FromFile)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_UpdateTimeSeries
            // 
            this.m_panel_UpdateTimeSeries.Controls.Add(this.m_tabControl);
            this.m_panel_UpdateTimeSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_UpdateTimeSeries.Location = new System.Drawing.Point(0, 0);
            this.m_panel_UpdateTimeSeries.Name = "m_panel_UpdateTimeSeries";
            this.m_panel_UpdateTimeSeries.Size = new System.Drawing.Size(595, 202);
            this.m_panel_UpdateTimeSeries.TabIndex = 0;
            // 
            // m_tabControl
            // 
            this.m_tabControl.Appearance.BackColor = System.Drawing.Color.White;
            this.m_tabControl.Appearance.Options.UseBackColor = true;
            this.m_tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.Location = new System.Drawing.Point(2, 2);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.PaintStyleName = "PropertyView";
            this.m_tabControl.SelectedTabPage = this.m_tabPage_FromInternet;
            this.m_tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.m_tabControl.Size = new System.Drawing.Size(591, 198);
            this.m_tabControl.TabIndex = 0;
            this.m_tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_FromInternet,
            this.m_tabPage_FromFile});
            // 
            // m_tabPage_FromInternet
            // 
            this.m_tabPage_FromInternet.Controls.Add(this.m_label_TimeSeriesFormat);
            this.m_tabPage_FromInternet.Controls.Add(this.m_label_TimeSeriesOnServerValue);
            this.m_tabPage_FromInternet.Controls.Add(this.m_label_TimeSeriesInUseValue);
            this.m_tabPage_FromInternet.Controls.Add(this.m_label_TimeSeriesFormatValue);
            this.m_tabPage_FromInternet.Controls.Add(this.m_button_Close);
            this.m_tabPage_FromInternet.Controls.Add(this.m_button_UpdateFromInternet);
            this.m_tabPage_FromInternet.Controls.Add(this.m_label_TimeSeriesOnServer);
            this.m_tabPage_FromInternet.Controls.Add(this.m_label_TimeSeriesInUse);
            this.m_tabPage_FromInternet.Controls.Add(this.m_pictureBox_FromInternet);
            this.m_tabPage_FromInternet.Name = "m_tabPage_FromInternet";
            this.m_tabPage_FromInternet.Size = new System.Drawing.Size(591, 198);
            this.m_tabPage_FromInternet.Text = "Update From Internet";
            // 
            // m_label_TimeSeriesFormat
            // 
            this.m_label_TimeSeriesFormat.Location = new System.Drawing.Point(203, 36);
            this.m_label_TimeSeriesFormat.Name = "m_label_TimeSeriesFormat";
            this.m_label_TimeSeriesFormat.Size = new System.Drawing.Size(95, 13);
            this.m_label_TimeSeriesFormat.TabIndex = 9;
            this.m_label_TimeSeriesFormat.Text = "Time Series Format:";
            // 
            // m_label_TimeSeriesOnServerValue
            // 
            this.m_label_TimeSeriesOnServerValue.Location = new System.Drawing.Point(336, 113);
            this.m_label_TimeSeriesOnServerValue.Name = "m_label_TimeSeriesOnServerValue";
            this.m_label_TimeSeriesOnServerValue.Size = new System.Drawing.Size(50, 13);
            this.m_label_TimeSeriesOnServerValue.TabIndex = 8;
            this.m_label_TimeSeriesOnServerValue.Text = "10/4/2010";
            // 
            // m_label_TimeSeriesInUseValue
            // 
            this.m_label_TimeSeriesInUseValue.Location = new System.Drawing.Point(336, 76);
            this.m_label_TimeSeriesInUseValue.Name = "m_label_TimeSeriesInUseValue";
            this.m_label_TimeSeriesInUseValue.Size = new System.Drawing.Size(44, 13);
            this.m_label_TimeSeriesInUseValue.TabIndex = 7;
            this.m_label_TimeSeriesInUseValue.Text = "4/2/2009";
            // 
            // m_label_TimeSeriesFormatValue
            // 
            this.m_label_TimeSeriesFormatValue.Location = new System.Drawing.Point(336, 36);
            this.m_label_TimeSeriesFormatValue.Name = "m_label_TimeSeriesFormatValue";
            this.m_label_TimeSeriesFormatValue.Size = new System.Drawing.Size(22, 13);
            this.m_label_TimeSeriesFormatValue.TabIndex = 6;
            this.m_label_TimeSeriesFormatValue.Text = "3.00";
            // 
            // m_button_Close
            // 
            this.m_button_Close.Location = new System.Drawing.Point(490, 155);
            this.m_button_Close.Name = "m_button_Close";
            this.m_button_Close.Size = new System.Drawing.Size(75, 23);
            this.m_button_Close.TabIndex = 5;
            this.m_button_Close.Text = "Close";
            this.m_button_Close.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // m_button_UpdateFromInternet
            // 
            this.m_button_UpdateFromInternet.Location = new System.Drawing.Point(395, 155);
            this.m_button_UpdateFromInternet.Name = "m_button_UpdateFromInternet";
            this.m_button_UpdateFromInternet.Size = new System.Drawing.Size(75, 23);
            this.m_button_UpdateFromInternet.TabIndex = 4;
            this.m_button_UpdateFromInternet.Text = "Update";
            this.m_button_UpdateFromInternet.Click += new System.EventHandler(this.OnUpdateFromInternetClick);
            // 
            // m_label_TimeSeriesOnServer
            // 
            this.m_label_TimeSeriesOnServer.Location = new System.Drawing.Point(203, 113);
            this.m_label_TimeSeriesOnServer.Name = "m_label_TimeSeriesOnServer";
            this.m_label_TimeSeriesOnServer.Size = new System.Drawing.Size(108, 13);
            this.m_label_TimeSeriesOnServer.TabIndex = 3;
            this.m_label_TimeSeriesOnServer.Text = "Time Series on Server:";
            // 
            // m_label_TimeSeriesInUse
            // 
            this.m_label_TimeSeriesInUse.Location = new System.Drawing.Point(203, 76);
            this.m_label_TimeSeriesInUse.Name = "m_label_TimeSeriesInUse";
            this.m_label_TimeSeriesInUse.Size = new System.Drawing.Size(92, 13);
            this.m_label_TimeSeriesInUse.TabIndex = 2;
            this.m_label_TimeSeriesInUse.Text = "Time Series In Use:";
            // 
            // m_pictureBox_FromInternet
            // 
            this.m_pictureBox_FromInternet.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pictureBox_FromInternet.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_FromInternet.Image")));
            this.m_pictureBox_FromInternet.Location = new System.Drawing.Point(0, 0);
            this.m_pictureBox_FromInternet.Name = "m_pictureBox_FromInternet";
            this.m_pictureBox_FromInternet.Size = new System.Drawing.Size(171, 198);
            this.m_pictureBox_FromInternet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_pictureBox_FromInternet.TabIndex = 0;
            this.m_pictureBox_FromInternet.TabStop = false;
            // 
            // m_tabPage_FromFile
            // 
            this.m_tabPage_FromFile.Controls.Add(this.m_label_UpdateFileStatusValue);
            this.m_tabPage_FromFile.Controls.Add(this.m_label_UpdateFileStatus);
            this.m_tabPage_FromFile.Controls.Add(this.m_comboBox_TimeSeriesLocation);
            this.m_tabPage_FromFile.Controls.Add(this.m_label_UpdateFile);
            this.m_tabPage_FromFile.Controls.Add(this.m_button_Close2);
            this.m_tabPage_FromFile.Controls.Add(this.m_button_UpdateFromFile);
            this.m_tabPage_FromFile.Controls.Add(this.m_link_timeSeries);
            this.m_tabPage_FromFile.Controls.Add(this.m_label_downloadTStext);
            this.m_tabPage_FromFile.Controls.Add(this.m_label_TimeSeriesInUseValueFromFile);
            this.m_tabPage_FromFile.Controls.Add(this.m_label_TimeSeriesFormatValueFromFile);
            this.m_tabPage_FromFile.Controls.Add(this.m_label_TimeSeriesInUseFromFile);
            this.m_tabPage_FromFile.Controls.Add(this.m_pictureBox_FromFile);
            this.m_tabPage_FromFile.Name = "m_tabPage_FromFile";
            this.m_tabPage_FromFile.Size = new System.Drawing.Size(591, 198);
            this.m_tabPage_FromFile.Text = "Update From File";
            // 
            // m_label_UpdateFileStatusValue
            // 
            this.m_label_UpdateFileStatusValue.Location = new System.Drawing.Point(323, 121);
            this.m_label_UpdateFileStatusValue.Name = "m_label_UpdateFileStatusValue";
            this.m_label_UpdateFileStatusValue.Size = new System.Drawing.Size(44, 13);
            this.m_label_UpdateFileStatusValue.TabIndex = 20;
            this.m_label_UpdateFileStatusValue.Text = "4/2/2009";
            // 
            // m_label_UpdateFileStatus
            // 
            this.m_label_UpdateFileStatus.Location = new System.Drawing.Point(198, 121);
            this.m_label_UpdateFileStatus.Name = "m_label_UpdateFileStatus";
            this.m_label_UpdateFileStatus.Size = new System.Drawing.Size(92, 13);
            this.m_label_UpdateFileStatus.TabIndex = 18;
            this.m_label_UpdateFileStatus.Text = "Update File Status:";
            // 
            // m_comboBox_TimeSeriesLocation
            // 
            this.m_comboBox_TimeSeriesLocation.EditValue = "";
            this.m_comboBox_TimeSeriesLocation.Location = new System.Drawing.Point(323, 83);
            this.m_comboBox_TimeSeriesLocation.Name = "m_comboBox_TimeSeriesLocation";
            this.m_comboBox_TimeSeriesLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.m_comboBox_TimeSeriesLocation.Size = new System.Drawing.Size(216, 20);
            this.m_comboBox_TimeSeriesLocation.TabIndex = 17;
            this.m_comboBox_TimeSeriesLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnTimeSeriesLocationComboBoxClick);
            // 
            // m_label_UpdateFile
            // 
            this.m_label_UpdateFile.Location = new System.Drawing.Point(198, 87);
            this.m_label_UpdateFile.Name = "m_label_UpdateFile";
            this.m_label_UpdateFile.Size = new System.Drawing.Size(58, 13);
            this.m_label_UpdateFile.TabIndex = 16;
            this.m_label_UpdateFile.Text = "Update File:";
            // 
            // m_button_Close2
            // 
            this.m_button_Close2.Location = new System.Drawing.Point(490, 155);
            this.m_button_Close2.Name = "m_button_Close2";
            this.m_button_Close2.Size = new System.Drawing.Size(75, 23);
            this.m_button_Close2.TabIndex = 15;
            this.m_button_Close2.Text = "Close";
            this.m_button_Close2.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // m_button_UpdateFromFile
            // 
            this.m_button_UpdateFromFile.Location = new System.Drawing.Point(395, 155);
            this.m_button_UpdateFromFile.Name = "m_button_UpdateFromFile";
            this.m_button_UpdateFromFile.Size = new System.Drawing.Size(75, 23);
            this.m_button_UpdateFromFile.TabIndex = 14;
            this.m_button_UpdateFromFile.Text = "Update";
            this.m_button_UpdateFromFile.Click += new System.EventHandler(this.OnUpdateFromFileClick);
            // 
            // m_link_timeSeries
            // 
            this.m_link_timeSeries.AutoSize = true;
            this.m_link_timeSeries.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_link_timeSeries.Location = new System.Drawing.Point(220, 20);
            this.m_link_timeSeries.Name = "m_link_timeSeries";
            this.m_link_timeSeries.Size = new System.Drawing.Size(28, 13);
            this.m_link_timeSeries.TabIndex = 13;
            this.m_link_timeSeries.TabStop = true;
            this.m_link_timeSeries.Text = "here";
            this.m_link_timeSeries.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnTimeSeriesLinkClicked);
            // 
            // m_label_downloadTStext
            // 
            this.m_label_downloadTStext.Location = new System.Drawing.Point(198, 20);
            this.m_label_downloadTStext.Name = "m_label_downloadTStext";
            this.m_label_downloadTStext.Size = new System.Drawing.Size(213, 13);
            this.m_label_downloadTStext.TabIndex = 12;
            this.m_label_downloadTStext.Text = "Click          to download the latest time series";
            // 
            // m_label_TimeSeriesInUseValueFromFile
            // 
            this.m_label_TimeSeriesInUseValueFromFile.Location = new System.Drawing.Point(367, 52);
            this.m_label_TimeSeriesInUseValueFromFile.Name = "m_label_TimeSeriesInUseValueFromFile";
            this.m_label_TimeSeriesInUseValueFromFile.Size = new System.Drawing.Size(44, 13);
            this.m_label_TimeSeriesInUseValueFromFile.TabIndex = 11;
            this.m_label_TimeSeriesInUseValueFromFile.Text = "4/2/2009";
            // 
            // m_label_TimeSeriesFormatValueFromFile
            // 
            this.m_label_TimeSeriesFormatValueFromFile.Location = new System.Drawing.Point(323, 52);
            this.m_label_TimeSeriesFormatValueFromFile.Name = "m_label_TimeSeriesFormatValueFromFile";
            this.m_label_TimeSeriesFormatValueFromFile.Size = new System.Drawing.Size(22, 13);
            this.m_label_TimeSeriesFormatValueFromFile.TabIndex = 10;
            this.m_label_TimeSeriesFormatValueFromFile.Text = "1.11";
            // 
            // m_label_TimeSeriesInUseFromFile
            // 
            this.m_label_TimeSeriesInUseFromFile.Location = new System.Drawing.Point(198, 52);
            this.m_label_TimeSeriesInUseFromFile.Name = "m_label_TimeSeriesInUseFromFile";
            this.m_label_TimeSeriesInUseFromFile.Size = new System.Drawing.Size(90, 13);
            this.m_label_TimeSeriesInUseFromFile.TabIndex = 9;
            this.m_label_TimeSeriesInUseFromFile.Text = "Time Series in Use:";
            // 
            // m_pictureBox_FromFile
            // 
            this.m_pictureBox_FromFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pictureBox_FromFile.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBox_FromFile.Image")));
            this.m_pictureBox_FromFile.Location = new System.Drawing.Point(0, 0);
            this.m_pictureBox_FromFile.Name = "m_pictureBox_FromFile";
            this.m_pictureBox_FromFile.Size = new System.Drawing.Size(171, 198);
            this.m_pictureBox_FromFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_pictureBox_FromFile.TabIndex = 1;
            this.m_pictureBox_FromFile.TabStop = false;
            // 
            // m_OpenFileDialog
            // 
            this.m_OpenFileDialog.Filter = "ZIP files|*.zip|All files|*.*";
            this.m_OpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OnOpenFileDialogOkClick);
            // 
            // FormUpdateTimeSeries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 202);
            this.Controls.Add(this.m_panel_UpdateTimeSeries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdateTimeSeries";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Zenrifen Time Series";
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_UpdateTimeSeries)).EndInit();
            this.m_panel_UpdateTimeSeries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).EndInit();
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPage_FromInternet.ResumeLayout(false);
            this.m_tabPage_FromInternet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_FromInternet)).EndInit();
            this.m_tabPage_FromFile.ResumeLayout(false);
            this.m_tabPage_FromFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_TimeSeriesLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_FromFile)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
