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
        private unsafe void InitializeLibrary()
        {
            library = MiveBex_Framework.Collections.Pointer<SiteLibrary>.AllocateAndConstruct();
        }

        private void RefreshTitle()
        {
            Text = (libraryFilename.Length > 0) ? "QuaviVel - " + System.IO.Path.GetFileName(libraryFilename) : "QuaviVel";
        }

        public bool CreateNewProject()
        {
            throw new NotImplementedException("issue 8");
        }

        private ArrayList GetReferenceList()
        {
            throw new NotImplementedException("issue 8");
        }

        private void RearrangePaths(string filename)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
