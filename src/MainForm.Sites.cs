using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VSDSupport;
using MiveBex_Framework;
using MiveBex_Framework.Collections;
using MiveBex_Fireworks.Positions;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // Starting sizes of a new site (meters); a site needs both non-zero.
        private const float DefaultStageSize = 100f;
        private const float DefaultSquareSize = 10f;

        /// <summary>
        /// The library tree: a ROOT node (captioned with the project name) holding one node per
        /// site, keyed and captioned by the site's name.
        /// </summary>
        public unsafe void RefreshLibraryTree()
        {
            SiteLibrary* lib = (SiteLibrary*)library;
            string projectName = General.PGString_To_NETString(&lib->name);

            library_tree.Nodes.Clear();
            UltraTreeNode root = library_tree.Nodes.Add("ROOT", (projectName.Length > 0) ? projectName : messages.getMessage("Frm3DPMainForm_Library"));
            for (int i = 0; i < lib->numSites; i++)
            {
                string siteName = General.PGString_To_NETString(&lib->GetSite(i)->name);
                root.Nodes.Add(siteName, siteName);
            }
            root.Expand();
        }

        /// <summary>
        /// The name itself when no site has it, else the first free name_1, name_2...
        /// </summary>
        private unsafe string GetFreeSiteName(string name)
        {
            string siteName = name;
            for (int i = 1; GetSitePointer(siteName) != null; i++)
                siteName = name + "_" + Convert.ToString(i);
            return siteName;
        }

        /// <summary>
        /// Sites > New Site: EditSiteForm asks for the new site's values.
        /// </summary>
        public void CreateNewSite()
        {
            EditSiteForm editSiteForm = new EditSiteForm();
            editSiteForm.Text = messages.getMessage("Frm3DPContextMenu_MainForm_NewSite");
            editSiteForm.siteName_label.Text = messages.getMessage("Frm3DPEditSite_SiteName");
            editSiteForm.stageFilename_label.Text = messages.getMessage("Frm3DPEditSite_StageFilename");
            editSiteForm.stageSize_label.Text = messages.getMessage("Frm3DPEditSite_StageSize");
            editSiteForm.squareSize_label.Text = messages.getMessage("Frm3DPEditSite_SquareSize");
            editSiteForm.skyFilename_label.Text = messages.getMessage("Frm3DPEditSite_SkyFilename");
            editSiteForm.terrainFilename_label.Text = messages.getMessage("Frm3DPEditSite_TerrainFilename");
            editSiteForm.uTile_label.Text = messages.getMessage("Frm3DPEditSite_TerrainUTile");
            editSiteForm.vTile_label.Text = messages.getMessage("Frm3DPEditSite_TerrainVTile");
            editSiteForm.createApply_ultraButton.Text = messages.getMessage("Txt3DPOKButton");
            editSiteForm.cancel_ultraButton.Text = messages.getMessage("Txt3DPCancelButton");

            // Same colours as the Edit Site dialog: the tool options background, the editor colours.
            editSiteForm.BackColor = GetOptionColor(COLOR_TYPE.COLOR_TOOL_OPTIONS_BACK_COLOR);
            foreach (Control control in editSiteForm.Controls)
            {
                if (control is UltraTextEditor)
                {
                    (control as UltraTextEditor).Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                    (control as UltraTextEditor).Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                }
            }

            editSiteForm.siteName_text.Text = GetFreeSiteName("Site");
            editSiteForm.stageSize_text.Text = Convert.ToString(DefaultStageSize);
            editSiteForm.squareSize_text.Text = Convert.ToString(DefaultSquareSize);
            editSiteForm.uTile_ultraTextEditor.Text = "1";
            editSiteForm.vTile_ultraTextEditor.Text = "1";
            editSiteForm.isVersion51 = activatedVersion != 0x0100;

            if (editSiteForm.ShowDialog() == DialogResult.OK)
                AddNewSite(editSiteForm);
        }

        /// <summary>
        /// Adds a site with the form's values under a name no other site has, shows it in the
        /// tree and grids and opens its window.
        /// </summary>
        private unsafe void AddNewSite(EditSiteForm editSiteForm)
        {
            SiteLibrary* lib = (SiteLibrary*)library;
            string siteName = editSiteForm.siteName_text.Text.Trim();
            String* name = (String*)General.NETString_To_PGString(GetFreeSiteName((siteName.Length > 0) ? siteName : "Site"));

            lib->AddSite(name);
            Site* site = lib->GetSite(name);
            Pointer<String>.DestructorOperatorDelete(name);

            AssignText(&site->stageFilename, editSiteForm.stageFilename_text.Text);
            AssignText(&site->skyFilename, editSiteForm.skyFilename_ultraTextEditor.Text);
            AssignText(&site->terrainFilename, editSiteForm.terrainFilename_ultraTextEditor.Text);
            // A size that is empty, zero or negative keeps the starting value.
            site->stageSize = Module1.ToSingleOrZero(editSiteForm.stageSize_text.Text);
            if (site->stageSize <= 0)
                site->stageSize = DefaultStageSize;
            site->squareSize = Module1.ToSingleOrZero(editSiteForm.squareSize_text.Text);
            if (site->squareSize <= 0)
                site->squareSize = DefaultSquareSize;
            site->tileUV.Set(Module1.ToInt32OrZero(editSiteForm.uTile_ultraTextEditor.Text), Module1.ToInt32OrZero(editSiteForm.vTile_ultraTextEditor.Text));

            RefreshLibraryTree();
            LoadGrids();
            CreateFormForSite(site);
            projectModified = true;
        }

        /// <summary>
        /// Sites > Import Sites: the sites listed in ImportSiteForm join this project, renamed
        /// when their name is taken. False when the dialog is cancelled.
        /// </summary>
        public bool ImportSites()
        {
            ImportSiteForm importSiteForm = new ImportSiteForm();
            importSiteForm.messages = messages;
            importSiteForm.apply_ultraButton.Text = messages.getMessage("Txt3DPApplyButton");
            importSiteForm.cancel_ultraButton.Text = messages.getMessage("Txt3DPCancelButton");
            importSiteForm.BackColor = GetOptionColor(COLOR_TYPE.COLOR_TOOL_OPTIONS_BACK_COLOR);
            importSiteForm.site_listView.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
            importSiteForm.site_listView.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);

            if (importSiteForm.ShowDialog() != DialogResult.OK)
                return false;

            AddImportedSites(importSiteForm.siteList);
            return true;
        }

        private void AddImportedSites(ArrayList siteList)
        {
            for (int i = 0; i < siteList.Count; i++)
                ImportSite(siteList[i] as SiteDescriptor);

            RefreshLibraryTree();
            LoadGrids();
            projectModified = true;
        }

        /// <summary>
        /// A .ste file gives its site; an old project gives all its sites; a project gives the
        /// site of that name.
        /// </summary>
        private unsafe void ImportSite(SiteDescriptor siteDescriptor)
        {
            String* filename = (String*)General.NETString_To_PGString(siteDescriptor.siteFilename);
            EID result;

            if (siteDescriptor.externalSite)
            {
                Site* site = Pointer<Site>.AllocateAndConstruct();
                result = site->Load(filename);
                if (result == EID.OK)
                    AddImportedSite(site);
                else
                    Pointer<Site>.DestructorOperatorDelete(site);
            }
            else
            {
                SiteLibrary* project = Pointer<SiteLibrary>.AllocateAndConstruct();
                result = project->Load(filename);
                for (int i = 0; i < project->numSites; i++)
                {
                    Site* site = project->GetSite(i);
                    if (siteDescriptor.oldProject || General.PGString_To_NETString(&site->name) == siteDescriptor.siteName)
                    {
                        // The new site takes over all the project's site holds; the emptied one
                        // is freed with the project.
                        Site* importedSite = Pointer<Site>.AllocateAndConstruct();
                        *importedSite = *site;
                        *site = default(Site);
                        AddImportedSite(importedSite);
                    }
                }
                Pointer<SiteLibrary>.DestructorOperatorDelete(project);
            }
            Pointer<String>.DestructorOperatorDelete(filename);

            if (result != EID.OK)
                Messages.ShowMessageBox(messages.getMessage("Frm3DPErrorMessage_Title"), messages.getMessage("Msg3DPMessageBox_SiteNotRead") + " " + siteDescriptor.siteFilename);
        }

        /// <summary>
        /// The library takes the site, renamed when another site has its name.
        /// </summary>
        private unsafe void AddImportedSite(Site* site)
        {
            AssignText(&site->name, GetFreeSiteName(General.PGString_To_NETString(&site->name)));
            ((SiteLibrary*)library)->InsertSite(site);
        }

        /// <summary>
        /// Writes the named site to folder + name + ".ste" (the folder ends with a backslash).
        /// With overwrite false an existing file is left as it is.
        /// </summary>
        private unsafe void ExportSite(string siteName, string folder, bool overwrite)
        {
            string path = folder + siteName + ".ste";
            if (!overwrite && File.Exists(path))
                return;

            String* filename = (String*)General.NETString_To_PGString(path);
            EID result = ((Site*)GetSitePointer(siteName))->Save(filename);
            Pointer<String>.DestructorOperatorDelete(filename);

            if (result != EID.OK)
                Messages.ShowMessageBox(messages.getMessage("Frm3DPErrorMessage_Title"), messages.getMessage("Msg3DPMessageBox_SiteNotWritten") + " " + path);
        }

        /// <summary>
        /// A value edited in the library grid goes to the edited site through the UpdateEdited*
        /// method of its row.
        /// </summary>
        private unsafe void libraryPanel_propertyGrid_OnValueChanged(VSDPropertyValueChangedEventArgs e)
        {
            if (editedSite == null)
                return;

            string caption = e.Item.Caption;
            string value = (e.Item is VSDPropertyGridItemString) ? (e.Item as VSDPropertyGridItemString).Value : Convert.ToString((e.Item as VSDPropertyGridItemFloat).Value);

            if (caption == messages.getMessage("Frm3DPMainForm_SiteName"))
            {
                // A name another site has is made unique, and the row shows the name kept.
                value = GetFreeSiteName(value);
                (e.Item as VSDPropertyGridItemString).Value = value;
                UpdateEditedSiteName(value);
            }
            else if (caption == messages.getMessage("Frm3DPMainForm_StageFilename"))
                UpdateEditedStageFilename(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_StageSize"))
                UpdateEditedStageSize(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_SquareSize"))
                UpdateEditedSquareSize(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_TerrainUTile"))
                UpdateEditedUTile(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_TerrainVTile"))
                UpdateEditedVTile(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_Pan"))
                UpdateEditedStagePan(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_Tilt"))
                UpdateEditedStageTilt(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_SkyFilename"))
                UpdateEditedSkyFilename(value);
            else if (caption == messages.getMessage("Frm3DPMainForm_TerrainFilename"))
                UpdateEditedTerrainFilename(value);
        }

        /// <summary>
        /// The stage file's in-place button: as for the sky and terrain, a pick updates the site
        /// and the row, then the site's window is rebuilt with the new stage.
        /// </summary>
        private unsafe void BrowseModelFilename(VSDPropertyInPlaceButtonDownEventArgs e)
        {
            if (editedSite != null)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "3D model files (*.3ds;*.skp)|*.3ds;*.skp|BMP files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    UpdateEditedStageFilename(openFileDialog.FileName);
                    (e.Item as VSDPropertyGridItemString).Value = openFileDialog.FileName;
                    RecreateSiteForm(editedSite);
                }
            }
        }
    }
}
