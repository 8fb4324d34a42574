/*
 * Exercises site management on the main window: creating sites, editing them through the library
 * property grid, exporting a site to a .ste file and importing it into a fresh main window, and
 * picking sites out of another saved project. Each test starts its own MainForm through
 * MainWindowTests.StartMainForm, and the helpers add sites through AddNewSite with values placed
 * in an EditSiteForm's text boxes. Site state is read back through raw Site pointers from
 * GetSitePointer, which is why the class is unsafe. The keys of the library tree's nodes under
 * ROOT show which sites exist and in what order, and temporary files and folders get GUID names
 * under the system temp path so runs do not collide.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Infragistics.Win.UltraWinTree;
using Localization.SDLocalization;
using MiveBex_Fireworks.Positions;
using VSDComponents;
using VSDSupport;
using Xunit;
using PGString = MiveBex_Framework.Collections.String;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The Sites menu's jobs and the library pane, through the methods below their dialogs.
    /// </summary>
    public unsafe class SiteTests
    {
        // What EditSiteForm returns for a new site.
        private static EditSiteForm SiteValues(string name, string stageSize, string squareSize)
        {
            // The form is only constructed, never shown; the three filled text boxes are what
            // AddNewSite is handed to read.
            EditSiteForm form = new EditSiteForm();
            form.siteName_text.Text = name;
            form.stageSize_text.Text = stageSize;
            form.squareSize_text.Text = squareSize;
            return form;
        }

        /// <summary>
        /// Adds one site per name, each with a 50 m stage and 5 m squares, the values later read
        /// back as 50f and 5f.
        /// </summary>
        private static MainForm StartWithSites(params string[] names)
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            foreach (string name in names)
                MainWindowTests.Call(mainForm, "AddNewSite", SiteValues(name, "50", "5"));
            return mainForm;
        }

        private static string[] TreeSites(MainForm mainForm)
        {
            // Nodes[0] is required to be the ROOT node, so site keys are never collected from some
            // other top-level node.
            UltraTreeNode root = MainWindowTests.Field<UltraTree>(mainForm, "library_tree").Nodes[0];
            Assert.Equal("ROOT", root.Key);
            // Collects the key of each child of ROOT in tree order; after adding Stage A and Stage
            // B this gives {"Stage A", "Stage B"}.
            return Enumerable.Range(0, root.Nodes.Count).Select(i => root.Nodes[i].Key).ToArray();
        }

        private static PGString* Text(string text)
        {
            // Converts a .NET string to the framework's native string and returns it as a PGString
            // pointer, the form the Site, group and SiteLibrary methods take.
            return (PGString*)General.NETString_To_PGString(text);
        }

        [Fact]
        public void NewSiteGetsAFreeNameNonZeroSizesATreeNodeAndAWindow()
        {
            MainForm mainForm = StartWithSites("Stage A");
            // A second site reusing the name Stage A, with an empty stage size and a zero square
            // size: the name is expected to become Stage A_1 and both sizes to end up positive,
            // while the first site keeps its 50.
            MainWindowTests.Call(mainForm, "AddNewSite", SiteValues("Stage A", "", "0"));

            Assert.Equal(new[] { "Stage A", "Stage A_1" }, TreeSites(mainForm));
            Assert.Equal(50f, ((Site*)mainForm.GetSitePointer("Stage A"))->stageSize);
            Site* second = (Site*)mainForm.GetSitePointer("Stage A_1");
            Assert.True(second->stageSize > 0 && second->squareSize > 0);
            // One MDI child per site, so each new site opened its own window.
            Assert.Equal(2, mainForm.MdiChildren.Length);
            Assert.True(mainForm.projectModified);
        }

        [Fact]
        public void LibraryGridEditsReachTheEnteredSiteAndKeepNamesUnique()
        {
            MainForm mainForm = StartWithSites("Stage A", "Stage B");
            MsgTexts messages = MainWindowTests.Field<MsgTexts>(mainForm, "messages");
            VSDPropertyGrid grid = MainWindowTests.Field<VSDPropertyGrid>(mainForm, "libraryPanel_propertyGrid");
            // Marks Stage B's window as the one being edited, so the grid edits below have to land
            // on Stage B and not on Stage A.
            mainForm.UpdateEditedSite(mainForm.MdiChildren.First(f => f.Text == "Stage B"));

            // Grid items are found by caption, and the captions are taken from the form's own
            // MsgTexts so the lookup matches the localized text the grid shows.
            VSDPropertyGridItemFloat squareSize = (VSDPropertyGridItemFloat)grid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_SquareSize"));
            squareSize.Value = 2;
            // The value-changed handler is called directly after each Value change; it is the step
            // that carries the grid value over to the site.
            MainWindowTests.Call(mainForm, "libraryPanel_propertyGrid_OnValueChanged", new VSDPropertyValueChangedEventArgs(squareSize));
            VSDPropertyGridItemString name = (VSDPropertyGridItemString)grid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_SiteName"));
            name.Value = "Stage A";
            // Renaming Stage B to the taken name Stage A: the handler is expected to make it Stage
            // A_1 and write that name back into the grid item.
            MainWindowTests.Call(mainForm, "libraryPanel_propertyGrid_OnValueChanged", new VSDPropertyValueChangedEventArgs(name));

            // The renamed site carries the square size 2, while the original Stage A keeps its 5.
            Assert.Equal(2f, ((Site*)mainForm.GetSitePointer("Stage A_1"))->squareSize);
            Assert.Equal(5f, ((Site*)mainForm.GetSitePointer("Stage A"))->squareSize);
            Assert.Equal("Stage A_1", name.Value);
        }

        [Fact]
        public void ExportedSiteArrivesWholeInAnotherProject()
        {
            MainForm source = StartWithSites("Stage A");
            Site* site = (Site*)source.GetSitePointer("Stage A");
            site->stagePan = 30;
            site->AddPosition(Text("P1"));
            site->GetPosition(0)->coordinates_x = 3;
            site->AddGroup(Text("G"));
            site->GetGroup(0)->positionNames.Add(Text("P1"));
            // A fresh folder ending in a separator, because the file path below is built by plain
            // concatenation with the file name.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            // The last argument is the overwrite flag; this first export writes Stage A.ste with
            // stagePan 30.
            MainWindowTests.Call(source, "ExportSite", "Stage A", folder, true);
            // Without overwrite the file written first stays.
            site->stagePan = 45;
            MainWindowTests.Call(source, "ExportSite", "Stage A", folder, false);

            MainForm target = MainWindowTests.StartMainForm();
            SiteDescriptor siteFile = new SiteDescriptor();
            // Unlike the project picks in the next test, this descriptor points at the .ste file
            // itself, sets externalSite and leaves siteName unset.
            siteFile.siteFilename = folder + "Stage A.ste";
            siteFile.externalSite = true;
            MainWindowTests.Call(target, "AddImportedSites", new ArrayList { siteFile });

            Site* imported = (Site*)target.GetSitePointer("Stage A");
            // Sizes, pan, a position's coordinate and a group's member list are all compared;
            // stagePan 30 rather than 45 shows the second export left the file alone.
            Assert.Equal(50f, imported->stageSize);
            Assert.Equal(5f, imported->squareSize);
            Assert.Equal(30, imported->stagePan);
            Assert.Equal(3f, imported->GetPosition(Text("P1"))->coordinates_x);
            Assert.Equal(1, imported->GetGroup(Text("G"))->positionNames.Count);
        }

        [Fact]
        public void TwoSitesPickedFromAnotherProjectBothArriveRenamedWhenTaken()
        {
            // A SiteLibrary built outside any main window and saved as a .pos file serves as the
            // other project.
            SiteLibrary* other = MiveBex_Framework.Collections.Pointer<SiteLibrary>.AllocateAndConstruct();
            other->AddSite(Text("Stage A"));
            other->AddSite(Text("Stage B"));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pos");
            other->Save(Text(file));

            SelectSiteForm selectSiteForm = new SelectSiteForm();
            // The picker is expected to list the saved project's sites by name in the order they
            // were added.
            selectSiteForm.LoadProject(file);
            Assert.Equal(new[] { "Stage A", "Stage B" }, selectSiteForm.site_listView.Items.Cast<System.Windows.Forms.ListViewItem>().Select(item => item.Text));

            MainForm target = StartWithSites("Stage A");
            ArrayList picked = new ArrayList();
            foreach (string siteName in new[] { "Stage A", "Stage B" })
            {
                SiteDescriptor siteDescriptor = new SiteDescriptor();
                siteDescriptor.siteFilename = file;
                siteDescriptor.siteName = siteName;
                picked.Add(siteDescriptor);
            }
            // Both picks name the same .pos file and are told apart only by siteName; Stage A
            // clashes with the target's own site.
            MainWindowTests.Call(target, "AddImportedSites", picked);

            // The clash ends with the imported copy named Stage A_1, while Stage B keeps its name.
            Assert.Equal(new[] { "Stage A", "Stage A_1", "Stage B" }, TreeSites(target));
        }
    }
}
