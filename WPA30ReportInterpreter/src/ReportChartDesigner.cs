/*
 * Builds a user control that stacks six DevExpress charts in one column: pie, bar, line, point,
 * bar-plus-line and a rotated range-bar chart. Their axes, palettes and a few fixed points are all
 * set in InitializeComponent, inside BeginInit/EndInit pairs. Dispose then frees the components
 * container.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using System.Drawing;

namespace WPA30ReportInterpreter
{
  public class ReportChartDesigner : DevExpress.XtraEditors.XtraUserControl
  {
    public ReportChartDesigner()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      // components starts as null and is never assigned here, so this check keeps Dispose from
      // throwing.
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
      DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
      DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
      DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
      DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
      DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
      DevExpress.XtraCharts.XYDiagram xyDiagram5 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint(((object)("Current")), new object[] {
            ((object)(0.25))});
      DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint(((object)("Benchmark")), new object[] {
            ((object)(0.34))});
      DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint(".0200", new object[] {
            0.0137D});
      DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
      DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel4 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel5 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
      DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel3 = new DevExpress.XtraCharts.PointSeriesLabel();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel6 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel1 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
      DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint(((object)("Current")), new object[] {
            1000000D, 2000000D});
      DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint(((object)("Benchmark")), new object[] {
            5000000D, 6000000D});
      DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
      DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.RangeBarSeriesLabel rangeBarSeriesLabel2 = new DevExpress.XtraCharts.RangeBarSeriesLabel();
      DevExpress.XtraCharts.SeriesPoint seriesPoint6 = new DevExpress.XtraCharts.SeriesPoint(((object)("Current")), new object[] {
            1200000D, 1800000D});
      DevExpress.XtraCharts.SeriesPoint seriesPoint7 = new DevExpress.XtraCharts.SeriesPoint(((object)("Benchmark")), new object[] {
            5250000D, 5550000D});
      DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView2 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
      DevExpress.XtraCharts.StockSeriesLabel stockSeriesLabel1 = new DevExpress.XtraCharts.StockSeriesLabel();
      DevExpress.XtraCharts.CandleStickSeriesView candleStickSeriesView1 = new DevExpress.XtraCharts.CandleStickSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
      this.m_PieChart = new DevExpress.XtraCharts.ChartControl();
      this.m_BarChart = new DevExpress.XtraCharts.ChartControl();
      this.m_LineChart = new DevExpress.XtraCharts.ChartControl();
      this.m_ReturnRiskPointChart = new DevExpress.XtraCharts.ChartControl();
      this.m_TurbulenceChart = new DevExpress.XtraCharts.ChartControl();
      this.m_WealthDistributionChart = new DevExpress.XtraCharts.ChartControl();
      ((System.ComponentModel.ISupportInitialize)(this.m_PieChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_BarChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_LineChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_ReturnRiskPointChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_TurbulenceChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_WealthDistributionChart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(stockSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView1)).BeginInit();
      this.SuspendLayout();
      // 
      // m_PieChart
      // 
      this.m_PieChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Center;
      this.m_PieChart.Legend.EquallySpacedItems = false;
      this.m_PieChart.Location = new System.Drawing.Point(27, 37);
      this.m_PieChart.Name = "m_PieChart";
      this.m_PieChart.PaletteName = "Portfolio Allocation";
      this.m_PieChart.PaletteRepository.Add("Portfolio Allocation", new DevExpress.XtraCharts.Palette("Portfolio Allocation", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(30, 63, 109), System.Drawing.Color.FromArgb(30, 63, 109)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 143, 111), System.Drawing.Color.FromArgb(117, 143, 111)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 60, 101), System.Drawing.Color.FromArgb(117, 60, 101)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(169, 165, 144), System.Drawing.Color.FromArgb(169, 165, 144)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(161, 181, 205), System.Drawing.Color.FromArgb(161, 181, 205)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(216, 216, 175), System.Drawing.Color.FromArgb(216, 216, 175)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(188, 192, 124), System.Drawing.Color.FromArgb(188, 192, 124)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(148, 156, 81), System.Drawing.Color.FromArgb(148, 156, 81)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(104, 140, 60), System.Drawing.Color.FromArgb(104, 140, 60))}));
      pieSeriesLabel1.LineVisible = true;
      pieSeriesLabel1.Visible = false;
      series1.Label = pieSeriesLabel1;
      piePointOptions1.PointView = DevExpress.XtraCharts.PointView.Argument;
      series1.LegendPointOptions = piePointOptions1;
      series1.LegendText = "TEXT";
      series1.Name = "Series 1";
      series1.SynchronizePointOptions = false;
      pieSeriesView1.RuntimeExploding = false;
      series1.View = pieSeriesView1;
      this.m_PieChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
      pieSeriesLabel2.LineVisible = true;
      this.m_PieChart.SeriesTemplate.Label = pieSeriesLabel2;
      pieSeriesView2.RuntimeExploding = false;
      this.m_PieChart.SeriesTemplate.View = pieSeriesView2;
      this.m_PieChart.Size = new System.Drawing.Size(492, 247);
      this.m_PieChart.TabIndex = 0;
      // 
      // m_BarChart
      // 
      xyDiagram5.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram5.AxisX.Range.SideMarginsEnabled = true;
      xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram5.AxisY.GridLines.Visible = false;
      xyDiagram5.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram5.AxisY.Range.SideMarginsEnabled = true;
      xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
      this.m_BarChart.Diagram = xyDiagram5;
      this.m_BarChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.m_BarChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.m_BarChart.Location = new System.Drawing.Point(27, 317);
      this.m_BarChart.Name = "m_BarChart";
      this.m_BarChart.PaletteName = "Portfolio Allocation";
      this.m_BarChart.PaletteRepository.Add("Portfolio Allocation", new DevExpress.XtraCharts.Palette("Portfolio Allocation", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(30, 63, 109), System.Drawing.Color.FromArgb(30, 63, 109)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 143, 111), System.Drawing.Color.FromArgb(117, 143, 111)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 60, 101), System.Drawing.Color.FromArgb(117, 60, 101)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(169, 165, 144), System.Drawing.Color.FromArgb(169, 165, 144)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(161, 181, 205), System.Drawing.Color.FromArgb(161, 181, 205)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(216, 216, 175), System.Drawing.Color.FromArgb(216, 216, 175)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(188, 192, 124), System.Drawing.Color.FromArgb(188, 192, 124)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(148, 156, 81), System.Drawing.Color.FromArgb(148, 156, 81)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(104, 140, 60), System.Drawing.Color.FromArgb(104, 140, 60))}));
      sideBySideBarSeriesLabel1.LineVisible = true;
      sideBySideBarSeriesLabel1.Visible = false;
      series2.Label = sideBySideBarSeriesLabel1;
      series2.Name = "Series 1";
      series2.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2});
      sideBySideBarSeriesView1.BarWidth = 0.070000000000000007D;
      series2.View = sideBySideBarSeriesView1;
      this.m_BarChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
      sideBySideBarSeriesLabel2.LineVisible = true;
      this.m_BarChart.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
      this.m_BarChart.Size = new System.Drawing.Size(492, 279);
      this.m_BarChart.TabIndex = 1;
      // 
      // m_LineChart
      // 
      xyDiagram1.AxisX.DateTimeOptions.Format = DevExpress.XtraCharts.DateTimeFormat.Custom;
      xyDiagram1.AxisX.DateTimeOptions.FormatString = "MM/yyyy";
      xyDiagram1.AxisX.Label.Angle = 270;
      xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
      xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram1.AxisY.GridLines.Visible = false;
      xyDiagram1.AxisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
      xyDiagram1.AxisY.NumericOptions.Precision = 1;
      xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
      xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
      this.m_LineChart.Diagram = xyDiagram1;
      this.m_LineChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.m_LineChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.m_LineChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.m_LineChart.Legend.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.m_LineChart.Location = new System.Drawing.Point(27, 621);
      this.m_LineChart.Name = "m_LineChart";
      this.m_LineChart.PaletteName = "Portfolio Allocation";
      this.m_LineChart.PaletteRepository.Add("Portfolio Allocation", new DevExpress.XtraCharts.Palette("Portfolio Allocation", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(30, 63, 109), System.Drawing.Color.FromArgb(30, 63, 109)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 143, 111), System.Drawing.Color.FromArgb(117, 143, 111)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 60, 101), System.Drawing.Color.FromArgb(117, 60, 101)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(169, 165, 144), System.Drawing.Color.FromArgb(169, 165, 144)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(161, 181, 205), System.Drawing.Color.FromArgb(161, 181, 205)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(216, 216, 175), System.Drawing.Color.FromArgb(216, 216, 175)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(188, 192, 124), System.Drawing.Color.FromArgb(188, 192, 124)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(148, 156, 81), System.Drawing.Color.FromArgb(148, 156, 81)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(104, 140, 60), System.Drawing.Color.FromArgb(104, 140, 60))}));
      pointSeriesLabel1.LineVisible = true;
      pointSeriesLabel1.Visible = false;
      series3.Label = pointSeriesLabel1;
      series3.Name = "Series 1";
      lineSeriesView1.LineMarkerOptions.Visible = false;
      series3.View = lineSeriesView1;
      this.m_LineChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3};
      this.m_LineChart.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
      sideBySideBarSeriesLabel3.LineVisible = true;
      this.m_LineChart.SeriesTemplate.Label = sideBySideBarSeriesLabel3;
      this.m_LineChart.Size = new System.Drawing.Size(492, 285);
      this.m_LineChart.TabIndex = 2;
      // 
      // m_ReturnRiskPointChart
      // 
      xyDiagram2.AxisX.GridLines.Visible = true;
      xyDiagram2.AxisX.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
      xyDiagram2.AxisX.NumericOptions.Precision = 1;
      xyDiagram2.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram2.AxisX.Range.SideMarginsEnabled = true;
      xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram2.AxisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
      xyDiagram2.AxisY.NumericOptions.Precision = 1;
      xyDiagram2.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram2.AxisY.Range.SideMarginsEnabled = true;
      xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
      this.m_ReturnRiskPointChart.Diagram = xyDiagram2;
      this.m_ReturnRiskPointChart.Location = new System.Drawing.Point(27, 922);
      this.m_ReturnRiskPointChart.Name = "m_ReturnRiskPointChart";
      this.m_ReturnRiskPointChart.PaletteName = "Portfolio Allocation";
      this.m_ReturnRiskPointChart.PaletteRepository.Add("Portfolio Allocation", new DevExpress.XtraCharts.Palette("Portfolio Allocation", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(30, 63, 109), System.Drawing.Color.FromArgb(30, 63, 109)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 143, 111), System.Drawing.Color.FromArgb(117, 143, 111)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 60, 101), System.Drawing.Color.FromArgb(117, 60, 101)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(169, 165, 144), System.Drawing.Color.FromArgb(169, 165, 144)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(161, 181, 205), System.Drawing.Color.FromArgb(161, 181, 205)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(216, 216, 175), System.Drawing.Color.FromArgb(216, 216, 175)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(188, 192, 124), System.Drawing.Color.FromArgb(188, 192, 124)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(148, 156, 81), System.Drawing.Color.FromArgb(148, 156, 81)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(104, 140, 60), System.Drawing.Color.FromArgb(104, 140, 60))}));
      pointSeriesLabel2.LineVisible = true;
      pointSeriesLabel2.Visible = false;
      series4.Label = pointSeriesLabel2;
      series4.Name = "Series 1";
      series4.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint3});
      pointSeriesView1.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Cross;
      pointSeriesView1.PointMarkerOptions.Size = 5;
      series4.View = pointSeriesView1;
      this.m_ReturnRiskPointChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series4};
      this.m_ReturnRiskPointChart.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
      sideBySideBarSeriesLabel4.LineVisible = true;
      this.m_ReturnRiskPointChart.SeriesTemplate.Label = sideBySideBarSeriesLabel4;
      this.m_ReturnRiskPointChart.Size = new System.Drawing.Size(492, 286);
      this.m_ReturnRiskPointChart.TabIndex = 3;
      // 
      // m_TurbulenceChart
      // 
      xyDiagram3.AxisX.DateTimeOptions.Format = DevExpress.XtraCharts.DateTimeFormat.Custom;
      xyDiagram3.AxisX.DateTimeOptions.FormatString = "yyyy";
      xyDiagram3.AxisX.Label.Angle = 270;
      xyDiagram3.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram3.AxisX.Range.SideMarginsEnabled = true;
      xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram3.AxisY.GridLines.Visible = false;
      xyDiagram3.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram3.AxisY.Range.SideMarginsEnabled = true;
      xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
      this.m_TurbulenceChart.Diagram = xyDiagram3;
      this.m_TurbulenceChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
      this.m_TurbulenceChart.Location = new System.Drawing.Point(27, 1223);
      this.m_TurbulenceChart.Name = "m_TurbulenceChart";
      sideBySideBarSeriesLabel5.LineVisible = true;
      sideBySideBarSeriesLabel5.Visible = false;
      series5.Label = sideBySideBarSeriesLabel5;
      series5.Name = "Distance";
      sideBySideBarSeriesView2.BarWidth = 0.01D;
      sideBySideBarSeriesView2.Border.Visible = false;
      sideBySideBarSeriesView2.Color = System.Drawing.SystemColors.ActiveCaption;
      sideBySideBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      series5.View = sideBySideBarSeriesView2;
      pointSeriesLabel3.LineVisible = true;
      pointSeriesLabel3.Visible = false;
      series6.Label = pointSeriesLabel3;
      series6.Name = "Threshold";
      lineSeriesView2.Color = System.Drawing.Color.Orange;
      lineSeriesView2.LineMarkerOptions.Visible = false;
      lineSeriesView2.LineStyle.Thickness = 1;
      series6.View = lineSeriesView2;
      this.m_TurbulenceChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5,
        series6};
      sideBySideBarSeriesLabel6.LineVisible = true;
      this.m_TurbulenceChart.SeriesTemplate.Label = sideBySideBarSeriesLabel6;
      this.m_TurbulenceChart.Size = new System.Drawing.Size(492, 285);
      this.m_TurbulenceChart.TabIndex = 4;
      // 
      // m_WealthDistributionChart
      // 
      this.m_WealthDistributionChart.BorderOptions.Visible = false;
      this.m_WealthDistributionChart.CacheToMemory = true;
      xyDiagram4.AxisX.Color = System.Drawing.Color.White;
      xyDiagram4.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram4.AxisX.Range.SideMarginsEnabled = true;
      xyDiagram4.AxisX.Reverse = true;
      xyDiagram4.AxisX.Tickmarks.Length = 1;
      xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
      xyDiagram4.AxisX.Tickmarks.Visible = false;
      xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram4.AxisY.AutoScaleBreaks.MaxCount = 1;
      xyDiagram4.AxisY.GridLines.Color = System.Drawing.Color.Gainsboro;
      xyDiagram4.AxisY.GridLines.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
      xyDiagram4.AxisY.Label.Staggered = true;
      xyDiagram4.AxisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
      xyDiagram4.AxisY.NumericOptions.Precision = 0;
      xyDiagram4.AxisY.Range.AlwaysShowZeroLevel = false;
      xyDiagram4.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
      xyDiagram4.AxisY.Range.SideMarginsEnabled = true;
      xyDiagram4.AxisY.ScaleBreakOptions.SizeInPixels = 1;
      xyDiagram4.AxisY.Tickmarks.Length = 1;
      xyDiagram4.AxisY.Tickmarks.MinorVisible = false;
      xyDiagram4.AxisY.Tickmarks.Visible = false;
      xyDiagram4.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
      xyDiagram4.AxisY.Title.Antialiasing = false;
      xyDiagram4.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 8F);
      xyDiagram4.AxisY.Title.Text = "";
      xyDiagram4.AxisY.Title.Visible = true;
      xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
      xyDiagram4.DefaultPane.BorderVisible = false;
      xyDiagram4.Margins.Bottom = 2;
      xyDiagram4.Margins.Left = 35;
      xyDiagram4.Margins.Right = 25;
      xyDiagram4.Margins.Top = 25;
      xyDiagram4.Rotated = true;
      this.m_WealthDistributionChart.Diagram = xyDiagram4;
      this.m_WealthDistributionChart.EmptyChartText.Text = "Please select portfolios (and/or) run simulation.";
      this.m_WealthDistributionChart.Legend.Visible = false;
      this.m_WealthDistributionChart.Location = new System.Drawing.Point(27, 1514);
      this.m_WealthDistributionChart.Name = "m_WealthDistributionChart";
      this.m_WealthDistributionChart.PaletteName = "Portfolio Allocation";
      this.m_WealthDistributionChart.PaletteRepository.Add("Portfolio Allocation", new DevExpress.XtraCharts.Palette("Portfolio Allocation", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(30, 63, 109), System.Drawing.Color.FromArgb(30, 63, 109)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 143, 111), System.Drawing.Color.FromArgb(117, 143, 111)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(117, 60, 101), System.Drawing.Color.FromArgb(117, 60, 101)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(169, 165, 144), System.Drawing.Color.FromArgb(169, 165, 144)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(161, 181, 205), System.Drawing.Color.FromArgb(161, 181, 205)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(216, 216, 175), System.Drawing.Color.FromArgb(216, 216, 175)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(188, 192, 124), System.Drawing.Color.FromArgb(188, 192, 124)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(148, 156, 81), System.Drawing.Color.FromArgb(148, 156, 81)),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(104, 140, 60), System.Drawing.Color.FromArgb(104, 140, 60))}));
      rangeBarSeriesLabel1.Visible = false;
      series7.Label = rangeBarSeriesLabel1;
      series7.Name = "m_series_DistributionMinMax";
      series7.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint4,
            seriesPoint5});
      series7.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Descending;
      series7.ShowInLegend = false;
      series7.Tag = "DistributionMinMax";
      overlappedRangeBarSeriesView1.BarWidth = 0.02D;
      overlappedRangeBarSeriesView1.Border.Visible = false;
      overlappedRangeBarSeriesView1.Color = System.Drawing.Color.SlateGray;
      overlappedRangeBarSeriesView1.ColorEach = true;
      overlappedRangeBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      series7.View = overlappedRangeBarSeriesView1;
      rangeBarSeriesLabel2.Border.Color = System.Drawing.Color.White;
      rangeBarSeriesLabel2.Border.Visible = false;
      rangeBarSeriesLabel2.Visible = false;
      series8.Label = rangeBarSeriesLabel2;
      series8.Name = "m_series_DistributionQuantiles";
      series8.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint6,
            seriesPoint7});
      series8.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Descending;
      series8.ShowInLegend = false;
      series8.Tag = "DistributionQuantiles";
      overlappedRangeBarSeriesView2.BarWidth = 0.2D;
      overlappedRangeBarSeriesView2.Border.Visible = false;
      overlappedRangeBarSeriesView2.Color = System.Drawing.Color.SlateGray;
      overlappedRangeBarSeriesView2.ColorEach = true;
      overlappedRangeBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      overlappedRangeBarSeriesView2.MaxValueMarker.BorderColor = System.Drawing.Color.FromArgb(192, 0, 0);
      overlappedRangeBarSeriesView2.MaxValueMarker.Color = System.Drawing.Color.FromArgb(192, 0, 0);
      overlappedRangeBarSeriesView2.MaxValueMarker.Kind = DevExpress.XtraCharts.MarkerKind.Square;
      series8.View = overlappedRangeBarSeriesView2;
      this.m_WealthDistributionChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series7,
        series8};
      stockSeriesLabel1.Visible = true;
      this.m_WealthDistributionChart.SeriesTemplate.Label = stockSeriesLabel1;
      this.m_WealthDistributionChart.SeriesTemplate.View = candleStickSeriesView1;
      this.m_WealthDistributionChart.Size = new System.Drawing.Size(492, 296);
      this.m_WealthDistributionChart.TabIndex = 5;
      chartTitle1.Antialiasing = false;
      chartTitle1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      chartTitle1.Text = "";
      this.m_WealthDistributionChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
      // 
      // ReportChartDesigner
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_WealthDistributionChart);
      this.Controls.Add(this.m_TurbulenceChart);
      this.Controls.Add(this.m_ReturnRiskPointChart);
      this.Controls.Add(this.m_LineChart);
      this.Controls.Add(this.m_BarChart);
      this.Controls.Add(this.m_PieChart);
      this.Name = "ReportChartDesigner";
      this.Size = new System.Drawing.Size(891, 2444);
      ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_PieChart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_BarChart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_LineChart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_ReturnRiskPointChart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_TurbulenceChart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(rangeBarSeriesLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(stockSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_WealthDistributionChart)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraCharts.ChartControl m_PieChart;
    private DevExpress.XtraCharts.ChartControl m_BarChart;
    private DevExpress.XtraCharts.ChartControl m_LineChart;
    private DevExpress.XtraCharts.ChartControl m_ReturnRiskPointChart;
    private DevExpress.XtraCharts.ChartControl m_TurbulenceChart;
    private DevExpress.XtraCharts.ChartControl m_WealthDistributionChart;
  }
}
