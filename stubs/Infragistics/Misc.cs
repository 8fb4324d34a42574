// Stand-in for Infragistics.Win.Misc: UltraLabel and UltraButton, built on the WinForms Label and Button.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    // A label whose look comes from an Appearance.
    public class UltraLabel : Label
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = Appearance.Attach(null, this)); }
            set { appearance = Appearance.Attach(value, this); }
        }
    }

    // A push button whose look comes from an Appearance.
    public class UltraButton : Button
    {
        private Appearance appearance;
        private UIElementButtonStyle buttonStyle;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = Appearance.Attach(null, this)); }
            set { appearance = Appearance.Attach(value, this); }
        }

        public bool SupportThemes { get; set; }

        public UIElementButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatStyle = value == UIElementButtonStyle.OfficeXPButton ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }
    }
}
