/*
 * Builds the main form's command surface at run time: a preferences toolbar of checkable view
 * options seeded from options, an image-only toolbox toolbar of mode buttons, and a main menu bar
 * of nested popups that repeat most toolbox commands under keys ending in "2". Each tool is
 * registered in ultraToolbarsManager1's root Tools collection, then placed on a toolbar or popup,
 * and given a Key that the single ToolClick handler wired near the end receives. Text comes from
 * messages and images from icons, so both must exist first. Several tools, menus, option-set
 * members and the keyframing pane hinge on activatedVersion equalling 256.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Runtime.Serialization.Formatters.Soap;


using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;

using VSDComponents;
using VSDSupport;


namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends tools under fixed keys without clearing anything first, so it assumes the
        /// manager holds none of these keys yet and that messages, icons, options and the controls
        /// named near the end already exist. It also hooks ToolClick with +=, so a second call
        /// would attach the handler a second time.
        /// </summary>
        private void InitializeMainMenu()
        {
            ((ISupportInitialize)ultraToolbarsManager1).BeginInit();

            // Suspends the form's layout logic while toolbars that dock to it are added, so the
            // form is not laid out again after each one. The matching ResumeLayout(false) at the
            // end lifts the suspension without forcing an immediate layout pass.
            this.SuspendLayout();

            // Only the font name is copied from the form, not its size or style, so menus and
            // toolbars share the form's typeface while keeping the manager's own default size. The
            // next line repeats the same name on the toolbar settings so toolbars pick it up as
            // well as the manager-level appearance.
            ultraToolbarsManager1.Appearance.FontData.Name = this.Font.Name;
            ultraToolbarsManager1.ToolbarSettings.Appearance.FontData.Name = this.Font.Name;

            // With theme support off the grid draws from its own appearance objects rather than
            // the operating system theme, which is what lets the BackColor set just below actually
            // show.
            objectDatabase_ultraGrid.SupportThemes = false;
            // The objects grid takes the position grids' background colour, made opaque.
            objectDatabase_ultraGrid.DisplayLayout.Appearance.BackColor = GetOptionColor(COLOR_TYPE.COLOR_POSITION_GRIDS_BACK_COLOR);
            // Initial caption of the objects grid; this method sets it once and never changes it
            // again.
            objectDatabase_ultraGrid.Text = "(no site selected)";


            // PreferencesToolbar toolbar

            UltraToolbar preferencesToolbar = new UltraToolbar("PreferencesToolbar");
            // The toolbar is registered with the manager before any tool is placed on it, so the
            // six preference tools below have a container. Its key "PreferencesToolbar" is the
            // string other code would use to find it in the Toolbars collection.
            ultraToolbarsManager1.Toolbars.Add(preferencesToolbar);

            // Each preference is a StateButtonTool so it keeps a checked/unchecked state. The
            // constructor string is only the tool's starting key; the Key assignment a few lines
            // down replaces it, so lookups and the click handler see "textureFiltering", not the
            // constructor string.
            StateButtonTool textureFiltering_tool = new StateButtonTool("textureFiltering_menuVoice");
            // AppearanceOnToolbar only affects the tool where it sits on a toolbar, so this font
            // name shapes the toolbar rendering, while the image on the general Appearance below
            // is shown wherever the tool appears.
            textureFiltering_tool.SharedProps.AppearancesSmall.AppearanceOnToolbar.FontData.Name = this.Font.Name;
            textureFiltering_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_FILTERING");
            // The caption is looked up by key through messages rather than written inline, so the
            // visible text follows whatever that lookup returns for the current language.
            textureFiltering_tool.SharedProps.Caption = messages.getMessage("Frm3DPOptionsForm_TextureFiltering");
            // In a menu or overflow list, DisplayCheckmark shows the on/off state as a check mark
            // beside the caption instead of a pressed image.
            textureFiltering_tool.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
            // The check state copies options.textureFiltering once, at the moment this method
            // runs; this method never sets Checked again, so later changes to options reach the
            // button only if other code updates it.
            textureFiltering_tool.Checked = options.textureFiltering;
            textureFiltering_tool.Key = "textureFiltering";
            // Each tool is added to the manager's root Tools collection first and only then to a
            // toolbar or menu. The toolbar entry is an instance of that root tool, so SharedProps
            // such as caption and image apply to every place the tool appears, while InstanceProps
            // stay per placement.
            ultraToolbarsManager1.Tools.Add(textureFiltering_tool);
            preferencesToolbar.Tools.Add(textureFiltering_tool);

            // Same build as the texture-filtering button: a checkable tool whose starting state is
            // read from options.wireframe and whose final key is "wireframe".
            StateButtonTool wireframe_tool = new StateButtonTool("wireframe_menuVoice");
            wireframe_tool.SharedProps.AppearancesSmall.AppearanceOnToolbar.FontData.Name = this.Font.Name;
            wireframe_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_WIREFRAME");
            wireframe_tool.SharedProps.Caption = messages.getMessage("Frm3DPOptionsForm_Wireframe");
            wireframe_tool.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
            // Seeded from options.wireframe; like the other five preferences it is not placed in
            // any option set, so it toggles independently of its neighbours.
            wireframe_tool.Checked = options.wireframe;
            wireframe_tool.Key = "wireframe";
            ultraToolbarsManager1.Tools.Add(wireframe_tool);
            preferencesToolbar.Tools.Add(wireframe_tool);

            // Grid visibility toggle, seeded from options.showGrid and keyed "showGrid" once the
            // Key assignment below runs.
            StateButtonTool showGrid_tool = new StateButtonTool("showGrid_menuVoice");
            showGrid_tool.SharedProps.AppearancesSmall.AppearanceOnToolbar.FontData.Name = this.Font.Name;
            showGrid_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_GRID");
            showGrid_tool.SharedProps.Caption = messages.getMessage("Frm3DPOptionsForm_ShowGrid");
            showGrid_tool.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
            showGrid_tool.Checked = options.showGrid;
            showGrid_tool.Key = "showGrid";
            ultraToolbarsManager1.Tools.Add(showGrid_tool);
            preferencesToolbar.Tools.Add(showGrid_tool);

            // Flat-shading toggle, seeded from options.flatShading; its position on the toolbar is
            // fourth because tools appear in the order they are added.
            StateButtonTool flatShading_tool = new StateButtonTool("flatShading_menuVoice");
            flatShading_tool.SharedProps.AppearancesSmall.AppearanceOnToolbar.FontData.Name = this.Font.Name;
            flatShading_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_FLATSHADING");
            flatShading_tool.SharedProps.Caption = messages.getMessage("Frm3DPOptionsForm_FlatShading");
            flatShading_tool.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
            flatShading_tool.Checked = options.flatShading;
            flatShading_tool.Key = "flatShading";
            ultraToolbarsManager1.Tools.Add(flatShading_tool);
            preferencesToolbar.Tools.Add(flatShading_tool);

            // Sky visibility toggle, seeded from options.showSky and keyed "showSky".
            StateButtonTool showSky_tool = new StateButtonTool("showSky_menuVoice");
            showSky_tool.SharedProps.AppearancesSmall.AppearanceOnToolbar.FontData.Name = this.Font.Name;
            showSky_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SKY");
            showSky_tool.SharedProps.Caption = messages.getMessage("Frm3DPOptionsForm_ShowSky");
            showSky_tool.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
            showSky_tool.Checked = options.showSky;
            showSky_tool.Key = "showSky";
            ultraToolbarsManager1.Tools.Add(showSky_tool);
            preferencesToolbar.Tools.Add(showSky_tool);

            // Terrain visibility toggle and the last of the six preference tools, seeded from
            // options.showTerrain and keyed "showTerrain".
            StateButtonTool showTerrain_tool = new StateButtonTool("showTerrain_menuVoice");
            showTerrain_tool.SharedProps.AppearancesSmall.AppearanceOnToolbar.FontData.Name = this.Font.Name;
            showTerrain_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_TERRAIN");
            showTerrain_tool.SharedProps.Caption = messages.getMessage("Frm3DPOptionsForm_ShowTerrain");
            showTerrain_tool.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
            showTerrain_tool.Checked = options.showTerrain;
            showTerrain_tool.Key = "showTerrain";
            ultraToolbarsManager1.Tools.Add(showTerrain_tool);
            preferencesToolbar.Tools.Add(showTerrain_tool);


            // ToolBox toolbar

            UltraToolbar toolBox_toolbar = new UltraToolbar("ToolBox");
            // The toolbox toolbar is registered before its tools. None of its tools gets a
            // Caption, only an image and a ToolTipText, so the icon and tooltip are their only
            // labels.
            ultraToolbarsManager1.Toolbars.Add(toolBox_toolbar);


            // Pointer mode button. Like every StateButtonTool on this toolbar it is later placed
            // in "ToolsOptionSet", which makes the modes mutually exclusive. No toolbox tool sets
            // Checked here, so no mode is shown selected when the method finishes.
            StateButtonTool pointer_tool = new StateButtonTool("pointer_menuVoice");
            pointer_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_POINTER");
            // ImageOnlyOnToolbars shows just the icon while the tool sits on a toolbar; the
            // tooltip on the next line then carries the description.
            pointer_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            pointer_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPPointer_Tooltip");
            pointer_tool.Key = "pointer";
            ultraToolbarsManager1.Tools.Add(pointer_tool);
            toolBox_toolbar.Tools.Add(pointer_tool);

            // Selection mode, keyed "selection", and the second member of the exclusive mode set.
            StateButtonTool selection_tool = new StateButtonTool("selection_menuVoice");
            selection_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SELECTION");
            selection_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            selection_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPSelection_Tooltip");
            selection_tool.Key = "selection";
            ultraToolbarsManager1.Tools.Add(selection_tool);
            toolBox_toolbar.Tools.Add(selection_tool);

            // Measuring mode; it is the first tool of a new visual group on the toolbox.
            StateButtonTool getMeasure_tool = new StateButtonTool("getMeasure_menuVoice");
            getMeasure_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_GETMEASURE");
            getMeasure_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            getMeasure_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPGetMeasure_Tooltip");
            getMeasure_tool.Key = "getMeasure";
            ultraToolbarsManager1.Tools.Add(getMeasure_tool);
            toolBox_toolbar.Tools.Add(getMeasure_tool);
            // The indexer finds the tool by the Key assigned just above, so that assignment must
            // come first. IsFirstInGroup is an instance property, so the separator drawn before
            // this button exists only on this toolbar, not wherever else the same tool might be
            // placed.
            toolBox_toolbar.Tools["getMeasure"].InstanceProps.IsFirstInGroup = true;

            // Stage-size mode, keyed "setStageSize"; it shares the measuring group because no
            // separator is set on it.
            StateButtonTool setStageSize_tool = new StateButtonTool("setStageSize_menuVoice");
            setStageSize_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SETSTAGESIZE");
            setStageSize_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            setStageSize_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPSetStageSize_Tooltip");
            setStageSize_tool.Key = "setStageSize";
            ultraToolbarsManager1.Tools.Add(setStageSize_tool);
            toolBox_toolbar.Tools.Add(setStageSize_tool);

            // Sorting is a plain ButtonTool rather than a StateButtonTool, so it does not stay
            // pressed and is not part of the mode option set; each click simply raises ToolClick
            // with key "sortAZ".
            ButtonTool sortAZ_tool = new ButtonTool("sortAZ_menuVoice");
            sortAZ_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SORTAZ");
            sortAZ_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            sortAZ_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPSortAZ_Tooltip");
            sortAZ_tool.Key = "sortAZ";
            ultraToolbarsManager1.Tools.Add(sortAZ_tool);
            toolBox_toolbar.Tools.Add(sortAZ_tool);

            // Reverse sort counterpart, also a one-shot ButtonTool, keyed "sortZA".
            ButtonTool sortZA_tool = new ButtonTool("sortZA_menuVoice");
            sortZA_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SORTZA");
            sortZA_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            sortZA_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPSortZA_Tooltip");
            sortZA_tool.Key = "sortZA";
            ultraToolbarsManager1.Tools.Add(sortZA_tool);
            toolBox_toolbar.Tools.Add(sortZA_tool);

            // First of the four position-creation modes (single, array, line, circle), all
            // StateButtonTools that join the exclusive mode set.
            StateButtonTool makePositionSingle_tool = new StateButtonTool("makePositionSingle_menuVoice");
            makePositionSingle_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONSINGLE");
            makePositionSingle_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            makePositionSingle_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMakePositionSingle_Tooltip");
            makePositionSingle_tool.Key = "makePositionSingle";
            ultraToolbarsManager1.Tools.Add(makePositionSingle_tool);
            toolBox_toolbar.Tools.Add(makePositionSingle_tool);
            // Starts the creation group with a separator, looked up through the Key
            // "makePositionSingle" set above.
            toolBox_toolbar.Tools["makePositionSingle"].InstanceProps.IsFirstInGroup = true;

            // Array creation mode, keyed "makePositionArray", in the same group as single-position
            // creation.
            StateButtonTool makePositionArray_tool = new StateButtonTool("makePositionArray_menuVoice");
            makePositionArray_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONARRAY");
            makePositionArray_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            makePositionArray_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMakePositionArray_Tooltip");
            makePositionArray_tool.Key = "makePositionArray";
            ultraToolbarsManager1.Tools.Add(makePositionArray_tool);
            toolBox_toolbar.Tools.Add(makePositionArray_tool);

            // Line creation mode, keyed "makePositionLine".
            StateButtonTool makePositionLine_tool = new StateButtonTool("makePositionLine_menuVoice");
            makePositionLine_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONLINE");
            makePositionLine_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            makePositionLine_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMakePositionLine_Tooltip");
            makePositionLine_tool.Key = "makePositionLine";
            ultraToolbarsManager1.Tools.Add(makePositionLine_tool);
            toolBox_toolbar.Tools.Add(makePositionLine_tool);

            // Circle creation mode, keyed "makePositionCircle", the last tool of the creation
            // group.
            StateButtonTool makePositionCircle_tool = new StateButtonTool("makePositionCircle_menuVoice");
            makePositionCircle_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONCIRCLE");
            makePositionCircle_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            makePositionCircle_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMakePositionCircle_Tooltip");
            makePositionCircle_tool.Key = "makePositionCircle";
            ultraToolbarsManager1.Tools.Add(makePositionCircle_tool);
            toolBox_toolbar.Tools.Add(makePositionCircle_tool);

            // First of the position transform modes: rotate, move and resize are StateButtonTools,
            // while the lock/unlock tool after them is a one-shot ButtonTool.
            StateButtonTool rotatePositions_tool = new StateButtonTool("rotatePositions_menuVoice");
            rotatePositions_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ROTATEPOSITIONS");
            rotatePositions_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            rotatePositions_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPRotatePositions_Tooltip");
            rotatePositions_tool.Key = "rotatePositions";
            ultraToolbarsManager1.Tools.Add(rotatePositions_tool);
            toolBox_toolbar.Tools.Add(rotatePositions_tool);
            // Separator before the transform group, found by the Key "rotatePositions".
            toolBox_toolbar.Tools["rotatePositions"].InstanceProps.IsFirstInGroup = true;

            // Move mode for positions, keyed "movePositions".
            StateButtonTool movePositions_tool = new StateButtonTool("movePositions_menuVoice");
            movePositions_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVEPOSITIONS");
            movePositions_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            movePositions_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMovePositions_Tooltip");
            movePositions_tool.Key = "movePositions";
            ultraToolbarsManager1.Tools.Add(movePositions_tool);
            toolBox_toolbar.Tools.Add(movePositions_tool);

            // Resize mode for positions; its image key names scaling while its Key is
            // "resizePositions", and it is the Key that the option set and the click handler use.
            StateButtonTool resizePositions_tool = new StateButtonTool("resizePositions_menuVoice");
            resizePositions_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SCALEPOSITIONS");
            resizePositions_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            resizePositions_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPResizePositions_Tooltip");
            resizePositions_tool.Key = "resizePositions";
            ultraToolbarsManager1.Tools.Add(resizePositions_tool);
            toolBox_toolbar.Tools.Add(resizePositions_tool);

            // Lock/unlock is a plain ButtonTool, so it acts once per click and never takes part in
            // the exclusive mode set.
            ButtonTool lockUnlockPositions_tool = new ButtonTool("lockUnlockPositions_menuVoice");
            lockUnlockPositions_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_LOCKPOSITIONS");
            lockUnlockPositions_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            lockUnlockPositions_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPLockUnlockPositions_Tooltip");
            lockUnlockPositions_tool.Key = "lockUnlockPositions";
            ultraToolbarsManager1.Tools.Add(lockUnlockPositions_tool);
            toolBox_toolbar.Tools.Add(lockUnlockPositions_tool);


            // First background tool; a new group begins here.
            StateButtonTool moveBackground_tool = new StateButtonTool("moveBackground_menuVoice");
            moveBackground_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVEBACKGROUND");
            moveBackground_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            moveBackground_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMoveBackground_Tooltip");
            moveBackground_tool.Key = "moveBackground";
            ultraToolbarsManager1.Tools.Add(moveBackground_tool);
            toolBox_toolbar.Tools.Add(moveBackground_tool);
            // Separator before the background group, looked up by Key "moveBackground".
            toolBox_toolbar.Tools["moveBackground"].InstanceProps.IsFirstInGroup = true;

            // The variable is reused for a second tool. That is harmless because the first tool
            // already lives in both the manager's and the toolbar's collections; the variable only
            // holds whichever tool is being configured, and this one ends up keyed
            // "resizeBackground".
            moveBackground_tool = new StateButtonTool("resizeBackground_menuVoice");
            moveBackground_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_RESIZEBACKGROUND");
            moveBackground_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            moveBackground_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPResizeBackground_Tooltip");
            moveBackground_tool.Key = "resizeBackground";
            ultraToolbarsManager1.Tools.Add(moveBackground_tool);
            toolBox_toolbar.Tools.Add(moveBackground_tool);

            // One-shot ButtonTool keyed "stickToGround"; the object tools further on use the same
            // icon and tooltip text but a different key, so the click handler can tell the two
            // apart.
            ButtonTool stickToGround_tool = new ButtonTool("stickToGround_menuVoice");
            stickToGround_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_STICKTOGROUND");
            stickToGround_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            stickToGround_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPStickToGround_Tooltip");
            stickToGround_tool.Key = "stickToGround";
            ultraToolbarsManager1.Tools.Add(stickToGround_tool);
            toolBox_toolbar.Tools.Add(stickToGround_tool);

            // One-shot ButtonTool keyed "adaptBackground", closing the background group.
            ButtonTool adaptBackground_tool = new ButtonTool("adaptBackground_menuVoice");
            adaptBackground_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ADAPTBACKGROUND");
            adaptBackground_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            adaptBackground_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPAdaptBackground_Tooltip");
            adaptBackground_tool.Key = "adaptBackground";
            ultraToolbarsManager1.Tools.Add(adaptBackground_tool);
            toolBox_toolbar.Tools.Add(adaptBackground_tool);

            // First of the three camera modes, all StateButtonTools in the exclusive mode set.
            StateButtonTool rotateCamera_tool = new StateButtonTool("rotateCamera_menuVoice");
            rotateCamera_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ROTATECAMERA");
            rotateCamera_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            rotateCamera_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPRotateCamera_Tooltip");
            rotateCamera_tool.Key = "rotateCamera";
            ultraToolbarsManager1.Tools.Add(rotateCamera_tool);
            toolBox_toolbar.Tools.Add(rotateCamera_tool);
            // Separator before the camera group, found by Key "rotateCamera".
            toolBox_toolbar.Tools["rotateCamera"].InstanceProps.IsFirstInGroup = true;

            // Camera move mode, keyed "moveCamera".
            StateButtonTool moveCamera_tool = new StateButtonTool("moveCamera_menuVoice");
            moveCamera_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVECAMERA");
            moveCamera_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            moveCamera_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMoveCamera_Tooltip");
            moveCamera_tool.Key = "moveCamera";
            ultraToolbarsManager1.Tools.Add(moveCamera_tool);
            toolBox_toolbar.Tools.Add(moveCamera_tool);

            // Camera zoom mode, keyed "zoomCamera", last of the camera group.
            StateButtonTool zoomCamera_tool = new StateButtonTool("zoomCamera_menuVoice");
            zoomCamera_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ZOOMCAMERA");
            zoomCamera_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            zoomCamera_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPZoomCamera_Tooltip");
            zoomCamera_tool.Key = "zoomCamera";
            ultraToolbarsManager1.Tools.Add(zoomCamera_tool);
            toolBox_toolbar.Tools.Add(zoomCamera_tool);


            // Object selection mode; it starts the object group and is a separate mode from the
            // position selection tool, with its own key.
            StateButtonTool objectSelection_tool = new StateButtonTool("objectSelection_menuVoice");
            objectSelection_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_OBJECT_SELECTION");
            objectSelection_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            objectSelection_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPObjectSelection_Tooltip");
            objectSelection_tool.Key = "objectSelection";
            ultraToolbarsManager1.Tools.Add(objectSelection_tool);
            toolBox_toolbar.Tools.Add(objectSelection_tool);
            // Separator before the object group, found by Key "objectSelection".
            toolBox_toolbar.Tools["objectSelection"].InstanceProps.IsFirstInGroup = true;

            // Object rotate mode, keyed "rotateObject".
            StateButtonTool rotateObject_tool = new StateButtonTool("rotateObject_menuVoice");
            rotateObject_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ROTATEOBJECT");
            rotateObject_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            rotateObject_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPRotateObject_Tooltip");
            rotateObject_tool.Key = "rotateObject";
            ultraToolbarsManager1.Tools.Add(rotateObject_tool);
            toolBox_toolbar.Tools.Add(rotateObject_tool);

            // Object move mode, keyed "moveObject".
            StateButtonTool moveObject_tool = new StateButtonTool("moveObject_menuVoice");
            moveObject_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVEOBJECT");
            moveObject_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            moveObject_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPMoveObject_Tooltip");
            moveObject_tool.Key = "moveObject";
            ultraToolbarsManager1.Tools.Add(moveObject_tool);
            toolBox_toolbar.Tools.Add(moveObject_tool);

            // Object resize mode; its image key names zooming, while the Key used everywhere else
            // is "resizeObject".
            StateButtonTool resizeObject_tool = new StateButtonTool("resizeObject_menuVoice");
            resizeObject_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ZOOMOBJECT");
            resizeObject_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            resizeObject_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPResizeObject_Tooltip");
            resizeObject_tool.Key = "resizeObject";
            ultraToolbarsManager1.Tools.Add(resizeObject_tool);
            toolBox_toolbar.Tools.Add(resizeObject_tool);

            // Relink mode, keyed "relinkPositions"; it sits in the object group and is also a
            // member of the exclusive mode set.
            StateButtonTool relinkPositions_tool = new StateButtonTool("relinkPositions_menuVoice");
            relinkPositions_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_RELINKPOSITIONS");
            relinkPositions_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            relinkPositions_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPRelinkPositions_Tooltip");
            relinkPositions_tool.Key = "relinkPositions";
            ultraToolbarsManager1.Tools.Add(relinkPositions_tool);
            toolBox_toolbar.Tools.Add(relinkPositions_tool);

            // Same icon and tooltip text as the background stick-to-ground button, but keyed
            // "stickToGroundObj", so a click reaches the handler as a distinct command.
            ButtonTool stickToGroundObj_tool = new ButtonTool("stickToGroundObj_menuVoice");
            stickToGroundObj_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_STICKTOGROUND");
            stickToGroundObj_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            stickToGroundObj_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPStickToGround_Tooltip");
            stickToGroundObj_tool.Key = "stickToGroundObj";
            ultraToolbarsManager1.Tools.Add(stickToGroundObj_tool);
            toolBox_toolbar.Tools.Add(stickToGroundObj_tool);


            // The five extra modes exist only when activatedVersion equals 256. The same test
            // guards the keyframing popups, the keyframing panel toggle and the option-set
            // additions, and its negation guards closing the keyframing pane, so tool keys and
            // option-set entries stay consistent only if all of these checks agree.
            if (activatedVersion == 256)
            {

                // Translation-editing mode, which starts its own group on the toolbox.
                StateButtonTool modifyTranslation_tool = new StateButtonTool("modifyTranslation_menuVoice");
                modifyTranslation_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYTRANSLATION");
                modifyTranslation_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
                modifyTranslation_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPModifyTranslation_Tooltip");
                modifyTranslation_tool.Key = "modifyTranslation";
                ultraToolbarsManager1.Tools.Add(modifyTranslation_tool);
                toolBox_toolbar.Tools.Add(modifyTranslation_tool);
                // Separator before the conditional group, found by Key "modifyTranslation".
                toolBox_toolbar.Tools["modifyTranslation"].InstanceProps.IsFirstInGroup = true;

                // Internal rotation-angle mode, keyed "modifyInternalRotationAngles" as listed in
                // the option set.
                StateButtonTool modifyInternalRotationAngles_tool = new StateButtonTool("modifyInternalRotationAngles_menuVoice");
                modifyInternalRotationAngles_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYROTATION");
                modifyInternalRotationAngles_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
                modifyInternalRotationAngles_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPModifyInternalRotationAngles_Tooltip");
                modifyInternalRotationAngles_tool.Key = "modifyInternalRotationAngles";
                ultraToolbarsManager1.Tools.Add(modifyInternalRotationAngles_tool);
                toolBox_toolbar.Tools.Add(modifyInternalRotationAngles_tool);

                // The constructor string differs from the final Key; only
                // "modifyExternalRotationCenter" matters, because that is the name the option set
                // adds further down.
                StateButtonTool modifyExternalRotationCenter_tool = new StateButtonTool("modifyRotationCenter_menuVoice");
                modifyExternalRotationCenter_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYEXTERNALCENTERROTATION");
                modifyExternalRotationCenter_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
                modifyExternalRotationCenter_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPModifyExternalRotationCenter_Tooltip");
                modifyExternalRotationCenter_tool.Key = "modifyExternalRotationCenter";
                ultraToolbarsManager1.Tools.Add(modifyExternalRotationCenter_tool);
                toolBox_toolbar.Tools.Add(modifyExternalRotationCenter_tool);

                // Rotation-axis mode; the variable name is shorter than the final Key
                // "modifyExternalRotationAxis", which is the name the option set uses.
                StateButtonTool modifyRotationAxis_tool = new StateButtonTool("modifyRotationAxis_menuVoice");
                modifyRotationAxis_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYEXTERNALROTATIONAXIS");
                modifyRotationAxis_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
                modifyRotationAxis_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPModifyExternalRotationAxis_Tooltip");
                modifyRotationAxis_tool.Key = "modifyExternalRotationAxis";
                ultraToolbarsManager1.Tools.Add(modifyRotationAxis_tool);
                toolBox_toolbar.Tools.Add(modifyRotationAxis_tool);

                // External rotation-angle mode, keyed "modifyExternalRotationAngle", the last of
                // the conditional toolbox tools.
                StateButtonTool modifyExternalRotatioAngle_tool = new StateButtonTool("modifyExternalRotationAngle_menuVoice");
                modifyExternalRotatioAngle_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYEXTERNALROTATIONANGLE");
                modifyExternalRotatioAngle_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
                modifyExternalRotatioAngle_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPModifyExternalRotationAngle_Tooltip");
                modifyExternalRotatioAngle_tool.Key = "modifyExternalRotationAngle";
                ultraToolbarsManager1.Tools.Add(modifyExternalRotatioAngle_tool);
                toolBox_toolbar.Tools.Add(modifyExternalRotatioAngle_tool);

            }
            // Added after the conditional block, so its place on the toolbox shifts: when
            // activatedVersion equals 256 it follows the external rotation-angle tool, otherwise
            // it follows the object stick-to-ground button. It has no separator of its own, so it
            // joins whichever group precedes it.
            ButtonTool refreshFiles_tool = new ButtonTool("refreshFiles_menuVoice");
            refreshFiles_tool.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_STICKTOGROUND");
            refreshFiles_tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            refreshFiles_tool.SharedProps.ToolTipText = messages.getMessage("Frm3DPRefreshFiles_Tooltip");
            refreshFiles_tool.Key = "refreshFiles";
            ultraToolbarsManager1.Tools.Add(refreshFiles_tool);
            toolBox_toolbar.Tools.Add(refreshFiles_tool);


            // MainMenu toolbar

            UltraToolbar mainMenu_toolbar = new UltraToolbar("MainMenu");
            // Marks this toolbar as the form's main menu bar, which changes how the manager docks
            // and draws it compared with the two ordinary toolbars above.
            mainMenu_toolbar.IsMainMenuBar = true;
            ultraToolbarsManager1.Toolbars.Add(mainMenu_toolbar);


            // Top-level File popup. Popups keep their constructor key because no Key is assigned
            // afterwards, so "file_PopupMenu" is the name to look it up by. AllowTearaway lets the
            // user drag the opened menu off as a floating window.
            PopupMenuTool file_menu = new PopupMenuTool("file_PopupMenu");
            file_menu.SharedProps.Caption = messages.getMessage("Mnu3DPFile");
            file_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(file_menu);
            mainMenu_toolbar.Tools.Add(file_menu);

            // File-menu items are plain ButtonTools with a caption but no image, so they render as
            // text; the handler receives "newProject".
            ButtonTool newProject_menu = new ButtonTool("newProject_MenuVoice");
            newProject_menu.SharedProps.Caption = messages.getMessage("Mnu3DPNewProject");
            newProject_menu.Key = "newProject";
            ultraToolbarsManager1.Tools.Add(newProject_menu);
            file_menu.Tools.Add(newProject_menu);

            // Open command, keyed "openProject".
            ButtonTool openProject_menu = new ButtonTool("openProject_MenuVoice");
            openProject_menu.SharedProps.Caption = messages.getMessage("Mnu3DPOpenProject");
            openProject_menu.Key = "openProject";
            ultraToolbarsManager1.Tools.Add(openProject_menu);
            file_menu.Tools.Add(openProject_menu);

            // Save command, keyed "saveProject".
            ButtonTool saveProject_menu = new ButtonTool("saveProject_MenuVoice");
            saveProject_menu.SharedProps.Caption = messages.getMessage("Mnu3DPSaveProject");
            saveProject_menu.Key = "saveProject";
            ultraToolbarsManager1.Tools.Add(saveProject_menu);
            file_menu.Tools.Add(saveProject_menu);

            // Save-as command, keyed "saveProjectAs".
            ButtonTool saveProjectAs_menu = new ButtonTool("saveProjectAs_MenuVoice");
            saveProjectAs_menu.SharedProps.Caption = messages.getMessage("Mnu3DPSaveProjectAs");
            saveProjectAs_menu.Key = "saveProjectAs";
            ultraToolbarsManager1.Tools.Add(saveProjectAs_menu);
            file_menu.Tools.Add(saveProjectAs_menu);

            // Close command, keyed "closeProject".
            ButtonTool closeProject_menu = new ButtonTool("closeProject_MenuVoice");
            closeProject_menu.SharedProps.Caption = messages.getMessage("Mnu3DPCloseProject");
            closeProject_menu.Key = "closeProject";
            ultraToolbarsManager1.Tools.Add(closeProject_menu);
            file_menu.Tools.Add(closeProject_menu);

            // Project properties command, keyed "projectProperties".
            ButtonTool projectProperties_menu = new ButtonTool("projectProperties_MenuVoice");
            projectProperties_menu.SharedProps.Caption = messages.getMessage("Mnu3DPProjectProperties");
            projectProperties_menu.Key = "projectProperties";
            ultraToolbarsManager1.Tools.Add(projectProperties_menu);
            file_menu.Tools.Add(projectProperties_menu);

            // Export command; its Key "exportProject" differs from the constructor string, and the
            // Key is what the handler sees.
            ButtonTool export_menu = new ButtonTool("export_MenuVoice");
            export_menu.SharedProps.Caption = messages.getMessage("Mnu3DPExportProject");
            export_menu.Key = "exportProject";
            ultraToolbarsManager1.Tools.Add(export_menu);
            file_menu.Tools.Add(export_menu);

            // Recent-projects submenu. Unlike most popups it is re-keyed, so code must look it up
            // as "recentProjects", not "recentProjects_PopupMenu".
            PopupMenuTool recentProjects_menu = new PopupMenuTool("recentProjects_PopupMenu");
            recentProjects_menu.SharedProps.Caption = messages.getMessage("Mnu3DPRecentProjects");
            recentProjects_menu.AllowTearaway = true;
            recentProjects_menu.Key = "recentProjects";
            ultraToolbarsManager1.Tools.Add(recentProjects_menu);
            file_menu.Tools.Add(recentProjects_menu);
            // Placed after the submenu is registered under its final key and nested in the File
            // menu, so anything that fills the list finds the submenu already in place.
            LoadRecentProjectsList();

            // Print command; being added after the recent-projects submenu, it appears below it in
            // the File menu.
            ButtonTool print_menu = new ButtonTool("print_MenuVoice");
            print_menu.SharedProps.Caption = messages.getMessage("Mnu3DPPrint");
            print_menu.Key = "print";
            ultraToolbarsManager1.Tools.Add(print_menu);
            file_menu.Tools.Add(print_menu);

            // Quit command, the last File-menu entry, keyed "quit".
            ButtonTool quit_menu = new ButtonTool("quit_MenuVoice");
            quit_menu.SharedProps.Caption = messages.getMessage("Mnu3DPQuit");
            quit_menu.Key = "quit";
            ultraToolbarsManager1.Tools.Add(quit_menu);
            file_menu.Tools.Add(quit_menu);


            // Top-level Edit popup, keyed "edit_PopupMenu".
            PopupMenuTool edit_menu = new PopupMenuTool("edit_PopupMenu");
            edit_menu.SharedProps.Caption = messages.getMessage("Mnu3DPEdit");
            edit_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(edit_menu);
            mainMenu_toolbar.Tools.Add(edit_menu);

            // Undo command, keyed "undo".
            ButtonTool undo_menu = new ButtonTool("undo_MenuVoice");
            undo_menu.SharedProps.Caption = messages.getMessage("Mnu3DPUndo");
            undo_menu.Key = "undo";
            ultraToolbarsManager1.Tools.Add(undo_menu);
            edit_menu.Tools.Add(undo_menu);

            // Redo command, keyed "redo".
            ButtonTool redo_menu = new ButtonTool("redo_MenuVoice");
            redo_menu.SharedProps.Caption = messages.getMessage("Mnu3DPRedo");
            redo_menu.Key = "redo";
            ultraToolbarsManager1.Tools.Add(redo_menu);
            edit_menu.Tools.Add(redo_menu);

            // Cut command, keyed "cut".
            ButtonTool cut_menu = new ButtonTool("cut_MenuVoice");
            cut_menu.SharedProps.Caption = messages.getMessage("Mnu3DPCut");
            cut_menu.Key = "cut";
            ultraToolbarsManager1.Tools.Add(cut_menu);
            edit_menu.Tools.Add(cut_menu);

            // Copy command, keyed "copy".
            ButtonTool copy_menu = new ButtonTool("copy_MenuVoice");
            copy_menu.SharedProps.Caption = messages.getMessage("Mnu3DPCopy");
            copy_menu.Key = "copy";
            ultraToolbarsManager1.Tools.Add(copy_menu);
            edit_menu.Tools.Add(copy_menu);

            // Paste command, keyed "paste".
            ButtonTool paste_menu = new ButtonTool("paste_MenuVoice");
            paste_menu.SharedProps.Caption = messages.getMessage("Mnu3DPPaste");
            paste_menu.Key = "paste";
            ultraToolbarsManager1.Tools.Add(paste_menu);
            edit_menu.Tools.Add(paste_menu);

            // Select-all for positions; positions and objects each get their own select-all
            // command with separate keys.
            ButtonTool selectAllPositions_menu = new ButtonTool("selectAllPositions_MenuVoice");
            selectAllPositions_menu.SharedProps.Caption = messages.getMessage("Mnu3DPSelectAllPositions");
            selectAllPositions_menu.Key = "selectAllPositions";
            ultraToolbarsManager1.Tools.Add(selectAllPositions_menu);
            edit_menu.Tools.Add(selectAllPositions_menu);

            // Select-all for objects, keyed "selectAllObjects".
            ButtonTool selectAllObjects_menu = new ButtonTool("selectAllObjects_MenuVoice");
            selectAllObjects_menu.SharedProps.Caption = messages.getMessage("Mnu3DPSelectAllObjects");
            selectAllObjects_menu.Key = "selectAllObjects";
            ultraToolbarsManager1.Tools.Add(selectAllObjects_menu);
            edit_menu.Tools.Add(selectAllObjects_menu);

            // Preferences command, keyed "preferences"; it opens no dialog here, so what happens
            // is left to the click handler.
            ButtonTool preferences_menu = new ButtonTool("preferences_MenuVoice");
            preferences_menu.SharedProps.Caption = messages.getMessage("Mnu3DPPreferences");
            preferences_menu.Key = "preferences";
            ultraToolbarsManager1.Tools.Add(preferences_menu);
            edit_menu.Tools.Add(preferences_menu);
            // Separator between the editing commands and preferences; the indexer works because
            // the Key was set to "preferences" first.
            edit_menu.Tools["preferences"].InstanceProps.IsFirstInGroup = true;


            // Top-level Sites popup. The same popup is attached as the library tree's context menu
            // at the end, so its items serve both the menu bar and right-clicks on that tree.
            PopupMenuTool sites_menu = new PopupMenuTool("sites_PopupMenu");
            sites_menu.SharedProps.Caption = messages.getMessage("Mnu3DPSites");
            sites_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(sites_menu);
            mainMenu_toolbar.Tools.Add(sites_menu);

            // New-site command, keyed "newSite".
            ButtonTool newSite_menu = new ButtonTool("newSite_MenuVoice");
            newSite_menu.SharedProps.Caption = messages.getMessage("Mnu3DPNewSite");
            newSite_menu.Key = "newSite";
            ultraToolbarsManager1.Tools.Add(newSite_menu);
            sites_menu.Tools.Add(newSite_menu);

            // Delete-site command, keyed "deleteSite".
            ButtonTool deleteSite_menu = new ButtonTool("deleteSite_MenuVoice");
            deleteSite_menu.SharedProps.Caption = messages.getMessage("Mnu3DPDeleteSite");
            deleteSite_menu.Key = "deleteSite";
            ultraToolbarsManager1.Tools.Add(deleteSite_menu);
            sites_menu.Tools.Add(deleteSite_menu);

            // Edit-site command, keyed "editSite".
            ButtonTool editSite_menu = new ButtonTool("editSite_MenuVoice");
            editSite_menu.SharedProps.Caption = messages.getMessage("Mnu3DPEditSite");
            editSite_menu.Key = "editSite";
            ultraToolbarsManager1.Tools.Add(editSite_menu);
            sites_menu.Tools.Add(editSite_menu);

            // Import command for sites, keyed "importSites".
            ButtonTool importSites_menu = new ButtonTool("importSites_MenuVoice");
            importSites_menu.SharedProps.Caption = messages.getMessage("Mnu3DPImportSites");
            importSites_menu.Key = "importSites";
            ultraToolbarsManager1.Tools.Add(importSites_menu);
            sites_menu.Tools.Add(importSites_menu);

            // Export command for sites, keyed "exportSites".
            ButtonTool exportSites_menu = new ButtonTool("exportSites_MenuVoice");
            exportSites_menu.SharedProps.Caption = messages.getMessage("Mnu3DPExportSites");
            exportSites_menu.Key = "exportSites";
            ultraToolbarsManager1.Tools.Add(exportSites_menu);
            sites_menu.Tools.Add(exportSites_menu);


            // Top-level Tools popup; it holds only nested popups, each grouping menu twins of
            // toolbox commands.
            PopupMenuTool tools_menu = new PopupMenuTool("tools_PopupMenu");
            tools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPTools");
            tools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(tools_menu);
            mainMenu_toolbar.Tools.Add(tools_menu);

            // General-tools submenu nested inside Tools.
            PopupMenuTool generalTools_menu = new PopupMenuTool("generalTools_PopupMenu");
            generalTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPGeneralTools");
            generalTools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(generalTools_menu);
            tools_menu.Tools.Add(generalTools_menu);

            // Menu twin of the pointer mode. It is a plain ButtonTool with key "pointer2", so it
            // shows no checked state, is not in the exclusive option set, and reaches the handler
            // under a different key from the toolbox button.
            ButtonTool pointer_menu = new ButtonTool("pointer2_menuVoice");
            pointer_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_POINTER");
            // ImageAndText shows both the icon and the caption in the menu, unlike the image-only
            // toolbox buttons.
            pointer_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            pointer_menu.SharedProps.Caption = messages.getMessage("Frm3DPPointer_MenuVoice");
            pointer_menu.Key = "pointer2";
            ultraToolbarsManager1.Tools.Add(pointer_menu);
            generalTools_menu.Tools.Add(pointer_menu);

            // Menu twin of selection mode, keyed "selection2".
            ButtonTool selection_menu = new ButtonTool("selection2_menuVoice");
            selection_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SELECTION");
            selection_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            selection_menu.SharedProps.Caption = messages.getMessage("Frm3DPSelection_MenuVoice");
            selection_menu.Key = "selection2";
            ultraToolbarsManager1.Tools.Add(selection_menu);
            generalTools_menu.Tools.Add(selection_menu);

            // Menu twin of object selection, keyed "objectSelection2".
            ButtonTool objectSelection_menu = new ButtonTool("objectSelection2_menuVoice");
            objectSelection_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_OBJECT_SELECTION");
            objectSelection_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            objectSelection_menu.SharedProps.Caption = messages.getMessage("Frm3DPObjectSelection_MenuVoice");
            objectSelection_menu.Key = "objectSelection2";
            ultraToolbarsManager1.Tools.Add(objectSelection_menu);
            generalTools_menu.Tools.Add(objectSelection_menu);

            // Menu twin of measuring, keyed "getMeasure2".
            ButtonTool getMeasure_menu = new ButtonTool("getMeasure2_menuVoice");
            getMeasure_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_GETMEASURE");
            getMeasure_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            getMeasure_menu.SharedProps.Caption = messages.getMessage("Frm3DPGetMeasure_MenuVoice");
            getMeasure_menu.Key = "getMeasure2";
            ultraToolbarsManager1.Tools.Add(getMeasure_menu);
            generalTools_menu.Tools.Add(getMeasure_menu);

            // Menu twin of stage sizing, keyed "setStageSize2".
            ButtonTool setStageSize_menu = new ButtonTool("setStageSize2_menuVoice");
            setStageSize_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SETSTAGESIZE");
            setStageSize_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            setStageSize_menu.SharedProps.Caption = messages.getMessage("Frm3DPSetStageSize_MenuVoice");
            setStageSize_menu.Key = "setStageSize2";
            ultraToolbarsManager1.Tools.Add(setStageSize_menu);
            generalTools_menu.Tools.Add(setStageSize_menu);

            // Menu twin of ascending sort, keyed "sortAZ2".
            ButtonTool sortAZ_menu = new ButtonTool("sortAZ2_menuVoice");
            sortAZ_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SORTAZ");
            sortAZ_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            sortAZ_menu.SharedProps.Caption = messages.getMessage("Frm3DPSortAZ_MenuVoice");
            sortAZ_menu.Key = "sortAZ2";
            ultraToolbarsManager1.Tools.Add(sortAZ_menu);
            generalTools_menu.Tools.Add(sortAZ_menu);

            // Menu twin of descending sort, keyed "sortZA2".
            ButtonTool sortZA_menu = new ButtonTool("sortZA2_menuVoice");
            sortZA_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SORTZA");
            sortZA_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            sortZA_menu.SharedProps.Caption = messages.getMessage("Frm3DPSortZA_MenuVoice");
            sortZA_menu.Key = "sortZA2";
            ultraToolbarsManager1.Tools.Add(sortZA_menu);
            generalTools_menu.Tools.Add(sortZA_menu);

            // Position-tools submenu, itself holding two further submenus for creating and
            // transforming positions.
            PopupMenuTool positionTools_menu = new PopupMenuTool("positions_PopupMenu");
            positionTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPPositionTools");
            positionTools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(positionTools_menu);
            tools_menu.Tools.Add(positionTools_menu);

            // Creation submenu nested two levels deep: Tools, then positions, then this.
            PopupMenuTool createNodes_menu = new PopupMenuTool("create_PopupMenu");
            createNodes_menu.SharedProps.Caption = messages.getMessage("Mnu3DPCreateTools");
            createNodes_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(createNodes_menu);
            positionTools_menu.Tools.Add(createNodes_menu);

            // Menu twin of single-position creation, keyed "makePositionSingle2".
            ButtonTool makePositionSingle_menu = new ButtonTool("makePositionSingle2_menuVoice");
            makePositionSingle_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONSINGLE");
            makePositionSingle_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            makePositionSingle_menu.SharedProps.Caption = messages.getMessage("Frm3DPMakePositionSingle_MenuVoice");
            makePositionSingle_menu.Key = "makePositionSingle2";
            ultraToolbarsManager1.Tools.Add(makePositionSingle_menu);
            createNodes_menu.Tools.Add(makePositionSingle_menu);

            // Menu twin of array creation, keyed "makePositionArray2".
            ButtonTool makePositionArray_menu = new ButtonTool("makePositionArray2_menuVoice");
            makePositionArray_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONARRAY");
            makePositionArray_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            makePositionArray_menu.SharedProps.Caption = messages.getMessage("Frm3DPMakePositionArray_MenuVoice");
            makePositionArray_menu.Key = "makePositionArray2";
            ultraToolbarsManager1.Tools.Add(makePositionArray_menu);
            createNodes_menu.Tools.Add(makePositionArray_menu);

            // Menu twin of line creation, keyed "makePositionLine2".
            ButtonTool makePositionLine_menu = new ButtonTool("makePositionLine2_menuVoice");
            makePositionLine_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONLINE");
            makePositionLine_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            makePositionLine_menu.SharedProps.Caption = messages.getMessage("Frm3DPMakePositionLine_MenuVoice");
            makePositionLine_menu.Key = "makePositionLine2";
            ultraToolbarsManager1.Tools.Add(makePositionLine_menu);
            createNodes_menu.Tools.Add(makePositionLine_menu);

            // Menu twin of circle creation, keyed "makePositionCircle2".
            ButtonTool makePositionCircle_menu = new ButtonTool("makePositionCircle2_menuVoice");
            makePositionCircle_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MAKEPOSITIONCIRCLE");
            makePositionCircle_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            makePositionCircle_menu.SharedProps.Caption = messages.getMessage("Frm3DPMakePositionCircle_MenuVoice");
            makePositionCircle_menu.Key = "makePositionCircle2";
            ultraToolbarsManager1.Tools.Add(makePositionCircle_menu);
            createNodes_menu.Tools.Add(makePositionCircle_menu);

            // Transform submenu, a sibling of the creation submenu under position tools.
            PopupMenuTool transformTools_menu = new PopupMenuTool("transforms_PopupMenu");
            transformTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPTransformTools");
            transformTools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(transformTools_menu);
            positionTools_menu.Tools.Add(transformTools_menu);

            // Menu twin of position rotation, keyed "rotatePositions2".
            ButtonTool rotatePositions_menu = new ButtonTool("rotatePositions2_menuVoice");
            rotatePositions_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ROTATEPOSITIONS");
            rotatePositions_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            rotatePositions_menu.SharedProps.Caption = messages.getMessage("Frm3DPRotatePositions_MenuVoice");
            rotatePositions_menu.Key = "rotatePositions2";
            ultraToolbarsManager1.Tools.Add(rotatePositions_menu);
            transformTools_menu.Tools.Add(rotatePositions_menu);

            // Menu twin of position moving, keyed "movePositions2".
            ButtonTool movePositions_menu = new ButtonTool("movePositions2_menuVoice");
            movePositions_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVEPOSITIONS");
            movePositions_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            movePositions_menu.SharedProps.Caption = messages.getMessage("Frm3DPMovePositions_MenuVoice");
            movePositions_menu.Key = "movePositions2";
            ultraToolbarsManager1.Tools.Add(movePositions_menu);
            transformTools_menu.Tools.Add(movePositions_menu);

            // Menu twin of position resizing, keyed "resizePositions2".
            ButtonTool resizePositions_menu = new ButtonTool("resizePositions2_menuVoice");
            resizePositions_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_SCALEPOSITIONS");
            resizePositions_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            resizePositions_menu.SharedProps.Caption = messages.getMessage("Frm3DPResizePositions_MenuVoice");
            resizePositions_menu.Key = "resizePositions2";
            ultraToolbarsManager1.Tools.Add(resizePositions_menu);
            transformTools_menu.Tools.Add(resizePositions_menu);

            // Menu twin of lock/unlock, keyed "lockUnlockPositions2".
            ButtonTool lockUnlockPositions_menu = new ButtonTool("lockUnlockPositions2_menuVoice");
            lockUnlockPositions_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_LOCKPOSITIONS");
            lockUnlockPositions_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            lockUnlockPositions_menu.SharedProps.Caption = messages.getMessage("Frm3DPLockUnlockPositions_MenuVoice");
            lockUnlockPositions_menu.Key = "lockUnlockPositions2";
            ultraToolbarsManager1.Tools.Add(lockUnlockPositions_menu);
            transformTools_menu.Tools.Add(lockUnlockPositions_menu);


            // Background-tools submenu under Tools.
            PopupMenuTool backgroundTools_menu = new PopupMenuTool("background_PopupMenu");
            backgroundTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPBackgroundTools");
            backgroundTools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(backgroundTools_menu);
            tools_menu.Tools.Add(backgroundTools_menu);

            // Menu twin of background moving, keyed "moveBackground2".
            ButtonTool moveBackground_menu = new ButtonTool("moveBackground2_menuVoice");
            moveBackground_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVEBACKGROUND");
            moveBackground_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            moveBackground_menu.SharedProps.Caption = messages.getMessage("Frm3DPMoveBackground_MenuVoice");
            moveBackground_menu.Key = "moveBackground2";
            ultraToolbarsManager1.Tools.Add(moveBackground_menu);
            backgroundTools_menu.Tools.Add(moveBackground_menu);

            // Variable reuse again: the move tool is already stored in the collections, and this
            // new tool ends up keyed "resizeBackground2".
            moveBackground_menu = new ButtonTool("resizeBackground2_menuVoice");
            moveBackground_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_RESIZEBACKGROUND");
            moveBackground_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            moveBackground_menu.SharedProps.Caption = messages.getMessage("Frm3DPResizeBackground_MenuVoice");
            moveBackground_menu.Key = "resizeBackground2";
            ultraToolbarsManager1.Tools.Add(moveBackground_menu);
            backgroundTools_menu.Tools.Add(moveBackground_menu);

            // Menu twin of background stick-to-ground, keyed "stickToGround2".
            ButtonTool stickToGround_menu = new ButtonTool("stickToGround2_menuVoice");
            stickToGround_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_STICKTOGROUND");
            stickToGround_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            stickToGround_menu.SharedProps.Caption = messages.getMessage("Frm3DPStickToGround_MenuVoice");
            stickToGround_menu.Key = "stickToGround2";
            ultraToolbarsManager1.Tools.Add(stickToGround_menu);
            backgroundTools_menu.Tools.Add(stickToGround_menu);

            // Menu twin of background adaptation, keyed "adaptBackground2".
            ButtonTool adaptBackground_menu = new ButtonTool("adaptBackground2_menuVoice");
            adaptBackground_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ADAPTBACKGROUND");
            adaptBackground_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            adaptBackground_menu.SharedProps.Caption = messages.getMessage("Frm3DPAdaptBackground_MenuVoice");
            adaptBackground_menu.Key = "adaptBackground2";
            ultraToolbarsManager1.Tools.Add(adaptBackground_menu);
            backgroundTools_menu.Tools.Add(adaptBackground_menu);

            // Camera-tools submenu under Tools.
            PopupMenuTool cameraTools_menu = new PopupMenuTool("camera_PopupMenu");
            cameraTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPCameraTools");
            cameraTools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(cameraTools_menu);
            tools_menu.Tools.Add(cameraTools_menu);

            // Menu twin of camera rotation, keyed "rotateCamera2".
            ButtonTool rotateCamera_menu = new ButtonTool("rotateCamera2_menuVoice");
            rotateCamera_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ROTATECAMERA");
            rotateCamera_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            rotateCamera_menu.SharedProps.Caption = messages.getMessage("Frm3DPRotateCamera_MenuVoice");
            rotateCamera_menu.Key = "rotateCamera2";
            ultraToolbarsManager1.Tools.Add(rotateCamera_menu);
            cameraTools_menu.Tools.Add(rotateCamera_menu);

            // Menu twin of camera moving, keyed "moveCamera2".
            ButtonTool moveCamera_menu = new ButtonTool("moveCamera2_menuVoice");
            moveCamera_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVECAMERA");
            moveCamera_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            moveCamera_menu.SharedProps.Caption = messages.getMessage("Frm3DPMoveCamera_MenuVoice");
            moveCamera_menu.Key = "moveCamera2";
            ultraToolbarsManager1.Tools.Add(moveCamera_menu);
            cameraTools_menu.Tools.Add(moveCamera_menu);

            // Menu twin of camera zoom, keyed "zoomCamera2".
            ButtonTool zoomCamera_menu = new ButtonTool("zoomCamera2_menuVoice");
            zoomCamera_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ZOOMCAMERA");
            zoomCamera_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            zoomCamera_menu.SharedProps.Caption = messages.getMessage("Frm3DPZoomCamera_MenuVoice");
            zoomCamera_menu.Key = "zoomCamera2";
            ultraToolbarsManager1.Tools.Add(zoomCamera_menu);
            cameraTools_menu.Tools.Add(zoomCamera_menu);

            // Object-tools submenu. Its order is move, resize, rotate, unlike the toolbox, where
            // rotate comes first.
            PopupMenuTool objectsTools_menu = new PopupMenuTool("objects_PopupMenu");
            objectsTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPObjectTools");
            objectsTools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(objectsTools_menu);
            tools_menu.Tools.Add(objectsTools_menu);

            // Menu twin of object moving, keyed "moveObject2".
            ButtonTool moveObject_menu = new ButtonTool("moveObject2_menuVoice");
            moveObject_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MOVEOBJECT");
            moveObject_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            moveObject_menu.SharedProps.Caption = messages.getMessage("Frm3DPMoveObject_MenuVoice");
            moveObject_menu.Key = "moveObject2";
            ultraToolbarsManager1.Tools.Add(moveObject_menu);
            objectsTools_menu.Tools.Add(moveObject_menu);

            // The same variable now builds the resize twin, keyed "resizeObject2"; the earlier
            // tool is unaffected because it is already in the collections.
            moveObject_menu = new ButtonTool("resizeObject2_menuVoice");
            moveObject_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ZOOMOBJECT");
            moveObject_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            moveObject_menu.SharedProps.Caption = messages.getMessage("Frm3DPResizeObject_MenuVoice");
            moveObject_menu.Key = "resizeObject2";
            ultraToolbarsManager1.Tools.Add(moveObject_menu);
            objectsTools_menu.Tools.Add(moveObject_menu);

            // Rotate twin, keyed "rotateObject2", built through the reused variable.
            moveObject_menu = new ButtonTool("rotateObject2_menuVoice");
            moveObject_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_ROTATEOBJECT");
            moveObject_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            moveObject_menu.SharedProps.Caption = messages.getMessage("Frm3DPRotateObject_MenuVoice");
            moveObject_menu.Key = "rotateObject2";
            ultraToolbarsManager1.Tools.Add(moveObject_menu);
            objectsTools_menu.Tools.Add(moveObject_menu);


            // Relink twin, keyed "relinkPositions2"; its caption is read from the same message key
            // as the toolbox tooltip.
            moveObject_menu = new ButtonTool("relinkPositions2_menuVoice");
            moveObject_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_RELINKPOSITIONS");
            moveObject_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            moveObject_menu.SharedProps.Caption = messages.getMessage("Frm3DPRelinkPositions_Tooltip");
            moveObject_menu.Key = "relinkPositions2";
            ultraToolbarsManager1.Tools.Add(moveObject_menu);
            objectsTools_menu.Tools.Add(moveObject_menu);


            // Object stick-to-ground twin, keyed "stickToGround2Obj", so its key differs from both
            // the toolbox version and the background menu version.
            ButtonTool stickToGroundObj_menu = new ButtonTool("stickToGround2Obj_menuVoice");
            stickToGroundObj_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_STICKTOGROUND");
            stickToGroundObj_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            stickToGroundObj_menu.SharedProps.Caption = messages.getMessage("Frm3DPStickToGround_Tooltip");
            stickToGroundObj_menu.Key = "stickToGround2Obj";
            ultraToolbarsManager1.Tools.Add(stickToGroundObj_menu);
            objectsTools_menu.Tools.Add(stickToGroundObj_menu);

            // Object-hierarchy submenu; it is also attached as the context menu of
            // objectHierarchy_ultraTree at the end, so these four commands appear on right-click
            // there.
            PopupMenuTool objectHierarchyTools_menu = new PopupMenuTool("objectHierarchy_PopupMenu");
            objectHierarchyTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPObjectHierarchyTools");
            objectHierarchyTools_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(objectHierarchyTools_menu);
            tools_menu.Tools.Add(objectHierarchyTools_menu);

            // TextOnlyAlways shows only the caption in every location, and no image is assigned to
            // this group of hierarchy commands.
            ButtonTool importObject_menu = new ButtonTool("importObject2_menuVoice");
            importObject_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            importObject_menu.SharedProps.Caption = messages.getMessage("Frm3DPMainForm_ImportObject");
            importObject_menu.Key = "importObject2";
            ultraToolbarsManager1.Tools.Add(importObject_menu);
            objectHierarchyTools_menu.Tools.Add(importObject_menu);

            // Delete-object command, keyed "deleteObject2".
            ButtonTool deleteObject_menu = new ButtonTool("deleteObject2_menuVoice");
            deleteObject_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            deleteObject_menu.SharedProps.Caption = messages.getMessage("Frm3DPMainForm_DeleteObject");
            deleteObject_menu.Key = "deleteObject2";
            ultraToolbarsManager1.Tools.Add(deleteObject_menu);
            objectHierarchyTools_menu.Tools.Add(deleteObject_menu);

            // Create-node command, keyed "createNode2".
            ButtonTool createNode_menu = new ButtonTool("createNode2_menuVoice");
            createNode_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            createNode_menu.SharedProps.Caption = messages.getMessage("Frm3DPMainForm_CreateNode");
            createNode_menu.Key = "createNode2";
            ultraToolbarsManager1.Tools.Add(createNode_menu);
            objectHierarchyTools_menu.Tools.Add(createNode_menu);

            // Delete-node command, keyed "deleteNode2".
            ButtonTool deleteNode_menu = new ButtonTool("deleteNode2_menuVoice");
            deleteNode_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            deleteNode_menu.SharedProps.Caption = messages.getMessage("Frm3DPMainForm_DeleteNode");
            deleteNode_menu.Key = "deleteNode2";
            ultraToolbarsManager1.Tools.Add(deleteNode_menu);
            objectHierarchyTools_menu.Tools.Add(deleteNode_menu);


            // The whole keyframing popup tree, with its timeline, tools, beams and objects
            // submenus, exists only when activatedVersion equals 256. Three of its submenus are
            // the context-menu targets named at the end.
            if (activatedVersion == 256)
            {

                // Keyframing popup placed under Tools; it groups four submenus.
                PopupMenuTool keyframing_menu = new PopupMenuTool("keyframing_PopupMenu");
                keyframing_menu.SharedProps.Caption = messages.getMessage("Mnu3DPKeyframingTools");
                keyframing_menu.AllowTearaway = true;
                ultraToolbarsManager1.Tools.Add(keyframing_menu);
                tools_menu.Tools.Add(keyframing_menu);

                // Timeline submenu. It is attached as the context menu of both beams_timeline and
                // objects_timeline, so one set of cue commands serves both.
                PopupMenuTool keyframingTimeline_menu = new PopupMenuTool("keyframingTimeline_PopupMenu");
                keyframingTimeline_menu.SharedProps.Caption = messages.getMessage("Mnu3DPKeyframingTimelineTools");
                keyframingTimeline_menu.AllowTearaway = true;
                ultraToolbarsManager1.Tools.Add(keyframingTimeline_menu);
                keyframing_menu.Tools.Add(keyframingTimeline_menu);

                // No image is assigned, so ImageAndText has only the caption to show; the handler
                // receives "insertNewCue".
                ButtonTool insertNewCue_menu = new ButtonTool("insertNewCue_menuVoice");
                insertNewCue_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                insertNewCue_menu.SharedProps.Caption = messages.getMessage("Frm3DPInsertNewCue_MenuVoice");
                insertNewCue_menu.Key = "insertNewCue";
                ultraToolbarsManager1.Tools.Add(insertNewCue_menu);
                keyframingTimeline_menu.Tools.Add(insertNewCue_menu);

                // Deletes the selected cues, keyed "deleteSelectedCues".
                ButtonTool deleteSelectedCues_menu = new ButtonTool("deleteSelectedCues_menuVoice");
                deleteSelectedCues_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                deleteSelectedCues_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteSelectedCues_MenuVoice");
                deleteSelectedCues_menu.Key = "deleteSelectedCues";
                ultraToolbarsManager1.Tools.Add(deleteSelectedCues_menu);
                keyframingTimeline_menu.Tools.Add(deleteSelectedCues_menu);

                // Reset command, keyed "resetKeyframing".
                ButtonTool resetKeyframing_menu = new ButtonTool("resetKeyframing_menuVoice");
                resetKeyframing_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                resetKeyframing_menu.SharedProps.Caption = messages.getMessage("Frm3DPResetKeyframing_MenuVoice");
                resetKeyframing_menu.Key = "resetKeyframing";
                ultraToolbarsManager1.Tools.Add(resetKeyframing_menu);
                keyframingTimeline_menu.Tools.Add(resetKeyframing_menu);

                // Import command for keyframing data, keyed "importKeyframing".
                ButtonTool importKeyframing_menu = new ButtonTool("importKeyframing_menuVoice");
                importKeyframing_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                importKeyframing_menu.SharedProps.Caption = messages.getMessage("Frm3DPImportKeyframingString_MenuVoice");
                importKeyframing_menu.Key = "importKeyframing";
                ultraToolbarsManager1.Tools.Add(importKeyframing_menu);
                keyframingTimeline_menu.Tools.Add(importKeyframing_menu);

                // Export command for keyframing data, keyed "exportKeyframing".
                ButtonTool exportKeyframing_menu = new ButtonTool("exportKeyframing_menuVoice");
                exportKeyframing_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                exportKeyframing_menu.SharedProps.Caption = messages.getMessage("Frm3DPExportKeyframingString_MenuVoice");
                exportKeyframing_menu.Key = "exportKeyframing";
                ultraToolbarsManager1.Tools.Add(exportKeyframing_menu);
                keyframingTimeline_menu.Tools.Add(exportKeyframing_menu);

                // Keyframing tools submenu holding menu twins of the five conditional toolbox
                // modes.
                PopupMenuTool keyframingTools_menu = new PopupMenuTool("keyframingTools_PopupMenu");
                keyframingTools_menu.SharedProps.Caption = messages.getMessage("Mnu3DPKeyframingToolsTools");
                keyframingTools_menu.AllowTearaway = true;
                ultraToolbarsManager1.Tools.Add(keyframingTools_menu);
                keyframing_menu.Tools.Add(keyframingTools_menu);

                // Menu twin of translation editing; the Key "modifyTranslation2" is what
                // distinguishes it from the other four twins in this submenu and from the toolbox
                // button.
                ButtonTool modifyTranslation_menu = new ButtonTool("rotateCamera2_menuVoice");
                modifyTranslation_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYTRANSLATION");
                modifyTranslation_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                modifyTranslation_menu.SharedProps.Caption = messages.getMessage("Frm3DPModifyTranslation_MenuVoice");
                modifyTranslation_menu.Key = "modifyTranslation2";
                ultraToolbarsManager1.Tools.Add(modifyTranslation_menu);
                keyframingTools_menu.Tools.Add(modifyTranslation_menu);

                // Menu twin of internal rotation-angle editing, keyed
                // "modifyInternalRotationAngles2".
                ButtonTool modifyInternalRotationAngles_menu = new ButtonTool("rotateCamera2_menuVoice");
                modifyInternalRotationAngles_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYROTATION");
                modifyInternalRotationAngles_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                modifyInternalRotationAngles_menu.SharedProps.Caption = messages.getMessage("Frm3DPModifyInternalRotationAngles_MenuVoice");
                modifyInternalRotationAngles_menu.Key = "modifyInternalRotationAngles2";
                ultraToolbarsManager1.Tools.Add(modifyInternalRotationAngles_menu);
                keyframingTools_menu.Tools.Add(modifyInternalRotationAngles_menu);

                // Menu twin of rotation-center editing, keyed "modifyExternalRotationCenter2".
                ButtonTool modifyExternalRotationCenter_menu = new ButtonTool("rotateCamera2_menuVoice");
                modifyExternalRotationCenter_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYEXTERNALCENTERROTATION");
                modifyExternalRotationCenter_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                modifyExternalRotationCenter_menu.SharedProps.Caption = messages.getMessage("Frm3DPModifyExternalRotationCenter_MenuVoice");
                modifyExternalRotationCenter_menu.Key = "modifyExternalRotationCenter2";
                ultraToolbarsManager1.Tools.Add(modifyExternalRotationCenter_menu);
                keyframingTools_menu.Tools.Add(modifyExternalRotationCenter_menu);

                // Menu twin of rotation-axis editing, keyed "modifyExternalRotationAxis2".
                ButtonTool modifyRotationAxis_menu = new ButtonTool("rotateCamera2_menuVoice");
                modifyRotationAxis_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYEXTERNALROTATIONAXIS");
                modifyRotationAxis_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                modifyRotationAxis_menu.SharedProps.Caption = messages.getMessage("Frm3DPModifyExternalRotationAxis_MenuVoice");
                modifyRotationAxis_menu.Key = "modifyExternalRotationAxis2";
                ultraToolbarsManager1.Tools.Add(modifyRotationAxis_menu);
                keyframingTools_menu.Tools.Add(modifyRotationAxis_menu);

                // Menu twin of external rotation-angle editing, keyed
                // "modifyExternalRotationAngle2".
                ButtonTool modifyExternalRotatioAngle_menu = new ButtonTool("rotateCamera2_menuVoice");
                modifyExternalRotatioAngle_menu.SharedProps.AppearancesSmall.Appearance.Image = icons.getBitmap("ICO_3DPOS_MODIFYEXTERNALROTATIONANGLE");
                modifyExternalRotatioAngle_menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                modifyExternalRotatioAngle_menu.SharedProps.Caption = messages.getMessage("Frm3DPModifyExternalRotationAngle_MenuVoice");
                modifyExternalRotatioAngle_menu.Key = "modifyExternalRotationAngle2";
                ultraToolbarsManager1.Tools.Add(modifyExternalRotatioAngle_menu);
                keyframingTools_menu.Tools.Add(modifyExternalRotatioAngle_menu);

                // Beams submenu. It is also the context menu of beams_propertyGrid, and it lists
                // five add commands followed by five matching delete commands.
                PopupMenuTool keyframingBeams_menu = new PopupMenuTool("keyframingBeams_PopupMenu");
                keyframingBeams_menu.SharedProps.Caption = messages.getMessage("Mnu3DPKeyframingBeamsTools");
                keyframingBeams_menu.AllowTearaway = true;
                ultraToolbarsManager1.Tools.Add(keyframingBeams_menu);
                keyframing_menu.Tools.Add(keyframingBeams_menu);

                // Add command for angles, text only, keyed "addAngles".
                ButtonTool addAngles_menu = new ButtonTool("addAngles_menuVoice");
                addAngles_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addAngles_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddAngles_MenuVoice");
                addAngles_menu.Key = "addAngles";
                ultraToolbarsManager1.Tools.Add(addAngles_menu);
                keyframingBeams_menu.Tools.Add(addAngles_menu);

                // Add command for colour, keyed "addColor".
                ButtonTool addColor_menu = new ButtonTool("addColor_menuVoice");
                addColor_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addColor_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddColor_MenuVoice");
                addColor_menu.Key = "addColor";
                ultraToolbarsManager1.Tools.Add(addColor_menu);
                keyframingBeams_menu.Tools.Add(addColor_menu);

                // Add command for length, keyed "addLength".
                ButtonTool addLength_menu = new ButtonTool("addLength_menuVoice");
                addLength_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addLength_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddLength_MenuVoice");
                addLength_menu.Key = "addLength";
                ultraToolbarsManager1.Tools.Add(addLength_menu);
                keyframingBeams_menu.Tools.Add(addLength_menu);

                // Add command for brightness, keyed "addBrightness".
                ButtonTool addBrightness_menu = new ButtonTool("addBrightness_menuVoice");
                addBrightness_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addBrightness_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddBrightness_MenuVoice");
                addBrightness_menu.Key = "addBrightness";
                ultraToolbarsManager1.Tools.Add(addBrightness_menu);
                keyframingBeams_menu.Tools.Add(addBrightness_menu);

                // Add command for diameters, keyed "addDiameters".
                ButtonTool addDiameters_menu = new ButtonTool("addDiameters_menuVoice");
                addDiameters_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addDiameters_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddDiameters_MenuVoice");
                addDiameters_menu.Key = "addDiameters";
                ultraToolbarsManager1.Tools.Add(addDiameters_menu);
                keyframingBeams_menu.Tools.Add(addDiameters_menu);

                // From here the five add variables are reused for the delete commands; each
                // earlier tool is already in the collections, so reassigning the variable leaves
                // it intact. This one is keyed "deleteAngles".
                addAngles_menu = new ButtonTool("deleteAngles_menuVoice");
                addAngles_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addAngles_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteAngles_MenuVoice");
                addAngles_menu.Key = "deleteAngles";
                ultraToolbarsManager1.Tools.Add(addAngles_menu);
                keyframingBeams_menu.Tools.Add(addAngles_menu);

                // Delete command for colour, keyed "deleteColor", built through the reused colour
                // variable.
                addColor_menu = new ButtonTool("deleteColor_menuVoice");
                addColor_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addColor_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteColor_MenuVoice");
                addColor_menu.Key = "deleteColor";
                ultraToolbarsManager1.Tools.Add(addColor_menu);
                keyframingBeams_menu.Tools.Add(addColor_menu);

                // Delete command for length, keyed "deleteLength".
                addLength_menu = new ButtonTool("deleteLength_menuVoice");
                addLength_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addLength_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteLength_MenuVoice");
                addLength_menu.Key = "deleteLength";
                ultraToolbarsManager1.Tools.Add(addLength_menu);
                keyframingBeams_menu.Tools.Add(addLength_menu);

                // Delete command for brightness, keyed "deleteBrightness".
                addBrightness_menu = new ButtonTool("deleteBrightness_menuVoice");
                addBrightness_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addBrightness_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteBrightness_MenuVoice");
                addBrightness_menu.Key = "deleteBrightness";
                ultraToolbarsManager1.Tools.Add(addBrightness_menu);
                keyframingBeams_menu.Tools.Add(addBrightness_menu);

                // Delete command for diameters, keyed "deleteDiameters", the last entry in the
                // beams submenu.
                addDiameters_menu = new ButtonTool("deleteDiameters_menuVoice");
                addDiameters_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addDiameters_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteDiameters_MenuVoice");
                addDiameters_menu.Key = "deleteDiameters";
                ultraToolbarsManager1.Tools.Add(addDiameters_menu);
                keyframingBeams_menu.Tools.Add(addDiameters_menu);

                // Objects keyframing submenu, also the context menu of objects_propertyGrid; it
                // holds three add and three delete commands.
                PopupMenuTool keyframingObjects_menu = new PopupMenuTool("keyframingObjects_PopupMenu");
                keyframingObjects_menu.SharedProps.Caption = messages.getMessage("Mnu3DPKeyframingObjectsTools");
                keyframingObjects_menu.AllowTearaway = true;
                ultraToolbarsManager1.Tools.Add(keyframingObjects_menu);
                keyframing_menu.Tools.Add(keyframingObjects_menu);

                // The beam variables are reused once more with unrelated keys: this one becomes
                // "addTranslation", despite the variable's name.
                addAngles_menu = new ButtonTool("addTranslation_menuVoice");
                addAngles_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addAngles_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddTranslation_MenuVoice");
                addAngles_menu.Key = "addTranslation";
                ultraToolbarsManager1.Tools.Add(addAngles_menu);
                keyframingObjects_menu.Tools.Add(addAngles_menu);

                // Keyed "addInternalRotation", built through the former colour variable.
                addColor_menu = new ButtonTool("addInternalRotation_menuVoice");
                addColor_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addColor_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddInternalRotation_MenuVoice");
                addColor_menu.Key = "addInternalRotation";
                ultraToolbarsManager1.Tools.Add(addColor_menu);
                keyframingObjects_menu.Tools.Add(addColor_menu);

                // Keyed "addExternalRotation", built through the former length variable.
                addLength_menu = new ButtonTool("addExternalRotation_menuVoice");
                addLength_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addLength_menu.SharedProps.Caption = messages.getMessage("Frm3DPAddExternalRotation_MenuVoice");
                addLength_menu.Key = "addExternalRotation";
                ultraToolbarsManager1.Tools.Add(addLength_menu);
                keyframingObjects_menu.Tools.Add(addLength_menu);

                // Keyed "deleteTranslation", built through the former brightness variable.
                addBrightness_menu = new ButtonTool("deleteTranslation_menuVoice");
                addBrightness_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addBrightness_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteTranslation_MenuVoice");
                addBrightness_menu.Key = "deleteTranslation";
                ultraToolbarsManager1.Tools.Add(addBrightness_menu);
                keyframingObjects_menu.Tools.Add(addBrightness_menu);

                // Keyed "deleteInternalRotation", built through the former diameters variable.
                addDiameters_menu = new ButtonTool("deleteInternalRotation_menuVoice");
                addDiameters_menu.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addDiameters_menu.SharedProps.Caption = messages.getMessage("Frm3DPDeleteInternalRotation_MenuVoice");
                addDiameters_menu.Key = "deleteInternalRotation";
                ultraToolbarsManager1.Tools.Add(addDiameters_menu);
                keyframingObjects_menu.Tools.Add(addDiameters_menu);

                // A fresh variable is used here, though any would do, since the tool's identity
                // comes from its Key "deleteExternalRotation" and its place in the collections.
                ButtonTool addAngles_menu2 = new ButtonTool("deleteExternalRotation_menuVoice");
                addAngles_menu2.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                addAngles_menu2.SharedProps.Caption = messages.getMessage("Frm3DPDeleteExternalRotation_MenuVoice");
                addAngles_menu2.Key = "deleteExternalRotation";
                ultraToolbarsManager1.Tools.Add(addAngles_menu2);
                keyframingObjects_menu.Tools.Add(addAngles_menu2);

            }

            // Top-level Layout popup, added after Tools on the menu bar whether or not the
            // keyframing menus exist.
            PopupMenuTool layout_menu = new PopupMenuTool("layout_PopupMenu");
            layout_menu.SharedProps.Caption = messages.getMessage("Mnu3DPLayout");
            layout_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(layout_menu);
            mainMenu_toolbar.Tools.Add(layout_menu);

            // Open-layout command, keyed "openLayout".
            ButtonTool openLayout_menu = new ButtonTool("openLayout_MenuVoice");
            openLayout_menu.SharedProps.Caption = messages.getMessage("Mnu3DPOpenLayout");
            openLayout_menu.Key = "openLayout";
            ultraToolbarsManager1.Tools.Add(openLayout_menu);
            layout_menu.Tools.Add(openLayout_menu);

            // Save-layout command, keyed "saveLayout".
            ButtonTool saveLayout_menu = new ButtonTool("saveLayout_MenuVoice");
            saveLayout_menu.SharedProps.Caption = messages.getMessage("Mnu3DPSaveLayout");
            saveLayout_menu.Key = "saveLayout";
            ultraToolbarsManager1.Tools.Add(saveLayout_menu);
            layout_menu.Tools.Add(saveLayout_menu);

            // The variable is reused for a second save entry; what separates it from the first is
            // the Key "saveLayoutAsDefault", which the click handler sees.
            saveLayout_menu = new ButtonTool("saveLayout_MenuVoice");
            saveLayout_menu.SharedProps.Caption = messages.getMessage("Mnu3DPSaveLayoutAsDefault");
            saveLayout_menu.Key = "saveLayoutAsDefault";
            ultraToolbarsManager1.Tools.Add(saveLayout_menu);
            layout_menu.Tools.Add(saveLayout_menu);


            // Top-level Window popup holding the arrangement commands and the panels submenu.
            PopupMenuTool window_menu = new PopupMenuTool("window_PopupMenu");
            window_menu.SharedProps.Caption = messages.getMessage("Mnu3DPWindow");
            window_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(window_menu);
            mainMenu_toolbar.Tools.Add(window_menu);

            // Cascade command, keyed "cascade".
            ButtonTool cascade_menu = new ButtonTool("cascade_MenuVoice");
            cascade_menu.SharedProps.Caption = messages.getMessage("Mnu3DPCascade");
            cascade_menu.Key = "cascade";
            ultraToolbarsManager1.Tools.Add(cascade_menu);
            window_menu.Tools.Add(cascade_menu);    // Cascade

            // Horizontal tiling command, keyed "tileHorizontally".
            ButtonTool tileHorizontally_menu = new ButtonTool("tileHorizontally_MenuVoice");
            tileHorizontally_menu.SharedProps.Caption = messages.getMessage("Mnu3DPTileHorizontally");
            tileHorizontally_menu.Key = "tileHorizontally";
            ultraToolbarsManager1.Tools.Add(tileHorizontally_menu);
            window_menu.Tools.Add(tileHorizontally_menu);   // Tile horizontally

            // Vertical tiling command, keyed "tileVertically".
            ButtonTool tileVertically_menu = new ButtonTool("tileVertically_MenuVoice");
            tileVertically_menu.SharedProps.Caption = messages.getMessage("Mnu3DPTileVertically");
            tileVertically_menu.Key = "tileVertically";
            ultraToolbarsManager1.Tools.Add(tileVertically_menu);
            window_menu.Tools.Add(tileVertically_menu);    // Tile vertically

            // Minimize-all command, keyed "minimizeAll".
            ButtonTool minimizeAll_menu = new ButtonTool("minimizeAll_MenuVoice");
            minimizeAll_menu.SharedProps.Caption = messages.getMessage("Mnu3DPMinimizeAll");
            minimizeAll_menu.Key = "minimizeAll";
            ultraToolbarsManager1.Tools.Add(minimizeAll_menu);
            window_menu.Tools.Add(minimizeAll_menu);   // Minimize all

            // Restore-all command, keyed "restoreAll".
            ButtonTool restoreAll_menu = new ButtonTool("restoreAll_MenuVoice");
            restoreAll_menu.SharedProps.Caption = messages.getMessage("Mnu3DPRestoreAll");
            restoreAll_menu.Key = "restoreAll";
            ultraToolbarsManager1.Tools.Add(restoreAll_menu);
            window_menu.Tools.Add(restoreAll_menu);   // Restore all


            // Panels submenu inside Window; each entry is a checkable toggle for one docked panel.
            PopupMenuTool panels_menu = new PopupMenuTool("panels_PopupMenu");
            panels_menu.SharedProps.Caption = messages.getMessage("Mnu3DPPanels");
            panels_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(panels_menu);
            window_menu.Tools.Add(panels_menu);

            // Panel toggles are StateButtonTools outside any option set, so each toggles on its
            // own. Checked is set to true unconditionally here rather than being read from the
            // pane's current visibility.
            StateButtonTool showLibraryWindow_menu = new StateButtonTool("showLibraryWindow_menuVoice");
            showLibraryWindow_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowLibraryWindow");
            showLibraryWindow_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
            showLibraryWindow_menu.Checked = true;
            showLibraryWindow_menu.Key = "showLibraryWindow";
            ultraToolbarsManager1.Tools.Add(showLibraryWindow_menu);
            panels_menu.Tools.Add(showLibraryWindow_menu);   // Show library window

            // Tool-options panel toggle, starting checked, keyed "showToolOptionsWindow".
            StateButtonTool showToolOptionsWindow_menu = new StateButtonTool("showToolOptionsWindow_menuVoice");
            showToolOptionsWindow_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowToolOptionsWindow");
            showToolOptionsWindow_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
            showToolOptionsWindow_menu.Checked = true;
            showToolOptionsWindow_menu.Key = "showToolOptionsWindow";
            ultraToolbarsManager1.Tools.Add(showToolOptionsWindow_menu);
            panels_menu.Tools.Add(showToolOptionsWindow_menu);

            // Groups-and-selections panel toggle, starting checked.
            StateButtonTool showGroupsAndSelectionsWindow_menu = new StateButtonTool("showGroupsAndSelectionsWindow_menuVoice");
            showGroupsAndSelectionsWindow_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowGroupsAndSelectionsWindow");
            showGroupsAndSelectionsWindow_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
            showGroupsAndSelectionsWindow_menu.Checked = true;
            showGroupsAndSelectionsWindow_menu.Key = "showGroupsAndSelectionsWindow";
            ultraToolbarsManager1.Tools.Add(showGroupsAndSelectionsWindow_menu);
            panels_menu.Tools.Add(showGroupsAndSelectionsWindow_menu);

            // Position-grids panel toggle, starting checked.
            StateButtonTool showPositionGridsWindow_menu = new StateButtonTool("showPositionGridsWindow_menuVoice");
            showPositionGridsWindow_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowPositionGridsWindow");
            showPositionGridsWindow_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
            showPositionGridsWindow_menu.Checked = true;
            showPositionGridsWindow_menu.Key = "showPositionGridsWindow";
            ultraToolbarsManager1.Tools.Add(showPositionGridsWindow_menu);
            panels_menu.Tools.Add(showPositionGridsWindow_menu);

            // Object-hierarchy panel toggle, starting checked.
            StateButtonTool showObjectHierarchyWindow_menu = new StateButtonTool("showObjectHierarchyWindow_menuVoice");
            showObjectHierarchyWindow_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowObjectHierarchyWindow");
            showObjectHierarchyWindow_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
            showObjectHierarchyWindow_menu.Checked = true;
            showObjectHierarchyWindow_menu.Key = "showObjectHierarchyWindow";
            ultraToolbarsManager1.Tools.Add(showObjectHierarchyWindow_menu);
            panels_menu.Tools.Add(showObjectHierarchyWindow_menu);

            // The keyframing panel toggle exists only under the same condition as the keyframing
            // menus; in the other case the pane itself is closed near the end of the method.
            if (activatedVersion == 256)
            {

                // Keyframing panel toggle, starting checked, keyed "showKeyframingWindow".
                StateButtonTool showKeyframingWindow_menu = new StateButtonTool("showKeyframingWindow_menuVoice");
                showKeyframingWindow_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowKeyframingWindow");
                showKeyframingWindow_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
                showKeyframingWindow_menu.Checked = true;
                showKeyframingWindow_menu.Key = "showKeyframingWindow";
                ultraToolbarsManager1.Tools.Add(showKeyframingWindow_menu);
                panels_menu.Tools.Add(showKeyframingWindow_menu);

            }


            // Top-level Toolbars popup with one toggle per toolbar.
            PopupMenuTool toolbars_menu = new PopupMenuTool("toolbars_PopupMenu");
            toolbars_menu.SharedProps.Caption = messages.getMessage("Mnu3DPToolbars");
            toolbars_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(toolbars_menu);
            mainMenu_toolbar.Tools.Add(toolbars_menu);

            // Toggle keyed "showMainToolbar", starting checked.
            StateButtonTool showMainToolbar_menu = new StateButtonTool("showMainToolbar_menuVoice");
            showMainToolbar_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowMainToolbar");
            showMainToolbar_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
            showMainToolbar_menu.Checked = true;
            showMainToolbar_menu.Key = "showMainToolbar";
            ultraToolbarsManager1.Tools.Add(showMainToolbar_menu);
            toolbars_menu.Tools.Add(showMainToolbar_menu);

            // Variable reused for the preferences-toolbar toggle, keyed "showPreferencesToolbar";
            // it also starts checked.
            showMainToolbar_menu = new StateButtonTool("showPreferencesToolbar_menuVoice");
            showMainToolbar_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowPreferencesToolbar");
            showMainToolbar_menu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
            showMainToolbar_menu.Checked = true;
            showMainToolbar_menu.Key = "showPreferencesToolbar";
            ultraToolbarsManager1.Tools.Add(showMainToolbar_menu);
            toolbars_menu.Tools.Add(showMainToolbar_menu);


            // Top-level Help popup, the last item on the menu bar.
            PopupMenuTool help_menu = new PopupMenuTool("help_PopupMenu");
            help_menu.SharedProps.Caption = messages.getMessage("Mnu3DPHelp");
            help_menu.AllowTearaway = true;
            ultraToolbarsManager1.Tools.Add(help_menu);
            mainMenu_toolbar.Tools.Add(help_menu);

            // User-guide command, keyed "userGuide".
            ButtonTool userGuide_menu = new ButtonTool("userGuide_menuVoice");
            userGuide_menu.SharedProps.Caption = messages.getMessage("Mnu3DPUserGuide");
            userGuide_menu.Key = "userGuide";
            ultraToolbarsManager1.Tools.Add(userGuide_menu);
            help_menu.Tools.Add(userGuide_menu);

            ButtonTool dormeZaWebsite_menu = new ButtonTool("dormeZaWebsite_menuVoice");
            dormeZaWebsite_menu.SharedProps.Caption = messages.getMessage("Mnu3DPDormeZaWebsite");
            dormeZaWebsite_menu.Key = "dormeZaWebsite";
            ultraToolbarsManager1.Tools.Add(dormeZaWebsite_menu);
            help_menu.Tools.Add(dormeZaWebsite_menu);

            // Command that shows the project wizard, keyed "showProjectWizard".
            ButtonTool showProjectWizard_menu = new ButtonTool("showProjectWizard_menuVoice");
            showProjectWizard_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowProjectWizard");
            showProjectWizard_menu.Key = "showProjectWizard";
            ultraToolbarsManager1.Tools.Add(showProjectWizard_menu);
            help_menu.Tools.Add(showProjectWizard_menu);

            // Command that shows the site wizard, keyed "showSiteWizard".
            ButtonTool showSiteWizard_menu = new ButtonTool("showSiteWizard_menuVoice");
            showSiteWizard_menu.SharedProps.Caption = messages.getMessage("Mnu3DPShowSiteWizard");
            showSiteWizard_menu.Key = "showSiteWizard";
            ultraToolbarsManager1.Tools.Add(showSiteWizard_menu);
            help_menu.Tools.Add(showSiteWizard_menu);

            // About command, keyed "about", the last Help entry.
            ButtonTool about_menu = new ButtonTool("about_menuVoice");
            about_menu.SharedProps.Caption = messages.getMessage("Mnu3DPAbout");
            about_menu.Key = "about";
            ultraToolbarsManager1.Tools.Add(about_menu);
            help_menu.Tools.Add(about_menu);



            // Context menus are attached by popup key, so these strings must match the constructor
            // keys of popups created above. The Sites and object-hierarchy popups are always
            // built; the three keyframing popups named after them are built only inside the
            // activatedVersion block.
            ultraToolbarsManager1.SetContextMenuUltra(library_tree, "sites_PopupMenu");
            ultraToolbarsManager1.SetContextMenuUltra(objectHierarchy_ultraTree, "objectHierarchy_PopupMenu");
            // The beams and objects property grids each get their own keyframing submenu as their
            // right-click menu.
            ultraToolbarsManager1.SetContextMenuUltra(beams_propertyGrid, "keyframingBeams_PopupMenu");
            ultraToolbarsManager1.SetContextMenuUltra(objects_propertyGrid, "keyframingObjects_PopupMenu");
            // Both timelines share the single timeline popup, so one set of cue commands serves
            // either timeline.
            ultraToolbarsManager1.SetContextMenuUltra(beams_timeline, "keyframingTimeline_PopupMenu");
            ultraToolbarsManager1.SetContextMenuUltra(objects_timeline, "keyframingTimeline_PopupMenu");

            // One handler serves every tool. It is attached only after all tools exist, and the
            // Key strings assigned throughout this method are what it receives on each click, so a
            // renamed key has to be matched in that handler.
            ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick_1);



            // The first argument false means the set does not allow all buttons to be up at once,
            // so once a mode is checked it stays selected until another one is chosen. Add returns
            // the set's index, which the following lines use to reach it.
            int optionSetId = ultraToolbarsManager1.OptionSets.Add(false, "ToolsOptionSet");

            // Members are added by Key, so each string must equal the final Key of a
            // StateButtonTool already registered above. Every StateButtonTool on the toolbox is
            // listed, and none of the "2" menu twins, so selecting a mode from a menu does not
            // change which toolbox button is checked.
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("pointer");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("selection");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("getMeasure");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("setStageSize");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("makePositionSingle");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("makePositionArray");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("makePositionLine");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("makePositionCircle");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("rotatePositions");
            // Resize is listed before move here, while the toolbar shows move first; membership,
            // not listing order, is what makes the modes exclusive.
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("resizePositions");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("movePositions");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("moveBackground");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("resizeBackground");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("rotateCamera");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("moveCamera");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("zoomCamera");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("objectSelection");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("rotateObject");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("moveObject");
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("resizeObject");
            // Relink is the last unconditional member; the conditional modes follow only when
            // their tools were actually created.
            ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("relinkPositions");

            // These keys exist only when activatedVersion equals 256, because the five tools are
            // created under the same test at the toolbox stage.
            if (activatedVersion == 256)
            {
                ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("modifyTranslation");
                ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("modifyInternalRotationAngles");
                ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("modifyExternalRotationCenter");
                ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("modifyExternalRotationAxis");
                ultraToolbarsManager1.OptionSets[optionSetId].Tools.AddTool("modifyExternalRotationAngle");
            }


            // For any other activatedVersion value the dock pane keyed "keyframing" is closed, so
            // it is hidden along with its missing menus and panel toggle.
            if (activatedVersion != 256)
            {
                ultraDockManager1.ControlPanes["keyframing"].Close();
            }

            ((ISupportInitialize)ultraToolbarsManager1).EndInit();

            // Passing false resumes layout without an immediate layout pass, leaving the next
            // normal layout to place the newly added toolbars.
            this.ResumeLayout(false);
        }
    }

}
