/*
 * Event handlers for the main window: they write positions-grid edits into the native site
 * library, copy object selections from the object database grid and the hierarchy tree into a site
 * window, handle closing and dock panes, export a grid to Excel, and edit cues on the beams and
 * objects timelines. The grid handlers find the site window by matching its title against a tab or
 * grid text, change its selectedObjects list or native data, then redraw its viewports. Timeline
 * editing uses a two-step protocol: a menu item sets beams_timeline_tool or objects_timeline_tool,
 * and the next left click on that timeline reads the field, performs one action and resets it to
 * TL_NONE. Modifier menu items switch feature flags on every selected cue, fill in defaults only
 * when a flag is first switched on, and redraw the active site. Edits to positions set
 * projectModified, which MainForm_Closing reads before offering to save.
 */
using System;
using System.Text;
using Color = System.Drawing.Color;
using Bitmap = System.Drawing.Bitmap;
using FileInfo = System.IO.FileInfo;
using FileStream = System.IO.FileStream;
using FileAccess = System.IO.FileAccess;
using FileMode = System.IO.FileMode;
using MemoryStream = System.IO.MemoryStream;
using Path = System.IO.Path;
using File = System.IO.File;
using Array = System.Array;
using ApplicationException = System.ApplicationException;
using ArrayList = System.Collections.ArrayList;
using Hashtable = System.Collections.Hashtable;
using Directory = System.IO.Directory;
using Encoding = System.Text.Encoding;
using Marshal = System.Runtime.InteropServices.Marshal;
using GCHandle = System.Runtime.InteropServices.GCHandle;
using GCHandleType = System.Runtime.InteropServices.GCHandleType;
using Int32 = System.Int32;
using TextWriter = System.IO.TextWriter;
using Exception = System.Exception;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;
using ContentAlignment = System.Drawing.ContentAlignment;
using HatchBrush = System.Drawing.Drawing2D.HatchBrush;
using Pen = System.Drawing.Pen;
using Brush = System.Drawing.Brush;
using Rectangle = System.Drawing.Rectangle;
using WinSize = System.Drawing.Size;
using WinPoint = System.Drawing.Point;
using Control = System.Windows.Forms.Control;
using Padding = System.Windows.Forms.Padding;
using CheckBox = System.Windows.Forms.CheckBox;
using CheckState = System.Windows.Forms.CheckState;
using ComboBox = System.Windows.Forms.ComboBox;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using DialogResult = System.Windows.Forms.DialogResult;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Keys = System.Windows.Forms.Keys;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using Label = System.Windows.Forms.Label;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using MouseButtons = System.Windows.Forms.MouseButtons;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using Screen = System.Windows.Forms.Screen;
using PaintEventArgs = System.Windows.Forms.PaintEventArgs;
using PictureBox = System.Windows.Forms.PictureBox;
using TextBox = System.Windows.Forms.TextBox;
using ColumnHeader = System.Windows.Forms.ColumnHeader;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;

using VSDComponents;
using VSDSupport;
using VsdPosViewport;

using MiveBex_Fireworks.Positions;
using PGString = MiveBex_Framework.Collections.String;
namespace QuaviVel
{
//######################################################################################################
	public partial class MainForm : System.Windows.Forms.Form
	{
//############################################################

        // functions

		#region Positions Site recopy grid

