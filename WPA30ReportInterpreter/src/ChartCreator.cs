using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Data;
using EvdeNor;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using BelteTroTypes;
using Nevron.Chart.WinForm;
using Nevron.Chart;

namespace WPA30ReportInterpreter
{
    /// <summary>
    /// A wrapper class to construct DevExpress charts
    /// </summary>
    public class ChartCreator
    {
        /// <summary>
        /// Folder that holds the chart template files; every DevExpress builder loads its template
        /// from the "Charts" subfolder under this path.
        /// </summary>
        private string m_ReportRootPath;
        private WPA30Session.UserPreferences m_Preferences;
        private ReportViewController m_ViewController;

        /// <summary>
        /// Class constructor
        /// </summary>
        public ChartCreator(ReportViewController viewController)
        {
            m_ViewController = viewController;
            m_Preferences = viewController.Session.Preferences;

            // Get the report root path
            m_ReportRootPath = (string) m_Preferences.GetSystemPreference(WPA30Session.UserPreferences.TSystemPreferences.RootPath);
        }

        /// <summary>
        /// Creates or retrieves and saves a PieChart XML to the XML file
        /// </summary>
        public void CreatePieChartXML(XPathNavigator nodeNavigator, DataTable portfolios, int[] portfolioIDs, int width, int height, string title, int fontSize, bool showLegend, Color textColor)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            DevExpress.XtraCharts.ChartControl chart = CreatePortfoliosPieChart(portfolios, portfolioIDs, showLegend, textColor, fontSize);
            // The chart is rendered and linked before the done flag is written. If export throws,
            // the node stays unmarked and a later pass builds it again.
            CreateChartXML(nodeNavigator, chart, width, height, title);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create a PieChart, populated with the correct settings
        /// </summary>
        private ChartControl CreatePortfoliosPieChart(DataTable portfolios, int[] portfolioIDs, bool showLegend, Color textColor, int fontSize)
        {
            ChartControl pieChartControl = new ChartControl();
            pieChartControl.LoadFromFile(m_ReportRootPath + "\\Charts\\PieChart.xml");

            // Makes sure chart uses colors defined in Preferences
            UpdateChartPalette(pieChartControl);

            // The first series in the template is kept only as a prototype. It is hidden and left
            // out of the legend, and each clone below inherits its view, labels and style.
            Series templateSeries = pieChartControl.Series[0];
            templateSeries.Visible = false;
            templateSeries.ShowInLegend = false;

            // Add all additional series to pie chart - there is one for each portfolio
            for (int i = 0; i < portfolioIDs.Length; i++)
            {
                // Each portfolio gets its own pie series over the same table. Every pie shares the
                // AssetDisplayName arguments, so the slices line up across portfolios.
                Series s = (Series)templateSeries.Clone();
                s.DataSource = portfolios;
                // The table's value columns are named by portfolio ID. For example, ID 42 reads
                // column "42", and its caption becomes the series name.
                s.ValueDataMembers[0] = portfolioIDs[i].ToString();
                s.ArgumentDataMember = "AssetDisplayName";
                s.Name = portfolios.Columns[portfolioIDs[i].ToString()].Caption;
                s.Visible = true;
                s.ShowInLegend = false;

                // Only the first pie enters the legend. All pies share the same argument values,
                // so more legend series would repeat every asset entry.
                if (i == 0)
                {
                    if (showLegend)
                        s.ShowInLegend = true;
                }

                PieSeriesView pieChartView = s.View as PieSeriesView;

                SeriesTitle seriesTitle = new SeriesTitle();
                // "{S}" is the series-name placeholder, so each pie is titled with its portfolio
                // caption.
                seriesTitle.Text = "{S}";
                seriesTitle.Font = new Font(seriesTitle.Font.FontFamily, fontSize, FontStyle.Bold);
                seriesTitle.TextColor = textColor;
                seriesTitle.Antialiasing = false;
                seriesTitle.WordWrap = true;
                pieChartView.Titles.Add(seriesTitle);
                pieChartControl.Series.Add(s);
            }

            return pieChartControl;
        }

