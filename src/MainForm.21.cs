using System;
using System.Windows.Forms;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The Resize Object tool's options: a copy of the resize panel showing resizeObjectOptions
        /// and keeping them in step; its Apply buttons resize the selected object.
        /// </summary>
        private void ShowResizeObjectPanel()
        {
            ResizeBackgroundOptions o = resizeObjectOptions;
            toolContainer.CreateResizeBackgroundPanel(toolOptions_panel);
            RadioButton manual = ResizePanelControl("manual_radioButton") as RadioButton;
            RadioButton custom = ResizePanelControl("custom_radioButton") as RadioButton;
            CheckBox xResize = ResizePanelControl("xResize_ultraCheckEditor") as CheckBox;
            CheckBox yResize = ResizePanelControl("yResize_ultraCheckEditor") as CheckBox;
            CheckBox zResize = ResizePanelControl("zResize_ultraCheckEditor") as CheckBox;
            TextBox factor = ResizePanelControl("resizeFactor_textBox") as TextBox;
            TextBox xMeasure = ResizePanelControl("xMeasure_ultraTextEditor") as TextBox;
            TextBox yMeasure = ResizePanelControl("yMeasure_ultraTextEditor") as TextBox;
            TextBox zMeasure = ResizePanelControl("zMeasure_ultraTextEditor") as TextBox;
            manual.Checked = o.manual;
            custom.Checked = o.custom;
            xResize.Checked = o.xResize;
            yResize.Checked = o.yResize;
            zResize.Checked = o.zResize;
            factor.Text = o.resizeFactor;
            xMeasure.Text = o.xMeasure;
            yMeasure.Text = o.yMeasure;
            zMeasure.Text = o.zMeasure;
            manual.CheckedChanged += delegate { o.manual = manual.Checked; };
            custom.CheckedChanged += delegate { o.custom = custom.Checked; };
            xResize.CheckedChanged += delegate { o.xResize = xResize.Checked; };
            yResize.CheckedChanged += delegate { o.yResize = yResize.Checked; };
            zResize.CheckedChanged += delegate { o.zResize = zResize.Checked; };
            factor.TextChanged += delegate { o.resizeFactor = factor.Text; };
            xMeasure.TextChanged += delegate { o.xMeasure = xMeasure.Text; };
            yMeasure.TextChanged += delegate { o.yMeasure = yMeasure.Text; };
            zMeasure.TextChanged += delegate { o.zMeasure = zMeasure.Text; };
            ResizePanelControl("apply_button").Click += new EventHandler(tool_applyResizeFactorToObject);
            ResizePanelControl("applyToMeters_ultraButton").Click += new EventHandler(tool_applyResizeFactorToMetersToObject);
        }

        // A control of the copied resize panel by the rest of its name.
        private Control ResizePanelControl(string name)
        {
            return toolOptions_panel.Controls.Find("option_resizeBackground_" + name, true)[0];
        }
    }
}
