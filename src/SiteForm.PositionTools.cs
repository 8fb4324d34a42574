using System;
using System.Collections;

using VsdPosViewport;
using VSDSupport;
using MiveBex_Fireworks.Positions;
using MiveBex_Framework.Collections;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class SiteForm : System.Windows.Forms.Form
    {
        // The view the clicks of a position tool are made in (recordedPosX/Y hold them; toolStep 2
        // while a series of clicks or a lasso path is being made).
        private VsdPosViewportControl toolView;

        // The move arrows' length in pixels.
        private const int ArrowLength = 60;

        private unsafe Site* ToolSite()
        {
            return (Site*)((MainForm)this.MdiParent).GetSitePointer(this.Text);
        }

        // Metres per site unit: stageSize / 1000, as the position grids convert.
        private unsafe double MetresPerUnit(Site* site)
        {
            return site->stageSize > 0f ? site->stageSize / 1000.0 : 1.0;
        }

        /// <summary>
        /// The world point under a pixel, in the plane through the origin that the view shows
        /// (front z = 0, left x = 0, top y = 0); refined from the origin by the projection's slope.
        /// </summary>
        public bool ScreenToWorld(VsdPosViewportControl view, int sx, int sy, double[] p)
        {
            p[0] = p[1] = p[2] = 0.0;
            double[] d = new double[3];
            for (int i = 0; i < 4; i++)
            {
                int x, y;
                if (!view.WorldToScreen(p[0], p[1], p[2], out x, out y) || !this.ScreenToWorldDelta(view, p, sx - x, sy - y, d))
                {
                    return false;
                }
                p[0] += d[0];
                p[1] += d[1];
                p[2] += d[2];
            }
            return true;
        }

        private unsafe double[] RecordedPoint(int i)
        {
            double[] p = new double[3];
            this.ScreenToWorld(this.toolView, this.recordedPosX[i], this.recordedPosY[i], p);
            return p;
        }

        private unsafe void AddRecordedPoint(int x, int y)
        {
            if (this.recordedCount < 1024)
            {
                this.recordedPosX[this.recordedCount] = x;
                this.recordedPosY[this.recordedCount] = y;
                this.recordedCount++;
            }
        }

        // The clicks a click tool needs before it acts.
        private int ClicksNeeded()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_MAKEPOSITIONSINGLE:
                case TOOL_TYPE.TOOL_SCALEPOSITIONS:
                    return 1;
                case TOOL_TYPE.TOOL_MAKEPOSITIONCIRCLE:
                    MakePositionCircleOptions o = mainForm.makePositionCircleOptions;
                    return (o.arc ? 3 : 2) - (o.existingPosition ? 1 : 0);
            }
            return 2;
        }

        // The tools that act while dragging (their toolStep 2: undo is recorded).
        private bool DragTool()
        {
            return this.activeTool == TOOL_TYPE.TOOL_MOVEPOSITIONS || this.activeTool == TOOL_TYPE.TOOL_ROTATEPOSITIONS
                || this.activeTool == TOOL_TYPE.TOOL_MOVEBACKGROUND || this.activeTool == TOOL_TYPE.TOOL_RESIZEBACKGROUND;
        }

        // A lasso path is drawn with the button down and ends on release.
        private bool LassoActive()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            return (this.activeTool == TOOL_TYPE.TOOL_MAKEPOSITIONLINE && mainForm.makePositionLineOptions.lazo)
                || (this.activeTool == TOOL_TYPE.TOOL_GETMEASURE && mainForm.getMeasureOptions.lazoMeasure);
        }

        /// <summary>
        /// The position and background tools' button press: Move picks an arrow, the drag tools
        /// start a drag, the click tools record the click (a new series when none is going on).
        /// </summary>
        public unsafe void PositionToolDown(VsdPosViewportControl view, int x, int y)
        {
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_MOVEPOSITIONS:
                    this.PickArrow(view, x, y);
                    this.toolStep = 0;
                    return;
                case TOOL_TYPE.TOOL_ROTATEPOSITIONS:
                case TOOL_TYPE.TOOL_MOVEBACKGROUND:
                case TOOL_TYPE.TOOL_RESIZEBACKGROUND:
                    this.toolStep = 0;
                    return;
            }
            if (this.toolStep != 2 || view != this.toolView)
            {
                this.toolView = view;
                this.recordedCount = 0;
            }
            this.resultForTool = false;
            this.AddRecordedPoint(x, y);
            this.toolStep = 2;
        }

        /// <summary>
        /// Dragging: Move, Rotate and the background tools change the site as the pointer goes; a
        /// lasso path records the pointer.
        /// </summary>
        public unsafe void PositionToolMove(VsdPosViewportControl view, int x, int y, int dx, int dy)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_MOVEPOSITIONS:
                    this.MoveSelectedPositions(view, dx, dy);
                    return;
                case TOOL_TYPE.TOOL_ROTATEPOSITIONS:
                    this.RotateSelectedPositions(dx * mainForm.options.mouseSensitivity / 15.0 * 0.5);
                    return;
                case TOOL_TYPE.TOOL_MOVEBACKGROUND:
                    this.MoveBackground(view, dx, dy);
                    return;
                case TOOL_TYPE.TOOL_RESIZEBACKGROUND:
                    // Manual resizing: right grows, left shrinks (half a percent per pixel,
                    // compounded so the factor stays positive on a fast drag).
                    if (mainForm.resizeBackgroundOptions.manual && dx != 0)
                    {
                        mainForm.ScaleNodesByHand(this, new ArrayList { (IntPtr)this.ToolSite()->GetRootNode() }, mainForm.resizeBackgroundOptions, (float)Math.Pow(1.005, dx), this.toolStep == 0);
                        this.toolStep = 2;
                    }
                    return;
            }
            if (this.toolStep == 2 && this.LassoActive())
            {
                this.AddRecordedPoint(x, y);
            }
        }

        /// <summary>
        /// Release: a click tool acts once it has its clicks (a drag counts as two), else it waits
        /// for the next click, following the pointer; a lasso acts on its path.
        /// </summary>
        public unsafe void PositionToolUp(VsdPosViewportControl view, int x, int y)
        {
            if (this.DragTool() || this.toolStep != 2 || view != this.toolView)
            {
                this.toolStep = 0;
                return;
            }
            int last = this.recordedCount - 1;
            bool dragged = Math.Abs(x - this.recordedPosX[last]) > 3 || Math.Abs(y - this.recordedPosY[last]) > 3;
            if (this.LassoActive())
            {
                this.AddRecordedPoint(x, y);
            }
            else if (dragged)
            {
                this.AddRecordedPoint(x, y);
            }
            if (!this.LassoActive() && this.recordedCount < this.ClicksNeeded())
            {
                // The views follow the free pointer until the next click.
                this.mouseView = view;
                return;
            }
            this.toolStep = 0;
            this.FinishClickTool();
            this.RedrawAllViewports();
        }

        private unsafe void FinishClickTool()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = this.ToolSite();
            switch (this.activeTool)
            {
                case TOOL_TYPE.TOOL_MAKEPOSITIONSINGLE:
                    MakePositionSingleOptions so = mainForm.makePositionSingleOptions;
                    string name = so.positionName;
                    if (name.Length == 0)
                    {
                        name = mainForm.GetFreePositionName(this.Text, "P");
                    }
                    ArrayList single = new ArrayList();
                    single.Add(this.RecordedPoint(this.recordedCount - 1));
                    this.CreatePositions(single, name, so.polygonRelated, so.pan, so.tilt, null, 1);
                    break;
                case TOOL_TYPE.TOOL_MAKEPOSITIONARRAY:
                    this.MakePositionArray();
                    break;
                case TOOL_TYPE.TOOL_MAKEPOSITIONLINE:
                    this.MakePositionLine();
                    break;
                case TOOL_TYPE.TOOL_MAKEPOSITIONCIRCLE:
                    this.MakePositionCircle();
                    break;
                case TOOL_TYPE.TOOL_GETMEASURE:
                    // The measured path stays drawn until the next press.
                    double measure = this.PathLength(this.RecordedPath()) * this.MetresPerUnit(site);
                    System.Windows.Forms.Control text = mainForm.GetPanelComponent("option_getMeasure_measure_textBox");
                    if (text != null)
                    {
                        text.Text = Convert.ToString(Math.Round(measure, 3));
                    }
                    this.resultForTool = true;
                    break;
                case TOOL_TYPE.TOOL_SETSTAGESIZE:
                    System.Windows.Forms.Control typed = mainForm.GetPanelComponent("option_setStageSize_measureToSet_textBox");
                    this.SetStageSize(this.PathLength(this.RecordedPath()), Module1.ToSingleOrZero(typed != null ? typed.Text : ""));
                    break;
                case TOOL_TYPE.TOOL_SCALEPOSITIONS:
                    ResizePositionsOptions ro = mainForm.resizePositionsOptions;
                    if (ro.directZoomInPosition || ro.directZoomOutPosition)
                    {
                        this.ResizeSelectedPositions(this.RecordedPoint(this.recordedCount - 1));
                    }
                    break;
            }
        }

        // The recorded clicks (or lasso path) as world points.
        private ArrayList RecordedPath()
        {
            ArrayList path = new ArrayList();
            for (int i = 0; i < this.recordedCount; i++)
            {
                path.Add(this.RecordedPoint(i));
            }
            return path;
        }

        private double PathLength(ArrayList path)
        {
            double length = 0.0;
            for (int i = 1; i < path.Count; i++)
            {
                double[] a = (double[])path[i - 1], b = (double[])path[i];
                length += Utilities.GetDistance((float)a[0], (float)a[1], (float)a[2], (float)b[0], (float)b[1], (float)b[2]);
            }
            return length;
        }

        /// <summary>
        /// Points along a path from its start: every spacing units when spacing is given, else
        /// count points from start to end (one: the start).
        /// </summary>
        private ArrayList PointsAlongPath(ArrayList path, int count, double spacing)
        {
            ArrayList points = new ArrayList();
            double length = this.PathLength(path);
            if (spacing > 0.0)
            {
                count = (int)Math.Floor(length / spacing + 1e-6) + 1;
            }
            else if (count > 1)
            {
                spacing = length / (count - 1);
            }
            for (int i = 0; i < count && points.Count < 4096; i++)
            {
                // Walk the segments to the distance i * spacing.
                double rest = i * spacing;
                double[] at = (double[])((double[])path[0]).Clone();
                for (int s = 1; s < path.Count; s++)
                {
                    double[] a = (double[])path[s - 1], b = (double[])path[s];
                    double segment = Utilities.GetDistance((float)a[0], (float)a[1], (float)a[2], (float)b[0], (float)b[1], (float)b[2]);
                    double t = segment > 0.0 ? Math.Min(rest / segment, 1.0) : 1.0;
                    at = new double[] { a[0] + (b[0] - a[0]) * t, a[1] + (b[1] - a[1]) * t, a[2] + (b[2] - a[2]) * t };
                    rest -= segment;
                    if (rest <= 0.0)
                    {
                        break;
                    }
                }
                points.Add(at);
            }
            return points;
        }

        /// <summary>
        /// Adds a position at each point, named from the format ("xx#00" gives xx00, xx01, ...; a
        /// name the site has takes the next free one made from it). Vectors: the ground's normal
        /// when polygon related, else the custom pan / tilt when given; with a centre, the chosen
        /// vector points at it. The format then counts on past the new positions.
        /// </summary>
        private unsafe int CreatePositions(ArrayList points, string format, bool polygonRelated, string pan, string tilt, double[] centre, int centreVector)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = this.ToolSite();
            if (points.Count == 0)
            {
                return 0;
            }
            // A '#' must be followed by two digits to be a counter.
            bool counter = System.Text.RegularExpressions.Regex.IsMatch(format, "#[0-9][0-9]") && !System.Text.RegularExpressions.Regex.IsMatch(format, "#(?![0-9][0-9])");
            double tiltRad = site->stageTilt * Math.PI / 180.0, panRad = site->stagePan * Math.PI / 180.0;
            mainForm.AddPositionsToUR(this.Text);
            // The per-position flags hold 4096 positions.
            for (int i = 0; i < points.Count && site->numPositions < 4096; i++)
            {
                double[] p = (double[])points[i];
                string name = counter ? this.CreatePositionNameFromFormatString(format, i) : format;
                String* key = (String*)General.NETString_To_PGString(name);
                if (name.Length == 0 || site->GetPosition(key) != null)
                {
                    Pointer<String>.DestructorOperatorDelete(key);
                    key = (String*)General.NETString_To_PGString(mainForm.GetFreePositionName(this.Text, name.Length > 0 ? name : "P"));
                }
                site->AddPosition(key);
                Position* position = site->GetPosition(key);
                Pointer<String>.DestructorOperatorDelete(key);
                position->coordinates_x = (float)p[0];
                position->coordinates_y = (float)p[1];
                position->coordinates_z = (float)p[2];
                if (centre != null)
                {
                    mainForm.SetPositionVector(position, centreVector, centre[0] - p[0], centre[1] - p[1], centre[2] - p[2]);
                }
                else if (polygonRelated)
                {
                    // The normal of the stage's ground (tilted about X, then panned about Y).
                    mainForm.SetPositionVector(position, 1, Math.Sin(tiltRad) * Math.Sin(panRad), Math.Cos(tiltRad), Math.Sin(tiltRad) * Math.Cos(panRad));
                }
                else if (pan.Length > 0 || tilt.Length > 0)
                {
                    float x, y, z;
                    mainForm.FromPolarToCoord(Module1.ToSingleOrZero(pan), Module1.ToSingleOrZero(tilt), &x, &y, &z);
                    mainForm.SetPositionVector(position, 1, x, y, z);
                }
                this.ClearPositionFlags(site->numPositions - 1);
            }
            this.PositionsChanged();
            return counter ? points.Count : 0;
        }

        // Counts the tool's format string on by count, in its options and its panel.
        private string AdvanceFormat(string format, int count, string textBoxName)
        {
            if (count == 0)
            {
                return format;
            }
            string next = this.UpdateFormatString(format, count);
            System.Windows.Forms.Control text = ((MainForm)this.MdiParent).GetPanelComponent(textBoxName);
            if (text != null)
            {
                text.Text = next;
            }
            return next;
        }

        /// <summary>
        /// Array: the two clicks are opposite corners of a rectangle in the view; it is filled by
        /// count (stride across, extrude down) or every stride / extrude metres.
        /// </summary>
        private unsafe void MakePositionArray()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            MakePositionArrayOptions o = mainForm.makePositionArrayOptions;
            double metres = this.MetresPerUnit(this.ToolSite());
            int x1 = this.recordedPosX[0], y1 = this.recordedPosY[0];
            int x2 = this.recordedPosX[this.recordedCount - 1], y2 = this.recordedPosY[this.recordedCount - 1];
            double[] a = new double[3], across = new double[3], down = new double[3];
            this.ScreenToWorld(this.toolView, x1, y1, a);
            this.ScreenToWorld(this.toolView, x2, y1, across);
            this.ScreenToWorld(this.toolView, x1, y2, down);
            ArrayList strideLine = new ArrayList(new object[] { a, across });
            ArrayList extrudeLine = new ArrayList(new object[] { a, down });
            ArrayList strides, extrudes;
            if (o.positionsByMeasure)
            {
                strides = this.PointsAlongPath(strideLine, 1, Module1.ToSingleOrZero(o.strideMeasure) / metres);
                extrudes = this.PointsAlongPath(extrudeLine, 1, Module1.ToSingleOrZero(o.extrudeMeasure) / metres);
            }
            else
            {
                strides = this.PointsAlongPath(strideLine, Math.Max(Module1.ToInt32OrZero(o.strideCount), 1), 0.0);
                extrudes = this.PointsAlongPath(extrudeLine, Math.Max(Module1.ToInt32OrZero(o.extrudeCount), 1), 0.0);
            }
            ArrayList points = new ArrayList();
            foreach (double[] e in extrudes)
            {
                foreach (double[] s in strides)
                {
                    points.Add(new double[] { s[0] + e[0] - a[0], s[1] + e[1] - a[1], s[2] + e[2] - a[2] });
                }
            }
            int made = this.CreatePositions(points, o.positionFormatString, o.polygonRelated, o.pan, o.tilt, null, 1);
            o.positionFormatString = this.AdvanceFormat(o.positionFormatString, made, "option_makePositionArray_positionFormatString_textBox");
        }

        /// <summary>
        /// Line: count positions from the first click to the second (simple lines), every measure
        /// metres (measured), or along the lasso path by count (by measure when no count is given).
        /// </summary>
        private unsafe void MakePositionLine()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            MakePositionLineOptions o = mainForm.makePositionLineOptions;
            double spacing = Module1.ToSingleOrZero(o.measure) / this.MetresPerUnit(this.ToolSite());
            int count = Module1.ToInt32OrZero(o.count);
            ArrayList path = this.RecordedPath();
            if (!o.lazo)
            {
                path = new ArrayList(new object[] { path[0], path[path.Count - 1] });
            }
            ArrayList points;
            if (o.measured || (o.lazo && count <= 0))
            {
                points = spacing > 0.0 ? this.PointsAlongPath(path, 1, spacing) : new ArrayList();
            }
            else
            {
                points = this.PointsAlongPath(path, count > 0 ? count : 2, 0.0);
            }
            int made = this.CreatePositions(points, o.positionFormatString, o.polygonRelated, o.pan, o.tilt, null, 1);
            o.positionFormatString = this.AdvanceFormat(o.positionFormatString, made, "option_makePositionLine_positionFormatString_textBox");
        }

        /// <summary>
        /// Circle, ellipse or arc in the view's plane round the first click (or the chosen existing
        /// position): the next click gives the radius (an ellipse's half width and height on
        /// screen); an arc runs anticlockwise from that click to the last one. Positions by count
        /// or every measure metres.
        /// </summary>
        private unsafe void MakePositionCircle()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            MakePositionCircleOptions o = mainForm.makePositionCircleOptions;
            Site* site = this.ToolSite();
            VsdPosViewportControl view = this.toolView;
            double[] centre = new double[3];
            int cx, cy, first = 1;
            if (o.existingPosition)
            {
                System.Windows.Forms.Control combo = mainForm.GetPanelComponent("option_makePositionCircle_position_comboBox");
                centre = this.PositionCoordinates(site, combo != null ? combo.Text : "");
                if (centre == null)
                {
                    return;
                }
                first = 0;
            }
            else
            {
                this.ScreenToWorld(view, this.recordedPosX[0], this.recordedPosY[0], centre);
            }
            view.WorldToScreen(centre[0], centre[1], centre[2], out cx, out cy);
            // Screen y grows downwards: angles are taken with y up.
            int rx = this.recordedPosX[first] - cx, ry = cy - this.recordedPosY[first];
            this.circleWidth = o.ellipse ? Math.Abs(rx) : (int)Math.Round(Math.Sqrt(rx * rx + ry * ry));
            this.circleHeight = o.ellipse ? Math.Abs(ry) : this.circleWidth;
            this.arcStartAngle = 0;
            this.arcEndAngle = 360;
            if (o.arc)
            {
                int ex = this.recordedPosX[this.recordedCount - 1] - cx, ey = cy - this.recordedPosY[this.recordedCount - 1];
                this.arcStartAngle = (int)Math.Round(Math.Atan2(ry, rx) * 180.0 / Math.PI);
                this.arcEndAngle = (int)Math.Round(Math.Atan2(ey, ex) * 180.0 / Math.PI);
                if (this.arcEndAngle <= this.arcStartAngle)
                {
                    this.arcEndAngle += 360;
                }
            }
            double[] right = new double[3], up = new double[3];
            if (this.circleWidth == 0 && this.circleHeight == 0 || !this.ScreenToWorldDelta(view, centre, 1, 0, right) || !this.ScreenToWorldDelta(view, centre, 0, -1, up))
            {
                return;
            }
            // The outline's length in units, for positions by measure.
            double a = this.circleWidth * Math.Sqrt(right[0] * right[0] + right[1] * right[1] + right[2] * right[2]);
            double b = this.circleHeight * Math.Sqrt(up[0] * up[0] + up[1] * up[1] + up[2] * up[2]);
            double span = (this.arcEndAngle - this.arcStartAngle) / 360.0;
            double outline = span * Math.PI * (3 * (a + b) - Math.Sqrt((3 * a + b) * (a + 3 * b)));
            int count;
            if (o.positionsByMeasure)
            {
                double spacing = Module1.ToSingleOrZero(o.measure) / this.MetresPerUnit(site);
                count = spacing > 0.0 ? (int)Math.Floor(outline / spacing + 1e-6) + (o.arc ? 1 : 0) : 0;
            }
            else
            {
                count = Module1.ToInt32OrZero(o.count);
            }
            ArrayList points = new ArrayList();
            for (int i = 0; i < count && i < 4096; i++)
            {
                double step = o.arc ? (count > 1 ? i / (double)(count - 1) : 0.0) : i / (double)count;
                double angle = (this.arcStartAngle + step * (this.arcEndAngle - this.arcStartAngle)) * Math.PI / 180.0;
                double u = this.circleWidth * Math.Cos(angle), v = this.circleHeight * Math.Sin(angle);
                points.Add(new double[] { centre[0] + right[0] * u + up[0] * v, centre[1] + right[1] * u + up[1] * v, centre[2] + right[2] * u + up[2] * v });
            }
            System.Windows.Forms.ComboBox vector = mainForm.GetPanelComponent("option_makePositionCircle_vectorPointingToCenter_comboBox") as System.Windows.Forms.ComboBox;
            int centreVector = (vector != null && vector.SelectedIndex >= 0) ? vector.SelectedIndex : 1;
            int made = this.CreatePositions(points, o.positionFormatString, o.polygonRelated, o.pan, o.tilt, o.pointingToCenter ? centre : null, centreVector);
            o.positionFormatString = this.AdvanceFormat(o.positionFormatString, made, "option_makePositionCircle_positionFormatString_textBox");
        }

        /// <summary>
        /// Set Stage Size: the stride drawn is declared to measure the typed metres, so the stage
        /// (1000 units across) measures 1000 times that over the stride's length.
        /// </summary>
        public unsafe void SetStageSize(double strideUnits, float metres)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = this.ToolSite();
            if (strideUnits <= 0.0 || metres <= 0f)
            {
                return;
            }
            mainForm.AddPositionsToUR(this.Text);
            site->stageSize = (float)(metres * 1000.0 / strideUnits);
            mainForm.UpdateEditedSite(this);
            this.PositionsChanged();
        }

        // After positions changed: the project is modified, the views, grid and list follow.
        private unsafe void PositionsChanged()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            mainForm.projectModified = true;
            mainForm.UpdateGrids(this.ToolSite());
            this.RedrawAllViewports();
            mainForm.UpdatePositionsList(this);
        }

        // The centre of the selected positions; false when none is selected.
        private unsafe bool SelectionCentre(double[] c)
        {
            Site* site = this.ToolSite();
            int n = 0;
            c[0] = c[1] = c[2] = 0.0;
            for (int i = 0; i < site->numPositions; i++)
            {
                if (this.positionSelected[i])
                {
                    Position* p = site->GetPosition(i);
                    c[0] += p->coordinates_x;
                    c[1] += p->coordinates_y;
                    c[2] += p->coordinates_z;
                    n++;
                }
            }
            if (n == 0)
            {
                return false;
            }
            c[0] /= n;
            c[1] /= n;
            c[2] /= n;
            return true;
        }

        // The move arrows' screen points in a view: [0] the selection's centre, [1..3] the X, Y, Z
        // ends (an axis seen end-on ends at the centre).
        private unsafe bool ArrowPoints(VsdPosViewportControl view)
        {
            double[] c = new double[3];
            if (!this.SelectionCentre(c) || !view.WorldToScreen(c[0], c[1], c[2], out this.arrowScreenX[0], out this.arrowScreenY[0]))
            {
                return false;
            }
            double length = ArrowLength * view.UnitsPerPixel();
            for (int k = 0; k < 3; k++)
            {
                if (!view.WorldToScreen(c[0] + (k == 0 ? length : 0.0), c[1] + (k == 1 ? length : 0.0), c[2] + (k == 2 ? length : 0.0), out this.arrowScreenX[k + 1], out this.arrowScreenY[k + 1]))
                {
                    this.arrowScreenX[k + 1] = this.arrowScreenX[0];
                    this.arrowScreenY[k + 1] = this.arrowScreenY[0];
                }
            }
            return true;
        }

        // Move: the arrow under the pointer (within 4 pixels) is picked; none moves freely.
        private unsafe void PickArrow(VsdPosViewportControl view, int x, int y)
        {
            bool[] picked = new bool[3];
            if (this.ArrowPoints(view))
            {
                for (int k = 0; k < 3; k++)
                {
                    int x1 = this.arrowScreenX[0], y1 = this.arrowScreenY[0], x2 = this.arrowScreenX[k + 1], y2 = this.arrowScreenY[k + 1];
                    // A level or upright arrow has a flat box: the pointer is tried across it too.
                    for (int o = -4; o <= 4 && (x1 != x2 || y1 != y2); o++)
                    {
                        picked[k] = picked[k] || Utilities.CheckSegment2D(x + o, y, x1, y1, x2, y2) || Utilities.CheckSegment2D(x, y + o, x1, y1, x2, y2);
                    }
                }
            }
            this.selectedXVector = picked[0];
            this.selectedYVector = picked[1] && !picked[0];
            this.selectedZVector = picked[2] && !picked[0] && !picked[1];
            for (int k = 0; k < 2; k++)
            {
                this.selectedArrowScreenX[k] = this.arrowScreenX[k == 0 ? 0 : (this.selectedXVector ? 1 : this.selectedYVector ? 2 : 3)];
                this.selectedArrowScreenY[k] = this.arrowScreenY[k == 0 ? 0 : (this.selectedXVector ? 1 : this.selectedYVector ? 2 : 3)];
            }
        }

        /// <summary>
        /// Move: the selected, unlocked positions follow the pointer in the view's plane, or only
        /// along the picked arrow's axis (by the drag's part along the arrow on screen).
        /// </summary>
        public unsafe void MoveSelectedPositions(VsdPosViewportControl view, int dx, int dy)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = this.ToolSite();
            double[] c = new double[3], d = new double[3];
            if ((dx == 0 && dy == 0) || !this.SelectionCentre(c))
            {
                return;
            }
            int axis = this.selectedXVector ? 0 : this.selectedYVector ? 1 : this.selectedZVector ? 2 : -1;
            if (axis >= 0)
            {
                this.ArrowPoints(view);
                double ax = this.arrowScreenX[axis + 1] - this.arrowScreenX[0], ay = this.arrowScreenY[axis + 1] - this.arrowScreenY[0];
                if (ax == 0.0 && ay == 0.0)
                {
                    return;
                }
                d[axis] = (dx * ax + dy * ay) / (ax * ax + ay * ay) * ArrowLength * view.UnitsPerPixel();
            }
            else if (!this.ScreenToWorldDelta(view, c, dx, dy, d))
            {
                return;
            }
            if (this.toolStep == 0)
            {
                mainForm.AddPositionsToUR(this.Text);
                this.toolStep = 2;
            }
            for (int i = 0; i < site->numPositions; i++)
            {
                if (this.positionSelected[i] && !this.positionLocked[i])
                {
                    Position* p = site->GetPosition(i);
                    p->coordinates_x += (float)d[0];
                    p->coordinates_y += (float)d[1];
                    p->coordinates_z += (float)d[2];
                }
            }
            this.PositionsChanged();
        }

        /// <summary>
        /// Rotate: turns the selected, unlocked positions by the angle (degrees) in the chosen
        /// plane about the world origin, the pivot position, or each about itself (only its vectors
        /// turn). The vectors turn along when "position base" is set (always about themselves).
        /// </summary>
        public unsafe void RotateSelectedPositions(double degrees)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            RotatePositionsOptions o = mainForm.rotatePositionsOptions;
            Site* site = this.ToolSite();
            double[] axis = { o.yzPlane ? 1.0 : 0.0, o.xzPlane ? 1.0 : 0.0, o.xyPlane ? 1.0 : 0.0 };
            double[] centre = new double[3];
            if (degrees == 0.0 || (axis[0] + axis[1] + axis[2]) == 0.0)
            {
                return;
            }
            if (o.pivot)
            {
                System.Windows.Forms.Control combo = mainForm.GetPanelComponent("option_rotatePositions_position_comboBox");
                centre = this.PositionCoordinates(site, combo != null ? combo.Text : "");
                if (centre == null)
                {
                    return;
                }
            }
            if (this.toolStep == 0)
            {
                mainForm.AddPositionsToUR(this.Text);
                this.toolStep = 2;
            }
            double angle = degrees * Math.PI / 180.0;
            for (int i = 0; i < site->numPositions; i++)
            {
                if (!this.positionSelected[i] || this.positionLocked[i])
                {
                    continue;
                }
                Position* p = site->GetPosition(i);
                if (!o.themselves)
                {
                    this.RotateVector(&p->coordinates_x, centre, axis, angle);
                }
                if (o.themselves || o.positionbase)
                {
                    this.RotateVector(&p->direction_vector_x, null, axis, angle);
                    this.RotateVector(&p->zero_vector_x, null, axis, angle);
                    this.RotateVector(&p->side_vector_x, null, axis, angle);
                }
            }
            this.PositionsChanged();
        }

        // A new position at the index starts unselected, shown and unlocked.
        public unsafe void ClearPositionFlags(int index)
        {
            this.positionSelected[index] = this.positionHidden[index] = this.positionLocked[index] = false;
        }

        // The coordinates of the site's position of that name, or null when it has none.
        private unsafe double[] PositionCoordinates(Site* site, string name)
        {
            String* key = (String*)General.NETString_To_PGString(name);
            Position* p = site->GetPosition(key);
            Pointer<String>.DestructorOperatorDelete(key);
            return p == null ? null : new double[] { p->coordinates_x, p->coordinates_y, p->coordinates_z };
        }

        /// <summary>
        /// Resize: scales the selected, unlocked positions by the percentage about the pivot (the
        /// existing position when chosen, else the given point, else the selection's centre); zoom
        /// out divides by it.
        /// </summary>
        public unsafe void ResizeSelectedPositions(double[] pivot)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            ResizePositionsOptions o = mainForm.resizePositionsOptions;
            Site* site = this.ToolSite();
            double[] c = new double[3];
            if (o.percentage <= 0 || !this.SelectionCentre(c))
            {
                return;
            }
            if (o.existingPosition)
            {
                c = this.PositionCoordinates(site, o.existingPositionName);
                if (c == null)
                {
                    return;
                }
            }
            else if (pivot != null)
            {
                c = pivot;
            }
            double factor = o.directZoomOutPosition ? 100.0 / o.percentage : o.percentage / 100.0;
            mainForm.AddPositionsToUR(this.Text);
            for (int i = 0; i < site->numPositions; i++)
            {
                if (this.positionSelected[i] && !this.positionLocked[i])
                {
                    Position* p = site->GetPosition(i);
                    p->coordinates_x = (float)(c[0] + (p->coordinates_x - c[0]) * factor);
                    p->coordinates_y = (float)(c[1] + (p->coordinates_y - c[1]) * factor);
                    p->coordinates_z = (float)(c[2] + (p->coordinates_z - c[2]) * factor);
                }
            }
            this.PositionsChanged();
        }

        /// <summary>
        /// Move Background: the stage (the hierarchy's root with all objects) follows the pointer
        /// in the view's plane; the unlocked positions too when the options ask.
        /// </summary>
        public unsafe void MoveBackground(VsdPosViewportControl view, int dx, int dy)
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = this.ToolSite();
            ObjectHierarchyNode* root = site->GetRootNode();
            bool positionsToo = mainForm.moveBackgroundOptions.movePositionsToo;
            double[] d = new double[3];
            if ((dx == 0 && dy == 0) || !this.ScreenToWorldDelta(view, new double[] { root->origin.x, root->origin.y, root->origin.z }, dx, dy, d))
            {
                return;
            }
            if (this.toolStep == 0)
            {
                if (positionsToo)
                {
                    mainForm.AddPositionsAndObjectsToUR(this.Text);
                }
                else
                {
                    mainForm.AddObjectsToUR(this.Text);
                }
                this.toolStep = 2;
            }
            this.TransformNode(root, d, null, null, 0.0);
            for (int i = 0; positionsToo && i < site->numPositions; i++)
            {
                if (!this.positionLocked[i])
                {
                    Position* p = site->GetPosition(i);
                    p->coordinates_x += (float)d[0];
                    p->coordinates_y += (float)d[1];
                    p->coordinates_z += (float)d[2];
                }
            }
            mainForm.FillObjectHierarchyPropertyGrid(this);
            this.PositionsChanged();
        }

        // Moves the stage (the hierarchy's root with all objects).
        public unsafe void TranslateBackground(double x, double y, double z)
        {
            this.TransformNode(this.ToolSite()->GetRootNode(), new double[] { x, y, z }, null, null, 0.0);
        }

        /// <summary>
        /// Stick to Ground: the selected, unlocked positions drop (or rise) straight onto the
        /// stage's ground (the tilted and panned y = 0 plane).
        /// </summary>
        public unsafe void StickPositionsToGround()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = this.ToolSite();
            double tilt = site->stageTilt * Math.PI / 180.0, pan = site->stagePan * Math.PI / 180.0;
            double[] c = new double[3];
            if (!this.SelectionCentre(c))
            {
                return;
            }
            mainForm.AddPositionsToUR(this.Text);
            for (int i = 0; i < site->numPositions; i++)
            {
                if (this.positionSelected[i] && !this.positionLocked[i])
                {
                    Position* p = site->GetPosition(i);
                    double depth = p->coordinates_x * Math.Sin(pan) + p->coordinates_z * Math.Cos(pan);
                    p->coordinates_y = (float)(-depth * Math.Tan(tilt));
                }
            }
            this.PositionsChanged();
        }

        /// <summary>
        /// Relink: each selected position (all when none is) is linked to the object whose box,
        /// grown by the sensibility in cm, holds it (the smallest such box); none unlinks it.
        /// </summary>
        public unsafe void RelinkPositions()
        {
            MainForm mainForm = (MainForm)this.MdiParent;
            Site* site = this.ToolSite();
            double margin = mainForm.relinkPositionsOptions.sensibility / 100.0 / this.MetresPerUnit(site);
            double[] c = new double[3];
            bool all = !this.SelectionCentre(c);
            ArrayList objects = new ArrayList();
            this.CollectObjects(site->GetRootNode()->firstChild, objects);
            mainForm.AddPositionsToUR(this.Text);
            for (int i = 0; i < site->numPositions; i++)
            {
                if (!all && !this.positionSelected[i])
                {
                    continue;
                }
                Position* p = site->GetPosition(i);
                string link = "";
                double smallest = double.MaxValue;
                foreach (string id in objects)
                {
                    BoundingBox box = this.GetSelectedObjectBoundingBox(id);
                    double volume = (box.px[7] - box.px[0]) * (box.py[7] - box.py[0]) * (box.pz[7] - box.pz[0]);
                    if (p->coordinates_x >= box.px[0] - margin && p->coordinates_x <= box.px[7] + margin
                        && p->coordinates_y >= box.py[0] - margin && p->coordinates_y <= box.py[7] + margin
                        && p->coordinates_z >= box.pz[0] - margin && p->coordinates_z <= box.pz[7] + margin && volume < smallest)
                    {
                        link = id;
                        smallest = volume;
                    }
                }
                String* text = (String*)General.NETString_To_PGString(link);
                p->linkedObject.Assign(text);
                text->Destroy();
                Pointer<String>.DestructorOperatorDelete(text);
            }
            this.PositionsChanged();
        }

        // The ids of the objects (nodes with a model file) from node on, its siblings and below.
        private unsafe void CollectObjects(ObjectHierarchyNode* node, ArrayList ids)
        {
            for (; node != null; node = node->nextSibling)
            {
                if (General.PGString_To_NETString(&node->sourceFilename).Length > 0)
                {
                    ids.Add(General.PGString_To_NETString(&node->id));
                }
                this.CollectObjects(node->firstChild, ids);
            }
        }

        /// <summary>
        /// The tools' marks in a view: the clicks (or lasso path) so far with a line to the
        /// pointer, the last measured path, and the move arrows (the picked one highlighted).
        /// </summary>
        public unsafe void DrawToolOverlay(VsdPosViewportControl view)
        {
            int[] colors = ((MainForm)this.MdiParent).options.colors;
            bool measured = this.resultForTool && this.activeTool == TOOL_TYPE.TOOL_GETMEASURE;
            if (view == this.toolView && !this.DragTool() && (this.toolStep == 2 || measured) && this.recordedCount > 0)
            {
                uint color = (uint)colors[11];
                for (int i = 1; i < this.recordedCount; i++)
                {
                    view.DrawLine2D(this.recordedPosX[i - 1], this.recordedPosY[i - 1], 0f, this.recordedPosX[i], this.recordedPosY[i], 0f, color);
                }
                if (!measured)
                {
                    view.DrawLine2D(this.recordedPosX[this.recordedCount - 1], this.recordedPosY[this.recordedCount - 1], 0f, this.oldX, this.oldY, 0f, color);
                }
            }
            if (this.activeTool == TOOL_TYPE.TOOL_MOVEPOSITIONS && this.ArrowPoints(view))
            {
                bool[] picked = { this.selectedXVector, this.selectedYVector, this.selectedZVector };
                for (int k = 0; k < 3; k++)
                {
                    if (this.arrowScreenX[k + 1] != this.arrowScreenX[0] || this.arrowScreenY[k + 1] != this.arrowScreenY[0])
                    {
                        this.DrawArrow2DCustom(view, this.arrowScreenX[0], this.arrowScreenY[0], 0f, this.arrowScreenX[k + 1], this.arrowScreenY[k + 1], 0f, (uint)colors[picked[k] ? 9 : (int)COLOR_TYPE.COLOR_X_WORLD_VECTOR + k]);
                    }
                }
            }
        }
    }
}