        /// <summary>
        /// Renders a single series' legend marker to a bitmap. This changes the chart itself: every
        /// other series is dropped from the legend and the default pane is hidden. Returns null
        /// when no series has the given name.
        /// </summary>
        private Bitmap GetMarkerImage(ChartControl chart, Series series)
        {
            Bitmap image = null;
            Series seriesToShow = null;
            foreach (Series s in chart.Series)
            {
                if (s.Name == series.Name)
                {
                    seriesToShow = s;
                    s.ShowInLegend = true;
                }
                else
                {
                    s.ShowInLegend = false;
                }
            }
            if (seriesToShow != null)
            {
                XYDiagram2D diagram = chart.Diagram as XYDiagram2D;
                if (diagram != null)
                {
                    diagram.DefaultPane.Visible = false;
                }
                SeriesViewColorEachSupportBase viewColorEach = seriesToShow.View as SeriesViewColorEachSupportBase;
                // With ColorEach, every point has its own colour and legend marker, so the markers
                // are stacked vertically. For example, a 16x16 marker with 5 points gives a 16x80
                // image.
                if (viewColorEach != null && viewColorEach.ColorEach)
                {
                    chart.Size = new Size(chart.Legend.MarkerSize.Width, chart.Legend.MarkerSize.Height * seriesToShow.Points.Count);
                }
                else
                {
                    chart.Size = chart.Legend.MarkerSize;
                }
                image = new Bitmap(chart.Size.Width, chart.Size.Height);
                chart.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
            }
            return image;
        }

        /// <summary>
        /// Creates or retrieves and saves a BarChart XML to the XML file
        /// </summary>
        public void CreateBarChart(XPathNavigator nodeNavigator, DataTable chartTable, int width, int height, string title, bool showLegend, Color textColor, NumericFormat numericFormat, int precision, string xAxisLabel, string yAxisLabel)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            DevExpress.XtraCharts.ChartControl chart = CreateBarChart(chartTable, showLegend, numericFormat, precision, xAxisLabel, yAxisLabel);
            CreateChartXML(nodeNavigator, chart, width, height, title);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create a BarChart, populated with the correct settings
        /// </summary>
        private ChartControl CreateBarChart(DataTable inputTable, bool showLegend, NumericFormat numericFormat, int precision, string xAxisLabel, string yAxisLabel)
        {
            ChartControl barChartControl = new ChartControl();
            barChartControl.LoadFromFile(m_ReportRootPath + "\\Charts\\BarChart.xml");

            // Makes sure chart uses colors defined in Preferences
            UpdateChartPalette(barChartControl);

            Series templateSeries = barChartControl.Series[0];
            templateSeries.Visible = false;
            templateSeries.ShowInLegend = false;

            // Add all additional series to bar chart - there is one for each portfolio
            for (int i = 1; i < inputTable.Columns.Count; i++)
            {
                Series s = (Series)templateSeries.Clone();
                s.DataSource = inputTable;
                s.ValueDataMembers[0] = inputTable.Columns[i].ColumnName;
                // The argument member is the fixed name "Name", not the first column's actual
                // name, so the table must contain a column called "Name".
                s.ArgumentDataMember = "Name";  // Portfolio Name is assumed to be in the first position
                s.Name = inputTable.Columns[i].Caption;
                s.Visible = true;
                s.ShowInLegend = true;
                barChartControl.Series.Add(s);
            }

            barChartControl.Legend.Visible = showLegend;

            // Add chart axis info
            XYDiagram chartDiagram = (XYDiagram) barChartControl.Diagram;
            chartDiagram.AxisY.NumericOptions.Format = numericFormat;
            chartDiagram.AxisY.NumericOptions.Precision = precision;
            AddAxesTitles(barChartControl, xAxisLabel, yAxisLabel);

            return barChartControl;
        }

