/*
 * Static helpers style charts from two libraries and fill the Nevron ones with data. DevExpress
 * ChartControl charts for distribution, probability and dollar values get their diagram and series
 * set first, then each axis goes to one of the FormatAxisFor helpers, which read decimal places,
 * currency symbol and date format from UserPreferences. The Nevron methods build or reuse series,
 * add values or data bindings from WealthAnalysisDataSet tables, format the axes through the
 * Nevron helpers and then refresh the control. The visibility toggles dock one chart or grid to
 * fill its parent, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using Nevron;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.Dom;
using Nevron.GraphicsCore;
using WPA30Session;
using BelteTroTypes;
using EvdeNor.Datasets;

namespace EvdeNor
{
	/// <summary>
	/// Every member is static and works only on the controls, tables and preferences passed in, so
	/// calls can come in any order as long as each control is built.
	/// </summary>
	public static class WFChartViewController
	{
        static WFChartViewController()
        {
        }

        /// <summary>
        /// Turns the chart into a rotated XY diagram, so categories run down the vertical axis.
        /// Each existing series gets category arguments and numeric values.
        /// </summary>
        public static void FormatDistributionChartControl(ChartControl chartControl, UserPreferences p)
        {
            chartControl.BorderOptions.Visible = false;
            // The diagram is null while the control has no series. When it is set, each cast
            // assumes it is an XYDiagram.
            if (chartControl.Diagram != null)
            {
                (chartControl.Diagram as XYDiagram).DefaultPane.BorderVisible = false;
                (chartControl.Diagram as XYDiagram).Rotated = true;
                (chartControl.Diagram as XYDiagram).Margins.Top = 25;
                (chartControl.Diagram as XYDiagram).Margins.Left = 35;
                (chartControl.Diagram as XYDiagram).Margins.Bottom = 25;
                (chartControl.Diagram as XYDiagram).Margins.Right = 25;
            }

            foreach (Series s in chartControl.Series)
            {
                s.ArgumentScaleType = ScaleType.Qualitative;
                s.ValueScaleType = ScaleType.Numerical;
                // With sorting off, points keep the order in which they were added, so categories
                // appear in insertion order.
                s.SeriesPointsSorting = SortingMode.None;
            }
        }

        /// <summary>
        /// Sets up an unrotated line chart with dates along AxisX and percentages on AxisY. Each
        /// series' view must be a LineSeriesView for the casts to work.
        /// </summary>
        public static void FormatProbabilityChartControl(ChartControl chartControl, UserPreferences p)
        {
            chartControl.BorderOptions.Visible = false;
            if (chartControl.Diagram != null)
            {
                (chartControl.Diagram as XYDiagram).DefaultPane.BorderVisible = false;
                (chartControl.Diagram as XYDiagram).Rotated = false;
                (chartControl.Diagram as XYDiagram).Margins.All = 25;
            }

            foreach (Series s in chartControl.Series)
            {
                s.ArgumentScaleType = ScaleType.DateTime;
                s.ValueScaleType = ScaleType.Numerical;
                Axis axisLeftRight = (s.View as LineSeriesView).AxisX;
                Axis axisTopBottom = (s.View as LineSeriesView).AxisY;
                // Both axes auto-range to the data without being forced to include zero, with
                // margins at the range ends.
                axisLeftRight.Range.AlwaysShowZeroLevel = false;
                axisLeftRight.Range.Auto = true;
                axisLeftRight.Range.SideMarginsEnabled = true;

                axisTopBottom.Range.AlwaysShowZeroLevel = false;
                axisTopBottom.Range.Auto = true;
                axisTopBottom.Range.SideMarginsEnabled = true;

                // The percent and date helpers then add label, tick and title formatting on top of
                // the range flags set above.
                FormatAxisForPercent(axisTopBottom, p);
                FormatAxisForDateTime(axisLeftRight, p);
            }
        }

        /// <summary>
        /// Works like FormatProbabilityChartControl, but the value axis shows currency instead of
        /// percentages.
        /// </summary>
        public static void FormatDollarChartControl(ChartControl chartControl, UserPreferences p)
        {
            chartControl.BorderOptions.Visible = false;
            if (chartControl.Diagram != null)
            {
                (chartControl.Diagram as XYDiagram).DefaultPane.BorderVisible = false;
                (chartControl.Diagram as XYDiagram).Rotated = false;
                (chartControl.Diagram as XYDiagram).Margins.All = 25;
            }

            foreach (Series s in chartControl.Series)
            {
                s.ArgumentScaleType = ScaleType.DateTime;
                s.ValueScaleType = ScaleType.Numerical;
                Axis axisLeftRight = (s.View as LineSeriesView).AxisX;
                Axis axisTopBottom = (s.View as LineSeriesView).AxisY;
                axisLeftRight.Range.AlwaysShowZeroLevel = false;
                axisLeftRight.Range.Auto = true;
                axisLeftRight.Range.SideMarginsEnabled = true;
                axisTopBottom.Range.AlwaysShowZeroLevel = false;
                axisTopBottom.Range.Auto = true;
                axisTopBottom.Range.SideMarginsEnabled = true;
                FormatAxisForCurrency(axisTopBottom, p);
                FormatAxisForDateTime(axisLeftRight, p);
            }
        }

        /// <summary>
        /// Styles a series template, so every series later created from it gets a 2-pixel line, no
        /// markers, no point labels, date arguments and a percent value axis. The template's view
        /// must be a LineSeriesView.
        /// </summary>
        public static void InitializeProbabilityChartSeriesTemplateFormat(SeriesBase seriesTemplate, UserPreferences p)
        {
            seriesTemplate.Label.Visible = false;
            seriesTemplate.ArgumentScaleType = ScaleType.DateTime;
            seriesTemplate.ValueScaleType = ScaleType.Numerical;
            LineSeriesView lineView = seriesTemplate.View as LineSeriesView;
            lineView.LineStyle.Thickness = 2;
            lineView.LineMarkerOptions.Visible = false;
            FormatAxisForDateTime(lineView.AxisX, p);
            FormatAxisForPercent(lineView.AxisY, p);
        }

        /// <summary>
        /// Same as the probability template, except the value axis is formatted for currency.
        /// </summary>
        public static void InitializePotentialChartSeriesTemplateFormat(SeriesBase seriesTemplate, UserPreferences p)
        {
            seriesTemplate.Label.Visible = false;
            seriesTemplate.ArgumentScaleType = ScaleType.DateTime;
            seriesTemplate.ValueScaleType = ScaleType.Numerical;
            LineSeriesView lineView = seriesTemplate.View as LineSeriesView;
            lineView.LineStyle.Thickness = 2;
            lineView.LineMarkerOptions.Visible = false;
            FormatAxisForDateTime(lineView.AxisX, p);
            FormatAxisForCurrency(lineView.AxisY, p);
        }

        /// <summary>
        /// A null or empty titleText hides the axis title, and any other text is shown as the
        /// title. The range is automatic and does not include zero. All tick marks are hidden.
        /// </summary>
        public static void FormatAxisForPercent(Axis axis, UserPreferences p, string titleText = null)
        {
            axis.Color = Color.White;
            axis.GridSpacingAuto = true;
            axis.NumericOptions.Format = NumericFormat.Percent;
            // The DecimalPlaces preference sets how many decimal places the percent labels
            // show, so it has to convert to int.
            axis.NumericOptions.Precision = (int)p.GetAppearancePreference(UserPreferences.TAppearancePreferences.DecimalPlaces);
            axis.Range.AlwaysShowZeroLevel = false;
            axis.Range.Auto = true;
            axis.Range.SideMarginsEnabled = true;
            axis.Tickmarks.Length = 1;
            axis.Tickmarks.MinorVisible = false;
            axis.Tickmarks.Visible = false;
            if (string.IsNullOrEmpty(titleText))
            {
                axis.Title.Visible = false;
            }
            else
            {
                axis.Title.Text = titleText;
                axis.Title.Visible = true;
            }
        }

        /// <summary>
        /// The currency symbol preference is added in front of each label, and Precision 0 means no
        /// decimals are shown. Dotted light grid lines stay at their visible default, unlike the
        /// date axis. The title follows the same null-or-empty rule as the percent axis.
        /// </summary>
        public static void FormatAxisForCurrency(Axis axis, UserPreferences p, string titleText = null)
        {
            axis.Color = Color.White;
            axis.GridLines.Color = Color.Gainsboro;
            axis.GridLines.LineStyle.DashStyle = DashStyle.Dot;
            axis.GridLines.LineStyle.Thickness = 1;
            axis.GridSpacingAuto = true;

            // The preference value is converted with ToString, so whatever object is stored for
            // CurrencySymbol is shown in its text form.
            axis.Label.BeginText = p.GetAppearancePreference(UserPreferences.TAppearancePreferences.CurrencySymbol).ToString();
            axis.Label.TextColor = Color.Gray;
            axis.NumericOptions.Format = NumericFormat.Number;
            axis.NumericOptions.Precision = 0;
            axis.Range.AlwaysShowZeroLevel = false;
            axis.Range.Auto = true;
            axis.Range.SideMarginsEnabled = true;
            axis.Tickmarks.Length = 1;
            axis.Tickmarks.MinorVisible = false;
            axis.Tickmarks.Visible = false;
            if (string.IsNullOrEmpty(titleText))
            {
                axis.Title.Visible = false;
            }
            else
            {
                axis.Title.Text = titleText;
                axis.Title.Visible = true;
            }
        }

        /// <summary>
        /// Grid line colour and style are set but the lines are hidden. Labels use the user's date
        /// format string. Gridlines and measurement both step by month, so tick positions fall on
        /// month boundaries.
        /// </summary>
        public static void FormatAxisForDateTime(Axis axis, UserPreferences p, string titleText = null)
        {
            axis.Color = Color.Gray;
            axis.GridLines.Color = Color.Gainsboro;
            axis.GridLines.LineStyle.DashStyle = DashStyle.Dot;
            axis.GridLines.LineStyle.Thickness = 1;
            axis.GridLines.Visible = false;
            axis.GridSpacingAuto = true;
            // Clears any label prefix, such as a currency symbol set earlier on the same axis.
            axis.Label.BeginText = string.Empty;
            axis.Label.TextColor = Color.Gray;
            axis.DateTimeOptions.Format = DateTimeFormat.Custom;
            axis.DateTimeOptions.FormatString = WFFormattingHelper.GetDateFormatString(p);
            axis.DateTimeGridAlignment = DateTimeMeasurementUnit.Month;
            axis.DateTimeMeasureUnit = DateTimeMeasurementUnit.Month;
            axis.Tickmarks.Length = 1;
            axis.Tickmarks.MinorVisible = false;
            axis.Tickmarks.Visible = true;
            if (string.IsNullOrEmpty(titleText))
            {
                axis.Title.Visible = false;
            }
            else
            {
                axis.Title.Text = titleText;
                axis.Title.Visible = true;
            }
        }

        /// <summary>
        /// Sets only colours, ticks and the title for an axis of category labels. It does not
        /// change number or date formats.
        /// </summary>
        public static void FormatAxisForQualitativeLabels(Axis axis, UserPreferences p, string titleText = null)
        {
            axis.Color = Color.White;
            axis.GridLines.Color = Color.Gainsboro;
            axis.GridLines.LineStyle.DashStyle = DashStyle.Dot;
            axis.GridLines.LineStyle.Thickness = 1;
            axis.GridLines.Visible = false;
            axis.GridSpacingAuto = true;
            axis.Label.TextColor = Color.Gray;
            axis.Tickmarks.Length = 1;
            axis.Tickmarks.MinorVisible = false;
            axis.Tickmarks.Visible = true;
            if (string.IsNullOrEmpty(titleText))
            {
                axis.Title.Visible = false;
            }
            else
            {
                axis.Title.Text = titleText;
                axis.Title.Visible = true;
            }
        }

        /// <summary>
        /// For each series, the name is read as a portfolio ID and the legend shows that
        /// portfolio's display name. For example, a series named 42 shows row 42's
        /// PortfolioDisplayName. If the row is not found, the legend text is left as it was. If the
        /// name can't be parsed or anything else throws, the legend falls back to the raw series
        /// name.
        /// </summary>
        public static void ConvertSeriesLegendTextWithPortfolioDisplayNameFromID(ChartControl chartControl, PortfoliosDataSet.PortfoliosListDataTable table)
        {
            foreach (Series s in chartControl.Series)
            {
                try{
                    int id = Convert.ToInt32(s.Name);
                    PortfoliosDataSet.PortfoliosListRow row = table.FindByPortfolioID(id);
                    if (row != null)
                    {
                        s.LegendText = row.PortfolioDisplayName;
                    }
                } catch{
                    s.LegendText = s.Name;
                }
            }
        }

        /// <summary>
        /// Draws one box-and-whisker per portfolio, in the order of the portfolios list. Each box
        /// uses the Min, lower quantile, median, upper quantile and Max values from the portfolio's
        /// WealthDistributionChart row. Portfolios with no row get neither a box nor a label, so
        /// box i always matches label i.
        /// </summary>
        public static void PopulateWealthDistributionChart(NChartControl chartControl, NChart chart, List<IntData> portfolios, WealthAnalysisDataSet wealthDataSet)
        {
            NAxis axis = chart.Axis(StandardAxis.PrimaryX);
            NOrdinalScaleConfigurator scaleConfigurator = new NOrdinalScaleConfigurator();
            scaleConfigurator.OuterMajorTickStyle.Visible = false;
            scaleConfigurator.InnerMajorTickStyle.Visible = false;
			// With automatic labels off, the category axis shows only the portfolio names added in
			// the loop below.
			scaleConfigurator.AutoLabels = false;
     
            NBoxAndWhiskersSeries boxAndWhisker;
            // The first call creates and styles the series. Later calls reuse series 0, which is
            // assumed to be a box-and-whisker series.
            if (chart.Series.Count == 0)
            {
                boxAndWhisker = chart.Series.Add(SeriesType.BoxAndWhiskers) as NBoxAndWhiskersSeries;
                boxAndWhisker.FillStyle = new NColorFillStyle(Color.SteelBlue);
                boxAndWhisker.MedianStrokeStyle = new NStrokeStyle(Color.Black);
                boxAndWhisker.DataLabelStyle.Visible = false;
                boxAndWhisker.BoxWidthPercent = 15f;
            }
            else
            {
                boxAndWhisker = chart.Series[0] as NBoxAndWhiskersSeries;
            }

            // Clearing the old points stops boxes from a previous call from adding up with the new
            // ones.
            boxAndWhisker.ClearDataPoints();
            WealthAnalysisDataSet.WealthDistributionChartRow row;
            foreach (IntData data in portfolios)
            {
                row = wealthDataSet.WealthDistributionChart.FindByPortfolioID((int)data);
                if (row != null)
                {
                    boxAndWhisker.LowerWhiskerValues.Add(row.Min);
                    boxAndWhisker.LowerBoxValues.Add(row.LowerQuantile);
                    boxAndWhisker.MedianValues.Add(row.Median);
                    boxAndWhisker.UpperBoxValues.Add(row.UpperQuantile);
                    boxAndWhisker.UpperWhiskerValues.Add(row.Max);
                    scaleConfigurator.Labels.Add(row.PortfolioDisplayName);                   
                }
            }

            // The new ordinal configurator replaces the X axis configurator on every call, so
            // labels from earlier calls are dropped.
            WFChartViewController.FormatAxisForCurrencyNevron(chart.Axis(StandardAxis.PrimaryY));
            axis.ScaleConfigurator = scaleConfigurator;
            chartControl.Refresh();         
        }

        /// <summary>
        /// Rebuilds the chart at chartIndex as five overlapping area series, each bound to one
        /// percentile column of the WealthDistributionTulip table. The first band is white and left
        /// out of the legend. The other four take colours 0 to 3 from portfolioSeriesColor, which
        /// must therefore hold at least four colours.
        /// </summary>
        public static void PopulateWealthDistributionTulipChart(NChartControl chartControl, int chartIndex, WealthAnalysisDataSet wealthDataSet, double targetHorizon, TFrequency activeFrequency, List<Color> portfolioSeriesColor)
        {
            NChart chart = chartControl.Charts[chartIndex];
            WealthAnalysisDataSet.WealthDistributionTulipDataTable table = wealthDataSet.WealthDistributionTulip;
            // Clearing the series first means repeated calls replace the bands instead of adding
            // five more.
            chart.Series.Clear();
            TulipSeriesCreator(chartControl, chartIndex, "95-100%", table, table.FiveColumn.ColumnName, Color.White, false);        
            TulipSeriesCreator(chartControl, chartIndex, "75-95%", table, table.TwentyFiveColumn.ColumnName , portfolioSeriesColor[0], true);
            TulipSeriesCreator(chartControl, chartIndex, "50-75%", table, table.FiftyColumn.ColumnName, portfolioSeriesColor[1], true);
            TulipSeriesCreator(chartControl, chartIndex, "25-50%", table, table.SeventyFiveColumn.ColumnName, portfolioSeriesColor[2], true);
            TulipSeriesCreator(chartControl, chartIndex, "5-25%", table, table.NinetyFiveColumn.ColumnName, portfolioSeriesColor[3], true);
            // X labels follow the active frequency, and Y labels are formatted as currency.
            FormatAxisForDateTimeNevron(chart.Axis(StandardAxis.PrimaryX), targetHorizon, activeFrequency);
            FormatAxisForCurrencyNevron(chart.Axis(StandardAxis.PrimaryY));
            chartControl.Refresh();
        }

        /// <summary>
        /// When isVisible is false, nothing changes.
        /// </summary>
        public static void ChartVisibilityToggle(NChartControl chartControl, int chartIndex, bool isVisible)
        {
            if (isVisible)
            {
                // Only the chart at chartIndex is shown and stretched to fill; every other chart
                // and its legend is hidden (the chart stays on its legend, which lists its series
                // again when it is shown). Legends are indexed in step with charts, so the
                // control needs at least as many legends as charts.
                for (int i = 0; i < chartControl.Charts.Count; i++)
                {
                    if (i == chartIndex)
                    {
                        chartControl.Charts[i].VisibilityMode = VisibilityMode.ShowElement;
                        chartControl.Charts[i].BoundsMode = BoundsMode.Stretch;
                        chartControl.Charts[i].Dock = System.Windows.Forms.DockStyle.Fill;
                        chartControl.Charts[i].BorderStyle = new NStrokeBorderStyle();
                        // Padding is given as percentages of the parent, so the gap around the
                        // plot grows and shrinks with the control.
                        chartControl.Charts[i].Padding = new NMarginsL(
                            new NLength(3f, NRelativeUnit.ParentPercentage),
                            new NLength(8f, NRelativeUnit.ParentPercentage),
                            new NLength(3f, NRelativeUnit.ParentPercentage),
                            new NLength(10f, NRelativeUnit.ParentPercentage));
                        chartControl.Charts[i].BorderStyle = null;

                        chartControl.Legends[i].VisibilityMode = VisibilityMode.ShowElement;
                        chartControl.Legends[i].SetPredefinedLegendStyle(PredefinedLegendStyle.Default);
                        // Setting every border width to zero removes the frame lines of the shown
                        // legend.
                        chartControl.Legends[i].HorizontalBorderStyle.Width = new NLength(0);
                        chartControl.Legends[i].VerticalBorderStyle.Width = new NLength(0);
                        chartControl.Legends[i].OuterLeftBorderStyle.Width = new NLength(0);
                        chartControl.Legends[i].OuterTopBorderStyle.Width = new NLength(0);
                        chartControl.Legends[i].OuterRightBorderStyle.Width = new NLength(0);
                        chartControl.Legends[i].OuterBottomBorderStyle.Width = new NLength(0);
                    }
                    else
                    {
                        chartControl.Charts[i].BoundsMode = BoundsMode.None;
                        chartControl.Charts[i].Dock = System.Windows.Forms.DockStyle.None;
                        chartControl.Charts[i].VisibilityMode = VisibilityMode.HideElement;

                        chartControl.Legends[i].VisibilityMode = VisibilityMode.HideElement;
                    }
                }
                // The frame of the control's own background is hidden as well.
                chartControl.BackgroundStyle.FrameStyle.Visible = false;
                chartControl.Refresh();
            }
        }

        /// <summary>
        /// Tag holds a non-null object only while visibility and docking change, and is set back to
        /// null before returning.
        /// </summary>
        public static void GridControlVisibilityToggle(GridControl grid, bool isVisible)
        {
            grid.Tag = new object();
            if (isVisible)
            {
                grid.Visible = true;
                grid.Dock = System.Windows.Forms.DockStyle.Fill;
                grid.Refresh();
            }
            else
            {
                // A hidden grid is also sent to the back and undocked, so it does not keep space
                // in the parent's layout.
                grid.Visible = false;
                grid.SendToBack();
                grid.Dock = System.Windows.Forms.DockStyle.None;
            }
            grid.Tag = null;
        }

        /// <summary>
        /// Adds one area series and binds its values to dataColumn and its X values to the table's
        /// Date column. The binding targets the series at index Count minus 1, so it must run right
        /// after the Add, before any other series is added. Returns the new series.
        /// </summary>
        public static NSeriesBase TulipSeriesCreator(NChartControl chartControl, int chartIndex, string name, WealthAnalysisDataSet.WealthDistributionTulipDataTable table, string dataColumn, Color color, bool showInLegend)
        {
            NChart chart = chartControl.Charts[chartIndex];
            NAreaSeries area = chart.Series.Add(SeriesType.Area) as NAreaSeries;
            // In Series mode, each area is drawn on its own instead of being stacked onto the
            // previous series.
            area.MultiAreaMode = MultiAreaMode.Series;
            area.DataLabelStyle.Visible = false;
            area.Name = name;
            area.FillStyle = new NColorFillStyle(color);
            // With X values in use, points sit at their bound dates instead of being spaced evenly
            // by row index.
            area.UseXValues = true;
            if (!showInLegend)
            {
                area.Legend.Mode = SeriesLegendMode.None;
            }
            NDataBindingManager manager = chartControl.DataBindingManager;
            manager.AddBinding(chartIndex, chart.Series.Count - 1, "Values", table, dataColumn);
            manager.AddBinding(chartIndex, chart.Series.Count - 1, "XValues", table, table.DateColumn.ColumnName);
            return area;
        }

        /// <summary>
        /// The table must have a column named by the portfolio ID. For example, ID 7 reads column
        /// "7", whose caption becomes the series name. The values bind to that column and the X
        /// positions to dateColumn, using the same newest-series index as TulipSeriesCreator.
        /// </summary>
        public static NSeriesBase LineSeriesCreator(NChartControl chartControl, int chartIndex, int portfolioID, DataTable table, string dateColumn, Color color)
        {
            NChart chart = chartControl.Charts[chartIndex];
            NLineSeries line = chart.Series.Add(SeriesType.Line) as NLineSeries;
            line.Name = table.Columns[portfolioID.ToString()].Caption;
            line.InflateMargins = true;
            line.DataLabelStyle.Visible = false;
            line.MarkerStyle.Visible = false;  
            line.FillStyle = new NColorFillStyle(color);
            line.BorderStyle = new NStrokeStyle(2f, color);
            line.UseXValues = true;
            NDataBindingManager manager = chartControl.DataBindingManager;
            manager.AddBinding(chartIndex, chart.Series.Count - 1, "Values", table, portfolioID.ToString());
            manager.AddBinding(chartIndex, chart.Series.Count - 1, "XValues", table, dateColumn);
            return line;
        }

        /// <summary>
        /// Assumes the axis has a standard scale configurator, then formats its labels as currency.
        /// </summary>
        public static void FormatAxisForCurrencyNevron(NAxis axis)
        {
            NStandardScaleConfigurator scaleConfigurator = (axis.ScaleConfigurator as NStandardScaleConfigurator);
            scaleConfigurator.LabelValueFormatter = new NNumericValueFormatter(NumericValueFormat.Currency);
        }

        /// <summary>
        /// Labels default to "MMM yyyy". Monthly switches them to short dates and Yearly to the
        /// year alone; any other frequency keeps the default. Labels are turned to 315 degrees so
        /// long dates do not overlap.
        /// </summary>
        public static void FormatAxisForDateTimeNevron(NAxis axis, double targetHorizon, TFrequency activeFrequency)
        {
            NStandardScaleConfigurator scaleConfigurator = (axis.ScaleConfigurator as NStandardScaleConfigurator);

            NDateTimeValueFormatter valueFormatter = new NDateTimeValueFormatter("MMM yyyy");
            switch (activeFrequency)
            {
                case TFrequency.Monthly:
                    valueFormatter = new NDateTimeValueFormatter(DateTimeValueFormat.ShortDate);               
                    break;
                case TFrequency.Yearly:
                    valueFormatter = new NDateTimeValueFormatter(DateTimeValueFormat.Year);
                    break;
            }
            scaleConfigurator.LabelValueFormatter = valueFormatter;
            scaleConfigurator.LabelStyle.Angle = new NScaleLabelAngle(315);
        }

        /// <summary>
        /// Assumes a standard scale configurator, then formats its labels as percentages.
        /// </summary>
        public static void FormatAxisForPercentNevron(NAxis axis)
        {
            NStandardScaleConfigurator scaleConfigurator = (axis.ScaleConfigurator as NStandardScaleConfigurator);
            scaleConfigurator.LabelValueFormatter = new NNumericValueFormatter(NumericValueFormat.Percentage);
        }

        /// <summary>
        /// Fixes the axis range from the first row's date to that date plus the horizon rounded up
        /// to whole years, with at least one year. For example, a horizon of 2.3 gives three years,
        /// and 0.5, 0 or a negative horizon gives one year. An empty table leaves the axis view as
        /// it was.
        /// </summary>
        public static void AdjustChartAxisForTargetHorizon(NChart chart, NAxis axis, double horizon, WealthAnalysisDataSet.WealthPotentialDataTable table)
        {
            // compute x axis min value
            if (table.Rows.Count > 0)
            {
                // The first row is taken as the start date of the range.
                DateTime today = (table.Rows[0] as WealthAnalysisDataSet.WealthPotentialRow).Date;
                // The range ends are OLE Automation date numbers, the same numeric form as the
                // date X values on the axis.
                double todayDouble = today.ToOADate();
                double horizon1 = Math.Max(Math.Ceiling(horizon), 1);           
                double targetDouble = today.AddYears(Convert.ToInt32(horizon1)).ToOADate();
                axis.View = new NRangeAxisView(new NRange1DD(todayDouble, targetDouble));
            }
        }
	}
}
