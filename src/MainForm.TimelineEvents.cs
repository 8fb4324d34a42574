/*
 * Event handlers on the main form connect the keyframing timelines, property grids, object
 * hierarchy tree and toolbars to the active SiteForm. Many handlers read the selection of the
 * beams or objects timeline and write edited values into the BeamCue or ObjectCue held in each
 * cue's Tag. They then redraw the left, front, top and perspective views of the active MDI child.
 * The selected keyframing tab decides which timeline reset, import and export act on. Keyframing
 * text moves through the clipboard, except that export writes it into the Script table while a
 * script connection is open.
 */
namespace QuaviVel
{
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;
    using VSDComponents;

    /// <summary>
    /// Members take the values 0 to 23 in declaration order, so inserting or reordering a member
    /// changes the number of every member after it.
    /// </summary>
    public enum COLOR_TYPE
    {
        COLOR_X_POSITION_VECTOR,
        COLOR_Y_POSITION_VECTOR,
        COLOR_Z_POSITION_VECTOR,
        COLOR_X_WORLD_VECTOR,
        COLOR_Y_WORLD_VECTOR,
        COLOR_Z_WORLD_VECTOR,
        COLOR_VIEWPORT_BACKGROUND,
        COLOR_WIREFRAME,
        COLOR_POSITION_TEXT,
        COLOR_POSITION_TAG,
        COLOR_HIGHLIGHT_POSITION_TEXT,
        COLOR_GRID,
        COLOR_TOOLS_1,
        COLOR_TOOLS_2,
        COLOR_TOOL_OPTIONS_BACK_COLOR,
        COLOR_TOOL_OPTIONS_TEXT_COLOR,
        COLOR_GROUPS_AND_POSITIONS_BACK_COLOR,
        COLOR_GROUPS_AND_POSITIONS_TEXT_COLOR,
        COLOR_POSITION_GRIDS_BACK_COLOR,
        COLOR_POSITION_GRIDS_TEXT_COLOR,
        COLOR_LIBRARY_BACK_COLOR,
        COLOR_LIBRARY_TEXT_COLOR,
        COLOR_EDITOR_CONTROL_BACK_COLOR,
        COLOR_EDITOR_CONTROL_TEXT_COLOR
    }

    /// <summary>
    /// Selects which snapshot type an undo/redo step carries. URO_POSITIONS goes with
    /// UndoRedoOperation_Positions and URO_OBJECTS goes with UndoRedoOperation_Objects. URO_NONE is
    /// 0, which is also the default of an unset field. URO_POSITIONSOBJECTS goes with
    /// UndoRedoOperation_PositionsObjects.
    /// </summary>
    public enum UNDOREDOOPERATION_TYPE : int
    {
        URO_NONE,
        URO_POSITIONS,
        URO_OBJECTS,
        URO_POSITIONSOBJECTS
    }