       /// <summary>
        /// Creates or retrieves and saves a LineChart XML to the XML file
        /// </summary>
        public void CreateLineChart(XPathNavigator nodeNavigator, DataTable chartTable, int width, int height, string title, bool showLegend, Color textColor, NumericFormat numericFormat, int precision, string xAxisLabel, string yAxisLabel)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            DevExpress.XtraCharts.ChartControl chart = CreateLineChart(chartTable, showLegend, numericFormat, precision, xAxisLabel, yAxisLabel);
            CreateChartXML(nodeNavigator, chart, width, height, title);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create a LineChart, populated with the correct settings
        /// </summary>
        private ChartControl CreateLineChart(DataTable inputTable, bool showLegend, NumericFormat numericFormat, int precision, string xAxisLabel, string yAxisLabel)
        {
            ChartControl lineChartControl = new ChartControl();
            lineChartControl.LoadFromFile(m_ReportRootPath + "\\Charts\\LineChart.xml");

            // Makes sure chart uses colors defined in Preferences
            UpdateChartPalette(lineChartControl);

            Series templateSeries = lineChartControl.Series[0];
            templateSeries.Visible = false;
            templateSeries.ShowInLegend = false;

            // Add all additional series to line chart - there is one for each portfolio
            for (int i = 1; i < inputTable.Columns.Count; i++)
            {
                Series s = (Series)templateSeries.Clone();
                s.DataSource = inputTable;
                s.ValueDataMembers[0] = inputTable.Columns[i].ColumnName;
                s.ValueScaleType = ScaleType.Numerical;
                s.ArgumentDataMember = inputTable.Columns[0].ColumnName;    // Date is assumed to be in the first position
                s.ArgumentScaleType = ScaleType.DateTime;
                s.Name = inputTable.Columns[i].Caption;
                s.Visible = true;
                s.ShowInLegend = true;
                lineChartControl.Series.Add(s);
            }

            lineChartControl.Legend.Visible = showLegend;
            XYDiagram chartDiagram = (XYDiagram)lineChartControl.Diagram;
            // Currency labels are drawn by the handler using the user's currency symbol preference. In
            // this branch the axis's NumericOptions keep whatever the template defines, and
            // precision is not applied.
            if (numericFormat == NumericFormat.Currency)
            {
                // Attach event to WPAChartControl to handle CustomDrawAxisLabel, which is not defined in the XML (since that is global across all Charts)
                lineChartControl.CustomDrawAxisLabel += new CustomDrawAxisLabelEventHandler(OnPotentialChartCustomDrawAxisLabel);
            }
            else
            {
                chartDiagram.AxisY.NumericOptions.Format = numericFormat;
                chartDiagram.AxisY.NumericOptions.Precision = precision;
            }
            AddAxesTitles(lineChartControl, xAxisLabel, yAxisLabel);

            return lineChartControl;
        }

        /// <summary>
        /// Handle custom draw axis label event
        /// </summary>
        private void OnPotentialChartCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            WFFormattingHelper.DrawCustomChartLabel(sender, e, (string) m_Preferences.GetAppearancePreference(WPA30Session.UserPreferences.TAppearancePreferences.CurrencySymbol));
        }

