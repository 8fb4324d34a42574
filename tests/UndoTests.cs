/*
 * Checks that MainForm's undo and redo bring a site's positions, groups and object tree back to
 * the states recorded before each edit. Each test starts a main form, adds a site, records a step
 * with one of the AddXToUR calls and edits the site through pointers. It then calls Undo or Redo
 * by site name and reads the site back through the same Site pointer.
 */
using System;
using System.Reflection;
using MiveBex_Fireworks.Positions;
using VSDSupport;
using Xunit;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel.Tests
{
    /// <summary>
    /// Edit > Undo / Redo through MainForm's recording (AddPositionsToUR / AddObjectsToUR /
    /// AddPositionsAndObjectsToUR) and
    /// Undo / Redo on a site made in the test.
    /// </summary>
    public unsafe class UndoTests
    {
        /// <summary>
        /// Converts a .NET string to the framework's native string pointer, which the site, group
        /// and tree calls take.
        /// </summary>
        internal static String* Text(string s)
        {
            return (String*)General.NETString_To_PGString(s);
        }

        /// <summary>
        /// Adds the site to the main form's library, then looks it up under the same name. Later
        /// recording and undo calls must pass this exact name.
        /// </summary>
        internal static Site* NewSite(MainForm mainForm, string name)
        {
            MainWindowTests.Library(mainForm)->AddSite(Text(name));
            return (Site*)mainForm.GetSitePointer(name);
        }

        [Fact]
        public void MoveAndDeleteAreUndoneAndRedone()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            Site* site = NewSite(mainForm, "S");
            foreach (string name in new[] { "A", "B", "C" })
                site->AddPosition(Text(name));
            site->GetPosition(Text("A"))->coordinates_x = 1;
            site->AddGroup(Text("G"));
            site->GetGroup(Text("G"))->positionNames.Add(Text("B"));

            // The first step records three positions, A at x = 1 and B in group G. The second step
            // records x = 10, and the removal of B that follows is never recorded.
            mainForm.AddPositionsToUR("S");
            site->GetPosition(Text("A"))->coordinates_x = 10;
            mainForm.AddPositionsToUR("S");
            site->RemovePosition(Text("B"));

            // Two undos reach the first recording, so A is back at 1 and the unrecorded removal of
            // B is undone as well.
            mainForm.Undo("S");
            mainForm.Undo("S");
            Assert.Equal(3, site->numPositions);
            Assert.Equal(1, site->GetPosition(Text("A"))->coordinates_x);
            Assert.Equal("B", General.PGString_To_NETString(site->GetGroup(Text("G"))->positionNames.Get(0)));

            // Redo moves one step forward, to A at x = 10, and B stays.
            mainForm.Redo("S");
            Assert.Equal(10, site->GetPosition(Text("A"))->coordinates_x);
            Assert.Equal(3, site->numPositions);

            // Past the first step: a beep, and the site stays as it is.
            mainForm.Undo("S");
            // The undo before this one already reached x = 1, so this one has no earlier step to
            // go to.
            mainForm.Undo("S");
            Assert.Equal(1, site->GetPosition(Text("A"))->coordinates_x);
            Assert.Equal(3, site->numPositions);
        }

        [Fact]
        public void RemovedObjectSubtreeComesBackWithItsFields()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            Site* site = NewSite(mainForm, "S");
            site->GetTree()->AddNode(Text("root"), Text("stage"));
            site->GetTree()->AddNode(Text("stage"), Text("truss"));
            site->FindNode(Text("stage"))->sourceFilename.Assign(Text("stage.3ds"));
            site->FindNode(Text("stage"))->flagBlock.shown = 0;
            site->FindNode(Text("stage"))->origin.x = 5;

            // The undo has to rebuild stage with its file name, hidden flag and origin, and also
            // its child truss.
            mainForm.AddObjectsToUR("S");
            site->RemoveNode(Text("stage"));
            mainForm.Undo("S");

            // The node is looked up again after the undo, and truss must point to it as its
            // parent.
            ObjectHierarchyNode* stage = site->FindNode(Text("stage"));
            Assert.Equal("stage.3ds", General.PGString_To_NETString(&stage->sourceFilename));
            Assert.Equal(0, stage->flagBlock.shown);
            Assert.Equal(5, stage->origin.x);
            Assert.True(site->FindNode(Text("truss"))->parent == stage);
        }

        [Fact]
        public void PositionsAndObjectsStepIsUndoneAndRedoneTogether()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            Site* site = NewSite(mainForm, "S");
            site->AddPosition(Text("A"));
            site->GetTree()->AddNode(Text("root"), Text("stage"));

            // One step covers both positions and objects, so one undo resets A's x and stage's
            // origin to 0, and one redo brings back 10 and 5.
            mainForm.AddPositionsAndObjectsToUR("S");
            site->GetPosition(Text("A"))->coordinates_x = 10;
            site->FindNode(Text("stage"))->origin.x = 5;

            mainForm.Undo("S");
            Assert.Equal(0, site->GetPosition(Text("A"))->coordinates_x);
            Assert.Equal(0, site->FindNode(Text("stage"))->origin.x);
            mainForm.Redo("S");
            Assert.Equal(10, site->GetPosition(Text("A"))->coordinates_x);
            Assert.Equal(5, site->FindNode(Text("stage"))->origin.x);
        }
    }
}
