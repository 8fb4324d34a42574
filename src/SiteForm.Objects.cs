using System;
using System.Collections;

using VSDComponents;
using VSDSupport;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;
using MiveBex_Framework.Collections;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class SiteForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws every shown object (a node with a model file) as the 12 edges of its box from its
        /// origin along its axes: in the wireframe colour, selected ones in the highlight colour.
        /// </summary>
        public unsafe void DrawObjects(VsdPosViewportControl view)
        {
            MainForm mainForm = this.MdiParent as MainForm;
            Site* site = (Site*)mainForm.GetSitePointer(this.Text);
            this.DrawObjectNodes(view, site->GetRootNode(), (uint)mainForm.options.colors[(int)COLOR_TYPE.COLOR_WIREFRAME], (uint)mainForm.options.colors[9]);
        }

        private unsafe void DrawObjectNodes(VsdPosViewportControl view, ObjectHierarchyNode* node, uint color, uint selectedColor)
        {
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
            {
                int[] sx = new int[8], sy = new int[8];
                if (this.ProjectObject(view, child, sx, sy))
                {
                    uint c = this.selectedObjects.Contains(General.PGString_To_NETString(&child->id)) ? selectedColor : color;
                    // Each corner with a bit clear joins the corner with that bit set.
                    for (int i = 0; i < 8; i++)
                    {
                        for (int bit = 1; bit < 8; bit <<= 1)
                        {
                            if ((i & bit) == 0)
                            {
                                view.DrawLine2D(sx[i], sy[i], 0f, sx[i | bit], sy[i | bit], 0f, c);
                            }
                        }
                    }
                }
                this.DrawObjectNodes(view, child, color, selectedColor);
            }
        }

        // The screen corners of a shown object's box (corner i: x axis when bit 0 is set, y bit 1,
        // z bit 2); false for group nodes, hidden objects and boxes reaching behind the camera.
        private unsafe bool ProjectObject(VsdPosViewportControl view, ObjectHierarchyNode* node, int[] sx, int[] sy)
        {
            if (node->flagBlock.shown == 0 || General.PGString_To_NETString(&node->sourceFilename).Length == 0)
            {
                return false;
            }
            for (int i = 0; i < 8; i++)
            {
                float a = i & 1, b = (i >> 1) & 1, c = (i >> 2) & 1;
                if (!view.WorldToScreen(
                    node->origin.x + a * node->xAxis.x + b * node->yAxis.x + c * node->zAxis.x,
                    node->origin.y + a * node->xAxis.y + b * node->yAxis.y + c * node->zAxis.y,
                    node->origin.z + a * node->xAxis.z + b * node->yAxis.z + c * node->zAxis.z, out sx[i], out sy[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Object selection: selects the shown objects whose boxes meet the rectangle (a click: the
        /// smallest box under the pointer); without Ctrl the previous selection is dropped first.
        /// The tree, the objects grid and the property grid follow.
        /// </summary>
        public unsafe void SelectObjectsInRectangle(VsdPosViewportControl view, int x1, int y1, int x2, int y2)
        {
            Site* site = (Site*)((MainForm)this.MdiParent).GetSitePointer(this.Text);
            if (!this.ctrlPressed)
            {
                this.selectedObjects.Clear();
            }
            ArrayList hits = new ArrayList();
            this.PickObjects(view, site->GetRootNode(), Math.Min(x1, x2) - 3, Math.Min(y1, y2) - 3, Math.Max(x1, x2) + 3, Math.Max(y1, y2) + 3, hits);
            // hits holds id, area pairs; a click takes the hit with the smallest screen area.
            bool click = Math.Abs(x2 - x1) <= 2 && Math.Abs(y2 - y1) <= 2;
            int smallest = 0;
            for (int i = 0; i < hits.Count; i += 2)
            {
                if (!click && !this.selectedObjects.Contains(hits[i]))
                {
                    this.selectedObjects.Add(hits[i]);
                }
                if ((long)hits[i + 1] < (long)hits[smallest + 1])
                {
                    smallest = i;
                }
            }
            if (click && hits.Count > 0 && !this.selectedObjects.Contains(hits[smallest]))
            {
                this.selectedObjects.Add(hits[smallest]);
            }
            this.ObjectSelectionChanged();
        }

        private unsafe void PickObjects(VsdPosViewportControl view, ObjectHierarchyNode* node, int left, int top, int right, int bottom, ArrayList hits)
        {
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
            {
                int[] sx = new int[8], sy = new int[8];
                if (this.ProjectObject(view, child, sx, sy))
                {
                    Array.Sort(sx);
                    Array.Sort(sy);
                    if (this.CheckCollision(left, top, right, bottom, sx[0], sy[0], sx[7], sy[7]))
                    {
                        hits.Add(General.PGString_To_NETString(&child->id));
                        hits.Add((long)(sx[7] - sx[0]) * (sy[7] - sy[0]));
                    }
                }
                this.PickObjects(view, child, left, top, right, bottom, hits);
            }
        }

        // The tree, the objects grid (without feeding its selection back), the property grid and
        // the views after a change of selectedObjects.
        private void ObjectSelectionChanged()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            this.preventFromAfterSelectChange = true;
            mainForm.UpdateObjectHierarchy(this);
            mainForm.UpdateSelectionOnObjectDatabase(this);
            this.preventFromAfterSelectChange = false;
            mainForm.FillObjectHierarchyPropertyGrid(this);
            this.RedrawAllViewports();
        }

        /// <summary>
        /// Move / Rotate Object: a drag moves the selected objects (with their children) with the
        /// pointer in the view's plane, or turns them about their box centre round the axis the view
        /// looks along (half a degree per pixel across). The first step records undo.
        /// </summary>
        public unsafe void DragObjects(VsdPosViewportControl view, int dx, int dy)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = (Site*)mainForm.GetSitePointer(this.Text);
            ArrayList nodes = this.TopSelectedNodes(site);
            if (nodes.Count == 0 || (dx == 0 && dy == 0))
            {
                return;
            }
            if (this.activeTool == TOOL_TYPE.TOOL_RESIZEOBJECT)
            {
                // Manual resizing, as for the background: right grows, left shrinks (half a
                // percent per pixel, compounded so the factor stays positive).
                if (mainForm.resizeObjectOptions.manual && dx != 0)
                {
                    mainForm.ScaleNodesByHand(this, nodes, mainForm.resizeObjectOptions, (float)Math.Pow(1.005, dx), this.toolStep == 0);
                    this.toolStep = 2;
                }
                return;
            }
            if (this.toolStep == 0)
            {
                mainForm.AddObjectsToUR(this.Text);
                mainForm.projectModified = true;
                this.toolStep = 2;
            }
            double sensitivity = mainForm.options.mouseSensitivity / 15.0;
            foreach (IntPtr pointer in nodes)
            {
                ObjectHierarchyNode* node = (ObjectHierarchyNode*)pointer;
                double[] centre = this.BoxCentre(General.PGString_To_NETString(&node->id));
                double[] d = new double[3];
                if (this.activeTool == TOOL_TYPE.TOOL_MOVEOBJECT)
                {
                    if (this.ScreenToWorldDelta(view, centre, dx, dy, d))
                    {
                        this.TransformNode(node, d, null, null, 0.0);
                    }
                }
                else
                {
                    double[] right = new double[3], up = new double[3];
                    if (this.ScreenToWorldDelta(view, centre, 1, 0, right) && this.ScreenToWorldDelta(view, centre, 0, -1, up))
                    {
                        double[] axis = { right[1] * up[2] - right[2] * up[1], right[2] * up[0] - right[0] * up[2], right[0] * up[1] - right[1] * up[0] };
                        this.TransformNode(node, d, centre, axis, dx * sensitivity * 0.5 * Math.PI / 180.0);
                    }
                }
            }
            mainForm.FillObjectHierarchyPropertyGrid(this);
            this.RedrawAllViewports();
        }

        /// <summary>
        /// Stick to Ground: lowers or lifts each selected object (with its children) until the
        /// bottom of its box stands on the stage's ground (the tilted and panned y = 0 plane).
        /// </summary>
        public unsafe void StickObjectsToGround()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = (Site*)mainForm.GetSitePointer(this.Text);
            ArrayList nodes = this.TopSelectedNodes(site);
            if (nodes.Count == 0)
            {
                return;
            }
            mainForm.AddObjectsToUR(this.Text);
            double tilt = site->stageTilt * Math.PI / 180.0;
            double pan = site->stagePan * Math.PI / 180.0;
            foreach (IntPtr pointer in nodes)
            {
                ObjectHierarchyNode* node = (ObjectHierarchyNode*)pointer;
                BoundingBox box = this.GetSelectedObjectBoundingBox(General.PGString_To_NETString(&node->id));
                double[] centre = this.BoxCentre(General.PGString_To_NETString(&node->id));
                // The ground point under the centre: undo the pan, then the tilt's slope.
                double depth = centre[0] * Math.Sin(pan) + centre[2] * Math.Cos(pan);
                double ground = -depth * Math.Tan(tilt);
                this.TransformNode(node, new double[] { 0.0, ground - box.py[0], 0.0 }, null, null, 0.0);
            }
            mainForm.projectModified = true;
            mainForm.FillObjectHierarchyPropertyGrid(this);
            this.RedrawAllViewports();
        }

        /// <summary>
        /// The modify tools: a drag in a view sets the selected object cue's translation (moved with
        /// the pointer), internal pan / tilt (half a degree per pixel across / up), external rotation
        /// centre (moved with the pointer), axis (the drag's direction in the view) or angle (half a
        /// degree per pixel across). Only a modifier the cue has is changed; the property grid follows.
        /// </summary>
        public void ModifyObjectCue(VsdPosViewportControl view, int x, int y, int dx, int dy)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Timeline timeline = mainForm.GetObjectsTimeline();
            if (timeline.SelectedCues.Count == 0)
            {
                return;
            }
            ObjectCue cue = (timeline.SelectedCues[0] as TimelineCue).Tag as ObjectCue;
            double sensitivity = mainForm.options.mouseSensitivity / 15.0;
            double[] centre = mainForm.GetObjectToModifyName().Length > 0 ? this.BoxCentre(mainForm.GetObjectToModifyName()) : new double[3];
            double[] d = new double[3];
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_MODIFYTRANSLATION:
                    if (!cue.translationModifier)
                        return;
                    centre[0] += cue.xMovement;
                    centre[1] += cue.yMovement;
                    centre[2] += cue.zMovement;
                    if (this.ScreenToWorldDelta(view, centre, dx, dy, d))
                    {
                        cue.xMovement += (float)d[0];
                        cue.yMovement += (float)d[1];
                        cue.zMovement += (float)d[2];
                    }
                    break;
                case TOOL_TYPE.TOOL_MODIFYINTERNALROTATIONANGLES:
                    if (!cue.internalRotationModifier)
                        return;
                    cue.intPan += (float)(dx * sensitivity * 0.5);
                    cue.intTilt -= (float)(dy * sensitivity * 0.5);
                    break;
                case TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONCENTER:
                    if (!cue.externalRotationModifier)
                        return;
                    if (this.ScreenToWorldDelta(view, new double[] { cue.extCenterX, cue.extCenterY, cue.extCenterZ }, dx, dy, d))
                    {
                        cue.extCenterX += (float)d[0];
                        cue.extCenterY += (float)d[1];
                        cue.extCenterZ += (float)d[2];
                    }
                    break;
                case TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONAXIS:
                    if (!cue.externalRotationModifier)
                        return;
                    if (this.ScreenToWorldDelta(view, new double[] { cue.extCenterX, cue.extCenterY, cue.extCenterZ }, x - this.dragStartX, y - this.dragStartY, d))
                    {
                        double length = Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
                        if (length > 0.0)
                        {
                            cue.extAxisX = (float)(d[0] / length);
                            cue.extAxisY = (float)(d[1] / length);
                            cue.extAxisZ = (float)(d[2] / length);
                        }
                    }
                    break;
                case TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONANGLE:
                    if (!cue.externalRotationModifier)
                        return;
                    cue.extAngle += (float)(dx * sensitivity * 0.5);
                    break;
            }
            mainForm.FillObjectsPropertyGrid(cue);
            this.RedrawAllViewports();
        }

        // The selected nodes that have no selected node above them (those move their children).
        private unsafe ArrayList TopSelectedNodes(Site* site)
        {
            ArrayList nodes = new ArrayList();
            foreach (string id in this.selectedObjects)
            {
                String* name = (String*)General.NETString_To_PGString(id);
                ObjectHierarchyNode* node = site->FindNode(name);
                Pointer<String>.DestructorOperatorDelete(name);
                bool below = false;
                for (ObjectHierarchyNode* parent = (node != null) ? node->parent : null; parent != null; parent = parent->parent)
                {
                    below = below || this.selectedObjects.Contains(General.PGString_To_NETString(&parent->id));
                }
                if (node != null && !below)
                {
                    nodes.Add((IntPtr)node);
                }
            }
            return nodes;
        }

        // The centre of the box round the node's objects.
        private unsafe double[] BoxCentre(string nodeName)
        {
            BoundingBox box = this.GetSelectedObjectBoundingBox(nodeName);
            return new double[] { (box.px[0] + box.px[7]) * 0.5, (box.py[0] + box.py[7]) * 0.5, (box.pz[0] + box.pz[7]) * 0.5 };
        }

        // Moves the node and its subtree by d, then turns it by angle (radians) about the unit
        // direction of axis through centre (Rodrigues' formula) when an axis is given.
        private unsafe void TransformNode(ObjectHierarchyNode* node, double[] d, double[] centre, double[] axis, double angle)
        {
            node->origin.x += (float)d[0];
            node->origin.y += (float)d[1];
            node->origin.z += (float)d[2];
            if (axis != null)
            {
                this.RotateVector(&node->origin.x, centre, axis, angle);
                this.RotateVector(&node->xAxis.x, null, axis, angle);
                this.RotateVector(&node->yAxis.x, null, axis, angle);
                this.RotateVector(&node->zAxis.x, null, axis, angle);
            }
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
            {
                this.TransformNode(child, d, centre, axis, angle);
            }
        }

        private unsafe void RotateVector(float* v, double[] centre, double[] axis, double angle)
        {
            double length = Math.Sqrt(axis[0] * axis[0] + axis[1] * axis[1] + axis[2] * axis[2]);
            if (length == 0.0)
            {
                return;
            }
            double kx = axis[0] / length, ky = axis[1] / length, kz = axis[2] / length;
            double x = v[0], y = v[1], z = v[2];
            if (centre != null)
            {
                x -= centre[0];
                y -= centre[1];
                z -= centre[2];
            }
            double c = Math.Cos(angle), s = Math.Sin(angle);
            double dot = (kx * x + ky * y + kz * z) * (1.0 - c);
            double rx = x * c + (ky * z - kz * y) * s + kx * dot;
            double ry = y * c + (kz * x - kx * z) * s + ky * dot;
            double rz = z * c + (kx * y - ky * x) * s + kz * dot;
            v[0] = (float)(rx + (centre != null ? centre[0] : 0.0));
            v[1] = (float)(ry + (centre != null ? centre[1] : 0.0));
            v[2] = (float)(rz + (centre != null ? centre[2] : 0.0));
        }

        /// <summary>
        /// The world vector d in the view's plane that moves the screen point of p by (sx, sy)
        /// pixels: the least-squares inverse of the projection's slope at p. False when p is behind
        /// the camera or the view shows no plane there.
        /// </summary>
        private bool ScreenToWorldDelta(VsdPosViewportControl view, double[] p, double sx, double sy, double[] d)
        {
            double step = 100.0 * view.UnitsPerPixel();
            int x0, y0;
            if (!view.WorldToScreen(p[0], p[1], p[2], out x0, out y0))
            {
                return false;
            }
            // Pixels per world unit along each world axis.
            double[] jx = new double[3], jy = new double[3];
            for (int k = 0; k < 3; k++)
            {
                int x, y;
                view.WorldToScreen(p[0] + (k == 0 ? step : 0.0), p[1] + (k == 1 ? step : 0.0), p[2] + (k == 2 ? step : 0.0), out x, out y);
                jx[k] = (x - x0) / step;
                jy[k] = (y - y0) / step;
            }
            double a11 = 0.0, a12 = 0.0, a22 = 0.0;
            for (int k = 0; k < 3; k++)
            {
                a11 += jx[k] * jx[k];
                a12 += jx[k] * jy[k];
                a22 += jy[k] * jy[k];
            }
            double det = a11 * a22 - a12 * a12;
            if (Math.Abs(det) < 1e-12)
            {
                return false;
            }
            double u = (a22 * sx - a12 * sy) / det;
            double w = (a11 * sy - a12 * sx) / det;
            for (int k = 0; k < 3; k++)
            {
                d[k] = jx[k] * u + jy[k] * w;
            }
            return true;
        }
    }
}
