/*
 * Shows a dialog step where time-series observations are entered in a grid, with one date row per
 * period at the chosen frequency (Quarterly, Monthly or Daily) and one column per series.
 * DataAccess supplies the table dt for the current frequency, and edits are written back through
 * DataAccess.UpdateDataSet when the data is marked modified, on Back, on a frequency change or on
 * closing. The Yahoo update fetches every series whose provider is "Yahoo" at the current
 * frequency, then writes the values into dt by date. Three flags keep the event handlers from
 * interfering: started, isYahooUpdating and m_loadingForm. The constructor picks the starting
 * frequency, and each time the form becomes visible it re-applies that frequency, binds and marks
 * itself started.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using EvdeNor;
using Matlab = MathWorks.MATLAB.NET.Arrays;
using System.Text;
using WPA30FormStatus;

namespace TimeSeriesUT
{
	#region class DlgEnterTimeData

	/// <summary>
	/// Summary description for DlgEnterTimeData.
	/// </summary>
	public class DlgEnterTimeData : System.Windows.Forms.Form
	{
        #region data
        /// <summary>
        /// Form shown again by Back and closed whenever this form closes.
        /// </summary>
        private Form m_prev_form;
    	private System.ComponentModel.Container components = null;
    	/// <summary>
    	/// Static, so every instance shares one value and the last writer wins.
    	/// </summary>
    	public static string m_frequency_str = null;
        /// <summary>
        /// False until the form has been shown, and set back to false by Back. While false,
        /// frequency combo changes neither save nor rebind.
        /// </summary>
        private bool started;
        private bool isYahooUpdating;
        /// <summary>
        /// Grid data: column 0 holds date strings and every other column is named after a series.
        /// Several DataAccess calls return a replacement table, which is stored here.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Current frequency. BindData sets it by casting the combo position, so combo order and
        /// enum order must agree.
        /// </summary>
        private DataAccess.FreqType index;
        /// <summary>
        /// Combo position applied each time the form becomes visible.
        /// </summary>
        private int start_index;
        /// <summary>
        /// While true, OnSelectionChanged does not fill dates into the new-record row.
        /// </summary>
        private bool m_loadingForm;
        private int maxrows;
        /// <summary>
        /// Series name mapped to an ArrayList holding the returned dates at position 0 and the
        /// values at position 1. It is rebuilt on every pull.
        /// </summary>
        private Hashtable m_yahoo_data;
        /// <summary>
        /// Copied from the argument of DoYahooPullThread and read by DoYahooPull.
        /// </summary>
        private bool m_check_empty;
        /// <summary>
        /// Static and shared by every dialog. It is set through JanusUtilsInstance before
        /// InitializeComponent runs.
        /// </summary>
        private static JanusUtils m_JanusUtils;
        private static bool m_Initialized = false;

        private System.Windows.Forms.Label m_label_Frequency;
        private System.Windows.Forms.Label m_label_Date;
        private Janus.Windows.GridEX.GridEX m_data_grid;
        private System.Data.DataSet NewDataSet;
        private System.Windows.Forms.ContextMenuStrip m_ctx_menu;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_paste;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem m_mnu_delete_ros;
        private Janus.Windows.UI.Dock.UIPanelManager m_PanelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanel m_panel_TopDescription;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_TopDescriptionContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_DataGrid;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_DataGridContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Bottom;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_BottomContainer;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_TopControlsContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_TopControls;
        private Janus.Windows.CalendarCombo.CalendarCombo m_calendarCombo_SelectDate;
        private DevExpress.XtraEditors.SimpleButton m_button_SelectDate;
        private DevExpress.XtraEditors.ComboBoxEdit m_comboBox_Frequency;
        private DevExpress.XtraEditors.SimpleButton m_button_UpdateYahoo;
        private System.Windows.Forms.Panel m_panel_SpacerPasteYahoo;
        private DevExpress.XtraEditors.SimpleButton m_button_Paste;
        private DevExpress.XtraEditors.SimpleButton m_button_Back;
        private System.Windows.Forms.Panel m_panel_SpacerBackFinish;
        private DevExpress.XtraEditors.SimpleButton m_button_Finish;
        private System.Windows.Forms.Panel m_panel_SpacerFinishCancel;
        private DevExpress.XtraEditors.SimpleButton m_button_Cancel;

        #endregion

        #region constructor

        /// <summary>
        /// When almeRio is true, the icon loaded from resources is replaced by the one from
        /// EvdeNor.Utility.GetGXIcon.
        /// </summary>
        public DlgEnterTimeData(Form prev_form, string frequency_str,bool almeRio)
		{
            m_JanusUtils = this.JanusUtilsInstance;

            m_prev_form = prev_form;
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

            if (almeRio)
            {
                this.Icon = EvdeNor.Utility.GetGXIcon();
            }



            // Must be false before ChangeFrequency sets the combo. That assignment raises
            // SelectedIndexChanged, and the handler must not save or bind yet.
            this.started = false;
            // For an unrecognised string ChangeFrequency returns 0, so the form then opens on
            // combo position 0, Quarterly.
            m_frequency_str = frequency_str;
            //keep starting frequency for step inputs
            this.start_index = this.ChangeFrequency(frequency_str);

		}

        #endregion

        #region JanusUtilsInstance

        /// <summary>
        /// One instance is created on first use and shared by every dialog through static fields.
        /// </summary>
        public JanusUtils JanusUtilsInstance
        {
            get
            {
                // After the first call, every later call returns the stored instance.
                if (m_Initialized)
                {
                    return m_JanusUtils;
                }
                m_JanusUtils = new JanusUtils();
                m_Initialized = true;
                return m_JanusUtils;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the designer component container, which owns the context menu and the panel
        /// manager, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides the layout, this connects the handlers: grid SelectionChanged, the three context
        /// menu items, combo SelectedIndexChanged, the bottom buttons and the form's Activated,
        /// FormClosing, FormClosed and VisibleChanged events. The Paste button and the Paste menu
        /// item share OnPasteClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout m_data_grid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgEnterTimeData));
            this.m_label_Frequency = new System.Windows.Forms.Label();
            this.m_label_Date = new System.Windows.Forms.Label();
            this.m_data_grid = new Janus.Windows.GridEX.GridEX();
            this.m_ctx_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_mnu_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnu_delete_ros = new System.Windows.Forms.ToolStripMenuItem();
            this.NewDataSet = new System.Data.DataSet();
            this.m_PanelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_TopDescription = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_TopDescriptionContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_comboBox_Frequency = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_button_SelectDate = new DevExpress.XtraEditors.SimpleButton();
            this.m_calendarCombo_SelectDate = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.m_panel_DataGrid = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_DataGridContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_Bottom = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_BottomContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_button_UpdateYahoo = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_SpacerPasteYahoo = new System.Windows.Forms.Panel();
            this.m_button_Paste = new DevExpress.XtraEditors.SimpleButton();
            this.m_button_Back = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_SpacerBackFinish = new System.Windows.Forms.Panel();
            this.m_button_Finish = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_SpacerFinishCancel = new System.Windows.Forms.Panel();
            this.m_button_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.m_panel_TopControlsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_panel_TopControls = new Janus.Windows.UI.Dock.UIPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_data_grid)).BeginInit();
            this.m_ctx_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopDescription)).BeginInit();
            this.m_panel_TopDescription.SuspendLayout();
            this.m_panel_TopDescriptionContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_Frequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DataGrid)).BeginInit();
            this.m_panel_DataGrid.SuspendLayout();
            this.m_panel_DataGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Bottom)).BeginInit();
            this.m_panel_Bottom.SuspendLayout();
            this.m_panel_BottomContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopControls)).BeginInit();
            this.m_panel_TopControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_label_Frequency
            // 
            this.m_label_Frequency.AutoSize = true;
            this.m_label_Frequency.BackColor = System.Drawing.Color.Transparent;
            this.m_label_Frequency.Location = new System.Drawing.Point(8, 7);
            this.m_label_Frequency.Name = "m_label_Frequency";
            this.m_label_Frequency.Size = new System.Drawing.Size(60, 13);
            this.m_label_Frequency.TabIndex = 13;
            this.m_label_Frequency.Text = "Frequency:";
            // 
            // m_label_Date
            // 
            this.m_label_Date.AutoSize = true;
            this.m_label_Date.BackColor = System.Drawing.Color.Transparent;
            this.m_label_Date.Location = new System.Drawing.Point(421, 7);
            this.m_label_Date.Name = "m_label_Date";
            this.m_label_Date.Size = new System.Drawing.Size(100, 13);
            this.m_label_Date.TabIndex = 14;
            this.m_label_Date.Text = "Go To or Add Date:";
            // 
            // m_data_grid
            // 
            this.m_data_grid.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.m_data_grid.AllowColumnDrag = false;
            this.m_data_grid.AlternatingColors = true;
            this.m_data_grid.AutomaticSort = false;
            this.m_data_grid.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this.m_data_grid.ContextMenuStrip = this.m_ctx_menu;
            this.m_data_grid.DataSource = this.NewDataSet;
            m_data_grid_DesignTimeLayout.LayoutString = resources.GetString("m_data_grid_DesignTimeLayout.LayoutString");
            this.m_data_grid.DesignTimeLayout = m_data_grid_DesignTimeLayout;
            this.m_data_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_data_grid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.m_data_grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_data_grid.FrozenColumns = 1;
            this.m_data_grid.GroupByBoxVisible = false;
            this.m_data_grid.Location = new System.Drawing.Point(0, 0);
            this.m_data_grid.Name = "m_data_grid";
            this.m_data_grid.NewRowFormatStyle.BackColor = System.Drawing.SystemColors.Control;
            this.m_data_grid.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.m_data_grid.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.m_data_grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.m_data_grid.Size = new System.Drawing.Size(675, 494);
            this.m_data_grid.TabIndex = 0;
            this.m_data_grid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.m_data_grid.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // m_ctx_menu
            // 
            this.m_ctx_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mnu_paste,
            this.menuItem1,
            this.m_mnu_delete_ros});
            this.m_ctx_menu.Name = "m_ctx_menu";
            this.m_ctx_menu.Size = new System.Drawing.Size(170, 70);
            // 
            // m_mnu_paste
            // 
            this.m_mnu_paste.Name = "m_mnu_paste";
            this.m_mnu_paste.Size = new System.Drawing.Size(169, 22);
            this.m_mnu_paste.Text = "Paste";
            this.m_mnu_paste.Click += new System.EventHandler(this.OnPasteClick);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(169, 22);
            this.menuItem1.Text = "Copy Table to Excel";
            this.menuItem1.Click += new System.EventHandler(this.OnCopyTableToExcelMenuClick);
            // 
            // m_mnu_delete_ros
            // 
            this.m_mnu_delete_ros.Name = "m_mnu_delete_ros";
            this.m_mnu_delete_ros.Size = new System.Drawing.Size(169, 22);
            this.m_mnu_delete_ros.Text = "Delete Row(s)";
            this.m_mnu_delete_ros.Click += new System.EventHandler(this.OnDeleteRowsClick);
            // 
            // NewDataSet
            // 
            this.NewDataSet.DataSetName = "NewDataSet";
            // 
            // m_PanelManager
            // 
            this.m_PanelManager.AllowPanelDrag = false;
            this.m_PanelManager.AllowPanelDrop = false;
            this.m_PanelManager.ContainerControl = this;
            this.m_PanelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            this.m_PanelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.m_PanelManager.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.m_PanelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_PanelManager.DefaultPanelSettings.CloseButtonVisible = false;
            this.m_PanelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.m_panel_Main.Id = new System.Guid("1144a33c-866c-4120-8328-cbca1a8c3672");
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_TopDescription.Id = new System.Guid("c1005b4b-3dbe-4768-b361-a7ad9d785a98");
            this.m_panel_Main.Panels.Add(this.m_panel_TopDescription);
            this.m_panel_DataGrid.Id = new System.Guid("a3b3250d-338f-4a0f-a2a2-d915cfb58718");
            this.m_panel_Main.Panels.Add(this.m_panel_DataGrid);
            this.m_panel_Bottom.Id = new System.Guid("996180b0-71d1-4fbb-b5e7-f6836583e362");
            this.m_panel_Main.Panels.Add(this.m_panel_Bottom);
            this.m_PanelManager.Panels.Add(this.m_panel_Main);
            // 
            // Design Time Panel Info
            // 
            this.m_PanelManager.BeginPanelInfo();
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("1144a33c-866c-4120-8328-cbca1a8c3672"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(677, 601), true);
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("c1005b4b-3dbe-4768-b361-a7ad9d785a98"), new System.Guid("1144a33c-866c-4120-8328-cbca1a8c3672"), 50, true);
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("a3b3250d-338f-4a0f-a2a2-d915cfb58718"), new System.Guid("1144a33c-866c-4120-8328-cbca1a8c3672"), 588, true);
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("996180b0-71d1-4fbb-b5e7-f6836583e362"), new System.Guid("1144a33c-866c-4120-8328-cbca1a8c3672"), 26, true);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("1144a33c-866c-4120-8328-cbca1a8c3672"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("c1005b4b-3dbe-4768-b361-a7ad9d785a98"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("a3b3250d-338f-4a0f-a2a2-d915cfb58718"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("996180b0-71d1-4fbb-b5e7-f6836583e362"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(677, 601);
            this.m_panel_Main.TabIndex = 4;
            this.m_panel_Main.Text = "Main";
            // 
            // m_panel_TopDescription
            // 
            this.m_panel_TopDescription.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TopDescription.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TopDescription.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_TopDescription.InnerContainer = this.m_panel_TopDescriptionContainer;
            this.m_panel_TopDescription.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopDescription.MinimumSize = new System.Drawing.Size(500, 50);
            this.m_panel_TopDescription.Name = "m_panel_TopDescription";
            this.m_panel_TopDescription.Size = new System.Drawing.Size(677, 50);
            this.m_panel_TopDescription.TabIndex = 4;
            this.m_panel_TopDescription.Text = "Enter observations for each time series according to selected frequency";
            // 
            // m_panel_TopDescriptionContainer
            // 
            this.m_panel_TopDescriptionContainer.Controls.Add(this.m_comboBox_Frequency);
            this.m_panel_TopDescriptionContainer.Controls.Add(this.m_button_SelectDate);
            this.m_panel_TopDescriptionContainer.Controls.Add(this.m_label_Frequency);
            this.m_panel_TopDescriptionContainer.Controls.Add(this.m_calendarCombo_SelectDate);
            this.m_panel_TopDescriptionContainer.Controls.Add(this.m_label_Date);
            this.m_panel_TopDescriptionContainer.Location = new System.Drawing.Point(0, 23);
            this.m_panel_TopDescriptionContainer.Name = "m_panel_TopDescriptionContainer";
            this.m_panel_TopDescriptionContainer.Size = new System.Drawing.Size(677, 27);
            this.m_panel_TopDescriptionContainer.TabIndex = 0;
            // 
            // m_comboBox_Frequency
            // 
            this.m_comboBox_Frequency.EditValue = "Monthly";
            this.m_comboBox_Frequency.Location = new System.Drawing.Point(74, 4);
            this.m_comboBox_Frequency.Name = "m_comboBox_Frequency";
            this.m_comboBox_Frequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_comboBox_Frequency.Properties.Items.AddRange(new object[] {
            "Quarterly",
            "Monthly",
            "Daily"});
            this.m_comboBox_Frequency.Properties.LookAndFeel.SkinName = "Office 2010 Blue";
            this.m_comboBox_Frequency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.m_comboBox_Frequency.Size = new System.Drawing.Size(100, 20);
            this.m_comboBox_Frequency.TabIndex = 60;
            this.m_comboBox_Frequency.SelectedIndexChanged += new System.EventHandler(this.OnSelectedFrequencyChanged);
            // 
            // m_button_SelectDate
            // 
            this.m_button_SelectDate.AllowFocus = false;
            this.m_button_SelectDate.Location = new System.Drawing.Point(629, 4);
            this.m_button_SelectDate.Name = "m_button_SelectDate";
            this.m_button_SelectDate.Size = new System.Drawing.Size(42, 21);
            this.m_button_SelectDate.TabIndex = 59;
            this.m_button_SelectDate.Text = "Go";
            this.m_button_SelectDate.Click += new System.EventHandler(this.OnSelectDateGoClick);
            // 
            // m_calendarCombo_SelectDate
            // 
            this.m_calendarCombo_SelectDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this.m_calendarCombo_SelectDate.Location = new System.Drawing.Point(524, 4);
            this.m_calendarCombo_SelectDate.Name = "m_calendarCombo_SelectDate";
            this.m_calendarCombo_SelectDate.Size = new System.Drawing.Size(100, 20);
            this.m_calendarCombo_SelectDate.TabIndex = 9;
            this.m_calendarCombo_SelectDate.Value = new System.DateTime(2012, 5, 17, 0, 0, 0, 0);
            this.m_calendarCombo_SelectDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // m_panel_DataGrid
            // 
            this.m_panel_DataGrid.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Dark;
            this.m_panel_DataGrid.InnerContainer = this.m_panel_DataGridContainer;
            this.m_panel_DataGrid.Location = new System.Drawing.Point(0, 54);
            this.m_panel_DataGrid.Name = "m_panel_DataGrid";
            this.m_panel_DataGrid.Size = new System.Drawing.Size(677, 518);
            this.m_panel_DataGrid.TabIndex = 4;
            this.m_panel_DataGrid.Text = "Data";
            // 
            // m_panel_DataGridContainer
            // 
            this.m_panel_DataGridContainer.Controls.Add(this.m_data_grid);
            this.m_panel_DataGridContainer.Location = new System.Drawing.Point(1, 23);
            this.m_panel_DataGridContainer.Name = "m_panel_DataGridContainer";
            this.m_panel_DataGridContainer.Size = new System.Drawing.Size(675, 494);
            this.m_panel_DataGridContainer.TabIndex = 0;
            // 
            // m_panel_Bottom
            // 
            this.m_panel_Bottom.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Bottom.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Bottom.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Bottom.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_Bottom.InnerContainer = this.m_panel_BottomContainer;
            this.m_panel_Bottom.Location = new System.Drawing.Point(0, 576);
            this.m_panel_Bottom.MinimumSize = new System.Drawing.Size(500, 25);
            this.m_panel_Bottom.Name = "m_panel_Bottom";
            this.m_panel_Bottom.Size = new System.Drawing.Size(677, 25);
            this.m_panel_Bottom.TabIndex = 4;
            this.m_panel_Bottom.Text = "Bottom";
            // 
            // m_panel_BottomContainer
            // 
            this.m_panel_BottomContainer.Controls.Add(this.m_button_UpdateYahoo);
            this.m_panel_BottomContainer.Controls.Add(this.m_panel_SpacerPasteYahoo);
            this.m_panel_BottomContainer.Controls.Add(this.m_button_Paste);
            this.m_panel_BottomContainer.Controls.Add(this.m_button_Back);
            this.m_panel_BottomContainer.Controls.Add(this.m_panel_SpacerBackFinish);
            this.m_panel_BottomContainer.Controls.Add(this.m_button_Finish);
            this.m_panel_BottomContainer.Controls.Add(this.m_panel_SpacerFinishCancel);
            this.m_panel_BottomContainer.Controls.Add(this.m_button_Cancel);
            this.m_panel_BottomContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_BottomContainer.Name = "m_panel_BottomContainer";
            this.m_panel_BottomContainer.Size = new System.Drawing.Size(677, 25);
            this.m_panel_BottomContainer.TabIndex = 0;
            // 
            // m_button_UpdateYahoo
            // 
            this.m_button_UpdateYahoo.AllowFocus = false;
            this.m_button_UpdateYahoo.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_button_UpdateYahoo.Location = new System.Drawing.Point(101, 0);
            this.m_button_UpdateYahoo.Name = "m_button_UpdateYahoo";
            this.m_button_UpdateYahoo.Size = new System.Drawing.Size(156, 25);
            this.m_button_UpdateYahoo.TabIndex = 61;
            this.m_button_UpdateYahoo.Text = "Update from Yahoo Finance";
            this.m_button_UpdateYahoo.Click += new System.EventHandler(this.m_btn_update_providers_Click);
            // 
            // m_panel_SpacerPasteYahoo
            // 
            this.m_panel_SpacerPasteYahoo.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_SpacerPasteYahoo.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel_SpacerPasteYahoo.Location = new System.Drawing.Point(96, 0);
            this.m_panel_SpacerPasteYahoo.Name = "m_panel_SpacerPasteYahoo";
            this.m_panel_SpacerPasteYahoo.Size = new System.Drawing.Size(5, 25);
            this.m_panel_SpacerPasteYahoo.TabIndex = 67;
            // 
            // m_button_Paste
            // 
            this.m_button_Paste.AllowFocus = false;
            this.m_button_Paste.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_button_Paste.Location = new System.Drawing.Point(0, 0);
            this.m_button_Paste.Name = "m_button_Paste";
            this.m_button_Paste.Size = new System.Drawing.Size(96, 25);
            this.m_button_Paste.TabIndex = 60;
            this.m_button_Paste.Text = "Paste from Excel";
            this.m_button_Paste.Click += new System.EventHandler(this.OnPasteClick);
            // 
            // m_button_Back
            // 
            this.m_button_Back.AllowFocus = false;
            this.m_button_Back.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Back.Location = new System.Drawing.Point(442, 0);
            this.m_button_Back.Name = "m_button_Back";
            this.m_button_Back.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_button_Back.Size = new System.Drawing.Size(75, 25);
            this.m_button_Back.TabIndex = 62;
            this.m_button_Back.Text = "< Back";
            this.m_button_Back.Click += new System.EventHandler(this.OnClickBack);
            // 
            // m_panel_SpacerBackFinish
            // 
            this.m_panel_SpacerBackFinish.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_SpacerBackFinish.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_SpacerBackFinish.Location = new System.Drawing.Point(517, 0);
            this.m_panel_SpacerBackFinish.Name = "m_panel_SpacerBackFinish";
            this.m_panel_SpacerBackFinish.Size = new System.Drawing.Size(5, 25);
            this.m_panel_SpacerBackFinish.TabIndex = 66;
            // 
            // m_button_Finish
            // 
            this.m_button_Finish.AllowFocus = false;
            this.m_button_Finish.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Finish.Location = new System.Drawing.Point(522, 0);
            this.m_button_Finish.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.m_button_Finish.Name = "m_button_Finish";
            this.m_button_Finish.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_button_Finish.Size = new System.Drawing.Size(75, 25);
            this.m_button_Finish.TabIndex = 63;
            this.m_button_Finish.Text = "Finish";
            this.m_button_Finish.Click += new System.EventHandler(this.OnClickFinish);
            // 
            // m_panel_SpacerFinishCancel
            // 
            this.m_panel_SpacerFinishCancel.BackColor = System.Drawing.Color.Transparent;
            this.m_panel_SpacerFinishCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_SpacerFinishCancel.Location = new System.Drawing.Point(597, 0);
            this.m_panel_SpacerFinishCancel.Name = "m_panel_SpacerFinishCancel";
            this.m_panel_SpacerFinishCancel.Size = new System.Drawing.Size(5, 25);
            this.m_panel_SpacerFinishCancel.TabIndex = 65;
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.AllowFocus = false;
            this.m_button_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Cancel.Location = new System.Drawing.Point(602, 0);
            this.m_button_Cancel.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.m_button_Cancel.TabIndex = 64;
            this.m_button_Cancel.Text = "Cancel";
            this.m_button_Cancel.Click += new System.EventHandler(this.OnClickCancel);
            // 
            // m_panel_TopControlsContainer
            // 
            this.m_panel_TopControlsContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panel_TopControlsContainer.Name = "m_panel_TopControlsContainer";
            this.m_panel_TopControlsContainer.Size = new System.Drawing.Size(779, 139);
            this.m_panel_TopControlsContainer.TabIndex = 0;
            // 
            // m_panel_TopControls
            // 
            this.m_panel_TopControls.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TopControls.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TopControls.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_TopControls.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ContainerPanel;
            this.m_panel_TopControls.InnerContainer = this.m_panel_TopControlsContainer;
            this.m_panel_TopControls.Location = new System.Drawing.Point(0, 102);
            this.m_panel_TopControls.MinimumSize = new System.Drawing.Size(500, 30);
            this.m_panel_TopControls.Name = "m_panel_TopControls";
            this.m_panel_TopControls.Size = new System.Drawing.Size(779, 139);
            this.m_panel_TopControls.TabIndex = 4;
            this.m_panel_TopControls.Text = "Controls";
            // 
            // DlgEnterTimeData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 607);
            this.Controls.Add(this.m_panel_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgEnterTimeData";
            this.Text = "Time Series Utility";
            this.Activated += new System.EventHandler(this.OnFormActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgEnterTimeData_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgEnterTimeData_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.DlgEnterTimeData_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.m_data_grid)).EndInit();
            this.m_ctx_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NewDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopDescription)).EndInit();
            this.m_panel_TopDescription.ResumeLayout(false);
            this.m_panel_TopDescriptionContainer.ResumeLayout(false);
            this.m_panel_TopDescriptionContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboBox_Frequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_DataGrid)).EndInit();
            this.m_panel_DataGrid.ResumeLayout(false);
            this.m_panel_DataGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Bottom)).EndInit();
            this.m_panel_Bottom.ResumeLayout(false);
            this.m_panel_BottomContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_TopControls)).EndInit();
            this.m_panel_TopControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Threads

        /// <summary>
        /// Passing false means every matching Yahoo series is fetched, whatever its column already
        /// holds. The pull runs on the calling thread.
        /// </summary>
        public void DoOnClickUpdateProviders()
        {
            DoYahooPullThread(false);
        }

        public void DoYahooPullThread(bool check)
        {
            // The status shown here is closed in the finally block, once the pull ends.
            WPAStatusUtility.SetStatusTextTimer("Updating from Yahoo..");
            this.isYahooUpdating = true;
            // The grid is detached from dt while the pull rewrites it, then rebound.
            // isYahooUpdating keeps the visibility and frequency handlers from rebinding
            // meanwhile.
            this.m_data_grid.DataSource = new DataTable();
            m_check_empty = check;
            try
            {
                DoYahooPull();
            }
            finally
            {
                // Also after a failed pull, so the grid shows dt again and the status closes.
                this.isYahooUpdating = false;
                m_data_grid.DataSource = dt;
                m_data_grid.RetrieveStructure();
                // RetrieveStructure rebuilds the columns, so the Date column has to be made read-only
                // again each time.
                if (dt != null)
                {
                    m_data_grid.Tables[0].Columns[0].EditType = EditType.NoEdit;
                }
                WPAStatusUtility.Close();
            }
            
        }

        /// <summary>
        /// Works in two phases. It first fetches every selected series into m_yahoo_data, then
        /// writes each one into dt. Exceptions in the first phase are caught per series. Exceptions
        /// in the second phase propagate to DoYahooPullThread's finally block.
        /// </summary>
        public void DoYahooPull()
        {
            // The series catalogue lists each series with its provider, frequency, name and
            // provider code.
            TSDocument.SeriesDataTable ser_table = DataAccess.GetSeries();
            //Use the hash table to hold the values returned from yahoo if no errors are thrown.
            m_yahoo_data = new Hashtable();

            for (int i = 0; i < ser_table.Rows.Count; i++)
            {
                DataRow dr = ser_table.Rows[i];
                string dp = dr["DataProvider"].ToString();
                string freq = dr["Frequency"].ToString();

                // Only series whose provider is "Yahoo" and whose stored frequency matches the
                // name of the current FreqType are pulled.
                if (dp.Equals("Yahoo") && freq.Equals(index.ToString()))
                {

                    //get the series name to find the index of the column in the datatable0
                    string name = (string)ser_table.Rows[i]["SeriesName"];
                    //get the data provider code used in the APi with yahoo
                    string code = (string)ser_table.Rows[i]["DataProviderCode"];

                    //first query the data provider - then update the apprpropriate series in the datatable to be UPdated in the dataset on close 
                    try
                    {
                        // Stays true unless the empty-column check finds a value.
                        bool update_yahoo_flag = true;
                        // With m_check_empty set, a series is fetched only when every cell in its
                        // column is null or an empty string. Button clicks pass false, so all
                        // matching series are refreshed.
                        if (m_check_empty)
                        {
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                // A cell that is not empty marks the series as already filled, so
                                // the search stops at the first value found.
                                if (!dt.Rows[j][name].GetHashCode().Equals(System.DBNull.Value) && !dt.Rows[j][name].ToString().Equals(""))
                                {
                                    update_yahoo_flag = false;
                                    break;
                                }
                            }
                        }
                        if (update_yahoo_flag)
                        {
                            // Hashtable.Add throws on a duplicate series name. The catch below
                            // then reports it and keeps the first series' data.
                            m_yahoo_data.Add(name, HelperYahooFinance.GetTimeSeriesData(code, index, name));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed series only shows a dialog and gets no entry in m_yahoo_data.
                        // The loop carries on with the remaining series.
                        DataAccess.ShowDialog(ex.Message.ToString(), "Error");
                    }
                }
            }

            // Receives the out value from each UpdateDataTable call.
            int max_rows = 0;
            IDictionaryEnumerator yahoo_list = m_yahoo_data.GetEnumerator();
            while (yahoo_list.MoveNext())
            {
                string name = yahoo_list.Key.ToString();
                // Dates and values are paired by position k.
                ArrayList yahoo_temp = (ArrayList)yahoo_list.Value;
                ArrayList dates = (ArrayList)yahoo_temp[0];
                ArrayList data = (ArrayList)yahoo_temp[1];
                // The column to fill is found by matching the series name against dt's column
                // names.
                int yahoo_index = dt.Columns.IndexOf(name);

                // Each series first extends the table up to today, so returned dates later than
                // the last row still get a row.
                dt = DataAccess.UpdateDataTable(dt, index, System.DateTime.Now, out max_rows);

                // dates[0] is taken as the earliest returned date. If it precedes the first row,
                // the table is extended backwards to it.
                if (DateTime.Parse(dates[0].ToString()).CompareTo(DataAccess.ConvertToDateTime((string)(dt.Rows[0]["Date"]), index)) < 0)
                {//updete the data table up to the new, earlier date
                    dt = DataAccess.UpdateDataTable(dt, index, DateTime.Parse(dates[0].ToString()), out max_rows);
                }
                    
                // Every returned value is written, overwriting whatever the cell held, so values
                // typed into a refreshed series are replaced.
                for (int k = 0; k < data.Count; k++)
                {
                    // Row positions are counted from the first row's date, so both extensions must
                    // happen before this lookup.
                    int ind = DataAccess.GetIndexFromDate(DataAccess.ConvertToDateTime(dt.Rows[0][0].ToString(), index), System.Convert.ToDateTime(dates[k]), index);
                    dt.Rows[ind][yahoo_index] = data[k];
                }
            }
        }

        #endregion        

        /// <summary>
        /// updates the DataAccess frequency string.
        /// </summary>
        /// <param name="freq_str"></param>
        public void SetFrequency(string freq_str)
		{
			// Changes only the shared string. The combo, index and grid are left as they are.
			m_frequency_str = freq_str;
		}
		
		#region Form event handlers

		private void OnClickCancel(object sender, System.EventArgs e)//cancels my changes
		{
			// The modified flag is cleared before Close, so FormClosing discards the edits instead
			// of saving them.
			DataAccess.SetModified(false);
			// Close raises FormClosing, which saves only if still modified, and then FormClosed,
			// which also closes the previous form.
			this.Close();
		}

		private void OnClickBack(object sender, System.EventArgs e)//back to main dialog
		{
            // Saving here keeps edits even though the form is only hidden.
            if (DataAccess.IsModified())
            {
                DataAccess.UpdateDataSet(dt, index);
            }
            // Cleared so that the combo reset when this form is shown again does not save or
            // rebind.
            started = false;
            m_prev_form.Show();
            // Hidden rather than closed, so this instance and dt survive. Showing it again runs
            // DlgEnterTimeData_VisibleChanged, which rebinds.
            this.Hide();
            m_prev_form.Activate();
		}

		private void OnClickFinish(object sender, System.EventArgs e)//ok, saves your changes
		{
			// Saving happens in DlgEnterTimeData_FormClosing while the modified flag is set.
			this.Close();
		}

		private void OnPasteClick(object sender, System.EventArgs e)
		{
            // m_loadingForm stops OnSelectionChanged from filling a date into the new-record row
            // while rows are changing.
            m_loadingForm = true;
            // Commits any cell still being edited, so the paste works on current values.
            m_data_grid.UpdateData();
            // With no rows in the grid, nothing is pasted.
            if (this.m_data_grid.RowCount > 0)
            {
                int paste_row = this.m_data_grid.Row;
                int paste_col = this.m_data_grid.Col;
                // With no current row, the paste appends after the last row. Column 0 holds dates,
                // so pasting always starts at column 1 or later.
                if (paste_row < 0)
                {   //nothing is selected - the add blank row
                    paste_col = 1;
                    // Example: with 10 rows and no current row, the paste starts at row 10, column
                    // 1, just after the last row.
                    paste_row = dt.Rows.Count;
                }
                if (paste_col < 0)
                {
                    paste_col = 1;
                }
                // The calendar date and maxrows are passed on to DataAccess.Paste, which returns
                // the table to keep.
                dt = DataAccess.Paste(this.dt, this.index, this.m_calendarCombo_SelectDate.Value, paste_row, paste_col, this.maxrows);

                // Moves the cursor to the row where the paste began.
                m_data_grid.Row = paste_row;
            }//if rows>0

            m_loadingForm = false;
        }

        private void OnCopyTableToExcelClick(object sender, System.EventArgs e)
        {
            // Goes through the property, so the shared instance is created if needed.
            JanusUtilsInstance.HandleCopyTableClick(m_data_grid);
        }

        /// <summary>
        /// Deletes, by position, each grid row marked as selected from dt.
        /// </summary>
        private void OnDeleteRowsClick(object sender, System.EventArgs e)
        {

            for (int i = 0; i < m_data_grid.RowCount; i++)
            {
                if (m_data_grid.GetRow(i).Selected)
                {
                    dt.Rows[i].Delete();
                    // Steps back after a deletion so that position i is checked again. This relies
                    // on grid row i and table row i being the same record.
                    i--;
                }
            }
        }


        #endregion
		
		#region Utility functions

		private void BindData()
		{
            // The previous frequency is kept so it can be restored when the new one has no series.
            int temp_index = (int)index;
            // The combo position is cast straight to FreqType. The item order Quarterly, Monthly,
            // Daily must match the mapping in ChangeFrequency.
            this.index = (DataAccess.FreqType)m_comboBox_Frequency.SelectedIndex;
			// When the new frequency has no series, the else branch restores the previous one.
			if (DataAccess.IsSeries(this.index))
			{
                //first get each year frequency
                dt = DataAccess.GetData(index);
				// If GetData returns null, the grid keeps its previous data source.
				if (dt != null)
				{
                    // Deleting through the view is blocked. Rows are removed only by
                    // OnDeleteRowsClick acting on dt directly.
                    dt.DefaultView.AllowDelete = false;
					this.m_data_grid.DataSource = dt;
                    m_data_grid.RetrieveStructure();
                    // RetrieveStructure rebuilds the columns, so the date column must be made
                    // read-only again after every bind.
                    m_data_grid.Tables[0].Columns[0].EditType = EditType.NoEdit;
                }
				
			}
			else
            {
                // Setting SelectedIndex can raise SelectedIndexChanged again. With started true,
                // that passes through OnSelectedFrequencyChanged and binds the restored frequency.
                m_comboBox_Frequency.SelectedIndex = temp_index;
                index = (DataAccess.FreqType)temp_index;
				DataAccess.ShowDialog("There are no series for the selected frequency!", MessageBoxButtons.OK);
			}
		}

        /// <summary>
        /// Performs the same save-if-modified step as DlgEnterTimeData_FormClosing.
        /// </summary>
        private void DlgEnterTimeData_Closing(object sender, CancelEventArgs e)
        {
            if (DataAccess.IsModified())
                Save();
        }

        private void Save()
        {
            // The check lives here as well, so callers may call Save unconditionally.
            if (DataAccess.IsModified())
            {
                DataAccess.UpdateDataSet(this.dt, this.index);
            }
        }

        private void OnDataGridLeave(object sender, System.EventArgs e)
        {
            
        }

        
        private void OnSelectDateGoClick(object sender, System.EventArgs e)
        {
            m_loadingForm = true;

            int max_index=0;
            // Rows are added as needed so the chosen date exists. max_index is the row the grid
            // then moves to.
            dt = DataAccess.UpdateDataTable(dt, index, m_calendarCombo_SelectDate.Value, out max_index);
            // Refetch reloads rows from the data source, so added rows exist before Row is set to
            // max_index.
            m_data_grid.Refetch();
            m_data_grid.Refresh();
            m_data_grid.Row = max_index;

            m_loadingForm = false;
        }

        #endregion

        #region DlgEnterTimeData_VisibleChanged

        private void DlgEnterTimeData_VisibleChanged(object sender, System.EventArgs e)
        {
            // VisibleChanged is raised by Hide as well. Nothing is done when the form becomes
            // hidden.
            if (Visible)
            {
                // The threaded status window used during the Yahoo pull is parented to this form.
                StatusUtility<FormThreadedStatus>.SetParentForm(this);
                // started is still false here, so this assignment does not trigger
                // OnSelectedFrequencyChanged. BindData is called explicitly below.
                m_comboBox_Frequency.SelectedIndex = start_index;

                if (!this.isYahooUpdating)
                {
                    this.BindData();
                }    	
			
                // Reset each time the form is shown. The value is handed to DataAccess.Paste.
                maxrows = 0;
                started = true;
                // The Activated handler called here has an empty body.
                this.DlgEnterTimeData_Activated(null, null);
                // Fills in a date if the current row is already the new-record row.
                this.OnSelectionChanged(null, null);
            }
        }
        #endregion

        private void DlgEnterTimeData_Activated(object sender, System.EventArgs e)
		{

		}
		

		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			// Null when the grid has no current row, and then nothing is filled.
			Janus.Windows.GridEX.GridEXRow currow = m_data_grid.CurrentRow;
			if (currow != null && !m_loadingForm)
			{
                // The new-record row is given the date after the last row. Row 0 as a new record
                // means the table is empty, and GetNextDate receives an empty string.
                if (m_data_grid.Row > 0 && currow.RowType == Janus.Windows.GridEX.RowType.NewRecord)
                {
                    string date_str = dt.Rows[m_data_grid.Row - 1][0].ToString();
                    currow.Cells[0].Value = DataAccess.GetNextDate(date_str, this.index);
                }
                else if (m_data_grid.Row == 0 && currow.RowType == Janus.Windows.GridEX.RowType.NewRecord)
                {
                    currow.Cells[0].Value = DataAccess.GetNextDate("", this.index);
                }
			}
			
		}

		private void OnSelectedFrequencyChanged(object sender, System.EventArgs e)
		{

			// started is false during construction and while the form is being shown. Combo
			// changes made then skip saving and rebinding.
			if (started && !this.isYahooUpdating)
			{
                // Save must run before BindData, because BindData replaces index and dt. Otherwise
                // edits would be written under the new frequency.
                Save();
                this.BindData();
                // Extends the rebound table up to today when the grid sits on row 0.
                OnFormActivated(null, null);
			}
		}

        #region OnCopyTableToExcelMenuClick

        private void OnCopyTableToExcelMenuClick(object sender, System.EventArgs e)
        {
            m_JanusUtils.HandleCopyTableClick(m_data_grid);
        }
        #endregion

        private void m_btn_update_providers_Click(object sender, System.EventArgs e)
        {
            DoOnClickUpdateProviders();
        }

        /// <summary>
        /// Activated is raised each time the form gains focus, so every return to it can extend the
        /// table to today.
        /// </summary>
        private void OnFormActivated(object sender, System.EventArgs e)
        {
            m_loadingForm = true;
            // Only when the grid sits on row 0 is the table extended to today, and the cursor
            // moved to the row DataAccess reports.
            if (m_data_grid.Row == 0)
            {
                int max_index = 0;
                // Adds rows through today's period where needed. max_index is the row the cursor
                // then moves to.
                dt = DataAccess.UpdateDataTable(dt, index, System.DateTime.Today, out max_index);
                m_data_grid.Refetch();
                m_data_grid.Refresh();
                m_data_grid.Row = max_index;
            }
            m_loadingForm = false;
        }

        /// <summary>
        /// After Cancel the modified flag is already false, so nothing is saved.
        /// </summary>
        private void DlgEnterTimeData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataAccess.IsModified())
                Save();
        }

        /// <summary>
        /// Also runs after Cancel and Finish, so both forms close together.
        /// </summary>
        private void DlgEnterTimeData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this step by any means also closes the previous form.
            m_prev_form.Close();
        }

        #region ChangeFrequency

        /// <summary>
        /// Maps "Quarterly", "Monthly" or "Daily" to combo positions 0, 1 or 2 and sets index to
        /// match; for example, "Daily" gives 2. Any other string leaves the combo, index and
        /// start_index unchanged and returns 0.
        /// </summary>
        private int ChangeFrequency(string freq)
        {
            // -1 marks no match with the three known names.
            int index1 = -1;
            if (freq.CompareTo("Quarterly") == 0){
                m_comboBox_Frequency.SelectedIndex = 0;
                index1 = 0;
                index = DataAccess.FreqType.Quarterly;
            }
            else if (freq.CompareTo("Monthly") == 0){
                m_comboBox_Frequency.SelectedIndex = 1;
                index1 = 1;
                index = DataAccess.FreqType.Monthly;
            }
            else if (freq.CompareTo("Daily") == 0){
                m_comboBox_Frequency.SelectedIndex = 2;
                index1 = 2;
                index = DataAccess.FreqType.Daily;
            }
         
           if (index1 != -1)
           {
               start_index = index1;
           }
           else//if the thing is still -1, no timeseries data exist run step0
           {  
               // The fallback 0 selects Quarterly once the constructor stores it in start_index.
               index1 = 0;
           }
           return index1;
        }
        #endregion



    }

	#endregion

}
