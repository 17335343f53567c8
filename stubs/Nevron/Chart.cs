// Stands in for the Nevron chart suite (Nevron.Chart): panels (charts, labels, legends, watermarks),
// series that keep their values and data points, axes with their scale configurators. Lighting,
// projection and style members only keep their values; NChartRenderer draws the content plainly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Chart
{
	public enum StandardAxis { PrimaryX, PrimaryY, SecondaryX, SecondaryY, Depth }

	public enum SeriesType { Bar, Line, Area, Point, Pie, BoxAndWhiskers, Float, HighLow, Stock }

	public enum PredefinedChartStyle { Vertical, Horizontal }

	public enum MultiBarMode { Series, Clustered, Stacked, StackedPercent }

	public enum MultiAreaMode { Series, Stacked, StackedPercent }

	public enum LabelGenerationMode { Auto, Labels, SingleLevel, Stagger2, Stagger3 }

	public enum AxisDockZone { FrontLeft, FrontRight, FrontBottom, FrontTop, BackLeft, BackRight }

	public enum ChartWallType { Back, Left, Right, Floor, Front }

	public enum VisibilityMode { ShowElement, HideElement }

	public enum LegendMode { Automatic, Manual, Disabled }

	public enum LegendMarkShape { Rectangle, Circle, Line }

	public enum SeriesLegendMode { None, Series, DataPoints }

	public enum PredefinedLegendStyle { Default, Top, Bottom, Left, Right }

	public enum DataPointValue { Value, XValue, Label, FillStyle, StrokeStyle, InteractivityStyle, ZValue, YValue = Value, Stroke = StrokeStyle }

	/// <summary>A rectangular element placed in the chart control: docked, or at a location and size.</summary>
	public class NDockPanel : NElementAtom
	{
		public NDockPanel() { ChildPanels = new List<NDockPanel>(); }
		public DockStyle Dock { get; set; } = DockStyle.None;
		public NPointL Location { get; set; }
		public NSizeL Size { get; set; }
		public NMarginsL Padding { get; set; }
		public NMarginsL Margins { get; set; }
		public BoundsMode BoundsMode { get; set; }
		public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.TopLeft;
		public VisibilityMode VisibilityMode { get; set; }
		public NStrokeBorderStyle BorderStyle { get; set; }
		public NFillStyle FillStyle { get; set; }
		public List<NDockPanel> ChildPanels { get; }
	}

	public class NStrokeBorderStyle
	{
		public NLength Width { get; set; } = new NLength(1);
		public Color Color { get; set; } = Color.Black;
	}

	public class NWatermark : NDockPanel
	{
		public bool UseAutomaticSize { get; set; } = true;
	}

	public class NTextStyle
	{
		public NFontStyle FontStyle { get; set; } = new NFontStyle();
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.Black);
	}

	public class NLabel : NDockPanel
	{
		public NLabel() : this(string.Empty) { }
		public NLabel(string text) { Text = text; }
		public string Text { get; set; }
		public NTextStyle TextStyle { get; set; } = new NTextStyle();
	}

	public class NBorderStyleValue
	{
		public NLength Width { get; set; } = new NLength(1);
	}

	public class NLegendItemCellData
	{
		public NLegendItemCellData(string text, LegendMarkShape shape) { Text = text; MarkShape = shape; }
		public string Text { get; set; }
		public LegendMarkShape MarkShape { get; set; }
		public NFillStyle MarkFillStyle { get; set; }
	}

	public class NLegendData
	{
		public List<NLegendItemCellData> Items { get; } = new List<NLegendItemCellData>();
	}

	/// <summary>A legend lists the series of the charts shown on it, or its own items in manual mode.</summary>
	public class NLegend : NDockPanel
	{
		public NLegend() { Dock = DockStyle.Right; }
		public LegendMode Mode { get; set; }
		public NLegendData Data { get; } = new NLegendData();
		public NBorderStyleValue HorizontalBorderStyle { get; } = new NBorderStyleValue();
		public NBorderStyleValue VerticalBorderStyle { get; } = new NBorderStyleValue();
		public NBorderStyleValue OuterLeftBorderStyle { get; } = new NBorderStyleValue();
		public NBorderStyleValue OuterTopBorderStyle { get; } = new NBorderStyleValue();
		public NBorderStyleValue OuterRightBorderStyle { get; } = new NBorderStyleValue();
		public NBorderStyleValue OuterBottomBorderStyle { get; } = new NBorderStyleValue();
		public PredefinedLegendStyle LegendStyle { get; private set; }
		public void SetPredefinedLegendStyle(PredefinedLegendStyle style) { LegendStyle = style; }
	}

	public class NLightModel
	{
		public PredefinedLightModel PredefinedLightModel { get; private set; }
		public void SetPredefinedLightModel(PredefinedLightModel model) { PredefinedLightModel = model; }
	}

	public class NProjection
	{
		public PredefinedProjection PredefinedProjection { get; private set; }
		public void SetPredefinedProjection(PredefinedProjection projection) { PredefinedProjection = projection; }
	}

	public class NChartWall
	{
		public bool Visible { get; set; } = true;
		public NFillStyle FillStyle { get; set; }
	}

	// ---- values, data points, series ----

	/// <summary>The values of one series field; an empty point is NaN.</summary>
	public class NDataSeriesDouble : List<double>
	{
		public void Add(object value) => base.Add(NDataPoint.ToDouble(value));
		public void AddRange(IEnumerable values) { foreach (object v in values) base.Add(NDataPoint.ToDouble(v)); }
	}

	public class NDataSeriesString : List<string>
	{
	}

	public class NInteractivityStyle
	{
		public NTooltipAttribute Tooltip { get; } = new NTooltipAttribute();
	}

	public class NTooltipAttribute
	{
		public string Text { get; set; }
	}

	/// <summary>One point's fields, by name.</summary>
	public class NDataPoint : Dictionary<DataPointValue, object>
	{
		public NDataPoint() { }
		public NDataPoint(double value) { this[DataPointValue.Value] = value; }
		public NDataPoint(double x, double y) { this[DataPointValue.XValue] = x; this[DataPointValue.Value] = y; }
		public NDataPoint(double value, string label) { this[DataPointValue.Value] = value; this[DataPointValue.Label] = label; }
		public NDataPoint(double x, double y, string label) : this(x, y) { this[DataPointValue.Label] = label; }

		public new object this[DataPointValue key]
		{
			get { object v; return TryGetValue(key, out v) ? v : null; }
			set { base[key] = value; }
		}

		internal static double ToDouble(object value)
		{
			if (value == null || value is DBNull)
				return double.NaN;
			if (value is DateTime dt)
				return dt.ToOADate();
			return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public class NDataLabelStyle
	{
		public bool Visible { get; set; } = true;
		public string Format { get; set; } = "<value>";
	}

	public class NSeriesLegend
	{
		public SeriesLegendMode Mode { get; set; } = SeriesLegendMode.Series;
		public string Format { get; set; }
	}

	public class NMarkerStyle
	{
		public bool Visible { get; set; }
		public NFillStyle FillStyle { get; set; }
		public NLength Width { get; set; } = new NLength(5);
		public NLength Height { get; set; } = new NLength(5);
	}

	public abstract class NSeriesBase : NElementAtom
	{
		public bool Visible { get; set; } = true;
		public NSeriesLegend Legend { get; } = new NSeriesLegend();
		public NDataLabelStyle DataLabelStyle { get; set; } = new NDataLabelStyle();
		public NInteractivityStyle InteractivityStyle { get; set; }
	}

	/// <summary>A series of values (and, with UseXValues, x values), with per-point fills and labels.</summary>
	public abstract class NSeries : NSeriesBase
	{
		public NDataSeriesDouble Values { get; } = new NDataSeriesDouble();
		public NDataSeriesDouble XValues { get; } = new NDataSeriesDouble();
		public NDataSeriesString Labels { get; } = new NDataSeriesString();
		public Dictionary<int, NFillStyle> FillStyles { get; } = new Dictionary<int, NFillStyle>();
		public Dictionary<int, NInteractivityStyle> InteractivityStyles { get; } = new Dictionary<int, NInteractivityStyle>();
		public bool UseXValues { get; set; }
		public NFillStyle FillStyle { get; set; }
		public NStrokeStyle BorderStyle { get; set; }
		public NMarkerStyle Markers { get; } = new NMarkerStyle();

		public int GetDataPointCount() => Values.Count;

		public void AddDataPoint(NDataPoint point) => StoreDataPoint(Values.Count, point);

		/// <summary>Inserts a point at the index, moving the later points one on.</summary>
		public void InsertDataPointAt(int index, NDataPoint point)
		{
			while (Values.Count < index)
				StoreDataPoint(Values.Count, new NDataPoint());
			Values.Insert(index, double.NaN);
			XValues.Insert(Math.Min(index, XValues.Count), double.NaN);
			Labels.Insert(Math.Min(index, Labels.Count), null);
			ShiftStyles(index);
			StoreDataPoint(index, point);
		}

		/// <summary>Writes the point's fields at the index, adding empty points up to it.</summary>
		public void StoreDataPoint(int index, NDataPoint point)
		{
			while (Values.Count <= index)
				Values.Add(double.NaN);
			while (XValues.Count <= index)
				XValues.Add(double.NaN);
			while (Labels.Count <= index)
				Labels.Add(null);
			Values[index] = NDataPoint.ToDouble(point[DataPointValue.Value]);
			if (point.ContainsKey(DataPointValue.XValue))
				XValues[index] = NDataPoint.ToDouble(point[DataPointValue.XValue]);
			if (point.ContainsKey(DataPointValue.Label))
				Labels[index] = point[DataPointValue.Label] as string;
			if (point[DataPointValue.FillStyle] is NFillStyle fill)
				FillStyles[index] = fill;
			if (point[DataPointValue.InteractivityStyle] is NInteractivityStyle interactivity)
				InteractivityStyles[index] = interactivity;
		}

		public virtual void ClearDataPoints()
		{
			Values.Clear();
			XValues.Clear();
			Labels.Clear();
			FillStyles.Clear();
			InteractivityStyles.Clear();
		}

		private void ShiftStyles(int index)
		{
			foreach (int key in FillStyles.Keys.Where(k => k >= index).OrderByDescending(k => k).ToList())
			{
				FillStyles[key + 1] = FillStyles[key];
				FillStyles.Remove(key);
			}
		}
	}

	public class NBarSeries : NSeries
	{
		public MultiBarMode MultiBarMode { get; set; }
		public float WidthPercent { get; set; } = 70;
		public float DepthPercent { get; set; } = 50;
	}

	public class NLineSeries : NSeries
	{
		/// <summary>Whether the axes leave room around the line's extreme points.</summary>
		public bool InflateMargins { get; set; }
		/// <summary>The markers at the line's points (the series' Markers).</summary>
		public NMarkerStyle MarkerStyle => Markers;
	}

	public class NAreaSeries : NSeries
	{
		public MultiAreaMode MultiAreaMode { get; set; }
	}

	public class NPointSeries : NSeries
	{
	}

	public class NPieSeries : NSeries
	{
	}

	public class NBoxAndWhiskersSeries : NSeries
	{
		public NDataSeriesDouble LowerWhiskerValues { get; } = new NDataSeriesDouble();
		public NDataSeriesDouble LowerBoxValues { get; } = new NDataSeriesDouble();
		public NDataSeriesDouble MedianValues { get; } = new NDataSeriesDouble();
		public NDataSeriesDouble UpperBoxValues { get; } = new NDataSeriesDouble();
		public NDataSeriesDouble UpperWhiskerValues { get; } = new NDataSeriesDouble();
		public NStrokeStyle MedianStrokeStyle { get; set; }
		public float WidthPercent { get; set; } = 50;
		/// <summary>The box width, as a percentage of the category (WidthPercent).</summary>
		public float BoxWidthPercent { get => WidthPercent; set => WidthPercent = value; }

		/// <summary>Clears the boxes' values too.</summary>
		public override void ClearDataPoints()
		{
			base.ClearDataPoints();
			LowerWhiskerValues.Clear();
			LowerBoxValues.Clear();
			MedianValues.Clear();
			UpperBoxValues.Clear();
			UpperWhiskerValues.Clear();
		}
	}

	public class NSeriesCollection : List<NSeriesBase>
	{
		/// <summary>Creates a series of the type, adds it and returns it.</summary>
		public NSeriesBase Add(SeriesType type)
		{
			NSeriesBase series;
			switch (type)
			{
				case SeriesType.Bar: series = new NBarSeries(); break;
				case SeriesType.Line: series = new NLineSeries(); break;
				case SeriesType.Area: series = new NAreaSeries(); break;
				case SeriesType.Point: series = new NPointSeries(); break;
				case SeriesType.Pie: series = new NPieSeries(); break;
				case SeriesType.BoxAndWhiskers: series = new NBoxAndWhiskersSeries(); break;
				// Float, HighLow and Stock give a plain bar series in this stub, unlike Nevron,
				// which creates a float bar, high-low or stock series for them.
				default: series = new NBarSeries(); break;
			}
			Add(series);
			return series;
		}
	}

	// ---- axes and scales ----

	public abstract class NValueFormatter
	{
		public abstract string FormatValue(double value);
	}

	public enum NumericValueFormat { General, Number, Currency, Percentage, Scientific }

	public enum DateTimeValueFormat { ShortDate, LongDate, Year, MonthYear }

	public class NNumericValueFormatter : NValueFormatter
	{
		public NNumericValueFormatter() : this("0.##") { }
		public NNumericValueFormatter(NumericValueFormat format) : this(format == NumericValueFormat.Currency ? "C0" : format == NumericValueFormat.Percentage ? "P0" : format == NumericValueFormat.Number ? "N2" : format == NumericValueFormat.Scientific ? "E2" : "G") { }
		public NNumericValueFormatter(string format) { FormatString = format; }
		public string FormatString { get; set; }
		public override string FormatValue(double value) => value.ToString(FormatString);
	}

	/// <summary>Formats values that hold dates as OLE automation dates.</summary>
	public class NDateTimeValueFormatter : NValueFormatter
	{
		public NDateTimeValueFormatter() : this("d") { }
		public NDateTimeValueFormatter(DateTimeValueFormat format) : this(format == DateTimeValueFormat.Year ? "yyyy" : format == DateTimeValueFormat.MonthYear ? "MMM yyyy" : format == DateTimeValueFormat.LongDate ? "D" : "d") { }
		public NDateTimeValueFormatter(string format) { FormatString = format; }
		public string FormatString { get; set; }
		public override string FormatValue(double value) => DateTime.FromOADate(value).ToString(FormatString);
	}

	public enum ScaleLabelAngleMode { View, Scale }

	public class NScaleLabelAngle
	{
		public NScaleLabelAngle(float angle) { Angle = angle; }
		public NScaleLabelAngle(ScaleLabelAngleMode mode, float angle) { Mode = mode; Angle = angle; }
		public ScaleLabelAngleMode Mode { get; set; }
		public float Angle { get; set; }
	}

	public class NScaleTitleStyle
	{
		public string Text { get; set; }
		public NScaleLabelAngle Angle { get; set; }
		public NTextStyle TextStyle { get; set; } = new NTextStyle();
	}

	public class NScaleLabelStyle
	{
		public NTextStyle TextStyle { get; set; } = new NTextStyle();
		public NScaleLabelAngle Angle { get; set; }
	}

	public class NScaleGridStyle
	{
		private readonly HashSet<ChartWallType> m_walls = new HashSet<ChartWallType>();
		public NStrokeStyle LineStyle { get; set; } = new NStrokeStyle(Color.LightGray);
		public void SetShowAtWall(ChartWallType wall, bool show) { if (show) m_walls.Add(wall); else m_walls.Remove(wall); }
		public bool GetShowAtWall(ChartWallType wall) => m_walls.Contains(wall);
	}

	public class NScaleStripStyle
	{
		private readonly HashSet<ChartWallType> m_walls = new HashSet<ChartWallType>();
		public NScaleStripStyle() { }
		public NScaleStripStyle(NFillStyle fill, NStrokeStyle stroke, bool infinite, double begin, double end, int length, int interval)
		{
			FillStyle = fill; StrokeStyle = stroke; Infinite = infinite; Begin = begin; End = end; Length = length; Interval = interval;
		}
		public NFillStyle FillStyle { get; set; }
		public NStrokeStyle StrokeStyle { get; set; }
		public bool Infinite { get; set; }
		public double Begin { get; set; }
		public double End { get; set; }
		public int Length { get; set; }
		public int Interval { get; set; }
		/// <summary>Whether the strip repeats every Interval ticks across the scale.</summary>
		public bool Interlaced { get; set; }
		public void SetShowAtWall(ChartWallType wall, bool show) { if (show) m_walls.Add(wall); else m_walls.Remove(wall); }
	}

	public abstract class NScaleConfigurator
	{
		public NScaleTitleStyle Title { get; } = new NScaleTitleStyle();
		public NScaleLabelStyle LabelStyle { get; } = new NScaleLabelStyle();
		public NScaleGridStyle MajorGridStyle { get; } = new NScaleGridStyle();
		public List<NScaleStripStyle> StripStyles { get; } = new List<NScaleStripStyle>();
		public LabelGenerationMode LabelGenerationMode { get; set; }
		/// <summary>Whether the scale runs from its end to its start.</summary>
		public bool Invert { get; set; }
	}

	public class NTickStyle
	{
		public bool Visible { get; set; } = true;
	}

	public class NStandardScaleConfigurator : NScaleConfigurator
	{
		public NValueFormatter LabelValueFormatter { get; set; }
		public bool RoundToTickMin { get; set; } = true;
		public bool RoundToTickMax { get; set; } = true;
		public NTickStyle OuterMajorTickStyle { get; } = new NTickStyle();
		public NTickStyle InnerMajorTickStyle { get; } = new NTickStyle();
	}

	public class NLinearScaleConfigurator : NStandardScaleConfigurator
	{
	}

	/// <summary>Names the categories: with AutoLabels off, category i shows Labels[i].</summary>
	public class NOrdinalScaleConfigurator : NStandardScaleConfigurator
	{
		public bool AutoLabels { get; set; } = true;
		public List<string> Labels { get; } = new List<string>();
		public bool DisplayDataPointsBetweenTicks { get; set; } = true;
	}

	public class NDateTimeScaleConfigurator : NStandardScaleConfigurator
	{
	}

	public class NRange1DD
	{
		public NRange1DD(double begin, double end) { Begin = begin; End = end; }
		public double Begin { get; set; }
		public double End { get; set; }
	}

	public abstract class NAxisView
	{
	}

	public class NContentAxisView : NAxisView
	{
	}

	/// <summary>Shows the axis over a fixed range instead of its data's range.</summary>
	public class NRangeAxisView : NAxisView
	{
		public NRangeAxisView(NRange1DD range) { Range = range; }
		public NRange1DD Range { get; }
	}

	public class NAxisAnchor
	{
	}

	public class NDockAxisAnchor : NAxisAnchor
	{
		public NDockAxisAnchor(AxisDockZone zone) : this(zone, false, 0, 100) { }
		public NDockAxisAnchor(AxisDockZone zone, bool allowTextToOverlap, float beginPercent, float endPercent)
		{
			DockZone = zone; BeginPercent = beginPercent; EndPercent = endPercent;
		}
		public AxisDockZone DockZone { get; }
		public float BeginPercent { get; }
		public float EndPercent { get; }
	}

	public enum ConstLineMode { Line, Plane }

	/// <summary>A line across the chart at a value of its axis.</summary>
	public class NAxisConstLine
	{
		public ConstLineMode Mode { get; set; }
		public double Value { get; set; }
		public NFillStyle FillStyle { get; set; }
		public NStrokeStyle StrokeStyle { get; set; } = new NStrokeStyle(Color.Red);
		public string Text { get; set; }
	}

	public class NAxisConstLineCollection : List<NAxisConstLine>
	{
		public NAxisConstLine Add()
		{
			NAxisConstLine line = new NAxisConstLine();
			Add(line);
			return line;
		}
	}

	public class NAxis
	{
		internal NAxis(StandardAxis id)
		{
			Id = id;
			if (id == StandardAxis.PrimaryX || id == StandardAxis.Depth)
				ScaleConfigurator = new NOrdinalScaleConfigurator();
			else
				ScaleConfigurator = new NLinearScaleConfigurator();
		}
		public StandardAxis Id { get; }
		public bool Visible { get; set; } = true;
		public NScaleConfigurator ScaleConfigurator { get; set; }
		public NAxisAnchor Anchor { get; set; }
		public NAxisView View { get; set; }
		public NAxisConstLineCollection ConstLines { get; } = new NAxisConstLineCollection();
	}

	/// <summary>A chart: its series drawn against its axes inside the panel's bounds.</summary>
	public class NChart : NDockPanel
	{
		private readonly Dictionary<StandardAxis, NAxis> m_axes = new Dictionary<StandardAxis, NAxis>();
		private readonly Dictionary<ChartWallType, NChartWall> m_walls = new Dictionary<ChartWallType, NChartWall>();

		public NChart()
		{
			BoundsMode = BoundsMode.Stretch;
			Dock = DockStyle.Fill;
		}

		public NSeriesCollection Series { get; } = new NSeriesCollection();
		public bool Enable3D { get; set; }
		public NLightModel LightModel { get; } = new NLightModel();
		public NProjection Projection { get; } = new NProjection();
		public NLegend DisplayOnLegend { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public float Depth { get; set; }
		public PredefinedChartStyle ChartStyle { get; private set; }

		public NAxis Axis(StandardAxis axis)
		{
			if (!m_axes.TryGetValue(axis, out NAxis a))
				m_axes[axis] = a = new NAxis(axis);
			return a;
		}

		public NChartWall Wall(ChartWallType wall)
		{
			if (!m_walls.TryGetValue(wall, out NChartWall w))
				m_walls[wall] = w = new NChartWall();
			return w;
		}

		public void SetPredefinedChartStyle(PredefinedChartStyle style) { ChartStyle = style; }

		/// <summary>Whether the control draws this chart.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>The chart holds no drawing of its own: its control draws it from this state when it
		/// paints, so there is nothing to bring up to date here; the control's Refresh repaints.</summary>
		public void Refresh() { }
	}

	public class NCartesianChart : NChart
	{
	}

	// ---- tools ----

	public abstract class NTool
	{
		public bool Enabled { get; set; } = true;
	}

	public class NTrackballTool : NTool { }

	public class NTooltipTool : NTool
	{
		public int InitialDelay { get; set; } = 500;
	}

	public class NSelectorTool : NTool { }

	public class NController
	{
		public List<NTool> Tools { get; } = new List<NTool>();
		/// <summary>The charts the tools act on.</summary>
		public List<NChart> Selection { get; } = new List<NChart>();
	}
}