        /// <summary>
        /// Creates or retrieves and saves a ReturnRiskPointChart XML to the XML file
        /// </summary>
        public void CreateReturnRiskPointChart(XPathNavigator nodeNavigator, DataTable chartTable, int width, int height, string title, bool showLegend, Color textColor, string xAxisLabel, string yAxisLabel)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            DevExpress.XtraCharts.ChartControl chart = CreateReturnRiskPointChart(chartTable, showLegend, xAxisLabel, yAxisLabel);
            CreateChartXML(nodeNavigator, chart, width, height, title);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create a ReturnRiskPointChart, populated with the correct settings
        /// </summary>
        private ChartControl CreateReturnRiskPointChart(DataTable inputTable, bool showLegend, string xAxisLabel, string yAxisLabel)
        {
            ChartControl returnRiskChartControl = new ChartControl();
            returnRiskChartControl.LoadFromFile(m_ReportRootPath + "\\Charts\\ReturnRiskPointChart.xml");

            // Makes sure chart uses colors defined in Preferences
            UpdateChartPalette(returnRiskChartControl);

            Series templateSeries = returnRiskChartControl.Series[0];
            templateSeries.Visible = false;
            templateSeries.ShowInLegend = false;

            // Add all additional series to return risk chart - there is one for each portfolio
            for (int i = 0; i < inputTable.Columns.Count; i+=2)
            {
                Series s = (Series)templateSeries.Clone();
                s.DataSource = inputTable;
                s.ValueDataMembers[0] = inputTable.Columns[i].ColumnName;
                s.ArgumentDataMember = inputTable.Columns[i + 1].ColumnName;
                s.ArgumentScaleType = ScaleType.Numerical;
                s.Name = inputTable.Columns[i].Caption;
                s.Visible = true;
                s.ShowInLegend = true;
                returnRiskChartControl.Series.Add(s);
            }

            returnRiskChartControl.Legend.Visible = showLegend;
            AddAxesTitles(returnRiskChartControl, xAxisLabel, yAxisLabel);

            return returnRiskChartControl;
        }

        /// <summary>
        /// Creates or retrieves and saves a EfficientFrontierChart XML to the XML file
        /// </summary>
        public void CreateEfficientFrontierChart(XPathNavigator nodeNavigator, DataTable chartTable, int width, int height, string title, bool showLegend, Color textColor, string xAxisLabel, string yAxisLabel)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            DevExpress.XtraCharts.ChartControl chart = CreateEfficientFrontierChart(chartTable, showLegend, xAxisLabel, yAxisLabel);
            CreateChartXML(nodeNavigator, chart, width, height, title);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create a EfficientFrontierChart, populated with the correct settings
        /// </summary>
        private ChartControl CreateEfficientFrontierChart(DataTable inputTable, bool showLegend, string xAxisLabel, string yAxisLabel)
        {
            ChartControl efficientFrontierChartControl = new ChartControl();
            // This reuses the return-risk template, so the frontier points get the same markers
            // and styling as that chart.
            efficientFrontierChartControl.LoadFromFile(m_ReportRootPath + "\\Charts\\ReturnRiskPointChart.xml");

            // Makes sure chart uses colors defined in Preferences
            UpdateChartPalette(efficientFrontierChartControl);

            // Do not display the negative area under the efficient frontier line
            (efficientFrontierChartControl.Diagram as XYDiagram).AxisY.Range.AlwaysShowZeroLevel = false;

            Series templateSeries = efficientFrontierChartControl.Series[0];
            templateSeries.Visible = false;
            templateSeries.ShowInLegend = false;

            // Add the Efficient Frontier Line Series
            Series efLineSeries = new Series("Efficient Frontier", ViewType.Line);
            efLineSeries.DataSource = inputTable;
            efLineSeries.ValueDataMembers[0] = inputTable.Columns["EF_Return"].ColumnName;
            efLineSeries.ArgumentDataMember = inputTable.Columns["EF_Risk"].ColumnName;
            efLineSeries.ArgumentScaleType = ScaleType.Numerical;
            efLineSeries.Label.Visible = false;
            (efLineSeries.View as LineSeriesView).LineMarkerOptions.Visible = false;
            (efLineSeries.View as LineSeriesView).LineStyle.Thickness = 2;
            efLineSeries.Visible = true;
            efLineSeries.ShowInLegend = true;
            efficientFrontierChartControl.Series.Add(efLineSeries);

            // Add all additional series to efficient frontier chart - there is one for each portfolio, and four for specific points on the frontier
            // SKip the Efficient Frontier Line
            for (int i = 0; i < inputTable.Columns.Count; i += 2)
            {
                // This skips the pair that starts at EF_Return, which is already drawn as the line
                // above. The skip works only when EF_Return sits at an even index with EF_Risk
                // directly after it.
                if (inputTable.Columns[i].ColumnName != "EF_Return")
                {
                    Series s = (Series)templateSeries.Clone();
                    s.DataSource = inputTable;
                    s.ValueDataMembers[0] = inputTable.Columns[i].ColumnName;
                    s.ArgumentDataMember = inputTable.Columns[i + 1].ColumnName;
                    s.ArgumentScaleType = ScaleType.Numerical;
                    s.Name = inputTable.Columns[i].Caption;
                    s.Visible = true;
                    s.ShowInLegend = true;
                    efficientFrontierChartControl.Series.Add(s);
                }
            }

            // The legend goes below the plot and runs horizontally, beside the frontier line plus
            // one entry per portfolio and frontier point.
            efficientFrontierChartControl.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            efficientFrontierChartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            efficientFrontierChartControl.Legend.Direction = LegendDirection.LeftToRight;

            efficientFrontierChartControl.Legend.Visible = showLegend;
            AddAxesTitles(efficientFrontierChartControl, xAxisLabel, yAxisLabel);

            return efficientFrontierChartControl;
        }

