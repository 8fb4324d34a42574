using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using VSDSupport;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts a new empty site library in place, freeing the one before (its site windows must
        /// be closed already).
        /// </summary>
        private unsafe void InitializeLibrary()
        {
            if (library != null)
                MiveBex_Framework.Collections.Pointer<SiteLibrary>.DestructorOperatorDelete((SiteLibrary*)library);
            library = MiveBex_Framework.Collections.Pointer<SiteLibrary>.AllocateAndConstruct();
            editedSite = null;
        }

        /// <summary>
        /// The window title names the project, and its file once it has one.
        /// </summary>
        private unsafe void RefreshTitle()
        {
            string title = General.PGString_To_NETString(&((SiteLibrary*)library)->name);
            if (libraryFilename.Length > 0)
                title = (title.Length > 0) ? title + " (" + Path.GetFileName(libraryFilename) + ")" : Path.GetFileName(libraryFilename);
            Text = (title.Length > 0) ? "QuaviVel - " + title : "QuaviVel";
        }

        /// <summary>
        /// EditProjectForm, then the .pos file to save to; Cancel in either leaves the current
        /// project as it was and returns false.
        /// </summary>
        public bool CreateNewProject()
        {
            EditProjectForm editProjectForm = new EditProjectForm();
            if (editProjectForm.ShowDialog() == DialogResult.OK)
            {
                string filename = AskProjectFilename(new SaveFileDialog());
                if (filename != null)
                {
                    StartNewProject(editProjectForm, filename);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the project by a new empty one holding the form's values, saved to filename.
        /// </summary>
        private void StartNewProject(EditProjectForm editProjectForm, string filename)
        {
            CloseProject();
            ApplyProjectProperties(editProjectForm);
            WriteProject(filename);
        }

        /// <summary>
        /// The .pos file chosen in an open or save dialog, or null on Cancel.
        /// </summary>
        private string AskProjectFilename(FileDialog fileDialog)
        {
            fileDialog.Filter = "QuaviVel projects (*.pos)|*.pos";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                return fileDialog.FileName;
            return null;
        }

        /// <summary>
        /// File > Open Project: the chosen .pos file replaces the current project.
        /// </summary>
        private void AskOpenProject()
        {
            string filename = AskProjectFilename(new OpenFileDialog());
            if (filename != null)
            {
                CloseProject();
                OpenProject(filename);
            }
        }

        /// <summary>
        /// Loads a .pos file into the library: the sequence for a project passed at start, the
        /// Open dialog and the recent projects.
        /// </summary>
        private unsafe void OpenProject(string projectToLoad)
        {
            // A project already opened by another instance is refused rather than loaded a
            // second time.
            if (CheckForOpenedFile(projectToLoad) == false)
            {
                MiveBex_Framework.Collections.String* projectName = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(projectToLoad);

                ((SiteLibrary*)library)->Load(projectName);

                // The native project name is freed right after Load, so Load must not keep the
                // pointer.
                if (projectName != null)
                {
                    projectName->Destroy();

                    MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(projectName);
                }

                // Check correctness of the version
                if(CheckForCorrectVersion() == false)
                {
                    Close(); 
                    return;
                }
                        
                String filename = projectToLoad;

                libraryFilename = filename;

                AddNewOpenedFile(filename);

                RefreshTitle();

                RefreshLibraryTree();

                UpdateRecentProjectsList(projectToLoad);
                
                // The list is saved and then reloaded so the menu reflects the stored list
                // including this project.
                SaveRecentProjectsList();
                                   
                LoadRecentProjectsList();

                LoadGrids();

                // Loading grids can mark the project as changed, so the flag is reset after
                // them.
                projectModified = false;

                RearrangePathsIfRequired();
            }
            else
            {
                VSDSupport.Messages.ShowMessageBox("", "Error! File opened by another instance of QuaviVel!");
            }
        }

        /// <summary>
        /// Save (saveAs false) writes libraryFilename, asking for a name only when there is none;
        /// Save As always asks.
        /// </summary>
        private void SaveProject(bool saveAs)
        {
            string filename = libraryFilename;
            if (saveAs || filename.Length == 0)
                filename = AskProjectFilename(new SaveFileDialog());
            if (filename != null)
                WriteProject(filename);
        }

        /// <summary>
        /// Writes the site windows' layouts into their sites, then the library to filename, which
        /// becomes the project's file.
        /// </summary>
        private unsafe void WriteProject(string filename)
        {
            UpdateAllLayouts();
            MiveBex_Framework.Collections.String* filenameString = (MiveBex_Framework.Collections.String*)General.NETString_To_PGString(filename);
            ((SiteLibrary*)library)->Save(filenameString);
            filenameString->Destroy();
            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(filenameString);

            if (string.Compare(filename, libraryFilename) != 0)
            {
                if (libraryFilename.Length > 0) RemoveOpenedFile(libraryFilename);
                libraryFilename = filename;
                AddNewOpenedFile(filename);
                UpdateRecentProjectsList(filename);
                SaveRecentProjectsList();
                LoadRecentProjectsList();
            }
            RefreshTitle();
            projectModified = false;
        }

        /// <summary>
        /// The exit prompt when the project is modified, the site windows close, and an empty
        /// project stands.
        /// </summary>
        private void CloseProject()
        {
            MainForm_Closing(this, new CancelEventArgs());
            InitializeLibrary();
            libraryFilename = "";
            ClearLibraryPanelPropertyGrid();
            RefreshTitle();
            RefreshLibraryTree();
            LoadGrids();
            projectModified = false;
        }

        /// <summary>
        /// EditProjectForm filled with the project's values; Apply stores them.
        /// </summary>
        private unsafe void ShowProjectProperties()
        {
            SiteLibrary* lib = (SiteLibrary*)library;
            EditProjectForm editProjectForm = new EditProjectForm();
            editProjectForm.createApply_ultraButton.Text = messages.getMessage("Txt3DPApplyButton");
            editProjectForm.projectName_text.Text = General.PGString_To_NETString(&lib->name);
            editProjectForm.author_text.Text = General.PGString_To_NETString(&lib->author);
            editProjectForm.description_text.Text = General.PGString_To_NETString(&lib->description);
            editProjectForm.password_text.Text = General.PGString_To_NETString(&lib->password);
            if (editProjectForm.ShowDialog() == DialogResult.OK)
                ApplyProjectProperties(editProjectForm);
        }

        /// <summary>
        /// Stores the form's name, author, description and password in the library.
        /// </summary>
        private unsafe void ApplyProjectProperties(EditProjectForm editProjectForm)
        {
            SiteLibrary* lib = (SiteLibrary*)library;
            AssignText(&lib->name, editProjectForm.projectName_text.Text);
            AssignText(&lib->author, editProjectForm.author_text.Text);
            AssignText(&lib->description, editProjectForm.description_text.Text);
            AssignText(&lib->password, editProjectForm.password_text.Text);
            RefreshTitle();
            RefreshLibraryTree();
            projectModified = true;
        }

        private static unsafe void AssignText(MiveBex_Framework.Collections.String* target, string text)
        {
            MiveBex_Framework.Collections.String* source = (MiveBex_Framework.Collections.String*)General.NETString_To_PGString(text);
            target->Assign(source);
            source->Destroy();
            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(source);
        }

        /// <summary>
        /// File > Export Project: every site into a chosen folder.
        /// </summary>
        private void ExportProject()
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string folder = folderBrowserDialog.SelectedPath;
                // ExportSite expects the folder to end with a separator, as in ExportSites
                if (folder.EndsWith(@"\") == false)
                    folder = folder + @"\";
                ExportProjectTo(folder);
            }
            folderBrowserDialog.Dispose();
        }

        private unsafe void ExportProjectTo(string folder)
        {
            SiteLibrary* lib = (SiteLibrary*)library;
            for (int i = 0; i < lib->numSites; i++)
                ExportSite(General.PGString_To_NETString(&lib->GetSite(i)->name), folder, true);
        }

        /// <summary>
        /// The files the project's sites name: stage model, sky and terrain pictures.
        /// </summary>
        private unsafe ArrayList GetReferenceList()
        {
            ArrayList referenceList = new ArrayList();
            SiteLibrary* lib = (SiteLibrary*)library;
            for (int i = 0; i < lib->numSites; i++)
            {
                foreach (IntPtr path in SitePaths(lib->GetSite(i)))
                {
                    string str = General.PGString_To_NETString((MiveBex_Framework.Collections.String*)path);
                    if (str.Length > 0)
                        referenceList.Add(str);
                }
            }
            return referenceList;
        }

        // The paths a site names: its stage, sky and terrain files and each object node's source
        // file (imported models, a group of pictures' pictures).
        private unsafe ArrayList SitePaths(Site* site)
        {
            ArrayList paths = new ArrayList { (IntPtr)(&site->stageFilename), (IntPtr)(&site->skyFilename), (IntPtr)(&site->terrainFilename) };
            AddNodePaths(site->GetRootNode(), paths);
            return paths;
        }

        private unsafe void AddNodePaths(ObjectHierarchyNode* node, ArrayList paths)
        {
            for (; node != null; node = node->nextSibling)
            {
                paths.Add((IntPtr)(&node->sourceFilename));
                AddNodePaths(node->firstChild, paths);
            }
        }

        /// <summary>
        /// Points each missing referenced file at the same file name in the project file's folder.
        /// </summary>
        private unsafe void RearrangePaths(string filename)
        {
            string folder = Path.GetDirectoryName(filename);
            SiteLibrary* lib = (SiteLibrary*)library;
            for (int i = 0; i < lib->numSites; i++)
            {
                foreach (IntPtr path in SitePaths(lib->GetSite(i)))
                    RearrangePath((MiveBex_Framework.Collections.String*)path, folder);
            }
        }

        private unsafe void RearrangePath(MiveBex_Framework.Collections.String* path, string folder)
        {
            string str = General.PGString_To_NETString(path);
            if (str.Length > 0 && !File.Exists(str))
            {
                // The stored paths may be Windows ones, so both separators end the folder part
                AssignText(path, Path.Combine(folder, str.Substring(str.LastIndexOfAny(new char[] { '\\', '/' }) + 1)));
                projectModified = true;
            }
        }
    }
}
