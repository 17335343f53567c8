// Stands in for the DevExpress control suite (DevExpress.Utils, LookAndFeel, Skins, UserSkins, Data):
// appearance, format, image and look-and-feel types that keep their values, written from the callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(Format, FormatString, value) : f.ToString(FormatString, Format);
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool HighPriority { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        private Font m_Font;
        /// <summary>The appearance's font: the default font until one is set.</summary>
        public Font Font { get { return m_Font ?? Control.DefaultFont; } set { m_Font = value; } }
        public Image Image { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }

    /// <summary>Image list kept for the bar manager, buttons and editors.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new Images(this); }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public Images Images { get; }
        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set { Images.Clear(); if (value != null) foreach (var i in value.Images) Images.Add(i); }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images of an ImageCollection, each with an optional key.</summary>
    public class Images : Collection<Image>
    {
        readonly ImageCollection m_owner;
        readonly Dictionary<int, string> m_keys = new Dictionary<int, string>();
        internal Images(ImageCollection owner) { m_owner = owner; }
        public Image this[string key] => m_keys.Where(k => k.Value == key).Select(k => this[k.Key]).FirstOrDefault();
        /// <summary>Names the image at the index; an index past the stored images gets a blank image.</summary>
        public void SetKeyName(int index, string key)
        {
            while (Count <= index) Add(new Bitmap(Math.Max(1, m_owner.ImageSize.Width), Math.Max(1, m_owner.ImageSize.Height)));
            m_keys[index] = key;
        }
    }

    /// <summary>
    /// The stored images of an ImageCollection (a resource value). A resource gives it as the bytes of one image
    /// holding the pictures side by side, each as wide as the strip is high; no bytes give no images.
    /// </summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(IEnumerable<Image> images) { Images = images.ToList(); }
        public List<Image> Images { get; }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (!(value is byte[] bytes)) return base.ConvertFrom(context, culture, value);
            var images = new List<Image>();
            if (bytes.Length > 0)
                using (var strip = new Bitmap(new System.IO.MemoryStream(bytes)))
                    for (int x = 0; x + strip.Height <= strip.Width && strip.Height > 0; x += strip.Height)
                        images.Add(strip.Clone(new Rectangle(x, 0, strip.Height, strip.Height), strip.PixelFormat));
            return new ImageCollectionStreamer(images);
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public object SelectedObject { get; set; }
        public Control SelectedControl { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool FormSkinsEnabled { get; private set; }
        /// <summary>
        /// In this stub EnableFormSkins only records the call. In DevExpress it turns on skinning
        /// of form title bars and borders.
        /// </summary>
        public static void EnableFormSkins() { FormSkinsEnabled = true; }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>
    /// Register only sets a flag in this stub. In DevExpress it adds the bonus skins to the skin
    /// manager so they can be chosen by name.
    /// </summary>
    public static class BonusSkins { public static bool Registered { get; private set; } public static void Register() { Registered = true; } }
    public static class OfficeSkins { public static bool Registered { get; private set; } public static void Register() { Registered = true; } }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
