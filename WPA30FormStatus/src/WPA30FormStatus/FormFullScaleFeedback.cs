/*
 * Shows the progress of an optimisation run as a bar chart of asset weights under a phase header
 * and an expected-utility line, with a progress bar and a Cancel button beneath. The constructor
 * locks the docking panels and builds the chart labels, value axis and a single bar series.
 * FullScaleInitializeFormAndAssets loads the asset names for the bars. The update methods then
 * refill the series, labels and progress bar, and each calls Refresh because the chart does not
 * redraw itself. The Cancel button only sets a flag that the running code reads through
 * IsCancelPressed, and the explicit IStatusForm members pass straight through to the Form methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.GraphicsCore;
using System.Drawing;
using Nevron.Dom;
using DevExpress.XtraEditors;
using Nevron.Chart.WinForm;

namespace WPA30FormStatus
{
    /// <summary>
    /// Feedback form for the full-scale optimisation.
    /// </summary>
    public class FormFullScaleFeedback : System.Windows.Forms.Form, IStatusForm
    {
        #region Windows Form designer generated code

        /// <summary>
        /// Constructor
        /// </summary>
        public FormFullScaleFeedback()
        {
            // This has to run first, because every later line in the constructor uses
            // m_PanelManager or nChartControl, which are only created here.
            InitializeComponent();

            // With drag, drop, captions and buttons disabled, the user cannot rearrange or close
            // the panels.
            m_PanelManager.AllowPanelDrag = false;
            m_PanelManager.AllowPanelDrop = false;
            m_PanelManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Default;
            m_PanelManager.DefaultPanelSettings.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.Never;
            m_PanelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
            m_PanelManager.DefaultPanelSettings.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.VisualStudio;
            m_PanelManager.DefaultPanelSettings.CaptionVisible = false;
            m_PanelManager.DefaultPanelSettings.CloseButtonVisible = false;

            // Create header labels
            m_label_Phase = nChartControl.Labels.AddHeader("Phase");
            m_label_Phase.TextStyle.FontStyle = new NFontStyle("Arial", 12, System.Drawing.FontStyle.Bold);
            m_label_Phase.ContentAlignment = ContentAlignment.MiddleCenter;
            // Positions are percentages of the chart control: centred horizontally and 3% down.
            // The utility line sits below it at 6%.
            m_label_Phase.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(3, NRelativeUnit.ParentPercentage));

            m_label_Utility = nChartControl.Labels.AddHeader("Expected Utility");
            m_label_Utility.TextStyle.FontStyle = new NFontStyle("Arial", 8, System.Drawing.FontStyle.Regular);
            m_label_Utility.ContentAlignment = ContentAlignment.MiddleCenter;
            m_label_Utility.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(6, NRelativeUnit.ParentPercentage));

            // Set chart
            m_chart = nChartControl.Charts[0];
            m_chart.Enable3D = false;
            m_chart.SetPredefinedChartStyle(PredefinedChartStyle.Vertical);
            m_chart.LightModel.SetPredefinedLightModel(PredefinedLightModel.BarRosewood);
            m_chart.BoundsMode = BoundsMode.Stretch;
            m_chart.Dock = DockStyle.Fill;
            m_chart.Padding = new NMarginsL(new NLength(3, NRelativeUnit.ParentPercentage),
                                            new NLength(10, NRelativeUnit.ParentPercentage),
                                            new NLength(3, NRelativeUnit.ParentPercentage),
                                            new NLength(5, NRelativeUnit.ParentPercentage)); 
            nChartControl.Legends.Clear();
            nChartControl.BackgroundStyle.FrameStyle.Visible = false;

            // Create value axis
            m_chart.Axis(StandardAxis.PrimaryY).Anchor = new NDockAxisAnchor(AxisDockZone.FrontLeft, true, 0, 100);
            // If the axis has a different scale configurator, the as cast gives null and the next
            // line throws a NullReferenceException.
            NLinearScaleConfigurator linearScale = m_chart.Axis(StandardAxis.PrimaryY).ScaleConfigurator as NLinearScaleConfigurator;
            linearScale.Title.Text = "Weight (%)";
            linearScale.Title.Angle = new NScaleLabelAngle(0);
            // Weights arrive as fractions. P0 multiplies by 100 and drops decimals, so a tick at
            // 0.4 reads as 40%.
            linearScale.LabelValueFormatter = new NNumericValueFormatter("P0");
            linearScale.LabelGenerationMode = LabelGenerationMode.Labels;

            // Create series
            m_chart.Series.Clear();
            // Clearing first leaves m_series as the chart's only series, which every update
            // refills.
            m_series = m_chart.Series.Add(SeriesType.Bar) as NBarSeries;
            m_series.MultiBarMode = MultiBarMode.Series;
            m_series.DataLabelStyle.Visible = false;
            
        }

        #endregion

        #region Public interface

        /// <summary>
        /// Initialise the status form
        /// </summary>
        /// <param name="assets">Array of assets</param>
        public void FullScaleInitializeFormAndAssets(List<string> assets)
        { 
            // Bring form to front
            this.BringToFront();
            // Configure the asset labels of the category axis
            NOrdinalScaleConfigurator assetLabels = m_chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator as NOrdinalScaleConfigurator;
            // With automatic labels off, bar i takes the name at assets[i]. The list must follow
            // the same order as the weight columns.
            assetLabels.AutoLabels = false;
            assetLabels.LabelStyle.TextStyle.FontStyle = new NFontStyle("Arial", 7, System.Drawing.FontStyle.Regular);
            // Clearing first means a second call replaces the names instead of adding more after
            // them.
            assetLabels.Labels.Clear();
            assetLabels.Labels.AddRange(assets);

        }
        /// <summary>
        /// These three members have empty bodies, so status text, timer and percent calls have no
        /// effect on this form. Progress reaches it only through progressValue in the update
        /// methods.
        /// </summary>
        public void SetStatusText(string text) { }
        public void EnableTimer(bool enabled) { }
        public void SetStatusProgress(int percent) { }
        /// <summary>
        /// progressValue goes into the bar unscaled, so callers must pass it in the bar's own
        /// range. weights needs at least one row: for an array of size [0,3], GetLength(1) is 3 and
        /// weights[0,0] throws IndexOutOfRangeException.
        /// </summary>
        public void FullScaleInterimUpdate(double[,] weights, double utility, double progressValue, bool isFinal)
        { 
            // Update progress bar
            m_progressBar.EditValue = progressValue;
            // N4 keeps four decimals, so 0.123456 is shown as 0.1235.
            m_label_Utility.Text = "Expected Utility: " + utility.ToString("N4");

            m_chart.Axis(StandardAxis.PrimaryX).Visible = false;

            // Without this clear, each call would add its bars after the previous call's bars.
            m_series.Values.Clear();
            // Only row 0 of weights is plotted, one bar per column. For example, a row of {0.25,
            // 0.75} draws two bars reaching the 25% and 75% marks.
            for(int i = 0; i< weights.GetLength(1); i ++)
                m_series.Values.Add(weights[0, i]);

            m_chart.Axis(StandardAxis.PrimaryX).Visible = true;
            // The chart has AutoRefresh turned off, so nothing drawn changes until this call.
            nChartControl.Refresh();

        }

        public void FullScaleStatusUpdate(int phase)
        {
            string status = string.Empty;
            // Codes 0 to 2 are shown as phases 1 to 3. Any code not listed leaves status empty and
            // blanks the phase label.
            switch (phase)
            {
                case 0:
                    status = "Phase 1: Full-Scale Search";
                    break;
                case 1:
                    status = "Phase 2: Refining Solution";
                    break;
                case 2:
                    status = "Phase 3: Full-Scale: Mean-Variance Same-Return Search";
                    break;
                    // Negative codes are not search phases: -1 shows an initializing message and
                    // -2 shows an infeasibility error.
                    case -1:
                    status = "Initializing...";
                    break;
                    case -2:
                    status = "Error: Infeasible Solution. Check constraints";
                    break;
                default:
                    break;
            }
            // The new text replaces the previous phase, so the header shows only the most recent
            // code.
            m_label_Phase.Text = status;
            // An explicit refresh is needed because the chart does not redraw itself.
            nChartControl.Refresh();
        }

        /// <summary>
        /// Only the progress bar moves here. The bars and the utility line keep the values from the
        /// last FullScaleInterimUpdate.
        /// </summary>
        public void FullScaleInterimMVUpdate(double progressValue)
        {
            // Update progress bar
            m_progressBar.EditValue = progressValue;

            // Without this refresh the new progress value would show, but the chart area would not
            // be redrawn.
            nChartControl.Refresh();
        }

        public bool IsCancelPressed() { return m_cancelPressed; }

        #endregion

        #region Event handling code

        /// <summary>
        /// This only records the request; the run stops only when something polls IsCancelPressed.
        /// The flag is never cleared in this class, and the disabled button blocks repeat clicks.
        /// </summary>
        private void OnCancelButtonClick(object sender, System.EventArgs e)
        {
            m_cancelPressed = true;
            // The changed caption tells the user the request was seen while the run keeps going
            // until the poller reacts.
            m_button_Cancel.Text = "Cancelling...";
            m_button_Cancel.Enabled = false;
        }

        #endregion

        /// <summary>
        /// When disposing is false, components is skipped, but the base call still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The panel manager is created inside components, so disposing components releases it
            // too.
            if (disposing && (components != null))
                components.Dispose();

            // The base call comes last so the form releases its own handle and child controls
            // after the owned components are gone.
            base.Dispose(disposing);
        }
        private NLabel m_label_Phase;
        private NLabel m_label_Utility;
        private NChart m_chart;
        /// <summary>
        /// This is the chart's only series. FullScaleInterimUpdate empties and refills it on every
        /// call.
        /// </summary>
        private NBarSeries m_series;
        /// <summary>
        /// OnCancelButtonClick sets this flag and IsCancelPressed reads it.
        /// </summary>
        private bool m_cancelPressed = false;

        #region Windows Designer generated code

        /// <summary>
        /// The designer creates this container and passes it to the panel manager, which makes the
        /// manager one of the container's owned components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.UI.Dock.UIPanelManager m_PanelManager;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Main;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Chart;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ChartContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup m_panel_Bottom;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Progress;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ProgressContainer;
        private Janus.Windows.UI.Dock.UIPanel m_panel_Buttons;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer m_panel_ButtonsContainer;
        private DevExpress.XtraEditors.ProgressBarControl m_progressBar;
        private DevExpress.XtraEditors.SimpleButton m_button_Cancel;
        private NChartControl nChartControl;

        /// <summary>
        /// Lays out a Main group with the chart panel above a Bottom group that holds the progress
        /// panel and the Cancel panel side by side. Panels are tied to their dock info through
        /// their Guid Ids, so changing an Id means changing every matching AddDockPanelInfo and
        /// AddFloatingPanelInfo call. The Bottom group's MaximumSize caps its height at 30, and the
        /// chart takes the rest of the 470-pixel group. Every BeginInit and SuspendLayout is paired
        /// with an EndInit or ResumeLayout at the end, so layout runs once after all properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFullScaleFeedback));
            this.m_PanelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_panel_Main = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Chart = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ChartContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.nChartControl = new Nevron.Chart.WinForm.NChartControl();
            this.m_panel_Bottom = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.m_panel_Progress = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ProgressContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.m_panel_Buttons = new Janus.Windows.UI.Dock.UIPanel();
            this.m_panel_ButtonsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.m_button_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).BeginInit();
            this.m_panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).BeginInit();
            this.m_panel_Chart.SuspendLayout();
            this.m_panel_ChartContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Bottom)).BeginInit();
            this.m_panel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Progress)).BeginInit();
            this.m_panel_Progress.SuspendLayout();
            this.m_panel_ProgressContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Buttons)).BeginInit();
            this.m_panel_Buttons.SuspendLayout();
            this.m_panel_ButtonsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelManager
            // 
            this.m_PanelManager.ContainerControl = this;
            this.m_PanelManager.EnableViewmode = false;
            this.m_panel_Main.Id = new System.Guid("db60dcca-321b-4562-8bb5-0ec0218967bc");
            this.m_panel_Main.Key = "Main";
            this.m_panel_Main.StaticGroup = true;
            this.m_panel_Chart.Id = new System.Guid("9ae2167e-28ea-4939-96c7-538b32d12dce");
            this.m_panel_Chart.InnerContainer = this.m_panel_ChartContainer;
            this.m_panel_Chart.Key = "Chart";
            this.m_panel_Main.Panels.Add(this.m_panel_Chart);
            this.m_panel_Bottom.Id = new System.Guid("0d94c205-4281-4432-b298-26513dd2036b");
            this.m_panel_Bottom.Key = "Bottom";
            this.m_panel_Bottom.StaticGroup = true;
            this.m_panel_Progress.Id = new System.Guid("c8c51db8-0d1b-4d7c-a16d-f2af486d9474");
            this.m_panel_Progress.InnerContainer = this.m_panel_ProgressContainer;
            this.m_panel_Progress.Key = "Progress";
            this.m_panel_Bottom.Panels.Add(this.m_panel_Progress);
            this.m_panel_Buttons.Id = new System.Guid("98ea2200-d1ab-48f0-a348-6077d9940a5c");
            this.m_panel_Buttons.InnerContainer = this.m_panel_ButtonsContainer;
            this.m_panel_Buttons.Key = "Buttons";
            this.m_panel_Bottom.Panels.Add(this.m_panel_Buttons);
            this.m_panel_Main.Panels.Add(this.m_panel_Bottom);
            this.m_PanelManager.Panels.Add(this.m_panel_Main);
            this.m_PanelManager.BeginPanelInfo();
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("db60dcca-321b-4562-8bb5-0ec0218967bc"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(588, 470), true);
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("9ae2167e-28ea-4939-96c7-538b32d12dce"), new System.Guid("db60dcca-321b-4562-8bb5-0ec0218967bc"), 416, true);
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("0d94c205-4281-4432-b298-26513dd2036b"), new System.Guid("db60dcca-321b-4562-8bb5-0ec0218967bc"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, 30, true);
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("c8c51db8-0d1b-4d7c-a16d-f2af486d9474"), new System.Guid("0d94c205-4281-4432-b298-26513dd2036b"), 501, true);
            this.m_PanelManager.AddDockPanelInfo(new System.Guid("98ea2200-d1ab-48f0-a348-6077d9940a5c"), new System.Guid("0d94c205-4281-4432-b298-26513dd2036b"), 83, true);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("db60dcca-321b-4562-8bb5-0ec0218967bc"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("9ae2167e-28ea-4939-96c7-538b32d12dce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("0d94c205-4281-4432-b298-26513dd2036b"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("c8c51db8-0d1b-4d7c-a16d-f2af486d9474"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.AddFloatingPanelInfo(new System.Guid("98ea2200-d1ab-48f0-a348-6077d9940a5c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.m_PanelManager.EndPanelInfo();
            // 
            // m_panel_Main
            // 
            this.m_panel_Main.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.GroupNavigatorVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Main.Location = new System.Drawing.Point(3, 3);
            this.m_panel_Main.Name = "m_panel_Main";
            this.m_panel_Main.Size = new System.Drawing.Size(588, 470);
            this.m_panel_Main.TabIndex = 4;
            // 
            // m_panel_Chart
            // 
            this.m_panel_Chart.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Chart.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Chart.Name = "m_panel_Chart";
            this.m_panel_Chart.Size = new System.Drawing.Size(588, 436);
            this.m_panel_Chart.TabIndex = 4;
            // 
            // m_panel_ChartContainer
            // 
            this.m_panel_ChartContainer.Controls.Add(this.nChartControl);
            this.m_panel_ChartContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_ChartContainer.Name = "m_panel_ChartContainer";
            this.m_panel_ChartContainer.Size = new System.Drawing.Size(586, 434);
            this.m_panel_ChartContainer.TabIndex = 0;
            // 
            // nChartControl
            // 
            this.nChartControl.AutoRefresh = false;
            this.nChartControl.BackColor = System.Drawing.SystemColors.Control;
            this.nChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nChartControl.InputKeys = new System.Windows.Forms.Keys[0];
            this.nChartControl.Location = new System.Drawing.Point(0, 0);
            this.nChartControl.Name = "nChartControl";
            this.nChartControl.Size = new System.Drawing.Size(586, 434);
            this.nChartControl.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChartControl.State")));
            this.nChartControl.TabIndex = 0;
            this.nChartControl.Text = "nChartControl1";
            // 
            // m_panel_Bottom
            // 
            this.m_panel_Bottom.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Bottom.GroupNavigatorVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Bottom.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
            this.m_panel_Bottom.Location = new System.Drawing.Point(0, 440);
            this.m_panel_Bottom.MaximumSize = new System.Drawing.Size(-1, 30);
            this.m_panel_Bottom.Name = "m_panel_Bottom";
            this.m_panel_Bottom.Size = new System.Drawing.Size(588, 30);
            this.m_panel_Bottom.TabIndex = 4;
            // 
            // m_panel_Progress
            // 
            this.m_panel_Progress.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Progress.Location = new System.Drawing.Point(0, 0);
            this.m_panel_Progress.Name = "m_panel_Progress";
            this.m_panel_Progress.Size = new System.Drawing.Size(501, 30);
            this.m_panel_Progress.TabIndex = 4;
            // 
            // m_panel_ProgressContainer
            // 
            this.m_panel_ProgressContainer.Controls.Add(this.m_progressBar);
            this.m_panel_ProgressContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_ProgressContainer.Name = "m_panel_ProgressContainer";
            this.m_panel_ProgressContainer.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.m_panel_ProgressContainer.Size = new System.Drawing.Size(499, 28);
            this.m_panel_ProgressContainer.TabIndex = 0;
            // 
            // m_progressBar
            // 
            this.m_progressBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_progressBar.Location = new System.Drawing.Point(3, 3);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(491, 22);
            this.m_progressBar.TabIndex = 0;
            // 
            // m_panel_Buttons
            // 
            this.m_panel_Buttons.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.m_panel_Buttons.Location = new System.Drawing.Point(505, 0);
            this.m_panel_Buttons.MaximumSize = new System.Drawing.Size(170, -1);
            this.m_panel_Buttons.Name = "m_panel_Buttons";
            this.m_panel_Buttons.Size = new System.Drawing.Size(83, 30);
            this.m_panel_Buttons.TabIndex = 4;
            // 
            // m_panel_ButtonsContainer
            // 
            this.m_panel_ButtonsContainer.Controls.Add(this.m_button_Cancel);
            this.m_panel_ButtonsContainer.Location = new System.Drawing.Point(1, 1);
            this.m_panel_ButtonsContainer.Name = "m_panel_ButtonsContainer";
            this.m_panel_ButtonsContainer.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.m_panel_ButtonsContainer.Size = new System.Drawing.Size(81, 28);
            this.m_panel_ButtonsContainer.TabIndex = 0;
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_button_Cancel.Location = new System.Drawing.Point(3, 3);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(75, 22);
            this.m_button_Cancel.TabIndex = 3;
            this.m_button_Cancel.Text = "Cancel";
            this.m_button_Cancel.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // FormFullScaleFeedback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 476);
            this.ControlBox = false;
            this.Controls.Add(this.m_panel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormFullScaleFeedback";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Full Scale Optimization";
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Main)).EndInit();
            this.m_panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Chart)).EndInit();
            this.m_panel_Chart.ResumeLayout(false);
            this.m_panel_ChartContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Bottom)).EndInit();
            this.m_panel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Progress)).EndInit();
            this.m_panel_Progress.ResumeLayout(false);
            this.m_panel_ProgressContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_panel_Buttons)).EndInit();
            this.m_panel_Buttons.ResumeLayout(false);
            this.m_panel_ButtonsContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region IStatusForm Members

        /// <summary>
        /// Controls on this form may only be touched on the thread that created it. Callers on
        /// other threads must post the update methods through this BeginInvoke.
        /// </summary>
        IAsyncResult IStatusForm.BeginInvoke(Delegate method)
        {
            // This returns at once. The delegate runs later on the thread that owns the form, and
            // the returned IAsyncResult lets the caller wait for it with EndInvoke.
            return base.BeginInvoke(method);
        }

        /// <summary>
        /// This blocks the caller until the form closes, then returns the form's DialogResult.
        /// </summary>
        System.Windows.Forms.DialogResult IStatusForm.ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        /// <summary>
        /// Unlike ShowDialog, this returns at once and leaves the form open without blocking the
        /// caller.
        /// </summary>
        void IStatusForm.Show(System.Windows.Forms.IWin32Window owner)
        {
            Show(owner);
        }

        void IStatusForm.Close()
        {
            // ControlBox is off, so the title bar has no close button, and code closes the form
            // with this call.
            base.Close();
        }

        #endregion
    }
  

}
