using System;

using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class SiteForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws the keyframing transitions into a view when the main window shows them: each beam
        /// cue as a line from the starting position, and the modified object's path through its cues.
        /// </summary>
        public void DrawTransitions(VsdPosViewportControl view)
        {
            MainForm mainForm = this.MdiParent as MainForm;
            if (mainForm == null)
                return;
            if (mainForm.IsBeamTransitionsActive())
                DrawBeamTransitions(view, mainForm);
            if (mainForm.IsObjectTransitionsActive() && mainForm.GetObjectToModifyName().Length > 0)
                DrawObjectTransitions(view, mainForm);
        }

        /// <summary>
        /// One line per beam cue from the starting position, with the cue's direction, colour and
        /// length; a value a cue does not modify is kept from the cues before it. Selected cues are
        /// drawn as thick arrows.
        /// </summary>
        private unsafe void DrawBeamTransitions(VsdPosViewportControl view, MainForm mainForm)
        {
            MiveBex_Fireworks.Positions.Site* site = (MiveBex_Fireworks.Positions.Site*)mainForm.GetSitePointer(this.Text);
            MiveBex_Framework.Collections.String* name = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(mainForm.GetPositionNameForBeam());
            Position* p = site->GetPosition(name);
            name->Destroy();
            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(name);
            int x1, y1;
            if (p == null || !view.WorldToScreen(p->coordinates_x, p->coordinates_y, p->coordinates_z, out x1, out y1))
                return;
            // the values a reset timeline starts with
            float pan = 0f, tilt = 90f, length = 100f;
            int color = 0xFFFFFF;
            Timeline timeline = mainForm.GetBeamsTimeline();
            for (int i = 0; i < timeline.GetCueCount(); i++)
            {
                TimelineCue timelineCue = timeline.GetCue(i);
                BeamCue cue = timelineCue.Tag as BeamCue;
                if (cue.angleModifier)
                {
                    pan = cue.pan;
                    tilt = cue.tilt;
                }
                if (cue.colorModifier)
                    color = cue.color;
                if (cue.lengthModifier)
                    length = cue.length;
                // Tilt lifts the beam from the position's zero vector (pan 0) towards its
                // direction vector (tilt 90); pan turns it towards the side vector.
                double t = tilt * Math.PI / 180.0, a = pan * Math.PI / 180.0;
                double h = Math.Cos(t) * Math.Cos(a), s = Math.Cos(t) * Math.Sin(a), u = Math.Sin(t);
                double dx = h * p->zero_vector_x + s * p->side_vector_x + u * p->direction_vector_x;
                double dy = h * p->zero_vector_y + s * p->side_vector_y + u * p->direction_vector_y;
                double dz = h * p->zero_vector_z + s * p->side_vector_z + u * p->direction_vector_z;
                int x2, y2;
                if (!view.WorldToScreen(p->coordinates_x + dx * length, p->coordinates_y + dy * length, p->coordinates_z + dz * length, out x2, out y2))
                    continue;
                // the cue keeps red in the low byte, the view takes it in the high byte
                uint rgb = (uint)(((color & 0xFF) << 16) | (color & 0xFF00) | ((color >> 16) & 0xFF));
                if (timeline.SelectedCues.Contains(timelineCue))
                    DrawArrow2DCustom(view, x1, y1, 0f, x2, y2, 0f, rgb);
                else
                    view.DrawLine2D(x1, y1, 0f, x2, y2, 0f, rgb);
            }
        }

        /// <summary>
        /// The path of the modified object's centre: moved by the translation offsets and turned
        /// by the external rotation (angle about the axis through the centre point), interpolated
        /// between the cues, with a cross at each cue.
        /// </summary>
        private unsafe void DrawObjectTransitions(VsdPosViewportControl view, MainForm mainForm)
        {
            float cx, cy, cz;
            BoundingBox box = this.GetSelectedObjectBoundingBox(mainForm.GetObjectToModifyName());
            cx = cy = cz = 0f;
            for (int corner = 0; corner < 8; corner++)
            {
                cx += box.px[corner] * 0.125f;
                cy += box.py[corner] * 0.125f;
                cz += box.pz[corner] * 0.125f;
            }
            uint color = (uint)mainForm.options.colors[(int)COLOR_TYPE.COLOR_X_POSITION_VECTOR];
            // state: translation x, y, z, rotation angle, axis x, y, z, centre x, y, z
            double[] previous = null;
            double[] state = new double[] { 0, 0, 0, 0, 0, 1, 0, 0, 0, 0 };
            Timeline timeline = mainForm.GetObjectsTimeline();
            for (int i = 0; i < timeline.GetCueCount(); i++)
            {
                ObjectCue cue = timeline.GetCue(i).Tag as ObjectCue;
                state = (double[])state.Clone();
                if (cue.translationModifier)
                {
                    state[0] = cue.xMovement;
                    state[1] = cue.yMovement;
                    state[2] = cue.zMovement;
                }
                if (cue.externalRotationModifier)
                {
                    state[3] = cue.extAngle;
                    state[4] = cue.extAxisX;
                    state[5] = cue.extAxisY;
                    state[6] = cue.extAxisZ;
                    state[7] = cue.extCenterX;
                    state[8] = cue.extCenterY;
                    state[9] = cue.extCenterZ;
                }
                int x, y;
                if (PathToScreen(view, state, cx, cy, cz, out x, out y))
                {
                    view.DrawLine2D(x - 4, y - 4, 0f, x + 5, y + 5, 0f, color);
                    view.DrawLine2D(x - 4, y + 4, 0f, x + 5, y - 5, 0f, color);
                }
                if (previous != null)
                {
                    // 16 steps, so a turn shows as an arc
                    double[] step = new double[10];
                    int px, py;
                    bool hasPrevious = PathToScreen(view, previous, cx, cy, cz, out px, out py);
                    for (int k = 1; k <= 16; k++)
                    {
                        for (int j = 0; j < 10; j++)
                            step[j] = previous[j] + (state[j] - previous[j]) * k / 16.0;
                        int sx, sy;
                        bool visible = PathToScreen(view, step, cx, cy, cz, out sx, out sy);
                        if (visible && hasPrevious)
                            view.DrawLine2D(px, py, 0f, sx, sy, 0f, color);
                        px = sx;
                        py = sy;
                        hasPrevious = visible;
                    }
                }
                previous = state;
            }
        }

        /// <summary>
        /// Screen point of the object centre (cx, cy, cz) in a path state: translated, then turned
        /// by the angle (degrees) about the axis through the rotation centre.
        /// </summary>
        private bool PathToScreen(VsdPosViewportControl view, double[] state, double cx, double cy, double cz, out int sx, out int sy)
        {
            double x = cx + state[0] - state[7], y = cy + state[1] - state[8], z = cz + state[2] - state[9];
            double axisLength = Math.Sqrt(state[4] * state[4] + state[5] * state[5] + state[6] * state[6]);
            if (axisLength > 0)
            {
                // Rodrigues' rotation about the unit axis k
                double kx = state[4] / axisLength, ky = state[5] / axisLength, kz = state[6] / axisLength;
                double a = state[3] * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
                double dot = (kx * x + ky * y + kz * z) * (1 - c);
                double rx = x * c + (ky * z - kz * y) * s + kx * dot;
                double ry = y * c + (kz * x - kx * z) * s + ky * dot;
                double rz = z * c + (kx * y - ky * x) * s + kz * dot;
                x = rx;
                y = ry;
                z = rz;
            }
            return view.WorldToScreen(x + state[7], y + state[8], z + state[9], out sx, out sy);
        }
    }
}
