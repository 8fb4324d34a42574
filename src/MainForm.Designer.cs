namespace QuaviVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using VSDComponents;

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-built layout; all children stay suspended until the final ResumeLayout calls.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.beams_ultraTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.beams_panel = new System.Windows.Forms.Panel();
			this.beamsContextMenu = new System.Windows.Forms.ContextMenu();
			this.addAngles_menuItem = new System.Windows.Forms.MenuItem();
			this.addColor_menuItem = new System.Windows.Forms.MenuItem();
			this.addLength_menuItem = new System.Windows.Forms.MenuItem();
			this.addBrightness_menuItem = new System.Windows.Forms.MenuItem();
			this.addDiameters_menuItem = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.deleteAngles_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteColor_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteLength_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteBrightness_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteDiameters_menuItem = new System.Windows.Forms.MenuItem();
			this.beams_propertyGrid = new VSDComponents.VSDPropertyGrid();
			this.beamRepeatCount_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.beamRepeatCount_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.showBeamTransitions_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.startingPosition_comboBox = new System.Windows.Forms.ComboBox();
			this.startingPosition_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.beams_timeline = new VSDComponents.Timeline();
			this.keyframing_timeline_contextMenu = new System.Windows.Forms.ContextMenu();
			this.insertNewCue_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteSelectedCues_menuItem = new System.Windows.Forms.MenuItem();
			this.resetKeyframing_menuItem = new System.Windows.Forms.MenuItem();
			this.importKeyframingString_menuItem = new System.Windows.Forms.MenuItem();
			this.exportKeyframingString_menuItem = new System.Windows.Forms.MenuItem();
			this.objects_ultraTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objects_panel = new System.Windows.Forms.Panel();
			this.objectsContextMenu = new System.Windows.Forms.ContextMenu();
			this.addTranslation_menuItem = new System.Windows.Forms.MenuItem();
			this.addInternalRotation_menuItem = new System.Windows.Forms.MenuItem();
			this.addExternalRotation_menuItem = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.deleteTranslation_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteInternalRotation_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteExternalRotation_menuItem = new System.Windows.Forms.MenuItem();
			this.objects_propertyGrid = new VSDComponents.VSDPropertyGrid();
			this.objectsRepeatCount_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.objectsRepeatCount_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.showObjectTransitions_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.objectToModify_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.objectToModify_comboBox = new System.Windows.Forms.ComboBox();
			this.objects_timeline = new VSDComponents.Timeline();
			this.toolOptions_panel = new System.Windows.Forms.Panel();
			this.toolName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.tool_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.toolIcon_ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.groupsAndPositions_panel = new System.Windows.Forms.Panel();
			this.groups_groupBox = new System.Windows.Forms.GroupBox();
			this.groups_listView = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.selectedPositions_groupBox = new System.Windows.Forms.GroupBox();
			this.groupType_comboBox = new System.Windows.Forms.ComboBox();
			this.updateGroup_button = new Infragistics.Win.Misc.UltraButton();
			this.addGroup_button = new Infragistics.Win.Misc.UltraButton();
			this.groupName_label = new System.Windows.Forms.Label();
			this.newGroupName_textBox = new System.Windows.Forms.TextBox();
			this.selectedPositions_listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.library_panel = new System.Windows.Forms.Panel();
			this.libraryPanel_propertyGrid = new VSDComponents.VSDPropertyGrid();
			this.library_tree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.positionDatabase_panel = new System.Windows.Forms.Panel();
			this.showHidePosition_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.selectDeselectPosition_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.createPosition_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.vectorYTilt_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.vectorYPan_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.vectorYTilt_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.vectorYPan_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.positionName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.positionName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.grid_ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objectHierarchy_panel = new System.Windows.Forms.Panel();
			this.objectHierarchy_propertyGrid = new VSDComponents.VSDPropertyGrid();
			this.objectHierarchy_ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.keyframing_ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.hierarchyContextMenu = new System.Windows.Forms.ContextMenu();
			this.importObject_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteObject_menuItem = new System.Windows.Forms.MenuItem();
			this.createNode_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteNode_menuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.newSite_menuItem = new System.Windows.Forms.MenuItem();
			this.viewSite_menuItem = new System.Windows.Forms.MenuItem();
			this.deleteSite_menuItem = new System.Windows.Forms.MenuItem();
			this.editSite_menuItem = new System.Windows.Forms.MenuItem();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.showLibraryWindow_menuItem = new System.Windows.Forms.MenuItem();
			this.showToolOptionsWindow_menuItem = new System.Windows.Forms.MenuItem();
			this.showGroupsAndSelectionsWindow_menuItem = new System.Windows.Forms.MenuItem();
			this.showPositionGrids_menuItem = new System.Windows.Forms.MenuItem();
			this.showObjectHierarchy_menuItem = new System.Windows.Forms.MenuItem();
			this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._MainFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._MainFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow5 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow6 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.gridContextMenu = new System.Windows.Forms.ContextMenu();
			this.exportToExcel_menuItem = new System.Windows.Forms.MenuItem();
			this.importFromExcel_menuItem = new System.Windows.Forms.MenuItem();
			this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.objectDatabase_panel = new System.Windows.Forms.Panel();
			this.objectDatabase_ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.objectDatabase_ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.dockableWindow7 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.beamType_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.beamType_comboBox = new System.Windows.Forms.ComboBox();
			this.imageFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.imageSize_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.imageOpacity_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.imageRepetition_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.imageFadeIn_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.imageFadeOut_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.imageFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageWidth_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageHeight_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageOpacity_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageXRepetition_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageYRepetition_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageFadeIn_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageFadeOut_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.beams_ultraTabPageControl.SuspendLayout();
			this.beams_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.beamRepeatCount_ultraTextEditor)).BeginInit();
			this.objects_ultraTabPageControl.SuspendLayout();
			this.objects_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectsRepeatCount_ultraTextEditor)).BeginInit();
			this.toolOptions_panel.SuspendLayout();
			this.groupsAndPositions_panel.SuspendLayout();
			this.groups_groupBox.SuspendLayout();
			this.selectedPositions_groupBox.SuspendLayout();
			this.library_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.library_tree)).BeginInit();
			this.positionDatabase_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vectorYTilt_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vectorYPan_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.positionName_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid_ultraTabControl)).BeginInit();
			this.grid_ultraTabControl.SuspendLayout();
			this.objectHierarchy_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectHierarchy_ultraTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyframing_ultraTabControl)).BeginInit();
            this.keyframing_ultraTabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
			this.windowDockingArea1.SuspendLayout();
			this.dockableWindow5.SuspendLayout();
			this.dockableWindow4.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			this.windowDockingArea2.SuspendLayout();
			this.dockableWindow3.SuspendLayout();
			this.dockableWindow6.SuspendLayout();
			this.objectDatabase_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectDatabase_ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectDatabase_ultraDataSource)).BeginInit();
			this.dockableWindow7.SuspendLayout();
			this.SuspendLayout();
			// 
			// beams_ultraTabPageControl
			// 
			this.beams_ultraTabPageControl.Controls.Add(this.beams_panel);
			this.beams_ultraTabPageControl.Controls.Add(this.beams_timeline);
			this.beams_ultraTabPageControl.Location = new System.Drawing.Point(1, 27);
			this.beams_ultraTabPageControl.Name = "beams_ultraTabPageControl";
			this.beams_ultraTabPageControl.Size = new System.Drawing.Size(802, 247);
			// 
			// beams_panel
			// 
			this.beams_panel.ContextMenu = this.beamsContextMenu;
			this.beams_panel.Controls.Add(this.beams_propertyGrid);
			this.beams_panel.Controls.Add(this.beamRepeatCount_ultraLabel);
			this.beams_panel.Controls.Add(this.beamRepeatCount_ultraTextEditor);
			this.beams_panel.Controls.Add(this.showBeamTransitions_ultraCheckEditor);
			this.beams_panel.Controls.Add(this.startingPosition_comboBox);
			this.beams_panel.Controls.Add(this.startingPosition_ultraLabel);
			this.beams_panel.Controls.Add(this.beamType_ultraLabel);
			this.beams_panel.Controls.Add(this.beamType_comboBox);
			this.beams_panel.Controls.Add(this.imageFilename_ultraLabel);
			this.beams_panel.Controls.Add(this.imageSize_ultraLabel);
			this.beams_panel.Controls.Add(this.imageOpacity_ultraLabel);
			this.beams_panel.Controls.Add(this.imageRepetition_ultraLabel);
			this.beams_panel.Controls.Add(this.imageFadeIn_ultraLabel);
			this.beams_panel.Controls.Add(this.imageFadeOut_ultraLabel);
			this.beams_panel.Controls.Add(this.imageFilename_ultraTextEditor);
			this.beams_panel.Controls.Add(this.imageWidth_ultraTextEditor);
			this.beams_panel.Controls.Add(this.imageHeight_ultraTextEditor);
			this.beams_panel.Controls.Add(this.imageOpacity_ultraTextEditor);
			this.beams_panel.Controls.Add(this.imageXRepetition_ultraTextEditor);
			this.beams_panel.Controls.Add(this.imageYRepetition_ultraTextEditor);
			this.beams_panel.Controls.Add(this.imageFadeIn_ultraTextEditor);
			this.beams_panel.Controls.Add(this.imageFadeOut_ultraTextEditor);
			this.beams_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.beams_panel.Location = new System.Drawing.Point(0, 56);
			this.beams_panel.Name = "beams_panel";
			this.beams_panel.Size = new System.Drawing.Size(802, 151);
			this.beams_panel.TabIndex = 2;
			this.beams_panel.Resize += new System.EventHandler(this.panel1_Resize);
			// 
			// beamsContextMenu
			// 
			this.beamsContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.addAngles_menuItem,
																							  this.addColor_menuItem,
																							  this.addLength_menuItem,
																							  this.addBrightness_menuItem,
																							  this.addDiameters_menuItem,
																							  this.menuItem7,
																							  this.deleteAngles_menuItem,
																							  this.deleteColor_menuItem,
																							  this.deleteLength_menuItem,
																							  this.deleteBrightness_menuItem,
																							  this.deleteDiameters_menuItem});
			// 
			// addAngles_menuItem
			// 
			this.addAngles_menuItem.Index = 0;
			this.addAngles_menuItem.Text = "Add Angles Modifier";
			this.addAngles_menuItem.Click += new System.EventHandler(this.addAngles_menuItem_Click);
			// 
			// addColor_menuItem
			// 
			this.addColor_menuItem.Index = 1;
			this.addColor_menuItem.Text = "Add Color Modifier";
			this.addColor_menuItem.Click += new System.EventHandler(this.addColor_menuItem_Click);
			// 
			// addLength_menuItem
			// 
			this.addLength_menuItem.Index = 2;
			this.addLength_menuItem.Text = "Add Length Modifier";
			this.addLength_menuItem.Click += new System.EventHandler(this.addLength_menuItem_Click);
			// 
			// addBrightness_menuItem
			// 
			this.addBrightness_menuItem.Index = 3;
			this.addBrightness_menuItem.Text = "Add Brightness Modifier";
			this.addBrightness_menuItem.Click += new System.EventHandler(this.addBrightness_menuItem_Click);
			// 
			// addDiameters_menuItem
			// 
			this.addDiameters_menuItem.Index = 4;
			this.addDiameters_menuItem.Text = "Add Diameters Modifier";
			this.addDiameters_menuItem.Click += new System.EventHandler(this.addDiameters_menuItem_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 5;
			this.menuItem7.Text = "-";
			// 
			// deleteAngles_menuItem
			// 
			this.deleteAngles_menuItem.Index = 6;
			this.deleteAngles_menuItem.Text = "Delete Angles Modifier";
			this.deleteAngles_menuItem.Click += new System.EventHandler(this.deleteAngles_menuItem_Click);
			// 
			// deleteColor_menuItem
			// 
			this.deleteColor_menuItem.Index = 7;
			this.deleteColor_menuItem.Text = "Delete Color Modifier";
			this.deleteColor_menuItem.Click += new System.EventHandler(this.deleteColor_menuItem_Click);
			// 
			// deleteLength_menuItem
			// 
			this.deleteLength_menuItem.Index = 8;
			this.deleteLength_menuItem.Text = "Delete Length Modifier";
			this.deleteLength_menuItem.Click += new System.EventHandler(this.deleteLength_menuItem_Click);
			// 
			// deleteBrightness_menuItem
			// 
			this.deleteBrightness_menuItem.Index = 9;
			this.deleteBrightness_menuItem.Text = "Delete Brightness Modifier";
			this.deleteBrightness_menuItem.Click += new System.EventHandler(this.deleteBrightness_menuItem_Click);
			// 
			// deleteDiameters_menuItem
			// 
			this.deleteDiameters_menuItem.Index = 10;
			this.deleteDiameters_menuItem.Text = "Delete Diameters Modifier";
			this.deleteDiameters_menuItem.Click += new System.EventHandler(this.deleteDiameters_menuItem_Click);
			// 
			// beams_propertyGrid
			// 
			this.beams_propertyGrid.CommandsVisibleIfAvailable = true;
			this.beams_propertyGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.beams_propertyGrid.HelpVisible = false;
			this.beams_propertyGrid.LargeButtons = false;
			this.beams_propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.beams_propertyGrid.Location = new System.Drawing.Point(0, 39);
			this.beams_propertyGrid.Name = "beams_propertyGrid";
			this.beams_propertyGrid.Size = new System.Drawing.Size(802, 32);
			this.beams_propertyGrid.TabIndex = 4;
			this.beams_propertyGrid.Text = "zentarelPropertyGrid1";
			this.beams_propertyGrid.ToolbarVisible = false;
			this.beams_propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.beams_propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.beams_propertyGrid.OnValueChanged += new VSDComponents.OnValueChanged_Delegate(this.beams_propertyGrid_OnValueChanged);
			// 
			// beamRepeatCount_ultraLabel
			// 
			this.beamRepeatCount_ultraLabel.Location = new System.Drawing.Point(640, 12);
			this.beamRepeatCount_ultraLabel.Name = "beamRepeatCount_ultraLabel";
			this.beamRepeatCount_ultraLabel.Size = new System.Drawing.Size(96, 16);
			this.beamRepeatCount_ultraLabel.TabIndex = 5;
			this.beamRepeatCount_ultraLabel.Text = "Repeat count:";
			// 
			// beamRepeatCount_ultraTextEditor
			// 
			this.beamRepeatCount_ultraTextEditor.Location = new System.Drawing.Point(736, 8);
			this.beamRepeatCount_ultraTextEditor.Name = "beamRepeatCount_ultraTextEditor";
			this.beamRepeatCount_ultraTextEditor.Size = new System.Drawing.Size(56, 27);
			this.beamRepeatCount_ultraTextEditor.TabIndex = 3;
			// 
			// showBeamTransitions_ultraCheckEditor
			// 
			this.showBeamTransitions_ultraCheckEditor.Location = new System.Drawing.Point(432, 8);
			this.showBeamTransitions_ultraCheckEditor.Name = "showBeamTransitions_ultraCheckEditor";
			this.showBeamTransitions_ultraCheckEditor.Size = new System.Drawing.Size(208, 24);
			this.showBeamTransitions_ultraCheckEditor.TabIndex = 2;
			this.showBeamTransitions_ultraCheckEditor.Text = "Show Beam Transition/s";
			this.showBeamTransitions_ultraCheckEditor.CheckedChanged += new System.EventHandler(this.showBeamTransitions_ultraCheckEditor_CheckedChanged);
			// 
			// startingPosition_comboBox
			// 
			this.startingPosition_comboBox.Location = new System.Drawing.Point(168, 8);
			this.startingPosition_comboBox.Name = "startingPosition_comboBox";
			this.startingPosition_comboBox.Size = new System.Drawing.Size(256, 26);
			this.startingPosition_comboBox.TabIndex = 1;
			// 
			// startingPosition_ultraLabel
			// 
			this.startingPosition_ultraLabel.BackColor = System.Drawing.Color.Transparent;
			this.startingPosition_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.startingPosition_ultraLabel.Name = "startingPosition_ultraLabel";
			this.startingPosition_ultraLabel.Size = new System.Drawing.Size(152, 16);
			this.startingPosition_ultraLabel.TabIndex = 0;
			this.startingPosition_ultraLabel.Text = "Starting Position:";
			// 
			// beams_timeline
			// 
			this.beams_timeline.ContextMenu = this.keyframing_timeline_contextMenu;
			this.beams_timeline.CueColor = System.Drawing.Color.Red;
			this.beams_timeline.Dock = System.Windows.Forms.DockStyle.Top;
			this.beams_timeline.FramesPerSecond = 30;
			this.beams_timeline.FramesSpacing = 10;
			this.beams_timeline.HorizontalBorderSpacing = 3;
			this.beams_timeline.Location = new System.Drawing.Point(0, 0);
			this.beams_timeline.MaxValue = 100;
			this.beams_timeline.MinValue = 0;
			this.beams_timeline.Name = "beams_timeline";
			this.beams_timeline.Offset = 0;
			this.beams_timeline.SelectedCueColor = System.Drawing.Color.Yellow;
			this.beams_timeline.Size = new System.Drawing.Size(802, 56);
			this.beams_timeline.TabIndex = 0;
			this.beams_timeline.VerticalBorderSpacing = 3;
			this.beams_timeline.Zooming = 1F;
			this.beams_timeline.KeyDown += new System.Windows.Forms.KeyEventHandler(this.beams_timeline_KeyDown);
			this.beams_timeline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.beams_timeline_MouseDown);
			// 
			// keyframing_timeline_contextMenu
			// 
			this.keyframing_timeline_contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											this.insertNewCue_menuItem,
																											this.deleteSelectedCues_menuItem,
																											this.resetKeyframing_menuItem,
																											this.importKeyframingString_menuItem,
																											this.exportKeyframingString_menuItem});
			// 
			// insertNewCue_menuItem
			// 
			this.insertNewCue_menuItem.Index = 0;
			this.insertNewCue_menuItem.Text = "Insert New Cue";
			this.insertNewCue_menuItem.Click += new System.EventHandler(this.insertNewCue_menuItem_Click);
			// 
			// deleteSelectedCues_menuItem
			// 
			this.deleteSelectedCues_menuItem.Index = 1;
			this.deleteSelectedCues_menuItem.Text = "Delete Selected Cues";
			this.deleteSelectedCues_menuItem.Click += new System.EventHandler(this.deleteSelectedCues_menuItem_Click);
			// 
			// resetKeyframing_menuItem
			// 
			this.resetKeyframing_menuItem.Index = 2;
			this.resetKeyframing_menuItem.Text = "Reset Keyframing";
			this.resetKeyframing_menuItem.Click += new System.EventHandler(this.resetKeyframing_menuItem_Click);
			// 
			// importKeyframingString_menuItem
			// 
			this.importKeyframingString_menuItem.Index = 3;
			this.importKeyframingString_menuItem.Text = "Import Keyframing String";
			this.importKeyframingString_menuItem.Click += new System.EventHandler(this.importKeyframingString_menuItem_Click);
			// 
			// exportKeyframingString_menuItem
			// 
			this.exportKeyframingString_menuItem.Index = 4;
			this.exportKeyframingString_menuItem.Text = "Export Keyframing String";
			this.exportKeyframingString_menuItem.Click += new System.EventHandler(this.exportKeyframingString_menuItem_Click);
			// 
			// objects_ultraTabPageControl
			// 
			this.objects_ultraTabPageControl.Controls.Add(this.objects_panel);
			this.objects_ultraTabPageControl.Controls.Add(this.objects_timeline);
			this.objects_ultraTabPageControl.Location = new System.Drawing.Point(-10000, -10000);
			this.objects_ultraTabPageControl.Name = "objects_ultraTabPageControl";
			this.objects_ultraTabPageControl.Size = new System.Drawing.Size(802, 207);
			// 
			// objects_panel
			// 
			this.objects_panel.ContextMenu = this.objectsContextMenu;
			this.objects_panel.Controls.Add(this.objects_propertyGrid);
			this.objects_panel.Controls.Add(this.objectsRepeatCount_ultraLabel);
			this.objects_panel.Controls.Add(this.objectsRepeatCount_ultraTextEditor);
			this.objects_panel.Controls.Add(this.showObjectTransitions_ultraCheckEditor);
			this.objects_panel.Controls.Add(this.objectToModify_ultraLabel);
			this.objects_panel.Controls.Add(this.objectToModify_comboBox);
			this.objects_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objects_panel.Location = new System.Drawing.Point(0, 56);
			this.objects_panel.Name = "objects_panel";
			this.objects_panel.Size = new System.Drawing.Size(802, 151);
			this.objects_panel.TabIndex = 8;
			this.objects_panel.Resize += new System.EventHandler(this.panel2_Resize_1);
			// 
			// objectsContextMenu
			// 
			this.objectsContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.addTranslation_menuItem,
																								this.addInternalRotation_menuItem,
																								this.addExternalRotation_menuItem,
																								this.menuItem5,
																								this.deleteTranslation_menuItem,
																								this.deleteInternalRotation_menuItem,
																								this.deleteExternalRotation_menuItem});
			// 
			// addTranslation_menuItem
			// 
			this.addTranslation_menuItem.Index = 0;
			this.addTranslation_menuItem.Text = "Add Translation";
			this.addTranslation_menuItem.Click += new System.EventHandler(this.addTranslation_menuItem_Click);
			// 
			// addInternalRotation_menuItem
			// 
			this.addInternalRotation_menuItem.Index = 1;
			this.addInternalRotation_menuItem.Text = "Add Internal Rotation";
			this.addInternalRotation_menuItem.Click += new System.EventHandler(this.addInternalRotation_menuItem_Click);
			// 
			// addExternalRotation_menuItem
			// 
			this.addExternalRotation_menuItem.Index = 2;
			this.addExternalRotation_menuItem.Text = "Add External Rotation";
			this.addExternalRotation_menuItem.Click += new System.EventHandler(this.addExternalRotation_menuItem_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "-";
			// 
			// deleteTranslation_menuItem
			// 
			this.deleteTranslation_menuItem.Index = 4;
			this.deleteTranslation_menuItem.Text = "Delete Translation";
			this.deleteTranslation_menuItem.Click += new System.EventHandler(this.deleteTranslation_menuItem_Click);
			// 
			// deleteInternalRotation_menuItem
			// 
			this.deleteInternalRotation_menuItem.Index = 5;
			this.deleteInternalRotation_menuItem.Text = "Delete Internal Rotation";
			this.deleteInternalRotation_menuItem.Click += new System.EventHandler(this.deleteInternalRotation_menuItem_Click);
			// 
			// deleteExternalRotation_menuItem
			// 
			this.deleteExternalRotation_menuItem.Index = 6;
			this.deleteExternalRotation_menuItem.Text = "Delete External Rotation";
			this.deleteExternalRotation_menuItem.Click += new System.EventHandler(this.deleteExternalRotation_menuItem_Click);
			// 
			// objects_propertyGrid
			// 
			this.objects_propertyGrid.CommandsVisibleIfAvailable = true;
			this.objects_propertyGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.objects_propertyGrid.HelpVisible = false;
			this.objects_propertyGrid.LargeButtons = false;
			this.objects_propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.objects_propertyGrid.Location = new System.Drawing.Point(0, 39);
			this.objects_propertyGrid.Name = "objects_propertyGrid";
			this.objects_propertyGrid.Size = new System.Drawing.Size(802, 112);
			this.objects_propertyGrid.TabIndex = 5;
			this.objects_propertyGrid.Text = "zentarelPropertyGrid1";
			this.objects_propertyGrid.ToolbarVisible = false;
			this.objects_propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.objects_propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.objects_propertyGrid.OnValueChanged += new VSDComponents.OnValueChanged_Delegate(this.objects_propertyGrid_OnValueChanged);
			// 
			// objectsRepeatCount_ultraLabel
			// 
			this.objectsRepeatCount_ultraLabel.Location = new System.Drawing.Point(640, 12);
			this.objectsRepeatCount_ultraLabel.Name = "objectsRepeatCount_ultraLabel";
			this.objectsRepeatCount_ultraLabel.Size = new System.Drawing.Size(96, 16);
			this.objectsRepeatCount_ultraLabel.TabIndex = 10;
			this.objectsRepeatCount_ultraLabel.Text = "Repeat count:";
			// 
			// objectsRepeatCount_ultraTextEditor
			// 
			this.objectsRepeatCount_ultraTextEditor.Location = new System.Drawing.Point(736, 8);
			this.objectsRepeatCount_ultraTextEditor.Name = "objectsRepeatCount_ultraTextEditor";
			this.objectsRepeatCount_ultraTextEditor.Size = new System.Drawing.Size(56, 27);
			this.objectsRepeatCount_ultraTextEditor.TabIndex = 4;
			// 
			// showObjectTransitions_ultraCheckEditor
			// 
			this.showObjectTransitions_ultraCheckEditor.Location = new System.Drawing.Point(432, 8);
			this.showObjectTransitions_ultraCheckEditor.Name = "showObjectTransitions_ultraCheckEditor";
			this.showObjectTransitions_ultraCheckEditor.Size = new System.Drawing.Size(192, 24);
			this.showObjectTransitions_ultraCheckEditor.TabIndex = 3;
			this.showObjectTransitions_ultraCheckEditor.Text = "Show Object Transition/s";
			this.showObjectTransitions_ultraCheckEditor.CheckedChanged += new System.EventHandler(this.showObjectTransitions_ultraCheckEditor_CheckedChanged);
			// 
			// objectToModify_ultraLabel
			// 
			this.objectToModify_ultraLabel.BackColor = System.Drawing.Color.Transparent;
			this.objectToModify_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.objectToModify_ultraLabel.Name = "objectToModify_ultraLabel";
			this.objectToModify_ultraLabel.Size = new System.Drawing.Size(152, 16);
			this.objectToModify_ultraLabel.TabIndex = 6;
			this.objectToModify_ultraLabel.Text = "Object to modify:";
			// 
			// objectToModify_comboBox
			// 
			this.objectToModify_comboBox.Location = new System.Drawing.Point(168, 8);
			this.objectToModify_comboBox.Name = "objectToModify_comboBox";
			this.objectToModify_comboBox.Size = new System.Drawing.Size(256, 26);
			this.objectToModify_comboBox.TabIndex = 2;
			this.objectToModify_comboBox.SelectedIndexChanged += new System.EventHandler(this.objectToModify_comboBox_SelectedIndexChanged);
			// 
			// objects_timeline
			// 
			this.objects_timeline.ContextMenu = this.keyframing_timeline_contextMenu;
			this.objects_timeline.CueColor = System.Drawing.Color.Red;
			this.objects_timeline.Dock = System.Windows.Forms.DockStyle.Top;
			this.objects_timeline.FramesPerSecond = 30;
			this.objects_timeline.FramesSpacing = 10;
			this.objects_timeline.HorizontalBorderSpacing = 3;
			this.objects_timeline.Location = new System.Drawing.Point(0, 0);
			this.objects_timeline.MaxValue = 100;
			this.objects_timeline.MinValue = 0;
			this.objects_timeline.Name = "objects_timeline";
			this.objects_timeline.Offset = 0;
			this.objects_timeline.SelectedCueColor = System.Drawing.Color.Yellow;
			this.objects_timeline.Size = new System.Drawing.Size(802, 56);
			this.objects_timeline.TabIndex = 1;
			this.objects_timeline.VerticalBorderSpacing = 3;
			this.objects_timeline.Zooming = 1F;
			this.objects_timeline.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objects_timeline_KeyDown);
			this.objects_timeline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objects_timeline_MouseDown);
			// 
			// toolOptions_panel
			// 
			this.toolOptions_panel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.toolOptions_panel.Controls.Add(this.toolName_ultraLabel);
			this.toolOptions_panel.Controls.Add(this.tool_ultraLabel);
			this.toolOptions_panel.Controls.Add(this.toolIcon_ultraPictureBox);
			this.toolOptions_panel.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolOptions_panel.ForeColor = System.Drawing.Color.Black;
			this.toolOptions_panel.Location = new System.Drawing.Point(0, 32);
			this.toolOptions_panel.Name = "toolOptions_panel";
			this.toolOptions_panel.Size = new System.Drawing.Size(205, 292);
			this.toolOptions_panel.TabIndex = 29;
			this.toolOptions_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.toolOptions_panel_Paint);
			// 
			// toolName_ultraLabel
			// 
			appearance66.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance66.ForeColor = System.Drawing.Color.Black;
			this.toolName_ultraLabel.Appearance = appearance66;
			this.toolName_ultraLabel.BackColor = System.Drawing.Color.Transparent;
			this.toolName_ultraLabel.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolName_ultraLabel.Location = new System.Drawing.Point(80, 8);
			this.toolName_ultraLabel.Name = "toolName_ultraLabel";
			this.toolName_ultraLabel.Size = new System.Drawing.Size(120, 33);
			this.toolName_ultraLabel.TabIndex = 2;
			this.toolName_ultraLabel.Text = "(none)";
			// 
			// tool_ultraLabel
			// 
			appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance1.FontData.BoldAsString = "True";
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.tool_ultraLabel.Appearance = appearance1;
			this.tool_ultraLabel.BackColor = System.Drawing.Color.Transparent;
			this.tool_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.tool_ultraLabel.Name = "tool_ultraLabel";
			this.tool_ultraLabel.Size = new System.Drawing.Size(72, 14);
			this.tool_ultraLabel.TabIndex = 1;
			this.tool_ultraLabel.Text = "Tool:";
			// 
			// toolIcon_ultraPictureBox
			// 
			this.toolIcon_ultraPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.toolIcon_ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
			this.toolIcon_ultraPictureBox.Location = new System.Drawing.Point(8, 24);
			this.toolIcon_ultraPictureBox.Name = "toolIcon_ultraPictureBox";
			this.toolIcon_ultraPictureBox.Size = new System.Drawing.Size(16, 14);
			this.toolIcon_ultraPictureBox.TabIndex = 0;
			// 
			// groupsAndPositions_panel
			// 
			this.groupsAndPositions_panel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.groupsAndPositions_panel.Controls.Add(this.groups_groupBox);
			this.groupsAndPositions_panel.Controls.Add(this.selectedPositions_groupBox);
			this.groupsAndPositions_panel.ForeColor = System.Drawing.Color.DarkGray;
			this.groupsAndPositions_panel.Location = new System.Drawing.Point(0, 32);
			this.groupsAndPositions_panel.Name = "groupsAndPositions_panel";
			this.groupsAndPositions_panel.Size = new System.Drawing.Size(205, 291);
			this.groupsAndPositions_panel.TabIndex = 23;
			this.groupsAndPositions_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.groupsAndPositions_panel_Paint);
			// 
			// groups_groupBox
			// 
			this.groups_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.groups_groupBox.Controls.Add(this.groups_listView);
			this.groups_groupBox.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groups_groupBox.ForeColor = System.Drawing.Color.Black;
			this.groups_groupBox.Location = new System.Drawing.Point(8, 216);
			this.groups_groupBox.Name = "groups_groupBox";
			this.groups_groupBox.Size = new System.Drawing.Size(192, 450);
			this.groups_groupBox.TabIndex = 8;
			this.groups_groupBox.TabStop = false;
			this.groups_groupBox.Text = " Groups ";
			// 
			// groups_listView
			// 
			this.groups_listView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(178)), ((System.Byte)(221)));
			this.groups_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.columnHeader2});
			this.groups_listView.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(35)), ((System.Byte)(104)));
			this.groups_listView.FullRowSelect = true;
			this.groups_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.groups_listView.LabelEdit = true;
			this.groups_listView.LabelWrap = false;
			this.groups_listView.Location = new System.Drawing.Point(8, 21);
			this.groups_listView.Name = "groups_listView";
			this.groups_listView.Size = new System.Drawing.Size(176, 403);
			this.groups_listView.TabIndex = 4;
			this.groups_listView.View = System.Windows.Forms.View.Details;
			this.groups_listView.DoubleClick += new System.EventHandler(this.groups_listView_DoubleClick);
			this.groups_listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.groups_listView_AfterLabelEdit);
			this.groups_listView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.groups_listView_BeforeLabelEdit);
			this.groups_listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.groups_listView_KeyDown);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Group Name";
			this.columnHeader2.Width = 146;
			// 
			// selectedPositions_groupBox
			// 
			this.selectedPositions_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.selectedPositions_groupBox.Controls.Add(this.groupType_comboBox);
			this.selectedPositions_groupBox.Controls.Add(this.updateGroup_button);
			this.selectedPositions_groupBox.Controls.Add(this.addGroup_button);
			this.selectedPositions_groupBox.Controls.Add(this.groupName_label);
			this.selectedPositions_groupBox.Controls.Add(this.newGroupName_textBox);
			this.selectedPositions_groupBox.Controls.Add(this.selectedPositions_listView);
			this.selectedPositions_groupBox.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.selectedPositions_groupBox.ForeColor = System.Drawing.Color.Black;
			this.selectedPositions_groupBox.Location = new System.Drawing.Point(8, 8);
			this.selectedPositions_groupBox.Name = "selectedPositions_groupBox";
			this.selectedPositions_groupBox.Size = new System.Drawing.Size(192, 208);
			this.selectedPositions_groupBox.TabIndex = 7;
			this.selectedPositions_groupBox.TabStop = false;
			this.selectedPositions_groupBox.Text = " Selected Positions ";
			// 
			// groupType_comboBox
			// 
			this.groupType_comboBox.Items.AddRange(new object[] {
																	"Positions",
																	"Objects"});
			this.groupType_comboBox.Location = new System.Drawing.Point(8, 24);
			this.groupType_comboBox.Name = "groupType_comboBox";
			this.groupType_comboBox.Size = new System.Drawing.Size(176, 23);
			this.groupType_comboBox.TabIndex = 9;
			this.groupType_comboBox.Text = "Positions";
			this.groupType_comboBox.SelectedIndexChanged += new System.EventHandler(this.groupType_comboBox_SelectedIndexChanged);
			// 
			// updateGroup_button
			// 
			this.updateGroup_button.Font = new System.Drawing.Font("Arial Unicode ML", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.updateGroup_button.Location = new System.Drawing.Point(88, 176);
			this.updateGroup_button.Name = "updateGroup_button";
			this.updateGroup_button.Size = new System.Drawing.Size(96, 22);
			this.updateGroup_button.TabIndex = 3;
			this.updateGroup_button.Text = "Update";
			this.updateGroup_button.Click += new System.EventHandler(this.updateGroup_button_Click);
			// 
			// addGroup_button
			// 
			this.addGroup_button.Font = new System.Drawing.Font("Arial Unicode ML", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addGroup_button.Location = new System.Drawing.Point(88, 152);
			this.addGroup_button.Name = "addGroup_button";
			this.addGroup_button.Size = new System.Drawing.Size(96, 22);
			this.addGroup_button.TabIndex = 2;
			this.addGroup_button.Text = "Add Group";
			this.addGroup_button.Click += new System.EventHandler(this.addGroup_button_Click);
			// 
			// groupName_label
			// 
			this.groupName_label.Location = new System.Drawing.Point(8, 136);
			this.groupName_label.Name = "groupName_label";
			this.groupName_label.Size = new System.Drawing.Size(72, 14);
			this.groupName_label.TabIndex = 8;
			this.groupName_label.Text = "Group Name:";
			// 
			// newGroupName_textBox
			// 
			this.newGroupName_textBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(178)), ((System.Byte)(221)));
			this.newGroupName_textBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(35)), ((System.Byte)(104)));
			this.newGroupName_textBox.Location = new System.Drawing.Point(8, 152);
			this.newGroupName_textBox.Name = "newGroupName_textBox";
			this.newGroupName_textBox.Size = new System.Drawing.Size(80, 70);
			this.newGroupName_textBox.TabIndex = 1;
			this.newGroupName_textBox.Text = "";
			// 
			// selectedPositions_listView
			// 
			this.selectedPositions_listView.AutoArrange = false;
			this.selectedPositions_listView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(178)), ((System.Byte)(221)));
			this.selectedPositions_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																										  this.columnHeader1});
			this.selectedPositions_listView.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.selectedPositions_listView.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(35)), ((System.Byte)(104)));
			this.selectedPositions_listView.FullRowSelect = true;
			this.selectedPositions_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.selectedPositions_listView.LabelEdit = true;
			this.selectedPositions_listView.LabelWrap = false;
			this.selectedPositions_listView.Location = new System.Drawing.Point(8, 48);
			this.selectedPositions_listView.Name = "selectedPositions_listView";
			this.selectedPositions_listView.Size = new System.Drawing.Size(176, 86);
			this.selectedPositions_listView.TabIndex = 0;
			this.selectedPositions_listView.View = System.Windows.Forms.View.Details;
			this.selectedPositions_listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.selectedPositions_listView_AfterLabelEdit);
			this.selectedPositions_listView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.selectedPositions_listView_BeforeLabelEdit);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Position Name";
			this.columnHeader1.Width = 146;
			// 
			// library_panel
			// 
			this.library_panel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.library_panel.Controls.Add(this.libraryPanel_propertyGrid);
			this.library_panel.Controls.Add(this.library_tree);
			this.library_panel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.library_panel.ForeColor = System.Drawing.Color.Black;
			this.library_panel.Location = new System.Drawing.Point(0, 32);
			this.library_panel.Name = "library_panel";
			this.library_panel.Size = new System.Drawing.Size(806, 209);
			this.library_panel.TabIndex = 35;
			this.library_panel.Resize += new System.EventHandler(this.library_panel_Resize);
			this.library_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.library_panel_Paint);
			// 
			// libraryPanel_propertyGrid
			// 
			this.libraryPanel_propertyGrid.CommandsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.libraryPanel_propertyGrid.CommandsForeColor = System.Drawing.Color.Black;
			this.libraryPanel_propertyGrid.CommandsVisibleIfAvailable = true;
			this.libraryPanel_propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.libraryPanel_propertyGrid.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.libraryPanel_propertyGrid.HelpVisible = false;
			this.libraryPanel_propertyGrid.LargeButtons = false;
			this.libraryPanel_propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.libraryPanel_propertyGrid.Location = new System.Drawing.Point(0, 96);
			this.libraryPanel_propertyGrid.Name = "libraryPanel_propertyGrid";
			this.libraryPanel_propertyGrid.Size = new System.Drawing.Size(806, 113);
			this.libraryPanel_propertyGrid.TabIndex = 2;
			this.libraryPanel_propertyGrid.Text = "zentarelPropertyGrid1";
			this.libraryPanel_propertyGrid.ToolbarVisible = false;
			this.libraryPanel_propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.libraryPanel_propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.libraryPanel_propertyGrid.OnInPlaceButtonDown += new VSDComponents.OnInPlaceButtonDown_Delegate(this.libraryPanel_propertyGrid_OnInPlaceButtonDown);
			this.libraryPanel_propertyGrid.OnValueChanged += new VSDComponents.OnValueChanged_Delegate(this.libraryPanel_propertyGrid_OnValueChanged);
			// 
			// library_tree
			// 
			appearance8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.library_tree.Appearance = appearance8;
			this.library_tree.Dock = System.Windows.Forms.DockStyle.Top;
			this.library_tree.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.library_tree.Location = new System.Drawing.Point(0, 0);
			this.library_tree.Name = "library_tree";
			this.library_tree.Size = new System.Drawing.Size(806, 96);
			this.library_tree.TabIndex = 1;
			this.library_tree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.library_tree_AfterSelect);
			this.library_tree.DoubleClick += new System.EventHandler(this.library_tree_DoubleClick);
			// 
			// allPositions_checkBox
			// 
			this.allPositions_checkBox = new System.Windows.Forms.CheckBox();
			this.allPositions_checkBox.Name = "allPositions_checkBox";
			this.allPositions_checkBox.Location = new System.Drawing.Point(374, 164);
			this.allPositions_checkBox.Size = new System.Drawing.Size(200, 24);
			this.allPositions_checkBox.Text = "All Positions";
			this.allPositions_checkBox.TabIndex = 100;
			this.allPositions_checkBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			// 
			// positionDatabase_panel
			// 
			this.positionDatabase_panel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.positionDatabase_panel.Controls.Add(this.showHidePosition_ultraButton);
			this.positionDatabase_panel.Controls.Add(this.selectDeselectPosition_ultraButton);
			this.positionDatabase_panel.Controls.Add(this.createPosition_ultraButton);
			this.positionDatabase_panel.Controls.Add(this.vectorYTilt_ultraTextEditor);
			this.positionDatabase_panel.Controls.Add(this.vectorYPan_ultraTextEditor);
			this.positionDatabase_panel.Controls.Add(this.vectorYTilt_ultraLabel);
			this.positionDatabase_panel.Controls.Add(this.vectorYPan_ultraLabel);
			this.positionDatabase_panel.Controls.Add(this.positionName_ultraTextEditor);
			this.positionDatabase_panel.Controls.Add(this.positionName_ultraLabel);
			this.positionDatabase_panel.Controls.Add(this.grid_ultraTabControl);
			this.positionDatabase_panel.Controls.Add(this.allPositions_checkBox);
			this.positionDatabase_panel.Font = new System.Drawing.Font ("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.positionDatabase_panel.ForeColor = System.Drawing.Color.Black;
			this.positionDatabase_panel.Location = new System.Drawing.Point(0, 32);
			this.positionDatabase_panel.Name = "positionDatabase_panel";
			this.positionDatabase_panel.Size = new System.Drawing.Size(806, 227);
			this.positionDatabase_panel.TabIndex = 49;
			this.positionDatabase_panel.Resize += new System.EventHandler(this.positionDatabase_panel_Resize);
			// 
			// showHidePosition_ultraButton
			// 
			this.showHidePosition_ultraButton.Location = new System.Drawing.Point(184, 160);
			this.showHidePosition_ultraButton.Name = "showHidePosition_ultraButton";
			this.showHidePosition_ultraButton.Size = new System.Drawing.Size(176, 24);
			this.showHidePosition_ultraButton.TabIndex = 2;
			this.showHidePosition_ultraButton.Text = "Show/Hide";
			this.showHidePosition_ultraButton.Click += new System.EventHandler(this.showHidePosition_ultraButton_Click);
			// 
			// selectDeselectPosition_ultraButton
			// 
			this.selectDeselectPosition_ultraButton.Location = new System.Drawing.Point(8, 160);
			this.selectDeselectPosition_ultraButton.Name = "selectDeselectPosition_ultraButton";
			this.selectDeselectPosition_ultraButton.Size = new System.Drawing.Size(168, 24);
			this.selectDeselectPosition_ultraButton.TabIndex = 1;
			this.selectDeselectPosition_ultraButton.Text = "Select/Deselect";
			this.selectDeselectPosition_ultraButton.Click += new System.EventHandler(this.selectDeselectPosition_ultraButton_Click);
			// 
			// createPosition_ultraButton
			// 
			this.createPosition_ultraButton.Location = new System.Drawing.Point(472, 192);
			this.createPosition_ultraButton.Name = "createPosition_ultraButton";
			this.createPosition_ultraButton.Size = new System.Drawing.Size(128, 24);
			this.createPosition_ultraButton.TabIndex = 6;
			this.createPosition_ultraButton.Text = "Create Position";
			this.createPosition_ultraButton.Click += new System.EventHandler(this.createPosition_ultraButton_Click);
			// 
			// vectorYTilt_ultraTextEditor
			// 
			appearance2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(178)), ((System.Byte)(221)));
			appearance2.ForeColor = System.Drawing.Color.Black;
			this.vectorYTilt_ultraTextEditor.Appearance = appearance2;
			this.vectorYTilt_ultraTextEditor.Location = new System.Drawing.Point(424, 192);
			this.vectorYTilt_ultraTextEditor.Name = "vectorYTilt_ultraTextEditor";
			this.vectorYTilt_ultraTextEditor.Size = new System.Drawing.Size(40, 24);
			this.vectorYTilt_ultraTextEditor.TabIndex = 5;
			// 
			// vectorYPan_ultraTextEditor
			// 
			appearance64.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(178)), ((System.Byte)(221)));
			appearance64.ForeColor = System.Drawing.Color.Black;
			this.vectorYPan_ultraTextEditor.Appearance = appearance64;
			this.vectorYPan_ultraTextEditor.Location = new System.Drawing.Point(288, 192);
			this.vectorYPan_ultraTextEditor.Name = "vectorYPan_ultraTextEditor";
			this.vectorYPan_ultraTextEditor.Size = new System.Drawing.Size(40, 24);
			this.vectorYPan_ultraTextEditor.TabIndex = 4;
			// 
			// vectorYTilt_ultraLabel
			// 
			this.vectorYTilt_ultraLabel.Location = new System.Drawing.Point(336, 196);
			this.vectorYTilt_ultraLabel.Name = "vectorYTilt_ultraLabel";
			this.vectorYTilt_ultraLabel.Size = new System.Drawing.Size(80, 15);
			this.vectorYTilt_ultraLabel.TabIndex = 4;
			this.vectorYTilt_ultraLabel.Text = "Vector Y tilt:";
			// 
			// vectorYPan_ultraLabel
			// 
			this.vectorYPan_ultraLabel.Location = new System.Drawing.Point(200, 196);
			this.vectorYPan_ultraLabel.Name = "vectorYPan_ultraLabel";
			this.vectorYPan_ultraLabel.Size = new System.Drawing.Size(80, 15);
			this.vectorYPan_ultraLabel.TabIndex = 3;
			this.vectorYPan_ultraLabel.Text = "Vector Y pan:";
			// 
			// positionName_ultraTextEditor
			// 
			appearance10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(178)), ((System.Byte)(221)));
			appearance10.ForeColor = System.Drawing.Color.Black;
			this.positionName_ultraTextEditor.Appearance = appearance10;
			this.positionName_ultraTextEditor.ImageTransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.positionName_ultraTextEditor.Location = new System.Drawing.Point(96, 192);
			this.positionName_ultraTextEditor.Name = "positionName_ultraTextEditor";
			this.positionName_ultraTextEditor.Size = new System.Drawing.Size(96, 24);
			this.positionName_ultraTextEditor.TabIndex = 3;
			// 
			// positionName_ultraLabel
			// 
			this.positionName_ultraLabel.Location = new System.Drawing.Point(8, 196);
			this.positionName_ultraLabel.Name = "positionName_ultraLabel";
			this.positionName_ultraLabel.Size = new System.Drawing.Size(88, 15);
			this.positionName_ultraLabel.TabIndex = 1;
			this.positionName_ultraLabel.Text = "Position Name:";
			// 
			// grid_ultraTabControl
			// 
			appearance11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.grid_ultraTabControl.ClientAreaAppearance = appearance11;
			this.grid_ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.grid_ultraTabControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.grid_ultraTabControl.Location = new System.Drawing.Point(0, 0);
			this.grid_ultraTabControl.Name = "grid_ultraTabControl";
			this.grid_ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.grid_ultraTabControl.Size = new System.Drawing.Size(806, 152);
			this.grid_ultraTabControl.TabIndex = 0;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(802, 129);
			// 
			// objectHierarchy_panel
			// 
			this.objectHierarchy_panel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.objectHierarchy_panel.Controls.Add(this.objectHierarchy_propertyGrid);
			this.objectHierarchy_panel.Controls.Add(this.objectHierarchy_ultraTree);
			this.objectHierarchy_panel.Location = new System.Drawing.Point(0, 32);
			this.objectHierarchy_panel.Name = "objectHierarchy_panel";
			this.objectHierarchy_panel.Size = new System.Drawing.Size(806, 227);
			this.objectHierarchy_panel.TabIndex = 80;
			this.objectHierarchy_panel.Resize += new System.EventHandler(this.objectHierarchy_panel_Resize);
			// 
			// objectHierarchy_propertyGrid
			// 
			this.objectHierarchy_propertyGrid.CommandsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(188)), ((System.Byte)(209)));
			this.objectHierarchy_propertyGrid.CommandsVisibleIfAvailable = true;
			this.objectHierarchy_propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectHierarchy_propertyGrid.HelpVisible = false;
			this.objectHierarchy_propertyGrid.LargeButtons = false;
			this.objectHierarchy_propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.objectHierarchy_propertyGrid.Location = new System.Drawing.Point(0, 96);
			this.objectHierarchy_propertyGrid.Name = "objectHierarchy_propertyGrid";
			this.objectHierarchy_propertyGrid.Size = new System.Drawing.Size(806, 131);
			this.objectHierarchy_propertyGrid.TabIndex = 4;
			this.objectHierarchy_propertyGrid.Text = "zentarelPropertyGrid1";
			this.objectHierarchy_propertyGrid.ToolbarVisible = false;
			this.objectHierarchy_propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.objectHierarchy_propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// objectHierarchy_ultraTree
			// 
			this.objectHierarchy_ultraTree.AllowDrop = true;
			this.objectHierarchy_ultraTree.Dock = System.Windows.Forms.DockStyle.Top;
			this.objectHierarchy_ultraTree.HideSelection = false;
			this.objectHierarchy_ultraTree.Location = new System.Drawing.Point(0, 0);
			this.objectHierarchy_ultraTree.Name = "objectHierarchy_ultraTree";
			override1.AllowCopy = Infragistics.Win.DefaultableBoolean.False;
			override1.AllowCut = Infragistics.Win.DefaultableBoolean.False;
			override1.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			override1.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
			override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.objectHierarchy_ultraTree.Override = override1;
			this.objectHierarchy_ultraTree.Size = new System.Drawing.Size(806, 96);
			this.objectHierarchy_ultraTree.TabIndex = 3;
			this.objectHierarchy_ultraTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objectHierarchy_ultraTree_KeyDown);
			this.objectHierarchy_ultraTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.objectHierarchy_ultraTree_AfterSelect);
			// 
			// keyframing_ultraTabControl
			// 
			this.keyframing_ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage2);
			this.keyframing_ultraTabControl.Controls.Add(this.beams_ultraTabPageControl);
			this.keyframing_ultraTabControl.Controls.Add(this.objects_ultraTabPageControl);
			this.keyframing_ultraTabControl.Location = new System.Drawing.Point(0, 32);
			this.keyframing_ultraTabControl.Name = "keyframing_ultraTabControl";
			this.keyframing_ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.keyframing_ultraTabControl.Size = new System.Drawing.Size(806, 237);
			this.keyframing_ultraTabControl.TabIndex = 0;
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			ultraTab1.Key = "beams";
			ultraTab1.TabPage = this.beams_ultraTabPageControl;
			ultraTab1.Text = "Beams";
			ultraTab7.Key = "objects";
			ultraTab7.TabPage = this.objects_ultraTabPageControl;
			ultraTab7.Text = "Objects";
			this.keyframing_ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																												 ultraTab1,
																												 ultraTab7});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(802, 207);
			// 
			// hierarchyContextMenu
			// 
			this.hierarchyContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.importObject_menuItem,
																								 this.deleteObject_menuItem,
																								 this.createNode_menuItem,
																								 this.deleteNode_menuItem});
			// 
			// importObject_menuItem
			// 
			this.importObject_menuItem.Index = 0;
			this.importObject_menuItem.Text = "Import Object...";
			this.importObject_menuItem.Click += new System.EventHandler(this.importObject_menuItem_Click);
			// 
			// deleteObject_menuItem
			// 
			this.deleteObject_menuItem.Index = 1;
			this.deleteObject_menuItem.Text = "Delete Object";
			this.deleteObject_menuItem.Click += new System.EventHandler(this.deleteObject_menuItem_Click);
			// 
			// createNode_menuItem
			// 
			this.createNode_menuItem.Index = 2;
			this.createNode_menuItem.Text = "Create Node";
			this.createNode_menuItem.Click += new System.EventHandler(this.createNode_menuItem_Click);
			// 
			// deleteNode_menuItem
			// 
			this.deleteNode_menuItem.Index = 3;
			this.deleteNode_menuItem.Text = "Delete Node";
			this.deleteNode_menuItem.Click += new System.EventHandler(this.deleteNode_menuItem_Click);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.newSite_menuItem,
																						  this.viewSite_menuItem,
																						  this.deleteSite_menuItem,
																						  this.editSite_menuItem});
			// 
			// newSite_menuItem
			// 
			this.newSite_menuItem.Index = 0;
			this.newSite_menuItem.Text = "New Site";
			this.newSite_menuItem.Click += new System.EventHandler(this.newSite_menuItem_Click);
			// 
			// viewSite_menuItem
			// 
			this.viewSite_menuItem.Index = 1;
			this.viewSite_menuItem.Text = "View Site";
			this.viewSite_menuItem.Click += new System.EventHandler(this.viewSite_menuItem_Click);
			// 
			// deleteSite_menuItem
			// 
			this.deleteSite_menuItem.Index = 2;
			this.deleteSite_menuItem.Text = "Delete Site";
			this.deleteSite_menuItem.Click += new System.EventHandler(this.deleteSite_menuItem_Click);
			// 
			// editSite_menuItem
			// 
			this.editSite_menuItem.Index = 3;
			this.editSite_menuItem.Text = "Edit Site";
			this.editSite_menuItem.Click += new System.EventHandler(this.editSite_menuItem_Click);
			// 
			// ultraToolbarsManager1
			// 
			appearance67.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.Appearance = appearance67;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			appearance3.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.ToolbarSettings.Appearance = appearance3;
			appearance13.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.ToolbarSettings.DockedAppearance = appearance13;
			appearance12.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.ToolbarSettings.EditAppearance = appearance12;
			appearance4.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.ToolbarSettings.FloatingAppearance = appearance4;
			appearance5.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.ToolbarSettings.HotTrackAppearance = appearance5;
			appearance6.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.ToolbarSettings.PressedAppearance = appearance6;
			appearance7.FontData.Name = "Arial Unicode ML";
			this.ultraToolbarsManager1.ToolbarSettings.ToolAppearance = appearance7;
			this.ultraToolbarsManager1.ToolbarModified += new Infragistics.Win.UltraWinToolbars.ToolbarModifiedEventHandler(this.ultraToolbarsManager1_ToolbarModified);
			// 
			// _MainForm_Toolbars_Dock_Area_Left
			// 
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
			this._MainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 652);
			this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Right
			// 
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 0);
			this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
			this._MainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 652);
			this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Top
			// 
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
			this._MainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1016, 0);
			this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Bottom
			// 
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 652);
			this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
			this._MainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1016, 0);
			this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.showLibraryWindow_menuItem,
																						  this.showToolOptionsWindow_menuItem,
																						  this.showGroupsAndSelectionsWindow_menuItem,
																						  this.showPositionGrids_menuItem,
																						  this.showObjectHierarchy_menuItem});
			// 
			// showLibraryWindow_menuItem
			// 
			this.showLibraryWindow_menuItem.Index = 0;
			this.showLibraryWindow_menuItem.Text = "Show Library Window";
			this.showLibraryWindow_menuItem.Click += new System.EventHandler(this.showLibraryWindow_menuItem_Click);
			// 
			// showToolOptionsWindow_menuItem
			// 
			this.showToolOptionsWindow_menuItem.Index = 1;
			this.showToolOptionsWindow_menuItem.Text = "Show Tool Options Window";
			this.showToolOptionsWindow_menuItem.Click += new System.EventHandler(this.showToolOptionsWindow_menuItem_Click);
			// 
			// showGroupsAndSelectionsWindow_menuItem
			// 
			this.showGroupsAndSelectionsWindow_menuItem.Index = 2;
			this.showGroupsAndSelectionsWindow_menuItem.Text = "Show Groups and Selections Window";
			this.showGroupsAndSelectionsWindow_menuItem.Click += new System.EventHandler(this.showGroupsAndSelectionsWindow_menuItem_Click);
			// 
			// showPositionGrids_menuItem
			// 
			this.showPositionGrids_menuItem.Index = 3;
			this.showPositionGrids_menuItem.Text = "Show Position Grids Window";
			this.showPositionGrids_menuItem.Click += new System.EventHandler(this.showPositionGrids_menuItem_Click);
			// 
			// showObjectHierarchy_menuItem
			// 
			this.showObjectHierarchy_menuItem.Index = 4;
			this.showObjectHierarchy_menuItem.Text = "Show Object Hierarchy Window";
			this.showObjectHierarchy_menuItem.Click += new System.EventHandler(this.showObjectHierarchy_menuItem_Click);
			// 
			// ultraDockManager1
			// 
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("dda990ff-0876-4d5d-8322-2328ceb07572"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane20 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("4c08f6ad-7677-41f9-9c94-d298fc6ede24"), new System.Guid("00000000-0000-0000-0000-000000000000"), 1, new System.Guid("dda990ff-0876-4d5d-8322-2328ceb07572"), 1);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane19 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("3211f9f7-9cfd-4b0a-baed-73c431db7785"), new System.Guid("00000000-0000-0000-0000-000000000000"), 1, new System.Guid("dda990ff-0876-4d5d-8322-2328ceb07572"), 1);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("5758f71d-17f6-4544-ba13-20e472122e02"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane18 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9773b6a3-d350-49dd-a26e-0371f9a0dfaa"), new System.Guid("f5de8f98-e025-4a84-b9ac-1c04643c2e51"), 0, new System.Guid("5758f71d-17f6-4544-ba13-20e472122e02"), 0);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane22 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d4fc2744-d2e4-4af8-a414-e2a7613d9245"), new System.Guid("f5de8f98-e025-4a84-b9ac-1c04643c2e51"), 1, new System.Guid("5758f71d-17f6-4544-ba13-20e472122e02"), 1);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane21 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("45da5a4d-10b7-49ac-8df3-ff2c227775d7"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("5758f71d-17f6-4544-ba13-20e472122e02"), -1);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane23 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("db665c37-fa17-45d2-9fd2-ea6e33ce5a8b"), new System.Guid("f5de8f98-e025-4a84-b9ac-1c04643c2e51"), 2, new System.Guid("5758f71d-17f6-4544-ba13-20e472122e02"), 2);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane24 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("659f3969-41d8-4f63-90b2-4fc7dfe89a97"), new System.Guid("f5de8f98-e025-4a84-b9ac-1c04643c2e51"), 3, new System.Guid("5758f71d-17f6-4544-ba13-20e472122e02"), 3);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("f5de8f98-e025-4a84-b9ac-1c04643c2e51"));
			dockAreaPane2.DockedBefore = new System.Guid("5758f71d-17f6-4544-ba13-20e472122e02");
			dockableControlPane20.Control = this.toolOptions_panel;
			dockableControlPane20.Key = "tool_options";
			dockableControlPane20.OriginalControlBounds = new System.Drawing.Rectangle(784, 352, 208, 336);
			dockableControlPane20.Size = new System.Drawing.Size(205, 323);
			dockableControlPane20.Text = "toolOptions_panel";
			dockableControlPane19.Control = this.groupsAndPositions_panel;
			dockableControlPane19.Key = "groups_selections";
			dockableControlPane19.OriginalControlBounds = new System.Drawing.Rectangle(8, 360, 208, 296);
			dockableControlPane19.Size = new System.Drawing.Size(205, 323);
			dockableControlPane19.Text = "groupsAndPositions_panel";
			dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
																								  dockableControlPane20,
																								  dockableControlPane19});
			dockAreaPane2.Size = new System.Drawing.Size(205, 652);
			dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane1.DockedBefore = new System.Guid("f5de8f98-e025-4a84-b9ac-1c04643c2e51");
			dockableControlPane18.Control = this.library_panel;
			dockableControlPane18.Key = "library";
			dockableControlPane18.OriginalControlBounds = new System.Drawing.Rectangle(8, 8, 792, 336);
			dockableControlPane18.Size = new System.Drawing.Size(806, 261);
			dockableControlPane18.Text = "library_panel";
			dockableControlPane22.Control = this.positionDatabase_panel;
			dockableControlPane22.Key = "positions_grid";
			dockableControlPane22.OriginalControlBounds = new System.Drawing.Rectangle(232, 360, 496, 328);
			dockableControlPane22.Size = new System.Drawing.Size(806, 261);
			dockableControlPane22.Text = "positionDatabase_panel";
			dockableControlPane21.Control = this.objectDatabase_panel;
			dockableControlPane21.OriginalControlBounds = new System.Drawing.Rectangle(136, 24, 488, 264);
			dockableControlPane21.Size = new System.Drawing.Size(806, 261);
			dockableControlPane21.Text = "objectDatabase_panel";
			dockableControlPane21.Key = "objects_grid";
			dockableControlPane23.Control = this.objectHierarchy_panel;
			dockableControlPane23.Key = "object_hierarchy";
			dockableControlPane23.OriginalControlBounds = new System.Drawing.Rectangle(192, 16, 576, 200);
			dockableControlPane23.Size = new System.Drawing.Size(806, 261);
			dockableControlPane23.Text = "objectHierarchy_panel";
			dockableControlPane24.Control = this.keyframing_ultraTabControl;
			dockableControlPane24.Key = "keyframing";
			dockableControlPane24.OriginalControlBounds = new System.Drawing.Rectangle(208, 32, 440, 256);
			dockableControlPane24.Size = new System.Drawing.Size(806, 261);
			dockableControlPane24.Text = "keyframing_panel";
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
																								  dockableControlPane18,
																								  dockableControlPane22,
																								  dockableControlPane21,
																								  dockableControlPane23,
																								  dockableControlPane24});
			dockAreaPane1.SelectedTabIndex = 0;
			dockAreaPane1.Size = new System.Drawing.Size(806, 285);
			dockAreaPane3.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane3.FloatingLocation = new System.Drawing.Point(238, 337);
			dockAreaPane3.Size = new System.Drawing.Size(806, 380);
			this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
																										   dockAreaPane2,
																										   dockAreaPane1,
																										   dockAreaPane3});
			this.ultraDockManager1.HostControl = this;
			this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005;
			this.ultraDockManager1.BeforePaneButtonClick += new Infragistics.Win.UltraWinDock.CancelablePaneButtonEventHandler(this.ultraDockManager1_BeforePaneButtonClick);
			// 
			// _MainFormUnpinnedTabAreaLeft
			// 
			this._MainFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._MainFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._MainFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
			this._MainFormUnpinnedTabAreaLeft.Name = "_MainFormUnpinnedTabAreaLeft";
			this._MainFormUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
			this._MainFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 652);
			this._MainFormUnpinnedTabAreaLeft.TabIndex = 68;
			// 
			// _MainFormUnpinnedTabAreaRight
			// 
			this._MainFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._MainFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._MainFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(1016, 0);
			this._MainFormUnpinnedTabAreaRight.Name = "_MainFormUnpinnedTabAreaRight";
			this._MainFormUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
			this._MainFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 652);
			this._MainFormUnpinnedTabAreaRight.TabIndex = 69;
			// 
			// _MainFormUnpinnedTabAreaTop
			// 
			this._MainFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._MainFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._MainFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
			this._MainFormUnpinnedTabAreaTop.Name = "_MainFormUnpinnedTabAreaTop";
			this._MainFormUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
			this._MainFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(1016, 0);
			this._MainFormUnpinnedTabAreaTop.TabIndex = 70;
			// 
			// _MainFormUnpinnedTabAreaBottom
			// 
			this._MainFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._MainFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._MainFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 652);
			this._MainFormUnpinnedTabAreaBottom.Name = "_MainFormUnpinnedTabAreaBottom";
			this._MainFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
			this._MainFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1016, 0);
			this._MainFormUnpinnedTabAreaBottom.TabIndex = 71;
			// 
			// _MainFormAutoHideControl
			// 
			this._MainFormAutoHideControl.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._MainFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._MainFormAutoHideControl.Name = "_MainFormAutoHideControl";
			this._MainFormAutoHideControl.Owner = this.ultraDockManager1;
			this._MainFormAutoHideControl.TabIndex = 72;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Controls.Add(this.dockableWindow5);
			this.windowDockingArea1.Controls.Add(this.dockableWindow4);
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea1.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea1.Location = new System.Drawing.Point(806, 0);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.ultraDockManager1;
			this.windowDockingArea1.Size = new System.Drawing.Size(210, 652);
			this.windowDockingArea1.TabIndex = 73;
			// 
			// dockableWindow5
			// 
			this.dockableWindow5.Controls.Add(this.toolOptions_panel);
			this.dockableWindow5.Location = new System.Drawing.Point(5, 0);
			this.dockableWindow5.Name = "dockableWindow5";
			this.dockableWindow5.Owner = this.ultraDockManager1;
			this.dockableWindow5.Size = new System.Drawing.Size(205, 324);
			this.dockableWindow5.TabIndex = 0;
			// 
			// dockableWindow4
			// 
			this.dockableWindow4.Controls.Add(this.groupsAndPositions_panel);
			this.dockableWindow4.Location = new System.Drawing.Point(5, 329);
			this.dockableWindow4.Name = "dockableWindow4";
			this.dockableWindow4.Owner = this.ultraDockManager1;
			this.dockableWindow4.Size = new System.Drawing.Size(205, 323);
			this.dockableWindow4.TabIndex = 0;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.library_panel);
			this.dockableWindow1.Location = new System.Drawing.Point(-10000, 5);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.ultraDockManager1;
			this.dockableWindow1.Size = new System.Drawing.Size(806, 243);
			this.dockableWindow1.TabIndex = 0;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.positionDatabase_panel);
			this.dockableWindow2.Location = new System.Drawing.Point(-10000, 5);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.ultraDockManager1;
			this.dockableWindow2.Size = new System.Drawing.Size(806, 261);
			this.dockableWindow2.TabIndex = 0;
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Controls.Add(this.dockableWindow1);
			this.windowDockingArea2.Controls.Add(this.dockableWindow2);
			this.windowDockingArea2.Controls.Add(this.dockableWindow3);
			this.windowDockingArea2.Controls.Add(this.dockableWindow6);
			this.windowDockingArea2.Controls.Add(this.dockableWindow7);
			this.windowDockingArea2.Cursor = System.Windows.Forms.Cursors.Default;
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.windowDockingArea2.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea2.Location = new System.Drawing.Point(0, 362);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.ultraDockManager1;
			this.windowDockingArea2.Size = new System.Drawing.Size(806, 290);
			this.windowDockingArea2.TabIndex = 74;
			// 
			// dockableWindow3
			// 
			this.dockableWindow3.Controls.Add(this.objectHierarchy_panel);
			this.dockableWindow3.Location = new System.Drawing.Point(-10000, 5);
			this.dockableWindow3.Name = "dockableWindow3";
			this.dockableWindow3.Owner = this.ultraDockManager1;
			this.dockableWindow3.Size = new System.Drawing.Size(806, 261);
			this.dockableWindow3.TabIndex = 0;
			// 
			// dockableWindow6
			// 
			this.dockableWindow6.Controls.Add(this.keyframing_ultraTabControl);
			this.dockableWindow6.Location = new System.Drawing.Point(-10000, 5);
			this.dockableWindow6.Name = "dockableWindow6";
			this.dockableWindow6.Owner = this.ultraDockManager1;
			this.dockableWindow6.Size = new System.Drawing.Size(806, 271);
			this.dockableWindow6.TabIndex = 0;
			// 
			// gridContextMenu
			// 
			this.gridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.exportToExcel_menuItem,
																							 this.importFromExcel_menuItem});
			// 
			// exportToExcel_menuItem
			// 
			this.exportToExcel_menuItem.Index = 0;
			this.exportToExcel_menuItem.Text = "Export to Excel...";
			this.exportToExcel_menuItem.Click += new System.EventHandler(this.exportToExcel_menuItem_Click);
			// 
			// importFromExcel_menuItem
			// 
			this.importFromExcel_menuItem.Index = 1;
			this.importFromExcel_menuItem.Text = "Import from Excel...";
			this.importFromExcel_menuItem.Click += new System.EventHandler(this.importFromExcel_menuItem_Click);
			// 
			// windowDockingArea4
			// 
			this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea4.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea4.Location = new System.Drawing.Point(4, 4);
			this.windowDockingArea4.Name = "windowDockingArea4";
			this.windowDockingArea4.Owner = this.ultraDockManager1;
			this.windowDockingArea4.Size = new System.Drawing.Size(806, 380);
			this.windowDockingArea4.TabIndex = 0;
			// 
			// timer1
			// 
			this.timer1.Interval = 20000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// objectDatabase_panel
			// 
			this.objectDatabase_panel.Controls.Add(this.objectDatabase_ultraGrid);
			this.objectDatabase_panel.Location = new System.Drawing.Point(0, 32);
			this.objectDatabase_panel.Name = "objectDatabase_panel";
			this.objectDatabase_panel.Size = new System.Drawing.Size(806, 227);
			this.objectDatabase_panel.TabIndex = 80;
			// 
			// objectDatabase_ultraGrid
			// 
			this.objectDatabase_ultraGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.objectDatabase_ultraGrid.DataSource = this.objectDatabase_ultraDataSource;
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Object Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Father Object");
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 233;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 230;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2});
			this.objectDatabase_ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.objectDatabase_ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectDatabase_ultraGrid.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.objectDatabase_ultraGrid.Location = new System.Drawing.Point(0, 0);
			this.objectDatabase_ultraGrid.Name = "objectDatabase_ultraGrid";
			this.objectDatabase_ultraGrid.Size = new System.Drawing.Size(806, 227);
			this.objectDatabase_ultraGrid.TabIndex = 0;
			this.objectDatabase_ultraGrid.Text = "ultraGrid1";
			this.objectDatabase_ultraGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.objectDatabase_ultraGrid_AfterSelectChange);
			// 
			// objectDatabase_ultraDataSource
			// 
			this.objectDatabase_ultraDataSource.Band.Columns.AddRange(new object[] {
																						new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Object Name"),
																						new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Father Object")});
			// 
			// dockableWindow7
			// 
			this.dockableWindow7.Controls.Add(this.objectDatabase_panel);
			this.dockableWindow7.Location = new System.Drawing.Point(0, 5);
			this.dockableWindow7.Name = "dockableWindow7";
			this.dockableWindow7.Owner = this.ultraDockManager1;
			this.dockableWindow7.Size = new System.Drawing.Size(806, 261);
			this.dockableWindow7.TabIndex = 0;
			// 
			// beamType_ultraLabel
			// 
			this.beamType_ultraLabel.Location = new System.Drawing.Point(16, 38);
			this.beamType_ultraLabel.Name = "beamType_ultraLabel";
			this.beamType_ultraLabel.Size = new System.Drawing.Size(96, 24);
			this.beamType_ultraLabel.TabIndex = 8192;
			this.beamType_ultraLabel.Text = "Beam Type:";
			// 
			// beamType_comboBox
			// 
			this.beamType_comboBox.Location = new System.Drawing.Point(112, 38);
			this.beamType_comboBox.Name = "beamType_comboBox";
			this.beamType_comboBox.Size = new System.Drawing.Size(76, 24);
			this.beamType_comboBox.TabIndex = 1;
			this.beamType_comboBox.Items.Clear();
			this.beamType_comboBox.Items.Add("Beam");
			this.beamType_comboBox.Items.Add("Image");
			// 
			// imageFilename_ultraLabel
			// 
			this.imageFilename_ultraLabel.Location = new System.Drawing.Point(190, 38);
			this.imageFilename_ultraLabel.Name = "imageFilename_ultraLabel";
			this.imageFilename_ultraLabel.Size = new System.Drawing.Size(112, 24);
			this.imageFilename_ultraLabel.TabIndex = 8193;
			this.imageFilename_ultraLabel.Text = "Image Filename:";
			// 
			// imageSize_ultraLabel
			// 
			this.imageSize_ultraLabel.Location = new System.Drawing.Point(400, 38);
			this.imageSize_ultraLabel.Name = "imageSize_ultraLabel";
			this.imageSize_ultraLabel.Size = new System.Drawing.Size(96, 24);
			this.imageSize_ultraLabel.TabIndex = 8194;
			this.imageSize_ultraLabel.Text = "Image Size:";
			// 
			// imageOpacity_ultraLabel
			// 
			this.imageOpacity_ultraLabel.Location = new System.Drawing.Point(810, 38);
			this.imageOpacity_ultraLabel.Name = "imageOpacity_ultraLabel";
			this.imageOpacity_ultraLabel.Size = new System.Drawing.Size(96, 24);
			this.imageOpacity_ultraLabel.TabIndex = 8195;
			this.imageOpacity_ultraLabel.Text = "Image Opacity:";
			// 
			// imageRepetition_ultraLabel
			// 
			this.imageRepetition_ultraLabel.Location = new System.Drawing.Point(600, 38);
			this.imageRepetition_ultraLabel.Name = "imageRepetition_ultraLabel";
			this.imageRepetition_ultraLabel.Size = new System.Drawing.Size(112, 24);
			this.imageRepetition_ultraLabel.TabIndex = 8195;
			this.imageRepetition_ultraLabel.Text = "Image Repetition:";
			// 
			// imageFadeIn_ultraLabel
			// 
			this.imageFadeIn_ultraLabel.Location = new System.Drawing.Point(16, 66);
			this.imageFadeIn_ultraLabel.Name = "imageFadeIn_ultraLabel";
			this.imageFadeIn_ultraLabel.Size = new System.Drawing.Size(96, 24);
			this.imageFadeIn_ultraLabel.TabIndex = 8195;
			this.imageFadeIn_ultraLabel.Text = "Image Fade In:";
			// 
			// imageFadeOut_ultraLabel
			// 
			this.imageFadeOut_ultraLabel.Location = new System.Drawing.Point(190, 66);
			this.imageFadeOut_ultraLabel.Name = "imageFadeOut_ultraLabel";
			this.imageFadeOut_ultraLabel.Size = new System.Drawing.Size(120, 24);
			this.imageFadeOut_ultraLabel.TabIndex = 8195;
			this.imageFadeOut_ultraLabel.Text = "Image Fade Out:";
			// 
			// imageFilename_ultraTextEditor
			// 
			this.imageFilename_ultraTextEditor.Location = new System.Drawing.Point(310, 38);
			this.imageFilename_ultraTextEditor.Name = "imageFilename_ultraTextEditor";
			this.imageFilename_ultraTextEditor.Size = new System.Drawing.Size(80, 24);
			this.imageFilename_ultraTextEditor.TabIndex = 3;
			// 
			// imageWidth_ultraTextEditor
			// 
			this.imageWidth_ultraTextEditor.Location = new System.Drawing.Point(500, 38);
			this.imageWidth_ultraTextEditor.Name = "imageWidth_ultraTextEditor";
			this.imageWidth_ultraTextEditor.Size = new System.Drawing.Size(40, 27);
			this.imageWidth_ultraTextEditor.TabIndex = 3;
			// 
			// imageHeight_ultraTextEditor
			// 
			this.imageHeight_ultraTextEditor.Location = new System.Drawing.Point(550, 38);
			this.imageHeight_ultraTextEditor.Name = "imageHeight_ultraTextEditor";
			this.imageHeight_ultraTextEditor.Size = new System.Drawing.Size(40, 27);
			this.imageHeight_ultraTextEditor.TabIndex = 3;
			// 
			// imageOpacity_ultraTextEditor
			// 
			this.imageOpacity_ultraTextEditor.Location = new System.Drawing.Point(916, 38);
			this.imageOpacity_ultraTextEditor.Name = "imageOpacity_ultraTextEditor";
			this.imageOpacity_ultraTextEditor.Size = new System.Drawing.Size(56, 27);
			this.imageOpacity_ultraTextEditor.TabIndex = 3;
			// 
			// imageXRepetition_ultraTextEditor
			// 
			this.imageXRepetition_ultraTextEditor.Location = new System.Drawing.Point(712, 38);
			this.imageXRepetition_ultraTextEditor.Name = "imageXRepetition_ultraTextEditor";
			this.imageXRepetition_ultraTextEditor.Size = new System.Drawing.Size(40, 27);
			this.imageXRepetition_ultraTextEditor.TabIndex = 3;
			// 
			// imageYRepetition_ultraTextEditor
			// 
			this.imageYRepetition_ultraTextEditor.Location = new System.Drawing.Point(762, 38);
			this.imageYRepetition_ultraTextEditor.Name = "imageYRepetition_ultraTextEditor";
			this.imageYRepetition_ultraTextEditor.Size = new System.Drawing.Size(40, 27);
			this.imageYRepetition_ultraTextEditor.TabIndex = 3;
			// 
			// imageFadeIn_ultraTextEditor
			// 
			this.imageFadeIn_ultraTextEditor.Location = new System.Drawing.Point(112, 66);
			this.imageFadeIn_ultraTextEditor.Name = "imageFadeIn_ultraTextEditor";
			this.imageFadeIn_ultraTextEditor.Size = new System.Drawing.Size(56, 27);
			this.imageFadeIn_ultraTextEditor.TabIndex = 3;
			// 
			// imageFadeOut_ultraTextEditor
			// 
			this.imageFadeOut_ultraTextEditor.Location = new System.Drawing.Point(310, 66);
			this.imageFadeOut_ultraTextEditor.Name = "imageFadeOut_ultraTextEditor";
			this.imageFadeOut_ultraTextEditor.Size = new System.Drawing.Size(56, 27);
			this.imageFadeOut_ultraTextEditor.TabIndex = 3;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 18);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1016, 652);
			this.ContextMenu = this.contextMenu2;
			this.Controls.Add(this._MainFormAutoHideControl);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this._MainFormUnpinnedTabAreaTop);
			this.Controls.Add(this._MainFormUnpinnedTabAreaBottom);
			this.Controls.Add(this._MainFormUnpinnedTabAreaLeft);
			this.Controls.Add(this._MainFormUnpinnedTabAreaRight);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
			this.Font = new System.Drawing.Font("Arial Unicode ML", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = VSDComponents.MyResourceManager.GetResourceObject(resources, "$this.Icon") as System.Drawing.Icon;
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "MainForm";
			this.Text = "MainForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
			this.beams_ultraTabPageControl.ResumeLayout(false);
			this.beams_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.beamRepeatCount_ultraTextEditor)).EndInit();
			this.objects_ultraTabPageControl.ResumeLayout(false);
			this.objects_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objectsRepeatCount_ultraTextEditor)).EndInit();
			this.toolOptions_panel.ResumeLayout(false);
			this.groupsAndPositions_panel.ResumeLayout(false);
			this.groups_groupBox.ResumeLayout(false);
			this.selectedPositions_groupBox.ResumeLayout(false);
			this.library_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.library_tree)).EndInit();
			this.positionDatabase_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.vectorYTilt_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vectorYPan_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.positionName_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid_ultraTabControl)).EndInit();
			this.grid_ultraTabControl.ResumeLayout(false);
			this.objectHierarchy_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objectHierarchy_ultraTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.keyframing_ultraTabControl)).EndInit();
			this.keyframing_ultraTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
			this.windowDockingArea1.ResumeLayout(false);
			this.dockableWindow5.ResumeLayout(false);
			this.dockableWindow4.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			this.windowDockingArea2.ResumeLayout(false);
			this.dockableWindow3.ResumeLayout(false);
			this.dockableWindow6.ResumeLayout(false);
			this.objectDatabase_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objectDatabase_ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectDatabase_ultraDataSource)).EndInit();
			this.dockableWindow7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
