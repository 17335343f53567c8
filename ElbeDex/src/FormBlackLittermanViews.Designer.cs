namespace ElbeDex
{
    partial class FormBlackLittermanViews
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent( )
        {
            this.components = new System.ComponentModel.Container( );
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormBlackLittermanViews ) );
            this.m_barManager = new DevExpress.XtraBars.BarManager( this.components );
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl( );
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl( );
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl( );
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl( );
            this.m_imageList = new System.Windows.Forms.ImageList( this.components );
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit( );
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView( );
            this.m_repositoryItemTextEdit_RenameViews = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit( );
            this.m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager( this.components );
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup( );
            this.m_panel_Description = new Janus.Windows.UI.Dock.UIPanel( );
            this.m_panel_DescriptionContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer( );
            this.m_label_Instructions = new System.Windows.Forms.Label( );
            this.m_panel_Grid = new Janus.Windows.UI.Dock.UIPanel( );
            this.m_panel_GridContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer( );
            this.m_vGrid_BlackLittermanViews = new DevExpress.XtraVerticalGrid.VGridControl( );
            this.m_panel_Buttons = new Janus.Windows.UI.Dock.UIPanel( );
            this.m_panel_ButtonsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer( );
            this.m_button_Done = new DevExpress.XtraEditors.SimpleButton( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_barManager ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.repositoryItemGridLookUpEdit1 ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.gridView1 ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_repositoryItemTextEdit_RenameViews ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panelManager ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Main ) ).BeginInit( );
            this.m_panel_Main.SuspendLayout( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Description ) ).BeginInit( );
            this.m_panel_Description.SuspendLayout( );
            this.m_panel_DescriptionContainer.SuspendLayout( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Grid ) ).BeginInit( );
            this.m_panel_Grid.SuspendLayout( );
            this.m_panel_GridContainer.SuspendLayout( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_vGrid_BlackLittermanViews ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Buttons ) ).BeginInit( );
            this.m_panel_Buttons.SuspendLayout( );
            this.m_panel_ButtonsContainer.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // m_barManager
            // 
            this.m_barManager.DockControls.Add( this.barDockControlTop );
            this.m_barManager.DockControls.Add( this.barDockControlBottom );
            this.m_barManager.DockControls.Add( this.barDockControlLeft );
            this.m_barManager.DockControls.Add( this.barDockControlRight );
            this.m_barManager.Form = this;
            this.m_barManager.Images = this.m_imageList;
            this.m_barManager.MaxItemId = 11;
            this.m_barManager.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1,
            this.m_repositoryItemTextEdit_RenameViews} );
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point( 0, 0 );
            this.barDockControlTop.Size = new System.Drawing.Size( 584, 0 );
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point( 0, 476 );
            this.barDockControlBottom.Size = new System.Drawing.Size( 584, 0 );
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point( 0, 0 );
            this.barDockControlLeft.Size = new System.Drawing.Size( 0, 476 );
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point( 584, 0 );
            this.barDockControlRight.Size = new System.Drawing.Size( 0, 476 );
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ( ( System.Windows.Forms.ImageListStreamer ) ( resources.GetObject( "m_imageList.ImageStream" ) ) );
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName( 0, "addCircleBorder.png" );
            this.m_imageList.Images.SetKeyName( 1, "cancel.png" );
            this.m_imageList.Images.SetKeyName( 2, "yes (circle).png" );
            this.m_imageList.Images.SetKeyName( 3, "yes.png" );
            this.m_imageList.Images.SetKeyName( 4, "Ribbon_Info_16x16.png" );
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // m_repositoryItemTextEdit_RenameViews
            // 
            this.m_repositoryItemTextEdit_RenameViews.AutoHeight = false;
            this.m_repositoryItemTextEdit_RenameViews.Name = "m_repositoryItemTextEdit_RenameViews";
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
            this.m_panel_Main.Id = new System.Guid( "52f85133-c2e5-4295-bdc6-4ddaf1bf67f2" );
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Description.Id = new System.Guid( "65c3d22a-5417-4187-8bdc-cbc5eee1495b" );
            this.m_panel_Main.Panels.Add( this.m_panel_Description );
            this.m_panel_Grid.Id = new System.Guid( "360d2310-ab97-4d40-8867-3f0af26b5e82" );
            this.m_panel_Main.Panels.Add( this.m_panel_Grid );
            this.m_panel_Buttons.Id = new System.Guid( "7db6355b-7029-40a1-acaf-709984d69b0e" );
            this.m_panel_Main.Panels.Add( this.m_panel_Buttons );
            this.m_panelManager.Panels.Add( this.m_panel_Main );
            // 
            // Design Time Panel Info:
            // 
            this.m_panelManager.BeginPanelInfo( );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "52f85133-c2e5-4295-bdc6-4ddaf1bf67f2" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size( 578, 470 ), true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "65c3d22a-5417-4187-8bdc-cbc5eee1495b" ), new System.Guid( "52f85133-c2e5-4295-bdc6-4ddaf1bf67f2" ), 30, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "360d2310-ab97-4d40-8867-3f0af26b5e82" ), new System.Guid( "52f85133-c2e5-4295-bdc6-4ddaf1bf67f2" ), 281, true );
            this.m_panelManager.AddDockPanelInfo( new System.Guid( "7db6355b-7029-40a1-acaf-709984d69b0e" ), new System.Guid( "52f85133-c2e5-4295-bdc6-4ddaf1bf67f2" ), 151, true );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "058a0c8f-df9f-4a58-96b5-651d68881ad1" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "52f85133-c2e5-4295-bdc6-4ddaf1bf67f2" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "360d2310-ab97-4d40-8867-3f0af26b5e82" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "7db6355b-7029-40a1-acaf-709984d69b0e" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.AddFloatingPanelInfo( new System.Guid( "65c3d22a-5417-4187-8bdc-cbc5eee1495b" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_panelManager.EndPanelInfo( );
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point( 3, 3 );
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size( 578, 470 );
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_Description
            // 
            this.m_panel_Description.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_Description.InnerContainer = this.m_panel_DescriptionContainer;
            this.m_panel_Description.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_Description.MaximumSize = new System.Drawing.Size( -1, 30 );
            this.m_panel_Description.Name = "m_panel_Description";
            this.m_panel_Description.Size = new System.Drawing.Size( 578, 30 );
            this.m_panel_Description.TabIndex = 4;
            this.m_panel_Description.Text = "Description";
            // 
            // m_panel_DescriptionContainer
            // 
            this.m_panel_DescriptionContainer.Controls.Add( this.m_label_Instructions );
            this.m_panel_DescriptionContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_DescriptionContainer.Location = new System.Drawing.Point( 1, 1 );
            this.m_panel_DescriptionContainer.Name = "m_panel_DescriptionContainer";
            this.m_panel_DescriptionContainer.Size = new System.Drawing.Size( 576, 28 );
            this.m_panel_DescriptionContainer.TabIndex = 0;
            // 
            // m_label_Instructions
            // 
            this.m_label_Instructions.BackColor = System.Drawing.Color.Transparent;
            this.m_label_Instructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_label_Instructions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_label_Instructions.ImageKey = "(none)";
            this.m_label_Instructions.Location = new System.Drawing.Point( 0, 0 );
            this.m_label_Instructions.Name = "m_label_Instructions";
            this.m_label_Instructions.Padding = new System.Windows.Forms.Padding( 5, 0, 0, 0 );
            this.m_label_Instructions.Size = new System.Drawing.Size( 576, 28 );
            this.m_label_Instructions.TabIndex = 0;
            this.m_label_Instructions.Text = "Use the context menu (right-click) to add and remove views.";
            this.m_label_Instructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panel_Grid
            // 
            this.m_panel_Grid.InnerContainer = this.m_panel_GridContainer;
            this.m_panel_Grid.Location = new System.Drawing.Point( 0, 34 );
            this.m_panel_Grid.Name = "m_panel_Grid";
            this.m_panel_Grid.Size = new System.Drawing.Size( 578, 402 );
            this.m_panel_Grid.TabIndex = 4;
            // 
            // m_panel_GridContainer
            // 
            this.m_panel_GridContainer.Controls.Add( this.m_vGrid_BlackLittermanViews );
            this.m_panel_GridContainer.Location = new System.Drawing.Point( 1, 1 );
            this.m_panel_GridContainer.Name = "m_panel_GridContainer";
            this.m_panel_GridContainer.Size = new System.Drawing.Size( 576, 400 );
            this.m_panel_GridContainer.TabIndex = 0;
            // 
            // m_vGrid_BlackLittermanViews
            // 
            this.m_vGrid_BlackLittermanViews.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_vGrid_BlackLittermanViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_vGrid_BlackLittermanViews.Location = new System.Drawing.Point( 0, 0 );
            this.m_vGrid_BlackLittermanViews.Name = "m_vGrid_BlackLittermanViews";
            this.m_vGrid_BlackLittermanViews.OptionsBehavior.ResizeRowHeaders = false;
            this.m_vGrid_BlackLittermanViews.OptionsView.ShowButtons = false;
            this.m_vGrid_BlackLittermanViews.OptionsView.ShowFocusedFrame = false;
            this.m_vGrid_BlackLittermanViews.RowHeaderWidth = 200;
            this.m_vGrid_BlackLittermanViews.Size = new System.Drawing.Size( 576, 400 );
            this.m_vGrid_BlackLittermanViews.TabIndex = 0;
            this.m_vGrid_BlackLittermanViews.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler( this.OnBlackLittermanViewsVerticalGridCellValueChanged );
            this.m_vGrid_BlackLittermanViews.MouseDown += new System.Windows.Forms.MouseEventHandler( this.OnBlackLittermanViewsVerticalGridMouseDown );
            // 
            // m_panel_Buttons
            // 
            this.m_panel_Buttons.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 207 ) ) ) ), ( ( int ) ( ( ( byte ) ( 221 ) ) ) ), ( ( int ) ( ( ( byte ) ( 238 ) ) ) ) );
            this.m_panel_Buttons.BorderCaption = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
            this.m_panel_Buttons.InnerContainer = this.m_panel_ButtonsContainer;
            this.m_panel_Buttons.Location = new System.Drawing.Point( 0, 440 );
            this.m_panel_Buttons.MaximumSize = new System.Drawing.Size( -1, 30 );
            this.m_panel_Buttons.MinimumSize = new System.Drawing.Size( -1, 25 );
            this.m_panel_Buttons.Name = "m_panel_Buttons";
            this.m_panel_Buttons.Size = new System.Drawing.Size( 578, 30 );
            this.m_panel_Buttons.TabIndex = 4;
            // 
            // m_panel_ButtonsContainer
            // 
            this.m_panel_ButtonsContainer.Controls.Add( this.m_button_Done );
            this.m_panel_ButtonsContainer.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_ButtonsContainer.Name = "m_panel_ButtonsContainer";
            this.m_panel_ButtonsContainer.Size = new System.Drawing.Size( 578, 30 );
            this.m_panel_ButtonsContainer.TabIndex = 0;
            // 
            // m_button_Done
            // 
            this.m_button_Done.AllowFocus = false;
            this.m_button_Done.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Done.ImageIndex = 2;
            this.m_button_Done.ImageList = this.m_imageList;
            this.m_button_Done.Location = new System.Drawing.Point( 503, 0 );
            this.m_button_Done.Name = "m_button_Done";
            this.m_button_Done.Size = new System.Drawing.Size( 75, 30 );
            this.m_button_Done.TabIndex = 0;
            this.m_button_Done.Text = "Done";
            this.m_button_Done.Click += new System.EventHandler( this.OnDoneButtonClick );
            // 
            // FormBlackLittermanViews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 584, 476 );
            this.Controls.Add( this.m_panel_Main );
            this.Controls.Add( this.barDockControlLeft );
            this.Controls.Add( this.barDockControlRight );
            this.Controls.Add( this.barDockControlBottom );
            this.Controls.Add( this.barDockControlTop );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size( 700, 800 );
            this.MinimumSize = new System.Drawing.Size( 350, 180 );
            this.Name = "FormBlackLittermanViews";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Black-Litterman Views and Confidence";
            this.TopMost = true;
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_barManager ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.repositoryItemGridLookUpEdit1 ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.gridView1 ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_repositoryItemTextEdit_RenameViews ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panelManager ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Main ) ).EndInit( );
            this.m_panel_Main.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Description ) ).EndInit( );
            this.m_panel_Description.ResumeLayout( false );
            this.m_panel_DescriptionContainer.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Grid ) ).EndInit( );
            this.m_panel_Grid.ResumeLayout( false );
            this.m_panel_GridContainer.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_vGrid_BlackLittermanViews ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.m_panel_Buttons ) ).EndInit( );
            this.m_panel_Buttons.ResumeLayout( false );
            this.m_panel_ButtonsContainer.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_repositoryItemTextEdit_RenameViews;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private DevExpress.XtraVerticalGrid.VGridControl m_vGrid_BlackLittermanViews;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Grid;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_GridContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Buttons;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ButtonsContainer;
        private DevExpress.XtraEditors.SimpleButton m_button_Done;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Description;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_DescriptionContainer;
        private System.Windows.Forms.Label m_label_Instructions;
        private System.Windows.Forms.ImageList m_imageList;
    }
}
