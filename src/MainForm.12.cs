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
        public void RefreshLibraryTree()
        {
            throw new NotImplementedException("issue 9");
        }

        private void library_tree_AfterSelect_1(object sender, SelectEventArgs e)
        {
            throw new NotImplementedException("issue 9");
        }

        public void CreateNewSite()
        {
            throw new NotImplementedException("issue 9");
        }

        public bool ImportSites()
        {
            throw new NotImplementedException("issue 9");
        }

        private void ExportSite(string siteName, string folder, bool overwrite)
        {
            throw new NotImplementedException("issue 9");
        }

        private void libraryPanel_propertyGrid_OnValueChanged(VSDPropertyValueChangedEventArgs e)
        {
            throw new NotImplementedException("issue 9");
        }

        private void BrowseModelFilename(VSDPropertyInPlaceButtonDownEventArgs e)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
