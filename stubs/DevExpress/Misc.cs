// Stand-in for the DevExpress utility types that PCS uses (appearance, alignment enums, skins, SVG images, splash/wait forms).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center }
    public enum VertAlignment { Default, Top, Center }
    public enum WordWrap { Default, Wrap }
    public enum DefaultBoolean { Default, True, False }

    /// <summary>A collection filled by the designer with AddRange.</summary>
    public class ItemCollection<T> : Collection<T>
    {
        public void AddRange(T[] items)
        {
            foreach (T item in items) Add(item);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Styling of a control or element; only Image is shown (by LabelControl).</summary>
    public class AppearanceObject
    {
        private Image image;
        internal event EventHandler ImageChanged;

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Image Image
        {
            get { return image; }
            set { image = value; ImageChanged?.Invoke(this, EventArgs.Empty); }
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>An inner element of a painted header (ColumnInfo.InnerElements).</summary>
    public class DrawElementInfo
    {
        public object ElementInfo { get; set; }
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>Supplies the colours an SVG image is drawn with; null means the image's own colours.</summary>
    public interface ISvgPaletteProvider
    {
    }
}

namespace DevExpress.Utils.Svg
{
    using DevExpress.Utils.Design;

    /// <summary>Size of an SVG document, read from its root element.</summary>
    public class SvgImage
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }

    /// <summary>An SVG file; this stand-in reads its size and renders a blank image (it does not draw SVG).</summary>
    public class SvgBitmap
    {
        public SvgImage SvgImage { get; private set; }

        public static SvgBitmap FromFile(string path)
        {
            SvgImage img = new SvgImage();
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            img.Width = ReadLength(root.GetAttribute("width"));
            img.Height = ReadLength(root.GetAttribute("height"));
            string[] box = root.GetAttribute("viewBox").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (box.Length == 4)
            {
                if (img.Width <= 0) img.Width = ReadLength(box[2]);
                if (img.Height <= 0) img.Height = ReadLength(box[3]);
            }
            return new SvgBitmap { SvgImage = img };
        }

        public Image Render(Size size, ISvgPaletteProvider palette)
        {
            return new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
        }

        // Leading number of an SVG length ("200", "200px", "12.5mm"); a percentage or nothing gives 0.
        private static double ReadLength(string text)
        {
            text = (text ?? "").Trim();
            if (text.EndsWith("%")) return 0;
            int n = 0;
            while (n < text.Length && (char.IsDigit(text[n]) || text[n] == '.')) n++;
            double v;
            return double.TryParse(text.Substring(0, n), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings of a control; the stand-in draws every control plainly.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Base of the forms that SplashScreenManager shows while work runs.</summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows one wait form at a time over a parent form.</summary>
    public static class SplashScreenManager
    {
        private static Form current;

        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (parentForm != null && parentForm.InvokeRequired)
            {
                parentForm.Invoke(new Action(() => ShowForm(parentForm, splashFormType, useFadeIn, useFadeOut, throwExceptionIfAlreadyOpened)));
                return;
            }
            if (current != null && !current.IsDisposed)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form has already been opened.");
                return;
            }
            current = (Form)Activator.CreateInstance(splashFormType);
            if (parentForm != null && !parentForm.IsDisposed && parentForm.Visible)
            {
                current.StartPosition = FormStartPosition.CenterParent;
                current.Show(parentForm);
            }
            else
            {
                current.StartPosition = FormStartPosition.CenterScreen;
                current.Show();
            }
            current.Refresh();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            Form form = current;
            if (form == null || form.IsDisposed)
            {
                current = null;
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form has already been closed.");
                return;
            }
            if (form.InvokeRequired)
            {
                form.Invoke(new Action(() => CloseForm(throwExceptionIfAlreadyClosed)));
                return;
            }
            current = null;
            form.Close();
            form.Dispose();
        }
    }
}
