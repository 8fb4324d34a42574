/*
 * Routes every menu, popup and toolbar click of the main form through one switch on the tool's
 * key, either acting directly or forwarding to a menu-item handler or helper with the same sender
 * and arguments. The cases share the dock manager's panes, the toolbar manager's tools, the
 * options record and the position clipboard. For pane and tool buttons, the action runs first and
 * the button's check is set afterwards, so the check shows the resulting state. OpenLayout
 * restores panes and toolbars from a layout file in the order SaveLayout writes them. The
 * remaining methods allocate the engine font record and open the bundled user guide.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The one handler of every menu and toolbar tool, told apart by the keys that
        /// InitializeMainMenu sets.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick_1(object sender, ToolClickEventArgs e)
        {
            // Keys that match no case reach the default branch, which acts only on recent-project
            // buttons, so any other unknown key is ignored with no error.
            switch (e.Tool.Key)
            {
                // File
                case "quit":
                    // Close on the main form goes through the normal WinForms closing sequence, so
                    // a FormClosing handler can still cancel the quit.
                    Close();
                    break;

                // Window
                case "cascade":
                    // Each layout case hands the arrangement of the MDI children to WinForms;
                    // nothing here records the chosen layout.
                    LayoutMdi(MdiLayout.Cascade);
                    break;
                case "tileHorizontally":
                    LayoutMdi(MdiLayout.TileHorizontal);
                    break;
                case "tileVertically":
                    LayoutMdi(MdiLayout.TileVertical);
                    break;
                case "minimizeAll":
                    // MdiChildren returns a fresh array, so changing each child's WindowState
                    // inside the loop does not disturb the enumeration.
                    foreach (Form form in MdiChildren)
                        form.WindowState = FormWindowState.Minimized;
                    break;
                case "restoreAll":
                    foreach (Form form in MdiChildren)
                        form.WindowState = FormWindowState.Normal;
                    break;

                // Panels: the menu-item twins show or close the pane, the check follows it
                case "showLibraryWindow":
                    // The menu handler does the toggling. The check is then read back from the
                    // pane's Closed flag rather than flipped, so it matches the pane even if the
                    // handler left it unchanged. For example, an open library pane gets closed,
                    // Closed becomes true and the button is unchecked.
                    showLibraryWindow_menuItem_Click(sender, e);
                    (e.Tool as StateButtonTool).Checked = !ultraDockManager1.ControlPanes["library"].Closed;
                    break;
                case "showToolOptionsWindow":
                    showToolOptionsWindow_menuItem_Click(sender, e);
                    (e.Tool as StateButtonTool).Checked = !ultraDockManager1.ControlPanes["tool_options"].Closed;
                    break;
                case "showGroupsAndSelectionsWindow":
                    showGroupsAndSelectionsWindow_menuItem_Click(sender, e);
                    (e.Tool as StateButtonTool).Checked = !ultraDockManager1.ControlPanes["groups_selections"].Closed;
                    break;
                case "showPositionGridsWindow":
                    showPositionGrids_menuItem_Click(sender, e);
                    (e.Tool as StateButtonTool).Checked = !ultraDockManager1.ControlPanes["positions_grid"].Closed;
                    break;
                case "showObjectHierarchyWindow":
                    showObjectHierarchy_menuItem_Click(sender, e);
                    (e.Tool as StateButtonTool).Checked = !ultraDockManager1.ControlPanes["object_hierarchy"].Closed;
                    break;
                case "showKeyframingWindow":
                    // The keyframing pane has no menu-item handler in this switch, so it is
                    // toggled in place with Show or Close on the same pane key. The same read-back
                    // step then sets the check.
                    if (ultraDockManager1.ControlPanes["keyframing"].Closed)
                        ultraDockManager1.ControlPanes["keyframing"].Show();
                    else
                        ultraDockManager1.ControlPanes["keyframing"].Close();
                    (e.Tool as StateButtonTool).Checked = !ultraDockManager1.ControlPanes["keyframing"].Closed;
                    break;

                // Toolbars: ToolbarModified keeps the checks in step
                case "showMainToolbar":
                    // Checked is read after the click has already changed it, so its new value
                    // becomes the toolbar's visibility directly. A checked button means a shown
                    // toolbar.
                    ultraToolbarsManager1.Toolbars["ToolBox"].Visible = (e.Tool as StateButtonTool).Checked;
                    break;
                case "showPreferencesToolbar":
                    ultraToolbarsManager1.Toolbars["PreferencesToolbar"].Visible = (e.Tool as StateButtonTool).Checked;
                    break;

                // Layout
                case "openLayout":
                {
                    // The filter lists only .Layout files. If the dialog is cancelled, OpenLayout
                    // is not called and the current layout stays as it is.
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "Layout (*.Layout)|*.Layout";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                        OpenLayout(openFileDialog.FileName);
                    break;
                }
                case "saveLayout":
                {
                    // Uses the same .Layout filter as the open dialog, so files saved here show up
                    // when opening. Cancelling writes nothing.
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "Layout (*.Layout)|*.Layout";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        SaveLayout(saveFileDialog.FileName);
                    break;
                }
                case "saveLayoutAsDefault":
                    // Saves with no dialog to a fixed file name under the folder named by the
                    // APPDATA environment variable. The path is joined with backslashes by plain
                    // string concatenation.
                    SaveLayout(Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector\QuaviVel.Layout");
                    break;

                // Keyframing: the timeline popup is shared by both timelines; a timeline is shown
                // (and right-clicked) only on its own tab, so the selected tab names it
                case "insertNewCue":
                    // The keyframing cases forward sender and e unchanged, so the shared menu
                    // handlers receive the toolbar's ToolClickEventArgs when called from here.
                    insertNewCue_menuItem_Click(sender, e);
                    break;
                case "deleteSelectedCues":
                    deleteSelectedCues_menuItem_Click(sender, e);
                    break;
                case "resetKeyframing":
                    resetKeyframing_menuItem_Click(sender, e);
                    break;
                case "importKeyframing":
                    importKeyframingString_menuItem_Click(sender, e);
                    break;
                case "exportKeyframing":
                    exportKeyframingString_menuItem_Click(sender, e);
                    break;
                case "addAngles":
                    addAngles_menuItem_Click(sender, e);
                    break;
                case "addColor":
                    addColor_menuItem_Click(sender, e);
                    break;
                case "addLength":
                    addLength_menuItem_Click(sender, e);
                    break;
                case "addBrightness":
                    addBrightness_menuItem_Click(sender, e);
                    break;
                case "addDiameters":
                    addDiameters_menuItem_Click(sender, e);
                    break;
                case "deleteAngles":
                    deleteAngles_menuItem_Click(sender, e);
                    break;
                case "deleteColor":
                    deleteColor_menuItem_Click(sender, e);
                    break;
                case "deleteLength":
                    deleteLength_menuItem_Click(sender, e);
                    break;
                case "deleteBrightness":
                    deleteBrightness_menuItem_Click(sender, e);
                    break;
                case "deleteDiameters":
                    deleteDiameters_menuItem_Click(sender, e);
                    break;
                case "addTranslation":
                    addTranslation_menuItem_Click(sender, e);
                    break;
                case "addInternalRotation":
                    addInternalRotation_menuItem_Click(sender, e);
                    break;
                case "addExternalRotation":
                    addExternalRotation_menuItem_Click(sender, e);
                    break;
                case "deleteTranslation":
                    deleteTranslation_menuItem_Click(sender, e);
                    break;
                case "deleteInternalRotation":
                    deleteInternalRotation_menuItem_Click(sender, e);
                    break;
                case "deleteExternalRotation":
                    deleteExternalRotation_menuItem_Click(sender, e);
                    break;

                // Project
                case "newProject":
                    // The project cases call helpers that take no arguments from the click; each
                    // helper works out its own state from the form.
                    CreateNewProject();
                    break;
                case "openProject":
                    AskOpenProject();
                    break;
                case "saveProject":
                    // The flag chooses Save As: false here for plain Save, and true in the next
                    // case, which forces a new file name.
                    SaveProject(false);
                    break;
                case "saveProjectAs":
                    SaveProject(true);
                    break;
                case "closeProject":
                    CloseProject();
                    break;
                case "projectProperties":
                    ShowProjectProperties();
                    break;
                case "exportProject":
                    ExportProject();
                    break;

                // Sites
                case "newSite":
                    // The site cases mix direct helpers (new, import, export) with forwarding to
                    // menu handlers (edit, delete).
                    CreateNewSite();
                    break;
                case "editSite":
                    editSite_menuItem_Click(sender, e);
                    break;
                case "deleteSite":
                    deleteSite_menuItem_Click(sender, e);
                    break;
                case "importSites":
                    ImportSites();
                    break;
                case "exportSites":
                    ExportSites();
                    break;

                // Print and preferences
                case "print":
                    // Print and preferences act on whatever site or settings the helpers find
                    // active; no argument is passed.
                    PrintActiveSite();
                    break;
                case "preferences":
                    ShowPreferences();
                    break;

                // Preferences toolbar: each button sets its flag (the button has toggled itself)
                case "textureFiltering":
                    // The flag is stored in options before ApplyOptions runs, so the applied
                    // settings already include this click. Swapping the two lines would apply the
                    // previous value.
                    options.textureFiltering = (e.Tool as StateButtonTool).Checked;
                    ApplyOptions();
                    break;
                case "wireframe":
                    options.wireframe = (e.Tool as StateButtonTool).Checked;
                    ApplyOptions();
                    break;
                case "showGrid":
                    options.showGrid = (e.Tool as StateButtonTool).Checked;
                    ApplyOptions();
                    break;
                case "flatShading":
                    options.flatShading = (e.Tool as StateButtonTool).Checked;
                    ApplyOptions();
                    break;
                case "showSky":
                    options.showSky = (e.Tool as StateButtonTool).Checked;
                    ApplyOptions();
                    break;
                case "showTerrain":
                    options.showTerrain = (e.Tool as StateButtonTool).Checked;
                    ApplyOptions();
                    break;

                // Edit: undo and redo on the active site
                case "undo":
                    // The argument picks the direction: false undoes, and true (next case) redoes,
                    // on the active site.
                    UndoRedoActiveSite(false);
                    break;
                case "redo":
                    UndoRedoActiveSite(true);
                    break;

                // Edit and tools: positions (cut and paste act on the hierarchy when it has the focus)
                case "cut":
                    // The hierarchy branch needs three things: focus on the tree, an active MDI
                    // child and at least one selected node. Otherwise the cut falls through to the
                    // position grid. AddObjectsToUR runs before the cut, keyed by the child's
                    // title.
                    if (ActiveControl == objectHierarchy_ultraTree && ActiveMdiChild != null && objectHierarchy_ultraTree.SelectedNodes.Count > 0)
                    {
                        AddObjectsToUR(ActiveMdiChild.Text);
                        CutSelectedNode();
                        // The child is cast with as, so a child that is not a SiteForm is passed
                        // on as null.
                        ObjectHierarchyChanged(ActiveMdiChild as SiteForm);
                    }
                    else if (grid_ultraTabControl.SelectedTab != null)
                    {
                        // Clearing the clipboard first makes the cut replace any earlier contents
                        // rather than add to them.
                        clipboard.ClearClipboard();
                        CutSelectedPositionsOnGrid();
                        // ActiveSiteForm is evaluated again on each call, so the null check guards
                        // only this one use. After the selected positions are cut, they are
                        // deselected in the view, and the grid of the selected tab is refreshed by
                        // its caption text.
                        if (ActiveSiteForm() != null)
                            ActiveSiteForm().DeselectAllPositions();
                        RefreshPositions(grid_ultraTabControl.SelectedTab.Text);
                    }
                    break;
                case "copy":
                    // Copy works only on the position grid; unlike cut and paste, it never checks
                    // the hierarchy's focus.
                    if (grid_ultraTabControl.SelectedTab != null)
                    {
                        clipboard.ClearClipboard();
                        CopySelectedPositionsOnGrid();
                    }
                    break;
                case "paste":
                    if (ActiveControl == objectHierarchy_ultraTree && ActiveMdiChild != null && objectHierarchy_ultraTree.SelectedNodes.Count > 0)
                    {
                        AddObjectsToUR(ActiveMdiChild.Text);
                        PasteSelectedNode();
                        ObjectHierarchyChanged(ActiveMdiChild as SiteForm);
                    }
                    else if (grid_ultraTabControl.SelectedTab != null)
                    {
                        // Paste on the grid does not clear the clipboard, so the same positions
                        // can be pasted again and again.
                        PastePositionsOnGrid();
                    }
                    break;
                case "selectAllPositions":
                    if (ActiveSiteForm() != null)
                    {
                        // Selection, redraw and list update run in this order, so the viewports
                        // and the positions list both show the new selection.
                        ActiveSiteForm().SelectAllPositions();
                        ActiveSiteForm().RedrawAllViewports();
                        UpdatePositionsList(ActiveSiteForm());
                    }
                    break;
                case "sortAZ":
                // The 2-suffixed key is the popup twin and shares the case body. AddPositionsToUR
                // records the positions under the site's title before the sort changes their
                // order.
                case "sortAZ2":
                    if (ActiveSiteForm() != null)
                    {
                        AddPositionsToUR(ActiveSiteForm().Text);
                        ActiveSiteForm().SortAZ();
                        RefreshPositions(ActiveSiteForm().Text);
                    }
                    break;
                case "sortZA":
                case "sortZA2":
                    if (ActiveSiteForm() != null)
                    {
                        // Same steps as the A–Z sort; only the sort direction differs.
                        AddPositionsToUR(ActiveSiteForm().Text);
                        ActiveSiteForm().SortZA();
                        RefreshPositions(ActiveSiteForm().Text);
                    }
                    break;
                case "lockUnlockPositions":
                case "lockUnlockPositions2":
                    // Both lock keys reach one helper, which decides for itself what to lock or
                    // unlock.
                    LockUnlockPositions();
                    break;

                // Pointer, selection and camera tools; a menu twin presses the toolbar button
                case "pointer":
                case "pointer2":
                    (ultraToolbarsManager1.Tools["pointer"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_NONE);
                    break;
                case "selection":
                case "selection2":
                    (ultraToolbarsManager1.Tools["selection"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_SELECTION);
                    break;
                case "rotateCamera":
                case "rotateCamera2":
                    (ultraToolbarsManager1.Tools["rotateCamera"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_ROTATECAMERA);
                    break;
                case "moveCamera":
                case "moveCamera2":
                    (ultraToolbarsManager1.Tools["moveCamera"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_MOVECAMERA);
                    break;
                case "zoomCamera":
                case "zoomCamera2":
                    (ultraToolbarsManager1.Tools["zoomCamera"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_ZOOMCAMERA);
                    break;

                // Object hierarchy: the tree's popup twins of the hierarchy menu items
                case "importObject2":
                    importObject_menuItem_Click(sender, e);
                    break;
                case "deleteObject2":
                    deleteObject_menuItem_Click(sender, e);
                    break;
                case "createNode2":
                    createNode_menuItem_Click(sender, e);
                    break;
                case "deleteNode2":
                    deleteNode_menuItem_Click(sender, e);
                    break;
                case "selectAllObjects":
                    SelectAllObjects();
                    break;

                // Object tools; a menu twin presses the toolbar button
                case "objectSelection":
                case "objectSelection2":
                    (ultraToolbarsManager1.Tools["objectSelection"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_OBJECTSELECTION);
                    break;
                case "moveObject":
                case "moveObject2":
                    (ultraToolbarsManager1.Tools["moveObject"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_MOVEOBJECT);
                    break;
                case "rotateObject":
                case "rotateObject2":
                    (ultraToolbarsManager1.Tools["rotateObject"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_ROTATEOBJECT);
                    break;
                case "resizeObject":
                case "resizeObject2":
                    (ultraToolbarsManager1.Tools["resizeObject"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_RESIZEOBJECT);
                    // Resize is the only object tool here that also opens an options panel,
                    // passing the resize options and the two apply callbacks.
                    ShowResizePanel(resizeObjectOptions, tool_applyResizeFactorToObject, tool_applyResizeFactorToMetersToObject);
                    break;
                case "stickToGroundObj":
                case "stickToGround2Obj":
                    // Stick-to-ground runs once on the active site and presses no tool button; it
                    // does nothing when no site form is active.
                    if (ActiveSiteForm() != null)
                        ActiveSiteForm().StickObjectsToGround();
                    break;

                // Keyframing modify tools (drags in the views on the selected object cue)
                case "modifyTranslation":
                case "modifyTranslation2":
                    (ultraToolbarsManager1.Tools["modifyTranslation"] as StateButtonTool).Checked = true;
                    // The keyframing modify tools follow the same pattern as the object tools:
                    // press the toolbar button by its plain key, then set the tool type.
                    SetActiveTool(TOOL_TYPE.TOOL_MODIFYTRANSLATION);
                    break;
                case "modifyInternalRotationAngles":
                case "modifyInternalRotationAngles2":
                    (ultraToolbarsManager1.Tools["modifyInternalRotationAngles"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_MODIFYINTERNALROTATIONANGLES);
                    break;
                case "modifyExternalRotationCenter":
                case "modifyExternalRotationCenter2":
                    (ultraToolbarsManager1.Tools["modifyExternalRotationCenter"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONCENTER);
                    break;
                case "modifyExternalRotationAxis":
                case "modifyExternalRotationAxis2":
                    (ultraToolbarsManager1.Tools["modifyExternalRotationAxis"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONAXIS);
                    break;
                case "modifyExternalRotationAngle":
                case "modifyExternalRotationAngle2":
                    (ultraToolbarsManager1.Tools["modifyExternalRotationAngle"] as StateButtonTool).Checked = true;
                    SetActiveTool(TOOL_TYPE.TOOL_MODIFYEXTERNALROTATIONANGLE);
                    break;

                // Position and background tools
                case "getMeasure":
                case "getMeasure2":
                case "setStageSize":
                case "setStageSize2":
                case "makePositionSingle":
                case "makePositionSingle2":
                case "makePositionArray":
                case "makePositionArray2":
                case "makePositionLine":
                case "makePositionLine2":
                case "makePositionCircle":
                case "makePositionCircle2":
                case "rotatePositions":
                case "rotatePositions2":
                case "movePositions":
                case "movePositions2":
                case "resizePositions":
                case "resizePositions2":
                case "relinkPositions":
                case "relinkPositions2":
                case "moveBackground":
                case "moveBackground2":
                case "resizeBackground":
                case "resizeBackground2":
                case "stickToGround":
                case "stickToGround2":
                case "adaptBackground":
                case "adaptBackground2":
                    // All these position and background tools share one helper. It receives the
                    // clicked key as is, so a twin arrives with its 2 suffix.
                    ActivatePositionTool(e.Tool.Key);
                    break;

                // Help
                case "userGuide":
                    // Help cases take no input from the click.
                    ShowUserGuide();
                    break;
                case "showProjectWizard":
                    ShowProjectWizard();
                    break;
                case "showSiteWizard":
                    ShowSiteWizard();
                    break;
                case "about":
                    ShowAbout();
                    break;

                // File > Recent Projects: "recentProject" + i, captioned with the project's path
                default:
                    // Only ButtonTool instances whose key starts with recentProject are handled.
                    // The caption is used as the file path, so a tool keyed recentProject3 with a
                    // project path as caption closes the current project and opens that path.
                    if (e.Tool is ButtonTool && e.Tool.Key.StartsWith("recentProject"))
                    {
                        string filename = e.Tool.SharedProps.Caption;
                        CloseProject();
                        OpenProject(filename);
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads what SaveLayout writes: one byte per pane (the keyframing one only when
        /// activatedVersion is 256), then the dock and toolbar binary layouts.
        /// </summary>
        private void OpenLayout(string filename)
        {
            // The two arrays are parallel: index i pairs a dock pane key with the state button key
            // that reflects it. Their order must match the order of the pane bytes in the file.
            string[] paneKeys = { "library", "tool_options", "groups_selections", "positions_grid", "object_hierarchy", "keyframing" };
            string[] toolKeys = { "showLibraryWindow", "showToolOptionsWindow", "showGroupsAndSelectionsWindow", "showPositionGridsWindow", "showObjectHierarchyWindow", "showKeyframingWindow" };
            // When activatedVersion equals 256, six bytes are read and the keyframing pane is
            // included. Otherwise five are read, and the keyframing pane and its button are left
            // untouched.
            int paneCount = (this.activatedVersion == 256) ? 6 : 5;
            bool[] paneOpen = new bool[paneCount];

            // The stream is read strictly in order: the pane bytes, then the dock layout, then the
            // toolbar layout.
            Stream s = new FileStream(filename, FileMode.Open);
            for (int i = 0; i < paneCount; i++)
                paneOpen[i] = (s.ReadByte() == 1);
            // The dock layout is read before the toolbar layout, from wherever the pane bytes left
            // the stream. Reading them in the other order would misparse the file.
            this.ultraDockManager1.LoadFromBinary(s);
            this.ultraToolbarsManager1.LoadFromBinary(s);
            s.Close();

            // After the binary layouts load, every pane is explicitly shown or closed from its
            // byte, overriding what the dock layout restored, and its button check is set to
            // match. For bytes 1,0,1,1,0, the library, groups and grid panes open, and the tool
            // options and hierarchy panes close.
            for (int i = 0; i < paneCount; i++)
            {
                if (paneOpen[i])
                    this.ultraDockManager1.ControlPanes[paneKeys[i]].Show();
                else
                    this.ultraDockManager1.ControlPanes[paneKeys[i]].Close();
                (this.ultraToolbarsManager1.Tools[toolKeys[i]] as StateButtonTool).Checked = paneOpen[i];
            }
        }

        /// <summary>
        /// The views' text font is the renderer's; here it is the engine's font record.
        /// </summary>
        private unsafe void InitializeFont()
        {
            // Allocates sizeof(Font) bytes through Module1.@new and keeps the pointer in font.
            // fontInitialized records that this allocation has been done.
            font = Module1.@new((uint)sizeof(MiveBex_Framework.Graphics.Font));
            fontInitialized = true;
        }

        /// <summary>
        /// Opens the user guide shipped beside the program with the system's opener (xdg-open
        /// where Mono runs it, which would otherwise try to run the file itself).
        /// </summary>
        private void ShowUserGuide()
        {
            // The guide is looked up in the application's base directory, not the current working
            // directory, so it is found wherever the program is started from.
            string userGuide = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserGuide.html");
            // On Unix the path is wrapped in quotes, so a base directory containing spaces reaches
            // xdg-open as a single argument. Elsewhere the file is passed straight to
            // Process.Start.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + userGuide + "\"");
            else
                System.Diagnostics.Process.Start(userGuide);
        }
    }
}
