/*
 * Exercises the position and background tools of a site window, each test starting from
 * SiteWindowTests.OpenSite and choosing a tool with SiteWindowTests.ClickTool. Mouse input goes
 * through SiteForm's mouse handlers, with a click made as a drag that starts and ends on one
 * point, and results are read from the native Position records found by name. Tool options are
 * held on the main window and reached through the controls GetPanelComponent returns for the
 * active tool's panel. Several checks allow a tolerance, because positions come from screen pixels
 * turned back into world units.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MiveBex_Fireworks.Positions;
using VsdPosViewport;
using VSDSupport;
using Xunit;
using PGString = MiveBex_Framework.Collections.String;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The position and background tools: activation with their panels, making positions by
    /// mouse, rotating, moving with the arrows and measuring.
    /// </summary>
    public unsafe class ToolTests
    {
        /// <summary>
        /// The same press, move and release sequence as SiteWindowTests' Drag, taking points
        /// instead of four coordinates.
        /// </summary>
        private static void Drag(SiteForm siteForm, VsdPosViewportControl view, Point from, Point to)
        {
            siteForm.view_MouseDown(view, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            siteForm.view_MouseMove(view, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            siteForm.view_MouseUp(view, new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        private static Point Screen(VsdPosViewportControl view, double x, double y, double z)
        {
            int sx, sy;
            Assert.True(view.WorldToScreen(x, y, z, out sx, out sy));
            return new Point(sx, sy);
        }

        /// <summary>
        /// Looks a position up by name in the site Stage that OpenSite creates, returning the
        /// native Position pointer so its fields can be read and changed in place.
        /// </summary>
        private static Position* Find(MainForm mainForm, string name)
        {
            Site* site = (Site*)mainForm.GetSitePointer("Stage");
            PGString* key = (PGString*)General.NETString_To_PGString(name);
            return site->GetPosition(key);
        }

        [Fact]
        public void AToolFromTheMenuBecomesActiveWithItsPanelBoundToItsOptions()
        {
            MainForm mainForm;
            SiteForm siteForm = SiteWindowTests.OpenSite(out mainForm);
            // The option is set before the tool is picked, so the panel built for the tool has to
            // show 7.
            mainForm.makePositionLineOptions.count = "7";
            // The click uses the key makePositionLine2, while the check below reads the toolbar
            // tool makePositionLine: both keys are expected to lead to the same active tool.
            SiteWindowTests.ClickTool(mainForm, "makePositionLine2");

            Assert.Equal(TOOL_TYPE.TOOL_MAKEPOSITIONLINE, siteForm.activeTool);
            Assert.True(((StateButtonTool)MainWindowTests.Field<UltraToolbarsManager>(mainForm, "ultraToolbarsManager1").Tools["makePositionLine"]).Checked);
            Assert.Equal("Make Position Line", MainWindowTests.Field<Infragistics.Win.Misc.UltraLabel>(mainForm, "toolName_ultraLabel").Text);
            Control count = mainForm.GetPanelComponent("option_makePositionLine_count_textBox");
            Assert.Equal("7", count.Text);
            // Editing the panel's controls writes straight back into makePositionLineOptions;
            // choosing the measured radio button also leaves simpleLines false.
            count.Text = "5";
            ((RadioButton)mainForm.GetPanelComponent("option_makePositionLine_measured_radioButton")).Checked = true;
            Assert.Equal("5", mainForm.makePositionLineOptions.count);
            Assert.True(mainForm.makePositionLineOptions.measured);
            Assert.False(mainForm.makePositionLineOptions.simpleLines);

            // Another tool replaces the panel.
            SiteWindowTests.ClickTool(mainForm, "rotatePositions");
            // Once the panel is replaced, the old panel's controls can no longer be found and
            // GetPanelComponent returns null for them.
            Assert.Null(mainForm.GetPanelComponent("option_makePositionLine_count_textBox"));
            Assert.NotNull(mainForm.GetPanelComponent("option_rotatePositions_xyPlane_radioButton"));
        }

        [Fact]
        public void MakeToolsPlaceALineOfFiveAndACircleOfEightNamedFromTheFormat()
        {
            MainForm mainForm;
            SiteForm siteForm = SiteWindowTests.OpenSite(out mainForm);
            Site* site = (Site*)mainForm.GetSitePointer("Stage");
            mainForm.makePositionLineOptions.count = "5";
            SiteWindowTests.ClickTool(mainForm, "makePositionLine");
            // Two clicks in the top view, from (-200, 0, 0) to (200, 0, 0).
            Point a = Screen(siteForm.topView, -200, 0, 0), b = Screen(siteForm.topView, 200, 0, 0);
            // Each click is a zero-length drag; the line tool needs both before any position is
            // placed.
            Drag(siteForm, siteForm.topView, a, a);
            Drag(siteForm, siteForm.topView, b, b);

            Assert.Equal(5, site->numPositions);
            for (int i = 0; i < 5; i++)
            {
                // Five positions over the 400 units from -200 to 200 are 100 apart, at -200, -100,
                // 0, 100 and 200, named xx00 to xx04 by the default format, and allowed 4 units of
                // pixel rounding.
                Position* p = Find(mainForm, "xx0" + i);
                Assert.True(Math.Abs(p->coordinates_x - (-200 + 100 * i)) < 4);
                Assert.True(Math.Abs(p->coordinates_y) < 0.01 && Math.Abs(p->coordinates_z) < 4);
            }
            Assert.Equal("xx#05", mainForm.makePositionLineOptions.positionFormatString);
            Assert.True(mainForm.projectModified);

            mainForm.makePositionCircleOptions.count = "8";
            // With count 8 and format c#00 the circle positions are expected as c00 to c07, at
            // radius 300 around the drag's start at the origin, within 6 units.
            mainForm.makePositionCircleOptions.positionFormatString = "c#00";
            SiteWindowTests.ClickTool(mainForm, "makePositionCircle");
            Drag(siteForm, siteForm.topView, Screen(siteForm.topView, 0, 0, 0), Screen(siteForm.topView, 300, 0, 0));

            // 13 is the 5 line positions plus the 8 circle positions.
            Assert.Equal(13, site->numPositions);
            for (int i = 0; i < 8; i++)
            {
                Position* p = Find(mainForm, "c0" + i);
                double r = Math.Sqrt(p->coordinates_x * p->coordinates_x + p->coordinates_z * p->coordinates_z);
                Assert.True(Math.Abs(r - 300) < 6);
            }
        }

        [Fact]
        public void RotateTurnsFourSelectedPositionsNinetyDegreesAboutThemselves()
        {
            MainForm mainForm;
            // Four positions at the corners of a 100 by 100 square, P0 (0,0), P1 (100,0), P2
            // (0,100), P3 (100,100), all selected.
            SiteForm siteForm = SiteWindowTests.OpenSite(out mainForm, 0, 0, 100, 0, 0, 100, 100, 100);
            for (int i = 0; i < 4; i++)
                siteForm.positionSelected[i] = true;
            SiteWindowTests.ClickTool(mainForm, "rotatePositions");
            // Half a degree per pixel across: 180 pixels turn them 90° in the XY plane.
            Drag(siteForm, siteForm.frontView, new Point(50, 50), new Point(230, 50));

            for (int i = 0; i < 4; i++)
            {
                Position* p = Find(mainForm, "P" + i);
                // Each position turns about its own point, so x stays 0 or 100 by index parity,
                // while its direction vector ends along -x and its side vector along +y.
                Assert.Equal(i % 2 * 100f, p->coordinates_x);
                Assert.True(Math.Abs(p->direction_vector_x + 1) < 1e-4 && Math.Abs(p->direction_vector_y) < 1e-4);
                Assert.True(Math.Abs(p->side_vector_y - 1) < 1e-4);
            }
            // The change can be undone.
            Assert.True(mainForm.URManager.CanUndo());
        }

        [Fact]
        public void MoveWithTheXArrowMovesOnlyAlongXAndLeavesLockedPositions()
        {
            MainForm mainForm;
            SiteForm siteForm = SiteWindowTests.OpenSite(out mainForm, 0, 0, 50, 0);
            siteForm.positionSelected[0] = true;
            siteForm.positionSelected[1] = true;
            // P1 is selected but locked, so the move has to leave it at x 50.
            siteForm.positionLocked[1] = true;
            SiteWindowTests.ClickTool(mainForm, "movePositions");
            // x 25, midway between P0 and P1, is taken as the centre the move arrows are drawn
            // around.
            Point centre = Screen(siteForm.frontView, 25, 0, 0);
            // On the X arrow, 20 pixels right of the centre, then dragged right and down.
            Drag(siteForm, siteForm.frontView, new Point(centre.X + 20, centre.Y + 1), new Point(centre.X + 60, centre.Y + 30));

            Position* p = Find(mainForm, "P0");
            // The drag also went 30 pixels down, yet on the X arrow only x may change, so y and z
            // stay exactly 0.
            Assert.True(p->coordinates_x > 1);
            Assert.Equal(0f, p->coordinates_y);
            Assert.Equal(0f, p->coordinates_z);
            Assert.Equal(50f, Find(mainForm, "P1")->coordinates_x);
        }

        [Fact]
        public void GetMeasureShowsAStrideInMetresAndSetStageSizeRescalesTheSite()
        {
            MainForm mainForm;
            SiteForm siteForm = SiteWindowTests.OpenSite(out mainForm);
            Site* site = (Site*)mainForm.GetSitePointer("Stage");
            SiteWindowTests.ClickTool(mainForm, "getMeasure");
            // The measuring drag spans 400 world units along x; the panel text is parsed with the
            // invariant culture, so a dot decimal reads the same on any machine, and is expected
            // to be 20 within half a metre.
            Drag(siteForm, siteForm.topView, Screen(siteForm.topView, 0, 0, 0), Screen(siteForm.topView, 400, 0, 0));
            // 400 units of 5 cm.
            Assert.True(Math.Abs(float.Parse(mainForm.GetPanelComponent("option_getMeasure_measure_textBox").Text, System.Globalization.CultureInfo.InvariantCulture) - 20f) < 0.5f);

            SiteWindowTests.ClickTool(mainForm, "setStageSize");
            // The measure to set is typed into the panel before the drag, which then takes the
            // dragged stride as 4 m; the square size is expected to stay at 5.
            mainForm.GetPanelComponent("option_setStageSize_measureToSet_textBox").Text = "4";
            Drag(siteForm, siteForm.topView, Screen(siteForm.topView, 0, 0, 0), Screen(siteForm.topView, 400, 0, 0));
            // The stride now measures 4 m: the stage (1000 units) 10 m.
            Assert.True(Math.Abs(site->stageSize - 10f) < 0.2f);
            Assert.Equal(5f, site->squareSize);
        }

        [Fact]
        public void StickToGroundDropsSelectedUnlockedPositionsAndRelinkLinksThemToTheObjectAround()
        {
            MainForm mainForm;
            // Both positions start at the same ground point (50, 50) and are lifted to y 300, with
            // P1 locked.
            SiteForm siteForm = SiteWindowTests.OpenSite(out mainForm, 50, 50, 50, 50);
            Find(mainForm, "P0")->coordinates_y = 300;
            Find(mainForm, "P1")->coordinates_y = 300;
            siteForm.positionSelected[0] = siteForm.positionSelected[1] = true;
            siteForm.positionLocked[1] = true;
            // The tool acts as soon as it is picked: no mouse input comes between the click and P0
            // dropping to y 0.
            SiteWindowTests.ClickTool(mainForm, "stickToGround");
            Assert.Equal(0f, Find(mainForm, "P0")->coordinates_y);
            Assert.Equal(300f, Find(mainForm, "P1")->coordinates_y);

            // A one metre box (20 units) at the origin; P0 is within 300 cm of it, P1 is not.
            MainWindowTests.Call(mainForm, "ImportObject", siteForm, "/tmp/box.3ds");
            SiteWindowTests.ClickTool(mainForm, "relinkPositions");
            // The relink panel's sensibility is typed in before its relink button is clicked.
            mainForm.GetPanelComponent("option_relinkPositions_sensibility_ultraTextEditor").Text = "300";
            ((Button)mainForm.GetPanelComponent("option_relinkPositions_relink_ultraButton")).PerformClick();
            // P0's link is expected to read box, the imported file's name without its extension.
            Assert.Equal("box", General.PGString_To_NETString(&Find(mainForm, "P0")->linkedObject));
            Assert.Equal("", General.PGString_To_NETString(&Find(mainForm, "P1")->linkedObject));
        }
    }
}