        /// <summary>
        /// Creates or retrieves and saves a TurbulenceChart XML to the XML file
        /// </summary>
        public void CreateTurbulenceChart(XPathNavigator nodeNavigator, DataTable chartTable, int width, int height, string title, bool showLegend, Color textColor, string xAxisLabel, string yAxisLabel)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            DevExpress.XtraCharts.ChartControl chart = CreateTurbulenceChart(chartTable, showLegend, xAxisLabel, yAxisLabel);
            CreateChartXML(nodeNavigator, chart, width, height, title);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create a TurbulenceChart, populated with the correct settings
        /// </summary>
        private ChartControl CreateTurbulenceChart(DataTable inputTable, bool showLegend, string xAxisLabel, string yAxisLabel)
        {
            ChartControl turbulenceChartControl = new ChartControl();
            // This template must define two series: index 0 for the bars and index 1 for the
            // cutoff line. No palette update is applied, so the template's own colours are used.
            turbulenceChartControl.LoadFromFile(m_ReportRootPath + "\\Charts\\TurbulenceChart.xml");

            Series turbulenceLineSeries = turbulenceChartControl.Series[1];
            turbulenceLineSeries.DataSource = inputTable;
            // Column layout: 0 = date, 1 = cutoff value (line), 2 = turbulence value (bars). Both
            // series share the date argument so they align on the time axis.
            turbulenceLineSeries.ValueDataMembers[0] = inputTable.Columns[1].ColumnName;
            turbulenceLineSeries.ValueScaleType = ScaleType.Numerical;
            turbulenceLineSeries.ArgumentDataMember = inputTable.Columns[0].ColumnName;   // Date is assumed to be in the first position
            turbulenceLineSeries.ArgumentScaleType = ScaleType.DateTime;
            turbulenceLineSeries.Visible = true;
            turbulenceLineSeries.ShowInLegend = true;
            turbulenceLineSeries.Name = "Turbulence Cutoff";

            Series turbulenceBarSeries = turbulenceChartControl.Series[0];
            turbulenceBarSeries.DataSource = inputTable;
            turbulenceBarSeries.ValueDataMembers[0] = inputTable.Columns[2].ColumnName;
            turbulenceBarSeries.ValueScaleType = ScaleType.Numerical;
            turbulenceBarSeries.ArgumentDataMember = inputTable.Columns[0].ColumnName;   // Date is assumed to be in the first position
            turbulenceBarSeries.ArgumentScaleType = ScaleType.DateTime;
            turbulenceBarSeries.Visible = true;
            // Only the cutoff line appears in the legend.
            turbulenceBarSeries.ShowInLegend = false;

            turbulenceChartControl.Legend.Visible = showLegend;
            AddAxesTitles(turbulenceChartControl, xAxisLabel, yAxisLabel);

            return turbulenceChartControl;
        }

