// Stands in for the Nevron chart suite (Nevron.GraphicsCore): lengths, margins, fonts, fill and stroke
// styles and image formats, kept as values and read by the plain chart drawing.
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Nevron.GraphicsCore
{
	public enum NRelativeUnit { ParentPercentage, RootPercentage }

	public enum NGraphicsUnit { Pixel, Point, Millimeter, Inch }

	public enum PredefinedLightModel { None, Jacket, BarRosewood, GlitterLeft, ShinyTopLeft }

	public enum PredefinedProjection { Default, Orthogonal, Perspective }

	public enum BoundsMode { None, Stretch, Fit }

	/// <summary>A length in pixels (or points) or in percent of the parent.</summary>
	public struct NLength
	{
		public NLength(float value) : this(value, NGraphicsUnit.Pixel) { }
		public NLength(float value, NGraphicsUnit unit) { Value = value; IsRelative = false; GraphicsUnit = unit; }
		/// <summary>
		/// This stub drops which relative unit was given, so ToPixels measures RootPercentage
		/// against the parent extent, unlike Nevron, where RootPercentage is taken of the root.
		/// </summary>
		public NLength(float value, NRelativeUnit unit) { Value = value; IsRelative = true; GraphicsUnit = NGraphicsUnit.Pixel; }

		public float Value { get; set; }
		public bool IsRelative { get; }
		public NGraphicsUnit GraphicsUnit { get; }

		/// <summary>The length in pixels within a parent of the given extent.</summary>
		public float ToPixels(float parentExtent)
		{
			if (IsRelative)
				return parentExtent * Value / 100f;
			// Millimeter and Inch lengths come back unconverted in this stub, unlike Nevron, which
			// converts them to pixels.
			return GraphicsUnit == NGraphicsUnit.Point ? Value * 96f / 72f : Value;
		}
	}

	public class NPointL
	{
		public NPointL(NLength x, NLength y) { X = x; Y = y; }
		public NPointL(float x, float y) : this(new NLength(x), new NLength(y)) { }
		public NLength X { get; set; }
		public NLength Y { get; set; }
	}

	public class NSizeL
	{
		public NSizeL(NLength width, NLength height) { Width = width; Height = height; }
		public NSizeL(float width, float height) : this(new NLength(width), new NLength(height)) { }
		public NLength Width { get; set; }
		public NLength Height { get; set; }
	}

	public class NMarginsL
	{
		public NMarginsL(NLength left, NLength top, NLength right, NLength bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public NMarginsL(float left, float top, float right, float bottom) : this(new NLength(left), new NLength(top), new NLength(right), new NLength(bottom)) { }
		public NLength Left { get; set; }
		public NLength Top { get; set; }
		public NLength Right { get; set; }
		public NLength Bottom { get; set; }
	}

	public struct NSize
	{
		public NSize(int width, int height) { Width = width; Height = height; }
		public int Width { get; set; }
		public int Height { get; set; }
	}

	public class NFontStyle
	{
		public NFontStyle() : this("Arial", 9) { }
		public NFontStyle(string name, float size) : this(name, size, FontStyle.Regular) { }
		public NFontStyle(string name, float size, FontStyle style) { Name = name; EmSize = new NLength(size, NGraphicsUnit.Point); Style = style; }
		public string Name { get; set; }
		public NLength EmSize { get; set; }
		public FontStyle Style { get; set; }
		public Font CreateFont() => new Font(Name, Math.Max(1f, EmSize.Value), Style);
	}

	public struct NArgbColor
	{
		public NArgbColor(Color color) { Color = color; }
		public NArgbColor(int alpha, Color color) { Color = Color.FromArgb(alpha, color); }
		public Color Color { get; set; }
	}

	public abstract class NFillStyle
	{
		/// <summary>The colour the plain drawing fills with.</summary>
		public abstract Color GetPrimaryColor();

		/// <summary>How transparent the fill is drawn, 0 (opaque) to 100.</summary>
		public float TransparencyPercent { get; private set; }

		public void SetTransparencyPercent(float percent) { TransparencyPercent = Math.Max(0, Math.Min(100, percent)); }

		protected Color ApplyTransparency(Color color)
		{
			return TransparencyPercent <= 0 ? color : Color.FromArgb((int)(color.A * (100 - TransparencyPercent) / 100), color);
		}
	}

	public class NColorFillStyle : NFillStyle
	{
		public NColorFillStyle() : this(Color.White) { }
		public NColorFillStyle(Color color) { Color = color; }
		public NColorFillStyle(NArgbColor color) : this(color.Color) { }
		public Color Color { get; set; }
		public override Color GetPrimaryColor() => ApplyTransparency(Color);
	}

	public class NImageFillStyle : NFillStyle
	{
		public NImageFillStyle(Image image) { Image = image; }
		public Image Image { get; set; }
		public override Color GetPrimaryColor() => Color.Transparent;
	}

	public class NStrokeStyle
	{
		public NStrokeStyle() : this(1, Color.Black) { }
		public NStrokeStyle(Color color) : this(1, color) { }
		public NStrokeStyle(float width, Color color) : this(new NLength(width), color) { }
		public NStrokeStyle(NLength width, Color color) { Width = width; Color = color; }
		public NLength Width { get; set; }
		public Color Color { get; set; }
	}

	public abstract class NImageFormat
	{
		public abstract ImageFormat ImageFormat { get; }
	}

	public class NPngImageFormat : NImageFormat { public override ImageFormat ImageFormat => ImageFormat.Png; }
	public class NJpegImageFormat : NImageFormat { public override ImageFormat ImageFormat => ImageFormat.Jpeg; }
	public class NBitmapImageFormat : NImageFormat { public override ImageFormat ImageFormat => ImageFormat.Bmp; }
	public class NTiffImageFormat : NImageFormat { public override ImageFormat ImageFormat => ImageFormat.Tiff; }

	public class NResolution
	{
		public NResolution(float dpiX, float dpiY) { DpiX = dpiX; DpiY = dpiY; }
		public float DpiX { get; }
		public float DpiY { get; }
		public static NResolution ScreenResolution => new NResolution(96, 96);
	}
}