		private void siteGrid_AfterCellUpdate(object sender, CellEventArgs e) {
            // The handler does nothing unless beforeCellUpdate_occurred is set. The flag is
            // cleared first, so later updates without a new set are ignored.
            if (beforeCellUpdate_occurred) {
                beforeCellUpdate_occurred = false;
				// Unsafe code is needed because sites and positions are native structures reached
				// through pointers into the library.
				unsafe {
                    // The grid on the selected tab is its page's first control, and its data
                    // source holds the rows read back for pan and tilt below.
                    Infragistics.Win.UltraWinDataSource.UltraDataSource table = (grid_ultraTabControl.SelectedTab.TabPage.Controls[0] as UltraGrid).DataSource as Infragistics.Win.UltraWinDataSource.UltraDataSource;
                    string columnName = e.Cell.Column.Key;
                    int rowIndex = e.Cell.Row.Index;

                    // The tab's text names the site. The temporary native string is needed only
                    // for GetSite, so it is destroyed and deleted right after the lookup.
                    PGString* site_name = (PGString*)General.NETString_To_PGString(grid_ultraTabControl.SelectedTab.Text);
                    Site* site = ((SiteLibrary*)library)->GetSite(site_name);

                    if (site_name != null) {
                        site_name->Destroy();
                        MiveBex_Framework.Collections.Pointer<PGString>.DestructorOperatorDelete(site_name);
                    }


                    // The position is looked up by beforeCellUpdate_positionName, not by the
                    // cell's current text. When the edited column is "Position Name", the cell
                    // already holds the new name, so the stored name is the one used to find the
                    // position before Assign renames it. position_name stays alive until the end
                    // of the block, where it is freed.
                    PGString* position_name = (PGString*)General.NETString_To_PGString(beforeCellUpdate_positionName);
                    Position* position = site->GetPosition(position_name);

                    // Grid coordinates in metres are multiplied by 1000 divided by the site's stage
                    // size before being stored, as UpdateLibraryPosition does. With a stage size of
                    // 500 the factor is 2, so typing 3 stores 6. A size of 0 gives an infinite factor.
                    float stage_size = site->stageSize;
                    float meters_to_units = (float)(1000.0 / stage_size);


                    // Column keys are distinct, so at most one of these checks matches. The tests
                    // are plain ordinal string comparisons, so a key that differs in case matches
                    // none.
                    if (string.Compare(columnName, "Position Name") == 0) {
                        // Assign receives the new native string, which is then freed here. This
                        // handler keeps no pointer to it after the call.
                        PGString* new_name = (PGString*)General.NETString_To_PGString(e.Cell.Text);
                        position->position_name.Assign(new_name);
                        if (new_name != null) {
                            new_name->Destroy();
                            MiveBex_Framework.Collections.Pointer<PGString>.DestructorOperatorDelete(new_name);
                        }
                    }
                    // Each coordinate column is converted independently, so editing X leaves the
                    // stored Y and Z untouched.
                    if (string.Compare(columnName, "X Coord.") == 0) {
                        position->coordinates_x = (float)((double)Module1.ToSingleOrZero(e.Cell.Text) * (double)meters_to_units);
                    }
                    if (string.Compare(columnName, "Y Coord.") == 0) {
						position->coordinates_y = (float)((double)Module1.ToSingleOrZero(e.Cell.Text) * (double)meters_to_units);
                    }
                    if (string.Compare(columnName, "Z Coord.") == 0) {
						position->coordinates_z = (float)((double)Module1.ToSingleOrZero(e.Cell.Text) * (double)meters_to_units);
                    }
                    // Pan and tilt are entered as a pair of polar angles. The edited pan comes
                    // from the cell and the current tilt from row column 5, and both are turned
                    // into the direction vector written straight into the position's fields.
                    if (string.Compare(columnName, "Vector Y Pan") == 0) {
                        Infragistics.Win.UltraWinDataSource.UltraDataRow row = table.Rows[rowIndex];
                        FromPolarToCoord(Module1.ToSingleOrZero(e.Cell.Text), Module1.ToSingleOrZero(row[5]), &position->direction_vector_x, &position->direction_vector_y, &position->direction_vector_z);

						// After the direction changes, AdjustVectors receives the addresses of the
						// x components of the direction, zero and side vectors so it can bring the
						// other two into line with the new direction.
						AdjustVectors(&position->direction_vector_x, &position->zero_vector_x, &position->side_vector_x);
                    }
                    if (string.Compare(columnName, "Vector Y Tilt") == 0) {
						Infragistics.Win.UltraWinDataSource.UltraDataRow row = table.Rows[rowIndex];
						// This mirrors the pan case: the pan comes from row column 4 and the tilt
						// from the edited cell.
						FromPolarToCoord(Module1.ToSingleOrZero(row[4]), Module1.ToSingleOrZero(e.Cell.Text), &position->direction_vector_x, &position->direction_vector_y, &position->direction_vector_z);

						AdjustVectors(&position->direction_vector_x, &position->zero_vector_x, &position->side_vector_x);
                    }


                    // The search finds the MDI child whose title exactly matches the tab text
                    // (case-sensitive). If the loop runs to the end, i equals Length and no window
                    // is redrawn.
                    int i = 0;
                    for (; i < this.MdiChildren.Length; i++) {
						SiteForm siteForm = this.MdiChildren[i] as SiteForm;
						if (String.Compare(siteForm.Text, grid_ultraTabControl.SelectedTab.Text) == 0) break;
                    }
                    if (i < this.MdiChildren.Length) {
						((SiteForm)this.MdiChildren[i]).RedrawAllViewports();
                    }

                    if (position_name != null) {
                        position_name->Destroy();
                        MiveBex_Framework.Collections.Pointer<PGString>.DestructorOperatorDelete(position_name);
                    }

                    // Any handled edit marks the project as modified, even one to a column none of
                    // the checks above matched. MainForm_Closing then offers to save.
                    this.projectModified = true;
                    
				}
            }
		}
		#endregion

