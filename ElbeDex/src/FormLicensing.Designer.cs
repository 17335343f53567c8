namespace ElbeDex
{
    partial class FormLicensing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicensing));
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Message = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_MessageContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_pictureBox_CheckSuccess = new System.Windows.Forms.PictureBox();
            this.m_label_LicenseStatusMessage = new DevExpress.XtraEditors.LabelControl();
            this.m_panel_License = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_LicenseInfo = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_LicenseInfoContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_group_Key = new DevExpress.XtraEditors.GroupControl();
            this.m_button_Paste = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_Save = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_Change = new DevExpress.XtraEditors.SimpleButton();
            this.m_textEdit_Key2 = new DevExpress.XtraEditors.TextEdit();
            this.m_textEdit_Key1 = new DevExpress.XtraEditors.TextEdit();
            this.m_label_KeyDash4 = new DevExpress.XtraEditors.LabelControl();
            this.m_label_KeyDash1 = new DevExpress.XtraEditors.LabelControl();
            this.m_textEdit_Key5 = new DevExpress.XtraEditors.TextEdit();
            this.m_textEdit_Key3 = new DevExpress.XtraEditors.TextEdit();
            this.m_label_KeyDash3 = new DevExpress.XtraEditors.LabelControl();
            this.m_label_KeyDash2 = new DevExpress.XtraEditors.LabelControl();
            this.m_textEdit_Key4 = new DevExpress.XtraEditors.TextEdit();
            this.m_group_IDs = new DevExpress.XtraEditors.GroupControl();
            this.m_label_ComputerID = new DevExpress.XtraEditors.LabelControl();
            this.m_textEdit_NetworkID = new DevExpress.XtraEditors.TextEdit();
            this.m_label_NetworkID = new DevExpress.XtraEditors.LabelControl();
            this.m_textEdit_ComputerID = new DevExpress.XtraEditors.TextEdit();
            this.m_group_User = new DevExpress.XtraEditors.GroupControl();
            this.m_label_User = new DevExpress.XtraEditors.LabelControl();
            this.m_textEdit_User = new DevExpress.XtraEditors.TextEdit();
            this.m_panel_LicenseRequest = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_LicenseRequestContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_button_RequestKey = new DevExpress.XtraEditors.SimpleButton();
            this.m_textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.m_label_Email = new DevExpress.XtraEditors.LabelControl();
            this.m_panel_LicenseDetails = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Details = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_DetailsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_LicenseDetails = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_LicenseDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_Features = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_FeaturesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_grid_LicenseFeatures = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_LicenseFeatures = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_panel_Buttons = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ButtonsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_button_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_Proceed = new DevExpress.XtraEditors.SimpleButton();
            this.m_imageList_SuccessErrorIcons = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Message)).BeginInit();
            this.m_panel_Message.SuspendLayout();
            this.m_panel_MessageContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_CheckSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_License)).BeginInit();
            this.m_panel_License.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LicenseInfo)).BeginInit();
            this.m_panel_LicenseInfo.SuspendLayout();
            this.m_panel_LicenseInfoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Key)).BeginInit();
            this.m_group_Key.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_IDs)).BeginInit();
            this.m_group_IDs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_NetworkID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_ComputerID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_User)).BeginInit();
            this.m_group_User.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_User.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LicenseRequest)).BeginInit();
            this.m_panel_LicenseRequest.SuspendLayout();
            this.m_panel_LicenseRequestContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LicenseDetails)).BeginInit();
            this.m_panel_LicenseDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Details)).BeginInit();
            this.m_panel_Details.SuspendLayout();
            this.m_panel_DetailsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_LicenseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_LicenseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Features)).BeginInit();
            this.m_panel_Features.SuspendLayout();
            this.m_panel_FeaturesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_LicenseFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_LicenseFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Buttons)).BeginInit();
            this.m_panel_Buttons.SuspendLayout();
            this.m_panel_ButtonsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelResize = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.BorderCaption = false;
            this.m_panelManager.DefaultPanelSettings.BorderPanel = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
            this.m_panelManager.DefaultPanelSettings.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.m_panel_Main.Id = new System.Guid("2c50ce61-97d5-41a4-bc50-a420f7a9e189");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Message.Id = new System.Guid("85cdd8aa-776f-42bf-b08e-9eb13788b8ee");
            this.m_panel_Main.Panels.Add(this.m_panel_Message);
            this.m_panel_License.Id = new System.Guid("a3951ad1-54d7-4651-880b-ea5dbcf36774");
            this.m_panel_License.StaticGroup = true;
            this.m_panel_LicenseInfo.Id = new System.Guid("f080bfd3-a3ea-4f4f-94f4-24721b870965");
            this.m_panel_License.Panels.Add(this.m_panel_LicenseInfo);
            this.m_panel_LicenseRequest.Id = new System.Guid("ea31d084-c8f5-42f8-873a-0a6c6aa622fd");
            this.m_panel_License.Panels.Add(this.m_panel_LicenseRequest);
            this.m_panel_Main.Panels.Add(this.m_panel_License);
            this.m_panel_LicenseDetails.Id = new System.Guid("3c38ccdf-213b-4bfd-ad2b-e7c90b7c9698");
            this.m_panel_LicenseDetails.StaticGroup = true;
            this.m_panel_Details.Id = new System.Guid("a5b4bed1-f93d-4b52-a860-e5e6ac0776a8");
            this.m_panel_LicenseDetails.Panels.Add(this.m_panel_Details);
            this.m_panel_Features.Id = new System.Guid("6c216b24-b6d1-494f-b68e-7bec1c9955bc");
            this.m_panel_LicenseDetails.Panels.Add(this.m_panel_Features);
            this.m_panel_Buttons.Id = new System.Guid("9fb0d315-3f8a-4aef-908b-e5b4f9c33038");
            this.m_panel_LicenseDetails.Panels.Add(this.m_panel_Buttons);
            this.m_panel_Main.Panels.Add(this.m_panel_LicenseDetails);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("2c50ce61-97d5-41a4-bc50-a420f7a9e189"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(408, 516), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("85cdd8aa-776f-42bf-b08e-9eb13788b8ee"), new System.Guid("2c50ce61-97d5-41a4-bc50-a420f7a9e189"), 40, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("a3951ad1-54d7-4651-880b-ea5dbcf36774"), new System.Guid("2c50ce61-97d5-41a4-bc50-a420f7a9e189"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 180, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("f080bfd3-a3ea-4f4f-94f4-24721b870965"), new System.Guid("a3951ad1-54d7-4651-880b-ea5dbcf36774"), 115, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("ea31d084-c8f5-42f8-873a-0a6c6aa622fd"), new System.Guid("a3951ad1-54d7-4651-880b-ea5dbcf36774"), 35, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("3c38ccdf-213b-4bfd-ad2b-e7c90b7c9698"), new System.Guid("2c50ce61-97d5-41a4-bc50-a420f7a9e189"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 288, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("a5b4bed1-f93d-4b52-a860-e5e6ac0776a8"), new System.Guid("3c38ccdf-213b-4bfd-ad2b-e7c90b7c9698"), 100, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("6c216b24-b6d1-494f-b68e-7bec1c9955bc"), new System.Guid("3c38ccdf-213b-4bfd-ad2b-e7c90b7c9698"), 119, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("9fb0d315-3f8a-4aef-908b-e5b4f9c33038"), new System.Guid("3c38ccdf-213b-4bfd-ad2b-e7c90b7c9698"), 35, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("2c50ce61-97d5-41a4-bc50-a420f7a9e189"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("85cdd8aa-776f-42bf-b08e-9eb13788b8ee"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("a3951ad1-54d7-4651-880b-ea5dbcf36774"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("f080bfd3-a3ea-4f4f-94f4-24721b870965"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("ea31d084-c8f5-42f8-873a-0a6c6aa622fd"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("3c38ccdf-213b-4bfd-ad2b-e7c90b7c9698"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("a5b4bed1-f93d-4b52-a860-e5e6ac0776a8"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("6c216b24-b6d1-494f-b68e-7bec1c9955bc"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("9fb0d315-3f8a-4aef-908b-e5b4f9c33038"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(408, 516);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_Message
            // 
            this.m_panel_Message.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Message.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
            this.m_panel_Message.InnerContainer = this.m_panel_MessageContainer;
            this.m_panel_Message.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Message.Name = "m_panel_Message";
            this.m_panel_Message.Size = new System.Drawing.Size(408, 40);
            this.m_panel_Message.TabIndex = 4;
            // 
            // m_panel_MessageContainer
            // 
            this.m_panel_MessageContainer.Controls.Add(this.m_pictureBox_CheckSuccess);
            this.m_panel_MessageContainer.Controls.Add(this.m_label_LicenseStatusMessage);
            this.m_panel_MessageContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_MessageContainer.Name = "m_panel_MessageContainer";
            this.m_panel_MessageContainer.Size = new System.Drawing.Size(406, 38);
            this.m_panel_MessageContainer.TabIndex = 0;
            // 
            // m_pictureBox_CheckSuccess
            // 
            this.m_pictureBox_CheckSuccess.BackColor = System.Drawing.Color.Transparent;
            this.m_pictureBox_CheckSuccess.Location = new System.Drawing.Point(8, 12);
            this.m_pictureBox_CheckSuccess.Name = "m_pictureBox_CheckSuccess";
            this.m_pictureBox_CheckSuccess.Size = new System.Drawing.Size(16, 16);
            this.m_pictureBox_CheckSuccess.TabIndex = 7;
            this.m_pictureBox_CheckSuccess.TabStop = false;
            // 
            // m_label_LicenseStatusMessage
            // 
            this.m_label_LicenseStatusMessage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_label_LicenseStatusMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.m_label_LicenseStatusMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.m_label_LicenseStatusMessage.Location = new System.Drawing.Point(30, 3);
            this.m_label_LicenseStatusMessage.Name = "m_label_LicenseStatusMessage";
            this.m_label_LicenseStatusMessage.Size = new System.Drawing.Size(373, 33);
            this.m_label_LicenseStatusMessage.TabIndex = 0;
            this.m_label_LicenseStatusMessage.Text = "The license is invalid for this computer.";
            // 
            // m_panel_License
            // 
            this.m_panel_License.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_License.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_License.Location = new System.Drawing.Point(0, 44);
            this.m_panel_License.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_panel_License.Name = "m_panel_License";
            this.m_panel_License.Size = new System.Drawing.Size(408, 180);
            this.m_panel_License.TabIndex = 4;
            this.m_panel_License.Text = "License";
            // 
            // m_panel_LicenseInfo
            // 
            this.m_panel_LicenseInfo.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_LicenseInfo.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_LicenseInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_LicenseInfo.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_LicenseInfo.InnerContainer = this.m_panel_LicenseInfoContainer;
            this.m_panel_LicenseInfo.Location = new System.Drawing.Point(0, 0);
            this.m_panel_LicenseInfo.Name = "m_panel_LicenseInfo";
            this.m_panel_LicenseInfo.Size = new System.Drawing.Size(408, 141);
            this.m_panel_LicenseInfo.TabIndex = 4;
            this.m_panel_LicenseInfo.Text = "License";
            // 
            // m_panel_LicenseInfoContainer
            // 
            this.m_panel_LicenseInfoContainer.Controls.Add(this.m_group_Key);
            this.m_panel_LicenseInfoContainer.Controls.Add(this.m_group_IDs);
            this.m_panel_LicenseInfoContainer.Controls.Add(this.m_group_User);
            this.m_panel_LicenseInfoContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_LicenseInfoContainer.Name = "m_panel_LicenseInfoContainer";
            this.m_panel_LicenseInfoContainer.Size = new System.Drawing.Size(406, 117);
            this.m_panel_LicenseInfoContainer.TabIndex = 0;
            // 
            // m_group_Key
            // 
            this.m_group_Key.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_group_Key.Appearance.Options.UseBackColor = true;
            this.m_group_Key.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_group_Key.Controls.Add(this.m_button_Paste);
            this.m_group_Key.Controls.Add(this.m_button_Save);
            this.m_group_Key.Controls.Add(this.m_button_Change);
            this.m_group_Key.Controls.Add(this.m_textEdit_Key2);
            this.m_group_Key.Controls.Add(this.m_textEdit_Key1);
            this.m_group_Key.Controls.Add(this.m_label_KeyDash4);
            this.m_group_Key.Controls.Add(this.m_label_KeyDash1);
            this.m_group_Key.Controls.Add(this.m_textEdit_Key5);
            this.m_group_Key.Controls.Add(this.m_textEdit_Key3);
            this.m_group_Key.Controls.Add(this.m_label_KeyDash3);
            this.m_group_Key.Controls.Add(this.m_label_KeyDash2);
            this.m_group_Key.Controls.Add(this.m_textEdit_Key4);
            this.m_group_Key.Location = new System.Drawing.Point(9, 77);
            this.m_group_Key.Name = "m_group_Key";
            this.m_group_Key.Size = new System.Drawing.Size(388, 30);
            this.m_group_Key.TabIndex = 1;
            this.m_group_Key.Text = "groupControl2";
            // 
            // m_button_Paste
            // 
            this.m_button_Paste.Image = ((System.Drawing.Image)(resources.GetObject("m_button_Paste.Image")));
            this.m_button_Paste.Location = new System.Drawing.Point(284, 4);
            this.m_button_Paste.Name = "m_button_Paste";
            this.m_button_Paste.Size = new System.Drawing.Size(23, 23);
            this.m_button_Paste.TabIndex = 15;
            this.m_button_Paste.Text = "simpleButton1";
            this.m_button_Paste.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPasteButtonMouseClick);
            // 
            // m_button_Save
            // 
            this.m_button_Save.AllowFocus = false;
            this.m_button_Save.Location = new System.Drawing.Point(311, 4);
            this.m_button_Save.Name = "m_button_Save";
            this.m_button_Save.Size = new System.Drawing.Size(75, 23);
            this.m_button_Save.TabIndex = 14;
            this.m_button_Save.Text = "Save";
            this.m_button_Save.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSaveButtonMouseClick);
            // 
            // m_button_Change
            // 
            this.m_button_Change.Location = new System.Drawing.Point(311, 4);
            this.m_button_Change.Name = "m_button_Change";
            this.m_button_Change.Size = new System.Drawing.Size(75, 23);
            this.m_button_Change.TabIndex = 13;
            this.m_button_Change.Text = "Change";
            this.m_button_Change.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnChangeButtonMouseClick);
            // 
            // m_textEdit_Key2
            // 
            this.m_textEdit_Key2.EditValue = "";
            this.m_textEdit_Key2.Location = new System.Drawing.Point(41, 5);
            this.m_textEdit_Key2.Name = "m_textEdit_Key2";
            this.m_textEdit_Key2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_textEdit_Key2.Properties.Appearance.Options.UseFont = true;
            this.m_textEdit_Key2.Properties.MaxLength = 6;
            this.m_textEdit_Key2.Size = new System.Drawing.Size(52, 20);
            this.m_textEdit_Key2.TabIndex = 4;
            // 
            // m_textEdit_Key1
            // 
            this.m_textEdit_Key1.EditValue = "";
            this.m_textEdit_Key1.Location = new System.Drawing.Point(2, 5);
            this.m_textEdit_Key1.Name = "m_textEdit_Key1";
            this.m_textEdit_Key1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_textEdit_Key1.Properties.Appearance.Options.UseFont = true;
            this.m_textEdit_Key1.Properties.MaxLength = 2;
            this.m_textEdit_Key1.Size = new System.Drawing.Size(29, 20);
            this.m_textEdit_Key1.TabIndex = 3;
            this.m_textEdit_Key1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFirstKeyTextEditKeyDown);
            // 
            // m_label_KeyDash4
            // 
            this.m_label_KeyDash4.Location = new System.Drawing.Point(220, 8);
            this.m_label_KeyDash4.Name = "m_label_KeyDash4";
            this.m_label_KeyDash4.Size = new System.Drawing.Size(4, 13);
            this.m_label_KeyDash4.TabIndex = 12;
            this.m_label_KeyDash4.Text = "-";
            // 
            // m_label_KeyDash1
            // 
            this.m_label_KeyDash1.Location = new System.Drawing.Point(34, 8);
            this.m_label_KeyDash1.Name = "m_label_KeyDash1";
            this.m_label_KeyDash1.Size = new System.Drawing.Size(4, 13);
            this.m_label_KeyDash1.TabIndex = 6;
            this.m_label_KeyDash1.Text = "-";
            // 
            // m_textEdit_Key5
            // 
            this.m_textEdit_Key5.EditValue = "";
            this.m_textEdit_Key5.Location = new System.Drawing.Point(227, 5);
            this.m_textEdit_Key5.Name = "m_textEdit_Key5";
            this.m_textEdit_Key5.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_textEdit_Key5.Properties.Appearance.Options.UseFont = true;
            this.m_textEdit_Key5.Properties.MaxLength = 6;
            this.m_textEdit_Key5.Size = new System.Drawing.Size(52, 20);
            this.m_textEdit_Key5.TabIndex = 11;
            // 
            // m_textEdit_Key3
            // 
            this.m_textEdit_Key3.EditValue = "";
            this.m_textEdit_Key3.Location = new System.Drawing.Point(103, 5);
            this.m_textEdit_Key3.Name = "m_textEdit_Key3";
            this.m_textEdit_Key3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_textEdit_Key3.Properties.Appearance.Options.UseFont = true;
            this.m_textEdit_Key3.Properties.MaxLength = 6;
            this.m_textEdit_Key3.Size = new System.Drawing.Size(52, 20);
            this.m_textEdit_Key3.TabIndex = 7;
            // 
            // m_label_KeyDash3
            // 
            this.m_label_KeyDash3.Location = new System.Drawing.Point(158, 8);
            this.m_label_KeyDash3.Name = "m_label_KeyDash3";
            this.m_label_KeyDash3.Size = new System.Drawing.Size(4, 13);
            this.m_label_KeyDash3.TabIndex = 10;
            this.m_label_KeyDash3.Text = "-";
            // 
            // m_label_KeyDash2
            // 
            this.m_label_KeyDash2.Location = new System.Drawing.Point(96, 8);
            this.m_label_KeyDash2.Name = "m_label_KeyDash2";
            this.m_label_KeyDash2.Size = new System.Drawing.Size(4, 13);
            this.m_label_KeyDash2.TabIndex = 8;
            this.m_label_KeyDash2.Text = "-";
            // 
            // m_textEdit_Key4
            // 
            this.m_textEdit_Key4.EditValue = "";
            this.m_textEdit_Key4.Location = new System.Drawing.Point(165, 5);
            this.m_textEdit_Key4.Name = "m_textEdit_Key4";
            this.m_textEdit_Key4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_textEdit_Key4.Properties.Appearance.Options.UseFont = true;
            this.m_textEdit_Key4.Properties.MaxLength = 6;
            this.m_textEdit_Key4.Size = new System.Drawing.Size(52, 20);
            this.m_textEdit_Key4.TabIndex = 9;
            // 
            // m_group_IDs
            // 
            this.m_group_IDs.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_group_IDs.Appearance.Options.UseBackColor = true;
            this.m_group_IDs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_group_IDs.Controls.Add(this.m_label_ComputerID);
            this.m_group_IDs.Controls.Add(this.m_textEdit_NetworkID);
            this.m_group_IDs.Controls.Add(this.m_label_NetworkID);
            this.m_group_IDs.Controls.Add(this.m_textEdit_ComputerID);
            this.m_group_IDs.Location = new System.Drawing.Point(9, 42);
            this.m_group_IDs.Name = "m_group_IDs";
            this.m_group_IDs.Size = new System.Drawing.Size(344, 30);
            this.m_group_IDs.TabIndex = 1;
            this.m_group_IDs.Text = "groupControl3";
            // 
            // m_label_ComputerID
            // 
            this.m_label_ComputerID.Location = new System.Drawing.Point(3, 8);
            this.m_label_ComputerID.Name = "m_label_ComputerID";
            this.m_label_ComputerID.Size = new System.Drawing.Size(65, 13);
            this.m_label_ComputerID.TabIndex = 1;
            this.m_label_ComputerID.Text = "Computer ID:";
            // 
            // m_textEdit_NetworkID
            // 
            this.m_textEdit_NetworkID.Location = new System.Drawing.Point(248, 5);
            this.m_textEdit_NetworkID.Name = "m_textEdit_NetworkID";
            this.m_textEdit_NetworkID.Properties.ReadOnly = true;
            this.m_textEdit_NetworkID.Size = new System.Drawing.Size(80, 20);
            this.m_textEdit_NetworkID.TabIndex = 15;
            // 
            // m_label_NetworkID
            // 
            this.m_label_NetworkID.Location = new System.Drawing.Point(184, 8);
            this.m_label_NetworkID.Name = "m_label_NetworkID";
            this.m_label_NetworkID.Size = new System.Drawing.Size(58, 13);
            this.m_label_NetworkID.TabIndex = 2;
            this.m_label_NetworkID.Text = "Network ID:";
            // 
            // m_textEdit_ComputerID
            // 
            this.m_textEdit_ComputerID.Location = new System.Drawing.Point(74, 5);
            this.m_textEdit_ComputerID.Name = "m_textEdit_ComputerID";
            this.m_textEdit_ComputerID.Properties.ReadOnly = true;
            this.m_textEdit_ComputerID.Size = new System.Drawing.Size(80, 20);
            this.m_textEdit_ComputerID.TabIndex = 14;
            // 
            // m_group_User
            // 
            this.m_group_User.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_group_User.Appearance.Options.UseBackColor = true;
            this.m_group_User.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_group_User.Controls.Add(this.m_label_User);
            this.m_group_User.Controls.Add(this.m_textEdit_User);
            this.m_group_User.Location = new System.Drawing.Point(9, 8);
            this.m_group_User.Name = "m_group_User";
            this.m_group_User.Size = new System.Drawing.Size(262, 30);
            this.m_group_User.TabIndex = 0;
            this.m_group_User.Text = "groupControl1";
            // 
            // m_label_User
            // 
            this.m_label_User.Location = new System.Drawing.Point(3, 8);
            this.m_label_User.Name = "m_label_User";
            this.m_label_User.Size = new System.Drawing.Size(26, 13);
            this.m_label_User.TabIndex = 0;
            this.m_label_User.Text = "User:";
            // 
            // m_textEdit_User
            // 
            this.m_textEdit_User.Location = new System.Drawing.Point(42, 5);
            this.m_textEdit_User.Name = "m_textEdit_User";
            this.m_textEdit_User.Properties.ReadOnly = true;
            this.m_textEdit_User.Size = new System.Drawing.Size(183, 20);
            this.m_textEdit_User.TabIndex = 13;
            // 
            // m_panel_LicenseRequest
            // 
            this.m_panel_LicenseRequest.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_LicenseRequest.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_LicenseRequest.InnerContainer = this.m_panel_LicenseRequestContainer;
            this.m_panel_LicenseRequest.Location = new System.Drawing.Point(0, 145);
            this.m_panel_LicenseRequest.MaximumSize = new System.Drawing.Size(-1, 35);
            this.m_panel_LicenseRequest.MinimumSize = new System.Drawing.Size(-1, 35);
            this.m_panel_LicenseRequest.Name = "m_panel_LicenseRequest";
            this.m_panel_LicenseRequest.Size = new System.Drawing.Size(408, 35);
            this.m_panel_LicenseRequest.TabIndex = 4;
            // 
            // m_panel_LicenseRequestContainer
            // 
            this.m_panel_LicenseRequestContainer.Controls.Add(this.m_button_RequestKey);
            this.m_panel_LicenseRequestContainer.Controls.Add(this.m_textEdit_Email);
            this.m_panel_LicenseRequestContainer.Controls.Add(this.m_label_Email);
            this.m_panel_LicenseRequestContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_LicenseRequestContainer.Name = "m_panel_LicenseRequestContainer";
            this.m_panel_LicenseRequestContainer.Size = new System.Drawing.Size(406, 33);
            this.m_panel_LicenseRequestContainer.TabIndex = 0;
            // 
            // m_button_RequestKey
            // 
            this.m_button_RequestKey.AllowFocus = false;
            this.m_button_RequestKey.Location = new System.Drawing.Point(259, 6);
            this.m_button_RequestKey.Name = "m_button_RequestKey";
            this.m_button_RequestKey.Size = new System.Drawing.Size(140, 23);
            this.m_button_RequestKey.TabIndex = 17;
            this.m_button_RequestKey.Text = "Request a license key";
            this.m_button_RequestKey.Click += new System.EventHandler(this.OnRequestLicenseKeyClick);
            // 
            // m_textEdit_Email
            // 
            this.m_textEdit_Email.Location = new System.Drawing.Point(68, 8);
            this.m_textEdit_Email.Name = "m_textEdit_Email";
            this.m_textEdit_Email.Size = new System.Drawing.Size(183, 20);
            this.m_textEdit_Email.TabIndex = 16;
            // 
            // m_label_Email
            // 
            this.m_label_Email.Location = new System.Drawing.Point(9, 11);
            this.m_label_Email.Name = "m_label_Email";
            this.m_label_Email.Size = new System.Drawing.Size(53, 13);
            this.m_label_Email.TabIndex = 0;
            this.m_label_Email.Text = "Your Email:";
            // 
            // m_panel_LicenseDetails
            // 
            this.m_panel_LicenseDetails.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_LicenseDetails.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_LicenseDetails.Location = new System.Drawing.Point(0, 228);
            this.m_panel_LicenseDetails.Name = "m_panel_LicenseDetails";
            this.m_panel_LicenseDetails.Size = new System.Drawing.Size(408, 288);
            this.m_panel_LicenseDetails.TabIndex = 4;
            // 
            // m_panel_Details
            // 
            this.m_panel_Details.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Details.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Details.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Details.InnerContainer = this.m_panel_DetailsContainer;
            this.m_panel_Details.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Details.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.m_panel_Details.Name = "m_panel_Details";
            this.m_panel_Details.Size = new System.Drawing.Size(408, 110);
            this.m_panel_Details.TabIndex = 4;
            this.m_panel_Details.Text = "License Details";
            // 
            // m_panel_DetailsContainer
            // 
            this.m_panel_DetailsContainer.Controls.Add(this.m_grid_LicenseDetails);
            this.m_panel_DetailsContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_DetailsContainer.Name = "m_panel_DetailsContainer";
            this.m_panel_DetailsContainer.Size = new System.Drawing.Size(406, 86);
            this.m_panel_DetailsContainer.TabIndex = 0;
            // 
            // m_grid_LicenseDetails
            // 
            this.m_grid_LicenseDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_LicenseDetails.Location = new System.Drawing.Point(0, 0);
            this.m_grid_LicenseDetails.MainView = this.m_gridView_LicenseDetails;
            this.m_grid_LicenseDetails.Name = "m_grid_LicenseDetails";
            this.m_grid_LicenseDetails.Size = new System.Drawing.Size(406, 86);
            this.m_grid_LicenseDetails.TabIndex = 0;
            this.m_grid_LicenseDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_LicenseDetails});
            // 
            // m_gridView_LicenseDetails
            // 
            this.m_gridView_LicenseDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_LicenseDetails.GridControl = this.m_grid_LicenseDetails;
            this.m_gridView_LicenseDetails.Name = "m_gridView_LicenseDetails";
            this.m_gridView_LicenseDetails.OptionsBehavior.Editable = false;
            this.m_gridView_LicenseDetails.OptionsCustomization.AllowFilter = false;
            this.m_gridView_LicenseDetails.OptionsCustomization.AllowSort = false;
            this.m_gridView_LicenseDetails.OptionsFind.AllowFindPanel = false;
            this.m_gridView_LicenseDetails.OptionsView.ShowColumnHeaders = false;
            this.m_gridView_LicenseDetails.OptionsView.ShowGroupPanel = false;
            // 
            // m_panel_Features
            // 
            this.m_panel_Features.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Features.BorderPanel = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Features.InnerContainer = this.m_panel_FeaturesContainer;
            this.m_panel_Features.Location = new System.Drawing.Point(0, 114);
            this.m_panel_Features.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_panel_Features.Name = "m_panel_Features";
            this.m_panel_Features.Size = new System.Drawing.Size(408, 135);
            this.m_panel_Features.TabIndex = 4;
            // 
            // m_panel_FeaturesContainer
            // 
            this.m_panel_FeaturesContainer.Controls.Add(this.m_grid_LicenseFeatures);
            this.m_panel_FeaturesContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_FeaturesContainer.Name = "m_panel_FeaturesContainer";
            this.m_panel_FeaturesContainer.Size = new System.Drawing.Size(406, 133);
            this.m_panel_FeaturesContainer.TabIndex = 0;
            // 
            // m_grid_LicenseFeatures
            // 
            this.m_grid_LicenseFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_LicenseFeatures.Location = new System.Drawing.Point(0, 0);
            this.m_grid_LicenseFeatures.MainView = this.m_gridView_LicenseFeatures;
            this.m_grid_LicenseFeatures.Name = "m_grid_LicenseFeatures";
            this.m_grid_LicenseFeatures.Size = new System.Drawing.Size(406, 133);
            this.m_grid_LicenseFeatures.TabIndex = 1;
            this.m_grid_LicenseFeatures.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_LicenseFeatures});
            // 
            // m_gridView_LicenseFeatures
            // 
            this.m_gridView_LicenseFeatures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_LicenseFeatures.GridControl = this.m_grid_LicenseFeatures;
            this.m_gridView_LicenseFeatures.Name = "m_gridView_LicenseFeatures";
            this.m_gridView_LicenseFeatures.OptionsBehavior.Editable = false;
            this.m_gridView_LicenseFeatures.OptionsView.ShowGroupPanel = false;
            // 
            // m_panel_Buttons
            // 
            this.m_panel_Buttons.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_Buttons.InnerContainer = this.m_panel_ButtonsContainer;
            this.m_panel_Buttons.Location = new System.Drawing.Point(0, 253);
            this.m_panel_Buttons.MaximumSize = new System.Drawing.Size(-1, 35);
            this.m_panel_Buttons.MinimumSize = new System.Drawing.Size(-1, 35);
            this.m_panel_Buttons.Name = "m_panel_Buttons";
            this.m_panel_Buttons.Size = new System.Drawing.Size(408, 35);
            this.m_panel_Buttons.TabIndex = 4;
            // 
            // m_panel_ButtonsContainer
            // 
            this.m_panel_ButtonsContainer.Controls.Add(this.m_button_Exit);
            this.m_panel_ButtonsContainer.Controls.Add(this.m_button_Proceed);
            this.m_panel_ButtonsContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_ButtonsContainer.Name = "m_panel_ButtonsContainer";
            this.m_panel_ButtonsContainer.Size = new System.Drawing.Size(408, 35);
            this.m_panel_ButtonsContainer.TabIndex = 0;
            // 
            // m_button_Exit
            // 
            this.m_button_Exit.AllowFocus = false;
            this.m_button_Exit.Location = new System.Drawing.Point(320, 6);
            this.m_button_Exit.Name = "m_button_Exit";
            this.m_button_Exit.Size = new System.Drawing.Size(75, 23);
            this.m_button_Exit.TabIndex = 1;
            this.m_button_Exit.Text = "Exit";
            this.m_button_Exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnExitButtonMouseClick);
            // 
            // m_button_Proceed
            // 
            this.m_button_Proceed.AllowFocus = false;
            this.m_button_Proceed.Location = new System.Drawing.Point(236, 6);
            this.m_button_Proceed.Name = "m_button_Proceed";
            this.m_button_Proceed.Size = new System.Drawing.Size(75, 23);
            this.m_button_Proceed.TabIndex = 0;
            this.m_button_Proceed.Text = "Proceed";
            this.m_button_Proceed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnProceedButtonMouseClick);
            // 
            // m_imageList_SuccessErrorIcons
            // 
            this.m_imageList_SuccessErrorIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList_SuccessErrorIcons.ImageStream")));
            this.m_imageList_SuccessErrorIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList_SuccessErrorIcons.Images.SetKeyName(0, "ProgressSuccess.ico");
            this.m_imageList_SuccessErrorIcons.Images.SetKeyName(1, "ProgressError.ico");
            // 
            // FormLicensing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 522);
            this.Controls.Add(this.m_panel_Main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicensing";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licensing";
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Message)).EndInit();
            this.m_panel_Message.ResumeLayout(false);
            this.m_panel_MessageContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox_CheckSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_License)).EndInit();
            this.m_panel_License.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LicenseInfo)).EndInit();
            this.m_panel_LicenseInfo.ResumeLayout(false);
            this.m_panel_LicenseInfoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Key)).EndInit();
            this.m_group_Key.ResumeLayout(false);
            this.m_group_Key.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Key4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_IDs)).EndInit();
            this.m_group_IDs.ResumeLayout(false);
            this.m_group_IDs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_NetworkID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_ComputerID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_User)).EndInit();
            this.m_group_User.ResumeLayout(false);
            this.m_group_User.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_User.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LicenseRequest)).EndInit();
            this.m_panel_LicenseRequest.ResumeLayout(false);
            this.m_panel_LicenseRequestContainer.ResumeLayout(false);
            this.m_panel_LicenseRequestContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_LicenseDetails)).EndInit();
            this.m_panel_LicenseDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Details)).EndInit();
            this.m_panel_Details.ResumeLayout(false);
            this.m_panel_DetailsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_LicenseDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_LicenseDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Features)).EndInit();
            this.m_panel_Features.ResumeLayout(false);
            this.m_panel_FeaturesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_LicenseFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_LicenseFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Buttons)).EndInit();
            this.m_panel_Buttons.ResumeLayout(false);
            this.m_panel_ButtonsContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Message;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_MessageContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_License;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_LicenseDetails;
        private Janus.Windows.UI.Dock.UIPanel m_panel_LicenseInfo;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_LicenseInfoContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_LicenseRequest;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_LicenseRequestContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Details;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_DetailsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Features;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_FeaturesContainer;
        private DevExpress.XtraEditors.LabelControl m_label_LicenseStatusMessage;
        private System.Windows.Forms.PictureBox m_pictureBox_CheckSuccess;
        private System.Windows.Forms.ImageList m_imageList_SuccessErrorIcons;
        private DevExpress.XtraEditors.LabelControl m_label_User;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Buttons;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ButtonsContainer;
        private DevExpress.XtraEditors.LabelControl m_label_KeyDash4;
        private DevExpress.XtraEditors.TextEdit m_textEdit_Key5;
        private DevExpress.XtraEditors.LabelControl m_label_KeyDash3;
        private DevExpress.XtraEditors.TextEdit m_textEdit_Key4;
        private DevExpress.XtraEditors.LabelControl m_label_KeyDash2;
        private DevExpress.XtraEditors.TextEdit m_textEdit_Key3;
        private DevExpress.XtraEditors.LabelControl m_label_KeyDash1;
        private DevExpress.XtraEditors.TextEdit m_textEdit_Key2;
        private DevExpress.XtraEditors.TextEdit m_textEdit_Key1;
        private DevExpress.XtraEditors.LabelControl m_label_NetworkID;
        private DevExpress.XtraEditors.LabelControl m_label_ComputerID;
        private DevExpress.XtraEditors.TextEdit m_textEdit_User;
        private DevExpress.XtraEditors.TextEdit m_textEdit_ComputerID;
        private DevExpress.XtraEditors.TextEdit m_textEdit_NetworkID;
        private DevExpress.XtraEditors.SimpleButton m_button_RequestKey;
        private DevExpress.XtraEditors.TextEdit m_textEdit_Email;
        private DevExpress.XtraEditors.LabelControl m_label_Email;
        private DevExpress.XtraEditors.GroupControl m_group_User;
        private DevExpress.XtraEditors.GroupControl m_group_Key;
        private DevExpress.XtraEditors.GroupControl m_group_IDs;
        private DevExpress.XtraEditors.SimpleButton m_button_Save;
        private DevExpress.XtraEditors.SimpleButton m_button_Change;
        private DevExpress.XtraEditors.SimpleButton m_button_Proceed;
        private DevExpress.XtraEditors.SimpleButton m_button_Paste;
        private DevExpress.XtraGrid.GridControl m_grid_LicenseDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_LicenseDetails;
        private DevExpress.XtraGrid.GridControl m_grid_LicenseFeatures;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_LicenseFeatures;
        private DevExpress.XtraEditors.SimpleButton m_button_Exit;
    }
}
