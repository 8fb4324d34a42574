/*
 * Tests exercise the position grids pane, the positions panel and the Edit and Tools commands on
 * sites built in each test. Start makes every named site with stage size 500 and square size 50.
 * With those sizes the grids show coordinates at half their stored value, so 1000 reads 500 and a
 * typed 3 is stored as 6. LoadGrids builds the grids from the native sites, and UpdateGrids
 * refreshes them after a site is changed directly. Select picks a site's tab and rows; the
 * commands are then run by Tool or the key handler through MainWindowTests' reflection helpers.
 * Some commands also need HasFile to be called first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MiveBex_Fireworks.Positions;
using VSDSupport;
using Xunit;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The position grids pane, the positions panel and the Edit/Tools position commands, on sites
    /// made in the test in a shown main window (square size 500: the grid shows coordinates halved).
    /// </summary>
    public unsafe class PositionTests
    {
        /// <summary>
        /// Sites are made in the order given; a test naming two sites gets two tabs.
        /// </summary>
        private static MainForm Start(params string[] sites)
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            foreach (string name in sites)
            {
                Site* site = UndoTests.NewSite(mainForm, name);
                site->stageSize = 500;
                site->squareSize = 50;
            }
            return mainForm;
        }

        // The grid's keys and the panel's button act only once the project has a file.
        private static void HasFile(MainForm mainForm)
        {
            // The private file name is only stored here; no file is written or read.
            typeof(MainForm).GetField("libraryFilename", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(mainForm, "p.pos");
        }

        private static Position* At(MainForm mainForm, string site, int index)
        {
            // Finds a position by its index in the native site, which can differ from its grid row
            // once the grid is sorted.
            return ((Site*)mainForm.GetSitePointer(site))->GetPosition(index);
        }

        private static string Name(Position* position)
        {
            return General.PGString_To_NETString(&position->position_name);
        }

        private static UltraTabControl Tabs(MainForm mainForm)
        {
            // The pane holds one tab per site, keyed by site name.
            return MainWindowTests.Field<UltraTabControl>(mainForm, "grid_ultraTabControl");
        }

        // Shows the site's tab and selects the given rows of its grid.
        private static UltraGrid Select(MainForm mainForm, string site, params int[] rows)
        {
            // Tool names no site, so the site is chosen by selecting its tab here.
            Tabs(mainForm).SelectedTab = Tabs(mainForm).Tabs[site];
            // Each tab page holds its site's grid as its first control.
            UltraGrid grid = Tabs(mainForm).SelectedTab.TabPage.Controls[0] as UltraGrid;
            RowsCollection all = grid.Rows;
            // Earlier selections are cleared so only the given rows stay selected; called with no
            // rows, as the create and paste steps are, the grid ends with nothing selected.
            grid.ClearSelection();
            foreach (int row in rows)
                all[row].Selected = true;
            return grid;
        }

        private static void Tool(MainForm mainForm, string key)
        {
            UltraToolbarsManager toolbars = MainWindowTests.Field<UltraToolbarsManager>(mainForm, "ultraToolbarsManager1");
            // Raises the toolbar click handler for the tool with that key, as a toolbar click
            // would.
            MainWindowTests.Call(mainForm, "ultraToolbarsManager1_ToolClick_1", toolbars, new ToolClickEventArgs(toolbars.Tools[key]));
        }

        private static SiteForm OpenSiteForm(MainForm mainForm, string site)
        {
            // Creates the site's window, then finds it by site name to return it as a SiteForm.
            mainForm.CreateFormForSite(mainForm.GetSitePointer(site));
            return (SiteForm)mainForm.SearchSiteForm(site);
        }

        [Fact]
        public void EachSiteGetsATabWithItsPositionsConverted()
        {
            MainForm mainForm = Start("S", "T");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            // Positions are added to the native site before LoadGrids, which builds the grids from
            // it.
            site->AddPosition(UndoTests.Text("A"));
            site->GetPosition(0)->coordinates_x = 1000;
            site->GetPosition(0)->linkedObject.Assign(UndoTests.Text("spot"));

            mainForm.LoadGrids();

            Assert.Equal(2, Tabs(mainForm).Tabs.Count);
            UltraGrid grid = Tabs(mainForm).Tabs["S"].TabPage.Controls[0] as UltraGrid;
            Assert.Equal(1, grid.Rows.Count);
            UltraGridRow row = grid.Rows[0];
            Assert.Equal("A", row.Cells["Position Name"].Text);
            // A stored x of 1000 shows as 500 in the halved grid, and a new position's Y tilt
            // shows 90.
            Assert.Equal("500", row.Cells["X Coord."].Text);
            Assert.Equal("90", row.Cells["Vector Y Tilt"].Text);
            Assert.Equal("spot", row.Cells["Linked Object"].Text);
        }

        [Fact]
        public void TypingInACellMovesThePosition()
        {
            MainForm mainForm = Start("S");
            ((Site*)mainForm.GetSitePointer("S"))->AddPosition(UndoTests.Text("A"));
            mainForm.LoadGrids();
            DataGridView grid = Select(mainForm, "S", 0);

            grid.CurrentCell = grid.Rows[0].Cells["X Coord."];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "3";
            grid.EndEdit();

            // The 3 typed into the halved grid is stored doubled, as 6.
            Assert.Equal(6, At(mainForm, "S", 0)->coordinates_x);
            Assert.True(mainForm.projectModified);
        }

        [Fact]
        public void F9FillsDownAndCtrlVPastesCopiedRows()
        {
            MainForm mainForm = Start("S");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            foreach (string name in new[] { "A", "B", "C" })
                site->AddPosition(UndoTests.Text(name));
            site->GetPosition(0)->coordinates_z = 20;
            mainForm.LoadGrids();
            HasFile(mainForm);

            UltraGrid grid = Select(mainForm, "S", 0, 1);
            // With rows 0 and 1 selected, F9 copies row 0's z of 20 down into B, but B keeps its
            // name.
            MainWindowTests.Call(mainForm, "siteGrid_KeyDown", grid, new KeyEventArgs(Keys.F9));
            Assert.Equal(20, site->GetPosition(1)->coordinates_z);
            Assert.Equal("B", Name(site->GetPosition(1)));

            // Row 0 is changed to 40 and the grids refreshed, so the paste below must carry the
            // new value.
            site->GetPosition(0)->coordinates_z = 40;
            mainForm.UpdateGrids(site);
            grid = Select(mainForm, "S", 0);
            // Ctrl+C on row 0, then Ctrl+V on row 2: C takes row 0's z of 40 but keeps its own
            // name.
            MainWindowTests.Call(mainForm, "siteGrid_KeyDown", grid, new KeyEventArgs(Keys.C | Keys.Control));
            grid = Select(mainForm, "S", 2);
            MainWindowTests.Call(mainForm, "siteGrid_KeyDown", grid, new KeyEventArgs(Keys.V | Keys.Control));
            Assert.Equal(40, site->GetPosition(2)->coordinates_z);
            Assert.Equal("C", Name(site->GetPosition(2)));
        }

        [Fact]
        public void CreatePositionNamesThemP1P2AndTakesPanAndTilt()
        {
            MainForm mainForm = Start("S");
            mainForm.LoadGrids();
            HasFile(mainForm);
            // The tab is selected with no rows, so the create button adds to site S.
            Select(mainForm, "S");

            // The first position takes the panel's defaults: it is named P_1 and points straight
            // up, with direction y 1. Setting the Y tilt box to 0 then makes P_2 point along x.
            MainWindowTests.Call(mainForm, "createPosition_ultraButton_Click", null, EventArgs.Empty);
            MainWindowTests.Field<Control>(mainForm, "vectorYTilt_ultraTextEditor").Text = "0";
            MainWindowTests.Call(mainForm, "createPosition_ultraButton_Click", null, EventArgs.Empty);

            Assert.Equal("P_1", Name(At(mainForm, "S", 0)));
            Assert.Equal("P_2", Name(At(mainForm, "S", 1)));
            Assert.Equal(1, At(mainForm, "S", 0)->direction_vector_y);
            Assert.Equal(1, At(mainForm, "S", 1)->direction_vector_x, 4);
            // Each new position also shows as a grid row.
            Assert.Equal(2, (Tabs(mainForm).Tabs["S"].TabPage.Controls[0] as UltraGrid).Rows.Count);
            Assert.True(mainForm.projectModified);
        }

        [Fact]
        public void CutRowsPastedIntoAnotherSiteMoveThere()
        {
            MainForm mainForm = Start("S", "T");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            foreach (string name in new[] { "A", "B", "C" })
                site->AddPosition(UndoTests.Text(name));
            // B gets y 7 so it can be recognised after it moves to T.
            site->GetPosition(1)->coordinates_y = 7;
            ((Site*)mainForm.GetSitePointer("T"))->AddPosition(UndoTests.Text("C"));
            mainForm.LoadGrids();

            Select(mainForm, "S", 1, 2);
            // Cut takes B and C out of S, leaving only A.
            Tool(mainForm, "cut");
            Select(mainForm, "T");
            // Pasted rows come after T's own C. The pasted C clashes with it and becomes C_1,
            // while B keeps its name and its y of 7.
            Tool(mainForm, "paste");

            Assert.Equal(1, site->numPositions);
            Assert.Equal(new[] { "C", "B", "C_1" }, new[] { Name(At(mainForm, "T", 0)), Name(At(mainForm, "T", 1)), Name(At(mainForm, "T", 2)) });
            Assert.Equal(7, At(mainForm, "T", 1)->coordinates_y);
            Assert.Equal(3, (Tabs(mainForm).Tabs["T"].TabPage.Controls[0] as UltraGrid).Rows.Count);
        }

        [Fact]
        public void ExportedSheetImportedBackRestoresDeletedPositions()
        {
            MainForm mainForm = Start("S");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            site->AddPosition(UndoTests.Text("A"));
            site->AddPosition(UndoTests.Text("B"));
            site->GetPosition(1)->coordinates_x = 300;
            mainForm.LoadGrids();
            // GetTempFileName creates an empty temp file; the export writes to that name with .xls
            // added.
            string file = Path.GetTempFileName() + ".xls";

            // The exported sheet holds A at x 0 and B at x 300.
            new UltraGridExcelExporter().Export(Select(mainForm, "S"), file);
            // After the export, B is removed and A moved to 50, so the import has to restore both.
            site->RemovePosition(UndoTests.Text("B"));
            site->GetPosition(0)->coordinates_x = 50;
            mainForm.UpdateGrids(site);
            // Importing into S puts A back at x 0, with direction z 0, and adds B back at x 300.
            MainWindowTests.Call(mainForm, "ImportFromExcel", "S", file);

            Assert.Equal(2, site->numPositions);
            Assert.Equal(0, site->GetPosition(0)->coordinates_x);
            Assert.Equal(0, site->GetPosition(0)->direction_vector_z);
            Assert.Equal("B", Name(site->GetPosition(1)));
            Assert.Equal(300, site->GetPosition(1)->coordinates_x);
        }

        [Fact]
        public void SelectHideLockAndSortActOnTheSiteWindow()
        {
            MainForm mainForm = Start("S");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            // Added in the order B, A, C so that sorting changes the order.
            foreach (string name in new[] { "B", "A", "C" })
                site->AddPosition(UndoTests.Text(name));
            mainForm.LoadGrids();
            // The site window holds the per-index selected, hidden and locked flags that these
            // commands set.
            SiteForm siteForm = OpenSiteForm(mainForm, "S");

            Select(mainForm, "S", 0, 2);
            // Rows 0 and 2 are selected and the method is called with false, then true. Afterwards
            // positions 0 and 2 are selected, 2 is hidden, 1 is neither, and the panel's list
            // holds two items.
            mainForm.Select_Show_Positions(false);
            mainForm.Select_Show_Positions(true);
            Assert.True(siteForm.positionSelected[0] && siteForm.positionSelected[2] && !siteForm.positionSelected[1]);
            Assert.True(siteForm.positionHidden[2] && !siteForm.positionHidden[1]);
            Assert.Equal(2, MainWindowTests.Field<ListView>(mainForm, "selectedPositions_listView").Items.Count);

            // Locking acts on the same two positions only.
            Tool(mainForm, "lockUnlockPositions");
            Assert.True(siteForm.positionLocked[0] && siteForm.positionLocked[2] && !siteForm.positionLocked[1]);

            // Z to A puts C first in the native site and A in the grid's last row.
            Tool(mainForm, "sortZA");
            Assert.Equal("C", Name(site->GetPosition(0)));
            Assert.Equal("A", (Tabs(mainForm).Tabs["S"].TabPage.Controls[0] as UltraGrid).Rows[2].Cells["Position Name"].Text);
        }

        // The per-index flags belong to the position at the index: a cut moves the later ones
        // down, a new one takes the next index.
        [Fact]
        public void CutAndNewPositionsLeaveNoFlagsOnOthers()
        {
            MainForm mainForm = Start("S");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            site->AddPosition(UndoTests.Text("A"));
            site->AddPosition(UndoTests.Text("B"));
            mainForm.LoadGrids();
            HasFile(mainForm);
            SiteForm siteForm = OpenSiteForm(mainForm, "S");
            // Position 0 (A) is locked and position 1 (B) is hidden.
            siteForm.positionLocked[0] = siteForm.positionHidden[1] = true;

            Select(mainForm, "S", 0);
            // Cutting A clears the lock at index 0, and index 1, past the end now, no longer shows
            // B's hidden flag.
            Tool(mainForm, "cut");
            Assert.False(siteForm.positionLocked[0] || siteForm.positionHidden[1]);

            // Only B, at index 0, is selected before create and paste; the two positions they add,
            // at indexes 1 and 2, start unselected.
            siteForm.SelectAllPositions();
            MainWindowTests.Call(mainForm, "createPosition_ultraButton_Click", null, EventArgs.Empty);
            Tool(mainForm, "paste");
            Assert.Equal(3, site->numPositions);
            Assert.True(siteForm.positionSelected[0] && !siteForm.positionSelected[1] && !siteForm.positionSelected[2]);
        }

        [Fact]
        public void ObjectsListHoldsTheSitesObjectsAndPositions()
        {
            MainForm mainForm = Start("S");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            // Truss goes under root and lamp under truss; the list's first two items are truss,
            // then lamp.
            site->GetTree()->AddNode(UndoTests.Text("root"), UndoTests.Text("truss"));
            site->GetTree()->AddNode(UndoTests.Text("truss"), UndoTests.Text("lamp"));
            site->AddPosition(UndoTests.Text("A"));

            // Fills the object combo from the site's tree and the starting-position combo from its
            // positions.
            mainForm.UpdateObjectsList(OpenSiteForm(mainForm, "S"));

            ComboBox objects = MainWindowTests.Field<ComboBox>(mainForm, "objectToModify_comboBox");
            Assert.Equal(new object[] { "truss", "lamp" }, new[] { objects.Items[0], objects.Items[1] });
            Assert.Equal("A", MainWindowTests.Field<ComboBox>(mainForm, "startingPosition_comboBox").Items[0]);
        }
    }
}