		#region Objects Site recopy grid
		/// <summary>
		/// The event fires for several kinds of selection. Only row and group-by-row changes are
		/// handled, compared by the runtime type name of the selection.
		/// </summary>
		private void objectDatabase_ultraGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
			if (string.Compare(e.Type.Name, "UltraGridGroupByRow") == 0 ||
                string.Compare(e.Type.Name, "UltraGridRow") == 0) {
				// The grid's Text is used as the site name. It is matched against window titles
				// without regard to case, unlike the positions grid handler.
				string siteName = objectDatabase_ultraGrid.Text;
				int i = 0;
				for (; i < this.MdiChildren.Length; i++) {
					SiteForm siteForm = this.MdiChildren[i] as SiteForm;
					if (String.Compare(siteForm.Text, siteName, true) == 0) break;
				}
				if (i < this.MdiChildren.Length) {
					SiteForm siteForm = this.MdiChildren[i] as SiteForm;
					// When the site window has preventFromAfterSelectChange set, the grid
					// selection is not copied into it.
					if (!siteForm.preventFromAfterSelectChange) {
                        int selectedRowCount = objectDatabase_ultraGrid.Selected.Rows.Count;
                        // The window's selection is replaced, not merged: it is cleared and
                        // refilled with the "Object Name" cell of every selected row. The loop
                        // reuses i because the window index is no longer needed.
                        siteForm.selectedObjects.Clear();
                        for (i = 0; i < selectedRowCount; i++) {
                            String selected_object_name = objectDatabase_ultraGrid.Selected.Rows[i].Cells["Object Name"].Text;
                            siteForm.selectedObjects.Add(selected_object_name);
                        }

                        siteForm.RedrawAllViewports();
					}
				}
			}
		}
		#endregion

        #region Automatic file save functions/events
        /// <summary>
        /// The handler never sets e.Cancel, so the form always goes on closing, whether the user
        /// saves or declines.
        /// </summary>
        private unsafe void MainForm_Closing(object sender, CancelEventArgs e) {
            // show a modal dialog asking the user if he wanna save files
			try {
				// The prompt appears only when something set projectModified. The flag is cleared
				// whatever the answer, so the question is asked at most once per close.
				if (projectModified) {
					if (VSDSupport.Messages.AskMessageBox(messages.getMessage("Msg3DPMessageBox_Title"), messages.getMessage("Msg3DPMessageBox_ProjectModifiedSave"))) {
						// The same save as File > Save: the site windows' layouts, then the library;
						// a project never saved asks for its file first.
						SaveProject(false);
					}
					projectModified = false;
				}
				// An empty libraryFilename means no library file is in use, so there is nothing to
				// remove from the opened files list.
				if (libraryFilename.Length > 0) RemoveOpenedFile(libraryFilename);
				
			} finally {
				// CloseAllSites is in finally, so site windows are closed even if the prompt, the
				// save or RemoveOpenedFile throws.
				CloseAllSites();
			}

		}
		#endregion

