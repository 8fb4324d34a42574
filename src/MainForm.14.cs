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
        public void UpdateGroupPanel(Form form)
        {
            throw new NotImplementedException("issue 12");
        }

        private void updateGroup_button_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 12");
        }

        private void groups_listView_DoubleClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 12");
        }
    }
}
