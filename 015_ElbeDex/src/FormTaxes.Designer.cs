namespace ElbeDex {
    partial class FormTaxes {

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraTab.XtraTabControl m_tabControl_parameters;
        private DevExpress.XtraTab.XtraTabPage m_tabPage_parameters;
        private DevExpress.XtraGrid.GridControl m_grid_Taxes;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_Taxes;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colSelectedDisplayNameEditor;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_QualifiedDividendsTaxRate;
        private DevExpress.XtraEditors.SpinEdit m_spinEdit_LongTermGainsTaxRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colIncomeTaxWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colDividendsWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colLongTermWeightEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colUnrealizedGainsEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colEffectiveTaxRateEditor;
        private DevExpress.XtraEditors.LabelControl m_label_LongTermCapitalGainsTaxRate;
        private DevExpress.XtraEditors.LabelControl m_label_QualifiedDividends;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colFederalTaxRates;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colFederalTaxRateEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colStateTaxRates;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colStateTaxRateEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colUnrealizedShortTermGains;
        private DevExpress.XtraGrid.Columns.GridColumn colQualifiedDividends;
        private DevExpress.XtraGrid.Columns.GridColumn colUnrealizedLongTermGains;
        private DevExpress.XtraGrid.Columns.GridColumn colUnrealizedGains;
        private DevExpress.XtraGrid.Columns.GridColumn colEffectiveTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomEffectiveTaxRates;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colSeriesName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colCustomEffectiveTaxRateEditor;
        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ListBoxControl m_listBox_TaxTypes;
        private Janus.Windows.UI.Dock.UIPanelManager m_panelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_TopContent;
        private Janus.Windows.UI.Dock.UIPanel m_panel_EffectiveTaxRates;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_EffectiveTaxRatesContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_TaxTypes;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_TaxTypesContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Parameters;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ParametersContainer;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            m_grid_Taxes = new DevExpress.XtraGrid.GridControl();
            m_gridView_Taxes = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSeriesName = new DevExpress.XtraGrid.Columns.GridColumn();
            colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            colFederalTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            colFederalTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colStateTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            colStateTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colUnrealizedShortTermGains = new DevExpress.XtraGrid.Columns.GridColumn();
            colIncomeTaxWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colQualifiedDividends = new DevExpress.XtraGrid.Columns.GridColumn();
            colDividendsWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colUnrealizedLongTermGains = new DevExpress.XtraGrid.Columns.GridColumn();
            colLongTermWeightEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colUnrealizedGains = new DevExpress.XtraGrid.Columns.GridColumn();
            colEffectiveTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            colCustomEffectiveTaxRates = new DevExpress.XtraGrid.Columns.GridColumn();
            colCustomEffectiveTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            colSelectedDisplayNameEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colUnrealizedGainsEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colEffectiveTaxRateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            m_tabControl_parameters = new DevExpress.XtraTab.XtraTabControl();
            m_tabPage_parameters = new DevExpress.XtraTab.XtraTabPage();
            m_label_LongTermCapitalGainsTaxRate = new DevExpress.XtraEditors.LabelControl();
            m_label_QualifiedDividends = new DevExpress.XtraEditors.LabelControl();
            m_spinEdit_LongTermGainsTaxRate = new DevExpress.XtraEditors.SpinEdit();
            m_spinEdit_QualifiedDividendsTaxRate = new DevExpress.XtraEditors.SpinEdit();
            m_listBox_TaxTypes = new DevExpress.XtraEditors.ListBoxControl();
            m_barManager = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            m_panelManager = new Janus.Windows.UI.Dock.UIPanelManager(components);
            m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            m_panel_TopContent = new Janus.Windows.UI.Dock.UIPanelGroup();
            m_panel_TaxTypes = new Janus.Windows.UI.Dock.UIPanel();
            m_panel_TaxTypesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            m_panel_Parameters = new Janus.Windows.UI.Dock.UIPanel();
            m_panel_ParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            m_panel_EffectiveTaxRates = new Janus.Windows.UI.Dock.UIPanel();
            m_panel_EffectiveTaxRatesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            ((System.ComponentModel.ISupportInitialize)(m_grid_Taxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_gridView_Taxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colFederalTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colStateTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colIncomeTaxWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colDividendsWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colLongTermWeightEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colCustomEffectiveTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colSelectedDisplayNameEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colUnrealizedGainsEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colEffectiveTaxRateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_tabControl_parameters)).BeginInit();
            m_tabControl_parameters.SuspendLayout();
            m_tabPage_parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_spinEdit_LongTermGainsTaxRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_spinEdit_QualifiedDividendsTaxRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_listBox_TaxTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_panelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_panel_Main)).BeginInit();
            m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_panel_TopContent)).BeginInit();
            m_panel_TopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_panel_TaxTypes)).BeginInit();
            m_panel_TaxTypes.SuspendLayout();
            m_panel_TaxTypesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_panel_Parameters)).BeginInit();
            m_panel_Parameters.SuspendLayout();
            m_panel_ParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_panel_EffectiveTaxRates)).BeginInit();
            m_panel_EffectiveTaxRates.SuspendLayout();
            m_panel_EffectiveTaxRatesContainer.SuspendLayout();
            SuspendLayout();
            // 
            // m_grid_Taxes
            // 
            m_grid_Taxes.AllowDrop = true;
            m_grid_Taxes.Dock = System.Windows.Forms.DockStyle.Fill;
            m_grid_Taxes.Location = new System.Drawing.Point(0, 0);
            m_grid_Taxes.MainView = m_gridView_Taxes;
            m_grid_Taxes.Name = "m_grid_Taxes";
            m_grid_Taxes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                colSelectedDisplayNameEditor,
                colFederalTaxRateEditor,
                colStateTaxRateEditor,
                colIncomeTaxWeightEditor,
                colDividendsWeightEditor,
                colLongTermWeightEditor,
                colUnrealizedGainsEditor,
                colEffectiveTaxRateEditor,
                colCustomEffectiveTaxRateEditor});
            m_grid_Taxes.Size = new System.Drawing.Size(703, 391);
            m_grid_Taxes.TabIndex = 1;
            m_grid_Taxes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                m_gridView_Taxes});
            m_grid_Taxes.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(m_GrdTaxes_OnProcessGridKey);
            // 
            // m_gridView_Taxes
            // 
            m_gridView_Taxes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            m_gridView_Taxes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colSeriesName,
                colDisplayName,
                colFederalTaxRates,
                colStateTaxRates,
                colUnrealizedShortTermGains,
                colQualifiedDividends,
                colUnrealizedLongTermGains,
                colUnrealizedGains,
                colEffectiveTaxRates,
                colCustomEffectiveTaxRates,
                colOrder});
            m_gridView_Taxes.GridControl = m_grid_Taxes;
            m_gridView_Taxes.Name = "m_gridView_Taxes";
            m_gridView_Taxes.OptionsCustomization.AllowColumnMoving = false;
            m_gridView_Taxes.OptionsCustomization.AllowFilter = false;
            m_gridView_Taxes.OptionsCustomization.AllowGroup = false;
            m_gridView_Taxes.OptionsCustomization.AllowQuickHideColumns = false;
            m_gridView_Taxes.OptionsCustomization.AllowSort = false;
            m_gridView_Taxes.OptionsSelection.MultiSelect = true;
            m_gridView_Taxes.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            m_gridView_Taxes.OptionsView.ShowGroupPanel = false;
            m_gridView_Taxes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(m_gridView_Taxes_PopupMenuShowing);
            // 
            // colSeriesName
            // 
            colSeriesName.FieldName = "SeriesName";
            colSeriesName.MinWidth = 200;
            colSeriesName.Name = "colSeriesName";
            // 
            // colDisplayName
            // 
            colDisplayName.FieldName = "DisplayName";
            colDisplayName.Name = "colDisplayName";
            colDisplayName.Visible = true;
            colDisplayName.VisibleIndex = 0;
            // 
            // colFederalTaxRates
            // 
            colFederalTaxRates.ColumnEdit = colFederalTaxRateEditor;
            colFederalTaxRates.FieldName = "FederalTaxRates";
            colFederalTaxRates.Name = "colFederalTaxRates";
            colFederalTaxRates.Visible = true;
            colFederalTaxRates.VisibleIndex = 1;
            // 
            // colFederalTaxRateEditor
            // 
            colFederalTaxRateEditor.AutoHeight = false;
            colFederalTaxRateEditor.DisplayFormat.FormatString = "0.00";
            colFederalTaxRateEditor.EditFormat.FormatString = "0.00";
            colFederalTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colFederalTaxRateEditor.Name = "colFederalTaxRateEditor";
            colFederalTaxRateEditor.Leave += new System.EventHandler(colFederalTaxRateEditor_OnLeave);
            // 
            // colStateTaxRates
            // 
            colStateTaxRates.ColumnEdit = colStateTaxRateEditor;
            colStateTaxRates.FieldName = "StateTaxRates";
            colStateTaxRates.Name = "colStateTaxRates";
            colStateTaxRates.Visible = true;
            colStateTaxRates.VisibleIndex = 2;
            // 
            // colStateTaxRateEditor
            // 
            colStateTaxRateEditor.AutoHeight = false;
            colStateTaxRateEditor.DisplayFormat.FormatString = "0.00";
            colStateTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colStateTaxRateEditor.EditFormat.FormatString = "0.00";
            colStateTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colStateTaxRateEditor.Name = "colStateTaxRateEditor";
            colStateTaxRateEditor.Leave += new System.EventHandler(colStateTaxRateEditor_OnLeave);
            // 
            // colUnrealizedShortTermGains
            // 
            colUnrealizedShortTermGains.Caption = "Income (Realized Short-Term)";
            colUnrealizedShortTermGains.ColumnEdit = colIncomeTaxWeightEditor;
            colUnrealizedShortTermGains.FieldName = "UnrealizedShortTermGains";
            colUnrealizedShortTermGains.Name = "colUnrealizedShortTermGains";
            colUnrealizedShortTermGains.Visible = true;
            colUnrealizedShortTermGains.VisibleIndex = 3;
            // 
            // colIncomeTaxWeightEditor
            // 
            colIncomeTaxWeightEditor.AutoHeight = false;
            colIncomeTaxWeightEditor.DisplayFormat.FormatString = "0.00";
            colIncomeTaxWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colIncomeTaxWeightEditor.EditFormat.FormatString = "0.00";
            colIncomeTaxWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colIncomeTaxWeightEditor.Name = "colIncomeTaxWeightEditor";
            colIncomeTaxWeightEditor.Leave += new System.EventHandler(colIncomeTaxWeightEditor_OnLeave);
            // 
            // colQualifiedDividends
            // 
            colQualifiedDividends.ColumnEdit = colDividendsWeightEditor;
            colQualifiedDividends.FieldName = "QualifiedDividends";
            colQualifiedDividends.Name = "colQualifiedDividends";
            colQualifiedDividends.Visible = true;
            colQualifiedDividends.VisibleIndex = 4;
            // 
            // colDividendsWeightEditor
            // 
            colDividendsWeightEditor.AutoHeight = false;
            colDividendsWeightEditor.DisplayFormat.FormatString = "0.00";
            colDividendsWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDividendsWeightEditor.EditFormat.FormatString = "0.00";
            colDividendsWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDividendsWeightEditor.Name = "colDividendsWeightEditor";
            colDividendsWeightEditor.Leave += new System.EventHandler(colDividendsWeightEditor_OnLeave);
            // 
            // colUnrealizedLongTermGains
            // 
            colUnrealizedLongTermGains.Caption = "Realized Long-Term Gains";
            colUnrealizedLongTermGains.ColumnEdit = colLongTermWeightEditor;
            colUnrealizedLongTermGains.FieldName = "UnrealizedLongTermGains";
            colUnrealizedLongTermGains.Name = "colUnrealizedLongTermGains";
            colUnrealizedLongTermGains.Visible = true;
            colUnrealizedLongTermGains.VisibleIndex = 5;
            // 
            // colLongTermWeightEditor
            // 
            colLongTermWeightEditor.AutoHeight = false;
            colLongTermWeightEditor.DisplayFormat.FormatString = "0.00";
            colLongTermWeightEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLongTermWeightEditor.EditFormat.FormatString = "0.00";
            colLongTermWeightEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLongTermWeightEditor.Name = "colLongTermWeightEditor";
            colLongTermWeightEditor.Leave += new System.EventHandler(colLongTermWeightEditor_OnLeave);
            // 
            // colUnrealizedGains
            // 
            colUnrealizedGains.FieldName = "UnrealizedGains";
            colUnrealizedGains.Name = "colUnrealizedGains";
            colUnrealizedGains.OptionsColumn.AllowEdit = false;
            colUnrealizedGains.Visible = true;
            colUnrealizedGains.VisibleIndex = 6;
            // 
            // colEffectiveTaxRates
            // 
            colEffectiveTaxRates.FieldName = "EffectiveTaxRates";
            colEffectiveTaxRates.Name = "colEffectiveTaxRates";
            colEffectiveTaxRates.OptionsColumn.AllowEdit = false;
            colEffectiveTaxRates.Visible = true;
            colEffectiveTaxRates.VisibleIndex = 7;
            // 
            // colCustomEffectiveTaxRates
            // 
            colCustomEffectiveTaxRates.ColumnEdit = colCustomEffectiveTaxRateEditor;
            colCustomEffectiveTaxRates.FieldName = "CustomEffectiveTaxRates";
            colCustomEffectiveTaxRates.MaxWidth = 150;
            colCustomEffectiveTaxRates.MinWidth = 150;
            colCustomEffectiveTaxRates.Name = "colCustomEffectiveTaxRates";
            // 
            // colCustomEffectiveTaxRateEditor
            // 
            colCustomEffectiveTaxRateEditor.AutoHeight = false;
            colCustomEffectiveTaxRateEditor.DisplayFormat.FormatString = "0.00";
            colCustomEffectiveTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCustomEffectiveTaxRateEditor.EditFormat.FormatString = "0.00";
            colCustomEffectiveTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCustomEffectiveTaxRateEditor.Name = "colCustomEffectiveTaxRateEditor";
            colCustomEffectiveTaxRateEditor.Leave += new System.EventHandler(colCustomEffectiveTaxRateEditor_OnLeave);
            // 
            // colOrder
            // 
            colOrder.FieldName = "Order";
            colOrder.Name = "colOrder";
            // 
            // colSelectedDisplayNameEditor
            // 
            colSelectedDisplayNameEditor.AutoHeight = false;
            colSelectedDisplayNameEditor.LookAndFeel.SkinName = "Office 2007 Green";
            colSelectedDisplayNameEditor.Name = "colSelectedDisplayNameEditor";
            // 
            // colUnrealizedGainsEditor
            // 
            colUnrealizedGainsEditor.AutoHeight = false;
            colUnrealizedGainsEditor.DisplayFormat.FormatString = "0.00";
            colUnrealizedGainsEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUnrealizedGainsEditor.Name = "colUnrealizedGainsEditor";
            // 
            // colEffectiveTaxRateEditor
            // 
            colEffectiveTaxRateEditor.AutoHeight = false;
            colEffectiveTaxRateEditor.DisplayFormat.FormatString = "0.00";
            colEffectiveTaxRateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colEffectiveTaxRateEditor.EditFormat.FormatString = "0.00";
            colEffectiveTaxRateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colEffectiveTaxRateEditor.Name = "colEffectiveTaxRateEditor";
            // 
            // m_tabControl_parameters
            // 
            m_tabControl_parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            m_tabControl_parameters.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            m_tabControl_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tabControl_parameters.Location = new System.Drawing.Point(0, 0);
            m_tabControl_parameters.Margin = new System.Windows.Forms.Padding(0);
            m_tabControl_parameters.Name = "m_tabControl_parameters";
            m_tabControl_parameters.PaintStyleName = "PropertyView";
            m_tabControl_parameters.SelectedTabPage = m_tabPage_parameters;
            m_tabControl_parameters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            m_tabControl_parameters.Size = new System.Drawing.Size(499, 126);
            m_tabControl_parameters.TabIndex = 7;
            m_tabControl_parameters.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                m_tabPage_parameters});
            // 
            // m_tabPage_parameters
            // 
            m_tabPage_parameters.Controls.Add(m_label_LongTermCapitalGainsTaxRate);
            m_tabPage_parameters.Controls.Add(m_label_QualifiedDividends);
            m_tabPage_parameters.Controls.Add(m_spinEdit_LongTermGainsTaxRate);
            m_tabPage_parameters.Controls.Add(m_spinEdit_QualifiedDividendsTaxRate);
            m_tabPage_parameters.Margin = new System.Windows.Forms.Padding(0);
            m_tabPage_parameters.Name = "m_tabPage_parameters";
            m_tabPage_parameters.Size = new System.Drawing.Size(499, 126);
            m_tabPage_parameters.Text = "Parameters";
            // 
            // m_label_LongTermCapitalGainsTaxRate
            // 
            m_label_LongTermCapitalGainsTaxRate.Location = new System.Drawing.Point(20, 45);
            m_label_LongTermCapitalGainsTaxRate.Name = "m_label_LongTermCapitalGainsTaxRate";
            m_label_LongTermCapitalGainsTaxRate.Size = new System.Drawing.Size(165, 13);
            m_label_LongTermCapitalGainsTaxRate.TabIndex = 3;
            m_label_LongTermCapitalGainsTaxRate.Text = "Long-term Capital Gains Tax Rate:";
            // 
            // m_label_QualifiedDividends
            // 
            m_label_QualifiedDividends.Location = new System.Drawing.Point(20, 20);
            m_label_QualifiedDividends.Name = "m_label_QualifiedDividends";
            m_label_QualifiedDividends.Size = new System.Drawing.Size(137, 13);
            m_label_QualifiedDividends.TabIndex = 2;
            m_label_QualifiedDividends.Text = "Qualified Dividend Tax Rate:";
            // 
            // m_spinEdit_LongTermGainsTaxRate
            // 
            m_spinEdit_LongTermGainsTaxRate.EditValue = new decimal(new int[] {
                20,
                0,
                0,
                131072});
            m_spinEdit_LongTermGainsTaxRate.Location = new System.Drawing.Point(201, 42);
            m_spinEdit_LongTermGainsTaxRate.Name = "m_spinEdit_LongTermGainsTaxRate";
            m_spinEdit_LongTermGainsTaxRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            m_spinEdit_LongTermGainsTaxRate.Properties.DisplayFormat.FormatString = "0.00";
            m_spinEdit_LongTermGainsTaxRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            m_spinEdit_LongTermGainsTaxRate.Properties.EditFormat.FormatString = "0.00";
            m_spinEdit_LongTermGainsTaxRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            m_spinEdit_LongTermGainsTaxRate.Properties.Increment = new decimal(new int[] {
                1,
                0,
                0,
                131072});
            m_spinEdit_LongTermGainsTaxRate.Size = new System.Drawing.Size(100, 20);
            m_spinEdit_LongTermGainsTaxRate.TabIndex = 1;
            m_spinEdit_LongTermGainsTaxRate.EditValueChanged += new System.EventHandler(m_SpnLongTermGainsTaxRate_OnEditValueChanged);
            // 
            // m_spinEdit_QualifiedDividendsTaxRate
            // 
            m_spinEdit_QualifiedDividendsTaxRate.EditValue = new decimal(new int[] {
                15,
                0,
                0,
                131072});
            m_spinEdit_QualifiedDividendsTaxRate.Location = new System.Drawing.Point(201, 17);
            m_spinEdit_QualifiedDividendsTaxRate.Name = "m_spinEdit_QualifiedDividendsTaxRate";
            m_spinEdit_QualifiedDividendsTaxRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            m_spinEdit_QualifiedDividendsTaxRate.Properties.DisplayFormat.FormatString = "0.00";
            m_spinEdit_QualifiedDividendsTaxRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            m_spinEdit_QualifiedDividendsTaxRate.Properties.EditFormat.FormatString = "0.00";
            m_spinEdit_QualifiedDividendsTaxRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            m_spinEdit_QualifiedDividendsTaxRate.Properties.Increment = new decimal(new int[] {
                1,
                0,
                0,
                131072});
            m_spinEdit_QualifiedDividendsTaxRate.Size = new System.Drawing.Size(100, 20);
            m_spinEdit_QualifiedDividendsTaxRate.TabIndex = 0;
            m_spinEdit_QualifiedDividendsTaxRate.EditValueChanged += new System.EventHandler(m_SpnQualifiedDividendsTaxRate_OnEditValueChanged);
            // 
            // m_listBox_TaxTypes
            // 
            m_listBox_TaxTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            m_listBox_TaxTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            m_listBox_TaxTypes.Location = new System.Drawing.Point(0, 0);
            m_listBox_TaxTypes.Name = "m_listBox_TaxTypes";
            m_listBox_TaxTypes.Size = new System.Drawing.Size(198, 126);
            m_listBox_TaxTypes.TabIndex = 0;
            m_listBox_TaxTypes.SelectedIndexChanged += new System.EventHandler(m_listBox_TaxTypes_OnSelectedIndexChanged);
            // 
            // m_barManager
            // 
            m_barManager.DockControls.Add(barDockControlTop);
            m_barManager.DockControls.Add(barDockControlBottom);
            m_barManager.DockControls.Add(barDockControlLeft);
            m_barManager.DockControls.Add(barDockControlRight);
            m_barManager.Form = this;
            m_barManager.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(711, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 575);
            barDockControlBottom.Size = new System.Drawing.Size(711, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 575);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(711, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 575);
            // 
            // m_panelManager
            // 
            m_panelManager.AllowPanelDrag = false;
            m_panelManager.AllowPanelDrop = false;
            m_panelManager.AllowPanelResize = false;
            m_panelManager.ContainerControl = this;
            m_panelManager.DefaultPanelSettings.ActiveCaptionMode = (Janus.Windows.UI.Dock.ActiveCaptionMode)3;
            m_panelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            m_panelManager.DefaultPanelSettings.CaptionStyle = (Janus.Windows.UI.Dock.PanelCaptionStyle)2;
            m_panelManager.DefaultPanelSettings.CloseButtonVisible = false;
            m_panelManager.VisualStyle = (Janus.Windows.UI.Dock.PanelVisualStyle)6;
            m_panel_Main.Id = new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d");
            m_panel_Main.StaticGroup = true;
            m_panel_TopContent.Id = new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7");
            m_panel_TopContent.StaticGroup = true;
            m_panel_TaxTypes.Id = new System.Guid("fa2a56be-a721-4d0f-a736-95497103c413");
            m_panel_TopContent.Panels.Add(m_panel_TaxTypes);
            m_panel_Parameters.Id = new System.Guid("298be661-db5c-4de3-83f5-45b5079c012a");
            m_panel_TopContent.Panels.Add(m_panel_Parameters);
            m_panel_Main.Panels.Add(m_panel_TopContent);
            m_panel_EffectiveTaxRates.Id = new System.Guid("631c9f50-953a-4496-8457-2b25806b6888");
            m_panel_Main.Panels.Add(m_panel_EffectiveTaxRates);
            m_panelManager.Panels.Add(m_panel_Main);
            // 
            // Design Time Panel Info:
            // 
            m_panelManager.BeginPanelInfo();
            m_panelManager.AddDockPanelInfo(new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(705, 569), true);
            m_panelManager.AddDockPanelInfo(new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 150, true);
            m_panelManager.AddDockPanelInfo(new System.Guid("fa2a56be-a721-4d0f-a736-95497103c413"), new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), 200, true);
            m_panelManager.AddDockPanelInfo(new System.Guid("298be661-db5c-4de3-83f5-45b5079c012a"), new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), 501, true);
            m_panelManager.AddDockPanelInfo(new System.Guid("631c9f50-953a-4496-8457-2b25806b6888"), new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), 415, true);
            m_panelManager.AddFloatingPanelInfo(new System.Guid("ff97b089-79c7-4a39-8da7-4e7b7d541d2d"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            m_panelManager.AddFloatingPanelInfo(new System.Guid("4c07e966-402f-4456-8ced-1ee22b288af7"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            m_panelManager.AddFloatingPanelInfo(new System.Guid("fa2a56be-a721-4d0f-a736-95497103c413"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            m_panelManager.AddFloatingPanelInfo(new System.Guid("298be661-db5c-4de3-83f5-45b5079c012a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            m_panelManager.AddFloatingPanelInfo(new System.Guid("631c9f50-953a-4496-8457-2b25806b6888"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            m_panelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            m_panel_Main.Location = new System.Drawing.Point(3, 3);
            m_panel_Main.Name = "m_panel_Main";
            m_panel_Main.Size = new System.Drawing.Size(705, 569);
            m_panel_Main.TabIndex = 4;
            // 
            // m_panel_TopContent
            // 
            m_panel_TopContent.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            m_panel_TopContent.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            m_panel_TopContent.Location = new System.Drawing.Point(0, 0);
            m_panel_TopContent.MaximumSize = new System.Drawing.Size(-1, 200);
            m_panel_TopContent.MinimumSize = new System.Drawing.Size(-1, 150);
            m_panel_TopContent.Name = "m_panel_TopContent";
            m_panel_TopContent.Size = new System.Drawing.Size(705, 150);
            m_panel_TopContent.TabIndex = 4;
            // 
            // m_panel_TaxTypes
            // 
            m_panel_TaxTypes.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            m_panel_TaxTypes.InnerContainer = m_panel_TaxTypesContainer;
            m_panel_TaxTypes.Location = new System.Drawing.Point(0, 0);
            m_panel_TaxTypes.Name = "m_panel_TaxTypes";
            m_panel_TaxTypes.Size = new System.Drawing.Size(200, 150);
            m_panel_TaxTypes.TabIndex = 4;
            m_panel_TaxTypes.Text = "Taxes";
            // 
            // m_panel_TaxTypesContainer
            // 
            m_panel_TaxTypesContainer.Controls.Add(m_listBox_TaxTypes);
            m_panel_TaxTypesContainer.Location = new System.Drawing.Point(1, 23);
            m_panel_TaxTypesContainer.Name = "m_panel_TaxTypesContainer";
            m_panel_TaxTypesContainer.Size = new System.Drawing.Size(198, 126);
            m_panel_TaxTypesContainer.TabIndex = 0;
            // 
            // m_panel_Parameters
            // 
            m_panel_Parameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            m_panel_Parameters.InnerContainer = m_panel_ParametersContainer;
            m_panel_Parameters.Location = new System.Drawing.Point(204, 0);
            m_panel_Parameters.Name = "m_panel_Parameters";
            m_panel_Parameters.Size = new System.Drawing.Size(501, 150);
            m_panel_Parameters.TabIndex = 4;
            m_panel_Parameters.Text = "Parameters";
            // 
            // m_panel_ParametersContainer
            // 
            m_panel_ParametersContainer.Controls.Add(m_tabControl_parameters);
            m_panel_ParametersContainer.Location = new System.Drawing.Point(1, 23);
            m_panel_ParametersContainer.Name = "m_panel_ParametersContainer";
            m_panel_ParametersContainer.Size = new System.Drawing.Size(499, 126);
            m_panel_ParametersContainer.TabIndex = 0;
            // 
            // m_panel_EffectiveTaxRates
            // 
            m_panel_EffectiveTaxRates.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            m_panel_EffectiveTaxRates.InnerContainer = m_panel_EffectiveTaxRatesContainer;
            m_panel_EffectiveTaxRates.Location = new System.Drawing.Point(0, 154);
            m_panel_EffectiveTaxRates.Name = "m_panel_EffectiveTaxRates";
            m_panel_EffectiveTaxRates.Size = new System.Drawing.Size(705, 415);
            m_panel_EffectiveTaxRates.TabIndex = 4;
            m_panel_EffectiveTaxRates.Text = "Effective TaxRates";
            // 
            // m_panel_EffectiveTaxRatesContainer
            // 
            m_panel_EffectiveTaxRatesContainer.Controls.Add(m_grid_Taxes);
            m_panel_EffectiveTaxRatesContainer.Location = new System.Drawing.Point(1, 23);
            m_panel_EffectiveTaxRatesContainer.Name = "m_panel_EffectiveTaxRatesContainer";
            m_panel_EffectiveTaxRatesContainer.Size = new System.Drawing.Size(703, 391);
            m_panel_EffectiveTaxRatesContainer.TabIndex = 0;
            // 
            // FormTaxes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(m_panel_Main);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "FormTaxes";
            Size = new System.Drawing.Size(711, 575);
            ((System.ComponentModel.ISupportInitialize)(m_grid_Taxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_gridView_Taxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colFederalTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colStateTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colIncomeTaxWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colDividendsWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colLongTermWeightEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colCustomEffectiveTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colSelectedDisplayNameEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colUnrealizedGainsEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colEffectiveTaxRateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_tabControl_parameters)).EndInit();
            m_tabControl_parameters.ResumeLayout(false);
            m_tabPage_parameters.ResumeLayout(false);
            m_tabPage_parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_spinEdit_LongTermGainsTaxRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_spinEdit_QualifiedDividendsTaxRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_listBox_TaxTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_panelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_panel_Main)).EndInit();
            m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_panel_TopContent)).EndInit();
            m_panel_TopContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_panel_TaxTypes)).EndInit();
            m_panel_TaxTypes.ResumeLayout(false);
            m_panel_TaxTypesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_panel_Parameters)).EndInit();
            m_panel_Parameters.ResumeLayout(false);
            m_panel_ParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_panel_EffectiveTaxRates)).EndInit();
            m_panel_EffectiveTaxRates.ResumeLayout(false);
            m_panel_EffectiveTaxRatesContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
