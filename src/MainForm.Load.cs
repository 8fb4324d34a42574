/*
 * Builds and refreshes the main window's side panels for the site library and the object
 * hierarchy, and sets the form up when it loads. The library property grid is filled from the
 * native Site that editedSite points to. The object grid is filled from the first selected object
 * of a site window. Both read native Site and ObjectHierarchyNode structures through pointers and
 * copy their values into typed grid items. MainForm_Load gives every field a starting value, loads
 * options, localizes labels and menus and fills fieldNames, then opens a pending project and a
 * saved layout. The menu and tool handlers send library selections to site windows, export and
 * deletion, and re-apply preferences to every open site window.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using MiveBex_Fireworks.Positions;


namespace QuaviVel
{ 
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the library grid from scratch. With an edited site it holds three categories
        /// (general values, files, and mapping and orientation), whose items copy fields of the
        /// native Site that editedSite points to. Native name strings are converted into .NET
        /// strings for display, and float fields are assigned directly. Values are copied at the
        /// moment of the call, so a later change to the site shows only after another call.
        /// </summary>
        unsafe public void FillLibraryPanelPropertyGrid()
        {
            // Clearing comes before the null check, so a null editedSite leaves an empty grid
            // rather than the previous site's values.
            ClearLibraryPanelPropertyGrid();

            if (editedSite != null)
            {
                VSDComponents.VSDPropertyGridItem category;
                VSDComponents.VSDPropertyGridItem item;

                // Each AddCategory returns the category that the following AddItem calls attach
                // to. The type argument of AddItem must match the cast used below (String with
                // VSDPropertyGridItemString, Float with VSDPropertyGridItemFloat); on a mismatch
                // the as cast yields null.
                category = libraryPanel_propertyGrid.AddCategory(messages.getMessage("Frm3DPMainForm_GeneralSiteProperties"), "", "");

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_SiteName"), "", "", VSDComponents.VSDPropertyGridItemType.String);

                // The address of the embedded name field is passed, so the conversion reads the
                // string stored inside the Site structure itself.
                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemString).Value = VSDSupport.General.PGString_To_NETString(&((Site*)editedSite)->name);
                }

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_StageSize"), "", "", VSDComponents.VSDPropertyGridItemType.Float);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemFloat).Value = ((Site*)editedSite)->stageSize;
                }

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_SquareSize"), "", "", VSDComponents.VSDPropertyGridItemType.Float);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemFloat).Value = ((Site*)editedSite)->squareSize;
                }

                // The three file-name items are added with an extra true argument that the other
                // items in this grid do not pass.
                category = libraryPanel_propertyGrid.AddCategory(messages.getMessage("Frm3DPMainForm_SiteFiles"), "", "");

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_StageFilename"), "", "", VSDComponents.VSDPropertyGridItemType.String, true);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemString).Value = VSDSupport.General.PGString_To_NETString(&((Site*)editedSite)->stageFilename);
                }

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_SkyFilename"), "", "", VSDComponents.VSDPropertyGridItemType.String, true);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemString).Value = VSDSupport.General.PGString_To_NETString(&((Site*)editedSite)->skyFilename);
                }

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_TerrainFilename"), "", "", VSDComponents.VSDPropertyGridItemType.String, true);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemString).Value = VSDSupport.General.PGString_To_NETString(&((Site*)editedSite)->terrainFilename);
                }

                // Pan and tilt come from stagePan and stageTilt; the two tile values come from the
                // u and v parts of tileUV.
                category = libraryPanel_propertyGrid.AddCategory(messages.getMessage("Frm3DPMainForm_MappingAndOrientation"), "", "");

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_Pan"), "", "", VSDComponents.VSDPropertyGridItemType.Float);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemFloat).Value = ((Site*)editedSite)->stagePan;
                }

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_Tilt"), "", "", VSDComponents.VSDPropertyGridItemType.Float);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemFloat).Value = ((Site*)editedSite)->stageTilt;
                }

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_TerrainUTile"), "", "", VSDComponents.VSDPropertyGridItemType.Float);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemFloat).Value = ((Site*)editedSite)->tileUV.u;
                }

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_TerrainVTile"), "", "", VSDComponents.VSDPropertyGridItemType.Float);

                if (editedSite != null)
                {
                    (item as VSDComponents.VSDPropertyGridItemFloat).Value = ((Site*)editedSite)->tileUV.v;
                }

                // Refresh runs once, after every item has been added, so the grid is redrawn with
                // the full set.
                libraryPanel_propertyGrid.Refresh();
            }
        }

        /// <summary>
        /// Empties the library grid and redraws it. FillLibraryPanelPropertyGrid calls it first,
        /// and site deletion calls it so that a removed site's values no longer show.
        /// </summary>
        public void ClearLibraryPanelPropertyGrid()
        {
            libraryPanel_propertyGrid.ClearCategories();

            libraryPanel_propertyGrid.Refresh();
        }

        /// <summary>
        /// Shows the properties of the first selected object in the given site window. The window's
        /// title text names the site that GetSitePointer looks up, and the first entry of
        /// selectedObjects names the node that FindNode searches for. When a node is found, one
        /// category lists its id, source file, shown flag and three scaled origin coordinates;
        /// otherwise the grid stays empty after the clear. siteForm is read through a SiteForm cast
        /// to reach selectedObjects.
        /// </summary>
        unsafe public void FillObjectHierarchyPropertyGrid(Form siteForm)
        {
            ClearObjectHierarchyPropertyGrid();

            ObjectHierarchyNode* object_node;

            MiveBex_Framework.Collections.String* object_node_name;

            VSDComponents.VSDPropertyGridItem category;
            VSDComponents.VSDPropertyGridItem item;

            SiteForm currentSiteForm = siteForm as SiteForm;

            // With no selected object the id stays empty and the lookup below runs with an empty
            // name; the grid is filled only if that lookup still returns a node.
            string id = "";

            if (currentSiteForm.selectedObjects.Count > 0)
            {
                id = currentSiteForm.selectedObjects[0] as string;
            }
            
            // The .NET id is turned into a native string for FindNode. The site is found from the
            // window title, so the title must match a site name in the library.
            object_node_name = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(id);
            object_node = ((Site*)GetSitePointer(siteForm.Text))->FindNode(object_node_name);

            // The native name is owned by this method. It is destroyed and its memory released
            // only after FindNode has used it, and the null check covers a conversion that
            // returned no string.
            if (object_node_name != null)
            {
                object_node_name->Destroy();

                MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(object_node_name);
            }

            if(object_node != null)
            {
                // The category title is fixed English text, unlike the item labels, which come
                // from messages.
                category = objectHierarchy_propertyGrid.AddCategory("Object Properties", "", "");

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_ObjectName"), "", "", VSDComponents.VSDPropertyGridItemType.String);
                (item as VSDComponents.VSDPropertyGridItemString).Value = VSDSupport.General.PGString_To_NETString(&object_node->id);

                item = category.AddItem(messages.getMessage("Frm3DPMainForm_ObjectSourceFilename"), "", "", VSDComponents.VSDPropertyGridItemType.String);
                (item as VSDComponents.VSDPropertyGridItemString).Value = VSDSupport.General.PGString_To_NETString(&object_node->sourceFilename);
                
                // flagBlock.shown is numeric in the native node, and any nonzero value shows as
                // checked.
                item = category.AddItem(messages.getMessage("Frm3DPMainForm_MakeObjectVisible"), "", "", VSDComponents.VSDPropertyGridItemType.Boolean);
                (item as VSDComponents.VSDPropertyGridItemBoolean).Value = (object_node->flagBlock.shown != 0);

                // The node's origin in metres, as the position grids show coordinates.
                float[] origin = { object_node->origin.x, object_node->origin.y, object_node->origin.z };
                // The labels are the first three entries of fieldNames, so MainForm_Load must have
                // filled that list before this runs. Each coordinate is scaled by the site's
                // stageSize over 1000: an origin x of 500 with a stageSize of 20 shows 500 × 20 /
                // 1000 = 10.
                for (int i = 0; i < 3; i++)
                {
                    item = category.AddItem(fieldNames[i] as string, "", "", VSDComponents.VSDPropertyGridItemType.Float);
                    (item as VSDComponents.VSDPropertyGridItemFloat).Value = origin[i] * ((Site*)GetSitePointer(siteForm.Text))->stageSize / 1000.0f;
                }

                objectHierarchy_propertyGrid.Refresh();
            }
        }

        /// <summary>
        /// Empties the object grid and redraws it; FillObjectHierarchyPropertyGrid calls it before
        /// each fill.
        /// </summary>
        public void ClearObjectHierarchyPropertyGrid()
        {
            objectHierarchy_propertyGrid.ClearCategories();
            objectHierarchy_propertyGrid.Refresh();
        }

        /// <summary>
        /// Clears the selection in the object hierarchy tree, starting from its first top-level
        /// node. Nodes[0] is read directly, so the tree must have at least one top-level node; any
        /// other top-level nodes are not visited.
        /// </summary>
        public void DeselectObjectHierarchyNodes()
        {
            DeselectObjectHierarchyNodes_P(objectHierarchy_ultraTree.Nodes[0]);
        }

        /// <summary>
        /// Depth-first walk that sets Selected to false on root and then on every descendant,
        /// recursing once per child. A null root does nothing, and the recursion goes as deep as
        /// the tree.
        /// </summary>
        public void DeselectObjectHierarchyNodes_P(Infragistics.Win.UltraWinTree.UltraTreeNode root)
        {
            if (root != null)
            {
                root.Selected = false;

                for (int i = 0; i < root.Nodes.Count; i++)
                {
                    Infragistics.Win.UltraWinTree.UltraTreeNode node = root.Nodes[i];

                    DeselectObjectHierarchyNodes_P(node);
                }
            }
        }

        /// <summary>
        /// Exports the one site selected in the library tree into a folder the user picks. Nothing
        /// happens unless exactly one node is selected and GetSitePointer returns a non-null
        /// pointer for that node's text.
        /// </summary>
        unsafe public void ExportSites()
        {
            if (library_tree.SelectedNodes.Count == 1)
            {
                String selectedNodeName = library_tree.SelectedNodes[0].Text;

                if (GetSitePointer(selectedNodeName) != null)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        String folder = folderBrowserDialog.SelectedPath;

                        // The path is made to end in a backslash before it is passed on. For
                        // example, a chosen C:\Export becomes C:\Export\, while a drive root such
                        // as C:\ already ends in one and is left alone.
                        if (folder.EndsWith(@"\") == false)
                        {
                            folder = folder + @"\";
                        }

                        ExportSite(selectedNodeName, folder, true);
                    }

                    // The dialog is disposed whether the user confirmed or cancelled.
                    folderBrowserDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets up the main window when it first loads, and the order of steps matters. Options are
        /// loaded before ApplyOptions uses them. The Initialize calls run before labels and menus
        /// get their localized text. fieldNames is filled before any object grid is built. The
        /// timelines are reset before a pending project is opened and the saved layout restored.
        /// The font and the timer come last.
        /// </summary>
        unsafe private void MainForm_Load(object sender, System.EventArgs e)
        {
            library = null;

            fontInitialized = false;
            font = null;

            // A new clipboard is made and emptied, so no copied data is present when the session
            // starts.
            clipboard = new Clipboard();
            clipboard.ClearClipboard();
            scriptConnection = null;
            scriptCueID = -1;
            // RunProject may already have named a project to open.
            if (projectToLoad == null)
                projectToLoad = "";
            copiedRootNode = null;
            URManager = new UndoRedoManager();

            preferenceForm = null;
            lastFormEntered = null;

            activatedVersion = 256;

            options = new Options();

            // Options and layout are both kept in a ShowDirector folder under the APPDATA
            // environment folder. If APPDATA is unset, null concatenates as empty and the path
            // becomes \ShowDirector on the current drive.
            String pathOptions = Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";
            String optionsFile = pathOptions + @"\QuaviVel_Options.3px";
            options.Load(optionsFile);

            recentProjectsList = new ArrayList();
            libraryFilename = "";

            // These run before the many text assignments below, which look up strings through
            // messages.
            InitializeLocalization();
            InitializeMainMenu();
            InitializeLibrary();
            InitializePanels();
            InitializeButtons();
            RefreshTitle();

            currentTool = (int)TOOL_TYPE.TOOL_NONE;

            // The tool container is given the form's messages and icons, and LoadMessages runs
            // only after both are set.
            toolContainer = new ToolContainer();

            toolContainer.messages = this.messages;
            toolContainer.icons = this.icons;

            toolContainer.LoadMessages();

            editingSelectedPositionLabel = false;
            selectedPositionLabel = "";

            editingGroupLabel = false;
            groupLabel = "";

            // No site is being edited at start, so FillLibraryPanelPropertyGrid leaves the grid
            // empty until editedSite is set.
            editedSite = null;

            // Each tool's option object starts fresh here. resizeObjectOptions has the same
            // ResizeBackgroundOptions type as resizeBackgroundOptions, but each is a separate
            // instance.
            getMeasureOptions = new GetMeasureOptions();
            makePositionArrayOptions = new MakePositionArrayOptions();
            makePositionCircleOptions = new MakePositionCircleOptions();
            makePositionLineOptions = new MakePositionLineOptions();
            makePositionSingleOptions = new MakePositionSingleOptions();

            moveBackgroundOptions = new MoveBackgroundOptions();
            resizeBackgroundOptions = new ResizeBackgroundOptions();
            resizeObjectOptions = new ResizeBackgroundOptions();

            rotatePositionsOptions = new RotatePositionsOptions();
            relinkPositionsOptions = new RelinkPositionsOptions();
            resizePositionsOptions = new ResizePositionsOptions();

            // Copied beam cues and copied object cues start as empty lists.
            beamsCopiedCues = new ArrayList();
            objectsCopiedCues = new ArrayList();

            // The project counts as unmodified at start; the site deletion handlers below set this
            // flag.
            projectModified = false;

            // Dock panels
            ultraDockManager1.ControlPanes["library"].Text = messages.getMessage("Frm3DPMainForm_Library");
            ultraDockManager1.ControlPanes["tool_options"].Text = messages.getMessage("Frm3DPMainForm_ToolOptions");
            ultraDockManager1.ControlPanes["groups_selections"].Text = messages.getMessage("Frm3DPMainForm_GroupsAndSelections");
            ultraDockManager1.ControlPanes["positions_grid"].Text = messages.getMessage("Frm3DPMainForm_PositionGrids");
            ultraDockManager1.ControlPanes["object_hierarchy"].Text = messages.getMessage("Frm3DPMainForm_ObjectHierarchy");
            ultraDockManager1.ControlPanes["keyframing"].Text = messages.getMessage("Frm3DPMainForm_Keyframing");
            ultraDockManager1.ControlPanes["objects_grid"].Text = messages.getMessage("Frm3DPMainForm_ObjectGrids");

            tool_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_Tool");
            toolName_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_None");

            selectedPositions_groupBox.Text = messages.getMessage("Frm3DPMainForm_SelectedPositions");

            groupName_label.Text = messages.getMessage("Frm3DPMainForm_GroupName");
            addGroup_button.Text = messages.getMessage("Frm3DPMainForm_AddGroup");
            updateGroup_button.Text = messages.getMessage("Frm3DPMainForm_UpdateGroup");
            groups_groupBox.Text = messages.getMessage("Frm3DPMainForm_Groups");

            positionName_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_PositionName");
            vectorYPan_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_VectorYPan");
            vectorYTilt_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_VectorYTilt");
            createPosition_ultraButton.Text = messages.getMessage("Frm3DPMainForm_CreatePosition");

            // Main context menu
            newSite_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_NewSite");
            viewSite_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_ViewSite");
            deleteSite_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_DeleteSite");
            editSite_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_EditSite");
            
            showLibraryWindow_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_ShowLibraryWindow");
            showToolOptionsWindow_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_ShowToolOptionsWindow");
            showGroupsAndSelectionsWindow_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_ShowGroupsAndSelectionsWindow");
            showPositionGrids_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_ShowPositionGridsWindow");
            showObjectHierarchy_menuItem.Text = messages.getMessage("Frm3DPContextMenu_MainForm_ShowObjectHierarchyWindow");
            
            // Keyframing section
            keyframing_ultraTabControl.Tabs["beams"].Text = messages.getMessage("Frm3DPTab_Beams");

            addAngles_menuItem.Text = messages.getMessage("Frm3DPAddAngles_MenuVoice");
            addColor_menuItem.Text = messages.getMessage("Frm3DPAddColor_MenuVoice");
            addLength_menuItem.Text = messages.getMessage("Frm3DPAddLength_MenuVoice");
            addBrightness_menuItem.Text = messages.getMessage("Frm3DPAddBrightness_MenuVoice");
            addDiameters_menuItem.Text = messages.getMessage("Frm3DPAddDiameters_MenuVoice");

            deleteAngles_menuItem.Text = messages.getMessage("Frm3DPDeleteAngles_MenuVoice");
            deleteColor_menuItem.Text = messages.getMessage("Frm3DPDeleteColor_MenuVoice");
            deleteLength_menuItem.Text = messages.getMessage("Frm3DPDeleteLength_MenuVoice");
            deleteBrightness_menuItem.Text = messages.getMessage("Frm3DPDeleteBrightness_MenuVoice");
            deleteDiameters_menuItem.Text = messages.getMessage("Frm3DPDeleteDiameters_MenuVoice");

            keyframing_ultraTabControl.Tabs["objects"].Text = messages.getMessage("Frm3DPTab_Objects");
            addTranslation_menuItem.Text = messages.getMessage("Frm3DPAddTranslation_MenuVoice");
            addInternalRotation_menuItem.Text = messages.getMessage("Frm3DPAddInternalRotation_MenuVoice");
            addExternalRotation_menuItem.Text = messages.getMessage("Frm3DPAddExternalRotation_MenuVoice");

            deleteTranslation_menuItem.Text = messages.getMessage("Frm3DPDeleteTranslation_MenuVoice");
            deleteInternalRotation_menuItem.Text = messages.getMessage("Frm3DPDeleteInternalRotation_MenuVoice");
            deleteExternalRotation_menuItem.Text = messages.getMessage("Frm3DPDeleteExternalRotation_MenuVoice");

            importObject_menuItem.Text = messages.getMessage("Frm3DPMainForm_ImportObject");
            deleteObject_menuItem.Text = messages.getMessage("Frm3DPMainForm_DeleteObject");

            insertNewCue_menuItem.Text = messages.getMessage("Frm3DPInsertNewCue_MenuVoice");
            deleteSelectedCues_menuItem.Text = messages.getMessage("Frm3DPDeleteSelectedCues_MenuVoice");
            resetKeyframing_menuItem.Text = messages.getMessage("Frm3DPResetKeyframing_MenuVoice");
            importKeyframingString_menuItem.Text = messages.getMessage("Frm3DPImportKeyframingString_MenuVoice");
            exportKeyframingString_menuItem.Text = messages.getMessage("Frm3DPExportKeyframingString_MenuVoice");

            beamRepeatCount_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_RepeatCount");
            objectsRepeatCount_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_RepeatCount");

            selectDeselectPosition_ultraButton.Text = messages.getMessage("Frm3DPMainForm_SelectDeselectPosition");
            showHidePosition_ultraButton.Text = messages.getMessage("Frm3DPMainForm_ShowHidePosition");
            startingPosition_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_StartingPosition");
      
            showBeamTransitions_ultraCheckEditor.Text = messages.getMessage("Frm3DPMainForm_ShowBeamTransitions");
            
            objectToModify_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_ObjectToModify");
            showObjectTransitions_ultraCheckEditor.Text = messages.getMessage("Frm3DPMainForm_ShowObjectTransitions");

            // These two assignments give the repeat-count labels their final text, replacing the
            // shared RepeatCount text assigned above.
            beamRepeatCount_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_BeamRepeatCount");
            objectsRepeatCount_ultraLabel.Text = messages.getMessage("Frm3DPMainForm_ObjectsRepeatCount");

            // The loaded options are applied once the controls have their text.
            ApplyOptions();

            // Nine labels for position fields; FillObjectHierarchyPropertyGrid reads entries 0 to
            // 2 for the origin coordinates.
            fieldNames = new ArrayList();

            fieldNames.Add("X Coord.");
            fieldNames.Add("Y Coord.");
            fieldNames.Add("Z Coord.");
            fieldNames.Add("Vector X Pan");
            fieldNames.Add("Vector X Tilt");
            fieldNames.Add("Vector Y Pan");
            fieldNames.Add("Vector Y Tilt");
            fieldNames.Add("Vector Z Pan");
            fieldNames.Add("Vector Z Tilt");


            libraryPanel_propertyGrid.HelpVisible = false;
            objectHierarchy_propertyGrid.HelpVisible = false;

            // Both timelines start with no tool chosen.
            beams_timeline_tool = (int)ToolIndex.TL_NONE;
            objects_timeline_tool = (int)ToolIndex.TL_NONE;

            // No cell edit is pending at start.
            beforeCellUpdate_positionName = null;
            beforeCellUpdate_occurred = false;

            // Both timelines are reset before the project below may be opened.
            ResetBeamTimeline();
            ResetObjectTimeline();

            // A project passed on the command line (RunProject) is opened here.
            if (projectToLoad.Length > 0)
                OpenProject(projectToLoad);

            // Loading layout
            String layoutFile = pathOptions + @"\QuaviVel.Layout";

            // The layout is restored only if a saved file exists; otherwise the designer's
            // arrangement stays.
            if (File.Exists(layoutFile))
            {
                OpenLayout(layoutFile);

                this.Refresh();
            }

            showedFirstTime = true;

            InitializeFont();

            // The timer is started only at the very end, after the project, layout and font have
            // been set up.
            timer1.Interval = 100;
            timer1.Enabled = true;
         }

        //Preferences
        unsafe private void preferences_applyOptions(System.Object sender, System.EventArgs e)
        {
            // Copies each setting from the preference dialog into options. preferenceForm must be
            // open when this runs, since MainForm_Load sets it to null.
            options.textureFiltering = preferenceForm.textureFiltering_checkBox.Checked;
            options.wireframe = preferenceForm.wireframe_checkBox.Checked;
            options.mouseSensitivity = preferenceForm.mouseSensitivity_trackBar.Value;
            options.showGrid = preferenceForm.showGrid_checkBox.Checked;
            options.flatShading = preferenceForm.flatShading_checkBox.Checked;
            options.showSky = preferenceForm.showSky_checkBox.Checked;
            options.showTerrain = preferenceForm.showTerrain_checkBox.Checked;
            options.showWizardAtStartup = preferenceForm.showWizardAtStartup_checkBox.Checked;

            // The vector length comes from free text through Module1.ToInt32OrZero, not from a
            // numeric control.
            options.vectorLength = Module1.ToInt32OrZero(preferenceForm.vectorLength_textBox.Text);

            // Exactly 256 colors are copied, so both options.colors and preferenceForm.colors must
            // hold at least that many entries.
            for(int i = 0; i < 256; i++)
            {
                options.colors[i] = preferenceForm.colors[i];
            }

            // ApplyOptions runs after every value, colours included, has been copied, and only
            // then are the site windows redrawn, so they draw with the new settings.
            ApplyOptions();

            // Every MDI child is cast to SiteForm. A child of any other type gives null here, and
            // the redraw call then throws.
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                (MdiChildren[i] as SiteForm).RedrawAllViewports();
            }
        }

        
		// Tool
        private void tool_applyResizeFactorToMetersToBackground(System.Object sender, System.EventArgs e)
        {
            // The background is the object node named root, so the background tools reuse the
            // object-node resize methods with that name. Unlike the object variants below, these
            // two do not redraw the viewports themselves.
            ApplyResizeFactorToMetersToObjectNode("root");
        }

        private void tool_applyResizeFactorToBackground(System.Object sender, System.EventArgs e)
        {
            ApplyResizeFactorToObjectNode("root");
        }

        /// <summary>
        /// Acts only when a site window is active and exactly one object is selected in it; zero or
        /// several selections are ignored. The active window is redrawn afterwards so the resize
        /// shows.
        /// </summary>
        private void tool_applyResizeFactorToMetersToObject(System.Object sender, System.EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                SiteForm siteForm = ActiveMdiChild as SiteForm;

                if (siteForm.selectedObjects.Count == 1)
                {
                    ApplyResizeFactorToMetersToObjectNode(siteForm.selectedObjects[0] as string);

                    siteForm.RedrawAllViewports();
                }
            }
        }

        /// <summary>
        /// Same guard as the metres variant above, but the node goes to
        /// ApplyResizeFactorToObjectNode.
        /// </summary>
        private void tool_applyResizeFactorToObject(System.Object sender, System.EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                SiteForm siteForm = ActiveMdiChild as SiteForm;

                if (siteForm.selectedObjects.Count == 1)
                {
                    ApplyResizeFactorToObjectNode(siteForm.selectedObjects[0] as string);

                    siteForm.RedrawAllViewports();
                }
            }
        }

        // Library
        private void library_tree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Menu states change only when exactly one node is selected; with none or several they
            // keep their previous values. On the ROOT node only New Site stays enabled, and on any
            // other node view, edit and delete are enabled as well.
            if (library_tree.SelectedNodes.Count == 1)
            {
                if (String.Compare(e.NewSelections[0].Key, "ROOT") == 0)
                {
                    deleteSite_menuItem.Enabled = false;
                    viewSite_menuItem.Enabled = false;
                    editSite_menuItem.Enabled = false;
                    newSite_menuItem.Enabled = true;
                }
                else
                {
                    deleteSite_menuItem.Enabled = true;
                    viewSite_menuItem.Enabled = true;
                    editSite_menuItem.Enabled = true;
                    newSite_menuItem.Enabled = true;
                }
            }
        }

        private void newSite_menuItem_Click(object sender, System.EventArgs e)
        {
            CreateNewSite();
        }

        /// <summary>
        /// Opens or focuses the window for the selected site. Windows are matched by comparing
        /// their Tag with the node's Text (not its Key), and the first match is brought to the
        /// front. If none matches, the site is fetched from the native library by name and a new
        /// window is created for it.
        /// </summary>
        unsafe private void viewSite_menuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (library_tree.SelectedNodes.Count == 1 && (String.Compare(library_tree.SelectedNodes[0].Key,"ROOT") != 0))
            {
                String nodeKey = library_tree.SelectedNodes[0].Text;

                bool siteFormFound = false;

                for (int j = 0; j < MdiChildren.Length; j++)
                {
                    System.Windows.Forms.Form child = MdiChildren[j];

                    if (child.Tag != null && (String.Compare((child.Tag as string), nodeKey) == 0))
                    {
                        child.BringToFront();

                        siteFormFound = true;

                        break;
                    }
                }

                if (siteFormFound == false)
                {
                    // The native name is needed only for GetSite and is freed right after
                    // CreateFormForSite returns.
                    MiveBex_Framework.Collections.String* siteName = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(nodeKey);

                    CreateFormForSite(((SiteLibrary*)library)->GetSite(siteName));

                    if (siteName != null)
                    {
                        siteName->Destroy();

                        MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(siteName);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a site after the user confirms. With exactly one library node selected, ROOT is
        /// refused; otherwise any open window for that site (matched by Tag) is closed and the site
        /// is removed from the native library. With no node or several nodes selected, each focused
        /// site window instead asks for confirmation and deletes the site named by its title. Both
        /// branches then refresh the tree, mark the project modified, reload the grids and clear
        /// the library grid.
        /// </summary>
        unsafe private void deleteSite_menuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (library_tree.SelectedNodes.Count == 1)
            {
                // A single selected ROOT node ends here and does not fall through to the
                // focused-window branch.
                if (String.Compare(library_tree.SelectedNodes[0].Key, "ROOT") != 0)
                {
                    if (VSDSupport.Messages.AskMessageBox(messages.getMessage("Msg3DPMessageBox_Title"), messages.getMessage("Msg3DPMessageBox_DeleteSiteConfirm")) == true)
                    {
                        String nodeKey = library_tree.SelectedNodes[0].Text;

                        for (int j = 0; j < MdiChildren.Length; j++)
                        {
                            System.Windows.Forms.Form child = MdiChildren[j];

                            if (child.Tag != null && (String.Compare((child.Tag as string), nodeKey) == 0))
                            {
                                // The window is closed before its site is removed from the
                                // library.
                                child.Close();

                                break;
                            }
                        }

                        MiveBex_Framework.Collections.String* siteName = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(nodeKey);

                        ((SiteLibrary*)library)->RemoveSite(siteName);

                        if (siteName != null)
                        {
                            siteName->Destroy();

                            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(siteName);
                        }

                        // The tree, the grids and the library grid are refreshed after removal, so
                        // none of them still lists the deleted site.
                        RefreshLibraryTree();

                        projectModified = true;

                        LoadGrids();
                             
                        ClearLibraryPanelPropertyGrid();
                    }
                }
            }
            else
            {
                // Every MDI child is checked, and each focused one asks for its own confirmation.
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    SiteForm siteForm = MdiChildren[i] as SiteForm;

                    if (siteForm.Focused == true)
                    {
                        if (VSDSupport.Messages.AskMessageBox(messages.getMessage("Msg3DPMessageBox_Title"), messages.getMessage("Msg3DPMessageBox_DeleteSiteConfirm")) == true)
                        {
                            String nodeKey = siteForm.Text;

                            // refreshActive is set to false before the window closes and before
                            // its site is removed from the library.
                            siteForm.refreshActive = false;
                            siteForm.Close();

                            // Here the site name comes from the window title, the same text the
                            // other handlers pass to GetSitePointer.
                            MiveBex_Framework.Collections.String* siteName = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(nodeKey);

                            ((SiteLibrary*)library)->RemoveSite(siteName);

                            if (siteName != null)
                            {
                                siteName->Destroy();

                                MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(siteName);
                            }

                            RefreshLibraryTree();

                            projectModified = true;

                            LoadGrids();

                            ClearLibraryPanelPropertyGrid();
                        }
                    }
                }
            }
        }
    }
}