        /// <summary>
        /// Creates or retrieves and saves a Wealth Distribution Chart XML to the XML file
        /// </summary>
        public void CreateWealthDistributionChart(XPathNavigator nodeNavigator, EvdeNor.Datasets.WealthAnalysisDataSet wealthDataSet, List<BelteTroTypes.IntData> portfolios, int width, int height, bool showLegend)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            NChartControl chartControl = new NChartControl();
            CreateNevronChartXML(nodeNavigator, chartControl, CreateWealthDistributionChart(chartControl, wealthDataSet, portfolios, showLegend), width, height);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create the Distribution Chart, populated with the correct settings
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="wealthDataSet"></param>
        /// <param name="portfolios"></param>
        /// <param name="showLegend"></param>
        /// <returns></returns>
        private NChart CreateWealthDistributionChart(NChartControl chartControl, EvdeNor.Datasets.WealthAnalysisDataSet wealthDataSet, List<BelteTroTypes.IntData> portfolios, bool showLegend)
        {
            // Any existing charts are cleared so that the exported image contains only this
            // distribution chart.
            chartControl.Charts.Clear();
            NChart tempDistributionChart = new NCartesianChart();
            tempDistributionChart.Name = "Distribution";
            chartControl.Charts.Add(tempDistributionChart);

            WFChartViewController.PopulateWealthDistributionChart(chartControl, tempDistributionChart, portfolios, wealthDataSet);

            NAxis axis = tempDistributionChart.Axis(StandardAxis.PrimaryY);
            axis.ScaleConfigurator.Title.Text = "Portfolio Value";
            // Margins are given as left, top, right, bottom.
            tempDistributionChart.Margins = new Nevron.GraphicsCore.NMarginsL(5, 0, 5, 0);

            return tempDistributionChart;
        }

        /// <summary>
        /// Creates or retrieves and saves a Wealth Distribution Tulip Chart XML to the XML file
        /// </summary>
        public void CreateWealthDistributionTulipChart(XPathNavigator nodeNavigator, EvdeNor.Datasets.WealthAnalysisDataSet wealthDataSet, double targetHorizon, BelteTroTypes.TFrequency activeFreq, int width, int height, bool showLegend)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            NChartControl chartControl = new NChartControl();
            CreateNevronChartXML(nodeNavigator, chartControl, CreateWealthDistributionTulipChart(chartControl, wealthDataSet, targetHorizon, activeFreq, showLegend), width, height);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create the Tulip Chart, populated with the correct settings
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="wealthDataSet"></param>
        /// <param name="targetHorizon"></param>
        /// <param name="activeFreq"></param>
        /// <param name="showLegend"></param>
        /// <returns></returns>
        private NChart CreateWealthDistributionTulipChart(NChartControl chartControl, EvdeNor.Datasets.WealthAnalysisDataSet wealthDataSet, double targetHorizon, BelteTroTypes.TFrequency activeFreq, bool showLegend)
        {
            // Charts and legends are both cleared so that only the tulip chart and its own legend
            // are rendered. The legend borders are then set to zero width.
            chartControl.Charts.Clear();
            chartControl.Legends.Clear();
            NChart tempTulipChart = new NCartesianChart();
            tempTulipChart.Name = "Tulip";
            chartControl.Charts.Add(tempTulipChart);
            NLegend l = chartControl.Legends.Add();
            l.Name = "Tulip";
            l.SetPredefinedLegendStyle(PredefinedLegendStyle.Left);
            l.HorizontalBorderStyle.Width = new Nevron.GraphicsCore.NLength(0);
            l.VerticalBorderStyle.Width = new Nevron.GraphicsCore.NLength(0);
            l.OuterLeftBorderStyle.Width = new Nevron.GraphicsCore.NLength(0);
            l.OuterTopBorderStyle.Width = new Nevron.GraphicsCore.NLength(0);
            l.OuterRightBorderStyle.Width = new Nevron.GraphicsCore.NLength(0);
            l.OuterBottomBorderStyle.Width = new Nevron.GraphicsCore.NLength(0);
            // The tulip chart is bound to this named legend, so its series are listed there.
            tempTulipChart.DisplayOnLegend = l;
            WFChartViewController.PopulateWealthDistributionTulipChart(chartControl, 0, wealthDataSet, targetHorizon, activeFreq, WFWealthAnalysisViewController.PortfolioSeriesColor);
            return tempTulipChart;
        }

