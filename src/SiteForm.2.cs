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
    public partial class SiteForm : System.Windows.Forms.Form
    {
        private void SiteForm_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 19");
        }

        public void RedrawAllNoShow(VsdPosViewportControl view)
        {
            throw new NotImplementedException("issue 19");
        }

        public BoundingBox GetSelectedObjectBoundingBox(string nodeName)
        {
            throw new NotImplementedException("issue 19");
        }
    }
}
