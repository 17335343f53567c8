namespace ElbeDex
{
    partial class FormMarketPortfolio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormMarketPortfolio ) );
            this.m_grid_portfolioWeights = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_portfolioWeights = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_button_OkButton = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.portfoliosDataSetBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.m_PanelManager = new Janus.Windows.UI.Dock.UIPanelManager( this.components );
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Grid = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_GridContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Buttons = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ButtonsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Spacer = new System.Windows.Forms.Panel();
            ( (System.ComponentModel.ISupportInitialize)( this.m_grid_portfolioWeights ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_gridView_portfolioWeights ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.colWeightEditor ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.portfoliosDataSetBindingSource ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_PanelManager ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Main ) ).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Grid ) ).BeginInit();
            this.m_panel_Grid.SuspendLayout();
            this.m_panel_GridContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Buttons ) ).BeginInit();
            this.m_panel_Buttons.SuspendLayout();
            this.m_panel_ButtonsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grid_portfolioWeights
            // 
            this.m_grid_portfolioWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid_portfolioWeights.Location = new System.Drawing.Point( 0, 0 );
            this.m_grid_portfolioWeights.MainView = this.m_gridView_portfolioWeights;
            this.m_grid_portfolioWeights.Name = "m_grid_portfolioWeights";
            this.m_grid_portfolioWeights.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colWeightEditor} );
            this.m_grid_portfolioWeights.Size = new System.Drawing.Size( 484, 356 );
            this.m_grid_portfolioWeights.TabIndex = 6;
            this.m_grid_portfolioWeights.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_portfolioWeights} );
            this.m_grid_portfolioWeights.ProcessGridKey += new System.Windows.Forms.KeyEventHandler( this.m_grid_portfolioWeights_ProcessGridKey );
            // 
            // m_gridView_portfolioWeights
            // 
            this.m_gridView_portfolioWeights.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.m_gridView_portfolioWeights.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_gridView_portfolioWeights.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_gridView_portfolioWeights.GridControl = this.m_grid_portfolioWeights;
            this.m_gridView_portfolioWeights.Name = "m_gridView_portfolioWeights";
            this.m_gridView_portfolioWeights.OptionsBehavior.SummariesIgnoreNullValues = true;
            this.m_gridView_portfolioWeights.OptionsMenu.EnableFooterMenu = false;
            this.m_gridView_portfolioWeights.OptionsView.ColumnAutoWidth = false;
            this.m_gridView_portfolioWeights.OptionsView.EnableAppearanceEvenRow = true;
            this.m_gridView_portfolioWeights.OptionsView.ShowFooter = true;
            this.m_gridView_portfolioWeights.OptionsView.ShowGroupPanel = false;
            this.m_gridView_portfolioWeights.OptionsView.ShowHorzLines = false;
            this.m_gridView_portfolioWeights.OptionsView.ShowIndicator = false;
            // 
            // colWeightEditor
            // 
            this.colWeightEditor.AutoHeight = false;
            this.colWeightEditor.Name = "colWeightEditor";
            // 
            // m_button_OkButton
            // 
            this.m_button_OkButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_OkButton.Location = new System.Drawing.Point( 324, 0 );
            this.m_button_OkButton.Name = "m_button_OkButton";
            this.m_button_OkButton.Size = new System.Drawing.Size( 75, 24 );
            this.m_button_OkButton.TabIndex = 5;
            this.m_button_OkButton.Text = "OK";
            this.m_button_OkButton.Click += new System.EventHandler( this.m_button_OkButton_Click );
            // 
            // m_button_CancelButton
            // 
            this.m_button_CancelButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_CancelButton.Location = new System.Drawing.Point( 411, 0 );
            this.m_button_CancelButton.Name = "m_button_CancelButton";
            this.m_button_CancelButton.Size = new System.Drawing.Size( 75, 24 );
            this.m_button_CancelButton.TabIndex = 4;
            this.m_button_CancelButton.Text = "Cancel";
            this.m_button_CancelButton.Click += new System.EventHandler( this.m_button_CancelButton_Click );
            // 
            // portfoliosDataSetBindingSource
            // 
            this.portfoliosDataSetBindingSource.DataSource = typeof( EvdeNor.Datasets.PortfoliosDataSet );
            this.portfoliosDataSetBindingSource.Position = 0;
            // 
            // m_PanelManager
            // 
            this.m_PanelManager.ContainerControl = this;
            this.m_PanelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_PanelManager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_PanelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_PanelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_PanelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.m_panel_Main.Id = new System.Guid( "ec0e6d50-d845-453c-b51e-4e5b3523d54f" );
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Grid.Id = new System.Guid( "02740806-1a0b-4b50-9d5c-417048a3b541" );
            this.m_panel_Main.Panels.Add( this.m_panel_Grid );
            this.m_panel_Buttons.Id = new System.Guid( "94133408-2384-4b75-a5a6-ac09eda4a4ed" );
            this.m_panel_Main.Panels.Add( this.m_panel_Buttons );
            this.m_PanelManager.Panels.Add( this.m_panel_Main );
            // 
            // Design Time Panel Info:
            // 
            this.m_PanelManager.BeginPanelInfo();
            this.m_PanelManager.AddDockPanelInfo( new System.Guid( "ec0e6d50-d845-453c-b51e-4e5b3523d54f" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size( 486, 386 ), true );
            this.m_PanelManager.AddDockPanelInfo( new System.Guid( "02740806-1a0b-4b50-9d5c-417048a3b541" ), new System.Guid( "ec0e6d50-d845-453c-b51e-4e5b3523d54f" ), 358, true );
            this.m_PanelManager.AddDockPanelInfo( new System.Guid( "94133408-2384-4b75-a5a6-ac09eda4a4ed" ), new System.Guid( "ec0e6d50-d845-453c-b51e-4e5b3523d54f" ), 24, true );
            this.m_PanelManager.AddFloatingPanelInfo( new System.Guid( "ec0e6d50-d845-453c-b51e-4e5b3523d54f" ), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_PanelManager.AddFloatingPanelInfo( new System.Guid( "02740806-1a0b-4b50-9d5c-417048a3b541" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_PanelManager.AddFloatingPanelInfo( new System.Guid( "94133408-2384-4b75-a5a6-ac09eda4a4ed" ), new System.Drawing.Point( -1, -1 ), new System.Drawing.Size( -1, -1 ), false );
            this.m_PanelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point( 3, 3 );
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size( 486, 386 );
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_Grid
            // 
            this.m_panel_Grid.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Grid.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Grid.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Grid.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_panel_Grid.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_panel_Grid.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Grid.InnerContainer = this.m_panel_GridContainer;
            this.m_panel_Grid.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_Grid.Name = "m_panel_Grid";
            this.m_panel_Grid.Size = new System.Drawing.Size( 486, 358 );
            this.m_panel_Grid.TabIndex = 4;
            this.m_panel_Grid.Text = "Market Portfolio Weights";
            // 
            // m_panel_GridContainer
            // 
            this.m_panel_GridContainer.Controls.Add( this.m_grid_portfolioWeights );
            this.m_panel_GridContainer.Location = new System.Drawing.Point( 1, 1 );
            this.m_panel_GridContainer.Name = "m_panel_GridContainer";
            this.m_panel_GridContainer.Size = new System.Drawing.Size( 484, 356 );
            this.m_panel_GridContainer.TabIndex = 0;
            // 
            // m_panel_Buttons
            // 
            this.m_panel_Buttons.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_panel_Buttons.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
            this.m_panel_Buttons.InnerContainer = this.m_panel_ButtonsContainer;
            this.m_panel_Buttons.Location = new System.Drawing.Point( 0, 362 );
            this.m_panel_Buttons.Name = "m_panel_Buttons";
            this.m_panel_Buttons.Size = new System.Drawing.Size( 486, 24 );
            this.m_panel_Buttons.TabIndex = 4;
            this.m_panel_Buttons.Text = "Buttons";
            // 
            // m_panel_ButtonsContainer
            // 
            this.m_panel_ButtonsContainer.Controls.Add( this.m_button_OkButton );
            this.m_panel_ButtonsContainer.Controls.Add( this.m_panel_Spacer );
            this.m_panel_ButtonsContainer.Controls.Add( this.m_button_CancelButton );
            this.m_panel_ButtonsContainer.Location = new System.Drawing.Point( 0, 0 );
            this.m_panel_ButtonsContainer.Name = "m_panel_ButtonsContainer";
            this.m_panel_ButtonsContainer.Size = new System.Drawing.Size( 486, 24 );
            this.m_panel_ButtonsContainer.TabIndex = 0;
            // 
            // m_panel_Spacer
            // 
            this.m_panel_Spacer.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_Spacer.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_Spacer.Location = new System.Drawing.Point( 399, 0 );
            this.m_panel_Spacer.Name = "m_panel_Spacer";
            this.m_panel_Spacer.Size = new System.Drawing.Size( 12, 24 );
            this.m_panel_Spacer.TabIndex = 6;
            // 
            // FormMarketPortfolio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 492, 392 );
            this.Controls.Add( this.m_panel_Main );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MinimizeBox = false;
            this.Name = "FormMarketPortfolio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Market Portfolio Weights";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FormMarketPortfolio_FormClosed );
            ( (System.ComponentModel.ISupportInitialize)( this.m_grid_portfolioWeights ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_gridView_portfolioWeights ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.colWeightEditor ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.portfoliosDataSetBindingSource ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_PanelManager ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Main ) ).EndInit();
            this.m_panel_Main.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Grid ) ).EndInit();
            this.m_panel_Grid.ResumeLayout( false );
            this.m_panel_GridContainer.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_panel_Buttons ) ).EndInit();
            this.m_panel_Buttons.ResumeLayout( false );
            this.m_panel_ButtonsContainer.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private DevExpress.XtraGrid.GridControl m_grid_portfolioWeights;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_portfolioWeights;
        private DevExpress.XtraEditors.SimpleButton m_button_OkButton;
        private DevExpress.XtraEditors.SimpleButton m_button_CancelButton;
        private System.Windows.Forms.BindingSource portfoliosDataSetBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colWeightEditor;
        private Janus.Windows.UI.Dock.UIPanelManager m_PanelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Grid;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_GridContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Buttons;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ButtonsContainer;
        private System.Windows.Forms.Panel m_panel_Spacer;
    }
}
