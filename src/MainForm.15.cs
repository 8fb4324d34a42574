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
    public partial class MainForm : System.Windows.Forms.Form
    {
        public void CreateNewGroundPicture()
        {
            throw new NotImplementedException("issue 14");
        }
    }
}
