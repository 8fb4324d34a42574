/*
 * Tests drive the site wizard's two picture jobs. Instead of showing the dialogs, they fill the
 * dialogs' fields and call MainForm and form handlers by name. The ground picture test sets the
 * text boxes and the two ends of a clicked line, then checks the positions laid out along that
 * line. The group of pictures test loads its form and places two pictures by viewport clicks,
 * setting the form's private tool and file fields by reflection. It then drags one picture and
 * reads the resulting hierarchy nodes from the form's site. PositionOf finds positions by a .NET
 * name converted to the native string type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MiveBex_Fireworks.Positions;
using VSDSupport;
using VsdPosViewport;
using Xunit;
using PGString = MiveBex_Framework.Collections.String;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The site wizard's picture jobs: a site over a ground picture, and a site of a group of
    /// pictures, below their dialogs.
    /// </summary>
    public unsafe class PictureTests
    {
        /// <summary>
        /// GetPosition takes the native string type, so the name is converted first.
        /// </summary>
        private static Position* PositionOf(Site* site, string name)
        {
            PGString* key = (PGString*)General.NETString_To_PGString(name);
            return site->GetPosition(key);
        }

        [Fact]
        public void GroundPictureSiteLaysPositionsOnTheClickedLineInMeters()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            // Left edge to right edge across the middle of the 432 px preview of a 100 m picture.
            CreateNewGroundPictureForm form = new CreateNewGroundPictureForm();
            // The form is never shown; its controls are filled and the form is handed straight to
            // AddGroundPictureSite.
            form.siteName_ultraTextEditor.Text = "Field";
            form.pictureFilename_ultraTextEditor.Text = "field.bmp";
            // A 100 m picture with 10 positions: the first, P_1, lands at the line's left end at x
            // -500 and the last, P_10, at the right end at x 500.
            form.pictureSize_ultraTextEditor.Text = "100";
            form.numberOfPositions_ultraTextEditor.Text = "10";
            // Preview pixel coordinates of the clicked line; y 148 at both ends makes it
            // horizontal, from x 0 to the preview's 432-pixel width, so z stays 0.
            form.x1 = 0; form.y1 = 148; form.x2 = 432; form.y2 = 148;
            MainWindowTests.Call(mainForm, "AddGroundPictureSite", form);

            Site* site = (Site*)mainForm.GetSitePointer("Field");
            Assert.Equal(10, site->numPositions);
            Assert.Equal("field.bmp", General.PGString_To_NETString(&site->terrainFilename));
            Assert.True(site->stageSize == 100f && site->squareSize > 0f);
            Assert.Equal(-500f, PositionOf(site, "P_1")->coordinates_x, 2);
            Assert.Equal(500f, PositionOf(site, "P_10")->coordinates_x, 2);
            Assert.Equal(0f, PositionOf(site, "P_10")->coordinates_z, 2);
            // The job also opens one site window as an MDI child.
            Assert.Single(mainForm.MdiChildren);

            // One every 30 m over the 100 m line: 0, 30, 60 and 90 m, in a site under a free name.
            form.creationMode_ultraOptionSet.CheckedIndex = 1;
            // Creation mode 1 places a position every 30 m: over 100 m that gives 0, 30, 60 and 90
            // m, four positions. The fourth sits at x 400, which is 900 units from the -500 start.
            form.positionsAtDistance_ultraTextEditor.Text = "30";
            MainWindowTests.Call(mainForm, "AddGroundPictureSite", form);
            // The name Field is already taken, so the second site is Field_1.
            site = (Site*)mainForm.GetSitePointer("Field_1");
            Assert.Equal(4, site->numPositions);
            Assert.Equal(400f, PositionOf(site, "P_4")->coordinates_x, 2);
        }

        [Fact]
        public void PlacedAndMovedPicturesBecomeHierarchyNodesWithTheirEnds()
        {
            MainWindowTests.StartMainForm();
            // A 40 by 30 bitmap in the temp folder gives the picture its 4:3 shape, checked below
            // as yAxis.y close to 0.75 times xAxis.x.
            string file = Path.Combine(Path.GetTempPath(), "picture_40x30.bmp");
            using (Bitmap bitmap = new Bitmap(40, 30))
                bitmap.Save(file);
            CreateNewGroupOfPicturesForm form = new CreateNewGroupOfPicturesForm();
            // The load handler is called by name before the viewport is read from the form.
            MainWindowTests.Call(form, "CreateNewGroupOfPicturesForm_Load", form, EventArgs.Empty);
            VsdPosViewportControl view = MainWindowTests.Field<VsdPosViewportControl>(form, "viewport_vsdPosViewportControl");

            // What Create Picture leaves after its file dialog, then two clicks on the ground.
            FieldInfo tool = typeof(CreateNewGroupOfPicturesForm).GetField("currentTool", BindingFlags.Instance | BindingFlags.NonPublic);
            // Each click is a press, then a release, at the screen point of ground point (x, 0,
            // z).
            Action<double, double> click = (x, z) =>
            {
                int sx, sy;
                view.WorldToScreen(x, 0, z, out sx, out sy);
                MainWindowTests.Call(form, "viewport_vsdPosViewportControl_MouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, sx, sy, 0));
                MainWindowTests.Call(form, "viewport_vsdPosViewportControl_MouseUp", view, new MouseEventArgs(MouseButtons.Left, 1, sx, sy, 0));
            };
            // Both fields are private, as the NonPublic binding flags show, so they are set
            // through reflection.
            typeof(CreateNewGroupOfPicturesForm).GetField("regFilename", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, file);
            // Tool value 10 is set anew before each pair of clicks; each pair gives one picture's
            // two ends, first (-200, 0) to (200, 0), then (-100, 200) to (100, 200).
            tool.SetValue(form, 10);
            click(-200, 0);
            click(200, 0);
            tool.SetValue(form, 10);
            click(-100, 200);
            click(100, 200);

            // The new picture is the selection: drag it 100 units to the right.
            tool.SetValue(form, 5);
            // The drag starts at the second picture's middle at z 200 and ends 100 units to its
            // right.
            int ax, ay, bx, by;
            view.WorldToScreen(0, 0, 200, out ax, out ay);
            view.WorldToScreen(100, 0, 200, out bx, out by);
            MainWindowTests.Call(form, "viewport_vsdPosViewportControl_MouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, ax, ay, 0));
            // No mouse-up follows, so the assertions read the picture as the move leaves it.
            MainWindowTests.Call(form, "viewport_vsdPosViewportControl_MouseMove", view, new MouseEventArgs(MouseButtons.Left, 1, bx, by, 0));

            // GetSite gives the form's own site, where the pictures are Picture_1 and Picture_2 in
            // placement order.
            Site* site = form.GetSite();
            ObjectHierarchyNode* first = site->FindNode((PGString*)General.NETString_To_PGString("Picture_1"));
            ObjectHierarchyNode* second = site->FindNode((PGString*)General.NETString_To_PGString("Picture_2"));
            Assert.Equal(file, General.PGString_To_NETString(&first->sourceFilename));
            // The first picture spans -200 to 200, so its origin is near the left end and its x
            // axis is near 400 long, both within 15 units.
            Assert.InRange(first->origin.x, -215f, -185f);
            Assert.InRange(first->xAxis.x, 385f, 415f);
            // The height follows the bitmap's 30/40 ratio: 400 × 0.75 = 300, within one unit.
            Assert.InRange(first->yAxis.y, first->xAxis.x * 0.75f - 1f, first->xAxis.x * 0.75f + 1f);
            // The second picture's left end was at -100; the 100-unit drag brings its origin near
            // 0, while z stays near 200.
            Assert.InRange(second->origin.x, -15f, 15f);
            Assert.InRange(second->origin.z, 185f, 215f);
        }
    }
}
