/*
 * Tests run the File menu's project jobs by calling MainForm's private methods by name with
 * filled-in dialog forms, skipping the dialogs. Each test gets its own main window. Where files
 * are written, NewFolder gives a fresh folder under the temp path. The checks read the native
 * library through MainWindowTests.Library, along with the window title, projectModified and the
 * private libraryFilename and recentProjectsList fields.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Infragistics.Win.UltraWinToolbars;
using MiveBex_Fireworks.Positions;
using VSDSupport;
using Xunit;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The File menu's project jobs, through the methods below their dialogs.
    /// </summary>
    public unsafe class ProjectTests
    {
        private static string NewFolder()
        {
            // A GUID in the name makes the folder new, so no file from another run can be in it.
            string folder = Path.Combine(Path.GetTempPath(), "QuaviVelProject" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static EditProjectForm ProjectForm(string name)
        {
            EditProjectForm form = new EditProjectForm();
            // Only the name and author are filled; a test adds other fields where it needs them.
            form.projectName_text.Text = name;
            form.author_text.Text = "Ann";
            return form;
        }

        [Fact]
        public void NewProjectIsSavedToItsFileAndNamedInTheTitle()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            // A site made before the new project lets the test check that StartNewProject empties
            // the library.
            UndoTests.NewSite(mainForm, "Old");
            string file = Path.Combine(NewFolder(), "a.pos");

            // StartNewProject writes the file at once and makes it the project file; the title
            // then shows the project name and file name, as in "QuaviVel - Show (a.pos)".
            MainWindowTests.Call(mainForm, "StartNewProject", ProjectForm("Show"), file);

            Assert.True(File.Exists(file));
            Assert.Equal(0, MainWindowTests.Library(mainForm)->numSites);
            Assert.Equal(file, MainWindowTests.Field<string>(mainForm, "libraryFilename"));
            Assert.Equal("QuaviVel - Show (a.pos)", mainForm.Text);
            Assert.False(mainForm.projectModified);
        }

        [Fact]
        public void SavedProjectComesBackAfterCloseThroughRecentProjects()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            string file = Path.Combine(NewFolder(), "a.pos");
            MainWindowTests.Call(mainForm, "StartNewProject", ProjectForm("Show"), file);
            Site* site = UndoTests.NewSite(mainForm, "Stage");
            site->AddPosition(UndoTests.Text("P1"));
            // The project is marked modified before the save; after the reopen the flag must be
            // false again.
            mainForm.projectModified = true;

            // SaveProject(false) writes the file that StartNewProject set; CloseProject then
            // empties the library and resets the title.
            MainWindowTests.Call(mainForm, "SaveProject", false);
            MainWindowTests.Call(mainForm, "CloseProject");
            Assert.Equal(0, MainWindowTests.Library(mainForm)->numSites);
            Assert.Equal("QuaviVel", mainForm.Text);

            // Other tests share QuaviVel.cfg, so the project's entry is looked up
            UltraToolbarsManager manager = MainWindowTests.Field<UltraToolbarsManager>(mainForm, "ultraToolbarsManager1");
            // Recent project tools are keyed as recentProject plus the file's index in
            // recentProjectsList; the caption check confirms that this lookup found the file.
            ToolBase tool = manager.Tools["recentProject" + MainWindowTests.Field<ArrayList>(mainForm, "recentProjectsList").IndexOf(file)];
            Assert.Equal(file, tool.SharedProps.Caption);
            // Clicking the entry reopens the file along with its site and position P1.
            MainWindowTests.Call(mainForm, "ultraToolbarsManager1_ToolClick_1", manager, new ToolClickEventArgs(tool));

            Assert.Equal(1, MainWindowTests.Library(mainForm)->numSites);
            Assert.True(MainWindowTests.Library(mainForm)->GetSite(0)->GetPosition(UndoTests.Text("P1")) != null);
            Assert.Equal("QuaviVel - Show (a.pos)", mainForm.Text);
            Assert.False(mainForm.projectModified);
        }

        [Fact]
        public void SaveAsMakesTheNewFileTheProjectFile()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            string folder = NewFolder();
            MainWindowTests.Call(mainForm, "StartNewProject", ProjectForm("Show"), Path.Combine(folder, "a.pos"));
            UndoTests.NewSite(mainForm, "Stage");

            // WriteProject switches libraryFilename to the new path and adds it to the recent
            // list. b.pos is larger than a.pos because it also holds the Stage site added after
            // a.pos was written.
            MainWindowTests.Call(mainForm, "WriteProject", Path.Combine(folder, "b.pos"));

            Assert.Equal(Path.Combine(folder, "b.pos"), MainWindowTests.Field<string>(mainForm, "libraryFilename"));
            Assert.True(new FileInfo(Path.Combine(folder, "b.pos")).Length > new FileInfo(Path.Combine(folder, "a.pos")).Length);
            Assert.Contains(Path.Combine(folder, "b.pos"), MainWindowTests.Field<ArrayList>(mainForm, "recentProjectsList").ToArray());
        }

        [Fact]
        public void ProjectPropertiesAreStoredAndMarkTheProjectModified()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            EditProjectForm form = ProjectForm("Show");
            form.description_text.Text = "Night";

            // The author and description go to the native library; no project file is set, so the
            // title shows only the project name.
            MainWindowTests.Call(mainForm, "ApplyProjectProperties", form);

            Assert.Equal("Ann", General.PGString_To_NETString(&MainWindowTests.Library(mainForm)->author));
            Assert.Equal("Night", General.PGString_To_NETString(&MainWindowTests.Library(mainForm)->description));
            Assert.Equal("QuaviVel - Show", mainForm.Text);
            Assert.True(mainForm.projectModified);
        }

        [Fact]
        public void ExportProjectWritesEverySite()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            UndoTests.NewSite(mainForm, "One");
            UndoTests.NewSite(mainForm, "Two");
            // The folder is passed to ExportProjectTo with a trailing separator.
            string folder = NewFolder() + Path.DirectorySeparatorChar;

            MainWindowTests.Call(mainForm, "ExportProjectTo", folder);

            // Two sites give two files in the folder.
            Assert.Equal(2, Directory.GetFiles(folder).Length);
        }

        [Fact]
        public void MissingReferencesArePointedAtTheProjectFolder()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            string folder = NewFolder();
            string present = Path.Combine(folder, "sky.png");
            // An empty file makes sky.png present in the project folder.
            File.WriteAllText(present, "");
            Site* site = UndoTests.NewSite(mainForm, "Stage");
            // The stage and chair references name paths outside the project folder.
            site->stageFilename.Assign(UndoTests.Text(@"C:\models\stage.3ds"));
            site->skyFilename.Assign(UndoTests.Text(present));
            site->GetTree()->AddNode(UndoTests.Text("root"), UndoTests.Text("chair"));
            ObjectHierarchyNode* chair = site->FindNode(UndoTests.Text("chair"));
            chair->sourceFilename.Assign(UndoTests.Text("/models/chair.3ds"));

            // GetReferenceList gathers the stage, sky and node source files in that order; they
            // are read before RearrangePaths changes them.
            ArrayList references = (ArrayList)MainWindowTests.Call(mainForm, "GetReferenceList");
            // Given a project file in folder, the stage and chair references are pointed at their
            // file names in that folder. The sky.png already there keeps its path, and the change
            // marks the project modified.
            MainWindowTests.Call(mainForm, "RearrangePaths", Path.Combine(folder, "a.pos"));

            Assert.Equal(new object[] { @"C:\models\stage.3ds", present, "/models/chair.3ds" }, references.ToArray());
            Assert.Equal(Path.Combine(folder, "stage.3ds"), General.PGString_To_NETString(&site->stageFilename));
            Assert.Equal(Path.Combine(folder, "chair.3ds"), General.PGString_To_NETString(&chair->sourceFilename));
            Assert.Equal(present, General.PGString_To_NETString(&site->skyFilename));
            Assert.True(mainForm.projectModified);
        }
    }
}
