using System;
using System.Collections;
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
        private string BuildBeamCommandString()
        {
            throw new NotImplementedException("issue 16");
        }

        private string BuildObjectCommandString(string objectName)
        {
            throw new NotImplementedException("issue 16");
        }

        private string FromIntToHexString(int value, int width)
        {
            throw new NotImplementedException("issue 16");
        }
    }
}
