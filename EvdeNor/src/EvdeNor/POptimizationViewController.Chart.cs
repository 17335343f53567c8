using System.Drawing;
using System.Linq;
using DevExpress.XtraCharts;
using BelteTroTypes;

namespace EvdeNor
{
    /// <summary>
    /// The efficient-frontier chart's series, panes and axes, as InitializeEFChartSeries and
    /// WFPOptimizationViewController.PopulateEFChartControl call them: the series of an optimization type
    /// share one pane, risk (or tracking error) across and return up, both as percentages.
    /// </summary>
    public partial class POptimizationViewController
    {
        /// <summary>
        /// Adds a series of the given view named for its EFChartSeries member. Saved points (the portfolios
        /// that are not efficient) are drawn hollow and grey; the rest take the chart's palette.
        /// </summary>
        protected void AddEFChartSeries(ChartControl chart, string seriesName, ViewType viewType, bool isSavedPointSeries)
        {
            Series series = new Series(seriesName, viewType);
            series.ArgumentScaleType = ScaleType.Numerical;
            series.ValueScaleType = ScaleType.Numerical;
            series.SeriesPointsSorting = SortingMode.Ascending;
            series.SeriesPointsSortingKey = SeriesPointKey.Argument;
            PointSeriesView pointView = series.View as PointSeriesView;
            if (pointView != null && isSavedPointSeries)
            {
                pointView.Color = Color.Gray;
                pointView.PointMarkerOptions.Kind = MarkerKind.Circle;
            }
            chart.Series.Add(series);
        }

        /// <summary>
        /// Puts the series of the chosen type in their pane: mean-variance in the diagram's default pane,
        /// the tracking-error types in a pane of their own, made the first time it is needed.
        /// </summary>
        protected void InitializeEFChartPanes(ChartControl chart, TOptimizationType optimizationType)
        {
            XYDiagram diagram = chart.Diagram as XYDiagram;
            if (diagram == null) return;

            XYDiagramPaneBase pane = diagram.DefaultPane;
            EFChartPane paneKind = GetEFChartPane(optimizationType);
            if (paneKind != EFChartPane.MeanVariance)
            {
                XYDiagramPane namedPane = diagram.Panes.FirstOrDefault(p => p.Name == paneKind.ToString());
                if (namedPane == null)
                {
                    namedPane = new XYDiagramPane(paneKind.ToString());
                    diagram.Panes.Add(namedPane);
                }
                pane = namedPane;
            }
            foreach (Series series in chart.Series)
            {
                XYDiagramSeriesViewBase view = series.View as XYDiagramSeriesViewBase;
                if (view != null)
                {
                    view.Pane = pane;
                    view.PaneName = pane.Name;
                }
            }
        }

        /// <summary>
        /// Titles the axes for the chosen type (risk or tracking error against return) and shows both as
        /// percentages.
        /// </summary>
        protected void InitializeEFChartAxes(ChartControl chart, TOptimizationType optimizationType)
        {
            XYDiagram diagram = chart.Diagram as XYDiagram;
            if (diagram == null) return;

            EFChartAxisX axisKind = GetEFChartPane(optimizationType) == EFChartPane.MeanVariance ? EFChartAxisX.Risk : EFChartAxisX.TrackingError;
            diagram.AxisX.Name = axisKind.ToString();
            diagram.AxisX.Title.Text = axisKind == EFChartAxisX.Risk ? "Risk" : "Tracking Error";
            diagram.AxisX.Title.Visible = true;
            diagram.AxisX.NumericOptions.Format = NumericFormat.Percent;
            diagram.AxisY.Name = EFChartAxisY.Return.ToString();
            diagram.AxisY.Title.Text = EFChartAxisY.Return.ToString();
            diagram.AxisY.Title.Visible = true;
            diagram.AxisY.NumericOptions.Format = NumericFormat.Percent;
        }

        private static EFChartPane GetEFChartPane(TOptimizationType optimizationType)
        {
            switch (optimizationType)
            {
                case TOptimizationType.MeanTrackingError:
                case TOptimizationType.MeanTrackingErrorTwoBenchmarks:
                case TOptimizationType.MeanTrackingErrorDecomposition:
                case TOptimizationType.MeanTrackingErrorThetaCombined:
                    return EFChartPane.MeanTrackingError;
                default:
                    return EFChartPane.MeanVariance;
            }
        }
    }
}
