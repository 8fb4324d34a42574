/*
 * Sets up and redraws the site's four views and turns mouse drags in them into tool actions. A
 * left press records the view in mouseView and its point in dragStartX/Y and oldX/oldY. Moves in
 * that view act on the step since oldX/oldY, then update it and redraw. The release clears
 * mouseView and finishes the tool. While toolStep is 1, RedrawAllNoShow draws the rectangle
 * between the drag start and oldX/oldY. GetSelectedObjectBoundingBox walks the object hierarchy to
 * bound a node's objects.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;
using MiveBex_Framework.Collections;
using VSDSupport;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class SiteForm : System.Windows.Forms.Form
    {
        // The view being dragged in (null when no button is down) and where the drag began.
        private VsdPosViewportControl mouseView;
        /// <summary>
        /// Set together with oldX/oldY on a left press; the release uses them as one corner of the
        /// selection rectangle.
        /// </summary>
        private int dragStartX;
        private int dragStartY;

        /// <summary>
        /// Clears the per-position flags (their buffers come uninitialised), makes the side views
        /// look along their axes and places the cameras as Reset Camera does.
        /// </summary>
        private unsafe void SiteForm_Load(object sender, EventArgs e)
        {
            // The flags are indexed by position number, as SelectPositionsInRectangle reads them,
            // so positions 0 to 4095 start unselected, shown and unlocked.
            for (int i = 0; i < 4096; i++)
            {
                this.positionSelected[i] = false;
                this.positionHidden[i] = false;
                this.positionLocked[i] = false;
            }
            this.leftView.SetOrthographic(0);
            this.topView.SetOrthographic(1);
            this.frontView.SetOrthographic(2);
            // Each side camera sits one unit out along its view's axis (left X, top Y, front Z)
            // with no rotation. The perspective camera is pulled back 1000 units along −Z, the
            // full width of the ground grid.
            this.leftView.viewport.SetPosition(1.0, 0.0, 0.0);
            this.leftView.viewport.SetRotation(0.0, 0.0, 0.0);
            this.frontView.viewport.SetPosition(0.0, 0.0, 1.0);
            this.frontView.viewport.SetRotation(0.0, 0.0, 0.0);
            this.topView.viewport.SetPosition(0.0, 1.0, 0.0);
            this.topView.viewport.SetRotation(0.0, 0.0, 0.0);
            this.perspectiveView.viewport.SetPosition(0.0, 0.0, -1000.0);
            this.perspectiveView.viewport.SetRotation(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Draws the site into the view's buffer: background, the stage's ground grid (unless the
        /// options hide it), the positions, the world axes, the keyframing transitions, and the
        /// selection rectangle while one is dragged.
        /// </summary>
        public unsafe void RedrawAllNoShow(VsdPosViewportControl view)
        {
            MainForm mainForm = this.MdiParent as MainForm;
            Site* site = (Site*)mainForm.GetSitePointer(this.Text);
            Options options = mainForm.options;
            // Nothing is drawn without a site for this window's title or before the view is
            // initialised.
            if (site == null || !view.IsInitialized())
            {
                return;
            }
            // OR-ing with -16777216 sets the top byte, which Color.FromArgb(int) reads as alpha,
            // so the background is opaque: 0x000000 becomes opaque black.
            view.BackColor = Color.FromArgb(options.colors[(int)COLOR_TYPE.COLOR_VIEWPORT_BACKGROUND] | -16777216);
            if (view == this.perspectiveView)
            {
                // The field of view is read from the options on every redraw, so a changed option
                // shows at the next redraw.
                view.SetPerspective(options.fov);
            }
            if (options.showGrid)
            {
                this.DrawGrid(view, site, (uint)options.colors[10]);
            }
            // Later steps draw over earlier ones, so the grid lies beneath everything and the
            // selection rectangle on top.
            this.DrawPositions(view);
            this.DrawObjects(view);
            this.DrawWorldAxes(view, options.colors);
            this.DrawTransitions(view);
            this.DrawToolOverlay(view);
            // Only the view being dragged shows the rectangle, and only while MouseDown's toolStep
            // of 1 lasts. Its moving corner is oldX/oldY, which MouseMove updates before it
            // redraws.
            if (view == this.mouseView && this.toolStep == 1)
            {
                uint color = (uint)options.colors[11];
                view.DrawLine2D(this.dragStartX, this.dragStartY, 0f, this.oldX, this.dragStartY, 0f, color);
                view.DrawLine2D(this.oldX, this.dragStartY, 0f, this.oldX, this.oldY, 0f, color);
                view.DrawLine2D(this.oldX, this.oldY, 0f, this.dragStartX, this.oldY, 0f, color);
                view.DrawLine2D(this.dragStartX, this.oldY, 0f, this.dragStartX, this.dragStartY, 0f, color);
            }
        }

        // The stage's ground: a square of 1000 units on y = 0 (site coordinates are metres times
        // 1000 / stageSize) in squares of squareSize metres, tilted about X, then panned about Y.
        private unsafe void DrawGrid(VsdPosViewportControl view, Site* site, uint color)
        {
            // With no usable square size, or a square at least as big as the stage, one square is
            // drawn: just the outline.
            int squares = 1;
            if (site->squareSize > 0f && site->stageSize > site->squareSize)
            {
                // Capped at 1000 squares. For stageSize 10 and squareSize 3: Ceiling(3.33) gives 4
                // squares.
                squares = (int)Math.Min(Math.Ceiling(site->stageSize / site->squareSize), 1000.0);
            }
            double step = 1000.0 / squares;
            if (squares > 1)
            {
                // The step keeps the real square size rather than 1000 / squares. In the example
                // it is 1000 × 3 / 10 = 300, so lines fall at −500, −200, 100 and 400. The fifth
                // line, at 700, is clamped to the edge below, which leaves a last square 100 units
                // wide.
                step = 1000.0 * site->squareSize / site->stageSize;
            }
            for (int i = 0; i <= squares; i++)
            {
                double t = Math.Min(-500.0 + i * step, 500.0);
                // Each t gives one line along z and one along x, both spanning the whole square.
                this.DrawGroundLine(view, site, t, -500.0, t, 500.0, color);
                this.DrawGroundLine(view, site, -500.0, t, 500.0, t, color);
            }
        }

        private unsafe void DrawGroundLine(VsdPosViewportControl view, Site* site, double x1, double z1, double x2, double z2, uint color)
        {
            int sx1, sy1, sx2, sy2;
            // A line is drawn only if both ends project; if either end fails, the whole line is
            // dropped.
            if (this.GroundToScreen(view, site, x1, z1, out sx1, out sy1) && this.GroundToScreen(view, site, x2, z2, out sx2, out sy2))
            {
                view.DrawLine2D(sx1, sy1, 0f, sx2, sy2, 0f, color);
            }
        }

        /// <summary>
        /// Ground point (x, z) on y = 0 is first tilted about X, giving (x, −z·sin tilt, z·cos
        /// tilt), then panned about Y. With tilt 90 and pan 0, the point (0, 500) maps to (0, −500,
        /// 0).
        /// </summary>
        private unsafe bool GroundToScreen(VsdPosViewportControl view, Site* site, double x, double z, out int sx, out int sy)
        {
            double tilt = site->stageTilt * Math.PI / 180.0;
            double pan = site->stagePan * Math.PI / 180.0;
            double y = -z * Math.Sin(tilt);
            z = z * Math.Cos(tilt);
            return view.WorldToScreen(x * Math.Cos(pan) + z * Math.Sin(pan), y, z * Math.Cos(pan) - x * Math.Sin(pan), out sx, out sy);
        }

        // The world axes as arrows in the view's lower left corner, in the options' world vector
        // colours; an axis seen end-on is left out.
        private void DrawWorldAxes(VsdPosViewportControl view, int[] colors)
        {
            // Twenty pixels in world units, so each arrow stays about 20 pixels long at any zoom.
            double unit = 20.0 * view.UnitsPerPixel();
            int ox, oy;
            if (!view.WorldToScreen(0.0, 0.0, 0.0, out ox, out oy))
            {
                // The arrows are screen offsets from the projected origin, so nothing is drawn if
                // the origin does not project.
                return;
            }
            int cornerX = 30;
            int cornerY = view.ClientSize.Height - 30;
            for (int axis = 0; axis < 3; axis++)
            {
                int ax, ay;
                // An axis whose end projects onto the origin's point is pointing at the viewer.
                if (view.WorldToScreen(axis == 0 ? unit : 0.0, axis == 1 ? unit : 0.0, axis == 2 ? unit : 0.0, out ax, out ay) && (ax != ox || ay != oy))
                {
                    // The Y and Z colours are taken from the two entries after
                    // COLOR_X_WORLD_VECTOR.
                    this.DrawArrow2DCustom(view, cornerX, cornerY, 0f, cornerX + ax - ox, cornerY + ay - oy, 0f, (uint)colors[(int)COLOR_TYPE.COLOR_X_WORLD_VECTOR + axis]);
                }
            }
        }

        /// <summary>
        /// The box round the named hierarchy node's objects ("root": all of them): each object is
        /// the box its node spans from its origin along its three axes. Only nodes with a source
        /// file are objects. Corner i takes the maximum x when bit 0 is set, y bit 1, z bit 2.
        /// Without objects every corner is the origin.
        /// </summary>
        public unsafe BoundingBox GetSelectedObjectBoundingBox(string nodeName)
        {
            Site* site = (Site*)((MainForm)this.MdiParent).GetSitePointer(this.Text);
            String* name = (String*)General.NETString_To_PGString(nodeName);
            // The native copy of the name is needed only for the lookup, so it is destroyed and
            // its memory released straight after FindNode.
            ObjectHierarchyNode* node = site->FindNode(name);
            name->Destroy();
            Pointer<String>.DestructorOperatorDelete(name);
            // These start values let the first corner set both bounds. If no object is added, min
            // stays above max on every axis, and the corner loop turns that into zeros.
            float[] min = { float.MaxValue, float.MaxValue, float.MaxValue };
            float[] max = { float.MinValue, float.MinValue, float.MinValue };
            if (node != null)
            {
                this.AddObjectsToBox(node, min, max, true);
            }
            BoundingBox box = new BoundingBox();
            for (int corner = 0; corner < 8; corner++)
            {
                // For example, corner 5 (bits 0 and 2) is (max x, min y, max z).
                box.px[corner] = (min[0] > max[0]) ? 0f : ((corner & 1) != 0 ? max[0] : min[0]);
                box.py[corner] = (min[1] > max[1]) ? 0f : ((corner & 2) != 0 ? max[1] : min[1]);
                box.pz[corner] = (min[2] > max[2]) ? 0f : ((corner & 4) != 0 ? max[2] : min[2]);
            }
            return box;
        }

        // Grows min/max by the node's own box when it is an object, and by the nodes below it
        // (its siblings are walked only below the first node).
        private unsafe void AddObjectsToBox(ObjectHierarchyNode* node, float[] min, float[] max, bool first)
        {
            // With first true, the step expression ends the loop after one pass, so the named
            // node's siblings add nothing. The recursive calls pass false and so walk each whole
            // child list.
            for (; node != null; node = first ? null : node->nextSibling)
            {
                // A node without a source file adds no box of its own, but its children are still
                // walked below.
                if (General.PGString_To_NETString(&node->sourceFilename).Length > 0)
                {
                    for (int corner = 0; corner < 8; corner++)
                    {
                        // a, b and c are the corner's bits as 0 or 1. The eight corners are the
                        // origin plus each combination of the three axis vectors; corner 3, for
                        // instance, is origin + xAxis + yAxis. Axes need not be aligned, since
                        // only the corners' extremes count.
                        float a = corner & 1, b = (corner >> 1) & 1, c = (corner >> 2) & 1;
                        float[] p = {
                            node->origin.x + a * node->xAxis.x + b * node->yAxis.x + c * node->zAxis.x,
                            node->origin.y + a * node->xAxis.y + b * node->yAxis.y + c * node->zAxis.y,
                            node->origin.z + a * node->xAxis.z + b * node->yAxis.z + c * node->zAxis.z };
                        for (int k = 0; k < 3; k++)
                        {
                            min[k] = Math.Min(min[k], p[k]);
                            max[k] = Math.Max(max[k], p[k]);
                        }
                    }
                }
                this.AddObjectsToBox(node->firstChild, min, max, false);
            }
        }

        /// <summary>
        /// The views' mouse, one case per active tool. A left-button drag remembers its view, its
        /// start (dragStartX/Y) and the last point (oldX/oldY).
        /// </summary>
        public void view_MouseDown(object sender, MouseEventArgs e)
        {
            // Other buttons leave mouseView as it was, so they start no drag.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Start and last point are the same, so the first move's delta is measured from the
            // press.
            this.mouseView = sender as VsdPosViewportControl;
            this.dragStartX = this.oldX = e.X;
            this.dragStartY = this.oldY = e.Y;
            // Tools not listed, such as the camera and object tools, only record the drag here and
            // act in MouseMove.
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_OBJECTSELECTION:
                case TOOL_TYPE.TOOL_RELINKPOSITIONS:
                case TOOL_TYPE.TOOL_NONE:
                case TOOL_TYPE.TOOL_SELECTION:
                    // The selection rectangle is drawn from here on.
                    this.toolStep = 1;
                    break;
                case TOOL_TYPE.TOOL_GETMEASURE:
                case TOOL_TYPE.TOOL_SETSTAGESIZE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONSINGLE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONARRAY:
                case TOOL_TYPE.TOOL_MAKEPOSITIONLINE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONCIRCLE:
                case TOOL_TYPE.TOOL_ROTATEPOSITIONS:
                case TOOL_TYPE.TOOL_MOVEPOSITIONS:
                case TOOL_TYPE.TOOL_SCALEPOSITIONS:
                case TOOL_TYPE.TOOL_MOVEBACKGROUND:
                case TOOL_TYPE.TOOL_RESIZEBACKGROUND:
                    this.PositionToolDown(this.mouseView, e.X, e.Y);
                    break;
            }
        }

        public void view_MouseMove(object sender, MouseEventArgs e)
        {
            VsdPosViewportControl view = sender as VsdPosViewportControl;
            // Ignores moves with no drag in progress and moves in a view other than the one
            // pressed in.
            if (view != this.mouseView)
            {
                return;
            }
            // Sensitivity 15 (the default) moves the scene with the pointer.
            double sensitivity = ((MainForm)this.MdiParent).options.mouseSensitivity / 15.0;
            // Measured from the last handled point, so each event applies only its own step.
            int dx = e.X - this.oldX;
            int dy = e.Y - this.oldY;
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_ROTATECAMERA:
                    // Half a degree per pixel: across turns about Y, up and down about X.
                    view.viewport.SetRotation(view.viewport.GetXRotation() + dy * sensitivity * 0.5, view.viewport.GetYRotation() + dx * sensitivity * 0.5, view.viewport.GetZRotation());
                    break;
                case TOOL_TYPE.TOOL_MOVECAMERA:
                    // At sensitivity 15 a one-pixel move shifts the camera by one pixel's worth of
                    // world units.
                    double units = view.UnitsPerPixel() * sensitivity;
                    view.MoveCamera(-dx * units, dy * units);
                    break;
                case TOOL_TYPE.TOOL_ZOOMCAMERA:
                    // Dragging up comes closer.
                    view.Zoom(Math.Pow(1.005, dy * sensitivity));
                    break;
                case TOOL_TYPE.TOOL_MOVEOBJECT:
                case TOOL_TYPE.TOOL_ROTATEOBJECT:
                case TOOL_TYPE.TOOL_RESIZEOBJECT:
                    this.DragObjects(view, dx, dy);
                    break;
                case TOOL_TYPE.TOOL_MODIFYTRANSLATION:
                case TOOL_TYPE.TOOL_MODIFYINTERNALROTATIONANGLES:
                case TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONCENTER:
                case TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONAXIS:
                case TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONANGLE:
                    this.ModifyObjectCue(view, e.X, e.Y, dx, dy);
                    break;
                case TOOL_TYPE.TOOL_OBJECTSELECTION:
                case TOOL_TYPE.TOOL_RELINKPOSITIONS:
                case TOOL_TYPE.TOOL_NONE:
                case TOOL_TYPE.TOOL_SELECTION:
                    // Nothing moves, but the bookkeeping below still runs, so the redraw shows the
                    // growing rectangle.
                    break;
                case TOOL_TYPE.TOOL_GETMEASURE:
                case TOOL_TYPE.TOOL_SETSTAGESIZE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONSINGLE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONARRAY:
                case TOOL_TYPE.TOOL_MAKEPOSITIONLINE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONCIRCLE:
                case TOOL_TYPE.TOOL_ROTATEPOSITIONS:
                case TOOL_TYPE.TOOL_MOVEPOSITIONS:
                case TOOL_TYPE.TOOL_SCALEPOSITIONS:
                case TOOL_TYPE.TOOL_MOVEBACKGROUND:
                case TOOL_TYPE.TOOL_RESIZEBACKGROUND:
                    this.PositionToolMove(view, e.X, e.Y, dx, dy);
                    break;
                // Other tools skip the update and the redraw entirely.
                default:
                    return;
            }
            // oldX/oldY are updated before the redraw, because the rectangle's moving corner is
            // read from them.
            this.oldX = e.X;
            this.oldY = e.Y;
            this.RedrawAll(view);
        }

        public void view_MouseUp(object sender, MouseEventArgs e)
        {
            VsdPosViewportControl view = sender as VsdPosViewportControl;
            if (view != this.mouseView)
            {
                return;
            }
            // Cleared first, so later moves are ignored and redraws no longer treat this view as
            // dragged.
            this.mouseView = null;
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_OBJECTSELECTION:
                    // Reset before selecting, so later redraws leave the rectangle out.
                    this.toolStep = 0;
                    this.SelectObjectsInRectangle(view, this.dragStartX, this.dragStartY, e.X, e.Y);
                    break;
                case TOOL_TYPE.TOOL_MOVEOBJECT:
                case TOOL_TYPE.TOOL_ROTATEOBJECT:
                case TOOL_TYPE.TOOL_RESIZEOBJECT:
                    // The next drag records undo again.
                    this.toolStep = 0;
                    break;
                case TOOL_TYPE.TOOL_RELINKPOSITIONS:
                case TOOL_TYPE.TOOL_NONE:
                case TOOL_TYPE.TOOL_SELECTION:
                    this.toolStep = 0;
                    // The rectangle runs from the press to the release point; afterwards every
                    // viewport is redrawn and the main window's positions list is refreshed.
                    this.SelectPositionsInRectangle(view, this.dragStartX, this.dragStartY, e.X, e.Y);
                    this.RedrawAllViewports();
                    ((MainForm)this.MdiParent).UpdatePositionsList(this);
                    break;
                case TOOL_TYPE.TOOL_GETMEASURE:
                case TOOL_TYPE.TOOL_SETSTAGESIZE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONSINGLE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONARRAY:
                case TOOL_TYPE.TOOL_MAKEPOSITIONLINE:
                case TOOL_TYPE.TOOL_MAKEPOSITIONCIRCLE:
                case TOOL_TYPE.TOOL_ROTATEPOSITIONS:
                case TOOL_TYPE.TOOL_MOVEPOSITIONS:
                case TOOL_TYPE.TOOL_SCALEPOSITIONS:
                case TOOL_TYPE.TOOL_MOVEBACKGROUND:
                case TOOL_TYPE.TOOL_RESIZEBACKGROUND:
                    this.PositionToolUp(view, e.X, e.Y);
                    break;
            }
        }

        /// <summary>
        /// Selects the shown positions whose marks lie in the rectangle (a click: the first mark
        /// within 3 pixels); without Ctrl the previous selection is dropped first.
        /// </summary>
        public unsafe void SelectPositionsInRectangle(VsdPosViewportControl view, int x1, int y1, int x2, int y2)
        {
            Site* site = (Site*)((MainForm)this.MdiParent).GetSitePointer(this.Text);
            // A drag of at most 2 pixels each way counts as a click.
            bool click = Math.Abs(x2 - x1) <= 2 && Math.Abs(y2 - y1) <= 2;
            if (!this.ctrlPressed)
            {
                this.DeselectAllPositions();
            }
            for (int i = 0; i < site->numPositions; i++)
            {
                Position* position = site->GetPosition(i);
                int sx, sy;
                // Hidden positions and marks that do not project are skipped. The rectangle is
                // widened by 3 pixels on each side and tested against the mark as a zero-size box:
                // a click at (100, 100) takes marks inside (97, 97)–(103, 103).
                if (!this.positionHidden[i] && view.WorldToScreen(position->coordinates_x, position->coordinates_y, position->coordinates_z, out sx, out sy)
                    && this.CheckCollision(Math.Min(x1, x2) - 3, Math.Min(y1, y2) - 3, Math.Max(x1, x2) + 3, Math.Max(y1, y2) + 3, sx, sy, sx, sy))
                {
                    this.positionSelected[i] = true;
                    if (click)
                    {
                        // On a click only the lowest-numbered mark in range is selected.
                        break;
                    }
                }
            }
        }
    }
}