    public partial class MainForm : Form
    {
        /// <summary>
        /// Clears the internal rotation flag on every selected object cue, then redraws all four
        /// views of the active site so they stop showing that rotation.
        /// </summary>
        private void deleteInternalRotation_menuItem_Click(object sender, System.EventArgs e)
        {
            int i;
            if(this.objects_timeline.SelectedCues.Count > 0)
            {
                // With several cues selected, every cue is changed but the property grid is left
                // alone, because it only shows a cue when exactly one is selected.
                for(i = 0; i < this.objects_timeline.SelectedCues.Count; i++)
                {
                    ObjectCue objectCue = (this.objects_timeline.SelectedCues[i] as VSDComponents.TimelineCue).Tag as ObjectCue;
                    objectCue.internalRotationModifier = false;
                    if(this.objects_timeline.SelectedCues.Count == 1)
                    {
                        FillObjectsPropertyGrid(objectCue);
                    }
                }

                // The cast assumes every MDI child is a SiteForm; the four RedrawAll calls cover
                // each view the site shows.
                if (ActiveMdiChild != null)
                {
                    SiteForm activeMdiChild = ActiveMdiChild as SiteForm;
                    activeMdiChild.RedrawAll(activeMdiChild.leftView);
                    activeMdiChild.RedrawAll(activeMdiChild.frontView);
                    activeMdiChild.RedrawAll(activeMdiChild.topView);
                    activeMdiChild.RedrawAll(activeMdiChild.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Mirrors the internal rotation handler but clears the external rotation flag, with the
        /// same single-selection grid refresh and four-view redraw.
        /// </summary>
        private void deleteExternalRotation_menuItem_Click(object sender, System.EventArgs e)
        {
            int i;
            if (this.objects_timeline.SelectedCues.Count > 0)
            {
                for (i = 0; i < this.objects_timeline.SelectedCues.Count; i++)
                {
                    ObjectCue objectCue = (this.objects_timeline.SelectedCues[i] as VSDComponents.TimelineCue).Tag as ObjectCue;
                    objectCue.externalRotationModifier = false;
                    if (this.objects_timeline.SelectedCues.Count == 1)
                    {
                        FillObjectsPropertyGrid(objectCue);
                    }
                }

                if (ActiveMdiChild != null)
                {
                    SiteForm activeMdiChild = ActiveMdiChild as SiteForm;
                    activeMdiChild.RedrawAll(activeMdiChild.leftView);
                    activeMdiChild.RedrawAll(activeMdiChild.frontView);
                    activeMdiChild.RedrawAll(activeMdiChild.topView);
                    activeMdiChild.RedrawAll(activeMdiChild.perspectiveView);
                }
            }
        }

        private void beams_propertyGrid1_Resize(object sender, EventArgs e)
        {
        }

        private void objects_propertyGrid_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the objects property grid as wide as its panel and a fixed 38 pixels shorter, so a
        /// 400-pixel panel gives a 362-pixel grid.
        /// </summary>
        private void panel2_Resize_1(object sender, EventArgs e)
        {
            this.objects_propertyGrid.Height = this.objects_panel.Height - 38;
            this.objects_propertyGrid.Width = this.objects_panel.Width;
        }

        /// <summary>
        /// Same sizing rule for the beams grid but with a 96-pixel margin, so a 400-pixel panel
        /// gives a 304-pixel grid.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            this.beams_propertyGrid.Height = this.beams_panel.Height - 96;
            this.beams_propertyGrid.Width = this.beams_panel.Width;
        }

        /// <summary>
        /// The selected tab decides which timeline is reset; if neither keyframing tab is selected,
        /// nothing happens.
        /// </summary>
        private void resetKeyframing_menuItem_Click(object sender, System.EventArgs e)
        {
            if (this.keyframing_ultraTabControl.SelectedTab.TabPage == this.beams_ultraTabPageControl)
            {
                ResetBeamTimeline();
            }
            if (this.keyframing_ultraTabControl.SelectedTab.TabPage == this.objects_ultraTabPageControl)
            {
                ResetObjectTimeline();
            }
        }

        /// <summary>
        /// Imports keyframing text from the clipboard into the timeline of the selected tab.
        /// </summary>
        private void importKeyframingString_menuItem_Click(object sender, System.EventArgs e)
        {
            VSDComponents.Timeline timeline = null;
            if (this.keyframing_ultraTabControl.SelectedTab.TabPage == this.beams_ultraTabPageControl)
            {
                timeline = this.beams_timeline;
            }
            if (this.keyframing_ultraTabControl.SelectedTab.TabPage == this.objects_ultraTabPageControl)
            {
                timeline = this.objects_timeline;
            }
            // Import runs only while no script connection is open, and only when one of the two
            // keyframing tabs is selected.
            if (timeline != null && this.scriptConnection == null)
            {
                // GetData with autoConvert true returns text in any form convertible to plain
                // text; anything else becomes null through the as cast and is still passed to the
                // import method.
                string text = System.Windows.Forms.Clipboard.GetDataObject().GetData(DataFormats.Text, true) as string;
                if (timeline == this.objects_timeline)
                {
                    ImportObjectCommandString(text);
                }
                else
                {
                    this.ImportBeamCommandString(text);
                }
            }
        }

        /// <summary>
        /// Builds the command string for the selected tab's timeline and sends it either to the
        /// script database or to the clipboard.
        /// </summary>
        private void exportKeyframingString_menuItem_Click(object sender, System.EventArgs e)
        {
            VSDComponents.Timeline timeline = null;
            if (this.keyframing_ultraTabControl.SelectedTab.TabPage == this.beams_ultraTabPageControl)
            {
                timeline = this.beams_timeline;
            }
            if (this.keyframing_ultraTabControl.SelectedTab.TabPage == this.objects_ultraTabPageControl)
            {
                timeline = this.objects_timeline;
            }
            if (timeline != null)
            {
                string text = null;
                if (timeline == this.beams_timeline)
                {
                    text = BuildBeamCommandString();
                }
                if (timeline == this.objects_timeline)
                {
                    // The object export covers only the object named in the objectToModify combo
                    // box.
                    text = BuildObjectCommandString(this.objectToModify_comboBox.Text);
                }
                // A null string means no timeline was chosen, or the builder returned nothing, and
                // then nothing is written.
                if (text != null)
                {
                    // An open script connection sends the text to the database row for the current
                    // cue instead of the clipboard.
                    if (this.scriptConnection != null)
                    {
                        OleDbCommand insertScript = new OleDbCommand();
                        insertScript.CommandType = CommandType.Text;
                        // OleDb binds the ? placeholders by position rather than by name, so the
                        // two parameters must be added in the same order as the placeholders
                        // appear.
                        insertScript.CommandText = "UPDATE Script SET VisualEnvironment=? WHERE Cue=?";
                        insertScript.Parameters.AddWithValue("@VisualEnvironment", text);
                        insertScript.Parameters.AddWithValue("@Cue", this.scriptCueID);
                        insertScript.Connection = this.scriptConnection;
                        insertScript.ExecuteNonQuery();
                        insertScript.Dispose();
                    }
                    else
                    {
                        // Passing true keeps the text on the clipboard after the application
                        // exits.
                        System.Windows.Forms.Clipboard.SetDataObject(text, true);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the object chosen in the combo box the only selected object in the active site,
        /// then redraws every viewport.
        /// </summary>
        private void objectToModify_comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                SiteForm activeMdiChild = this.ActiveMdiChild as SiteForm;
                activeMdiChild.selectedObjects.Clear();
                activeMdiChild.selectedObjects.Add(this.objectToModify_comboBox.Text);
                activeMdiChild.RedrawAllViewports();
            }
        }

        /// <summary>
        /// Only the redraw is needed here; the transition display reads the check box state while
        /// drawing.
        /// </summary>
        private void showBeamTransitions_ultraCheckEditor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                SiteForm activeMdiChild = this.ActiveMdiChild as SiteForm;
                activeMdiChild.RedrawAll(activeMdiChild.leftView);
                activeMdiChild.RedrawAll(activeMdiChild.frontView);
                activeMdiChild.RedrawAll(activeMdiChild.topView);
                activeMdiChild.RedrawAll(activeMdiChild.perspectiveView);
            }
        }

        private void showObjectTransitions_ultraCheckEditor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                SiteForm activeMdiChild = this.ActiveMdiChild as SiteForm;
                activeMdiChild.RedrawAll(activeMdiChild.leftView);
                activeMdiChild.RedrawAll(activeMdiChild.frontView);
                activeMdiChild.RedrawAll(activeMdiChild.topView);
                activeMdiChild.RedrawAll(activeMdiChild.perspectiveView);
            }
        }

        /// <summary>
        /// Does nothing when no MDI child is open or the active child is not a SiteForm.
        /// </summary>
        private void createNode_menuItem_Click(object sender, System.EventArgs e)
        {
            SiteForm activeSiteForm = this.ActiveMdiChild as SiteForm;
            if (activeSiteForm != null)
            {
                this.CreateNode(activeSiteForm);
            }
        }

        // Removes the nodes selected in the tree, with their children.
        private void deleteNode_menuItem_Click(object sender, System.EventArgs e)
        {
            // Node keys are gathered first and the removal is done in one call, so RemoveNodes
            // never runs while SelectedNodes is being enumerated.
            SiteForm activeSiteForm = this.ActiveMdiChild as SiteForm;
            if (activeSiteForm != null)
            {
                System.Collections.ArrayList ids = new System.Collections.ArrayList();
                foreach (UltraTreeNode node in this.objectHierarchy_ultraTree.SelectedNodes)
                {
                    ids.Add(node.Key);
                }
                this.RemoveNodes(activeSiteForm, ids);
            }
        }

        private void objectHierarchy_ultraTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.objectHierarchy_ultraTree.SelectedNodes.Count == 1 && this.ActiveMdiChild != null)
            {
                SiteForm activeSiteForm = this.ActiveMdiChild as SiteForm;                               
            }
        }

