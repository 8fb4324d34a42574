using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    /// <summary>
    /// The keyframing timelines' tool codes, as their MouseDown handlers read them.
    /// </summary>
    public enum ToolIndex
    {
        TL_NONE,
        TL_INSERT,
        TL_PASTE
    }

    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The beam command ImportBeamCommandString reads: "beam(" tick "*" copies, then one
        /// transition group per cue value in the reader's order (ids 0..7), closed by ")". The
        /// tick is the timeline's frames per second, the unit of the groups' time deltas. Null
        /// for an empty timeline, which has no first cue to write.
        /// </summary>
        private string BuildBeamCommandString()
        {
            if (beams_timeline.GetCueCount() == 0)
                return null;
            string command = "beam(" + Convert.ToString(beams_timeline.FramesPerSecond) + "*" + Convert.ToString(Module1.ToInt32OrZero(beamRepeatCount_ultraTextEditor.Text));
            command = WriteFloatTransition(command, "t", 0);
            command = WriteFloatTransition(command, "p", 1);
            command = WriteFloatTransition(command, "s", 2);
            command = WriteHexadecimalTransition(command, "c", 3);
            command = WriteFloatTransition(command, "d", 4);
            command = WriteFloatTransition(command, "e", 5);
            command = WriteFloatTransition(command, "l", 6);
            command = WriteIntegerTransition(command, "b", 7);
            return command + ")";
        }

        /// <summary>
        /// The object command ImportObjectCommandString reads: name, repeat count, cue count, then
        /// per cue its time in milliseconds and the three modifier blocks (flag 1 followed by the
        /// block's values, or flag 0 alone), all closed by '*' and the last one by ')'.
        /// </summary>
        private string BuildObjectCommandString(string objectName)
        {
            NumberFormatInfo localizedFormat = new NumberFormatInfo();
            localizedFormat.CurrencyDecimalSeparator = ".";
            ArrayList fields = new ArrayList();
            fields.Add(objectName);
            fields.Add(Convert.ToString(Module1.ToInt32OrZero(objectsRepeatCount_ultraTextEditor.Text)));
            fields.Add(Convert.ToString(objects_timeline.GetCueCount()));
            for (int i = 0; i < objects_timeline.GetCueCount(); i++)
            {
                TimelineCue timelineCue = objects_timeline.GetCue(i);
                ObjectCue cue = timelineCue.Tag as ObjectCue;
                // The reader turns milliseconds into frames as ms * 30 / 1000, dropping the
                // fraction; rounding up here gives back the same frame.
                fields.Add(Convert.ToString((timelineCue.Time * 1000 + 29) / 30));
                fields.Add(cue.translationModifier ? "1" : "0");
                if (cue.translationModifier)
                {
                    fields.Add(Convert.ToString(cue.xMovement, localizedFormat));
                    fields.Add(Convert.ToString(cue.yMovement, localizedFormat));
                    fields.Add(Convert.ToString(cue.zMovement, localizedFormat));
                }
                fields.Add(cue.internalRotationModifier ? "1" : "0");
                if (cue.internalRotationModifier)
                {
                    fields.Add(Convert.ToString(cue.intPan, localizedFormat));
                    fields.Add(Convert.ToString(cue.intTilt, localizedFormat));
                    fields.Add(Convert.ToString(cue.intSide, localizedFormat));
                }
                fields.Add(cue.externalRotationModifier ? "1" : "0");
                if (cue.externalRotationModifier)
                {
                    fields.Add(Convert.ToString(cue.extAngle, localizedFormat));
                    fields.Add(Convert.ToString(cue.extAxisX, localizedFormat));
                    fields.Add(Convert.ToString(cue.extAxisY, localizedFormat));
                    fields.Add(Convert.ToString(cue.extAxisZ, localizedFormat));
                    fields.Add(Convert.ToString(cue.extCenterX, localizedFormat));
                    fields.Add(Convert.ToString(cue.extCenterY, localizedFormat));
                    fields.Add(Convert.ToString(cue.extCenterZ, localizedFormat));
                }
            }
            return "object(" + string.Join("*", (string[])fields.ToArray(typeof(string))) + ")";
        }

        /// <summary>
        /// Hexadecimal digits of value, zero-padded to width (FromHexToInt32 reads them back).
        /// </summary>
        private string FromIntToHexString(int value, int width)
        {
            return value.ToString("X" + Convert.ToString(width));
        }
    }
}
