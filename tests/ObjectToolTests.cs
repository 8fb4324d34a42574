/*
 * Tests drive a site window's front view through its mouse-down, move and up handlers to check the
 * object selection, move and resize tools and the keyframing modify tools. Every test starts from
 * Open, which builds the main window, a site with stage size 10 and a site window wired to it.
 * Open then runs the window's load handler by name, so the views exist before any drag. Drag
 * replays one press, move and release, so each tool sees a whole gesture. Screen points come from
 * WorldToScreen, so the expected world distances are the pixels between two points times
 * UnitsPerPixel.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MiveBex_Fireworks.Positions;
using VSDComponents;
using Xunit;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The object tools and the keyframing modify tools, driven by the site views' mouse handlers.
    /// </summary>
    public unsafe class ObjectToolTests
    {
        // Site "S" (a site unit is 1 cm) and its (not shown) window with its views set up.
        private static MainForm Open(out SiteForm form)
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            // NewSite returns a pointer to the native site, so the stage size is set in place
            // before any window is opened on it.
            UndoTests.NewSite(mainForm, "S")->stageSize = 10;
            form = new SiteForm();
            form.Text = "S";
            form.MdiParent = mainForm;
            // The tests read selectedObjects and add names to it, so it starts as an empty list.
            form.selectedObjects = new ArrayList();
            // The private load handler is invoked by name through the reflection helper;
            // frontView, used by Drag and WorldToScreen, is read only after this call.
            MainWindowTests.Call(form, "SiteForm_Load", null, EventArgs.Empty);
            return mainForm;
        }

        /// <summary>
        /// Clicks are 1 on press and release and 0 on the move; when start and end are equal, as in
        /// the selection step, the tool gets a press and release at one point.
        /// </summary>
        private static void Drag(SiteForm form, int x1, int y1, int x2, int y2)
        {
            form.view_MouseDown(form.frontView, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            form.view_MouseMove(form.frontView, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            form.view_MouseUp(form.frontView, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        [Fact]
        public void AClickedObjectMovesWithThePointerAndSticksToTheGround()
        {
            MainForm mainForm = Open(out SiteForm form);
            // Imports the model into the site open in form; the test then finds the node under the
            // name chair.
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/chair.3ds");
            ObjectHierarchyNode* chair = ((Site*)mainForm.GetSitePointer("S"))->FindNode(UndoTests.Text("chair"));
            // Raising the chair to 30 lets the test check that the move keeps this height, and
            // that StickObjectsToGround brings it back to 0.
            chair->origin.y = 30;
            int x, y, x100, ignored;
            // The screen point of world (50, 80, 0), where the clicks land; x100 is the point 100
            // units further right, and its y is not needed.
            form.frontView.WorldToScreen(50, 80, 0, out x, out y);
            form.frontView.WorldToScreen(150, 80, 0, out x100, out ignored);

            form.activeTool = TOOL_TYPE.TOOL_OBJECTSELECTION;
            // A drag with no movement selects the object under the pointer, leaving only chair in
            // the selection.
            Drag(form, x, y, x, y);
            Assert.Equal(new object[] { "chair" }, form.selectedObjects.ToArray());

            // 100 units to the right, in the front view's plane
            form.activeTool = TOOL_TYPE.TOOL_MOVEOBJECT;
            Drag(form, x, y, x100, y);
            // the pointer's pixels in world units (the drag rounds to whole pixels)
            Assert.Equal((x100 - x) * form.frontView.UnitsPerPixel(), chair->origin.x, 0);
            // The drag kept one screen row, so y stays at 30; z, the front view's depth, is
            // untouched.
            Assert.Equal(30f, chair->origin.y, 3);
            Assert.Equal(0f, chair->origin.z);
            VSDPropertyGrid grid = MainWindowTests.Field<VSDPropertyGrid>(mainForm, "objectHierarchy_propertyGrid");
            // The property grid shows X divided by 100; for example, an x of 250 reads 2.5.
            Assert.Equal(chair->origin.x / 100, (grid.SearchItemByCaption("X Coord.") as VSDPropertyGridItemFloat).Value, 3);
            Assert.True(mainForm.projectModified);

            // Called directly rather than through a tool; it drops the chair from 30 back to 0.
            form.StickObjectsToGround();
            Assert.Equal(0f, chair->origin.y, 3);
        }

        [Fact]
        public void ResizeObjectByHandScalesTheSelectedObjectInOneUndoStep()
        {
            MainForm mainForm = Open(out SiteForm form);
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/chair.3ds");
            ObjectHierarchyNode* chair = ((Site*)mainForm.GetSitePointer("S"))->FindNode(UndoTests.Text("chair"));
            // The chair's x-axis length before scaling, used both for the expected scaled value
            // and for the undo check.
            float size = chair->xAxis.x;
            form.selectedObjects.Add("chair");
            // Manual resizing with y excluded, so only the x scale follows the pointer.
            mainForm.resizeObjectOptions.manual = true;
            mainForm.resizeObjectOptions.yResize = false;

            // One fast 220-pixel flick to the left, half a percent a pixel compounded: smaller,
            // not mirrored; y kept
            form.activeTool = TOOL_TYPE.TOOL_RESIZEOBJECT;
            // From x 300 to 80 is -220 pixels; compounding 0.5 % per pixel gives 1.005^-220, about
            // 0.33, so the chair shrinks to a third without its axis changing sign.
            Drag(form, 300, 100, 80, 100);
            Assert.Equal(size * (float)Math.Pow(1.005, -220), chair->xAxis.x, 3);
            Assert.Equal(size, chair->yAxis.y, 3);

            // The whole drag comes back with a single Undo; the node is looked up again before it
            // is read.
            mainForm.Undo("S");
            chair = ((Site*)mainForm.GetSitePointer("S"))->FindNode(UndoTests.Text("chair"));
            Assert.Equal(size, chair->xAxis.x, 3);
        }

        [Fact]
        public void ADragSetsOnlyTheModifiersTheSelectedCueHas()
        {
            MainForm mainForm = Open(out SiteForm form);
            // The cue goes onto the objects timeline and into its selected cues; the modify tools
            // then write into it.
            Timeline timeline = mainForm.GetObjectsTimeline();
            ObjectCue cue = new ObjectCue();
            // Only the translation modifier is on, so the translation drag fills xMovement while
            // the external rotation drag leaves extAngle at 0.
            cue.translationModifier = true;
            TimelineCue timelineCue = new TimelineCue(0, cue);
            timeline.AddCue(timelineCue);
            timeline.SelectedCues.Add(timelineCue);
            int x0, y0, x100, ignored;
            // The world origin and the point 100 units to its right, in screen pixels; both drags
            // run between them.
            form.frontView.WorldToScreen(0, 0, 0, out x0, out y0);
            form.frontView.WorldToScreen(100, 0, 0, out x100, out ignored);

            form.activeTool = TOOL_TYPE.TOOL_MODIFYTRANSLATION;
            Drag(form, x0, y0, x100, y0);
            form.activeTool = TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONANGLE;
            Drag(form, x0, y0, x100, y0);

            // xMovement is the pixel span times UnitsPerPixel, compared to whole units; the
            // horizontal drag leaves yMovement at 0.
            Assert.Equal((x100 - x0) * form.frontView.UnitsPerPixel(), cue.xMovement, 0);
            Assert.Equal(0f, cue.yMovement, 3);
            Assert.Equal(0f, cue.extAngle);
            VSDPropertyGrid grid = MainWindowTests.Field<VSDPropertyGrid>(mainForm, "objects_propertyGrid");
            // The objects property grid shows the cue's new X Movement exactly.
            Assert.Equal(cue.xMovement, (grid.SearchItemByCaption("X Movement") as VSDPropertyGridItemFloat).Value);
        }
    }
}