        /// <summary>
        /// Creates or retrieves and saves a TrackRecordChart XML to the XML file
        /// </summary>
        public void CreateTrackRecordChart(XPathNavigator nodeNavigator, DataTable chartTable, int width, int height, string title, bool showLegend, Color textColor, NumericFormat numericFormat, int precision)
        {
            // Check if already generated
            if (Utility.GetDoneAttribute(nodeNavigator.Clone()))
                return;

            // Build chart and save to file
            DevExpress.XtraCharts.ChartControl chart = CreateTrackRecordChart(chartTable, showLegend, numericFormat, precision);
            CreateChartXML(nodeNavigator, chart, width, height, title);

            // Mark done
            Utility.WriteDoneAttribute(nodeNavigator.Clone(), true);
        }

        /// <summary>
        /// Create a TrackRecordChart, populated with the correct settings
        /// </summary>
        private ChartControl CreateTrackRecordChart(DataTable inputTable, bool showLegend, NumericFormat numericFormat, int precision)
        {
            ChartControl trackRecordChartControl = new ChartControl();
            trackRecordChartControl.LoadFromFile(m_ReportRootPath + "\\Charts\\LineChart.xml");

            Series templateSeries = trackRecordChartControl.Series[0];
            templateSeries.Visible = false;
            templateSeries.ShowInLegend = false;

            // Add all additional series to track record chart - there is one for each portfolio
            for (int i = 0; i < inputTable.Columns.Count; i += 2)
            {
                Series s = (Series)templateSeries.Clone();
                s.DataSource = inputTable;
                s.ArgumentDataMember = inputTable.Columns[i].ColumnName;
                s.ArgumentScaleType = ScaleType.DateTime;
                s.ValueDataMembers[0] = inputTable.Columns[i + 1].ColumnName;
                s.ValueScaleType = ScaleType.Numerical;
                s.Name = inputTable.Columns[i + 1].Caption;
                s.Visible = true;
                s.ShowInLegend = true;
                trackRecordChartControl.Series.Add(s);
            }

            trackRecordChartControl.Legend.Visible = showLegend;

            // Add chart axis info
            if (trackRecordChartControl.Diagram != null)
            {
                XYDiagram chartDiagram = (XYDiagram)trackRecordChartControl.Diagram;
                chartDiagram.AxisY.NumericOptions.Format = numericFormat;
                chartDiagram.AxisY.NumericOptions.Precision = precision;
            }

            return trackRecordChartControl;
        }

        /// <summary>
        /// Add X & Y axes titles - no labels needed since xAxis is a date and yAxis is the portfolio wealth name
        /// </summary>
        private void AddAxesTitles(ChartControl chart, string xAxisLabel, string yAxisLabel)
        {
            // The cast requires every chart passed here to use an XY diagram.
            XYDiagram diagram = (XYDiagram) chart.Diagram;

            // Only an exactly empty label hides the title; any other string, even whitespace, is
            // shown in an 8pt sans-serif font.
            if (yAxisLabel == string.Empty)
                diagram.AxisY.Title.Visible = false;
            else
            {
                diagram.AxisY.Title.Font = new Font(FontFamily.GenericSansSerif, 8);
                diagram.AxisY.Title.Visible = true;
                diagram.AxisY.Title.Antialiasing = false;
                diagram.AxisY.Title.Text = yAxisLabel;
            }

            if (xAxisLabel == string.Empty)
                diagram.AxisX.Title.Visible = false;
            else
            {
                diagram.AxisX.Title.Font = new Font(FontFamily.GenericSansSerif, 8);
                diagram.AxisX.Title.Visible = true;
                diagram.AxisX.Title.Antialiasing = false;
                diagram.AxisX.Title.Text = xAxisLabel;
            }
        }

