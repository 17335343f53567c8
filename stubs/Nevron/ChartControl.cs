// Stands in for the Nevron chart suite (Nevron.Chart.WinForm): the chart control keeps its panels
// (charts, labels, legends), binds series to data tables, draws everything plainly with GDI+ and saves
// it as an image. The designer state object and the frame style only keep their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nevron.Chart.WinForm.Export;
using Nevron.GraphicsCore;

namespace Nevron.Chart.WinForm
{
	/// <summary>The designer's saved chart state. Read from the form's resources; holds nothing used.</summary>
	[Serializable]
	[TypeConverter(typeof(NStateConverter))]
	public class NState
	{
	}

	/// <summary>Lets a resource hold the state as a string.</summary>
	public class NStateConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		/// <summary>
		/// Any string gives a new, empty state here, so nothing saved by the designer comes back,
		/// unlike Nevron, which restores the chart from the saved state.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) => value is string ? new NState() : base.ConvertFrom(context, culture, value);
	}

	public class NFrameStyle
	{
		public bool Visible { get; set; } = true;
	}

	public class NBackgroundStyle
	{
		public NFrameStyle FrameStyle { get; } = new NFrameStyle();
		public NFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.White);
	}

	/// <summary>The panels of one kind, a view over the control's panel list.</summary>
	public class NPanelView<T> : IEnumerable<T> where T : NDockPanel
	{
		protected readonly List<NDockPanel> m_panels;
		internal NPanelView(List<NDockPanel> panels) { m_panels = panels; }
		public T this[int index] => m_panels.OfType<T>().ElementAt(index);
		public int Count => m_panels.OfType<T>().Count();
		public void Add(T panel) => m_panels.Add(panel);
		public void Remove(T panel) => m_panels.Remove(panel);
		// A loop, not RemoveAll with a lambda: Mono crashed (SIGSEGV) in the lambda's generic closure
		// when a page's chart was cleared in the third application domain of a run.
		public void Clear()
		{
			for (int i = m_panels.Count - 1; i >= 0; i--)
				if (m_panels[i] is T)
					m_panels.RemoveAt(i);
		}
		public IEnumerator<T> GetEnumerator() => m_panels.OfType<T>().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class NChartCollection : NPanelView<NChart>
	{
		internal NChartCollection(List<NDockPanel> panels) : base(panels) { }
	}

	public class NLegendCollection : NPanelView<NLegend>
	{
		internal NLegendCollection(List<NDockPanel> panels) : base(panels) { }
		public NLegend Add()
		{
			NLegend legend = new NLegend();
			m_panels.Add(legend);
			return legend;
		}
	}

	public class NLabelCollection : NPanelView<NLabel>
	{
		internal NLabelCollection(List<NDockPanel> panels) : base(panels) { }

		/// <summary>Adds a title label at the top centre.</summary>
		public NLabel AddHeader(string text)
		{
			NLabel label = new NLabel(text)
			{
				Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(2, NRelativeUnit.ParentPercentage)),
				ContentAlignment = ContentAlignment.TopCenter
			};
			label.TextStyle.FontStyle = new NFontStyle("Arial", 12);
			m_panels.Add(label);
			return label;
		}
	}

	/// <summary>Binds a series field ("Values", "XValues", "Labels") to a column of a table or view.</summary>
	public class NDataBindingManager
	{
		private class Binding
		{
			public int ChartIndex, SeriesIndex;
			public string Field, Column;
			public object Source;
		}

		private readonly List<Binding> m_bindings = new List<Binding>();
		private readonly NChartControl m_owner;

		internal NDataBindingManager(NChartControl owner) { m_owner = owner; }

		public void AddBinding(int chartIndex, int seriesIndex, string field, object dataSource, string dataMember)
		{
			m_bindings.Add(new Binding { ChartIndex = chartIndex, SeriesIndex = seriesIndex, Field = field, Source = dataSource, Column = dataMember });
		}

		public void RemoveAllBindings() => m_bindings.Clear();

		/// <summary>Refills each bound series field from its source's current rows.</summary>
		internal void Update()
		{
			foreach (Binding b in m_bindings)
			{
				if (b.ChartIndex >= m_owner.Charts.Count)
					continue;
				NChart chart = m_owner.Charts[b.ChartIndex];
				if (b.SeriesIndex >= chart.Series.Count || !(chart.Series[b.SeriesIndex] is NSeries series))
					continue;
				List<object> values = Rows(b.Source).Select(r => r.Table.Columns.Contains(b.Column) ? r[b.Column] : null).ToList();
				switch (b.Field)
				{
					case "Values": series.Values.Clear(); series.Values.AddRange(values); break;
					case "XValues": series.XValues.Clear(); series.XValues.AddRange(values); break;
					case "Labels": series.Labels.Clear(); series.Labels.AddRange(values.Select(v => v?.ToString())); break;
				}
			}
		}

		private static IEnumerable<DataRow> Rows(object source)
		{
			if (source is DataTable table)
				return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached);
			if (source is DataView view)
				return view.Cast<DataRowView>().Select(v => v.Row);
			return Enumerable.Empty<DataRow>();
		}
	}

	/// <summary>A chart control: a chart and a legend to begin with; draws its panels plainly.</summary>
	public class NChartControl : Control
	{
		private readonly List<NDockPanel> m_panels = new List<NDockPanel>();

		public NChartControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			Charts = new NChartCollection(m_panels);
			Legends = new NLegendCollection(m_panels);
			Labels = new NLabelCollection(m_panels);
			DataBindingManager = new NDataBindingManager(this);
			ImageExporter = new NImageExporter(this);
			NLegend legend = new NLegend();
			NCartesianChart chart = new NCartesianChart { DisplayOnLegend = legend };
			m_panels.Add(chart);
			m_panels.Add(legend);
		}

		public List<NDockPanel> Panels => m_panels;
		public NChartCollection Charts { get; }
		public NLegendCollection Legends { get; }
		public NLabelCollection Labels { get; }
		public NDataBindingManager DataBindingManager { get; }
		public NImageExporter ImageExporter { get; }
		public NController Controller { get; } = new NController();
		public NBackgroundStyle BackgroundStyle { get; } = new NBackgroundStyle();
		public bool AutoRefresh { get; set; }
		public Keys[] InputKeys { get; set; } = new Keys[0];
		public NState State { get; set; } = new NState();

		public override void Refresh()
		{
			DataBindingManager.Update();
			base.Refresh();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DataBindingManager.Update();
			NChartRenderer.Render(e.Graphics, ClientRectangle, this);
		}

		/// <summary>Draws the whole control into a bitmap of its size.</summary>
		public Bitmap RenderToBitmap() => RenderToBitmap(Width, Height);

		internal Bitmap RenderToBitmap(int width, int height)
		{
			DataBindingManager.Update();
			Bitmap bmp = new Bitmap(Math.Max(1, width), Math.Max(1, height));
			using (Graphics g = Graphics.FromImage(bmp))
				NChartRenderer.Render(g, new Rectangle(0, 0, bmp.Width, bmp.Height), this);
			return bmp;
		}
	}

	/// <summary>Plain drawing of the chart control's panels.</summary>
	internal static class NChartRenderer
	{
		private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate, Color.CadetBlue, Color.OliveDrab, Color.Crimson, Color.SlateGray };

		public static void Render(Graphics g, Rectangle bounds, NChartControl control)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Color back = control.BackgroundStyle.FillStyle is NColorFillStyle cf ? cf.Color : control.BackColor;
			using (Brush b = new SolidBrush(back))
				g.FillRectangle(b, bounds);
			if (control.BackgroundStyle.FrameStyle.Visible)
				g.DrawRectangle(Pens.Gray, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);

			// Docked sides first, then free labels (a title near the top keeps the charts below it), then
			// the filling panels in what is left.
			Rectangle rest = bounds;
			List<NDockPanel> panels = control.Panels.Where(p => p.VisibilityMode != VisibilityMode.HideElement).ToList();
			List<NDockPanel> sides = panels.Where(p => p.Dock == DockStyle.Top || p.Dock == DockStyle.Bottom || p.Dock == DockStyle.Left || p.Dock == DockStyle.Right).ToList();
			List<NDockPanel> labels = panels.Where(p => p is NLabel && !sides.Contains(p)).ToList();
			List<Tuple<NDockPanel, Rectangle>> placed = new List<Tuple<NDockPanel, Rectangle>>();
			foreach (NDockPanel panel in sides)
				placed.Add(Tuple.Create(panel, Place(g, panel, bounds, ref rest, control)));
			foreach (NDockPanel panel in labels)
			{
				Rectangle r = Place(g, panel, bounds, ref rest, control);
				placed.Add(Tuple.Create(panel, r));
				if (r.Top < bounds.Top + bounds.Height / 5 && r.Bottom > rest.Top)
				{
					rest.Height -= r.Bottom - rest.Top;
					rest.Y = r.Bottom;
				}
			}
			foreach (NDockPanel panel in panels.Except(sides).Except(labels))
				placed.Add(Tuple.Create(panel, Place(g, panel, bounds, ref rest, control)));
			foreach (NDockPanel panel in panels)
			{
				Rectangle r = placed.First(t => t.Item1 == panel).Item2;
				if (r.Width > 0 && r.Height > 0)
					DrawPanel(g, panel, r, control);
			}
		}

		private static Size DefaultSize(Graphics g, NDockPanel panel, Rectangle bounds, NChartControl control)
		{
			if (panel is NLabel label)
			{
				using (Font f = label.TextStyle.FontStyle.CreateFont())
				{
					SizeF s = g.MeasureString(label.Text ?? string.Empty, f);
					return new Size((int)s.Width + 6, (int)s.Height + 4);
				}
			}
			if (panel is NLegend legend)
				return new Size(150, Math.Max(24, LegendEntries(legend, control).Count * 18 + 8));
			return new Size(bounds.Width * 80 / 100, bounds.Height * 80 / 100);
		}

		private static Rectangle Place(Graphics g, NDockPanel panel, Rectangle bounds, ref Rectangle rest, NChartControl control)
		{
			Size def = DefaultSize(g, panel, bounds, control);
			int w = panel.Size != null ? (int)panel.Size.Width.ToPixels(bounds.Width) : def.Width;
			int h = panel.Size != null ? (int)panel.Size.Height.ToPixels(bounds.Height) : def.Height;
			Rectangle r;
			switch (panel.Dock)
			{
				case DockStyle.Top: r = new Rectangle(rest.X, rest.Y, rest.Width, h); rest.Y += h; rest.Height -= h; break;
				case DockStyle.Bottom: r = new Rectangle(rest.X, rest.Bottom - h, rest.Width, h); rest.Height -= h; break;
				case DockStyle.Left: r = new Rectangle(rest.X, rest.Y, w, rest.Height); rest.X += w; rest.Width -= w; break;
				case DockStyle.Right: r = new Rectangle(rest.Right - w, rest.Y, w, rest.Height); rest.Width -= w; break;
				case DockStyle.Fill: r = rest; break;
				default:
					if (panel.Location == null)
					{
						r = panel is NChart ? rest : new Rectangle(bounds.X + (bounds.Width - w) / 2, bounds.Y, w, h);
						break;
					}
					int x = bounds.X + (int)panel.Location.X.ToPixels(bounds.Width);
					int y = bounds.Y + (int)panel.Location.Y.ToPixels(bounds.Height);
					switch (panel.ContentAlignment)
					{
						case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter: x -= w / 2; break;
						case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight: x -= w; break;
					}
					switch (panel.ContentAlignment)
					{
						case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight: y -= h / 2; break;
						case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight: y -= h; break;
					}
					r = new Rectangle(x, y, w, h);
					break;
			}
			if (panel.Padding != null)
			{
				int l = (int)panel.Padding.Left.ToPixels(r.Width), t = (int)panel.Padding.Top.ToPixels(r.Height);
				int rr = (int)panel.Padding.Right.ToPixels(r.Width), bb = (int)panel.Padding.Bottom.ToPixels(r.Height);
				r = new Rectangle(r.X + l, r.Y + t, r.Width - l - rr, r.Height - t - bb);
			}
			return r;
		}

		private static void DrawPanel(Graphics g, NDockPanel panel, Rectangle r, NChartControl control)
		{
			// Child panels docked to a side take their room from the panel's (a chart keeps its plot
			// beside them)
			Rectangle rest = r;
			List<Tuple<NDockPanel, Rectangle>> children = panel.ChildPanels.Select(child => Tuple.Create(child, Place(g, child, r, ref rest, control))).ToList();
			if (panel is NLabel label)
			{
				using (Font f = label.TextStyle.FontStyle.CreateFont())
				using (Brush b = new SolidBrush(label.TextStyle.FillStyle?.GetPrimaryColor() ?? Color.Black))
					g.DrawString(label.Text ?? string.Empty, f, b, r, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
			}
			else if (panel is NLegend legend)
				DrawLegend(g, legend, r, control);
			else if (panel is NChart chart)
				DrawChart(g, chart, rest);
			else if (panel.FillStyle is NImageFillStyle image && image.Image != null)
				g.DrawImage(image.Image, r);
			foreach (Tuple<NDockPanel, Rectangle> child in children)
				DrawPanel(g, child.Item1, child.Item2, control);
		}

		private static Color SeriesColor(NSeriesBase s, int index)
		{
			if (s is NSeries ns && ns.FillStyle != null && ns.FillStyle.GetPrimaryColor().A > 0)
				return ns.FillStyle.GetPrimaryColor();
			return Palette[index % Palette.Length];
		}

		private static List<Tuple<string, Color>> LegendEntries(NLegend legend, NChartControl control)
		{
			List<Tuple<string, Color>> entries = new List<Tuple<string, Color>>();
			if (legend.Mode == LegendMode.Manual)
			{
				foreach (NLegendItemCellData item in legend.Data.Items)
					entries.Add(Tuple.Create(item.Text, item.MarkFillStyle?.GetPrimaryColor() ?? Color.Gray));
				return entries;
			}
			foreach (NChart chart in control.Charts)
			{
				if (chart.DisplayOnLegend != legend || chart.VisibilityMode == VisibilityMode.HideElement)
					continue;
				for (int i = 0; i < chart.Series.Count; i++)
				{
					NSeriesBase s = chart.Series[i];
					if (!s.Visible || s.Legend.Mode == SeriesLegendMode.None)
						continue;
					entries.Add(Tuple.Create(s.Name ?? ("Series " + (i + 1)), SeriesColor(s, i)));
				}
			}
			return entries;
		}

		private static void DrawLegend(Graphics g, NLegend legend, Rectangle r, NChartControl control)
		{
			List<Tuple<string, Color>> entries = LegendEntries(legend, control);
			if (entries.Count == 0)
				return;
			int y = r.Y + 4;
			foreach (Tuple<string, Color> e in entries)
			{
				using (Brush b = new SolidBrush(e.Item2))
					g.FillRectangle(b, r.X + 4, y + 3, 10, 10);
				g.DrawRectangle(Pens.Gray, r.X + 4, y + 3, 10, 10);
				g.DrawString(e.Item1 ?? string.Empty, SystemFonts.DefaultFont, Brushes.Black, new RectangleF(r.X + 18, y, r.Width - 20, 18));
				y += 18;
			}
		}

		private static string Format(NScaleConfigurator scale, double v)
		{
			NValueFormatter formatter = (scale as NStandardScaleConfigurator)?.LabelValueFormatter;
			return formatter != null ? formatter.FormatValue(v) : v.ToString("0.##", CultureInfo.CurrentCulture);
		}

		private static void Range(NAxis axis, IEnumerable<double> values, bool includeZero, out double min, out double max)
		{
			if (axis.View is NRangeAxisView view)
			{
				min = view.Range.Begin;
				max = view.Range.End;
				return;
			}
			List<double> v = values.Where(d => !double.IsNaN(d) && !double.IsInfinity(d)).ToList();
			min = v.Count > 0 ? v.Min() : 0;
			max = v.Count > 0 ? v.Max() : 1;
			if (includeZero) { min = Math.Min(min, 0); max = Math.Max(max, 0); }
			if (max - min < 1e-12) { max += 1; min -= includeZero && min == 0 ? 0 : 1; }
		}

		private static void DrawChart(Graphics g, NChart chart, Rectangle r)
		{
			if (!chart.Visible) return;
			List<NSeries> series = chart.Series.OfType<NSeries>().Where(s => s.Visible).ToList();
			NPieSeries pie = series.OfType<NPieSeries>().FirstOrDefault();
			if (pie != null)
			{
				DrawPie(g, pie, r);
				return;
			}
			NAxis xAxis = chart.Axis(StandardAxis.PrimaryX), yAxis = chart.Axis(StandardAxis.PrimaryY);
			Rectangle plot = new Rectangle(r.X + 60, r.Y + 8, Math.Max(1, r.Width - 70), Math.Max(1, r.Height - 44));
			g.FillRectangle(Brushes.White, plot);
			g.DrawRectangle(Pens.Gray, plot);

			IEnumerable<double> yValues = series.SelectMany(s => s is NBoxAndWhiskersSeries bw
				? bw.LowerWhiskerValues.Concat(bw.UpperWhiskerValues).Concat(bw.LowerBoxValues).Concat(bw.UpperBoxValues).Concat(bw.Values)
				: (IEnumerable<double>)s.Values).Concat(yAxis.ConstLines.Select(c => c.Value));
			bool zero = series.Any(s => s is NBarSeries || s is NAreaSeries);
			Range(yAxis, yValues, zero, out double yMin, out double yMax);
			bool numericX = series.Any(s => s.UseXValues && !(s is NBarSeries) && !(s is NBoxAndWhiskersSeries));
			NOrdinalScaleConfigurator ordinal = xAxis.ScaleConfigurator as NOrdinalScaleConfigurator;
			int categories = Math.Max(1, Math.Max(series.Select(s => s is NBoxAndWhiskersSeries bw ? Math.Max(bw.MedianValues.Count, bw.Values.Count) : s.Values.Count).DefaultIfEmpty(0).Max(), ordinal != null && !ordinal.AutoLabels ? ordinal.Labels.Count : 0));
			double xMin = 0, xMax = categories;
			if (numericX)
				Range(xAxis, series.Where(s => s.UseXValues).SelectMany(s => s.XValues), false, out xMin, out xMax);

			Func<double, float> py = v => (float)(plot.Bottom - (v - yMin) / (yMax - yMin) * plot.Height);
			Func<double, float> px = v => (float)(plot.Left + (v - xMin) / (xMax - xMin) * plot.Width);
			Func<int, float> cx = i => (float)(plot.Left + (i + 0.5) * plot.Width / categories);

			Font font = SystemFonts.DefaultFont;
			if (yAxis.Visible)
				for (int i = 0; i <= 5; i++)
				{
					double v = yMin + (yMax - yMin) * i / 5;
					float y = py(v);
					g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
					string text = Format(yAxis.ScaleConfigurator, v);
					SizeF s = g.MeasureString(text, font);
					g.DrawString(text, font, Brushes.Black, plot.Left - s.Width - 2, y - s.Height / 2);
				}
			if (xAxis.Visible)
			{
				if (numericX)
					for (int i = 0; i <= 5; i++)
					{
						double v = xMin + (xMax - xMin) * i / 5;
						string text = Format(xAxis.ScaleConfigurator, v);
						SizeF s = g.MeasureString(text, font);
						g.DrawString(text, font, Brushes.Black, px(v) - s.Width / 2, plot.Bottom + 2);
					}
				else
				{
					int step = Math.Max(1, categories / Math.Max(1, plot.Width / 40));
					for (int i = 0; i < categories; i += step)
					{
						string text = ordinal != null && i < ordinal.Labels.Count ? ordinal.Labels[i]
							: series.Select(s => i < s.Labels.Count ? s.Labels[i] : null).FirstOrDefault(l => l != null) ?? (i + 1).ToString();
						SizeF s = g.MeasureString(text, font);
						g.DrawString(text, font, Brushes.Black, cx(i) - s.Width / 2, plot.Bottom + 2);
					}
				}
			}
			if (!string.IsNullOrEmpty(xAxis.ScaleConfigurator.Title.Text))
				g.DrawString(xAxis.ScaleConfigurator.Title.Text, font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + 18, plot.Width, 16), new StringFormat { Alignment = StringAlignment.Center });
			if (!string.IsNullOrEmpty(yAxis.ScaleConfigurator.Title.Text))
				g.DrawString(yAxis.ScaleConfigurator.Title.Text, font, Brushes.Black, r.X, r.Y);

			List<NBarSeries> bars = series.OfType<NBarSeries>().ToList();
			for (int si = 0; si < series.Count; si++)
			{
				NSeries s = series[si];
				Color color = SeriesColor(s, chart.Series.IndexOf(s));
				using (Brush brush = new SolidBrush(color))
				using (Pen pen = new Pen(s.BorderStyle?.Color.A > 0 ? s.BorderStyle.Color : color, Math.Max(1f, s.BorderStyle?.Width.Value ?? 1f)))
				{
					if (s is NBarSeries bar)
					{
						float slot = plot.Width / (float)categories * bar.WidthPercent / 100f;
						float width = slot / bars.Count;
						int k = bars.IndexOf(bar);
						for (int i = 0; i < s.Values.Count; i++)
						{
							if (double.IsNaN(s.Values[i]))
								continue;
							float x = cx(i) - slot / 2 + k * width;
							float y0 = py(Math.Max(yMin, Math.Min(yMax, 0))), y1 = py(s.Values[i]);
							Brush fill = s.FillStyles.TryGetValue(i, out NFillStyle f) ? new SolidBrush(f.GetPrimaryColor()) : brush;
							g.FillRectangle(fill, x, Math.Min(y0, y1), Math.Max(1, width), Math.Abs(y1 - y0));
							if (fill != brush)
								fill.Dispose();
						}
					}
					else if (s is NBoxAndWhiskersSeries bw)
					{
						for (int i = 0; i < bw.MedianValues.Count; i++)
						{
							float x = cx(i), half = plot.Width / (float)categories * bw.WidthPercent / 200f;
							double lw = At(bw.LowerWhiskerValues, i), lb = At(bw.LowerBoxValues, i), m = At(bw.MedianValues, i), ub = At(bw.UpperBoxValues, i), uw = At(bw.UpperWhiskerValues, i);
							g.DrawLine(Pens.Black, x, py(lw), x, py(uw));
							g.FillRectangle(brush, x - half, py(ub), 2 * half, Math.Max(1, py(lb) - py(ub)));
							g.DrawRectangle(Pens.Black, x - half, py(ub), 2 * half, Math.Max(1, py(lb) - py(ub)));
							g.DrawLine(new Pen(bw.MedianStrokeStyle?.Color ?? Color.Black, 2), x - half, py(m), x + half, py(m));
						}
					}
					else
					{
						List<PointF> points = new List<PointF>();
						for (int i = 0; i < s.Values.Count; i++)
						{
							if (double.IsNaN(s.Values[i]))
								continue;
							float x = s.UseXValues && i < s.XValues.Count ? px(s.XValues[i]) : cx(i);
							points.Add(new PointF(x, py(s.Values[i])));
						}
						if (s is NAreaSeries && points.Count > 1)
						{
							List<PointF> polygon = new List<PointF>(points) { new PointF(points[points.Count - 1].X, py(Math.Max(yMin, 0))), new PointF(points[0].X, py(Math.Max(yMin, 0))) };
							g.FillPolygon(brush, polygon.ToArray());
						}
						else if (s is NLineSeries && points.Count > 1)
							g.DrawLines(pen, points.ToArray());
						if (s is NPointSeries || s.Markers.Visible || points.Count == 1)
							foreach (PointF p in points)
								g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
					}
				}
			}
			// A const line shown as a plane is drawn in its fill (seen flat, the plane is a line at its value)
			foreach (NAxisConstLine line in yAxis.ConstLines)
				using (Pen pen = new Pen(line.Mode == ConstLineMode.Plane && line.FillStyle != null ? line.FillStyle.GetPrimaryColor() : line.StrokeStyle?.Color ?? Color.Red, 2))
					g.DrawLine(pen, plot.Left, py(line.Value), plot.Right, py(line.Value));
		}

		private static double At(List<double> values, int i) => i < values.Count ? values[i] : double.NaN;

		private static void DrawPie(Graphics g, NPieSeries pie, Rectangle r)
		{
			double total = pie.Values.Where(v => !double.IsNaN(v) && v > 0).Sum();
			if (total <= 0)
				return;
			int d = Math.Min(r.Width, r.Height) - 10;
			Rectangle circle = new Rectangle(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
			float angle = -90;
			for (int i = 0; i < pie.Values.Count; i++)
			{
				double v = pie.Values[i];
				if (double.IsNaN(v) || v <= 0)
					continue;
				float sweep = (float)(v / total * 360);
				Color c = pie.FillStyles.TryGetValue(i, out NFillStyle f) ? f.GetPrimaryColor() : Palette[i % Palette.Length];
				using (Brush b = new SolidBrush(c))
					g.FillPie(b, circle, angle, sweep);
				angle += sweep;
			}
		}
	}
}

