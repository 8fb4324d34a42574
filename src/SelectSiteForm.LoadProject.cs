using System;
using System.Windows.Forms;

using VSDSupport;
using MiveBex_Framework.Collections;
using MiveBex_Fireworks.Positions;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class SelectSiteForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lists the sites of a project file by name; a file that cannot be read lists none.
        /// </summary>
        public unsafe void LoadProject(string filename)
        {
            SiteLibrary* project = Pointer<SiteLibrary>.AllocateAndConstruct();
            String* projectFilename = (String*)General.NETString_To_PGString(filename);

            project->Load(projectFilename);
            site_listView.Items.Clear();
            for (int i = 0; i < project->numSites; i++)
                site_listView.Items.Add(General.PGString_To_NETString(&project->GetSite(i)->name));

            Pointer<String>.DestructorOperatorDelete(projectFilename);
            Pointer<SiteLibrary>.DestructorOperatorDelete(project);
        }
    }
}