        #region Changes in panes
        /// <summary>
        /// Closing a pane with its own close button does not go through the View toolbar, so each
        /// pane key is mapped to its state button and the button is unchecked to keep the toolbar
        /// in step. A pane key not listed here leaves every button unchanged.
        /// </summary>
        private void ultraDockManager1_BeforePaneButtonClick(object sender, CancelablePaneButtonEventArgs e) {
            if (e.Button == PaneButton.Close) {
                if (string.Compare(e.Pane.Key, "library") == 0) (ultraToolbarsManager1.Tools["showLibraryWindow"] as StateButtonTool).Checked = false;
                if (string.Compare(e.Pane.Key, "tool_options") == 0) (ultraToolbarsManager1.Tools["showToolOptionsWindow"] as StateButtonTool).Checked = false;
                if (string.Compare(e.Pane.Key, "groups_selections") == 0) (ultraToolbarsManager1.Tools["showGroupsAndSelectionsWindow"] as StateButtonTool).Checked = false;
                if (string.Compare(e.Pane.Key, "positions_grid") == 0) (ultraToolbarsManager1.Tools["showPositionGridsWindow"] as StateButtonTool).Checked = false;
                if (string.Compare(e.Pane.Key, "object_hierarchy") == 0) (ultraToolbarsManager1.Tools["showObjectHierarchyWindow"] as StateButtonTool).Checked = false;
                if (string.Compare(e.Pane.Key, "keyframing") == 0) (ultraToolbarsManager1.Tools["showKeyframingWindow"] as StateButtonTool).Checked = false;
            }
        }
        #endregion
        #region Sky and terrain buttons
        private void skyFilenameBrowse_ultraButton_Click(object sender, EventArgs e) {
        }

        private void terrainFilenameBrowse_ultraButton_Click(object sender, EventArgs e) {
        }


        private void clearSky_ultraButton_Click(object sender, EventArgs e) {
        }

        private void clearTerrain_ultraButton_Click(object sender, EventArgs e) {
        }
        #endregion

        #region Excel Export Functions
        /// <summary>
        /// Exports the grid on the selected positions tab, found as the tab page's first control.
        /// Cancelling the save dialog skips the export.
        /// </summary>
        private void exportToExcel_menuItem_Click(object sender, EventArgs e) {
			UltraGrid ultraActiveGrid = (grid_ultraTabControl.SelectedTab.TabPage.Controls[0]) as UltraGrid;
			SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Excel worksheet (*.xls)|*.xls";
            if (saveDialog.ShowDialog() == DialogResult.OK) {
                // The exporter writes the file named in the dialog, and the filter offers the .xls
                // extension.
                Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter excelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                excelExporter.Export(ultraActiveGrid, saveDialog.FileName);
            }
		}
        #endregion

        #region Object Hierarchy functions

        /// <summary>
        /// The same menu item both opens and closes the hierarchy pane, depending on whether it is
        /// closed now.
        /// </summary>
        void showObjectHierarchy_menuItem_Click(object sender, EventArgs e) {
            if (ultraDockManager1.ControlPanes["object_hierarchy"].Closed) ultraDockManager1.ControlPanes["object_hierarchy"].Show();
            else ultraDockManager1.ControlPanes["object_hierarchy"].Close();
        }

