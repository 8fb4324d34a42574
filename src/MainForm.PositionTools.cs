/*
 * Switches the site windows between the position and background editing tools, and carries out the
 * actions those tools trigger. ActivatePositionTool maps a key to a tool and runs the two one-shot
 * actions directly. For any other tool it checks the toolbar button, sets the active tool, builds
 * the option panel and connects its controls to the matching options object through BindCheck,
 * BindText and BindVectors. It then fills the header and redraws. The editing methods reach the
 * Site by pointer from the window's title. SwapVectors, AdaptBackground and ScaleNodesByHand (the
 * last only when asked) save undo state before they write.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The position and background tools (toolbar key or its menu twin ending in "2"): the
        /// toolbar button is pressed, the tool becomes every site window's active tool, and its
        /// option panel is copied into the tool options pane showing the options and writing edits
        /// back to them. Stick to Ground and Adapt Background act once on the active site.
        /// </summary>
        public void ActivatePositionTool(string key)
        {
            // A menu twin key loses its trailing "2", so "rotatePositions2" and "rotatePositions"
            // select the same tool. The "2" is added back further down to find the twin's caption
            // and icon.
            string tool = key.EndsWith("2") ? key.Substring(0, key.Length - 1) : key;
            SiteForm siteForm = ActiveMdiChild as SiteForm;
            // The two one-shot actions never touch the active tool, the panel or the header. With
            // no active site window they do nothing, and both return before any toolbar button is
            // checked.
            if (tool == "stickToGround" || tool == "adaptBackground")
            {
                if (siteForm != null && tool == "stickToGround")
                    siteForm.StickPositionsToGround();
                else if (siteForm != null)
                    AdaptBackground(siteForm);
                return;
            }
            (ultraToolbarsManager1.Tools[tool] as StateButtonTool).Checked = true;
            // Each case runs in the same order: SetActiveTool, then the Create...Panel call that
            // fills toolOptions_panel, then the bindings. The bindings look controls up by name in
            // the panel just built, so they must come after it.
            switch (tool)
            {
                case "getMeasure":
                    SetActiveTool(TOOL_TYPE.TOOL_GETMEASURE);
                    toolContainer.CreateGetMeasurePanel(toolOptions_panel);
                    BindCheck("option_getMeasure_strideMeasure_radioButton", getMeasureOptions.strideMeasure, delegate(bool v) { getMeasureOptions.strideMeasure = v; });
                    BindCheck("option_getMeasure_lazoMeasure_radioButton", getMeasureOptions.lazoMeasure, delegate(bool v) { getMeasureOptions.lazoMeasure = v; });
                    break;
                case "setStageSize":
                    // The measure has no options object: the tool reads it from the panel.
                    SetActiveTool(TOOL_TYPE.TOOL_SETSTAGESIZE);
                    toolContainer.CreateSetStageSizePanel(toolOptions_panel);
                    break;
                case "makePositionSingle":
                    // The delegates capture this local alias, so edits go into the options object
                    // the field held when the tool was activated.
                    MakePositionSingleOptions so = makePositionSingleOptions;
                    SetActiveTool(TOOL_TYPE.TOOL_MAKEPOSITIONSINGLE);
                    toolContainer.CreateMakePositionSinglePanel(toolOptions_panel);
                    BindText("option_makePositionSingle_positionName_textBox", so.positionName, delegate(string v) { so.positionName = v; });
                    BindVectors("makePositionSingle", so.polygonRelated, so.custom, so.pan, so.tilt, delegate(bool p, bool c, string pan, string tilt) { so.polygonRelated = p; so.custom = c; so.pan = pan; so.tilt = tilt; });
                    break;
                case "makePositionArray":
                    MakePositionArrayOptions ao = makePositionArrayOptions;
                    SetActiveTool(TOOL_TYPE.TOOL_MAKEPOSITIONARRAY);
                    toolContainer.CreateMakePositionArrayPanel(toolOptions_panel);
                    BindText("option_makePositionArray_positionFormatString_textBox", ao.positionFormatString, delegate(string v) { ao.positionFormatString = v; });
                    BindCheck("option_makePositionArray_positionsByCount_radioButton", ao.positionsByCount, delegate(bool v) { ao.positionsByCount = v; });
                    BindCheck("option_makePositionArray_positionsByMeasures_radioButton", ao.positionsByMeasure, delegate(bool v) { ao.positionsByMeasure = v; });
                    BindText("option_makePositionArray_strideCount_textBox", ao.strideCount, delegate(string v) { ao.strideCount = v; });
                    BindText("option_makePositionArray_extrudeCount_textBox", ao.extrudeCount, delegate(string v) { ao.extrudeCount = v; });
                    BindText("option_makePositionArray_stride_textBox", ao.strideMeasure, delegate(string v) { ao.strideMeasure = v; });
                    BindText("option_makePositionArray_extrude_textBox", ao.extrudeMeasure, delegate(string v) { ao.extrudeMeasure = v; });
                    BindVectors("makePositionArray", ao.polygonRelated, ao.custom, ao.pan, ao.tilt, delegate(bool p, bool c, string pan, string tilt) { ao.polygonRelated = p; ao.custom = c; ao.pan = pan; ao.tilt = tilt; });
                    break;
                case "makePositionLine":
                    MakePositionLineOptions lo = makePositionLineOptions;
                    SetActiveTool(TOOL_TYPE.TOOL_MAKEPOSITIONLINE);
                    toolContainer.CreateMakePositionLinePanel(toolOptions_panel);
                    BindText("option_makePositionLine_positionFormatString_textBox", lo.positionFormatString, delegate(string v) { lo.positionFormatString = v; });
                    BindCheck("option_makePositionLine_simpleLines_radioButton", lo.simpleLines, delegate(bool v) { lo.simpleLines = v; });
                    BindCheck("option_makePositionLine_lazo_radioButton", lo.lazo, delegate(bool v) { lo.lazo = v; });
                    BindCheck("option_makePositionLine_measured_radioButton", lo.measured, delegate(bool v) { lo.measured = v; });
                    BindText("option_makePositionLine_count_textBox", lo.count, delegate(string v) { lo.count = v; });
                    BindText("option_makePositionLine_measure_textBox", lo.measure, delegate(string v) { lo.measure = v; });
                    BindVectors("makePositionLine", lo.polygonRelated, lo.custom, lo.pan, lo.tilt, delegate(bool p, bool c, string pan, string tilt) { lo.polygonRelated = p; lo.custom = c; lo.pan = pan; lo.tilt = tilt; });
                    break;
                case "makePositionCircle":
                    MakePositionCircleOptions co = makePositionCircleOptions;
                    SetActiveTool(TOOL_TYPE.TOOL_MAKEPOSITIONCIRCLE);
                    toolContainer.CreateMakePositionCirclePanel(toolOptions_panel);
                    BindText("option_makePositionCircle_positionFormatString_textBox", co.positionFormatString, delegate(string v) { co.positionFormatString = v; });
                    BindCheck("option_makePositionCircle_circle_radioButton", co.circle, delegate(bool v) { co.circle = v; });
                    BindCheck("option_makePositionCircle_ellipse_radioButton", co.ellipse, delegate(bool v) { co.ellipse = v; });
                    BindCheck("option_makePositionCircle_arc_radioButton", co.arc, delegate(bool v) { co.arc = v; });
                    BindCheck("option_makePositionCircle_positionsByCount_radioButton", co.positionsByCount, delegate(bool v) { co.positionsByCount = v; });
                    BindCheck("option_makePositionCircle_positionsByMeasures_radioButton", co.positionsByMeasure, delegate(bool v) { co.positionsByMeasure = v; });
                    BindText("option_makePositionCircle_count_textBox", co.count, delegate(string v) { co.count = v; });
                    BindText("option_makePositionCircle_measure_textBox", co.measure, delegate(string v) { co.measure = v; });
                    BindCheck("option_makePositionCircle_direct_radioButton", co.direct, delegate(bool v) { co.direct = v; });
                    BindCheck("option_makePositionCircle_existingPosition_radioButton", co.existingPosition, delegate(bool v) { co.existingPosition = v; });
                    BindCheck("option_makePositionCircle_pointingToCenter_radioButton", co.pointingToCenter, delegate(bool v) { co.pointingToCenter = v; });
                    BindVectors("makePositionCircle", co.polygonRelated, co.custom, co.pan, co.tilt, delegate(bool p, bool c, string pan, string tilt) { co.polygonRelated = p; co.custom = c; co.pan = pan; co.tilt = tilt; });
                    // The combo lists the positions of the site that was active at activation.
                    // With no site window it is left as the panel built it.
                    FillPositionsCombo("option_makePositionCircle_position_comboBox", siteForm);
                    break;
                case "rotatePositions":
                    RotatePositionsOptions ro = rotatePositionsOptions;
                    SetActiveTool(TOOL_TYPE.TOOL_ROTATEPOSITIONS);
                    toolContainer.CreateRotatePositionsPanel(toolOptions_panel);
                    BindCheck("option_rotatePositions_worldOrigin_radioButton", ro.worldOrigin, delegate(bool v) { ro.worldOrigin = v; });
                    BindCheck("option_rotatePositions_themselves_radioButton", ro.themselves, delegate(bool v) { ro.themselves = v; });
                    BindCheck("option_rotatePositions_pivot_radioButton", ro.pivot, delegate(bool v) { ro.pivot = v; });
                    BindCheck("option_rotatePositions_positionBase_checkBox", ro.positionbase, delegate(bool v) { ro.positionbase = v; });
                    BindCheck("option_rotatePositions_xyPlane_radioButton", ro.xyPlane, delegate(bool v) { ro.xyPlane = v; });
                    BindCheck("option_rotatePositions_xzPlane_radioButton", ro.xzPlane, delegate(bool v) { ro.xzPlane = v; });
                    BindCheck("option_rotatePositions_yzPlane_radioButton", ro.yzPlane, delegate(bool v) { ro.yzPlane = v; });
                    FillPositionsCombo("option_rotatePositions_position_comboBox", siteForm);
                    // Each swap button acts on whichever site is active when it is clicked, not on
                    // the siteForm captured here.
                    GetPanelComponent("option_rotatePositions_swapXYVectors_button").Click += delegate { SwapVectors(0, 1); };
                    GetPanelComponent("option_rotatePositions_swapXZVectors_button").Click += delegate { SwapVectors(0, 2); };
                    GetPanelComponent("option_rotatePositions_swapYZVectors_button").Click += delegate { SwapVectors(1, 2); };
                    break;
                case "movePositions":
                    // No options: the arrows are drawn in the views.
                    SetActiveTool(TOOL_TYPE.TOOL_MOVEPOSITIONS);
                    break;
                case "resizePositions":
                    ResizePositionsOptions zo = resizePositionsOptions;
                    SetActiveTool(TOOL_TYPE.TOOL_SCALEPOSITIONS);
                    toolContainer.CreateResizePositionsPanel(toolOptions_panel);
                    BindCheck("option_resizePositions_directZoomIn_radioButton", zo.directZoomInPosition, delegate(bool v) { zo.directZoomInPosition = v; });
                    BindCheck("option_resizePositions_directZoomOut_radioButton", zo.directZoomOutPosition, delegate(bool v) { zo.directZoomOutPosition = v; });
                    BindCheck("option_resizePositions_existingPosition_radioButton", zo.existingPosition, delegate(bool v) { zo.existingPosition = v; });
                    // The combo is filled first. BindText then sets the stored name as its text
                    // and only afterwards subscribes, so neither the filling nor the initial text
                    // writes back into existingPositionName.
                    FillPositionsCombo("option_resizePositions_existingPosition_comboBox", siteForm);
                    BindText("option_resizePositions_existingPosition_comboBox", zo.existingPositionName, delegate(string v) { zo.existingPositionName = v; });
                    // The editor shows the integer as text. Every edit is turned back into an
                    // integer by Module1.ToInt32OrZero before it is stored.
                    BindText("option_resizePositions_percentage_ultraTextEditor", zo.percentage.ToString(), delegate(string v) { zo.percentage = Module1.ToInt32OrZero(v); });
                    GetPanelComponent("option_resizePositions_apply_ultraButton").Click += delegate
                    {
                        // The active window is checked at click time, since it may differ from the
                        // one active at activation, or none may be open.
                        if (ActiveMdiChild is SiteForm)
                            (ActiveMdiChild as SiteForm).ResizeSelectedPositions(null);
                    };
                    break;
                case "relinkPositions":
                    SetActiveTool(TOOL_TYPE.TOOL_RELINKPOSITIONS);
                    toolContainer.CreateRelinkPositionsPanel(toolOptions_panel);
                    BindText("option_relinkPositions_sensibility_ultraTextEditor", relinkPositionsOptions.sensibility.ToString(), delegate(string v) { relinkPositionsOptions.sensibility = Module1.ToInt32OrZero(v); });
                    GetPanelComponent("option_relinkPositions_relink_ultraButton").Click += delegate
                    {
                        if (ActiveMdiChild is SiteForm)
                            (ActiveMdiChild as SiteForm).RelinkPositions();
                    };
                    break;
                case "moveBackground":
                    SetActiveTool(TOOL_TYPE.TOOL_MOVEBACKGROUND);
                    toolContainer.CreateMoveBackgroundPanel(toolOptions_panel);
                    BindCheck("option_moveBackground_movePositionsToo_checkBox", moveBackgroundOptions.movePositionsToo, delegate(bool v) { moveBackgroundOptions.movePositionsToo = v; });
                    break;
                case "resizeBackground":
                    SetActiveTool(TOOL_TYPE.TOOL_RESIZEBACKGROUND);
                    ShowResizePanel(resizeBackgroundOptions, tool_applyResizeFactorToBackground, tool_applyResizeFactorToMetersToBackground);
                    break;
            }
            // The header: the menu twin's caption and icon.
            ToolBase twin = ultraToolbarsManager1.Tools[tool + "2"];
            toolName_ultraLabel.Text = twin.SharedProps.Caption;
            toolIcon_ultraPictureBox.Image = twin.SharedProps.AppearancesSmall.Appearance.Image as System.Drawing.Image;
            // Every site window redraws, not only the active one, because the active tool changed
            // in each of them.
            for (int i = 0; i < MdiChildren.Length; i++)
                (MdiChildren[i] as SiteForm).RedrawAllViewports();
        }

        // A panel check box or radio button shows the value; a change is passed to set.
        private void BindCheck(string name, bool value, Action<bool> set)
        {
            // The stored value is written before the handler is attached, so showing it does not
            // call set. Afterwards each CheckedChanged passes the control's current state.
            Control control = GetPanelComponent(name);
            RadioButton radio = control as RadioButton;
            CheckBox check = control as CheckBox;
            // A control that is not a RadioButton is handled as a CheckBox.
            if (radio != null)
            {
                radio.Checked = value;
                radio.CheckedChanged += delegate { set(radio.Checked); };
            }
            else
            {
                check.Checked = value;
                check.CheckedChanged += delegate { set(check.Checked); };
            }
        }

        /// <summary>
        /// Shows value in the named panel control and passes every later text change to set. Text
        /// is assigned before subscribing, so showing the value never calls set.
        /// </summary>
        private void BindText(string name, string value, Action<string> set)
        {
            Control control = GetPanelComponent(name);
            control.Text = value;
            control.TextChanged += delegate { set(control.Text); };
        }

        /// <summary>
        /// Setter for BindVectors, which receives the whole vectors group in one call.
        /// </summary>
        private delegate void VectorOptionsSetter(bool polygonRelated, bool custom, string pan, string tilt);

        // The vectors group the make-position panels share: polygon related or custom pan / tilt.
        private void BindVectors(string panel, bool polygonRelated, bool custom, string pan, string tilt, VectorOptionsSetter set)
        {
            string prefix = "option_" + panel + "_";
            RadioButton p = GetPanelComponent(prefix + "polygonRelated_radioButton") as RadioButton;
            RadioButton c = GetPanelComponent(prefix + "custom_radioButton") as RadioButton;
            Control panText = GetPanelComponent(prefix + "pan_textBox");
            Control tiltText = GetPanelComponent(prefix + "tilt_textBox");
            p.Checked = polygonRelated;
            c.Checked = custom;
            panText.Text = pan;
            tiltText.Text = tilt;
            // One handler serves all four controls and always hands over the whole group. A change
            // to any one of them writes polygonRelated, custom, pan and tilt together, taken from
            // the controls' current state.
            EventHandler changed = delegate { set(p.Checked, c.Checked, panText.Text, tiltText.Text); };
            p.CheckedChanged += changed;
            c.CheckedChanged += changed;
            panText.TextChanged += changed;
            tiltText.TextChanged += changed;
        }

        // A panel combo box listing the site's positions.
        private unsafe void FillPositionsCombo(string name, SiteForm siteForm)
        {
            ComboBox combo = GetPanelComponent(name) as ComboBox;
            if (siteForm == null)
                return;
            // The site is found from the window title. Each position name, for indices 0 to
            // numPositions - 1, is converted from the site's native string into a .NET string and
            // added in order.
            Site* site = (Site*)GetSitePointer(siteForm.Text);
            for (int i = 0; i < site->numPositions; i++)
                combo.Items.Add(VSDSupport.General.PGString_To_NETString(&site->GetPosition(i)->position_name));
        }

        /// <summary>
        /// The swap buttons: the selected positions of the active site exchange two of their
        /// vectors (0 the side X, 1 the direction Y, 2 the zero Z vector).
        /// </summary>
        public unsafe void SwapVectors(int a, int b)
        {
            SiteForm siteForm = ActiveMdiChild as SiteForm;
            if (siteForm == null)
                return;
            Site* site = (Site*)GetSitePointer(siteForm.Text);
            // Position undo state is saved before any vector changes.
            AddPositionsToUR(siteForm.Text);
            for (int i = 0; i < site->numPositions; i++)
            {
                Position* position = site->GetPosition(i);
                // Each pointer addresses a vector's x field, and indexing [1] and [2] reaches the
                // y and z fields that follow it. The x, y and z fields of each vector must
                // therefore stay adjacent in Position.
                float*[] vectors = { &position->side_vector_x, &position->direction_vector_x, &position->zero_vector_x };
                // Only selected, unlocked positions are swapped. The others keep their vectors.
                if (!siteForm.positionSelected[i] || siteForm.positionLocked[i])
                    continue;
                // The swap goes component by component. For a = 0 and b = 1, a side of (sx, sy,
                // sz) and a direction of (dx, dy, dz) come out as side (dx, dy, dz) and direction
                // (sx, sy, sz).
                for (int k = 0; k < 3; k++)
                {
                    float t = vectors[a][k];
                    vectors[a][k] = vectors[b][k];
                    vectors[b][k] = t;
                }
            }
            // RefreshPositions runs once, after every position has been handled.
            RefreshPositions(siteForm.Text);
        }

        /// <summary>
        /// Points a position's vector (0 side X, 1 direction Y, 2 zero Z) along (x, y, z); the other
        /// two are rebuilt perpendicular to it.
        /// </summary>
        public unsafe void SetPositionVector(Position* position, int vector, double x, double y, double z)
        {
            // As in SwapVectors, each pointer is a vector's x field, with y and z at offsets 1 and
            // 2.
            float*[] vectors = { &position->side_vector_x, &position->direction_vector_x, &position->zero_vector_x };
            double length = Math.Sqrt(x * x + y * y + z * z);
            // A zero vector has no direction, so the position is left exactly as it was.
            if (length == 0.0)
                return;
            // The vector is stored normalised. For example, (3, 0, 4) has length 5 and is written
            // as (0.6, 0, 0.8).
            vectors[vector][0] = (float)(x / length);
            vectors[vector][1] = (float)(y / length);
            vectors[vector][2] = (float)(z / length);
            // The other two vectors follow in cyclic order: vector 0 passes (0, 1, 2), vector 1
            // passes (1, 2, 0) and vector 2 passes (2, 0, 1).
            AdjustVectors(vectors[vector], vectors[(vector + 1) % 3], vectors[(vector + 2) % 3]);
        }

        /// <summary>
        /// Resize Background or Object by hand: scales the nodes (the hierarchy's root for the
        /// stage, or the selected objects) with their subtrees about the first node's origin on the
        /// axes the options allow, the positions too when asked.
        /// </summary>
        public unsafe void ScaleNodesByHand(SiteForm form, ArrayList nodes, ResizeBackgroundOptions o, float factor, bool recordUndo)
        {
            Site* site = (Site*)GetSitePointer(form.Text);
            // nodes holds IntPtr values. The first node's origin is the pivot for every node and
            // position, so the list must hold at least one node.
            ObjectHierarchyNode* first = (ObjectHierarchyNode*)(IntPtr)nodes[0];
            float px = first->origin.x, py = first->origin.y, pz = first->origin.z;
            // Axes the options leave off keep a factor of 1. With factor 2 and only xResize set,
            // (sx, sy, sz) is (2, 1, 1).
            float sx = o.xResize ? factor : 1, sy = o.yResize ? factor : 1, sz = o.zResize ? factor : 1;
            // Undo covers positions and objects when positions are scaled too, and objects alone
            // otherwise. Nothing is recorded when recordUndo is false.
            if (recordUndo && o.resizePositionsToo)
                AddPositionsAndObjectsToUR(form.Text);
            else if (recordUndo)
                AddObjectsToUR(form.Text);
            foreach (IntPtr node in nodes)
                ScaleNode((ObjectHierarchyNode*)node, px, py, pz, sx, sy, sz);
            // Positions scale about the same pivot. With px = 10 and sx = 2, a position at x = 30
            // moves to 10 + (30 - 10) * 2 = 50. The loop condition skips every position when
            // resizePositionsToo is false.
            for (int i = 0; o.resizePositionsToo && i < site->numPositions; i++)
            {
                Position* p = site->GetPosition(i);
                p->coordinates_x = px + (p->coordinates_x - px) * sx;
                p->coordinates_y = py + (p->coordinates_y - py) * sy;
                p->coordinates_z = pz + (p->coordinates_z - pz) * sz;
            }
            // The grids and the hierarchy property grid are refreshed, and projectModified marks
            // the project as changed.
            UpdateGrids(site);
            projectModified = true;
            FillObjectHierarchyPropertyGrid(form);
            form.RedrawAllViewports();
        }

        /// <summary>
        /// Adapt Background: the stage's objects are scaled evenly so that their ground extent (the
        /// larger of width and depth) fills the stage (1000 units, the stage size in metres), and
        /// placed centred on the origin standing on y = 0. Positions stay.
        /// </summary>
        public unsafe void AdaptBackground(SiteForm form)
        {
            Site* site = (Site*)GetSitePointer(form.Text);
            // Indices 0 and 7 of the box arrays serve as the low and high corners on each axis.
            BoundingBox box = form.GetSelectedObjectBoundingBox("root");
            float extent = Math.Max(box.px[7] - box.px[0], box.pz[7] - box.pz[0]);
            // An empty or flat box returns before undo is recorded, and this check also keeps k
            // from dividing by zero.
            if (extent <= 0)
                return;
            AddObjectsToUR(form.Text);
            float k = 1000 / extent;
            // The root is scaled, and with it the whole object subtree.
            ObjectHierarchyNode* root = site->GetRootNode();
            // Scaled about the bottom centre, which is then moved to the origin.
            float cx = (box.px[0] + box.px[7]) / 2, cz = (box.pz[0] + box.pz[7]) / 2;
            ScaleNode(root, cx, box.py[0], cz, k, k, k);
            form.TranslateBackground(-cx, -box.py[0], -cz);
            projectModified = true;
            FillObjectHierarchyPropertyGrid(form);
            form.RedrawAllViewports();
        }
    }
}
