// Stand-in for Infragistics.Win.UltraWinEditors: text editor, check editor, option set and picture box,
// built on the WinForms TextBox, CheckBox, a panel of RadioButtons and PictureBox.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    // A one-line text box; ValueChanged follows every change of Text.
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private Appearance appearance;

        public event EventHandler ValueChanged;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = Appearance.Attach(null, this)); }
            set { appearance = Appearance.Attach(value, this); }
        }

        /// <summary>
        /// ImageTransparentColor is only stored, and nothing here reads it, whereas the
        /// Infragistics editor draws that colour of its image as transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraCheckEditor : CheckBox
    {
    }

    public class UltraPictureBox : PictureBox
    {
        /// <summary>
        /// BorderShadowColor is only stored and never drawn in this stub. The Infragistics picture
        /// box paints its shadowed border in this colour.
        /// </summary>
        public Color BorderShadowColor { get; set; }
    }

    // The choices of an option set; any change redraws the set.
    public class ValueListItemsCollection
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        private readonly UltraOptionSet owner;

        internal ValueListItemsCollection(UltraOptionSet owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }

        public ValueListItem Add(ValueListItem item)
        {
            items.Add(item);
            item.Changed += delegate { owner.BuildButtons(); };
            owner.BuildButtons();
            return item;
        }

        // A choice whose value is also its shown text.
        public ValueListItem Add(object dataValue)
        {
            return Add(new ValueListItem(dataValue, null));
        }

        public void AddRange(ValueListItem[] newItems)
        {
            foreach (ValueListItem item in newItems)
                Add(item);
        }

        public void Clear()
        {
            items.Clear();
            owner.BuildButtons();
        }
    }

    // A set of exclusive choices shown as radio buttons, one under the other.
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly ValueListItemsCollection items;
        private int checkedIndex = -1;
        private int itemSpacingVertical;
        private UIElementBorderStyle borderStyle;
        private Appearance itemAppearance;

        public event EventHandler ValueChanged;

        public UltraOptionSet()
        {
            items = new ValueListItemsCollection(this);
        }

        public ValueListItemsCollection Items { get { return items; } }

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (checkedIndex == value)
                    return;
                checkedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int ItemSpacingVertical
        {
            get { return itemSpacingVertical; }
            set { itemSpacingVertical = value; BuildButtons(); }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.Solid ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None;
            }
        }

        public Appearance ItemAppearance
        {
            get { return itemAppearance ?? (itemAppearance = Appearance.Attach(null, this)); }
            set { itemAppearance = Appearance.Attach(value, this); }
        }

        // One radio button per item, the checked one at CheckedIndex.
        internal void BuildButtons()
        {
            SuspendLayout();
            Controls.Clear();
            int top = 0;
            for (int i = 0; i < items.Count; i++)
            {
                RadioButton radio = new RadioButton();
                radio.Text = items[i].ToString();
                radio.AutoSize = true;
                // Every item stays inside the set's height, closer together where needed.
                int step = radio.PreferredSize.Height + itemSpacingVertical;
                if (Height > 0 && step * items.Count > Height)
                {
                    step = Height / items.Count;
                    radio.AutoSize = false;
                    radio.Size = new Size(radio.PreferredSize.Width, step);
                }
                radio.Location = new Point(2, top);
                radio.Checked = i == checkedIndex;
                int index = i;
                radio.CheckedChanged += delegate { if (radio.Checked) CheckedIndex = index; };
                Controls.Add(radio);
                top += step;
            }
            ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
