namespace ElbeDex
{
    partial class FormReturn
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_listBox_ReturnTypes = new DevExpress.XtraEditors.ListBoxControl();
            this.m_grid_ExpectedReturn = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_ExpectedReturn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_tabControl_Parameters = new DevExpress.XtraTab.XtraTabControl();
            this.m_tabPage_BlackLitterman = new DevExpress.XtraTab.XtraTabPage();
            this.m_button_ShowBlackLittermanViews = new DevExpress.XtraEditors.SimpleButton();
            this.m_tabPage_Blend = new DevExpress.XtraTab.XtraTabPage();
            this.m_gridLookUp_BlendTwo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_barButtonItem_HideViewsColumn = new DevExpress.XtraBars.BarButtonItem();
            this.m_barEditItem_RenameViews = new DevExpress.XtraBars.BarEditItem();
            this.m_repositoryItemTextEdit_RenameViews = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_barSubItem_CopyColumnToViews = new DevExpress.XtraBars.BarSubItem();
            this.m_barSubItem_ShowViewsColumn = new DevExpress.XtraBars.BarSubItem();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_gridLookUp_BlendOne = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_label_BlendType2 = new DevExpress.XtraEditors.LabelControl();
            this.m_label_BlendType1 = new DevExpress.XtraEditors.LabelControl();
            this.m_tabPage_Equilibrium = new DevExpress.XtraTab.XtraTabPage();
            this.m_spinEdit_MarketReturn = new DevExpress.XtraEditors.SpinEdit();
            this.m_label_MarketReturn = new DevExpress.XtraEditors.LabelControl();
            this.m_label_RiskFreeRate = new DevExpress.XtraEditors.LabelControl();
            this.m_spinEdit_RiskFreeRate = new DevExpress.XtraEditors.SpinEdit();
            this.m_tabPage_Historical = new DevExpress.XtraTab.XtraTabPage();
            this.m_radioGroup_Historical = new DevExpress.XtraEditors.RadioGroup();
            this.m_tabPage_Implied = new DevExpress.XtraTab.XtraTabPage();
            this.m_comboBox_AnchorInstrument = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_spinEdit_ExpectedReturn = new DevExpress.XtraEditors.SpinEdit();
            this.m_spinEdit_RiskAversion = new DevExpress.XtraEditors.SpinEdit();
            this.m_label_ExpectedReturn = new DevExpress.XtraEditors.LabelControl();
            this.m_label_RiskAversionInstrument = new DevExpress.XtraEditors.LabelControl();
            this.m_label_RiskAversion = new DevExpress.XtraEditors.LabelControl();
            this.m_tabPage_Views = new DevExpress.XtraTab.XtraTabPage();
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_EstimationType = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_EstimationTypeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Paramaters = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ParamatersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_ExpectedReturn = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ExpectedReturnContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_comboBox_RollingFrequency = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_ReturnTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ExpectedReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExpectedReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_Parameters)).BeginInit();
            this.m_tabControl_Parameters.SuspendLayout();
            this.m_tabPage_BlackLitterman.SuspendLayout();
            this.m_tabPage_Blend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLookUp_BlendTwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemTextEdit_RenameViews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLookUp_BlendOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.m_tabPage_Equilibrium.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_MarketReturn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RiskFreeRate.Properties)).BeginInit();
            this.m_tabPage_Historical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioGroup_Historical.Properties)).BeginInit();
            this.m_tabPage_Implied.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_AnchorInstrument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ExpectedReturn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RiskAversion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).BeginInit();
            this.m_panel_TopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EstimationType)).BeginInit();
            this.m_panel_EstimationType.SuspendLayout();
            this.m_panel_EstimationTypeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Paramaters)).BeginInit();
            this.m_panel_Paramaters.SuspendLayout();
            this.m_panel_ParamatersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ExpectedReturn)).BeginInit();
            this.m_panel_ExpectedReturn.SuspendLayout();
            this.m_panel_ExpectedReturnContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_RollingFrequency.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listBox_ReturnTypes
            // 
            this.m_listBox_ReturnTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_listBox_ReturnTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listBox_ReturnTypes.Location = new System.Drawing.Point(0, 0);
            this.m_listBox_ReturnTypes.Name = "m_listBox_ReturnTypes";
            this.m_listBox_ReturnTypes.Size = new System.Drawing.Size(198, 176);
            this.m_listBox_ReturnTypes.TabIndex = 0;
            this.m_listBox_ReturnTypes.SelectedValueChanged += new System.EventHandler(this.m_listBox_ReturnTypes_OnSelectedValueChanged);
            // 
            // m_grid_ExpectedReturn
            // 
            this.m_grid_ExpectedReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_ExpectedReturn.Location = new System.Drawing.Point(0, 0);
            this.m_grid_ExpectedReturn.MainView = this.m_gridView_ExpectedReturn;
            this.m_grid_ExpectedReturn.Name = "m_grid_ExpectedReturn";
            this.m_grid_ExpectedReturn.Size = new System.Drawing.Size(683, 298);
            this.m_grid_ExpectedReturn.TabIndex = 0;
            this.m_grid_ExpectedReturn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_ExpectedReturn});
            this.m_grid_ExpectedReturn.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_grid_ExpectedReturn_OnProcessGridKey);
            // 
            // m_gridView_ExpectedReturn
            // 
            this.m_gridView_ExpectedReturn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_ExpectedReturn.GridControl = this.m_grid_ExpectedReturn;
            this.m_gridView_ExpectedReturn.Name = "m_gridView_ExpectedReturn";
            this.m_gridView_ExpectedReturn.OptionsCustomization.AllowFilter = false;
            this.m_gridView_ExpectedReturn.OptionsCustomization.AllowGroup = false;
            this.m_gridView_ExpectedReturn.OptionsMenu.EnableFooterMenu = false;
            this.m_gridView_ExpectedReturn.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_gridView_ExpectedReturn.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.m_gridView_ExpectedReturn.OptionsView.ShowGroupPanel = false;
            this.m_gridView_ExpectedReturn.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.m_gridView_ExpectedReturn_PopupMenuShowing);
            this.m_gridView_ExpectedReturn.Click += new System.EventHandler(this.m_gridView_ExpectedReturn_Click);
            // 
            // m_tabControl_Parameters
            // 
            this.m_tabControl_Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_Parameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControl_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl_Parameters.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl_Parameters.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_tabControl_Parameters.Name = "m_tabControl_Parameters";
            this.m_tabControl_Parameters.PaintStyleName = "PropertyView";
            this.m_tabControl_Parameters.SelectedTabPage = this.m_tabPage_BlackLitterman;
            this.m_tabControl_Parameters.Size = new System.Drawing.Size(479, 176);
            this.m_tabControl_Parameters.TabIndex = 1;
            this.m_tabControl_Parameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tabPage_BlackLitterman,
            this.m_tabPage_Blend,
            this.m_tabPage_Equilibrium,
            this.m_tabPage_Historical,
            this.m_tabPage_Implied,
            this.m_tabPage_Views});
            // 
            // m_tabPage_BlackLitterman
            // 
            this.m_tabPage_BlackLitterman.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_BlackLitterman.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_BlackLitterman.Controls.Add(this.m_button_ShowBlackLittermanViews);
            this.m_tabPage_BlackLitterman.Name = "m_tabPage_BlackLitterman";
            this.m_tabPage_BlackLitterman.Size = new System.Drawing.Size(479, 156);
            this.m_tabPage_BlackLitterman.Text = "Black-Litterman";
            // 
            // m_button_ShowBlackLittermanViews
            // 
            this.m_button_ShowBlackLittermanViews.Location = new System.Drawing.Point(20, 20);
            this.m_button_ShowBlackLittermanViews.Name = "m_button_ShowBlackLittermanViews";
            this.m_button_ShowBlackLittermanViews.Size = new System.Drawing.Size(158, 23);
            this.m_button_ShowBlackLittermanViews.TabIndex = 0;
            this.m_button_ShowBlackLittermanViews.Text = "Views And Confidence";
            this.m_button_ShowBlackLittermanViews.Click += new System.EventHandler(this.m_button_ShowBlackLittermanViews_Click);
            // 
            // m_tabPage_Blend
            // 
            this.m_tabPage_Blend.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_Blend.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_Blend.Controls.Add(this.m_gridLookUp_BlendTwo);
            this.m_tabPage_Blend.Controls.Add(this.m_gridLookUp_BlendOne);
            this.m_tabPage_Blend.Controls.Add(this.m_label_BlendType2);
            this.m_tabPage_Blend.Controls.Add(this.m_label_BlendType1);
            this.m_tabPage_Blend.Name = "m_tabPage_Blend";
            this.m_tabPage_Blend.Size = new System.Drawing.Size(481, 180);
            this.m_tabPage_Blend.Text = "Blend";
            // 
            // m_gridLookUp_BlendTwo
            // 
            this.m_gridLookUp_BlendTwo.Location = new System.Drawing.Point(106, 43);
            this.m_gridLookUp_BlendTwo.MenuManager = this.m_barManager;
            this.m_gridLookUp_BlendTwo.Name = "m_gridLookUp_BlendTwo";
            this.m_gridLookUp_BlendTwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_gridLookUp_BlendTwo.Properties.View = this.gridView1;
            this.m_gridLookUp_BlendTwo.Size = new System.Drawing.Size(125, 20);
            this.m_gridLookUp_BlendTwo.TabIndex = 7;
            this.m_gridLookUp_BlendTwo.EditValueChanged += new System.EventHandler(this.OnBlendTwoGridLookUpEditValueChanged);
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barButtonItem_HideViewsColumn,
            this.m_barEditItem_RenameViews,
            this.m_barSubItem_CopyColumnToViews,
            this.m_barSubItem_ShowViewsColumn});
            this.m_barManager.MaxItemId = 9;
            this.m_barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1,
            this.m_repositoryItemTextEdit_RenameViews});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(691, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 532);
            this.barDockControlBottom.Size = new System.Drawing.Size(691, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 532);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(691, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 532);
            // 
            // m_barButtonItem_HideViewsColumn
            // 
            this.m_barButtonItem_HideViewsColumn.Caption = "Hide Views Column";
            this.m_barButtonItem_HideViewsColumn.Id = 4;
            this.m_barButtonItem_HideViewsColumn.Name = "m_barButtonItem_HideViewsColumn";
            this.m_barButtonItem_HideViewsColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHideViewsColumnBarButtonItemClick);
            // 
            // m_barEditItem_RenameViews
            // 
            this.m_barEditItem_RenameViews.Caption = "Rename";
            this.m_barEditItem_RenameViews.Edit = this.m_repositoryItemTextEdit_RenameViews;
            this.m_barEditItem_RenameViews.Id = 5;
            this.m_barEditItem_RenameViews.Name = "m_barEditItem_RenameViews";
            this.m_barEditItem_RenameViews.EditValueChanged += new System.EventHandler(this.OnRenameViewsBarEditItemEditValueChanged);
            // 
            // m_repositoryItemTextEdit_RenameViews
            // 
            this.m_repositoryItemTextEdit_RenameViews.AutoHeight = false;
            this.m_repositoryItemTextEdit_RenameViews.Name = "m_repositoryItemTextEdit_RenameViews";
            // 
            // m_barSubItem_CopyColumnToViews
            // 
            this.m_barSubItem_CopyColumnToViews.Caption = "Copy To";
            this.m_barSubItem_CopyColumnToViews.Id = 7;
            this.m_barSubItem_CopyColumnToViews.Name = "m_barSubItem_CopyColumnToViews";
            // 
            // m_barSubItem_ShowViewsColumn
            // 
            this.m_barSubItem_ShowViewsColumn.Caption = "Show New Column";
            this.m_barSubItem_ShowViewsColumn.Id = 8;
            this.m_barSubItem_ShowViewsColumn.Name = "m_barSubItem_ShowViewsColumn";
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // m_gridLookUp_BlendOne
            // 
            this.m_gridLookUp_BlendOne.Location = new System.Drawing.Point(106, 17);
            this.m_gridLookUp_BlendOne.MenuManager = this.m_barManager;
            this.m_gridLookUp_BlendOne.Name = "m_gridLookUp_BlendOne";
            this.m_gridLookUp_BlendOne.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_gridLookUp_BlendOne.Properties.View = this.gridLookUpEdit1View;
            this.m_gridLookUp_BlendOne.Size = new System.Drawing.Size(125, 20);
            this.m_gridLookUp_BlendOne.TabIndex = 6;
            this.m_gridLookUp_BlendOne.EditValueChanged += new System.EventHandler(this.OnBlendOneGridLookUpEditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // m_label_BlendType2
            // 
            this.m_label_BlendType2.Location = new System.Drawing.Point(20, 45);
            this.m_label_BlendType2.Name = "m_label_BlendType2";
            this.m_label_BlendType2.Size = new System.Drawing.Size(80, 13);
            this.m_label_BlendType2.TabIndex = 3;
            this.m_label_BlendType2.Text = "Blend Type Two:";
            // 
            // m_label_BlendType1
            // 
            this.m_label_BlendType1.Location = new System.Drawing.Point(20, 20);
            this.m_label_BlendType1.Name = "m_label_BlendType1";
            this.m_label_BlendType1.Size = new System.Drawing.Size(80, 13);
            this.m_label_BlendType1.TabIndex = 2;
            this.m_label_BlendType1.Text = "Blend Type One:";
            // 
            // m_tabPage_Equilibrium
            // 
            this.m_tabPage_Equilibrium.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_Equilibrium.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_Equilibrium.Controls.Add(this.m_spinEdit_MarketReturn);
            this.m_tabPage_Equilibrium.Controls.Add(this.m_label_MarketReturn);
            this.m_tabPage_Equilibrium.Controls.Add(this.m_label_RiskFreeRate);
            this.m_tabPage_Equilibrium.Controls.Add(this.m_spinEdit_RiskFreeRate);
            this.m_tabPage_Equilibrium.Name = "m_tabPage_Equilibrium";
            this.m_tabPage_Equilibrium.Size = new System.Drawing.Size(481, 180);
            this.m_tabPage_Equilibrium.Text = "Equilibrium";
            // 
            // m_spinEdit_MarketReturn
            // 
            this.m_spinEdit_MarketReturn.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_MarketReturn.Location = new System.Drawing.Point(100, 42);
            this.m_spinEdit_MarketReturn.Name = "m_spinEdit_MarketReturn";
            this.m_spinEdit_MarketReturn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_MarketReturn.Properties.DisplayFormat.FormatString = "0.00%";
            this.m_spinEdit_MarketReturn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_spinEdit_MarketReturn.Properties.EditFormat.FormatString = "0.00%";
            this.m_spinEdit_MarketReturn.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_spinEdit_MarketReturn.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_MarketReturn.Properties.Mask.EditMask = "0.00%";
            this.m_spinEdit_MarketReturn.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_MarketReturn.TabIndex = 8;
            this.m_spinEdit_MarketReturn.ValueChanged += new System.EventHandler(this.m_spinEdit_MarketReturn_ValueChanged);
            // 
            // m_label_MarketReturn
            // 
            this.m_label_MarketReturn.Location = new System.Drawing.Point(20, 45);
            this.m_label_MarketReturn.Name = "m_label_MarketReturn";
            this.m_label_MarketReturn.Size = new System.Drawing.Size(73, 13);
            this.m_label_MarketReturn.TabIndex = 7;
            this.m_label_MarketReturn.Text = "Market Return:";
            // 
            // m_label_RiskFreeRate
            // 
            this.m_label_RiskFreeRate.Location = new System.Drawing.Point(20, 20);
            this.m_label_RiskFreeRate.Name = "m_label_RiskFreeRate";
            this.m_label_RiskFreeRate.Size = new System.Drawing.Size(75, 13);
            this.m_label_RiskFreeRate.TabIndex = 6;
            this.m_label_RiskFreeRate.Text = "Risk-Free Rate:";
            // 
            // m_spinEdit_RiskFreeRate
            // 
            this.m_spinEdit_RiskFreeRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_RiskFreeRate.Location = new System.Drawing.Point(100, 17);
            this.m_spinEdit_RiskFreeRate.Name = "m_spinEdit_RiskFreeRate";
            this.m_spinEdit_RiskFreeRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_RiskFreeRate.Properties.DisplayFormat.FormatString = "0.00%";
            this.m_spinEdit_RiskFreeRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_spinEdit_RiskFreeRate.Properties.EditFormat.FormatString = "0.00%";
            this.m_spinEdit_RiskFreeRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_spinEdit_RiskFreeRate.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_spinEdit_RiskFreeRate.Properties.Mask.EditMask = "0.00%";
            this.m_spinEdit_RiskFreeRate.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_RiskFreeRate.TabIndex = 5;
            this.m_spinEdit_RiskFreeRate.ValueChanged += new System.EventHandler(this.m_spinEdit_RiskFreeRate_ValueChanged);
            // 
            // m_tabPage_Historical
            // 
            this.m_tabPage_Historical.Controls.Add(this.m_comboBox_RollingFrequency);
            this.m_tabPage_Historical.Controls.Add(this.m_radioGroup_Historical);
            this.m_tabPage_Historical.Name = "m_tabPage_Historical";
            this.m_tabPage_Historical.Size = new System.Drawing.Size(479, 156);
            this.m_tabPage_Historical.Text = "Historical";
            // 
            // m_radioGroup_Historical
            // 
            this.m_radioGroup_Historical.Location = new System.Drawing.Point(20, 20);
            this.m_radioGroup_Historical.Name = "m_radioGroup_Historical";
            this.m_radioGroup_Historical.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_radioGroup_Historical.Properties.Appearance.Options.UseBackColor = true;
            this.m_radioGroup_Historical.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radioGroup_Historical.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Use longest common period"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Use Maximum Likelihood Estimators (MLE)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Low-Frequency")});
            this.m_radioGroup_Historical.Size = new System.Drawing.Size(395, 85);
            this.m_radioGroup_Historical.TabIndex = 0;
            this.m_radioGroup_Historical.SelectedIndexChanged += new System.EventHandler(this.m_radioGroup_Historical_SelectedIndexChanged);
            // 
            // m_tabPage_Implied
            // 
            this.m_tabPage_Implied.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_Implied.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_Implied.Controls.Add(this.m_comboBox_AnchorInstrument);
            this.m_tabPage_Implied.Controls.Add(this.m_spinEdit_ExpectedReturn);
            this.m_tabPage_Implied.Controls.Add(this.m_spinEdit_RiskAversion);
            this.m_tabPage_Implied.Controls.Add(this.m_label_ExpectedReturn);
            this.m_tabPage_Implied.Controls.Add(this.m_label_RiskAversionInstrument);
            this.m_tabPage_Implied.Controls.Add(this.m_label_RiskAversion);
            this.m_tabPage_Implied.Name = "m_tabPage_Implied";
            this.m_tabPage_Implied.Size = new System.Drawing.Size(481, 180);
            this.m_tabPage_Implied.Text = "Implied";
            // 
            // m_comboBox_AnchorInstrument
            // 
            this.m_comboBox_AnchorInstrument.EditValue = "Select Instrument";
            this.m_comboBox_AnchorInstrument.Location = new System.Drawing.Point(20, 101);
            this.m_comboBox_AnchorInstrument.Name = "m_comboBox_AnchorInstrument";
            this.m_comboBox_AnchorInstrument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_AnchorInstrument.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBox_AnchorInstrument.Size = new System.Drawing.Size(127, 20);
            this.m_comboBox_AnchorInstrument.TabIndex = 5;
            this.m_comboBox_AnchorInstrument.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_AnchorInstrument_OnSelectedIndexChanged);
            // 
            // m_spinEdit_ExpectedReturn
            // 
            this.m_spinEdit_ExpectedReturn.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_ExpectedReturn.Location = new System.Drawing.Point(220, 101);
            this.m_spinEdit_ExpectedReturn.Name = "m_spinEdit_ExpectedReturn";
            this.m_spinEdit_ExpectedReturn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_ExpectedReturn.Properties.DisplayFormat.FormatString = "0.0000";
            this.m_spinEdit_ExpectedReturn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_ExpectedReturn.Properties.EditFormat.FormatString = "0.0000";
            this.m_spinEdit_ExpectedReturn.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_ExpectedReturn.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.m_spinEdit_ExpectedReturn.Properties.Mask.EditMask = "0.0000";
            this.m_spinEdit_ExpectedReturn.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_spinEdit_ExpectedReturn.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_ExpectedReturn.TabIndex = 4;
            this.m_spinEdit_ExpectedReturn.ValueChanged += new System.EventHandler(this.m_spinEdit_ExpectedReturn_OnValueChanged);
            // 
            // m_spinEdit_RiskAversion
            // 
            this.m_spinEdit_RiskAversion.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.m_spinEdit_RiskAversion.Location = new System.Drawing.Point(220, 24);
            this.m_spinEdit_RiskAversion.Name = "m_spinEdit_RiskAversion";
            this.m_spinEdit_RiskAversion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spinEdit_RiskAversion.Properties.DisplayFormat.FormatString = "0.0000";
            this.m_spinEdit_RiskAversion.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_RiskAversion.Properties.EditFormat.FormatString = "0.0000";
            this.m_spinEdit_RiskAversion.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_spinEdit_RiskAversion.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_spinEdit_RiskAversion.Properties.Mask.EditMask = "0.0000";
            this.m_spinEdit_RiskAversion.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_spinEdit_RiskAversion.Size = new System.Drawing.Size(80, 20);
            this.m_spinEdit_RiskAversion.TabIndex = 3;
            this.m_spinEdit_RiskAversion.ValueChanged += new System.EventHandler(this.m_spinEdit_RiskAversion_OnValueChanged);
            // 
            // m_label_ExpectedReturn
            // 
            this.m_label_ExpectedReturn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_label_ExpectedReturn.Location = new System.Drawing.Point(170, 97);
            this.m_label_ExpectedReturn.Name = "m_label_ExpectedReturn";
            this.m_label_ExpectedReturn.Size = new System.Drawing.Size(45, 26);
            this.m_label_ExpectedReturn.TabIndex = 2;
            this.m_label_ExpectedReturn.Text = "Expected Return:";
            // 
            // m_label_RiskAversionInstrument
            // 
            this.m_label_RiskAversionInstrument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_label_RiskAversionInstrument.Location = new System.Drawing.Point(20, 55);
            this.m_label_RiskAversionInstrument.Name = "m_label_RiskAversionInstrument";
            this.m_label_RiskAversionInstrument.Size = new System.Drawing.Size(255, 39);
            this.m_label_RiskAversionInstrument.TabIndex = 1;
            this.m_label_RiskAversionInstrument.Text = "Select an instrument to anchor a specified expected return value as a starting point for calculating implied returns:";
            // 
            // m_label_RiskAversion
            // 
            this.m_label_RiskAversion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_label_RiskAversion.Location = new System.Drawing.Point(20, 20);
            this.m_label_RiskAversion.Name = "m_label_RiskAversion";
            this.m_label_RiskAversion.Size = new System.Drawing.Size(192, 26);
            this.m_label_RiskAversion.TabIndex = 0;
            this.m_label_RiskAversion.Text = "Calculates implied return from a mean- variance optimization with risk-aversion:";
            // 
            // m_tabPage_Views
            // 
            this.m_tabPage_Views.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.m_tabPage_Views.Appearance.PageClient.Options.UseBackColor = true;
            this.m_tabPage_Views.Name = "m_tabPage_Views";
            this.m_tabPage_Views.Size = new System.Drawing.Size(481, 180);
            this.m_tabPage_Views.Text = "Views";
            // 
            // m_panelManager
            // 
            this.m_panelManager.AllowPanelDrag = false;
            this.m_panelManager.AllowPanelDrop = false;
            this.m_panelManager.AllowPanelResize = false;
            this.m_panelManager.ContainerControl = this;
            this.m_panelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            this.m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_panelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_panelManager.DefaultPanelSettings.CaptionVisible = false;
            this.m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_panelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.m_panel_Main.Id = new System.Guid("56075363-d770-41a3-880b-df463d781e54");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_TopContent.Id = new System.Guid("4a328b12-1f0a-45e5-b6b2-a36277d8f883");
            this.m_panel_TopContent.StaticGroup = true;
            this.m_panel_EstimationType.Id = new System.Guid("a7f29655-78f3-41f9-9f2f-5b0b48a18790");
            this.m_panel_TopContent.Panels.Add(this.m_panel_EstimationType);
            this.m_panel_Paramaters.Id = new System.Guid("84fd7ea5-164e-4ffe-be53-68afb84c900a");
            this.m_panel_TopContent.Panels.Add(this.m_panel_Paramaters);
            this.m_panel_Main.Panels.Add(this.m_panel_TopContent);
            this.m_panel_ExpectedReturn.Id = new System.Guid("11feccdf-c23b-4b51-bf6e-f8dd5bc023c5");
            this.m_panel_Main.Panels.Add(this.m_panel_ExpectedReturn);
            this.m_panelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo();
            this.m_panelManager.AddDockPanelInfo(new System.Guid("56075363-d770-41a3-880b-df463d781e54"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(685, 526), true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("4a328b12-1f0a-45e5-b6b2-a36277d8f883"), new System.Guid("56075363-d770-41a3-880b-df463d781e54"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 200, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("a7f29655-78f3-41f9-9f2f-5b0b48a18790"), new System.Guid("4a328b12-1f0a-45e5-b6b2-a36277d8f883"), 200, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("84fd7ea5-164e-4ffe-be53-68afb84c900a"), new System.Guid("4a328b12-1f0a-45e5-b6b2-a36277d8f883"), 481, true);
            this.m_panelManager.AddDockPanelInfo(new System.Guid("11feccdf-c23b-4b51-bf6e-f8dd5bc023c5"), new System.Guid("56075363-d770-41a3-880b-df463d781e54"), 322, true);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("56075363-d770-41a3-880b-df463d781e54"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("4a328b12-1f0a-45e5-b6b2-a36277d8f883"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("a7f29655-78f3-41f9-9f2f-5b0b48a18790"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("84fd7ea5-164e-4ffe-be53-68afb84c900a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.AddFloatingPanelInfo(new System.Guid("11feccdf-c23b-4b51-bf6e-f8dd5bc023c5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(685, 526);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            this.m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopContent.MaximumSize = new System.Drawing.Size(-1, 200);
            this.m_panel_TopContent.MinimumSize = new System.Drawing.Size(-1, 200);
            this.m_panel_TopContent.Name = "m_panel_TopContent";
            this.m_panel_TopContent.Size = new System.Drawing.Size(685, 200);
            this.m_panel_TopContent.TabIndex = 4;
            // 
            // m_panel_EstimationType
            // 
            this.m_panel_EstimationType.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_EstimationType.InnerContainer = this.m_panel_EstimationTypeContainer;
            this.m_panel_EstimationType.Location = new System.Drawing.Point(0, 0);
            this.m_panel_EstimationType.Name = "m_panel_EstimationType";
            this.m_panel_EstimationType.Size = new System.Drawing.Size(200, 200);
            this.m_panel_EstimationType.TabIndex = 4;
            this.m_panel_EstimationType.Text = "Estimation Type";
            // 
            // m_panel_EstimationTypeContainer
            // 
            this.m_panel_EstimationTypeContainer.Controls.Add(this.m_listBox_ReturnTypes);
            this.m_panel_EstimationTypeContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_EstimationTypeContainer.Name = "m_panel_EstimationTypeContainer";
            this.m_panel_EstimationTypeContainer.Size = new System.Drawing.Size(198, 176);
            this.m_panel_EstimationTypeContainer.TabIndex = 0;
            // 
            // m_panel_Paramaters
            // 
            this.m_panel_Paramaters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_Paramaters.InnerContainer = this.m_panel_ParamatersContainer;
            this.m_panel_Paramaters.Location = new System.Drawing.Point(204, 0);
            this.m_panel_Paramaters.Name = "m_panel_Paramaters";
            this.m_panel_Paramaters.Size = new System.Drawing.Size(481, 200);
            this.m_panel_Paramaters.TabIndex = 4;
            this.m_panel_Paramaters.Text = "Parameters";
            // 
            // m_panel_ParamatersContainer
            // 
            this.m_panel_ParamatersContainer.Controls.Add(this.m_tabControl_Parameters);
            this.m_panel_ParamatersContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_ParamatersContainer.Name = "m_panel_ParamatersContainer";
            this.m_panel_ParamatersContainer.Size = new System.Drawing.Size(479, 176);
            this.m_panel_ParamatersContainer.TabIndex = 0;
            // 
            // m_panel_ExpectedReturn
            // 
            this.m_panel_ExpectedReturn.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.m_panel_ExpectedReturn.InnerContainer = this.m_panel_ExpectedReturnContainer;
            this.m_panel_ExpectedReturn.Location = new System.Drawing.Point(0, 204);
            this.m_panel_ExpectedReturn.Name = "m_panel_ExpectedReturn";
            this.m_panel_ExpectedReturn.Size = new System.Drawing.Size(685, 322);
            this.m_panel_ExpectedReturn.TabIndex = 4;
            this.m_panel_ExpectedReturn.Text = "Expected Return";
            // 
            // m_panel_ExpectedReturnContainer
            // 
            this.m_panel_ExpectedReturnContainer.Controls.Add(this.m_grid_ExpectedReturn);
            this.m_panel_ExpectedReturnContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_ExpectedReturnContainer.Name = "m_panel_ExpectedReturnContainer";
            this.m_panel_ExpectedReturnContainer.Size = new System.Drawing.Size(683, 298);
            this.m_panel_ExpectedReturnContainer.TabIndex = 0;
            // 
            // m_comboBox_RollingFrequency
            // 
            this.m_comboBox_RollingFrequency.Location = new System.Drawing.Point(126, 77);
            this.m_comboBox_RollingFrequency.MenuManager = this.m_barManager;
            this.m_comboBox_RollingFrequency.Name = "m_comboBox_RollingFrequency";
            this.m_comboBox_RollingFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_RollingFrequency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_comboBox_RollingFrequency.Size = new System.Drawing.Size(100, 20);
            this.m_comboBox_RollingFrequency.TabIndex = 2;
            this.m_comboBox_RollingFrequency.SelectedValueChanged += new System.EventHandler(this.m_comboBox_RollingFrequency_SelectedValueChanged);
            // 
            // FormReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel_Main);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormReturn";
            this.Size = new System.Drawing.Size(691, 532);
            ((System.ComponentModel.ISupportInitialize)(this.m_listBox_ReturnTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid_ExpectedReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExpectedReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl_Parameters)).EndInit();
            this.m_tabControl_Parameters.ResumeLayout(false);
            this.m_tabPage_BlackLitterman.ResumeLayout(false);
            this.m_tabPage_Blend.ResumeLayout(false);
            this.m_tabPage_Blend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLookUp_BlendTwo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemTextEdit_RenameViews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLookUp_BlendOne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.m_tabPage_Equilibrium.ResumeLayout(false);
            this.m_tabPage_Equilibrium.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_MarketReturn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RiskFreeRate.Properties)).EndInit();
            this.m_tabPage_Historical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_radioGroup_Historical.Properties)).EndInit();
            this.m_tabPage_Implied.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_AnchorInstrument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_ExpectedReturn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_spinEdit_RiskAversion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopContent)).EndInit();
            this.m_panel_TopContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_EstimationType)).EndInit();
            this.m_panel_EstimationType.ResumeLayout(false);
            this.m_panel_EstimationTypeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Paramaters)).EndInit();
            this.m_panel_Paramaters.ResumeLayout(false);
            this.m_panel_ParamatersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_ExpectedReturn)).EndInit();
            this.m_panel_ExpectedReturn.ResumeLayout(false);
            this.m_panel_ExpectedReturnContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_RollingFrequency.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup m_radioGroup_Historical;
        private DevExpress.XtraGrid.GridControl m_grid_ExpectedReturn;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ExpectedReturn;
        private DevExpress.XtraEditors.LabelControl m_label_BlendType2;
        private DevExpress.XtraEditors.LabelControl m_label_BlendType1;
        private DevExpress.XtraTab.XtraTabControl m_tabControl_Parameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_BlackLitterman;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Blend;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Equilibrium;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Historical;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Implied;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_Views;
        private DevExpress.XtraEditors.LabelControl m_label_RiskAversion;
        private DevExpress.XtraEditors.LabelControl m_label_RiskAversionInstrument;
        private DevExpress.XtraEditors.LabelControl m_label_ExpectedReturn;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_ExpectedReturn;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_RiskAversion;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_AnchorInstrument;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_MarketReturn;
        private DevExpress.XtraEditors.LabelControl m_label_MarketReturn;
        private DevExpress.XtraEditors.LabelControl m_label_RiskFreeRate;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_RiskFreeRate;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_ReturnTypes;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_TopContent;
        private Janus.Windows.UI.Dock.UIPanel m_panel_ExpectedReturn;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ExpectedReturnContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_EstimationType;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_EstimationTypeContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Paramaters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ParamatersContainer;
        private DevExpress.XtraBars.BarButtonItem m_barButtonItem_HideViewsColumn;
        private DevExpress.XtraBars.BarEditItem m_barEditItem_RenameViews;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_repositoryItemTextEdit_RenameViews;
        private DevExpress.XtraEditors.GridLookUpEdit m_gridLookUp_BlendTwo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit m_gridLookUp_BlendOne;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraBars.BarSubItem m_barSubItem_CopyColumnToViews;
        private DevExpress.XtraBars.BarSubItem m_barSubItem_ShowViewsColumn;
        private DevExpress.XtraEditors.SimpleButton m_button_ShowBlackLittermanViews;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_RollingFrequency;
    }
}
