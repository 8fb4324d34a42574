/*
 * Builds the resize tool options panel and ties its controls to the fields of a
 * ResizeBackgroundOptions object, so the panel shows those values and writes edits back to them;
 * the two Apply buttons run the handlers the caller passes in.
 */
using System;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The Resize Background and Resize Object tools' options: the resize panel showing the
        /// tool's options and writing edits back; its Apply buttons run apply and applyToMeters.
        /// </summary>
        private void ShowResizePanel(ResizeBackgroundOptions o, EventHandler apply, EventHandler applyToMeters)
        {
            // This comes first, since every line below finds the panel's controls by name.
            toolContainer.CreateResizeBackgroundPanel(toolOptions_panel);
            // Each binding gets the option's current value and a setter that stores the control's
            // new value in the matching field of o.
            BindCheck("option_resizeBackground_manual_radioButton", o.manual, delegate(bool v) { o.manual = v; });
            BindCheck("option_resizeBackground_custom_radioButton", o.custom, delegate(bool v) { o.custom = v; });
            BindCheck("option_resizeBackground_xResize_ultraCheckEditor", o.xResize, delegate(bool v) { o.xResize = v; });
            BindCheck("option_resizeBackground_yResize_ultraCheckEditor", o.yResize, delegate(bool v) { o.yResize = v; });
            BindCheck("option_resizeBackground_zResize_ultraCheckEditor", o.zResize, delegate(bool v) { o.zResize = v; });
            // The factor and the three measures stay as raw text here; nothing below parses them.
            BindText("option_resizeBackground_resizeFactor_textBox", o.resizeFactor, delegate(string v) { o.resizeFactor = v; });
            BindText("option_resizeBackground_xMeasure_ultraTextEditor", o.xMeasure, delegate(string v) { o.xMeasure = v; });
            BindText("option_resizeBackground_yMeasure_ultraTextEditor", o.yMeasure, delegate(string v) { o.yMeasure = v; });
            BindText("option_resizeBackground_zMeasure_ultraTextEditor", o.zMeasure, delegate(string v) { o.zMeasure = v; });
            // The resizing itself happens only in the caller's apply and applyToMeters handlers.
            GetPanelComponent("option_resizeBackground_apply_button").Click += apply;
            GetPanelComponent("option_resizeBackground_applyToMeters_ultraButton").Click += applyToMeters;
        }
    }
}
