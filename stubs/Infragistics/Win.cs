// Stand-in for Infragistics.Win (the base types of the Infragistics controls): Appearance, FontData,
// ValueListItem and the enums the forms set. Written from the program's callers only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementButtonStyle { Default, Button, Flat, OfficeXPButton }

    public enum UIElementBorderStyle { Default, None, Solid }

    public enum Alpha { Default, Opaque, Transparent }

    // Font settings of an appearance.
    public class FontData
    {
        private string name;
        private string boldAsString;
        internal event EventHandler Changed;

        public string Name
        {
            get { return name; }
            set { name = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public string BoldAsString
        {
            get { return boldAsString; }
            set { boldAsString = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        // The font these settings make from a base font.
        internal Font MakeFont(Font baseFont)
        {
            if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(boldAsString))
                return baseFont;
            FontStyle style = baseFont.Style;
            if (string.Equals(boldAsString, "True", StringComparison.OrdinalIgnoreCase))
                style |= FontStyle.Bold;
            try { return new Font(string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name, baseFont.Size, style); }
            catch (ArgumentException) { return new Font(baseFont, style); }
        }
    }

    // Look of a control or item: colours, image and font.
    public class Appearance
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Alpha backColorAlpha;
        private object image;
        private readonly FontData fontData = new FontData();

        // Raised when any setting changes, so the owning control applies it again.
        public event EventHandler Changed;

        public Appearance()
        {
            fontData.Changed += delegate { OnChanged(); };
        }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Alpha BackColorAlpha { get { return backColorAlpha; } set { backColorAlpha = value; OnChanged(); } }
        public object Image { get { return image; } set { image = value; OnChanged(); } }
        public FontData FontData { get { return fontData; } }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        // Puts the settings on a WinForms control.
        internal void ApplyTo(Control control)
        {
            if (backColorAlpha == Alpha.Transparent)
                control.BackColor = Color.Transparent;
            else if (!backColor.IsEmpty)
                control.BackColor = backColor;
            if (!foreColor.IsEmpty)
                control.ForeColor = foreColor;
            Image img = image as Image;
            if (img != null)
            {
                if (control is ButtonBase) ((ButtonBase)control).Image = img;
                else if (control is Label) ((Label)control).Image = img;
                else if (control is PictureBox) ((PictureBox)control).Image = img;
            }
            Font font = fontData.MakeFont(control.Font);
            if (font != control.Font)
                control.Font = font;
        }

        // Binds an appearance to a control: applies it now and on every change.
        internal static Appearance Attach(Appearance appearance, Control control)
        {
            if (appearance == null)
                appearance = new Appearance();
            appearance.Changed += delegate { appearance.ApplyTo(control); };
            appearance.ApplyTo(control);
            return appearance;
        }
    }

    // One choice of an option set or list.
    public class ValueListItem
    {
        public ValueListItem() { }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        private string displayText;

        // Raised when the shown text changes, so the list shows it again.
        internal event EventHandler Changed;

        public object DataValue { get; set; }

        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public override string ToString()
        {
            return DisplayText ?? (DataValue == null ? "" : DataValue.ToString());
        }
    }
}