        private void objectHierarchy_ultraTree_AfterSelect(object sender, SelectEventArgs e) {
            // The single-object selection below is applied only when exactly one node is selected.
            // A multi-selection or an empty one leaves the site window unchanged.
            if (objectHierarchy_ultraTree.SelectedNodes.Count == 1) {
                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    unsafe {
                        // The node's text is used as the object name, replacing the active site's
                        // whole selection with that one object.
                        sf.selectedObjects.Clear();
                        sf.selectedObjects.Add(objectHierarchy_ultraTree.SelectedNodes[0].Text);

                        // Each of the four views is redrawn so that every viewport highlights the
                        // new selection.
                        sf.RedrawAll(sf.leftView);
                        sf.RedrawAll(sf.topView);
                        sf.RedrawAll(sf.frontView);
                        sf.RedrawAll(sf.perspectiveView);

                        // The property grid is filled from the site window, so it is called after
                        // the selection has been updated.
                        FillObjectHierarchyPropertyGrid(sf);
                    }
                }
            }
        }
        #endregion

        #region Functions for Key Framing

        /// <summary>
        /// TL_INSERT arms the timeline on the current tab so that its next left click inserts a
        /// new cue. TL_PASTE means paste copied cues.
        /// </summary>
        private void insertNewCue_menuItem_Click(object sender, EventArgs e) {
            // The two checks look at different tab pages, so at most one timeline is armed. If
            // neither page is selected, nothing changes.
            if (keyframing_ultraTabControl.SelectedTab.TabPage == beams_ultraTabPageControl) {
                beams_timeline_tool = (int)ToolIndex.TL_INSERT;
                // The copy cursor shows that the timeline is armed. It is reset to the arrow once
                // the click has been handled.
                beams_timeline.CursorType = CursorViewType.CopyCursor;
            }
            if (keyframing_ultraTabControl.SelectedTab.TabPage == objects_ultraTabPageControl) {
                objects_timeline_tool = (int)ToolIndex.TL_INSERT;
                objects_timeline.CursorType = CursorViewType.CopyCursor;
            }
        }

        /// <summary>
        /// TL_INSERT inserts an empty cue at the clicked time. TL_PASTE pastes the copied cues, and
        /// both drop back to TL_NONE with the arrow cursor, so each action happens only once.
        /// TL_NONE shows the single selected cue in the property grid, clears the grid for any
        /// other count, and redraws the active site.
        /// </summary>
        private void beams_timeline_MouseDown(object sender, MouseEventArgs e) {
            // Only left clicks are handled. Other buttons neither run an armed tool nor disarm it.
            if (e.Button == MouseButtons.Left) {
                switch (beams_timeline_tool) {
                case (int)ToolIndex.TL_INSERT:
                    int time;
                    // The click's x pixel is turned into a timeline time by the timeline itself,
                    // so zoom and scroll are taken into account there.
                    time = beams_timeline.GetTimeAtPosition(e.X);

                    // The new cue starts with every modifier off. Features are switched on
                    // afterwards through the Add menu items.
                    BeamCue cue = new BeamCue();
                    beams_timeline.AddCue(new TimelineCue(time, cue));

                    beams_timeline.Refresh();
                    
                    // Setting the tool back to TL_NONE here means a second click selects instead
                    // of inserting again.
                    beams_timeline_tool = (int)ToolIndex.TL_NONE;
                    beams_timeline.CursorType = CursorViewType.ArrowCursor;
                    break;
                case (int)ToolIndex.TL_PASTE:
                    // Each copied cue lands at its own stored time plus the click time. For
                    // example, copied cues at 0 and 250 pasted at a click time of 1000 land at
                    // 1000 and 1250, so their spacing is kept.
                    int clickTime = beams_timeline.GetTimeAtPosition(e.X);
                    for (int i = 0; i < beamsCopiedCues.Count; i++) {
                        TimelineCue copiedCue = beamsCopiedCues[i] as TimelineCue;
                        // Each pasted cue's tag is the result of CloneCue rather than the copied
                        // cue's own tag object. beamsCopiedCues is not changed, so the same cues
                        // can be pasted again after re-arming.
                        BeamCue pastedCue = (copiedCue.Tag as BeamCue).CloneCue();

                        beams_timeline.AddCue(new TimelineCue(copiedCue.Time + clickTime, pastedCue));
                    }

                    beams_timeline.Refresh();
                    
                    beams_timeline_tool = (int)ToolIndex.TL_NONE;
                    beams_timeline.CursorType = CursorViewType.ArrowCursor;
                    break;
                default:
                    // The selection is read after the timeline has handled the click. One selected
                    // cue fills the property grid; with zero or several, the grid is emptied,
                    // because there is no single cue to show.
                    if (beams_timeline.SelectedCues.Count == 1) {
                        TimelineCue selectedCue = beams_timeline.SelectedCues[0] as TimelineCue;
                        FillBeamsPropertyGrid(selectedCue.Tag as BeamCue);
                    } else {
                        beams_propertyGrid.ClearCategories();
                        beams_propertyGrid.Refresh();
                    }
                    // The active site is redrawn on every plain click, since the selection may
                    // have changed what the viewports show.
                    if (this.ActiveMdiChild != null) (this.ActiveMdiChild as SiteForm).RedrawAllViewports();
                    break;
                }
            }
        }

        /// <summary>
        /// Same protocol as beams_timeline_MouseDown, applied to the objects timeline, its
        /// ObjectCue tags, objectsCopiedCues and the objects property grid.
        /// </summary>
        private void objects_timeline_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                switch (objects_timeline_tool) {
                case (int)ToolIndex.TL_INSERT:
                    int time;
                    time = objects_timeline.GetTimeAtPosition(e.X);

                    ObjectCue cue = new ObjectCue();
                    objects_timeline.AddCue(new TimelineCue(time, cue));

                    objects_timeline.Refresh();
                    
                    objects_timeline_tool = (int)ToolIndex.TL_NONE;
                    objects_timeline.CursorType = CursorViewType.ArrowCursor;
                    break;
                case (int)ToolIndex.TL_PASTE:
                    // Pasting offsets each copied object cue by the click time in the same way as
                    // beams: a cue stored at 500 pasted at 2000 lands at 2500.
                    int clickTime = objects_timeline.GetTimeAtPosition(e.X);
                    for (int i = 0; i < objectsCopiedCues.Count; i++) {
                        TimelineCue copiedCue = objectsCopiedCues[i] as TimelineCue;
                        ObjectCue pastedCue = (copiedCue.Tag as ObjectCue).CloneCue();

                        objects_timeline.AddCue(new TimelineCue(copiedCue.Time + clickTime, pastedCue));
                    }

                    objects_timeline.Refresh();
                    
                    objects_timeline_tool = (int)ToolIndex.TL_NONE;
                    objects_timeline.CursorType = CursorViewType.ArrowCursor;
                    break;
                default:
                    if (objects_timeline.SelectedCues.Count == 1) {
                        TimelineCue selectedCue = objects_timeline.SelectedCues[0] as TimelineCue;
                        FillObjectsPropertyGrid(selectedCue.Tag as ObjectCue);
                    } else {
                        objects_propertyGrid.ClearCategories();
                        objects_propertyGrid.Refresh();
                    }
                    if (this.ActiveMdiChild != null) (this.ActiveMdiChild as SiteForm).RedrawAllViewports();
                    break;
                }
            }
        }


        /// <summary>
        /// Deletes the selected cues on the timeline of the visible keyframing tab. If neither
        /// timeline's tab is selected, timeline stays null and nothing happens.
        /// </summary>
        private void deleteSelectedCues_menuItem_Click(object sender, EventArgs e) {
            Timeline timeline = null;

            if (keyframing_ultraTabControl.SelectedTab.TabPage == beams_ultraTabPageControl) {
                timeline = beams_timeline;
            }
            if (keyframing_ultraTabControl.SelectedTab.TabPage == objects_ultraTabPageControl) {
                timeline = objects_timeline;
            }

            if (timeline != null) {
                // The loop always takes the first selected cue and stops when the selection is
                // empty, so it ends only when DeleteCue removes each cue from SelectedCues.
                while (timeline.SelectedCues.Count > 0) {
                    TimelineCue cue = timeline.SelectedCues[0] as TimelineCue;
                    timeline.DeleteCue(cue);
                }

                timeline.Refresh();
            }
        }

        #region Add Beam Cue Modifiers

        /// <summary>
        /// Switches the angle feature on for every selected beam cue. Cues that already have it
        /// keep their values; others get pan 0, tilt 90 and side 0.
        /// </summary>
        private void addAngles_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    if (!c.angleModifier) {
                        c.angleModifier = true;
                        c.pan = 0.0f;
                        c.tilt = 90.0f;
                        c.side = 0.0f;
                    }

                    // The property grid is refilled only when a single cue is selected, matching
                    // the click handler's rule that the grid shows exactly one cue.
                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                // All four views of the active site are redrawn, because a cue's modifiers can
                // change what every viewport shows.
                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Cues whose colour feature is already on keep their colour. Only newly enabled cues get
        /// the default value 0x00ffffff.
        /// </summary>
        private void addColor_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    if (!c.colorModifier) {
                        c.colorModifier = true;
                        c.color = 0x00ffffff;
                    }

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Newly enabled length modifiers start at 100; existing lengths are kept.
        /// </summary>
        private void addLength_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    if (!c.lengthModifier) {
                        c.lengthModifier = true;
                        c.length = 100.0f;
                    }

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Brightness defaults to 100 only when the modifier is switched on here.
        /// </summary>
        private void addBrightness_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    if (!c.brightnessModifier) {
                        c.brightnessModifier = true;
                        c.brightness = 100;
                    }

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Newly enabled diameters start at 0 at the start and 10 at the end; cues already carrying
        /// diameters keep their values.
        /// </summary>
        private void addDiameters_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    if (!c.diameterModifier) {
                        c.diameterModifier = true;
                        c.startDiameter = 0.0f;
                        c.endDiameter = 10.0f;
                    }

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        #endregion

        #region Delete Beam Cue Modifiers

        /// <summary>
        /// Removing a modifier only clears its flag and leaves pan, tilt and side stored on the
        /// cue. Because the Add handler fills in defaults whenever the flag is off, adding angles
        /// again after this resets them to pan 0, tilt 90 and side 0.
        /// </summary>
        private void deleteAngles_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    c.angleModifier = false;

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Clears only the colour flag. Adding colour again later resets the value to the default.
        /// </summary>
        private void deleteColor_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    c.colorModifier = false;

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Clears only the length flag. Adding length again later sets it back to 100.
        /// </summary>
        private void deleteLength_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    c.lengthModifier = false;

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Clears only the brightness flag. Adding brightness again later sets it back to 100.
        /// </summary>
        private void deleteBrightness_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    c.brightnessModifier = false;

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Clears only the diameter flag. Adding diameters again later sets them back to 0 and 10.
        /// </summary>
        private void deleteDiameters_menuItem_Click(object sender, EventArgs e) {
            if (beams_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < beams_timeline.SelectedCues.Count; i++) {
                    BeamCue c = (beams_timeline.SelectedCues[i] as TimelineCue).Tag as BeamCue;
                    c.diameterModifier = false;

                    if (beams_timeline.SelectedCues.Count == 1) FillBeamsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        #endregion

        #region Add Objects Cue Modifiers

        /// <summary>
        /// Switches translation on for every selected object cue. Newly enabled cues start with
        /// zero movement on all three axes, and existing movements are kept.
        /// </summary>
        private void addTranslation_menuItem_Click(object sender, EventArgs e) {
            if (objects_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < objects_timeline.SelectedCues.Count; i++) {
                    ObjectCue c = (objects_timeline.SelectedCues[i] as TimelineCue).Tag as ObjectCue;
                    if (!c.translationModifier) {
                        c.translationModifier = true;
                        c.xMovement = 0.0f;
                        c.yMovement = 0.0f;
                        c.zMovement = 0.0f;
                    }

                    if (objects_timeline.SelectedCues.Count == 1) FillObjectsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Newly enabled internal rotation starts with intPan, intTilt and intSide at 0; cues that
        /// already have it are left unchanged.
        /// </summary>
        private void addInternalRotation_menuItem_Click(object sender, EventArgs e) {
            if (objects_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < objects_timeline.SelectedCues.Count; i++) {
                    ObjectCue c = (objects_timeline.SelectedCues[i] as TimelineCue).Tag as ObjectCue;
                    if (!c.internalRotationModifier) {
                        c.internalRotationModifier = true;
                        c.intPan = 0.0f;
                        c.intTilt = 0.0f;
                        c.intSide = 0.0f;
                    }

                    if (objects_timeline.SelectedCues.Count == 1) FillObjectsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        /// <summary>
        /// Newly enabled external rotation gets the axis (0, 1, 0), a centre at the origin and an
        /// angle of 0. All seven values are set together, so no field keeps a value from before.
        /// </summary>
        private void addExternalRotation_menuItem_Click(object sender, EventArgs e) {
            if (objects_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < objects_timeline.SelectedCues.Count; i++) {
                    ObjectCue c = (objects_timeline.SelectedCues[i] as TimelineCue).Tag as ObjectCue;
                    if (!c.externalRotationModifier) {
                        c.externalRotationModifier = true;
                        c.extAxisX = 0.0f;
                        c.extAxisY = 1.0f;
                        c.extAxisZ = 0.0f;
                        c.extCenterX = 0.0f;
                        c.extCenterY = 0.0f;
                        c.extCenterZ = 0.0f;
                        c.extAngle = 0.0f;
                    }

                    // As with beams, the objects property grid is refilled only for a single
                    // selected cue.
                    if (objects_timeline.SelectedCues.Count == 1) FillObjectsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }

        #endregion

        #region Delete Objects Cue Modifiers

        /// <summary>
        /// Clears only the translation flag and keeps the stored movements. Adding translation
        /// again afterwards resets them to zero.
        /// </summary>
        private void deleteTranslation_menuItem_Click(object sender, EventArgs e) {
            if (objects_timeline.SelectedCues.Count > 0) {
                for (int i = 0; i < objects_timeline.SelectedCues.Count; i++) {
                    ObjectCue c = (objects_timeline.SelectedCues[i] as TimelineCue).Tag as ObjectCue;
                    c.translationModifier = false;

                    if (objects_timeline.SelectedCues.Count == 1) FillObjectsPropertyGrid(c);
                }

                if (ActiveMdiChild != null) {
                    SiteForm sf = ActiveMdiChild as SiteForm;
                    sf.RedrawAll(sf.leftView);
                    sf.RedrawAll(sf.frontView);
                    sf.RedrawAll(sf.topView);
                    sf.RedrawAll(sf.perspectiveView);
                }
            }
        }
        #endregion
        #endregion
	}
}