        /// <summary>
        /// Both buttons share Select_Show_Positions; false selects or deselects the positions and
        /// true shows or hides them.
        /// </summary>
        private void selectDeselectPosition_ultraButton_Click(object sender, System.EventArgs e)
        {
            this.Select_Show_Positions(false);
        }

        private void showHidePosition_ultraButton_Click(object sender, System.EventArgs e)
        {
            this.Select_Show_Positions(true);
        }

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {

        }

        private void objectHierarchy_panel_Resize(object sender, EventArgs e)
        {
            // The hierarchy tree always takes the top half of its panel, rounded down by integer
            // division, so a 301-pixel panel gives 150.
            this.objectHierarchy_ultraTree.Height = this.objectHierarchy_panel.Height / 2;
        }

        /// <summary>
        /// Ctrl+C copies the selected beam cues, and Ctrl+V arms the paste tool on the beams
        /// timeline.
        /// </summary>
        private void beams_timeline_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
            {
                // Ctrl-C -> Copy
                if (e.KeyCode == Keys.C)
                {
                    // Each copy replaces the previous clipboard of cues; copying with nothing
                    // selected leaves it empty.
                    this.beamsCopiedCues.Clear();
                    for (int i = 0; i < this.beams_timeline.SelectedCues.Count; i++)
                    {
                        // Cues are cloned so that shifting their times below does not move the
                        // cues still on the timeline.
                        this.beamsCopiedCues.Add((this.beams_timeline.SelectedCues[i] as VSDComponents.TimelineCue).Clone());
                    }
                    // Finds the earliest time among the copies, using the first copy as the
                    // starting value so negative times are handled.
                    int minimum_time = 0;
                    for (int i = 0; i < this.beamsCopiedCues.Count; i++)
                    {
                        VSDComponents.TimelineCue posTimelineCue = this.beamsCopiedCues[i] as VSDComponents.TimelineCue;
                        if (i == 0)
                        {
                            minimum_time = posTimelineCue.Time;
                        }
                        else
                        {
                            int posTime = posTimelineCue.Time;
                            if (posTime < minimum_time)
                            {
                                minimum_time = posTime;
                            }
                        }
                    }
                    // Shifts every copy so the earliest lands at time 0 and the spacing between
                    // cues is kept: times 120, 150 and 200 become 0, 30 and 80.
                    for (int i = 0; i < this.beamsCopiedCues.Count; i++)
                    {
                        VSDComponents.TimelineCue posTimelineCue = this.beamsCopiedCues[i] as VSDComponents.TimelineCue;
                        posTimelineCue.Time -= minimum_time;
                    }
                }
                // Ctrl-V -> Paste
                if (e.KeyCode == Keys.V)
                {
                    // No cues are placed here; this only switches the timeline into paste mode and
                    // changes its cursor.
                    this.beams_timeline_tool = (int)ToolIndex.TL_PASTE;
                    this.beams_timeline.CursorType = VSDComponents.CursorViewType.Paste;
                }
            }
        }

        /// <summary>
        /// Same copy and paste handling as the beams timeline, but on the objects timeline, its
        /// copied-cue list and its tool field.
        /// </summary>
        private void objects_timeline_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
            {
                // Ctrl-C -> Copy
                if (e.KeyCode == Keys.C)
                {
                    this.objectsCopiedCues.Clear();
                    for (int i = 0; i < this.objects_timeline.SelectedCues.Count; i++)
                    {
                        this.objectsCopiedCues.Add((this.objects_timeline.SelectedCues[i] as VSDComponents.TimelineCue).Clone());
                    }
                    int minimum_time = 0;
                    for (int i = 0; i < this.objectsCopiedCues.Count; i++)
                    {
                        VSDComponents.TimelineCue posTimelineCue = this.objectsCopiedCues[i] as VSDComponents.TimelineCue;
                        if (i == 0)
                        {
                            minimum_time = posTimelineCue.Time;
                        }
                        else
                        {
                            int posTime = posTimelineCue.Time;
                            if (posTime < minimum_time)
                            {
                                minimum_time = posTime;
                            }
                        }
                    }
                    for (int i = 0; i < this.objectsCopiedCues.Count; i++)
                    {
                        VSDComponents.TimelineCue posTimelineCue = this.objectsCopiedCues[i] as VSDComponents.TimelineCue;
                        posTimelineCue.Time -= minimum_time;
                    }
                }
                // Ctrl-V -> Paste
                if (e.KeyCode == Keys.V)
                {
                    this.objects_timeline_tool = (int)ToolIndex.TL_PASTE;
                    this.objects_timeline.CursorType = VSDComponents.CursorViewType.Paste;
                }
            }
        }

        /// <summary>
        /// Double-clicking a library entry does the same as the View Site menu item.
        /// </summary>
        private void library_tree_DoubleClick(object sender, EventArgs e)
        {
            this.viewSite_menuItem_Click(sender,e);
        }

        /// <summary>
        /// Grid items are identified by their localized captions, so each caption must come from
        /// the same message key used here, or its browse button does nothing.
        /// </summary>
        private void libraryPanel_propertyGrid_OnInPlaceButtonDown(VSDPropertyInPlaceButtonDownEventArgs e)
        {
            if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_StageFilename")) == 0)
            {
                this.BrowseModelFilename(e);
            }
            if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_SkyFilename")) == 0)
            {
                this.BrowseSkyFilename(e);
            }
            if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_TerrainFilename")) == 0)
            {
                this.BrowseTerrainFilename(e);
            }
            
        }

        /// <summary>
        /// Writes an edited beam property back into the single selected cue's BeamCue; nothing
        /// changes when zero or several cues are selected.
        /// </summary>
        private void beams_propertyGrid_OnValueChanged(VSDPropertyValueChangedEventArgs e)
        {
            if (beams_timeline.SelectedCues.Count == 1)
            {
                BeamCue beamCue = (this.beams_timeline.SelectedCues[0] as VSDComponents.TimelineCue).Tag as BeamCue;
                // Each caption fixes the item type; a float caption read as another item type
                // would fail in the cast.
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_PanAngle")) == 0)
                {
                    beamCue.pan = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_TiltAngle")) == 0)
                {
                    beamCue.tilt = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_SideAngle")) == 0)
                {
                    beamCue.side = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_Color")) == 0)
                {
                    Color clr = (e.Item as VSDComponents.VSDPropertyGridItemColor).Value;
                    // Masking with 16777215 drops the alpha byte of the ARGB value and keeps only
                    // the red, green and blue bytes.
                    int value = clr.ToArgb() & 16777215;
                    // Swaps the red and blue bytes while green stays in place, so pure red (value
                    // 16711680) is stored as 255 and pure blue (255) as 16711680.
                    beamCue.color = (((value >> 16 & 255) + ((value & 255) * 65536)) + (value & 65280));
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_Length")) == 0)
                {
                    beamCue.length = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_Brightness")) == 0)
                {
                    beamCue.brightness = (e.Item as VSDComponents.VSDPropertyGridItemInteger).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_StartDiameter")) == 0)
                {
                    beamCue.startDiameter = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_EndDiameter")) == 0)
                {
                    beamCue.endDiameter = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }

                if (ActiveMdiChild != null)
                {
                    SiteForm activeSiteForm = ActiveMdiChild as SiteForm;
                    // The site's selected position is reset from the starting-position combo
                    // before redrawing, so the views draw the beam at that position.
                    activeSiteForm.selectedPositionName = this.startingPosition_comboBox.Text;
                    activeSiteForm.RedrawAll(activeSiteForm.leftView);
                    activeSiteForm.RedrawAll(activeSiteForm.frontView);
                    activeSiteForm.RedrawAll(activeSiteForm.topView);
                    activeSiteForm.RedrawAll(activeSiteForm.perspectiveView);
                }
            }   
        }

        /// <summary>
        /// Writes an edited movement or rotation value into the single selected object cue; nothing
        /// changes when zero or several cues are selected.
        /// </summary>
        private void objects_propertyGrid_OnValueChanged(VSDPropertyValueChangedEventArgs e)
        {
            if (this.objects_timeline.SelectedCues.Count == 1)
            {
                ObjectCue objectCue = (this.objects_timeline.SelectedCues[0] as VSDComponents.TimelineCue).Tag as ObjectCue;
                // Captions are matched against localized messages, so each grid item's caption
                // must come from the same message key for its value to reach the cue.
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_XMovement")) == 0)
                {
                    objectCue.xMovement = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_YMovement")) == 0)
                {
                    objectCue.yMovement = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ZMovement")) == 0)
                {
                    objectCue.zMovement = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_IntPanAngle")) == 0)
                {
                    objectCue.intPan = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_IntTiltAngle")) == 0)
                {
                    objectCue.intTilt = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_IntSideAngle")) == 0)
                {
                    objectCue.intSide = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ExtAngle")) == 0)
                {
                    objectCue.extAngle = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ExtAxisX")) == 0)
                {
                   objectCue.extAxisX = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ExtAxisY")) == 0)
                {
                    objectCue.extAxisY = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ExtAxisZ")) == 0)
                {
                   objectCue.extAxisZ = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ExtCenterX")) == 0)
                {
                    objectCue.extCenterX = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ExtCenterY")) == 0)
                {
                    objectCue.extCenterY = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                if (string.Compare(e.Item.Caption, this.messages.getMessage("Frm3DPMainForm_ExtCenterZ")) == 0)
                {
                    objectCue.extCenterZ = (e.Item as VSDComponents.VSDPropertyGridItemFloat).Value;
                }
                
                // Redraws only after the cue has been updated, so the views show the new value.
                if (this.ActiveMdiChild != null)
                {
                    SiteForm activeSiteForm = this.ActiveMdiChild as SiteForm;
                    activeSiteForm.RedrawAll(activeSiteForm.leftView);
                    activeSiteForm.RedrawAll(activeSiteForm.frontView);
                    activeSiteForm.RedrawAll(activeSiteForm.topView);
                    activeSiteForm.RedrawAll(activeSiteForm.perspectiveView);
                }                
            }
        }

        /// <summary>
        /// Keeps the show-toolbar state buttons checked to match whether their toolbars are
        /// visible, for example after the user closes a toolbar directly.
        /// </summary>
        private void ultraToolbarsManager1_ToolbarModified(object sender, ToolbarModifiedEventArgs e)
        {
            if (string.Compare(e.Toolbar.Key, "ToolBox") == 0)
            {
                if (e.Toolbar.Visible)
                {
                    (this.ultraToolbarsManager1.Tools["showMainToolbar"] as StateButtonTool).Checked = true;
                }
                else
                {
                    (this.ultraToolbarsManager1.Tools["showMainToolbar"] as StateButtonTool).Checked = false;
                }
            }
            if (string.Compare(e.Toolbar.Key, "PreferencesToolbar") == 0)
            {
                if (e.Toolbar.Visible)
                {
                    (this.ultraToolbarsManager1.Tools["showPreferencesToolbar"] as StateButtonTool).Checked = true;
                }
                else
                {
                    (this.ultraToolbarsManager1.Tools["showPreferencesToolbar"] as StateButtonTool).Checked = false;
                }
            }
        }

        /// <summary>
        /// The first tick after the form is shown can open the project wizard; later ticks come
        /// every 10 seconds and only set activatedVersion.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the body runs and restarted at the end, so a tick cannot
            // start again while the wizard is open.
            this.timer1.Enabled = false;
            this.activatedVersion = 256;
            // showedFirstTime is cleared before the wizard opens, so the wizard is offered at most
            // once even though the timer keeps running.
            if (this.showedFirstTime)
            {
                this.showedFirstTime = false;
                if (this.options.showWizardAtStartup)
                {
                    this.ShowProjectWizard();
                }
                // Interval is in milliseconds, so later ticks arrive every 10 seconds.
                this.timer1.Interval = 10000;
            }
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// F1 opens the user guide; any other key is ignored here.
        /// </summary>
        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F1)
            {
                ShowUserGuide();
            }
        }

        /// <summary>
        /// Rebuilds the group panel for the active child whenever the group type changes; nothing
        /// happens with no child open.
        /// </summary>
        private void groupType_comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                UpdateGroupPanel(this.ActiveMdiChild);
            }
        }
    }
}
