// Stands in for the DevExpress control suite (DevExpress.XtraCharts): a ChartControl keeps its series and points
// (given or read from a data source) and draws them plainly as lines, points, bars or a pie; the many look
// settings only keep their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum NumericFormat { General, Scientific, FixedPoint, Currency, Percent, Number }
    public enum DateTimeFormat { ShortDate, LongDate, ShortTime, LongTime, General, MonthAndDay, MonthAndYear, QuarterAndYear, Custom }
    public enum DateTimeScaleMode { Manual, AutomaticAverage, AutomaticIntegral }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum PaletteScaleMode { Repeat, Extrapolate }
    public enum PaneLayoutDirection { Vertical, Horizontal }
    public enum PointView { Argument, Values, ArgumentAndValues, SeriesName, Undefined }
    public enum SortingMode { None, Ascending, Descending }
    public enum SeriesPointKey { Argument, Value_1, Value_2, Value_3, Value_4 }
    public enum ConjunctionTypes { And, Or }
    public enum DataFilterCondition { Equal, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual, NotEqual }
    public enum AxisAlignment { Near, Far, Zero }
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum TopNMode { Count, ThresholdValue, ThresholdPercent }
    public enum DateTimeMeasurementUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum DockCorner { LeftTop, RightTop, LeftBottom, RightBottom }
    public enum AnnotationConnectorStyle { None, Line, Arrow, NotchedArrow, Tail }
    public enum ShapeKind { Rectangle, RoundedRectangle, Ellipse }

    // ---- settings that keep their values ----
    public class LineStyle { public int Thickness { get; set; } = 2; public DashStyle DashStyle { get; set; } = DashStyle.Solid; }
    public class MarkerOptions { public MarkerKind Kind { get; set; } = MarkerKind.Circle; public int Size { get; set; } = 8; public bool Visible { get; set; } = true; public Color Color { get; set; } = Color.Empty; public Color BorderColor { get; set; } }
    public class BorderOptions { public bool Visible { get; set; } = true; public Color Color { get; set; } public int Thickness { get; set; } = 1; }
    public class FillOptionsBase { }
    public class RectangleGradientFillOptions : FillOptionsBase { public Color Color2 { get; set; } }
    public class FillStyle { public FillMode FillMode { get; set; } public FillOptionsBase Options { get; set; } }
    public class RectangleIndents
    {
        public int Left { get; set; } = 5; public int Right { get; set; } = 5; public int Top { get; set; } = 5; public int Bottom { get; set; } = 5;
        /// <summary>The indent of every side (-1 when they differ).</summary>
        public int All { get => Left == Right && Left == Top && Left == Bottom ? Left : -1; set { Left = Right = Top = Bottom = value; } }
    }
    public class NumericOptions { public NumericFormat Format { get; set; } public int Precision { get; set; } = 2; }
    public class DateTimeOptions { public DateTimeFormat Format { get; set; } public string FormatString { get; set; } = ""; }
    public class TextElement
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 12f);
        public Color TextColor { get; set; }
        public bool Antialiasing { get; set; } = true;
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
    }
    public class ChartTitle : TextElement { public int Indent { get; set; } = 5; public int MaxLineCount { get; set; } public bool WordWrap { get; set; } }
    public class SeriesTitle : TextElement { public bool WordWrap { get; set; } }
    public class ChartTitleCollection : Collection<ChartTitle> { public void AddRange(ChartTitle[] titles) { foreach (var t in titles) Add(t); } }
    public class SeriesTitleCollection : Collection<SeriesTitle> { public void AddRange(SeriesTitle[] titles) { foreach (var t in titles) Add(t); } }
    public class EmptyChartText : TextElement { }

    public class Legend
    {
        public bool Visible { get; set; } = true;
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendDirection Direction { get; set; }
        public bool EquallySpacedItems { get; set; } = true;
        public Font Font { get; set; }
        public Size MarkerSize { get; set; } = new Size(20, 16);
    }

    public class PaletteEntry
    {
        public PaletteEntry(Color color) : this(color, color) { }
        public PaletteEntry(Color color, Color color2) { Color = color; Color2 = color2; }
        public Color Color { get; set; }
        public Color Color2 { get; set; }
    }

    /// <summary>The colours series and points take, in turn.</summary>
    public class Palette : Collection<PaletteEntry>
    {
        public Palette(string name) : this(name, PaletteScaleMode.Repeat) { }
        public Palette(string name, PaletteScaleMode scaleMode) { Name = name; ScaleMode = scaleMode; }
        public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries) : this(name, scaleMode) { foreach (var e in entries) Add(e); }
        public string Name { get; }
        public PaletteScaleMode ScaleMode { get; set; }
        public void Add(Color color) => Add(new PaletteEntry(color));
        public void Add(Color color, Color color2) => Add(new PaletteEntry(color, color2));
        public void AddRange(PaletteEntry[] entries) { foreach (var e in entries) Add(e); }
    }

    public class PaletteRepository
    {
        readonly List<Palette> m_palettes = new List<Palette>();
        public int Count => m_palettes.Count;
        public Palette this[string name] => m_palettes.FirstOrDefault(p => p.Name == name);
        public void Add(string name, Palette palette) { m_palettes.RemoveAll(p => p.Name == name); m_palettes.Add(palette); }
        public void RegisterPalette(Palette palette) => Add(palette.Name, palette);
        public object GetByIndex(int index) => m_palettes[index];
        public string[] PaletteNames => m_palettes.Select(p => p.Name).ToArray();
    }

    // ---- axes and diagram ----
    public class AxisTitle : TextElement { public AxisTitle() { Visible = false; } }
    public class AxisLabel { public string BeginText { get; set; } = ""; public string EndText { get; set; } = ""; public int Angle { get; set; } public bool Antialiasing { get; set; } public int MaxWidth { get; set; } public bool Staggered { get; set; } public Color TextColor { get; set; } public Font Font { get; set; } public bool Visible { get; set; } = true; }
    public class ScrollingRange { public bool SideMarginsEnabled { get; set; } = true; }
    /// <summary>The shown value range of an axis; Auto fits it to the data.</summary>
    public class AxisRange
    {
        object m_min, m_max;
        public bool Auto { get; set; } = true;
        public object MinValue { get => m_min; set { m_min = value; Auto = false; } }
        public object MaxValue { get => m_max; set { m_max = value; Auto = false; } }
        public string MinValueSerializable { get => m_min?.ToString(); set => MinValue = value; }
        public string MaxValueSerializable { get => m_max?.ToString(); set => MaxValue = value; }
        public double MinValueInternal { get; set; }
        public bool SideMarginsEnabled { get; set; } = true;
        public bool AlwaysShowZeroLevel { get; set; } = true;
        public ScrollingRange ScrollingRange { get; } = new ScrollingRange();
        public void SetMinMaxValues(object min, object max) { MinValue = min; MaxValue = max; }
        public void SetInternalMinMaxValues(double min, double max) { MinValue = min; MaxValue = max; }
    }
    public class GridLines { public bool Visible { get; set; } public Color Color { get; set; } public LineStyle LineStyle { get; } = new LineStyle(); public bool MinorVisible { get; set; } }
    public class Tickmarks { public bool Visible { get; set; } = true; public bool MinorVisible { get; set; } = true; public int Length { get; set; } = 5; }
    public class AutoScaleBreaks { public bool Enabled { get; set; } public int MaxCount { get; set; } = 5; }
    public class ScaleBreakOptions { public int SizeInPixels { get; set; } = 10; }

    public class ConstantLineTitle : TextElement { }
    public class ConstantLine
    {
        public ConstantLine() { }
        public ConstantLine(string name) { Name = name; }
        public ConstantLine(string name, object axisValue) { Name = name; AxisValue = axisValue; }
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public string AxisValueSerializable { get => AxisValue?.ToString(); set => AxisValue = value; }
        public bool ShowInLegend { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Empty;
        public LineStyle LineStyle { get; } = new LineStyle();
        public ConstantLineTitle Title { get; } = new ConstantLineTitle();
    }
    public class ConstantLineCollection : Collection<ConstantLine> { public void AddRange(ConstantLine[] lines) { foreach (var l in lines) Add(l); } }

    public class AxisBase : System.ComponentModel.ISupportInitialize
    { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { }
        public string Name { get; set; }
        public Color Color { get; set; }
        public bool Visible { get; set; } = true;
        public bool Reverse { get; set; }
        public AxisAlignment Alignment { get; set; }
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
        public AxisRange Range { get; } = new AxisRange();
        public GridLines GridLines { get; } = new GridLines();
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public NumericOptions NumericOptions { get; } = new NumericOptions();
        public DateTimeOptions DateTimeOptions { get; } = new DateTimeOptions();
        public DateTimeScaleMode DateTimeScaleMode { get; set; }
        public DateTimeMeasurementUnit DateTimeGridAlignment { get; set; } = DateTimeMeasurementUnit.Day;
        public DateTimeMeasurementUnit DateTimeMeasureUnit { get; set; } = DateTimeMeasurementUnit.Day;
        public ConstantLineCollection ConstantLines { get; } = new ConstantLineCollection();
        public double GridSpacing { get; set; } = 1;
        public bool GridSpacingAuto { get; set; } = true;
        public AutoScaleBreaks AutoScaleBreaks { get; } = new AutoScaleBreaks();
        public ScaleBreakOptions ScaleBreakOptions { get; } = new ScaleBreakOptions();
        public string VisibleInPanesSerializable { get; set; }
        internal string Format(double v, bool dateTime)
        {
            if (dateTime) { var d = DateTime.FromOADate(v); return DateTimeOptions.Format == DateTimeFormat.Custom && DateTimeOptions.FormatString.Length > 0 ? d.ToString(DateTimeOptions.FormatString) : d.ToShortDateString(); }
            switch (NumericOptions.Format)
            {
                case NumericFormat.Percent: return v.ToString("P" + NumericOptions.Precision);
                case NumericFormat.Currency: return v.ToString("C" + NumericOptions.Precision);
                case NumericFormat.FixedPoint: return v.ToString("F" + NumericOptions.Precision);
                case NumericFormat.Number: return v.ToString("N" + NumericOptions.Precision);
                case NumericFormat.Scientific: return v.ToString("E" + NumericOptions.Precision);
                default: return v.ToString("G4");
            }
        }
    }
    public class Axis : AxisBase { }
    public class AxisX : Axis { }
    public class AxisY : Axis { }
    public class SecondaryAxisX : AxisX
    {
        public SecondaryAxisX() { }
        public SecondaryAxisX(string name) { Name = name; }
        public int AxisID { get; set; }
    }
    public class SecondaryAxisY : AxisY
    {
        public SecondaryAxisY() { }
        public SecondaryAxisY(string name) { Name = name; }
        public int AxisID { get; set; }
    }
    public class SecondaryAxisXCollection : Collection<SecondaryAxisX> { public void AddRange(SecondaryAxisX[] axes) { foreach (var a in axes) Add(a); } }
    public class SecondaryAxisYCollection : Collection<SecondaryAxisY> { public void AddRange(SecondaryAxisY[] axes) { foreach (var a in axes) Add(a); } }

    public class XYDiagramPaneBase : System.ComponentModel.ISupportInitialize { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { } public string Name { get; set; } public bool BorderVisible { get; set; } = true; public bool Visible { get; set; } = true; public Color BackColor { get; set; } }
    public class XYDiagramDefaultPane : XYDiagramPaneBase { }
    public class XYDiagramPane : XYDiagramPaneBase
    {
        public XYDiagramPane() { }
        public XYDiagramPane(string name) { Name = name; }
        public int PaneID { get; set; }
    }
    public class XYDiagramPaneCollection : Collection<XYDiagramPane> { public void AddRange(XYDiagramPane[] panes) { foreach (var p in panes) Add(p); } }

    public class Diagram : System.ComponentModel.ISupportInitialize { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { } }
    public class SimpleDiagram : Diagram { public int Dimension { get; set; } = 3; }
    public class XYDiagram2D : Diagram
    {
        public XYDiagramPaneCollection Panes { get; } = new XYDiagramPaneCollection();
        public XYDiagramDefaultPane DefaultPane { get; } = new XYDiagramDefaultPane();
        public PaneLayoutDirection PaneLayoutDirection { get; set; }
        public RectangleIndents Margins { get; } = new RectangleIndents();
    }
    public class XYDiagram : XYDiagram2D
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public SecondaryAxisXCollection SecondaryAxesX { get; } = new SecondaryAxisXCollection();
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public bool Rotated { get; set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
    }

    // ---- series views and labels ----
    public abstract class SeriesViewBase : System.ComponentModel.ISupportInitialize { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { } public Color Color { get; set; } = Color.Empty; internal SeriesViewBase CloneView() => (SeriesViewBase)MemberwiseClone(); }
    public abstract class SeriesViewColorEachSupportBase : SeriesViewBase { public bool ColorEach { get; set; } }
    public abstract class XYDiagramSeriesViewBase : SeriesViewColorEachSupportBase
    {
        public AxisX AxisX { get; set; }
        public AxisY AxisY { get; set; }
        public string AxisXName { get; set; }
        public string AxisYName { get; set; }
        public string PaneName { get; set; }
        public XYDiagramPaneBase Pane { get; set; }
    }
    public class PointSeriesView : XYDiagramSeriesViewBase { public MarkerOptions PointMarkerOptions { get; } = new MarkerOptions(); }
    public class LineSeriesView : PointSeriesView
    {
        public LineSeriesView() { LineMarkerOptions.Visible = false; }
        public MarkerOptions LineMarkerOptions => PointMarkerOptions;
        public LineStyle LineStyle { get; } = new LineStyle();
    }
    public class SplineSeriesView : LineSeriesView { public int LineTensionPercent { get; set; } = 80; }
    public abstract class BarSeriesView : XYDiagramSeriesViewBase
    {
        public double BarWidth { get; set; } = 0.6;
        public BorderOptions Border { get; } = new BorderOptions();
        public FillStyle FillStyle { get; } = new FillStyle();
    }
    public class SideBySideBarSeriesView : BarSeriesView { public int BarDistanceFixed { get; set; } = 1; }
    public class OverlappedRangeBarSeriesView : BarSeriesView
    {
        public MarkerOptions MaxValueMarker { get; } = new MarkerOptions { Visible = false };
        public MarkerOptions MinValueMarker { get; } = new MarkerOptions { Visible = false };
    }
    public class CandleStickSeriesView : XYDiagramSeriesViewBase { public int LevelLineLength { get; set; } = 5; public LineStyle LineStyle { get; } = new LineStyle(); }
    public class PieSeriesView : SeriesViewColorEachSupportBase
    {
        public SeriesTitleCollection Titles { get; } = new SeriesTitleCollection();
        public bool RuntimeExploding { get; set; }
        public FillStyle FillStyle { get; } = new FillStyle();
        public BorderOptions Border { get; } = new BorderOptions();
    }

    public class SeriesLabelBase : System.ComponentModel.ISupportInitialize
    { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { }
        public bool Visible { get; set; } = true;
        public bool LineVisible { get; set; } = true;
        public BorderOptions Border { get; } = new BorderOptions();
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public bool Antialiasing { get; set; }
    }
    public class PointSeriesLabel : SeriesLabelBase { }
    public class SideBySideBarSeriesLabel : SeriesLabelBase { }
    public class RangeBarSeriesLabel : SeriesLabelBase { }
    public class StockSeriesLabel : SeriesLabelBase { }
    public class PieSeriesLabel : SeriesLabelBase { }

    public class PointOptions
    {
        public PointView PointView { get; set; } = PointView.Values;
        public NumericOptions ArgumentNumericOptions { get; } = new NumericOptions();
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
        public DateTimeOptions ArgumentDateTimeOptions { get; } = new DateTimeOptions();
    }
    public class PiePointOptions : PointOptions { }
    public class TopNOptions { public bool Enabled { get; set; } public int Count { get; set; } = 5; public TopNMode Mode { get; set; } public bool ShowOthers { get; set; } = true; public double ThresholdValue { get; set; } }

    // ---- data ----
    /// <summary>A point: its argument and one or more values.</summary>
    public class SeriesPoint
    {
        public SeriesPoint() { }
        public SeriesPoint(object argument, params double[] values) { SetArgument(argument); Values = values ?? new double[0]; }
        public SeriesPoint(object argument, params object[] values) { SetArgument(argument); Values = (values ?? new object[0]).Select(v => v is DateTime d ? d.ToOADate() : Convert.ToDouble(v)).ToArray(); }
        public SeriesPoint(DateTime argument, params double[] values) { SetArgument(argument); Values = values ?? new double[0]; }
        public SeriesPoint(double argument, params double[] values) { SetArgument(argument); Values = values ?? new double[0]; }
        void SetArgument(object a)
        {
            ArgumentObject = a;
            Argument = a is DateTime d ? d.ToShortDateString() : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture);
            if (a is DateTime dt) { DateTimeArgument = dt; NumericalArgument = dt.ToOADate(); }
            else if (a != null && double.TryParse(Argument, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double n)) NumericalArgument = n;
        }
        internal object ArgumentObject { get; private set; }
        public string Argument { get; set; } = "";
        public double NumericalArgument { get; set; }
        public DateTime DateTimeArgument { get; set; }
        public double[] Values { get; set; } = new double[0];
        public object Tag { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public bool IsEmpty => Values.Length == 0;
    }
    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] points) { foreach (var p in points) Add(p); }
    }
    /// <summary>A series' value data members: a slot for each value of its points, filled when set.</summary>
    public class ValueDataMemberCollection : Collection<string>
    {
        public void AddRange(params string[] members) { foreach (var m in members) Add(m); }
        public new string this[int index] { get { return base[index]; } set { while (Count <= index) Add(""); base[index] = value; } }
    }

    /// <summary>Keeps the data rows whose column meets the condition.</summary>
    public class DataFilter
    {
        public DataFilter() { }
        public DataFilter(string columnName, string dataType, DataFilterCondition condition, object value) { ColumnName = columnName; DataType = dataType == null ? null : Type.GetType(dataType); Condition = condition; Value = value; }
        public string ColumnName { get; set; }
        public Type DataType { get; set; }
        public DataFilterCondition Condition { get; set; }
        public object Value { get; set; }
        internal bool Meets(object v)
        {
            int c;
            try { c = Comparer.Default.Compare(Convert.ChangeType(v, Value.GetType()), Value); } catch { c = string.Compare(v?.ToString(), Value?.ToString(), StringComparison.Ordinal); }
            switch (Condition)
            {
                case DataFilterCondition.Equal: return c == 0;
                case DataFilterCondition.NotEqual: return c != 0;
                case DataFilterCondition.GreaterThan: return c > 0;
                case DataFilterCondition.GreaterThanOrEqual: return c >= 0;
                case DataFilterCondition.LessThan: return c < 0;
                default: return c <= 0;
            }
        }
    }
    public class DataFilterCollection : Collection<DataFilter>
    {
        public void AddRange(DataFilter[] filters) { foreach (var f in filters) Add(f); }
        public void ClearAndAddRange(DataFilter[] filters) { Clear(); AddRange(filters); }
        public DataFilter Add(string columnName, string dataType, DataFilterCondition condition, object value) { var f = new DataFilter(columnName, dataType, condition, value); Add(f); return f; }
    }

    public class SeriesBase
    {
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();
        public SeriesLabelBase Label { get; set; } = new SideBySideBarSeriesLabel();
        public PointOptions PointOptions { get; set; } = new PointOptions();
        public PointOptions LegendPointOptions { get; set; } = new PointOptions();
        public bool SynchronizePointOptions { get; set; } = true;
        public string ArgumentDataMember { get; set; } = "";
        public ValueDataMemberCollection ValueDataMembers { get; internal set; } = new ValueDataMemberCollection();
        public string ValueDataMembersSerializable { get => string.Join(";", ValueDataMembers); set { ValueDataMembers.Clear(); ValueDataMembers.AddRange((value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)); } }
        public DataFilterCollection DataFilters { get; } = new DataFilterCollection();
        public ConjunctionTypes DataFiltersConjunctionMode { get; set; }
        public SortingMode SeriesPointsSorting { get; set; }
        public SeriesPointKey SeriesPointsSortingKey { get; set; }
        public TopNOptions TopNOptions { get; } = new TopNOptions();
        public bool ShowInLegend { get; set; } = true;
        public string LegendText { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>A named list of points and how they are drawn.</summary>
    public class Series : SeriesBase, ICloneable, System.ComponentModel.ISupportInitialize
    { void System.ComponentModel.ISupportInitialize.BeginInit() { } void System.ComponentModel.ISupportInitialize.EndInit() { }
        public Series() { }
        public Series(string name, ViewType viewType) { Name = name; View = CreateView(viewType); }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public object DataSource { get; set; }
        public SeriesPointCollection Points { get; private set; } = new SeriesPointCollection();
        public object Clone()
        {
            var s = (Series)MemberwiseClone();
            // A clone binds its own value members and keeps its own view settings.
            s.ValueDataMembers = new ValueDataMemberCollection();
            s.ValueDataMembers.AddRange(ValueDataMembers.ToArray());
            s.View = View?.CloneView();
            s.Points = new SeriesPointCollection();
            foreach (var p in Points) s.Points.Add(p);
            return s;
        }
        static SeriesViewBase CreateView(ViewType t)
        {
            switch (t)
            {
                case ViewType.Line: return new LineSeriesView();
                case ViewType.Spline: return new SplineSeriesView();
                case ViewType.Point: return new PointSeriesView();
                case ViewType.Pie: return new PieSeriesView();
                case ViewType.CandleStick: return new CandleStickSeriesView();
                case ViewType.OverlappedRangeBar: return new OverlappedRangeBarSeriesView();
                // StackedBar, FullStackedBar, SideBySideRangeBar and Area fall through to a
                // side-by-side bar view in this stub, so they draw as plain bars. DevExpress gives
                // each of them its own view type.
                default: return new SideBySideBarSeriesView();
            }
        }
        /// <summary>The points to draw: the given ones, or those read from the data source through the data members and filters.</summary>
        internal List<SeriesPoint> ShownPoints(object chartSource)
        {
            IEnumerable<SeriesPoint> points = Points;
            object source = DataSource ?? chartSource;
            if (Points.Count == 0 && source != null && !string.IsNullOrEmpty(ArgumentDataMember) && ValueDataMembers.Count > 0)
            {
                IList rows = source is IListSource ls ? ls.GetList() : source as IList;
                var list = new List<SeriesPoint>();
                if (rows != null)
                    foreach (object row in rows)
                    {
                        object Get(string member) => row is DataRowView drv ? (drv.Row.Table.Columns.Contains(member) ? drv[member] : null) : TypeDescriptor.GetProperties(row).Find(member, true)?.GetValue(row);
                        if (DataFilters.Count > 0)
                        {
                            var results = DataFilters.Select(f => f.Meets(Get(f.ColumnName)));
                            if (DataFiltersConjunctionMode == ConjunctionTypes.And ? !results.All(r => r) : !results.Any(r => r)) continue;
                        }
                        object arg = Get(ArgumentDataMember);
                        var values = ValueDataMembers.Select(m => Get(m)).Select(v => v == null || v == DBNull.Value ? double.NaN : v is DateTime d ? d.ToOADate() : Convert.ToDouble(v)).ToArray();
                        list.Add(new SeriesPoint(arg, values));
                    }
                points = list;
            }
            // Points are sorted by their first value whatever SeriesPointsSortingKey says.
            // DevExpress sorts by the chosen key, which may be the argument.
            if (SeriesPointsSorting == SortingMode.Ascending) points = points.OrderBy(p => p.Values.FirstOrDefault());
            else if (SeriesPointsSorting == SortingMode.Descending) points = points.OrderByDescending(p => p.Values.FirstOrDefault());
            // Only the Count mode is applied and no Others point is added: Mode, ThresholdValue
            // and ShowOthers are ignored here, unlike DevExpress.
            if (TopNOptions.Enabled) points = points.OrderByDescending(p => p.Values.FirstOrDefault()).Take(TopNOptions.Count);
            return points.ToList();
        }
    }
    public enum ViewType { Bar, StackedBar, FullStackedBar, Point, Line, Spline, Pie, CandleStick, OverlappedRangeBar, SideBySideRangeBar, Area }

    public class SeriesCollection : Collection<Series>
    {
        internal Action Changed;
        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);
        public void AddRange(Series[] series) { foreach (var s in series) Add(s); }
        public void Swap(Series series1, Series series2) { int a = IndexOf(series1), b = IndexOf(series2); if (a < 0 || b < 0) return; base.SetItem(a, series2); base.SetItem(b, series1); Changed?.Invoke(); }
        protected override void InsertItem(int index, Series item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    // ---- annotations ----
    public abstract class AnnotationAnchorPoint { }
    public class ChartAnchorPoint : AnnotationAnchorPoint { public int X { get; set; } public int Y { get; set; } }
    public class SeriesPointAnchorPoint : AnnotationAnchorPoint
    {
        public SeriesPointAnchorPoint() { }
        public SeriesPointAnchorPoint(SeriesPoint point) { SeriesPoint = point; }
        public SeriesPoint SeriesPoint { get; set; }
    }
    public abstract class AnnotationShapePosition { }
    public class FreePosition : AnnotationShapePosition { public DockCorner DockCorner { get; set; } }
    public class RelativePosition : AnnotationShapePosition { public double ConnectorLength { get; set; } = 20; public double Angle { get; set; } = 45; }

    /// <summary>A text box drawn on the chart, by a series point or in a corner.</summary>
    public class TextAnnotation
    {
        public TextAnnotation() { }
        public TextAnnotation(string name, string text) { Name = name; Text = text; }
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public AnnotationAnchorPoint AnchorPoint { get; set; } = new ChartAnchorPoint();
        public AnnotationShapePosition ShapePosition { get; set; } = new RelativePosition();
        public bool AutoSize { get; set; } = true;
        public Color BackColor { get; set; } = Color.White;
        public BorderOptions Border { get; } = new BorderOptions();
        public AnnotationConnectorStyle ConnectorStyle { get; set; } = AnnotationConnectorStyle.Line;
        public FillStyle FillStyle { get; } = new FillStyle();
        public bool RuntimeMoving { get; set; }
        public bool RuntimeRotation { get; set; }
        public int ShapeFillet { get; set; }
        public ShapeKind ShapeKind { get; set; }
        public StringAlignment TextAlignment { get; set; }
    }
    public class AnnotationRepository : Collection<TextAnnotation>
    {
        public TextAnnotation GetElementByName(string name) => this.FirstOrDefault(a => a.Name == name);
    }

    // ---- events ----
    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point, string labelText) { Series = series; SeriesPoint = point; LabelText = labelText; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public string LabelText { get; set; }
    }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
    public class ChartHitInfo
    {
        public Series Series { get; set; }
        public SeriesPoint SeriesPoint { get; set; }
        public bool InSeries => Series != null;
    }
    public class HotTrackEventArgs : EventArgs
    {
        public HotTrackEventArgs(object obj, object additionalObject, ChartHitInfo hitInfo) { Object = obj; AdditionalObject = additionalObject; HitInfo = hitInfo; }
        public object Object { get; }
        public object AdditionalObject { get; }
        public ChartHitInfo HitInfo { get; }
        public bool Cancel { get; set; }
    }
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    public class AxisLabelItem
    {
        public AxisBase Axis { get; set; }
        public object AxisValue { get; set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
    }
    public class CustomDrawAxisLabelEventArgs : EventArgs
    {
        public CustomDrawAxisLabelEventArgs(AxisLabelItem item) { Item = item; }
        public AxisLabelItem Item { get; }
    }
    public delegate void CustomDrawAxisLabelEventHandler(object sender, CustomDrawAxisLabelEventArgs e);

    /// <summary>The chart: keeps its series, titles, legend and diagram and draws them plainly.</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] s_defaultColors = { Color.SteelBlue, Color.IndianRed, Color.OliveDrab, Color.DarkOrange, Color.MediumPurple, Color.Teal, Color.Goldenrod, Color.SlateGray, Color.Sienna, Color.DeepPink };
        Diagram m_diagram;
        readonly List<(RectangleF rect, Series series, SeriesPoint point)> m_hits = new List<(RectangleF, Series, SeriesPoint)>();
        object m_hot;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series.Changed = Invalidate;
        }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        /// <summary>
        /// The template only keeps its settings, and no series are ever made from it here. In
        /// DevExpress it shapes the series the chart builds from its data source.
        /// </summary>
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Diagram Diagram { get => m_diagram ?? (m_diagram = Series.Any(s => s.View is PieSeriesView) ? (Diagram)new SimpleDiagram() : new XYDiagram()); set { m_diagram = value; Invalidate(); } }
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public Legend Legend { get; } = new Legend();
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        public string PaletteName { get; set; } = "";
        public string AppearanceName { get; set; } = "";
        public object DataSource { get; set; }
        public bool RuntimeHitTesting { get; set; }
        public bool CacheToMemory { get; set; }
        public bool SideBySideEqualBarWidth { get; set; }
        public BorderOptions BorderOptions { get; } = new BorderOptions();
        public EmptyChartText EmptyChartText { get; } = new EmptyChartText();
        public AnnotationRepository AnnotationRepository { get; } = new AnnotationRepository();
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;

        /// <summary>
        /// Loads a chart layout: an XML file whose root holds &lt;Series Name View ArgumentScaleType ValueScaleType
        /// LabelVisible ShowInLegend/&gt; elements (View: Bar, Line, Spline, Point, Pie, CandleStick, OverlappedRangeBar)
        /// and an optional &lt;Legend Visible/&gt;; the series replace the chart's.
        /// </summary>
        public void LoadFromFile(string path)
        {
            // Only the simple format described above is read. A layout saved by the DevExpress
            // SaveToFile is in another form that this stub does not read.
            var doc = System.Xml.Linq.XDocument.Load(path.Replace('\\', Path.DirectorySeparatorChar));
            Series.Clear();
            foreach (var e in doc.Root.Elements("Series"))
            {
                string A(string n) => (string)e.Attribute(n);
                var s = new Series(A("Name") ?? "", (ViewType)Enum.Parse(typeof(ViewType), A("View") ?? "Bar", true));
                if (s.View is PieSeriesView) s.Label = new PieSeriesLabel(); else if (s.View is PointSeriesView) s.Label = new PointSeriesLabel();
                if (A("ArgumentScaleType") != null) s.ArgumentScaleType = (ScaleType)Enum.Parse(typeof(ScaleType), A("ArgumentScaleType"), true);
                if (A("ValueScaleType") != null) s.ValueScaleType = (ScaleType)Enum.Parse(typeof(ScaleType), A("ValueScaleType"), true);
                if (A("LabelVisible") != null) s.Label.Visible = bool.Parse(A("LabelVisible"));
                if (A("ShowInLegend") != null) s.ShowInLegend = bool.Parse(A("ShowInLegend"));
                if (A("ValueDataMembers") != null) s.ValueDataMembersSerializable = A("ValueDataMembers");
                else s.ValueDataMembers.Add("");
                Series.Add(s);
            }
            var legend = doc.Root.Element("Legend");
            if (legend?.Attribute("Visible") != null) Legend.Visible = bool.Parse((string)legend.Attribute("Visible"));
            m_diagram = null;
        }
        public event HotTrackEventHandler ObjectHotTracked;
        public event HotTrackEventHandler ObjectSelected;
        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;

        public void BeginInit() { }
        public void EndInit() => Invalidate();
        public void RefreshData() => Invalidate();
        /// <summary>
        /// Hit testing works here whatever RuntimeHitTesting says, using the rectangles kept by the
        /// last draw. DevExpress only resolves hits when RuntimeHitTesting is on.
        /// </summary>
        public ChartHitInfo CalcHitInfo(Point pt)
        {
            var hit = m_hits.LastOrDefault(h => h.rect.Contains(pt));
            return new ChartHitInfo { Series = hit.series, SeriesPoint = hit.point };
        }

        Color[] Colors()
        {
            // The repository starts empty in this stub. A name of one of DevExpress's built-in
            // palettes therefore finds nothing, and the first registered palette, or the fixed
            // colour list above, is used instead.
            Palette p = PaletteRepository[PaletteName] ?? (PaletteRepository.Count > 0 ? (Palette)PaletteRepository.GetByIndex(0) : null);
            return p != null && p.Count > 0 ? p.Select(e => e.Color).ToArray() : s_defaultColors;
        }

        public void ExportToImage(string fileName, ImageFormat format) { using (var b = Render()) b.Save(fileName.Replace('\\', Path.DirectorySeparatorChar), format); }
        public void ExportToImage(Stream stream, ImageFormat format) { using (var b = Render()) b.Save(stream, format); }
        Bitmap Render()
        {
            var b = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (var g = Graphics.FromImage(b)) { g.Clear(BackColor); Draw(g, new Rectangle(0, 0, b.Width, b.Height)); }
            return b;
        }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Draw(e.Graphics, ClientRectangle); }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ObjectHotTracked == null) return;
            var hi = CalcHitInfo(e.Location);
            object obj = (object)hi.Series ?? this;
            if (ReferenceEquals(obj, m_hot)) return;
            m_hot = obj;
            ObjectHotTracked(this, new HotTrackEventArgs(obj, hi.SeriesPoint, hi));
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var hi = CalcHitInfo(e.Location);
            ObjectSelected?.Invoke(this, new HotTrackEventArgs((object)hi.Series ?? this, hi.SeriesPoint, hi));
        }

        void Draw(Graphics g, Rectangle bounds)
        {
            m_hits.Clear();
            var font = Font;
            var area = Rectangle.Inflate(bounds, -8, -8);
            foreach (var t in Titles.Where(t => t.Visible && !string.IsNullOrEmpty(t.Text)))
            {
                var f = t.Font ?? new Font(font.FontFamily, 12f);
                var size = g.MeasureString(t.Text, f, area.Width);
                var fmt = new StringFormat { Alignment = t.Alignment };
                g.DrawString(t.Text, f, new SolidBrush(t.TextColor.IsEmpty ? Color.Black : t.TextColor), new RectangleF(area.Left, area.Top, area.Width, size.Height), fmt);
                area = new Rectangle(area.Left, area.Top + (int)size.Height + 4, area.Width, area.Height - (int)size.Height - 4);
            }
            var series = Series.Where(s => s.Visible).ToList();
            var data = series.Select(s => (s, pts: s.ShownPoints(DataSource))).Where(x => x.pts.Count > 0).ToList();
            if (data.Count == 0)
            {
                if (!string.IsNullOrEmpty(EmptyChartText.Text)) g.DrawString(EmptyChartText.Text, font, Brushes.Gray, area, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                return;
            }
            var colors = Colors();
            // The legend is always drawn as one row along the bottom, whatever its alignment and
            // direction. DevExpress places it by AlignmentHorizontal and AlignmentVertical, right
            // outside at the top by default.
            if (Legend.Visible && series.Any(s => s.ShowInLegend))
            {
                int x = area.Left, h = font.Height + 4;
                int y = area.Bottom - h;
                for (int i = 0; i < series.Count; i++)
                {
                    if (!series[i].ShowInLegend) continue;
                    string text = series[i].LegendText ?? series[i].Name;
                    g.FillRectangle(new SolidBrush(SeriesColor(series[i], i, colors)), x, y + 3, 12, 10);
                    g.DrawString(text, font, Brushes.Black, x + 16, y);
                    x += 24 + (int)g.MeasureString(text, font).Width;
                }
                area.Height -= h + 4;
            }
            // Once any shown series has a pie view, only the first such series is drawn and every
            // other series is dropped. DevExpress draws a pie for each pie series.
            if (data.Any(d => d.s.View is PieSeriesView)) { DrawPie(g, area, data.First(d => d.s.View is PieSeriesView), colors); return; }
            DrawXY(g, area, data, colors, series);
        }

        Color SeriesColor(Series s, int index, Color[] colors) => !s.View.Color.IsEmpty ? s.View.Color : colors[index % colors.Length];

        void DrawPie(Graphics g, Rectangle area, (Series s, List<SeriesPoint> pts) d, Color[] colors)
        {
            int size = Math.Min(area.Width, area.Height);
            var rect = new Rectangle(area.Left + (area.Width - size) / 2, area.Top + (area.Height - size) / 2, size, size);
            double total = d.pts.Sum(p => Math.Abs(p.Values.FirstOrDefault()));
            if (total <= 0) return;
            float start = -90;
            for (int i = 0; i < d.pts.Count; i++)
            {
                float sweep = (float)(360 * Math.Abs(d.pts[i].Values.FirstOrDefault()) / total);
                var c = !d.pts[i].Color.IsEmpty ? d.pts[i].Color : colors[i % colors.Length];
                g.FillPie(new SolidBrush(c), rect, start, sweep);
                g.DrawPie(Pens.White, rect, start, sweep);
                start += sweep;
            }
            m_hits.Add((rect, d.s, null));
        }

        void DrawXY(Graphics g, Rectangle area, List<(Series s, List<SeriesPoint> pts)> data, Color[] colors, List<Series> allSeries)
        {
            // Panes, secondary axes, Rotated, Reverse and axis scrolling or zooming are not
            // honoured: every series is plotted against the primary axes in one pane. DevExpress
            // lays out each of these.
            var diagram = Diagram as XYDiagram ?? new XYDiagram();
            var font = Font;
            bool qualitative = data.Any(d => d.s.ArgumentScaleType == ScaleType.Qualitative || (d.s.ArgumentScaleType == ScaleType.Auto && d.pts.Any(p => !(p.ArgumentObject is DateTime) && !IsNumber(p.ArgumentObject))));
            bool dateArgs = !qualitative && data.Any(d => d.s.ArgumentScaleType == ScaleType.DateTime || d.pts.Any(p => p.ArgumentObject is DateTime));
            var categories = qualitative ? data.SelectMany(d => d.pts).Select(p => p.Argument).Distinct().ToList() : null;
            bool bars = data.Any(d => d.s.View is BarSeriesView);
            double X(SeriesPoint p) => qualitative ? categories.IndexOf(p.Argument) : p.NumericalArgument;
            var allValues = data.SelectMany(d => d.pts).SelectMany(p => p.Values).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            if (allValues.Count == 0) return;
            double ymin = allValues.Min(), ymax = allValues.Max();
            if (bars || diagram.AxisY.Range.AlwaysShowZeroLevel) { ymin = Math.Min(0, ymin); ymax = Math.Max(0, ymax); }
            if (!diagram.AxisY.Range.Auto) { ymin = ToDouble(diagram.AxisY.Range.MinValue, ymin); ymax = ToDouble(diagram.AxisY.Range.MaxValue, ymax); }
            if (ymax <= ymin) { ymax = ymin + 1; }
            var xs = data.SelectMany(d => d.pts).Select(X).ToList();
            double xmin = xs.Min(), xmax = xs.Max();
            if (qualitative || bars) { xmin -= 0.5; xmax += 0.5; }
            if (!diagram.AxisX.Range.Auto && !qualitative) { xmin = ToDouble(diagram.AxisX.Range.MinValue, xmin); xmax = ToDouble(diagram.AxisX.Range.MaxValue, xmax); }
            if (xmax <= xmin) { xmin -= 0.5; xmax += 0.5; }

            // The value axis takes the room its widest label needs.
            float labelWidth = Enumerable.Range(0, 6).Max(i => g.MeasureString(AxisText(diagram.AxisY, ymin + (ymax - ymin) * i / 5, ymin + (ymax - ymin) * i / 5, false), font).Width);
            int left = area.Left + Math.Max(20, (int)Math.Ceiling(labelWidth) + 8), bottom = area.Bottom - font.Height - 8;
            if (diagram.AxisY.Title.Visible) left += font.Height + 4;
            if (diagram.AxisX.Title.Visible) bottom -= font.Height + 4;
            var plot = new Rectangle(left, area.Top + 4, Math.Max(10, area.Right - left - 8), Math.Max(10, bottom - area.Top - 4));
            float PX(double x) => (float)(plot.Left + (x - xmin) / (xmax - xmin) * plot.Width);
            float PY(double y) => (float)(plot.Bottom - (y - ymin) / (ymax - ymin) * plot.Height);

            g.DrawRectangle(Pens.Gray, plot);
            for (int i = 0; i <= 5; i++)
            {
                double v = ymin + (ymax - ymin) * i / 5;
                float y = PY(v);
                if (diagram.AxisY.GridLines.Visible && i > 0 && i < 5) g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
                string text = AxisText(diagram.AxisY, v, v, false);
                var sz = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Black, plot.Left - sz.Width - 4, y - sz.Height / 2);
            }
            if (qualitative)
            {
                // A label that would run into the one drawn before it is left out.
                float drawnRight = float.MinValue;
                for (int i = 0; i < categories.Count; i++)
                {
                    string text = AxisText(diagram.AxisX, categories[i], i, false);
                    var sz = g.MeasureString(text, font);
                    if (PX(i) - sz.Width / 2 < drawnRight + 4) continue;
                    g.DrawString(text, font, Brushes.Black, PX(i) - sz.Width / 2, plot.Bottom + 4);
                    drawnRight = PX(i) + sz.Width / 2;
                }
            }
            else
                for (int i = 0; i <= 4; i++)
                {
                    double v = xmin + (xmax - xmin) * i / 4;
                    string text = AxisText(diagram.AxisX, dateArgs ? (object)DateTime.FromOADate(v) : v, v, dateArgs);
                    var sz = g.MeasureString(text, font);
                    g.DrawString(text, font, Brushes.Black, PX(v) - sz.Width / 2, plot.Bottom + 4);
                }
            if (diagram.AxisX.Title.Visible) g.DrawString(diagram.AxisX.Title.Text, diagram.AxisX.Title.Font ?? font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + font.Height + 6, plot.Width, font.Height + 4), new StringFormat { Alignment = StringAlignment.Center });
            if (diagram.AxisY.Title.Visible)
            {
                var state = g.Save();
                g.TranslateTransform(area.Left, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(diagram.AxisY.Title.Text, diagram.AxisY.Title.Font ?? font, Brushes.Black, new RectangleF(-plot.Height / 2f, 0, plot.Height, font.Height + 4), new StringFormat { Alignment = StringAlignment.Center });
                g.Restore(state);
            }
            foreach (var cl in diagram.AxisY.ConstantLines.Where(c => c.Visible && c.AxisValue != null)) { float y = PY(ToDouble(cl.AxisValue, 0)); g.DrawLine(new Pen(cl.Color.IsEmpty ? Color.DarkRed : cl.Color) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash }, plot.Left, y, plot.Right, y); }
            foreach (var cl in diagram.AxisX.ConstantLines.Where(c => c.Visible && c.AxisValue != null)) { double v = cl.AxisValue is DateTime d ? d.ToOADate() : ToDouble(cl.AxisValue, 0); float x = PX(v); g.DrawLine(new Pen(cl.Color.IsEmpty ? Color.DarkRed : cl.Color) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash }, x, plot.Top, x, plot.Bottom); }

            var barSeries = data.Where(d => d.s.View is SideBySideBarSeriesView).Select(d => d.s).ToList();
            var clip = g.Clip;
            g.SetClip(plot);
            foreach (var (s, pts) in data)
            {
                Color c = SeriesColor(s, allSeries.IndexOf(s), colors);
                var brush = new SolidBrush(c);
                if (s.View is SideBySideBarSeriesView bv)
                {
                    double slot = (qualitative ? 1 : (xmax - xmin) / Math.Max(1, pts.Count + 1)) * bv.BarWidth;
                    double w = slot / Math.Max(1, barSeries.Count);
                    int k = barSeries.IndexOf(s);
                    for (int i = 0; i < pts.Count; i++)
                    {
                        var p = pts[i];
                        if (p.Values.Length == 0 || double.IsNaN(p.Values[0])) continue;
                        double x0 = X(p) - slot / 2 + k * w;
                        float top = PY(Math.Max(0, p.Values[0])), bot = PY(Math.Min(0, p.Values[0]));
                        var r = new RectangleF(PX(x0), top, Math.Max(1, PX(x0 + w) - PX(x0)), Math.Max(1, bot - top));
                        g.FillRectangle(bv.ColorEach ? new SolidBrush(colors[i % colors.Length]) : brush, r);
                        m_hits.Add((r, s, p));
                    }
                }
                else if (s.View is OverlappedRangeBarSeriesView || s.View is CandleStickSeriesView)
                {
                    double w = (qualitative ? 1 : (xmax - xmin) / Math.Max(1, pts.Count + 1)) * 0.5;
                    foreach (var p in pts.Where(p => p.Values.Length >= 2))
                    {
                        double lo = p.Values.Min(), hi = p.Values.Max();
                        // A candlestick is drawn as a thin bar from the lowest to the highest
                        // value. DevExpress draws the open and close body with high and low
                        // whiskers, using LevelLineLength.
                        var r = s.View is CandleStickSeriesView ? new RectangleF(PX(X(p)) - 1, PY(hi), 3, Math.Max(1, PY(lo) - PY(hi))) : new RectangleF(PX(X(p) - w / 2), PY(hi), Math.Max(1, PX(X(p) + w / 2) - PX(X(p) - w / 2)), Math.Max(1, PY(lo) - PY(hi)));
                        g.FillRectangle(brush, r);
                        m_hits.Add((r, s, p));
                    }
                }
                else
                {
                    var ordered = qualitative ? pts : pts.OrderBy(X).ToList();
                    var pointsF = ordered.Where(p => p.Values.Length > 0 && !double.IsNaN(p.Values[0])).Select(p => new PointF(PX(X(p)), PY(p.Values[0]))).ToArray();
                    bool line = s.View is LineSeriesView;
                    if (line && pointsF.Length > 1)
                    {
                        var pen = new Pen(c, Math.Max(1, ((LineSeriesView)s.View).LineStyle.Thickness));
                        if (s.View is SplineSeriesView) g.DrawCurve(pen, pointsF); else g.DrawLines(pen, pointsF);
                    }
                    var marker = (s.View as PointSeriesView)?.PointMarkerOptions;
                    bool markers = !line || (marker?.Visible ?? false);
                    int ms = Math.Max(4, marker?.Size ?? 8);
                    for (int i = 0; i < pointsF.Length; i++)
                    {
                        var r = new RectangleF(pointsF[i].X - ms / 2f, pointsF[i].Y - ms / 2f, ms, ms);
                        if (markers) g.FillEllipse(marker != null && !marker.Color.IsEmpty ? new SolidBrush(marker.Color) : brush, r);
                        m_hits.Add((r, s, ordered.Where(p => p.Values.Length > 0 && !double.IsNaN(p.Values[0])).ElementAt(i)));
                    }
                }
            }
            g.Clip = clip;
            DrawLabelsAndAnnotations(g, plot);
        }

        /// <summary>Writes each shown point's label (as CustomDrawSeriesPoint leaves it) and the visible annotations.</summary>
        void DrawLabelsAndAnnotations(Graphics g, Rectangle plot)
        {
            var font = Font;
            foreach (var (rect, s, p) in m_hits.ToList())
            {
                if (p == null || !s.Label.Visible) continue;
                // The label is always the first value in G4 form, ignoring PointOptions and their
                // numeric formats. DevExpress builds label text from PointView and those options.
                string text = p.Values.Length > 0 ? p.Values[0].ToString("G4") : "";
                if (CustomDrawSeriesPoint != null) { var e = new CustomDrawSeriesPointEventArgs(s, p, text); CustomDrawSeriesPoint(this, e); text = e.LabelText; }
                if (string.IsNullOrEmpty(text)) continue;
                var size = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Black, rect.Left + rect.Width / 2 - size.Width / 2, rect.Top - size.Height - 1);
            }
            foreach (var a in AnnotationRepository.Where(a => a.Visible && !string.IsNullOrEmpty(a.Text)))
            {
                var size = g.MeasureString(a.Text, font);
                PointF at;
                if (a.AnchorPoint is SeriesPointAnchorPoint sp && m_hits.Any(h => h.point == sp.SeriesPoint))
                {
                    var r = m_hits.First(h => h.point == sp.SeriesPoint).rect;
                    var rel = a.ShapePosition as RelativePosition;
                    double angle = (rel?.Angle ?? 45) * Math.PI / 180, len = rel?.ConnectorLength ?? 20;
                    var from = new PointF(r.Left + r.Width / 2, r.Top + r.Height / 2);
                    at = new PointF(from.X + (float)(Math.Cos(angle) * len), from.Y - (float)(Math.Sin(angle) * len));
                    if (a.ConnectorStyle != AnnotationConnectorStyle.None) g.DrawLine(Pens.Gray, from, at);
                }
                else
                {
                    var corner = (a.ShapePosition as FreePosition)?.DockCorner ?? DockCorner.LeftTop;
                    at = new PointF(corner == DockCorner.LeftTop || corner == DockCorner.LeftBottom ? plot.Left + 4 : plot.Right - size.Width - 4,
                                    corner == DockCorner.LeftTop || corner == DockCorner.RightTop ? plot.Top + 4 : plot.Bottom - size.Height - 4);
                }
                var box = new RectangleF(at, size);
                if (a.BackColor.A > 0) g.FillRectangle(new SolidBrush(a.BackColor), box);
                if (a.Border.Visible) g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                g.DrawString(a.Text, font, Brushes.Black, box);
            }
        }

        string AxisText(Axis axis, object value, double v, bool dateTime)
        {
            string text = value is string s ? s : axis.Format(v, dateTime);
            if (CustomDrawAxisLabel == null) return text;
            var item = new AxisLabelItem { Axis = axis, AxisValue = value, Text = text };
            CustomDrawAxisLabel(this, new CustomDrawAxisLabelEventArgs(item));
            return item.Text;
        }
        static bool IsNumber(object o) => o is double || o is float || o is int || o is long || o is decimal || o is short;
        static double ToDouble(object o, double fallback)
        {
            if (o == null) return fallback;
            if (o is DateTime d) return d.ToOADate();
            return double.TryParse(Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double v) ? v : fallback;
        }
    }
}
