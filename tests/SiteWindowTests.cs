/*
 * Drives a main window's site window (SiteForm) through its public and named handlers: opening,
 * drawing into the viewports, the camera and selection tools, the object bounding box, and a
 * view's visibility across a save and reopen. OpenSite builds a one-site project holding
 * positions, and the tests then call mouse, key and menu handlers directly with constructed event
 * arguments rather than real input. World points become screen points through the viewport's
 * WorldToScreen, and drawing is checked by rendering a view into a bitmap and reading pixel
 * colours. OpenSite and ClickTool are also used by ToolTests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using MiveBex_Fireworks.Positions;
using VsdPosViewport;
using VSDSupport;
using Xunit;
using PGString = MiveBex_Framework.Collections.String;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The site window: opening, drawing, camera and selection tools, object box and layout.
    /// </summary>
    public unsafe class SiteWindowTests
    {
        // A shown main window with a new site "Stage" (50 m, 5 m squares) holding positions
        // P0, P1, … at the given (x, z) pairs on the ground, and the site's window.
        internal static SiteForm OpenSite(out MainForm mainForm, params float[] xz)
        {
            mainForm = MainWindowTests.StartMainForm();
            EditSiteForm values = new EditSiteForm();
            values.siteName_text.Text = "Stage";
            values.stageSize_text.Text = "50";
            values.squareSize_text.Text = "5";
            MainWindowTests.Call(mainForm, "AddNewSite", values);
            // The positions go straight into the native site after AddNewSite has already opened
            // its window, which is why the views are redrawn at the end.
            Site* site = (Site*)mainForm.GetSitePointer("Stage");
            // Values are read in pairs and the loop runs xz.Length / 2 times, so an odd trailing
            // value is ignored; with (200, 300) this makes P0 at x 200, z 300, with y left as
            // AddPosition set it.
            for (int i = 0; i < xz.Length / 2; i++)
            {
                PGString* name = (PGString*)General.NETString_To_PGString("P" + i);
                site->AddPosition(name);
                Position* position = site->GetPosition(name);
                position->coordinates_x = xz[2 * i];
                position->coordinates_z = xz[2 * i + 1];
            }
            // The site's window is the only MDI child, since AddNewSite opened one window for the
            // single new site.
            SiteForm siteForm = (SiteForm)mainForm.MdiChildren[0];
            // Redrawing makes the positions added above appear in every viewport before any pixel
            // is read.
            siteForm.RedrawAllViewports();
            return siteForm;
        }

        internal static void ClickTool(MainForm mainForm, string key)
        {
            // Picks a tool by its key by calling the main window's tool-click handler with the
            // toolbars manager as sender and that tool in the event arguments.
            UltraToolbarsManager manager = MainWindowTests.Field<UltraToolbarsManager>(mainForm, "ultraToolbarsManager1");
            MainWindowTests.Call(mainForm, "ultraToolbarsManager1_ToolClick_1", manager, new ToolClickEventArgs(manager.Tools[key]));
        }

        private static void Drag(SiteForm siteForm, VsdPosViewportControl view, int x1, int y1, int x2, int y2)
        {
            // A left-button press, one move and a release; a click is the same sequence starting
            // and ending on one point.
            siteForm.view_MouseDown(view, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            siteForm.view_MouseMove(view, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            siteForm.view_MouseUp(view, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        private static Point Screen(VsdPosViewportControl view, double x, double y, double z)
        {
            int sx, sy;
            // Fails the test if WorldToScreen reports that the world point cannot be projected
            // into the view.
            Assert.True(view.WorldToScreen(x, y, z, out sx, out sy));
            return new Point(sx, sy);
        }

        // The RGB the view shows at a pixel.
        private static int Pixel(VsdPosViewportControl view, Point p)
        {
            using (Bitmap bitmap = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bitmap, new Rectangle(0, 0, view.Width, view.Height));
                // Masking with 0xFFFFFF drops the alpha byte, so the result compares directly with
                // colours kept as plain RGB ints.
                return bitmap.GetPixel(p.X, p.Y).ToArgb() & 0xFFFFFF;
            }
        }

        [Fact]
        public void SiteOpensOnceInAWindowTitledAndTaggedWithItsName()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSite(out mainForm);

            // Asking for a window on a site that already has one must leave the window count at
            // one.
            mainForm.CreateFormForSite(mainForm.GetSitePointer("Stage"));

            Assert.Single(mainForm.MdiChildren);
            Assert.Equal("Stage", siteForm.Text);
            Assert.Equal("Stage", siteForm.Tag);
            // The window is expected to be open with refreshActive set;
            // ArrowHeadRunsBackFromTheTip clears it to keep the drawn buffer on screen.
            Assert.True(siteForm.refreshActive);
        }

        [Fact]
        public void ViewsDrawTheGridAndPositionsAndNoGridWhenTheOptionsHideIt()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSite(out mainForm, 200f, 300f);
            // Expected colours are read from the options by index, so the checks follow whatever
            // colours the options hold rather than fixed values.
            int[] colors = mainForm.options.colors;
            // The stage's edge x = -500 and the mark of P0, in the top view.
            Point gridPoint = Screen(siteForm.topView, -500, 0, -250);
            Point mark = Screen(siteForm.topView, 200, 0, 300);

            Assert.Equal(colors[10], Pixel(siteForm.topView, gridPoint));
            Assert.Equal(colors[8], Pixel(siteForm.topView, mark));

            mainForm.options.showGrid = false;
            // The option only shows once the view is redrawn, so RedrawAll comes between changing
            // showGrid and reading the pixel again.
            siteForm.RedrawAll(siteForm.topView);
            Assert.Equal(colors[6], Pixel(siteForm.topView, gridPoint));
        }

        [Fact]
        public void ArrowHeadRunsBackFromTheTip()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSite(out mainForm);
            VsdPosViewportControl view = siteForm.topView;
            // The arrow runs down the middle column from y 20 to 20 pixels above the bottom, so
            // the pixels up to 7 below the tip still lie inside the bitmap.
            int x = view.Width / 2, tip = view.Height - 20;

            // A vertical arrow down the view, in a colour the views use for nothing else
            siteForm.DrawArrow2DCustom(view, x, 20, 0f, x, tip, 0f, 0xFF00FF);
            // The arrow is drawn without being shown; ShowBuffer is called before anything is
            // rendered to the bitmap.
            view.ShowBuffer();
            // The view's paint then shows the buffer as it is, without a redraw.
            siteForm.refreshActive = false;

            using (Bitmap bitmap = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bitmap, new Rectangle(0, 0, view.Width, view.Height));
                // Counts magenta pixels in a 6 by 6 block, 2 to 7 pixels right of the centre
                // column, on each side of the tip: a head running back from the tip gives at least
                // one above and none below.
                int behind = 0, beyond = 0;
                // Beside the 3-pixel shaft: the head's pixels above the tip and below it.
                for (int dx = 2; dx < 8; dx++)
                    for (int dy = 2; dy < 8; dy++)
                    {
                        behind += (bitmap.GetPixel(x + dx, tip - dy).ToArgb() & 0xFFFFFF) == 0xFF00FF ? 1 : 0;
                        beyond += (bitmap.GetPixel(x + dx, tip + dy).ToArgb() & 0xFFFFFF) == 0xFF00FF ? 1 : 0;
                    }
                Assert.True(behind > 0);
                Assert.Equal(0, beyond);
            }
        }

        [Fact]
        public void CameraToolDragChangesTheViewAndResetCameraPutsItBack()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSite(out mainForm, 0f, 0f);
            VsdPosViewportControl view = siteForm.perspectiveView;
            // The origin's screen point before any tool is used is the reference the reset has to
            // restore.
            Point before = Screen(view, 0, 0, 0);

            ClickTool(mainForm, "moveCamera2");
            // Under moveCamera2 a drag 30 pixels right and 10 up shifts the origin's image by
            // exactly that amount, one screen pixel per mouse pixel.
            Drag(siteForm, view, 100, 100, 130, 90);
            Assert.Equal(new Point(before.X + 30, before.Y - 10), Screen(view, 0, 0, 0));

            ClickTool(mainForm, "zoomCamera");
            // A 50-pixel upward drag under zoomCamera is expected to raise the camera's z above
            // -1000, the value the reset restores.
            Drag(siteForm, view, 100, 100, 100, 50);
            Assert.True(view.viewport.GetZPosition() > -1000.0);

            view.Focus();
            // Focus is set on the perspective view before the reset handler runs, and both checks
            // below read that view.
            siteForm.resetCamera_menuItem_Click(siteForm.resetCamera_menuItem, EventArgs.Empty);
            Assert.Equal(before, Screen(view, 0, 0, 0));
            Assert.Equal(-1000.0, view.viewport.GetZPosition());
        }

        [Fact]
        public void SelectionRectangleSelectsThePositionsInsideAndCtrlAdds()
        {
            MainForm mainForm;
            // Three positions on the x axis at -100, 100 and 400; the rectangle spans P0 and P1
            // with a 10-pixel margin and stops well short of P2.
            SiteForm siteForm = OpenSite(out mainForm, -100f, 0f, 100f, 0f, 400f, 0f);
            VsdPosViewportControl view = siteForm.topView;
            Point p0 = Screen(view, -100, 0, 0), p1 = Screen(view, 100, 0, 0), p2 = Screen(view, 400, 0, 0);
            ClickTool(mainForm, "selection");

            Drag(siteForm, view, p0.X - 10, p0.Y - 10, p1.X + 10, p1.Y + 10);
            Assert.Equal(new[] { true, true, false }, new[] { siteForm.positionSelected[0], siteForm.positionSelected[1], siteForm.positionSelected[2] });

            // A key-up whose key data carries the Control modifier switches selection to adding,
            // so the zero-length drag on P2 adds it while P0 stays selected.
            siteForm.childSiteForm_KeyUp(view, new KeyEventArgs(Keys.ControlKey | Keys.Control));
            Drag(siteForm, view, p2.X, p2.Y, p2.X, p2.Y);
            Assert.True(siteForm.positionSelected[0] && siteForm.positionSelected[2]);

            // A key-up without the Control modifier switches adding off, so the next click on P2
            // replaces the selection with P2 alone.
            siteForm.childSiteForm_KeyUp(view, new KeyEventArgs(Keys.ControlKey));
            Drag(siteForm, view, p2.X, p2.Y, p2.X, p2.Y);
            Assert.False(siteForm.positionSelected[0]);
            Assert.True(siteForm.positionSelected[2]);
        }

        [Fact]
        public void BoundingBoxSpansTheNodesObjectsAndRootSpansThemAll()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSite(out mainForm);
            Site* site = (Site*)mainForm.GetSitePointer("Stage");
            PGString* root = (PGString*)General.NETString_To_PGString("root");
            PGString* group = (PGString*)General.NETString_To_PGString("Rig");
            PGString* model = (PGString*)General.NETString_To_PGString("Tower");
            // Builds root with Rig under it and Tower under Rig, then Lamp directly under root, in
            // the site's object tree.
            site->GetTree()->AddNode(root, group);
            site->GetTree()->AddNode(group, model);
            ObjectHierarchyNode* tower = site->FindNode(model);
            tower->sourceFilename.Assign((PGString*)General.NETString_To_PGString("tower.3ds"));
            // Tower sits at x 10 with a y axis 30 long, the values that set Rig's box below.
            tower->origin.x = 10f;
            tower->yAxis.y = 30f;
            site->FindNode(group)->origin.x = -50f;   // a group without a file is no object
            PGString* lamp = (PGString*)General.NETString_To_PGString("Lamp");
            site->GetTree()->AddNode(root, lamp);
            site->FindNode(lamp)->sourceFilename.Assign((PGString*)General.NETString_To_PGString("lamp.3ds"));
            site->FindNode(lamp)->origin.x = -5f;

            // Rig's box covers only Tower, the one object below it: px[0] and px[7] come out as 10
            // and 11 and py as 0 and 30, so Rig's own origin at -50 plays no part.
            BoundingBox box = siteForm.GetSelectedObjectBoundingBox("Rig");
            Assert.Equal(new[] { 10f, 11f, 0f, 30f }, new[] { box.px[0], box.px[7], box.py[0], box.py[7] });
            // The whole-site box reaches from Lamp's x of -5 to Tower's 11, again without Rig's
            // -50.
            BoundingBox all = siteForm.GetBoundingBox();
            Assert.Equal(new[] { -5f, 11f }, new[] { all.px[0], all.px[7] });
        }

        [Fact]
        public void ViewHiddenFromTheContextMenuStaysHiddenAfterSaveAndReopen()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSite(out mainForm);
            string file = Path.Combine(Path.GetTempPath(), "QuaviVelSite" + Guid.NewGuid().ToString("N") + ".pos");
            // The handler receives the showHideTopView2 menu item as sender and is expected to
            // close the top view's dock pane.
            MainWindowTests.Call(siteForm, "showHideTopView_menuItem_Click", siteForm.showHideTopView2_menuItem, EventArgs.Empty);
            MainWindowTests.Call(mainForm, "WriteProject", file);
            // The project is written and closed before a new main window opens it, so the hidden
            // pane can only come back from the file.
            MainWindowTests.Call(mainForm, "CloseProject");

            MainForm reopened = MainWindowTests.StartMainForm();
            MainWindowTests.Call(reopened, "OpenProject", file);
            // The site's window is opened explicitly, and its dock manager's panes are then read
            // by key.
            reopened.CreateFormForSite(reopened.GetSitePointer("Stage"));

            UltraDockManager dock = MainWindowTests.Field<UltraDockManager>(reopened.MdiChildren[0], "ultraDockManager1");
            Assert.True(dock.ControlPanes["topView"].Closed);
            // The left view stays open, so only the view hidden before the save is closed.
            Assert.False(dock.ControlPanes["leftView"].Closed);
        }
    }
}
