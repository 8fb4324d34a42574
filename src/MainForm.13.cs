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
        public void LoadGrids()
        {
            throw new NotImplementedException("issue 10");
        }

        public unsafe void UpdateGrids(void* site)
        {
            throw new NotImplementedException("issue 10");
        }

        public void UpdatePositionsList(Form form)
        {
            throw new NotImplementedException("issue 10");
        }

        public void UpdateObjectsList(Form form)
        {
            throw new NotImplementedException("issue 10");
        }

        public void Select_Show_Positions(bool show)
        {
            throw new NotImplementedException("issue 10");
        }

        private void createPosition_ultraButton_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 10");
        }

        private void FillDown(UltraGrid grid, UltraDataSource dataSource)
        {
            throw new NotImplementedException("issue 10");
        }

        private void importFromExcel_menuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
