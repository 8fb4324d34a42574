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
    public partial class CreateNewGroupOfPicturesForm : System.Windows.Forms.Form
    {
        private void CreateNewGroupOfPicturesForm_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 14");
        }

        private void viewport_vsdPosViewportControl_MouseDown(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException("issue 14");
        }

        private void viewport_vsdPosViewportControl_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException("issue 14");
        }

        private void polygonDistribution_ultraButton_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 14");
        }

        private void update_ultraButton_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 14");
        }

        private void UpdatePreview()
        {
            throw new NotImplementedException("issue 14");
        }

        private void RedrawAll(VsdPosViewportControl view, int x, int y)
        {
            throw new NotImplementedException("issue 14");
        }
    }
}