namespace Nevron.Chart.WinForm.Export
{
	/// <summary>Saves the chart control's drawing as an image.</summary>
	public class NImageExporter
	{
		private readonly NChartControl m_control;
		internal NImageExporter(NChartControl control) { m_control = control; }

		public void SaveToFile(string fileName, NImageFormat format)
		{
			using (Bitmap bmp = m_control.RenderToBitmap())
				bmp.Save(fileName, format.ImageFormat);
		}

		/// <summary>Draws the chart at the given pixel size and saves it with the given resolution.</summary>
		public void SaveToFile(string fileName, NSize size, NResolution resolution, NImageFormat format)
		{
			using (Bitmap bmp = m_control.RenderToBitmap(size.Width, size.Height))
			{
				bmp.SetResolution(resolution.DpiX, resolution.DpiY);
				bmp.Save(fileName.Replace('\\', Path.DirectorySeparatorChar), format.ImageFormat);
			}
		}

		public void SaveToStream(Stream stream, NImageFormat format)
		{
			using (Bitmap bmp = m_control.RenderToBitmap())
				bmp.Save(stream, format.ImageFormat);
		}

		public void CopyToClipboard(NImageFormat format)
		{
			// The format argument is ignored in this stub and the clipboard always gets a plain
			// bitmap, unlike Nevron, which copies the image in the given format.
			using (Bitmap bmp = m_control.RenderToBitmap())
				Clipboard.SetImage(bmp);
		}
	}
}
