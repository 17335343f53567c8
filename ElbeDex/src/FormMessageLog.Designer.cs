namespace ElbeDex {
    using System;
    
    
    /// <summary>
    ///    Designer support class for the MessageLog form.
    /// </summary>
    partial class FormMessageLog {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl m_panel_Spacer;
        private DevExpress.XtraEditors.LabelControl m_LblMessageCount;
        private DevExpress.XtraEditors.SpinEdit m_SpnMessageCount;
        private DevExpress.XtraGrid.GridControl m_grid_Messages;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Messages;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeStamp2;
        private DevExpress.XtraGrid.Columns.GridColumn colSubject2;
        private DevExpress.XtraGrid.Columns.GridColumn colAction2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colID2;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection;
        private DevExpress.XtraEditors.CheckButton m_check_ShowSplitGrid;
        private System.Windows.Forms.RichTextBox m_rtf_CallStack;
        private DevExpress.XtraGrid.GridControl m_grid_MessageDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_MessageDetail;
        private System.Windows.Forms.Label m_lbl_total_msg_count;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelManager m_panel_Manager;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ParametersContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_MessageList;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_MessageListContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Details;
        private Janus.Windows.UI.Dock.UIPanel m_panel_MessageDetail;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_MessageDetailContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_StackDetail;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_StackDetailContainer;
        private Janus.Windows.EditControls.UIButton m_button_Refresh;
        private Janus.Windows.EditControls.UIButton m_button_Clear;
        private DevExpress.XtraEditors.PanelControl m_panel_Spacer2;
        private Janus.Windows.UI.Dock.UIPanel m_panel_SplitMessages;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_SplitMessagesContainer;
        private DevExpress.XtraGrid.GridControl m_grid_IncomingMessages;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_IncomingMessages;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.GridControl m_grid_OutgoingMessages;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_OutgoingMessages;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private Janus.Windows.UI.Dock.UIPanelGroup m_PanelGroup_Messages;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private DevExpress.XtraEditors.GroupControl m_group_Outgoing;
        private DevExpress.XtraEditors.GroupControl m_group_Incoming;
        private DevExpress.XtraGrid.Columns.GridColumn colDelta;
        private System.Windows.Forms.ContextMenuStrip mnuPopup;
        private System.Windows.Forms.ToolStripMenuItem CopySelectedRows;
        private System.Windows.Forms.ToolStripMenuItem CopyTable;
        private DevExpress.XtraGrid.Columns.GridColumn colRequiredCalculation;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessageLog));
            this.m_panel_Spacer = new DevExpress.XtraEditors.PanelControl();
            this.m_lbl_total_msg_count = new System.Windows.Forms.Label();
            this.m_check_ShowSplitGrid = new DevExpress.XtraEditors.CheckButton();
            this.m_LblMessageCount = new DevExpress.XtraEditors.LabelControl();
            this.m_SpnMessageCount = new DevExpress.XtraEditors.SpinEdit();
            this.m_rtf_CallStack = new System.Windows.Forms.RichTextBox();
            this.m_grid_MessageDetail = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_MessageDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_grid_Messages = new DevExpress.XtraGrid.GridControl();
            this.mnuPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopySelectedRows = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyTable = new System.Windows.Forms.ToolStripMenuItem();
            this.m_gridView_Messages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTimeStamp2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubject2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDelta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequiredCalculation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_panel_Manager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Spacer2 = new DevExpress.XtraEditors.PanelControl();
            this.m_button_Refresh = new Janus.Windows.EditControls.UIButton();
            this.m_button_Clear = new Janus.Windows.EditControls.UIButton();
            this.m_PanelGroup_Messages = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_MessageList = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_MessageListContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_SplitMessages = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_SplitMessagesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_group_Outgoing = new DevExpress.XtraEditors.GroupControl();
            this.m_grid_OutgoingMessages = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_OutgoingMessages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_group_Incoming = new DevExpress.XtraEditors.GroupControl();
            this.m_grid_IncomingMessages = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_IncomingMessages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_panel_Details = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_MessageDetail = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_MessageDetailContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_StackDetail = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_StackDetailContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Spacer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SpnMessageCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_MessageDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_MessageDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Messages)).BeginInit();
            this.mnuPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Messages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Manager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).BeginInit();
            this.m_panel_Parameters.SuspendLayout();
            this.m_panel_ParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Spacer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelGroup_Messages)).BeginInit();
            this.m_PanelGroup_Messages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_MessageList)).BeginInit();
            this.m_panel_MessageList.SuspendLayout();
            this.m_panel_MessageListContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SplitMessages)).BeginInit();
            this.m_panel_SplitMessages.SuspendLayout();
            this.m_panel_SplitMessagesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Outgoing)).BeginInit();
            this.m_group_Outgoing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_OutgoingMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_OutgoingMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Incoming)).BeginInit();
            this.m_group_Incoming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_IncomingMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_IncomingMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Details)).BeginInit();
            this.m_panel_Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_MessageDetail)).BeginInit();
            this.m_panel_MessageDetail.SuspendLayout();
            this.m_panel_MessageDetailContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_StackDetail)).BeginInit();
            this.m_panel_StackDetail.SuspendLayout();
            this.m_panel_StackDetailContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panel_Spacer
            // 
            this.m_panel_Spacer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_Spacer.Appearance.Options.UseBackColor = true;
            this.m_panel_Spacer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_Spacer.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_Spacer.Location = new System.Drawing.Point(688, 1);
            this.m_panel_Spacer.Name = "m_panel_Spacer";
            this.m_panel_Spacer.Padding = new System.Windows.Forms.Padding(3);
            this.m_panel_Spacer.Size = new System.Drawing.Size(10, 23);
            this.m_panel_Spacer.TabIndex = 4;
            // 
            // m_lbl_total_msg_count
            // 
            this.m_lbl_total_msg_count.AutoSize = true;
            this.m_lbl_total_msg_count.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_total_msg_count.Location = new System.Drawing.Point(186, 6);
            this.m_lbl_total_msg_count.Name = "m_lbl_total_msg_count";
            this.m_lbl_total_msg_count.Size = new System.Drawing.Size(94, 13);
            this.m_lbl_total_msg_count.TabIndex = 5;
            this.m_lbl_total_msg_count.Text = "Total Messages: 0";
            // 
            // m_check_ShowSplitGrid
            // 
            this.m_check_ShowSplitGrid.AllowFocus = false;
            this.m_check_ShowSplitGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_check_ShowSplitGrid.Location = new System.Drawing.Point(447, 1);
            this.m_check_ShowSplitGrid.Name = "m_check_ShowSplitGrid";
            this.m_check_ShowSplitGrid.Size = new System.Drawing.Size(156, 23);
            this.m_check_ShowSplitGrid.TabIndex = 2;
            this.m_check_ShowSplitGrid.Text = "Show Split Message Grid";
            this.m_check_ShowSplitGrid.CheckedChanged += new System.EventHandler(this.OnShowSplitGridCheckedChanged);
            // 
            // m_LblMessageCount
            // 
            this.m_LblMessageCount.Location = new System.Drawing.Point(7, 6);
            this.m_LblMessageCount.Name = "m_LblMessageCount";
            this.m_LblMessageCount.Size = new System.Drawing.Size(93, 13);
            this.m_LblMessageCount.TabIndex = 1;
            this.m_LblMessageCount.Text = "Messages to Show:";
            // 
            // m_SpnMessageCount
            // 
            this.m_SpnMessageCount.EditValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_SpnMessageCount.Location = new System.Drawing.Point(104, 2);
            this.m_SpnMessageCount.Name = "m_SpnMessageCount";
            this.m_SpnMessageCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_SpnMessageCount.Properties.IsFloatValue = false;
            this.m_SpnMessageCount.Properties.Mask.EditMask = "N00";
            this.m_SpnMessageCount.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_SpnMessageCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_SpnMessageCount.Size = new System.Drawing.Size(60, 20);
            this.m_SpnMessageCount.TabIndex = 0;
            this.m_SpnMessageCount.EditValueChanged += new System.EventHandler(this.m_SpnMessageCount_EditValueChanged);
            // 
            // m_rtf_CallStack
            // 
            this.m_rtf_CallStack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_rtf_CallStack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_rtf_CallStack.Location = new System.Drawing.Point(0, 0);
            this.m_rtf_CallStack.Name = "m_rtf_CallStack";
            this.m_rtf_CallStack.ReadOnly = true;
            this.m_rtf_CallStack.Size = new System.Drawing.Size(384, 208);
            this.m_rtf_CallStack.TabIndex = 5;
            this.m_rtf_CallStack.Text = "";
            // 
            // m_grid_MessageDetail
            // 
            this.m_grid_MessageDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_MessageDetail.Location = new System.Drawing.Point(0, 0);
            this.m_grid_MessageDetail.MainView = this.m_gridView_MessageDetail;
            this.m_grid_MessageDetail.Name = "m_grid_MessageDetail";
            this.m_grid_MessageDetail.Size = new System.Drawing.Size(384, 208);
            this.m_grid_MessageDetail.TabIndex = 3;
            this.m_grid_MessageDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_MessageDetail});
            // 
            // m_gridView_MessageDetail
            // 
            this.m_gridView_MessageDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_MessageDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.m_gridView_MessageDetail.GridControl = this.m_grid_MessageDetail;
            this.m_gridView_MessageDetail.Name = "m_gridView_MessageDetail";
            this.m_gridView_MessageDetail.OptionsCustomization.AllowColumnMoving = false;
            this.m_gridView_MessageDetail.OptionsCustomization.AllowSort = false;
            this.m_gridView_MessageDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_gridView_MessageDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.m_gridView_MessageDetail.OptionsView.ShowIndicator = false;
            // 
            // m_grid_Messages
            // 
            this.m_grid_Messages.ContextMenuStrip = this.mnuPopup;
            this.m_grid_Messages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_Messages.Location = new System.Drawing.Point(0, 0);
            this.m_grid_Messages.MainView = this.m_gridView_Messages;
            this.m_grid_Messages.Name = "m_grid_Messages";
            this.m_grid_Messages.Size = new System.Drawing.Size(774, 324);
            this.m_grid_Messages.TabIndex = 1;
            this.m_grid_Messages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_Messages});
            this.m_grid_Messages.Click += new System.EventHandler(this.OnMessageListClick);
            // 
            // mnuPopup
            // 
            this.mnuPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopySelectedRows,
            this.CopyTable});
            this.mnuPopup.Name = "mnuPopup";
            this.mnuPopup.Size = new System.Drawing.Size(184, 48);
            this.mnuPopup.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuPopup_ItemClicked);
            this.mnuPopup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mnuPopup_MouseClick);
            // 
            // CopySelectedRows
            // 
            this.CopySelectedRows.Name = "CopySelectedRows";
            this.CopySelectedRows.Size = new System.Drawing.Size(183, 22);
            this.CopySelectedRows.Text = "Copy Selected Rows";
            // 
            // CopyTable
            // 
            this.CopyTable.Name = "CopyTable";
            this.CopyTable.Size = new System.Drawing.Size(183, 22);
            this.CopyTable.Text = "Copy Table";
            // 
            // m_gridView_Messages
            // 
            this.m_gridView_Messages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_Messages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTimeStamp2,
            this.colSubject2,
            this.colAction2,
            this.colCode2,
            this.colID2,
            this.colDelta,
            this.colRequiredCalculation,
            this.colDirection});
            this.m_gridView_Messages.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.m_gridView_Messages.GridControl = this.m_grid_Messages;
            this.m_gridView_Messages.Name = "m_gridView_Messages";
            this.m_gridView_Messages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_gridView_Messages.OptionsView.ShowFooter = true;
            this.m_gridView_Messages.OptionsView.ShowGroupPanel = false;
            this.m_gridView_Messages.OptionsView.ShowIndicator = false;
            this.m_gridView_Messages.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTimeStamp2, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.m_gridView_Messages.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
            // 
            // colTimeStamp2
            // 
            this.colTimeStamp2.DisplayFormat.FormatString = "HH:mm:ss.ff";
            this.colTimeStamp2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTimeStamp2.FieldName = "TimeStamp";
            this.colTimeStamp2.Name = "colTimeStamp2";
            this.colTimeStamp2.OptionsColumn.AllowEdit = false;
            this.colTimeStamp2.Visible = true;
            this.colTimeStamp2.VisibleIndex = 0;
            this.colTimeStamp2.Width = 94;
            // 
            // colSubject2
            // 
            this.colSubject2.FieldName = "Subject";
            this.colSubject2.Name = "colSubject2";
            this.colSubject2.OptionsColumn.AllowEdit = false;
            this.colSubject2.Visible = true;
            this.colSubject2.VisibleIndex = 1;
            this.colSubject2.Width = 104;
            // 
            // colAction2
            // 
            this.colAction2.FieldName = "Action";
            this.colAction2.Name = "colAction2";
            this.colAction2.OptionsColumn.AllowEdit = false;
            this.colAction2.Visible = true;
            this.colAction2.VisibleIndex = 2;
            this.colAction2.Width = 104;
            // 
            // colCode2
            // 
            this.colCode2.FieldName = "Code";
            this.colCode2.Name = "colCode2";
            this.colCode2.OptionsColumn.AllowEdit = false;
            this.colCode2.Visible = true;
            this.colCode2.VisibleIndex = 3;
            this.colCode2.Width = 104;
            // 
            // colID2
            // 
            this.colID2.AppearanceCell.Options.UseTextOptions = true;
            this.colID2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colID2.FieldName = "ID";
            this.colID2.Name = "colID2";
            this.colID2.OptionsColumn.AllowEdit = false;
            this.colID2.Visible = true;
            this.colID2.VisibleIndex = 4;
            this.colID2.Width = 104;
            // 
            // colDelta
            // 
            this.colDelta.Caption = "Time Delta (ms)";
            this.colDelta.FieldName = "Delta";
            this.colDelta.Name = "colDelta";
            this.colDelta.OptionsColumn.AllowEdit = false;
            this.colDelta.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colDelta.Visible = true;
            this.colDelta.VisibleIndex = 5;
            this.colDelta.Width = 94;
            // 
            // colRequiredCalculation
            // 
            this.colRequiredCalculation.AppearanceCell.Options.UseTextOptions = true;
            this.colRequiredCalculation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRequiredCalculation.AppearanceHeader.Options.UseTextOptions = true;
            this.colRequiredCalculation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRequiredCalculation.Caption = "Calc?";
            this.colRequiredCalculation.FieldName = "RequiredCalculation";
            this.colRequiredCalculation.MaxWidth = 40;
            this.colRequiredCalculation.MinWidth = 40;
            this.colRequiredCalculation.Name = "colRequiredCalculation";
            this.colRequiredCalculation.OptionsColumn.AllowEdit = false;
            this.colRequiredCalculation.OptionsColumn.AllowSize = false;
            this.colRequiredCalculation.OptionsColumn.FixedWidth = true;
            this.colRequiredCalculation.Visible = true;
            this.colRequiredCalculation.VisibleIndex = 6;
            this.colRequiredCalculation.Width = 40;
            // 
            // colDirection
            // 
            this.colDirection.FieldName = "Direction";
            this.colDirection.Name = "colDirection";
            this.colDirection.OptionsColumn.AllowEdit = false;
            this.colDirection.Visible = true;
            this.colDirection.VisibleIndex = 7;
            this.colDirection.Width = 114;
            // 
            // m_panel_Manager
            // 
            this.m_panel_Manager.AllowPanelDrag = false;
            this.m_panel_Manager.AllowPanelDrop = false;
            this.m_panel_Manager.ContainerControl = this;
            this.m_panel_Manager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Always;
            this.m_panel_Manager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panel_Manager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.Disable;
            this.m_panel_Manager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.TabCaption;
            this.m_panel_Manager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panel_Manager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_panel_Main.Id = new System.Guid("6ceed9d5-9768-4745-8e28-6beba6f2811c");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Parameters.Id = new System.Guid("526c51b2-5a0c-4ab5-bfde-0c2439c4a4ba");
            this.m_panel_Main.Panels.Add(this.m_panel_Parameters);
            this.m_PanelGroup_Messages.Id = new System.Guid("dc5d30f6-a499-47db-b995-e4e4fb51008a");
            this.m_PanelGroup_Messages.StaticGroup = true;
            this.m_panel_MessageList.Id = new System.Guid("1a041f8a-f477-49ab-908f-782299e0d458");
            this.m_PanelGroup_Messages.Panels.Add(this.m_panel_MessageList);
            this.m_panel_SplitMessages.Id = new System.Guid("9630c889-8ac7-4fba-9d00-a7fd95961658");
            this.m_PanelGroup_Messages.Panels.Add(this.m_panel_SplitMessages);
            this.m_panel_Main.Panels.Add(this.m_PanelGroup_Messages);
            this.m_panel_Details.Id = new System.Guid("55a87dd3-e708-4f22-9893-630fc034aa43");
            this.m_panel_Details.StaticGroup = true;
            this.m_panel_MessageDetail.Id = new System.Guid("b89baea4-b127-4b7e-9bea-e18cc833d7e5");
            this.m_panel_Details.Panels.Add(this.m_panel_MessageDetail);
            this.m_panel_StackDetail.Id = new System.Guid("bb29b954-f22c-43bb-9f21-93f66ab4144d");
            this.m_panel_Details.Panels.Add(this.m_panel_StackDetail);
            this.m_panel_Main.Panels.Add(this.m_panel_Details);
            this.m_panel_Manager.Panels.Add(this.m_panel_Main);
            this.m_panel_Manager.BeginPanelInfo();
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("6ceed9d5-9768-4745-8e28-6beba6f2811c"), Janus.Windows.UI.Dock.PanelGroupStyle.Default, Janus.Windows.UI.Dock.PanelDockStyle.Top, true, new System.Drawing.Size(776, 613), true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("526c51b2-5a0c-4ab5-bfde-0c2439c4a4ba"), new System.Guid("6ceed9d5-9768-4745-8e28-6beba6f2811c"), 25, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("dc5d30f6-a499-47db-b995-e4e4fb51008a"), new System.Guid("6ceed9d5-9768-4745-8e28-6beba6f2811c"), Janus.Windows.UI.Dock.PanelGroupStyle.SplitGroup, false, 348, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("1a041f8a-f477-49ab-908f-782299e0d458"), new System.Guid("dc5d30f6-a499-47db-b995-e4e4fb51008a"), 174, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("9630c889-8ac7-4fba-9d00-a7fd95961658"), new System.Guid("dc5d30f6-a499-47db-b995-e4e4fb51008a"), 174, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("55a87dd3-e708-4f22-9893-630fc034aa43"), new System.Guid("6ceed9d5-9768-4745-8e28-6beba6f2811c"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalGroup, true, 232, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("b89baea4-b127-4b7e-9bea-e18cc833d7e5"), new System.Guid("55a87dd3-e708-4f22-9893-630fc034aa43"), 196, true);
            this.m_panel_Manager.AddDockPanelInfo(new System.Guid("bb29b954-f22c-43bb-9f21-93f66ab4144d"), new System.Guid("55a87dd3-e708-4f22-9893-630fc034aa43"), 196, true);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("6ceed9d5-9768-4745-8e28-6beba6f2811c"), Janus.Windows.UI.Dock.PanelGroupStyle.Default, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("526c51b2-5a0c-4ab5-bfde-0c2439c4a4ba"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("1a041f8a-f477-49ab-908f-782299e0d458"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("9630c889-8ac7-4fba-9d00-a7fd95961658"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("55a87dd3-e708-4f22-9893-630fc034aa43"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalGroup, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("b89baea4-b127-4b7e-9bea-e18cc833d7e5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.AddFloatingPanelInfo(new System.Guid("bb29b954-f22c-43bb-9f21-93f66ab4144d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panel_Manager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(776, 613);
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_Parameters
            // 
            this.m_panel_Parameters.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Parameters.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Parameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Parameters.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Fill;
            this.m_panel_Parameters.InnerContainer = this.m_panel_ParametersContainer;
            this.m_panel_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Parameters.MaximumSize = new System.Drawing.Size(800, 25);
            this.m_panel_Parameters.MinimumSize = new System.Drawing.Size(800, 25);
            this.m_panel_Parameters.Name = "m_panel_Parameters";
            this.m_panel_Parameters.Size = new System.Drawing.Size(776, 25);
            this.m_panel_Parameters.TabIndex = 4;
            this.m_panel_Parameters.Text = "Parameters";
            // 
            // m_panel_ParametersContainer
            // 
            this.m_panel_ParametersContainer.Controls.Add(this.m_check_ShowSplitGrid);
            this.m_panel_ParametersContainer.Controls.Add(this.m_panel_Spacer2);
            this.m_panel_ParametersContainer.Controls.Add(this.m_button_Refresh);
            this.m_panel_ParametersContainer.Controls.Add(this.m_LblMessageCount);
            this.m_panel_ParametersContainer.Controls.Add(this.m_lbl_total_msg_count);
            this.m_panel_ParametersContainer.Controls.Add(this.m_SpnMessageCount);
            this.m_panel_ParametersContainer.Controls.Add(this.m_panel_Spacer);
            this.m_panel_ParametersContainer.Controls.Add(this.m_button_Clear);
            this.m_panel_ParametersContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_ParametersContainer.Name = "m_panel_ParametersContainer";
            this.m_panel_ParametersContainer.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.m_panel_ParametersContainer.Size = new System.Drawing.Size(776, 25);
            this.m_panel_ParametersContainer.TabIndex = 0;
            // 
            // m_panel_Spacer2
            // 
            this.m_panel_Spacer2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_Spacer2.Appearance.Options.UseBackColor = true;
            this.m_panel_Spacer2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_panel_Spacer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_Spacer2.Location = new System.Drawing.Point(603, 1);
            this.m_panel_Spacer2.Name = "m_panel_Spacer2";
            this.m_panel_Spacer2.Padding = new System.Windows.Forms.Padding(3);
            this.m_panel_Spacer2.Size = new System.Drawing.Size(10, 23);
            this.m_panel_Spacer2.TabIndex = 7;
            // 
            // m_button_Refresh
            // 
            this.m_button_Refresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Refresh.Location = new System.Drawing.Point(613, 1);
            this.m_button_Refresh.Name = "m_button_Refresh";
            this.m_button_Refresh.Size = new System.Drawing.Size(75, 23);
            this.m_button_Refresh.TabIndex = 5;
            this.m_button_Refresh.Text = "Refresh";
            this.m_button_Refresh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_button_Refresh.Click += new System.EventHandler(this.OnRefreshClicked);
            // 
            // m_button_Clear
            // 
            this.m_button_Clear.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Clear.Location = new System.Drawing.Point(698, 1);
            this.m_button_Clear.Name = "m_button_Clear";
            this.m_button_Clear.Size = new System.Drawing.Size(75, 23);
            this.m_button_Clear.TabIndex = 6;
            this.m_button_Clear.Text = "Clear";
            this.m_button_Clear.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_button_Clear.Click += new System.EventHandler(this.OnClearClick);
            // 
            // m_PanelGroup_Messages
            // 
            this.m_PanelGroup_Messages.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.SplitGroup;
            this.m_PanelGroup_Messages.Location = new System.Drawing.Point(0, 29);
            this.m_PanelGroup_Messages.Name = "m_PanelGroup_Messages";
            this.m_PanelGroup_Messages.SelectedPanel = this.m_panel_MessageList;
            this.m_PanelGroup_Messages.Size = new System.Drawing.Size(776, 348);
            this.m_PanelGroup_Messages.TabIndex = 5;
            // 
            // m_panel_MessageList
            // 
            this.m_panel_MessageList.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_MessageList.InnerContainer = this.m_panel_MessageListContainer;
            this.m_panel_MessageList.Location = new System.Drawing.Point(0, 0);
            this.m_panel_MessageList.Name = "m_panel_MessageList";
            this.m_panel_MessageList.Size = new System.Drawing.Size(776, 348);
            this.m_panel_MessageList.TabIndex = 4;
            this.m_panel_MessageList.Text = "Messages";
            // 
            // m_panel_MessageListContainer
            // 
            this.m_panel_MessageListContainer.Controls.Add(this.m_grid_Messages);
            this.m_panel_MessageListContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_MessageListContainer.Name = "m_panel_MessageListContainer";
            this.m_panel_MessageListContainer.Size = new System.Drawing.Size(774, 324);
            this.m_panel_MessageListContainer.TabIndex = 0;
            // 
            // m_panel_SplitMessages
            // 
            this.m_panel_SplitMessages.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_SplitMessages.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Fill;
            this.m_panel_SplitMessages.InnerContainer = this.m_panel_SplitMessagesContainer;
            this.m_panel_SplitMessages.Location = new System.Drawing.Point(0, 0);
            this.m_panel_SplitMessages.Name = "m_panel_SplitMessages";
            this.m_panel_SplitMessages.Size = new System.Drawing.Size(776, 348);
            this.m_panel_SplitMessages.TabIndex = 4;
            this.m_panel_SplitMessages.Text = "Split Messages (Outgoing / Incoming)";
            // 
            // m_panel_SplitMessagesContainer
            // 
            this.m_panel_SplitMessagesContainer.Controls.Add(this.m_splitContainer);
            this.m_panel_SplitMessagesContainer.Location = new System.Drawing.Point(0, 23);
            this.m_panel_SplitMessagesContainer.Name = "m_panel_SplitMessagesContainer";
            this.m_panel_SplitMessagesContainer.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.m_panel_SplitMessagesContainer.Size = new System.Drawing.Size(776, 325);
            this.m_panel_SplitMessagesContainer.TabIndex = 0;
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 1);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_group_Outgoing);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_group_Incoming);
            this.m_splitContainer.Size = new System.Drawing.Size(776, 324);
            this.m_splitContainer.SplitterDistance = 385;
            this.m_splitContainer.TabIndex = 4;
            // 
            // m_group_Outgoing
            // 
            this.m_group_Outgoing.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_group_Outgoing.Appearance.Options.UseBackColor = true;
            this.m_group_Outgoing.Controls.Add(this.m_grid_OutgoingMessages);
            this.m_group_Outgoing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_group_Outgoing.Location = new System.Drawing.Point(0, 0);
            this.m_group_Outgoing.Name = "m_group_Outgoing";
            this.m_group_Outgoing.Size = new System.Drawing.Size(385, 324);
            this.m_group_Outgoing.TabIndex = 5;
            this.m_group_Outgoing.Text = "Outgoing (Downstream)";
            // 
            // m_grid_OutgoingMessages
            // 
            this.m_grid_OutgoingMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_OutgoingMessages.Location = new System.Drawing.Point(2, 22);
            this.m_grid_OutgoingMessages.MainView = this.m_gridView_OutgoingMessages;
            this.m_grid_OutgoingMessages.Name = "m_grid_OutgoingMessages";
            this.m_grid_OutgoingMessages.Size = new System.Drawing.Size(381, 300);
            this.m_grid_OutgoingMessages.TabIndex = 2;
            this.m_grid_OutgoingMessages.Tag = "Outgoing";
            this.m_grid_OutgoingMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_OutgoingMessages});
            this.m_grid_OutgoingMessages.Click += new System.EventHandler(this.OnMessageListClick);
            // 
            // m_gridView_OutgoingMessages
            // 
            this.m_gridView_OutgoingMessages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_OutgoingMessages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.m_gridView_OutgoingMessages.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.m_gridView_OutgoingMessages.GridControl = this.m_grid_OutgoingMessages;
            this.m_gridView_OutgoingMessages.Name = "m_gridView_OutgoingMessages";
            this.m_gridView_OutgoingMessages.OptionsView.ShowGroupPanel = false;
            this.m_gridView_OutgoingMessages.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.DisplayFormat.FormatString = "HH:mm:ss.ff";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "TimeStamp";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "Subject";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "Action";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "Code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn5.FieldName = "ID";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // m_group_Incoming
            // 
            this.m_group_Incoming.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_group_Incoming.Appearance.Options.UseBackColor = true;
            this.m_group_Incoming.Controls.Add(this.m_grid_IncomingMessages);
            this.m_group_Incoming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_group_Incoming.Location = new System.Drawing.Point(0, 0);
            this.m_group_Incoming.Name = "m_group_Incoming";
            this.m_group_Incoming.Size = new System.Drawing.Size(387, 324);
            this.m_group_Incoming.TabIndex = 4;
            this.m_group_Incoming.Text = "Incoming (Upstream)";
            // 
            // m_grid_IncomingMessages
            // 
            this.m_grid_IncomingMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_IncomingMessages.Location = new System.Drawing.Point(2, 22);
            this.m_grid_IncomingMessages.MainView = this.m_gridView_IncomingMessages;
            this.m_grid_IncomingMessages.Name = "m_grid_IncomingMessages";
            this.m_grid_IncomingMessages.Size = new System.Drawing.Size(383, 300);
            this.m_grid_IncomingMessages.TabIndex = 3;
            this.m_grid_IncomingMessages.Tag = "Incoming";
            this.m_grid_IncomingMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_IncomingMessages});
            this.m_grid_IncomingMessages.Click += new System.EventHandler(this.OnMessageListClick);
            // 
            // m_gridView_IncomingMessages
            // 
            this.m_gridView_IncomingMessages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_IncomingMessages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11});
            this.m_gridView_IncomingMessages.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.m_gridView_IncomingMessages.GridControl = this.m_grid_IncomingMessages;
            this.m_gridView_IncomingMessages.Name = "m_gridView_IncomingMessages";
            this.m_gridView_IncomingMessages.OptionsView.ShowGroupPanel = false;
            this.m_gridView_IncomingMessages.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
            // 
            // gridColumn7
            // 
            this.gridColumn7.DisplayFormat.FormatString = "HH:mm:ss.ff";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "TimeStamp";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "Subject";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "Action";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "Code";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn11.FieldName = "ID";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            // 
            // m_panel_Details
            // 
            this.m_panel_Details.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Details.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Details.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalGroup;
            this.m_panel_Details.Location = new System.Drawing.Point(0, 381);
            this.m_panel_Details.Name = "m_panel_Details";
            this.m_panel_Details.Size = new System.Drawing.Size(776, 232);
            this.m_panel_Details.TabIndex = 4;
            this.m_panel_Details.Text = "Details";
            // 
            // m_panel_MessageDetail
            // 
            this.m_panel_MessageDetail.InnerContainer = this.m_panel_MessageDetailContainer;
            this.m_panel_MessageDetail.Location = new System.Drawing.Point(0, 0);
            this.m_panel_MessageDetail.Name = "m_panel_MessageDetail";
            this.m_panel_MessageDetail.Size = new System.Drawing.Size(386, 232);
            this.m_panel_MessageDetail.TabIndex = 4;
            this.m_panel_MessageDetail.Text = "Message Detail";
            // 
            // m_panel_MessageDetailContainer
            // 
            this.m_panel_MessageDetailContainer.Controls.Add(this.m_grid_MessageDetail);
            this.m_panel_MessageDetailContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_MessageDetailContainer.Name = "m_panel_MessageDetailContainer";
            this.m_panel_MessageDetailContainer.Size = new System.Drawing.Size(384, 208);
            this.m_panel_MessageDetailContainer.TabIndex = 0;
            // 
            // m_panel_StackDetail
            // 
            this.m_panel_StackDetail.InnerContainer = this.m_panel_StackDetailContainer;
            this.m_panel_StackDetail.Location = new System.Drawing.Point(390, 0);
            this.m_panel_StackDetail.Name = "m_panel_StackDetail";
            this.m_panel_StackDetail.Size = new System.Drawing.Size(386, 232);
            this.m_panel_StackDetail.TabIndex = 4;
            this.m_panel_StackDetail.Text = "Call Stack Detail";
            // 
            // m_panel_StackDetailContainer
            // 
            this.m_panel_StackDetailContainer.Controls.Add(this.m_rtf_CallStack);
            this.m_panel_StackDetailContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_StackDetailContainer.Name = "m_panel_StackDetailContainer";
            this.m_panel_StackDetailContainer.Size = new System.Drawing.Size(384, 208);
            this.m_panel_StackDetailContainer.TabIndex = 0;
            // 
            // FormMessageLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 619);
            this.Controls.Add(this.m_panel_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMessageLog";
            this.Text = "WPA Message Log";
            this.Resize += new System.EventHandler(this.OnFormMessageLogResize);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Spacer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SpnMessageCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_MessageDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_MessageDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_Messages)).EndInit();
            this.mnuPopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_Messages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Manager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Parameters)).EndInit();
            this.m_panel_Parameters.ResumeLayout(false);
            this.m_panel_ParametersContainer.ResumeLayout(false);
            this.m_panel_ParametersContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Spacer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelGroup_Messages)).EndInit();
            this.m_PanelGroup_Messages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_MessageList)).EndInit();
            this.m_panel_MessageList.ResumeLayout(false);
            this.m_panel_MessageListContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_SplitMessages)).EndInit();
            this.m_panel_SplitMessages.ResumeLayout(false);
            this.m_panel_SplitMessagesContainer.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Outgoing)).EndInit();
            this.m_group_Outgoing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_OutgoingMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_OutgoingMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_group_Incoming)).EndInit();
            this.m_group_Incoming.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_IncomingMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_IncomingMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Details)).EndInit();
            this.m_panel_Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_MessageDetail)).EndInit();
            this.m_panel_MessageDetail.ResumeLayout(false);
            this.m_panel_MessageDetailContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_StackDetail)).EndInit();
            this.m_panel_StackDetail.ResumeLayout(false);
            this.m_panel_StackDetailContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
