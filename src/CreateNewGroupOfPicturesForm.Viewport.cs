using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using VSDSupport;
using VsdPosViewport;
using MiveBex_Framework.Collections;
using MiveBex_Fireworks.Positions;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class CreateNewGroupOfPicturesForm : System.Windows.Forms.Form
    {
        // Room in the selection and drag buffers.
        private const int MaxPictures = 1024;
        private const uint GridColor = 0x505050, PictureColor = 0xC0C0C0, SelectedColor = 0xFFFF00;

        /// <summary>
        /// Makes the new site (a stage of 100 m in squares of 10 m), the tool buttons in tool
        /// order, the picture list, the buffers and the texts; places the camera looking down on
        /// the stage and starts the view.
        /// </summary>
        private unsafe void CreateNewGroupOfPicturesForm_Load(object sender, EventArgs e)
        {
            VisualConfigFile settings = new VisualConfigFile();
            settings.Load(Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector\\visual.cfg");
            messages = new Localization.SDLocalization.MsgTexts();
            messages.messageFileName = "QuaviVel";
            messages.language(settings.GetValue("language"));
            ok_ultraButton.Text = messages.getMessage("Txt3DPOKButton");
            cancel_ultraButton.Text = messages.getMessage("Txt3DPCancelButton");
            browse_ultraButton.Text = messages.getMessage("Txt3DPBrowseButton");

            site = Pointer<Site>.AllocateAndConstruct();
            site->stageSize = 100f;
            site->squareSize = 10f;
            site->tileUV.Set(1, 1);
            siteName_ultraTextEditor.Text = "Site";
            stageSize_ultraTextEditor.Text = "100";
            squareSize_ultraTextEditor.Text = "10";

            // The index is the tool code; no tool has code 4, so that slot holds a button not shown.
            buttons = new UltraButton[] { selectionTool_ultraButton, zoomTool_ultraButton, moveCamera_ultraButton, rotateCamera_ultraButton, new UltraButton(), movePicture_ultraButton, rotatePicture_ultraButton };
            ActivateTool(0);

            pictureCollection = new ArrayList();
            selectedPictures = (int*)Module1.@new(MaxPictures * sizeof(int));
            selectedPictureCount = 0;
            cache_X1 = (float*)Module1.@new(MaxPictures * sizeof(float));
            cache_Z1 = (float*)Module1.@new(MaxPictures * sizeof(float));
            cache_X2 = (float*)Module1.@new(MaxPictures * sizeof(float));
            cache_Z2 = (float*)Module1.@new(MaxPictures * sizeof(float));
            cache_OX = (float*)Module1.@new(MaxPictures * sizeof(float));
            cache_OZ = (float*)Module1.@new(MaxPictures * sizeof(float));
            // the two clicked ends of a picture being placed
            regX = (float*)Module1.@new(2 * sizeof(float));
            regY = (float*)Module1.@new(2 * sizeof(float));
            regZ = (float*)Module1.@new(2 * sizeof(float));
            regCount = 0;

            // 1300 units back from the stage centre, looking down at 40 degrees
            cameraX = 0f; cameraY = 0f; cameraZ = -1300f;
            cameraRX = 40f; cameraRY = 0f; cameraRZ = 0f;
            viewport_vsdPosViewportControl.viewport.SetPosition(cameraX, cameraY, cameraZ);
            viewport_vsdPosViewportControl.viewport.SetRotation(cameraRX, cameraRY, cameraRZ);
            viewport_vsdPosViewportControl.Initialize();
            RedrawAll(viewport_vsdPosViewportControl, 0, 0);
        }

        /// <summary>
        /// Select (0) picks the picture under the mouse; move and rotate picture (5, 6) keep the
        /// selected pictures' ends and centres for the drag; Create Picture (10) takes the clicked
        /// ground point as one end, and the second click places the picture.
        /// </summary>
        private unsafe void viewport_vsdPosViewportControl_MouseDown(object sender, MouseEventArgs e)
        {
            float x, z;
            oldX = e.X;
            oldY = e.Y;
            mouseActive = true;
            if (currentTool == 0)
            {
                SelectPictureAt(e.X, e.Y);
                FillPropertyGrid();
            }
            else if (currentTool == 5 || currentTool == 6)
            {
                for (int i = 0; i < selectedPictureCount; i++)
                {
                    PictureDescriptor p = pictureCollection[selectedPictures[i]] as PictureDescriptor;
                    cache_X1[i] = p.x1; cache_Z1[i] = p.z1;
                    cache_X2[i] = p.x2; cache_Z2[i] = p.z2;
                    cache_OX[i] = (p.x1 + p.x2) / 2f; cache_OZ[i] = (p.z1 + p.z2) / 2f;
                }
            }
            else if (currentTool == 10 && GroundPoint(e.X, e.Y, out x, out z))
            {
                regX[regCount] = x;
                regY[regCount] = 0f;
                regZ[regCount] = z;
                regCount++;
                if (regCount == 2)
                {
                    AddPicture();
                    regCount = 0;
                    ActivateTool(0);
                }
            }
            RedrawAll(viewport_vsdPosViewportControl, e.X, e.Y);
        }

        /// <summary>
        /// Drags with the active tool: zoom (1) moves the camera along its view (down is back), move
        /// camera (2) drags the scene with the mouse, rotate camera (3) turns it, move and rotate
        /// picture (5, 6) change the selected pictures. While a picture is placed, the line from
        /// its first end follows the mouse.
        /// </summary>
        private unsafe void viewport_vsdPosViewportControl_MouseMove(object sender, MouseEventArgs e)
        {
            VsdViewport camera = viewport_vsdPosViewportControl.viewport;
            int dx = e.X - oldX, dy = e.Y - oldY;
            if (!mouseActive && !(currentTool == 10 && regCount == 1))
            {
                return;
            }
            if (currentTool == 1)
            {
                camera.SetPosition(camera.GetXPosition(), camera.GetYPosition(), Math.Min(-50.0, Math.Max(-20000.0, camera.GetZPosition() * Math.Pow(1.01, dy))));
            }
            else if (currentTool == 2)
            {
                double units = viewport_vsdPosViewportControl.UnitsPerPixel();
                camera.SetPosition(camera.GetXPosition() - dx * units, camera.GetYPosition() + dy * units, camera.GetZPosition());
            }
            else if (currentTool == 3)
            {
                camera.SetRotation(camera.GetXRotation() + dy * 0.5, camera.GetYRotation() + dx * 0.5, camera.GetZRotation());
            }
            else if (currentTool == 5 || currentTool == 6)
            {
                MoveSelectedPictures(e.X, e.Y);
                UpdatePreview();
            }
            // camera tools go on from the last point, picture tools from where the drag began
            if (currentTool != 5 && currentTool != 6)
            {
                oldX = e.X;
                oldY = e.Y;
            }
            RedrawAll(viewport_vsdPosViewportControl, e.X, e.Y);
        }

        /// <summary>
        /// The pictures become the sides of a regular polygon round the stage centre, each keeping
        /// its length and centred on its side; the polygon is as large as the longest picture needs.
        /// </summary>
        private void polygonDistribution_ultraButton_Click(object sender, EventArgs e)
        {
            int n = pictureCollection.Count;
            float longest = 0f;
            foreach (PictureDescriptor p in pictureCollection)
            {
                longest = Math.Max(longest, p.len);
            }
            double apothem = longest / (2.0 * Math.Tan(Math.PI / Math.Max(n, 3)));
            for (int i = 0; i < n; i++)
            {
                PictureDescriptor p = pictureCollection[i] as PictureDescriptor;
                double angle = 2.0 * Math.PI * i / n;
                float cx = (float)(apothem * Math.Cos(angle)), cz = (float)(apothem * Math.Sin(angle));
                float tx = (float)(-Math.Sin(angle) * p.len / 2.0), tz = (float)(Math.Cos(angle) * p.len / 2.0);
                p.x1 = cx - tx; p.z1 = cz - tz;
                p.x2 = cx + tx; p.z2 = cz + tz;
            }
            UpdatePreview();
            RedrawAll(viewport_vsdPosViewportControl, 0, 0);
        }

        /// <summary>
        /// The one selected picture takes the file and the height (meters) from the editors.
        /// </summary>
        private unsafe void update_ultraButton_Click(object sender, EventArgs e)
        {
            if (selectedPictureCount != 1)
            {
                return;
            }
            PictureDescriptor p = pictureCollection[*selectedPictures] as PictureDescriptor;
            p.filename = pictureFilename_ultraTextEditor.Text;
            // pictures keep site units, 1000 over the stage size per meter (FillPropertyGrid's inverse)
            p.height = Module1.ToSingleOrZero(pictureHeight_ultraTextEditor.Text) * 1000f / site->stageSize;
            UpdatePreview();
            RedrawAll(viewport_vsdPosViewportControl, 0, 0);
        }

        /// <summary>
        /// Each picture's node in the site takes the picture: its file, the origin at the first
        /// end, the x axis to the other end, the y axis up its height and the z axis its unit
        /// normal.
        /// </summary>
        private unsafe void UpdatePreview()
        {
            foreach (PictureDescriptor p in pictureCollection)
            {
                ObjectHierarchyNode* node = FindPictureNode(p.nodeName);
                String* file = (String*)General.NETString_To_PGString(p.filename);
                node->sourceFilename.Assign(file);
                Pointer<String>.DestructorOperatorDelete(file);
                p.len = (float)Math.Sqrt((p.x2 - p.x1) * (p.x2 - p.x1) + (p.z2 - p.z1) * (p.z2 - p.z1));
                node->origin.x = p.x1; node->origin.y = 0f; node->origin.z = p.z1;
                node->xAxis.x = p.x2 - p.x1; node->xAxis.y = 0f; node->xAxis.z = p.z2 - p.z1;
                node->yAxis.x = 0f; node->yAxis.y = p.height; node->yAxis.z = 0f;
                node->zAxis.x = (p.len > 0f) ? -(p.z2 - p.z1) / p.len : 0f;
                node->zAxis.y = 0f;
                node->zAxis.z = (p.len > 0f) ? (p.x2 - p.x1) / p.len : 1f;
            }
        }

        /// <summary>
        /// Draws the stage's ground grid (squares of squareSize meters over its 1000 units) and
        /// each picture as its outline with the diagonals, the selected ones highlighted; while a
        /// picture is placed, a line from its first end to (x, y).
        /// </summary>
        private unsafe void RedrawAll(VsdPosViewportControl view, int x, int y)
        {
            int sx, sy;
            // the view may be sized and painted before Load has made the site
            if (site == null || !view.IsInitialized())
            {
                return;
            }
            int squares = 1;
            if (site->squareSize > 0f && site->stageSize > site->squareSize)
            {
                squares = (int)Math.Min(Math.Ceiling(site->stageSize / site->squareSize), 200.0);
            }
            float step = (squares > 1) ? 1000f * site->squareSize / site->stageSize : 1000f;
            for (int i = 0; i <= squares; i++)
            {
                float t = Math.Min(-500f + i * step, 500f);
                DrawWorldLine(view, t, -500f, t, 500f);
                DrawWorldLine(view, -500f, t, 500f, t);
            }
            for (int i = 0; i < pictureCollection.Count; i++)
            {
                Point[] c = PictureCorners(view, pictureCollection[i] as PictureDescriptor);
                uint color = (SelectionIndexOf(i) >= 0) ? SelectedColor : PictureColor;
                for (int k = 0; c != null && k < 4; k++)
                {
                    view.DrawLine2D(c[k].X, c[k].Y, 0f, c[(k + 1) % 4].X, c[(k + 1) % 4].Y, 0f, color);
                    if (k < 2)
                    {
                        view.DrawLine2D(c[k].X, c[k].Y, 0f, c[k + 2].X, c[k + 2].Y, 0f, color);
                    }
                }
            }
            if (currentTool == 10 && regCount == 1 && view.WorldToScreen(regX[0], regY[0], regZ[0], out sx, out sy))
            {
                view.DrawLine2D(sx, sy, 0f, x, y, 0f, SelectedColor);
            }
            view.ShowBuffer();
        }

        // A grid line on the ground (y = 0).
        private void DrawWorldLine(VsdPosViewportControl view, float x1, float z1, float x2, float z2)
        {
            int sx1, sy1, sx2, sy2;
            if (view.WorldToScreen(x1, 0.0, z1, out sx1, out sy1) && view.WorldToScreen(x2, 0.0, z2, out sx2, out sy2))
            {
                view.DrawLine2D(sx1, sy1, 0f, sx2, sy2, 0f, GridColor);
            }
        }

        // The picture's corners on screen (first end, other end, their tops); null when one is
        // behind the camera.
        private Point[] PictureCorners(VsdPosViewportControl view, PictureDescriptor p)
        {
            float[] xs = { p.x1, p.x2, p.x2, p.x1 }, ys = { 0f, 0f, p.height, p.height }, zs = { p.z1, p.z2, p.z2, p.z1 };
            Point[] corners = new Point[4];
            for (int k = 0; k < 4; k++)
            {
                int sx, sy;
                if (!view.WorldToScreen(xs[k], ys[k], zs[k], out sx, out sy))
                {
                    return null;
                }
                corners[k] = new Point(sx, sy);
            }
            return corners;
        }

        /// <summary>
        /// The ground point (y = 0) that shows at pixel (sx, sy): Newton steps on the view's own
        /// projection, starting at the stage centre. False when the ground is not seen there.
        /// </summary>
        private bool GroundPoint(int sx, int sy, out float x, out float z)
        {
            VsdPosViewportControl view = viewport_vsdPosViewportControl;
            double h = 50.0 * view.UnitsPerPixel(), gx = 0.0, gz = 0.0;
            x = z = 0f;
            for (int k = 0; k < 8; k++)
            {
                int px, py, ax, ay, bx, by;
                if (!view.WorldToScreen(gx, 0.0, gz, out px, out py) || !view.WorldToScreen(gx + h, 0.0, gz, out ax, out ay) || !view.WorldToScreen(gx, 0.0, gz + h, out bx, out by))
                {
                    return false;
                }
                // pixels per h along x and along z
                double det = (double)(ax - px) * (by - py) - (double)(bx - px) * (ay - py);
                if (det == 0.0)
                {
                    return false;
                }
                double ex = sx - px, ey = sy - py;
                gx += h * ((by - py) * ex - (bx - px) * ey) / det;
                gz += h * ((ax - px) * ey - (ay - py) * ex) / det;
            }
            x = (float)gx;
            z = (float)gz;
            return true;
        }

        // Adds the picture of regFilename between the two clicked ends, as high as the file's
        // aspect makes it, as a new node (Picture_1, Picture_2...) under the hierarchy's root;
        // it becomes the selection.
        private unsafe void AddPicture()
        {
            PictureDescriptor p = new PictureDescriptor();
            p.filename = regFilename;
            p.x1 = regX[0]; p.z1 = regZ[0];
            p.x2 = regX[1]; p.z2 = regZ[1];
            p.len = (float)Math.Sqrt((p.x2 - p.x1) * (p.x2 - p.x1) + (p.z2 - p.z1) * (p.z2 - p.z1));
            using (Image image = Image.FromFile(regFilename))
            {
                p.height = p.len * image.Height / image.Width;
            }
            int n = 1;
            do
            {
                p.nodeName = "Picture_" + n++;
            }
            while (FindPictureNode(p.nodeName) != null);
            String* id = (String*)General.NETString_To_PGString(p.nodeName);
            site->GetTree()->AddNode(&site->GetRootNode()->id, id);
            Pointer<String>.DestructorOperatorDelete(id);

            pictureCollection.Add(p);
            *selectedPictures = pictureCollection.Count - 1;
            selectedPictureCount = 1;
            UpdatePreview();
            FillPropertyGrid();
        }

        private unsafe ObjectHierarchyNode* FindPictureNode(string nodeName)
        {
            String* id = (String*)General.NETString_To_PGString(nodeName);
            ObjectHierarchyNode* node = site->FindNode(id);
            Pointer<String>.DestructorOperatorDelete(id);
            return node;
        }

        // Where the picture is in the selection, or -1.
        private unsafe int SelectionIndexOf(int picture)
        {
            for (int i = 0; i < selectedPictureCount; i++)
            {
                if (selectedPictures[i] == picture)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The picture under the point (inside its outline or within 4 pixels of it) becomes the
        /// selection, or with Control held is added to it or taken out; empty space clears it.
        /// </summary>
        private unsafe void SelectPictureAt(int x, int y)
        {
            int hit = -1;
            for (int i = pictureCollection.Count - 1; i >= 0 && hit < 0; i--)
            {
                Point[] c = PictureCorners(viewport_vsdPosViewportControl, pictureCollection[i] as PictureDescriptor);
                if (c == null)
                {
                    continue;
                }
                using (GraphicsPath path = new GraphicsPath())
                using (Pen pen = new Pen(Color.Black, 8f))
                {
                    path.AddPolygon(c);
                    if (path.IsVisible(x, y) || path.IsOutlineVisible(x, y, pen))
                    {
                        hit = i;
                    }
                }
            }
            if (!controlPressed)
            {
                selectedPictureCount = 0;
            }
            int at = SelectionIndexOf(hit);
            if (hit < 0)
            {
                return;
            }
            if (at >= 0)
            {
                selectedPictures[at] = selectedPictures[--selectedPictureCount];
            }
            else
            {
                selectedPictures[selectedPictureCount++] = hit;
            }
        }

        /// <summary>
        /// From the drag's start (the cache): move picture (5) shifts the selected pictures by the
        /// ground distance dragged, rotate picture (6) turns each about its centre, half a degree
        /// per pixel dragged sideways.
        /// </summary>
        private unsafe void MoveSelectedPictures(int x, int y)
        {
            float startX = 0f, startZ = 0f, endX = 0f, endZ = 0f;
            if (currentTool == 5 && (!GroundPoint(oldX, oldY, out startX, out startZ) || !GroundPoint(x, y, out endX, out endZ)))
            {
                return;
            }
            double angle = (x - oldX) * 0.5 * Math.PI / 180.0;
            float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
            for (int i = 0; i < selectedPictureCount; i++)
            {
                PictureDescriptor p = pictureCollection[selectedPictures[i]] as PictureDescriptor;
                if (currentTool == 5)
                {
                    p.x1 = cache_X1[i] + endX - startX; p.z1 = cache_Z1[i] + endZ - startZ;
                    p.x2 = cache_X2[i] + endX - startX; p.z2 = cache_Z2[i] + endZ - startZ;
                }
                else
                {
                    p.x1 = cache_OX[i] + (cache_X1[i] - cache_OX[i]) * cos - (cache_Z1[i] - cache_OZ[i]) * sin;
                    p.z1 = cache_OZ[i] + (cache_X1[i] - cache_OX[i]) * sin + (cache_Z1[i] - cache_OZ[i]) * cos;
                    p.x2 = cache_OX[i] + (cache_X2[i] - cache_OX[i]) * cos - (cache_Z2[i] - cache_OZ[i]) * sin;
                    p.z2 = cache_OZ[i] + (cache_X2[i] - cache_OX[i]) * sin + (cache_Z2[i] - cache_OZ[i]) * cos;
                }
            }
        }
    }
}
