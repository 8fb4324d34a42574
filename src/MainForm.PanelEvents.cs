/*
 * Event handlers for the main form's library tree, selection and group list views, dock pane menu
 * items and position grid. Text typed in the UI is turned into native engine strings, which are
 * used to find or overwrite Site, Position and Group records through pointers; the site views are
 * then redrawn and projectModified is set. Paired fields carry state between handlers: each
 * BeforeLabelEdit handler sets a flag and saves the old label for its AfterLabelEdit partner.
 * siteGrid_BeforeCellUpdate records the row's position name before a grid cell changes.
 */
namespace QuaviVel
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Text;
    using Localization;
    using System.Security;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinGrid;

    public unsafe partial class MainForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Opens a modal dialog filled from the selected library site and, on OK, writes the edited
        /// values back into that native Site record. Any open child window for the site is closed
        /// first and rebuilt afterwards, so it shows the new values.
        /// </summary>
        private void editSite_menuItem_Click(object sender, System.EventArgs e)
        {
            // Acts only when exactly one tree node is selected and that node is not the one keyed
            // "ROOT". With no selection, several selected nodes, or only the root selected,
            // nothing happens.
            if ((this.library_tree.SelectedNodes.Count == 1) && (String.Compare(this.library_tree.SelectedNodes[0].Key, "ROOT") != 0))
            {
                // The old name is kept as .NET text. It is needed after the dialog closes to find
                // the child window tagged with it, because the name field may be edited.
                String selectedSiteName = this.library_tree.SelectedNodes[0].Text;
                // Site names are looked up as native engine strings, so the .NET text is
                // converted first and the temporary is released right after the lookup.
                MiveBex_Framework.Collections.String * selected_site_name_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(selectedSiteName);

                // The returned pointer refers to the library's own Site record, so every write
                // through selected_site below changes the library directly.
                MiveBex_Fireworks.Positions.Site * selected_site = ((MiveBex_Fireworks.Positions.SiteLibrary *) this.library)->GetSite(selected_site_name_pgs);

                if (selected_site_name_pgs != null)
                {
                    // Each native string made by NETString_To_PGString is released with Destroy and
                    // then DestructorOperatorDelete, in that order, and only when the conversion returned non-null.
                    // Every temporary in this file follows the same pattern.
                    selected_site_name_pgs->Destroy();
                    MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(selected_site_name_pgs);
                }

                // The dialog is filled by hand from the native record. Each field is converted
                // back to .NET text or formatted with Convert.ToString.
                EditSiteForm editSiteForm = new EditSiteForm();
                editSiteForm.Text = this.messages.getMessage("Frm3DPEditSite_MainTitle_Edit");

                // The tile counts are copied into locals before display; the same locals are
                // reused to hold the parsed values when the dialog is applied.
                int u_tile, v_tile;
                u_tile = selected_site->tileUV.u;
                v_tile = selected_site->tileUV.v;
                editSiteForm.siteName_text.Text = VSDSupport.General.PGString_To_NETString(&selected_site->name);
                editSiteForm.stageFilename_text.Text = VSDSupport.General.PGString_To_NETString(&selected_site->stageFilename);
                editSiteForm.stageSize_text.Text = Convert.ToString(selected_site->stageSize);
                editSiteForm.squareSize_text.Text = Convert.ToString(selected_site->squareSize);
                editSiteForm.uTile_ultraTextEditor.Text = Convert.ToString(u_tile);
                editSiteForm.vTile_ultraTextEditor.Text = Convert.ToString(v_tile);
                editSiteForm.skyFilename_ultraTextEditor.Text = VSDSupport.General.PGString_To_NETString(&selected_site->skyFilename);
                editSiteForm.terrainFilename_ultraTextEditor.Text = VSDSupport.General.PGString_To_NETString(&selected_site->terrainFilename);

                // All captions are looked up by key in the message table rather than written in
                // the code.
                editSiteForm.siteName_label.Text = this.messages.getMessage("Frm3DPEditSite_SiteName");
                editSiteForm.stageFilename_label.Text = this.messages.getMessage("Frm3DPEditSite_StageFilename");
                editSiteForm.stageSize_label.Text = this.messages.getMessage("Frm3DPEditSite_StageSize");
                editSiteForm.squareSize_label.Text = this.messages.getMessage("Frm3DPEditSite_SquareSize");
                editSiteForm.createApply_ultraButton.Text = this.messages.getMessage("Txt3DPApplyButton");
                editSiteForm.cancel_ultraButton.Text = this.messages.getMessage("Txt3DPCancelButton");
                editSiteForm.skyFilename_label.Text = this.messages.getMessage("Frm3DPEditSite_SkyFilename");
                editSiteForm.terrainFilename_label.Text = this.messages.getMessage("Frm3DPEditSite_TerrainFilename");
                editSiteForm.uTile_label.Text = this.messages.getMessage("Frm3DPEditSite_TerrainUTile");
                editSiteForm.vTile_label.Text = this.messages.getMessage("Frm3DPEditSite_TerrainVTile");


                // The input boxes take the editor control colours, and the dialog the tool
                // options background.
                editSiteForm.siteName_text.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.stageFilename_text.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.stageSize_text.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.squareSize_text.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.siteName_text.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                editSiteForm.stageFilename_text.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                editSiteForm.stageSize_text.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                editSiteForm.squareSize_text.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                editSiteForm.BackColor = GetOptionColor(COLOR_TYPE.COLOR_TOOL_OPTIONS_BACK_COLOR);

                editSiteForm.uTile_ultraTextEditor.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.vTile_ultraTextEditor.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.skyFilename_ultraTextEditor.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.terrainFilename_ultraTextEditor.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
                editSiteForm.uTile_ultraTextEditor.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                editSiteForm.vTile_ultraTextEditor.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                editSiteForm.skyFilename_ultraTextEditor.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
                editSiteForm.terrainFilename_ultraTextEditor.Appearance.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);

                // The check box is shown but cannot be changed from this dialog.
                editSiteForm.useStageAsGround_checkBox.Enabled = false;

                // isVersion51 is true whenever activatedVersion is anything other than 0x0100, and
                // false only for that exact value.
                editSiteForm.isVersion51 = this.activatedVersion != 0x0100;

                // ShowDialog blocks until the dialog closes. A form shown this way is not disposed
                // automatically on close, which is why Dispose is called at the end.
                DialogResult dialogResult = editSiteForm.ShowDialog();

                // Any result other than OK leaves the site record untouched; the dialog is still
                // disposed.
                if (dialogResult == DialogResult.OK)
                {
                    // Records whether a child window for this site was open, so it can be
                    // recreated after the changes.
                    bool siteModified = false;

                    // Child windows are matched by their Tag, which must hold the site name as a
                    // string. A Tag of another type becomes null through the cast, never compares
                    // equal and is skipped.
                    for (int i = 0; i < this.MdiChildren.Length; i++)
                    {
                        Form child = this.MdiChildren[i];

                        if ((child.Tag != null) && (String.Compare(child.Tag as String, selectedSiteName) == 0))
                        {
                            siteModified = true;
                            // The window is closed before the record changes. The loop stops at
                            // the first match, so at most one window is closed.
                            child.Close();
                            break;
                        }
                    }

                    // Every text field follows the same order: convert, Assign into the site's
                    // field, then release the temporary. The name is written first, so later
                    // lookups by the old name no longer find this site.
                    MiveBex_Framework.Collections.String * site_name_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(editSiteForm.siteName_text.Text);

                    // Assign copies the converted text into the site's own string field. After that
                    // the temporary can be released without affecting the stored name.
                    selected_site->name.Assign(site_name_pgs);

                    if (site_name_pgs != null)
                    {
                        site_name_pgs->Destroy();
                        MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(site_name_pgs);
                    }

                    MiveBex_Framework.Collections.String * stage_filename_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(editSiteForm.stageFilename_text.Text);

                    selected_site->stageFilename.Assign(stage_filename_pgs);

                    if (stage_filename_pgs != null)
                    {
                        stage_filename_pgs->Destroy();
                        MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(stage_filename_pgs);
                    }

                    // Stage size and square size are parsed by Module1.ToSingleOrZero, the tile
                    // counts below by Module1.ToInt32OrZero.
                    selected_site->stageSize = Module1.ToSingleOrZero(editSiteForm.stageSize_text.Text);
                    selected_site->squareSize = Module1.ToSingleOrZero(editSiteForm.squareSize_text.Text);

                    MiveBex_Framework.Collections.String * sky_filename_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(editSiteForm.skyFilename_ultraTextEditor.Text);

                    selected_site->skyFilename.Assign(sky_filename_pgs);

                    if (sky_filename_pgs != null)
                    {
                        sky_filename_pgs->Destroy();
                        MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(sky_filename_pgs);
                    }

                    MiveBex_Framework.Collections.String * terrain_filename_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(editSiteForm.terrainFilename_ultraTextEditor.Text);

                    selected_site->terrainFilename.Assign(terrain_filename_pgs);

                    if (terrain_filename_pgs != null)
                    {
                        terrain_filename_pgs->Destroy();
                        MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(terrain_filename_pgs);
                    }

                    // With the tiles set, all dialog fields have been copied into the record. For
                    // example, entering 4 and 2 stores tileUV.u = 4 and tileUV.v = 2.
                    u_tile = Module1.ToInt32OrZero(editSiteForm.uTile_ultraTextEditor.Text);
                    v_tile = Module1.ToInt32OrZero(editSiteForm.vTile_ultraTextEditor.Text);
                    selected_site->tileUV.u = u_tile;
                    selected_site->tileUV.v = v_tile;

                    if (siteModified == true)
                    {
                        // Recreates the window from the updated record. The new window can only
                        // take the new name from there, because the old one was tagged with the
                        // previous name.
                        CreateFormForSite(selected_site);
                    }

                    // The grids, library tree and property grid are rebuilt only after every field
                    // is written, so they all show the edited values, including a renamed site.
                    this.projectModified = true;
                    LoadGrids();
                    RefreshLibraryTree();
                    FillLibraryPanelPropertyGrid();
                }

                // Dispose runs on both the OK path and the cancel path, but only when the
                // selection check at the top passed.
                editSiteForm.Dispose();
            }
        }

        /// <summary>
        /// Commits a rename typed into the selected-positions list. The position is found by the
        /// label saved in BeforeLabelEdit and given the new name, and the active site's views and
        /// grids are refreshed.
        /// </summary>
        private void selectedPositions_listView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            // With no active child window there is no site to change. The edit flag is still
            // cleared at the end.
            if (this.ActiveMdiChild != null)
            {
                // The cast yields null if the active child is not a SiteForm; the code below
                // assumes it is.
                SiteForm siteForm = (this.ActiveMdiChild as SiteForm);

                // This flag is set only by BeforeLabelEdit, so an AfterLabelEdit without a
                // matching Before does nothing.
                if (this.editingSelectedPositionLabel == true)
                {
                    // WinForms passes a null Label when the user cancels the edit. In that case
                    // the stored name stays as it is.
                    if (e.Label != null)
                    {
                        MiveBex_Framework.Collections.String * selected_position_label_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(this.selectedPositionLabel);

                        // The lookup uses the label saved before editing. The list item already
                        // shows the new text, which the site does not yet know.
                        MiveBex_Fireworks.Positions.Position * selected_position = ((MiveBex_Fireworks.Positions.Site *) GetSitePointer(siteForm.Text))->GetPosition(selected_position_label_pgs);

                        if (selected_position_label_pgs != null)
                        {
                            selected_position_label_pgs->Destroy();
                            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(selected_position_label_pgs);
                        }

                        MiveBex_Framework.Collections.String * new_selected_position_label_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(e.Label);

                        selected_position->position_name.Assign(new_selected_position_label_pgs);

                        if (new_selected_position_label_pgs != null)
                        {
                            new_selected_position_label_pgs->Destroy();
                            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(new_selected_position_label_pgs);
                        }

                        // Each of the four viewports is redrawn, so the new name appears in all of
                        // them.
                        siteForm.RedrawAll(siteForm.leftView);
                        siteForm.RedrawAll(siteForm.frontView);
                        siteForm.RedrawAll(siteForm.topView);
                        siteForm.RedrawAll(siteForm.perspectiveView);
                        // The grids are refreshed from the same site record, so their name column
                        // matches the new label.
                        UpdateGrids(GetSitePointer(siteForm.Text));
                        this.projectModified = true;
                    }
                }
            }

            // The flag is cleared on every path, including cancel and no active window, so the
            // next edit starts clean.
            this.editingSelectedPositionLabel = false;
        }

        /// <summary>
        /// Runs before a label edit in the selected-positions list. It saves the item's current
        /// text so AfterLabelEdit can find the position under its old name.
        /// </summary>
        private void selectedPositions_listView_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            this.editingSelectedPositionLabel = true;
            // The name is taken from the first subitem, which holds the item's own text.
            this.selectedPositionLabel = this.selectedPositions_listView.Items[e.Item].SubItems[0].Text;
        }

        /// <summary>
        /// Creates a group in the active site from the name in newGroupName_textBox, sets its type
        /// from the combo box and adds every name now in the selected-positions list.
        /// </summary>
        private void addGroup_button_Click(object sender, System.EventArgs e)
        {
            // An empty libraryFilename means no project exists yet. An error box is shown and
            // nothing is created.
            if (this.libraryFilename.Length == 0)
            {
                VSDSupport.Messages.ShowMessageBox(this.messages.getMessage("Frm3DPErrorMessage_Title"), this.messages.getMessage("Frm3DPErrorMessage_ProjectNotCreated"));
            }
            else if (this.ActiveMdiChild != null)
            {
                SiteForm siteForm = (this.ActiveMdiChild as SiteForm);

                // This one native name is used for the duplicate check, the add and the fetch
                // below. It is released only at the end, or on the early return.
                MiveBex_Framework.Collections.String * new_group_name_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(this.newGroupName_textBox.Text);

                // A group with this name already exists: the temporary is released, a message box
                // is shown, and the handler returns without changing anything.
                if (((MiveBex_Fireworks.Positions.Site *) GetSitePointer(siteForm.Text))->GetGroup(new_group_name_pgs) != null)
                {
                    if (new_group_name_pgs != null)
                    {
                        new_group_name_pgs->Destroy();
                        MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(new_group_name_pgs);
                    }

                    VSDSupport.Messages.ShowMessageBox(this.messages.getMessage("Msg3DPMessageBox_Title"), this.messages.getMessage("Msg3DPMessageBox_GroupExists"));
                    return;
                }

                ((MiveBex_Fireworks.Positions.Site *) GetSitePointer(siteForm.Text))->AddGroup(new_group_name_pgs);

                MiveBex_Fireworks.Positions.Group * group_pointer = ((MiveBex_Fireworks.Positions.Site *) GetSitePointer(siteForm.Text))->GetGroup(new_group_name_pgs);

                // Combo index 0 gives group type 1 and index 1 gives type 2. Any other index
                // leaves type as AddGroup set it.
                if (this.groupType_comboBox.SelectedIndex == 0)
                {
                    group_pointer->type = 1;
                }

                if (this.groupType_comboBox.SelectedIndex == 1)
                {
                    group_pointer->type = 2;
                }

                // Positions are added in list order. An empty list creates a group with no
                // position names.
                for (int i = 0; i < this.selectedPositions_listView.Items.Count; i++)
                {
                    MiveBex_Framework.Collections.String * position_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(this.selectedPositions_listView.Items[i].SubItems[0].Text);

                    // Each listed position name is added to the group's position names.
                    group_pointer->positionNames.Add(position_pgs);

                    if (position_pgs != null)
                    {
                        position_pgs->Destroy();
                        MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(position_pgs);
                    }

                }

                // The group panel is refreshed before the name temporary is released; it reads
                // from the site, not from that string.
                UpdateGroupPanel(siteForm);

                if (new_group_name_pgs != null)
                {
                    new_group_name_pgs->Destroy();
                    MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(new_group_name_pgs);
                }
            }
        }

        /// <summary>
        /// Commits a group rename typed into the groups list. The group is found by its old name,
        /// saved in BeforeLabelEdit, and gets the new one.
        /// </summary>
        private void groups_listView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                // The rename is applied to the site only while the group type combo box has index
                // 0. With any other index the site keeps the old name, but the edit flag is still
                // cleared.
                if (this.groupType_comboBox.SelectedIndex == 0)
                {

                    SiteForm siteForm = (this.ActiveMdiChild as SiteForm);

                    if (this.editingGroupLabel == true)
                    {
                        if (e.Label != null)
                        {
                            MiveBex_Framework.Collections.String * old_group_label_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(this.groupLabel);

                            // The lookup uses the saved old label, because the list item text has
                            // already changed.
                            MiveBex_Fireworks.Positions.Group * selected_group = ((MiveBex_Fireworks.Positions.Site *) GetSitePointer(siteForm.Text))->GetGroup(old_group_label_pgs);

                            if (old_group_label_pgs != null)
                            {
                                old_group_label_pgs->Destroy();
                                MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(old_group_label_pgs);
                            }

                            MiveBex_Framework.Collections.String * new_group_label_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(e.Label);

                            // Assign copies the new text into the group's name, so the temporary
                            // can be released right after.
                            selected_group->name.Assign(new_group_label_pgs);

                            if (new_group_label_pgs != null)
                            {
                                new_group_label_pgs->Destroy();
                                MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(new_group_label_pgs);
                            }

                            // All four viewports are redrawn so the new group name appears in
                            // every view.
                            siteForm.RedrawAll(siteForm.leftView);
                            siteForm.RedrawAll(siteForm.frontView);
                            siteForm.RedrawAll(siteForm.topView);
                            siteForm.RedrawAll(siteForm.perspectiveView);
                            this.projectModified = true;
                        }
                    }
                }
            }
            // Cleared on every path, including cancel and a non-zero combo index.
            this.editingGroupLabel = false;
        }

        /// <summary>
        /// Saves the group's current name and marks a label edit as in progress. This lets
        /// AfterLabelEdit find the group, and the Delete handler is blocked while the edit is open.
        /// </summary>
        private void groups_listView_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            this.editingGroupLabel = true;
            this.groupLabel = this.groups_listView.Items[e.Item].SubItems[0].Text;
        }

        /// <summary>
        /// Deletes the selected group from the active site when Delete is pressed. The delete only
        /// happens with exactly one group selected and no label edit in progress.
        /// </summary>
        private void groups_listView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                if (this.groups_listView.SelectedIndices.Count == 1)
                {
                    // While a label is being edited, Delete belongs to the text box, so it must
                    // not remove the group.
                    if (this.editingGroupLabel == false)
                    {
                        if (e.KeyData == System.Windows.Forms.Keys.Delete)
                        {
                            SiteForm siteForm = (this.ActiveMdiChild as SiteForm);
                            // The group is named by the selected item's first subitem text. The
                            // site is told to remove the group with that name.
                            MiveBex_Framework.Collections.String * group_name_pgs = (MiveBex_Framework.Collections.String *) VSDSupport.General.NETString_To_PGString(this.groups_listView.Items[this.groups_listView.SelectedIndices[0]].SubItems[0].Text);

                            ((MiveBex_Fireworks.Positions.Site *) GetSitePointer(siteForm.Text))->RemoveGroup(group_name_pgs);

                            if (group_name_pgs != null)
                            {
                                group_name_pgs->Destroy();
                                MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(group_name_pgs);
                            }

                            // Removing the list item clears the selection, so SelectedIndices is
                            // not read again after this line.
                            this.groups_listView.Items.RemoveAt(this.groups_listView.SelectedIndices[0]);
                            // The group panel and all four viewports are refreshed so the removed
                            // group no longer appears.
                            UpdateGroupPanel(siteForm);
                            siteForm.RedrawAll(siteForm.leftView);
                            siteForm.RedrawAll(siteForm.frontView);
                            siteForm.RedrawAll(siteForm.topView);
                            siteForm.RedrawAll(siteForm.perspectiveView);
                            this.projectModified = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches the dock pane keyed "library" between shown and closed. The tool options,
        /// groups/selections and position grid handlers below work the same way with their own
        /// keys.
        /// </summary>
        private void showLibraryWindow_menuItem_Click(object sender, System.EventArgs e)
        {
            // Closed reports the pane's current state: a closed pane is shown, and any other pane
            // is closed.
            if (this.ultraDockManager1.ControlPanes["library"].Closed == true)
            {
                this.ultraDockManager1.ControlPanes["library"].Show();
            }
            else
            {
                this.ultraDockManager1.ControlPanes["library"].Close();
            }    
        }

        private void showToolOptionsWindow_menuItem_Click(object sender, System.EventArgs e)
        {
            if (this.ultraDockManager1.ControlPanes["tool_options"].Closed == true)
            {
                this.ultraDockManager1.ControlPanes["tool_options"].Show();
            }
            else
            {
                this.ultraDockManager1.ControlPanes["tool_options"].Close();
            }    
        }

        private void showGroupsAndSelectionsWindow_menuItem_Click(object sender, System.EventArgs e)
        {
            if (this.ultraDockManager1.ControlPanes["groups_selections"].Closed == true)
            {
                this.ultraDockManager1.ControlPanes["groups_selections"].Show();
            }
            else
            {
                this.ultraDockManager1.ControlPanes["groups_selections"].Close();
            }    
        }

        private void showPositionGrids_menuItem_Click(object sender, System.EventArgs e)
        {
            if (this.ultraDockManager1.ControlPanes["positions_grid"].Closed == true)
            {
                this.ultraDockManager1.ControlPanes["positions_grid"].Show();
            }
            else
            {
                this.ultraDockManager1.ControlPanes["positions_grid"].Close();
            }   
        }

        private void toolOptions_panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void siteName_ultraTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void stageSize_ultraTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void squareSize_ultraTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void siteName_ultraTextEditor_Leave(object sender, System.EventArgs e)
        {
        }

        private void stageSize_ultraTextEditor_Leave(object sender, System.EventArgs e)
        {
        }

        private void squareSize_ultraTextEditor_Leave(object sender, System.EventArgs e)
        {
        }

        private void uTile_ultraTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void vTile_ultraTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void pan_ultraTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void tilt_ultraTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void uTile_ultraTextEditor_Leave(object sender, System.EventArgs e)
        {
        }

        private void vTile_ultraTextEditor_Leave(object sender, System.EventArgs e)
        {
        }

        private void pan_ultraTextEditor_Leave(object sender, System.EventArgs e)
        {
        }

        private void tilt_ultraTextEditor_Leave(object sender, System.EventArgs e)
        {
        }

        private void stageFilenameBrowse_ultraButton_Click(object sender, System.EventArgs e)
        {
        }

        private void groupsAndPositions_panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void library_panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the library tree at half the panel's height. Integer division drops the remainder,
        /// so a 601-pixel panel gives a 300-pixel tree.
        /// </summary>
        private void library_panel_Resize(object sender, System.EventArgs e)
        {
            this.library_tree.Height = (this.library_panel.Height/2);
        }

        /// <summary>
        /// Lays out the position database panel: the grid tab control fills the client width and
        /// all but a 70-pixel strip at the bottom, and the controls in that strip are placed at
        /// fixed offsets from the bottom edge.
        /// </summary>
        private void positionDatabase_panel_Resize(object sender, System.EventArgs e)
        {
            int height = this.positionDatabase_panel.ClientSize.Height;
            // For example, a 400-pixel client height gives a 330-pixel tab control, leaving rows
            // 330 to 399 free for the controls.
            this.grid_ultraTabControl.Size = new System.Drawing.Size(this.positionDatabase_panel.ClientSize.Width, this.positionDatabase_panel.ClientSize.Height - 70);

            // Each control keeps its X position; only Y follows the panel height. The lower row's
            // buttons and text editors sit 33 pixels above the bottom edge.
            this.createPosition_ultraButton.Location = new System.Drawing.Point(this.createPosition_ultraButton.Location.X, height - 33);
            // Labels sit 29 pixels above the bottom edge, 4 pixels lower than the text editors
            // beside them. With a 400-pixel height that is 371 against 367.
            this.positionName_ultraLabel.Location = new System.Drawing.Point(this.positionName_ultraLabel.Location.X, height - 29);
            this.vectorYPan_ultraLabel.Location = new System.Drawing.Point(this.vectorYPan_ultraLabel.Location.X, height - 29);
            this.vectorYTilt_ultraLabel.Location = new System.Drawing.Point(this.vectorYTilt_ultraLabel.Location.X, height - 29);
            this.positionName_ultraTextEditor.Location = new System.Drawing.Point(this.positionName_ultraTextEditor.Location.X, height - 33);
            this.vectorYPan_ultraTextEditor.Location = new System.Drawing.Point(this.vectorYPan_ultraTextEditor.Location.X, height - 33);
            this.vectorYTilt_ultraTextEditor.Location = new System.Drawing.Point(this.vectorYTilt_ultraTextEditor.Location.X, height - 33);
            // The select/deselect and show/hide buttons form an upper row, 64 pixels above the
            // bottom edge. With a 400-pixel height they sit at Y = 336, just below the grid's
            // bottom edge at 330.
            this.selectDeselectPosition_ultraButton.Location = new System.Drawing.Point(this.selectDeselectPosition_ultraButton.Location.X, height - 64);
            this.showHidePosition_ultraButton.Location = new System.Drawing.Point(this.showHidePosition_ultraButton.Location.X, height - 64);
        }

        /// <summary>
        /// Keyboard handling for the position grid on the selected tab. F9 fills down, Return
        /// toggles editing, Ctrl+C copies, Ctrl+V pastes, and the arrow keys move while in edit
        /// mode. Other keys without Shift or Ctrl start an edit.
        /// </summary>
        private void siteGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // An empty libraryFilename means no project exists yet. An error box is shown and no
            // key is handled.
            if (this.libraryFilename.Length == 0)
            {
                VSDSupport.Messages.ShowMessageBox(this.messages.getMessage("Frm3DPErrorMessage_Title"), this.messages.getMessage("Frm3DPErrorMessage_ProjectNotCreated"));
            }
            else
            {
                // The grid is the first control on the selected tab page. The tab's text is the
                // site name, used below to find the site's window and its native record.
                UltraGrid ultraGrid = (this.grid_ultraTabControl.SelectedTab.TabPage.Controls[0] as UltraGrid);
                Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource = ultraGrid.DataSource as Infragistics.Win.UltraWinDataSource.UltraDataSource;

                // Every key that changes data first calls AddPositionsToUR with the site name,
                // before the grid or site is modified.
                if (e.KeyCode == System.Windows.Forms.Keys.F9)
                {
                    SiteForm activeForm = this.SearchSiteForm(this.grid_ultraTabControl.SelectedTab.Text) as SiteForm;

                    // AddPositionsToUR is called before FillDown, so it runs ahead of the grid
                    // change.
                    AddPositionsToUR(this.grid_ultraTabControl.SelectedTab.Text);
                    FillDown(ultraGrid, ultraDataSource);

                    // The site may have no open window. Then SearchSiteForm yields null and only
                    // the grid changes.
                    if (activeForm != null)
                    {
                        activeForm.RedrawAllViewports();
                    }

                    this.projectModified = true;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Return toggles edit mode. Outside edit mode it starts an edit; inside it,
                    // AddPositionsToUR runs and the edit is ended.
                    if ((ultraGrid.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == 0)
                    {
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                        // AddPositionsToUR runs before ExitEditMode, while the cell is still being
                        // edited.
                        AddPositionsToUR(this.grid_ultraTabControl.SelectedTab.Text);
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        this.projectModified = true;
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.C)
                {
                    // C and V act only with Control held. Without it the key is taken by this
                    // branch and does nothing.
                    if (e.Control == true)
                    {
                        CopySelectedCells(ultraGrid);
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V)
                {
                    if (e.Control == true)
                    {
                        SiteForm activeForm = this.SearchSiteForm(this.grid_ultraTabControl.SelectedTab.Text) as SiteForm;
                        // Same order as F9: AddPositionsToUR first, then paste into the site
                        // record and the grid, then redraw the window if one is open.
                        AddPositionsToUR(this.grid_ultraTabControl.SelectedTab.Text);
                        PasteSelectedCells(GetSitePointer(this.grid_ultraTabControl.SelectedTab.Text), ultraGrid);
                        if (activeForm != null)
                        {
                            activeForm.RedrawAllViewports();
                        }
                        this.projectModified = true;
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    // Arrow keys act only while a cell is being edited. The grid moves to the
                    // neighbouring cell and edit mode starts again there, so typing can go on.
                    if ((ultraGrid.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) != 0)
                    {
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    if ((ultraGrid.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) != 0)
                    {
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Left)
                {
                    if ((ultraGrid.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) != 0)
                    {
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Right)
                {
                    if ((ultraGrid.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) != 0)
                    {
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCell);
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
                else
                {
                    // Any other key starts an edit when none is active and neither Shift nor
                    // Control is held. Shift and Control combinations leave the grid's own
                    // handling in place.
                    if (((ultraGrid.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == 0) && (!e.Shift == true) && (!e.Control == true))
                    {
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
            }
        }


        /// <summary>
        /// Runs before a grid cell changes. It sets beforeCellUpdate_occurred and saves the row's
        /// "Position Name" value as it was before this edit.
        /// </summary>
        private void siteGrid_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            // The grid is taken from the selected tab, not from sender, so the selected tab must
            // be the grid that raised the event.
            UltraGrid ultraGrid = (this.grid_ultraTabControl.SelectedTab.TabPage.Controls[0] as UltraGrid);
            Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource = ultraGrid.DataSource as Infragistics.Win.UltraWinDataSource.UltraDataSource;
            // The grid row's Index is used as the index into the data source rows, so the two
            // orders must match for the right row to be read.
            int row_index = e.Cell.Row.Index;
            this.beforeCellUpdate_occurred = true;
            Infragistics.Win.UltraWinDataSource.UltraDataRow ultraDataRow = ultraDataSource.Rows[row_index];
            // The name is read from the data source before the change takes effect, so editing the
            // name cell itself still captures the previous name.
            this.beforeCellUpdate_positionName = Convert.ToString(ultraDataRow["Position Name"]);
        }


    }

}