        /// <summary>
        /// Exports chart to an image file and references it from the XML
        /// </summary>
        private void CreateChartXML(XPathNavigator nodeNavigator, DevExpress.XtraCharts.ChartControl chart, int width, int height, string title)
        {
            // A null title adds no title. An empty string still adds an empty title element.
            if (title != null)
            {
                ChartTitle t = new ChartTitle();
                t.Alignment = StringAlignment.Center;
                t.Text = title;
                chart.Titles.Add(t);
            }
            chart.Width = width;
            chart.Height = height;
            chart.BorderOptions.Visible = false;
            // EndInit completes the control's initialisation. The size is applied again before
            // export so the image has the requested width and height.
            chart.EndInit();

            // Export chart into image file
            string imageFilename = m_ViewController.OutputFilePath + "\\chart" + DateTime.Now.Ticks.ToString() + ".png";
            chart.Width = width;
            chart.Height = height;
            chart.ExportToImage(imageFilename, System.Drawing.Imaging.ImageFormat.Png);

            // Create XML based on the chart filename
            XmlWriter xmlWriter = nodeNavigator.AppendChild();
            xmlWriter.WriteStartElement("img");
            xmlWriter.WriteAttributeString("src", imageFilename);
            xmlWriter.WriteAttributeString("alt", "Chart");
            xmlWriter.WriteEndElement();
            // Closing the writer is what actually inserts the appended element into the document.
            xmlWriter.Close();
        }

        /// <summary>
        /// Exports chart to an image file and references it from the XML
        /// </summary>
        private void CreateNevronChartXML(XPathNavigator nodeNavigator, NChartControl chartControl, NChart chart, int width, int height)
        {
            // The frame is hidden so the image has no border, matching the DevExpress exports.
            chartControl.BackgroundStyle.FrameStyle.Visible = false;
            string imageFilename = m_ViewController.OutputFilePath + "\\chart" + DateTime.Now.Ticks.ToString() + ".png";
            chart.Width = width;
            chart.Height = height;
            // The image is exported at screen resolution with the requested pixel size.
            chartControl.ImageExporter.SaveToFile(imageFilename, new Nevron.GraphicsCore.NSize(width, height), Nevron.GraphicsCore.NResolution.ScreenResolution, new Nevron.GraphicsCore.NPngImageFormat());

            // Create XML based on the chart filename
            XmlWriter xmlWriter = nodeNavigator.AppendChild();
            xmlWriter.WriteStartElement("img");
            xmlWriter.WriteAttributeString("src", imageFilename);
            xmlWriter.WriteAttributeString("alt", "Chart");
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
        }

        /// <summary>
        /// Applies the user's preferred colours. When the template already has palettes, the first
        /// one is refilled in place, keeping its registration. Otherwise the view controller's
        /// palette is registered directly.
        /// </summary>
        private void UpdateChartPalette(ChartControl chart)
        {
            if(chart.PaletteRepository.Count > 0)
            {
                Palette activePalette = chart.PaletteRepository.GetByIndex(0) as Palette;
                // The palette is cleared first so template colours do not remain ahead of the
                // preference colours. An empty preference palette leaves it empty.
                activePalette.Clear();

                foreach(PaletteEntry entry in m_ViewController.ChartPalette)
                {
                    activePalette.Add(entry.Color);
                }
            }
            else
            {
                chart.PaletteRepository.RegisterPalette(m_ViewController.ChartPalette);
            }
        }
    }
}
