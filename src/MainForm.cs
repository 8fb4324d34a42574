/*
 * Runs the main window of an editor for sites, their positions, objects and timeline cues, and
 * holds its docked panels, grids, timelines and tool option controls. Sites live in a native
 * library, and each method reaches one by turning a site name into a framework string and calling
 * GetSitePointer. That name comes from the caption of a SiteForm child window or from the text of
 * the selected grid tab, so both must match the site name. Grid rows are linked to positions by
 * their "Position Name" cell: selected rows are looked up in the site and copied or cut to the
 * clipboard, and grid text is copied to the system clipboard and pasted back through
 * SetPositionFromRow. UpdateEditedSite copies the fields of the entered site window's site into
 * the library property grid, and the project wizard runs the site wizard once a project is
 * created.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.InteropServices; 
using System.Windows.Forms;
using System.Xml.Serialization;
using VSDComponents;
using VSDSupport;
using MiveBex_Fireworks;
using MiveBex_Fireworks.Positions;
using MiveBex_Framework;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace QuaviVel
{
	public partial class MainForm : System.Windows.Forms.Form
	{	
		public int								sdHandle; // indica la key identificativa para la aplicación vsdProject
		public bool								handleRead; // indica si está leido o no el key identificativo dle vsdProject
		public int								currentTool; // indica qué herramientas está haciéndose servir en un determinado momento

		/// <summary>
		/// Source of the localized captions. UpdateEditedSite finds property grid items by these
		/// texts, so an item whose caption differs from the looked-up message is skipped and its
		/// field is left unset.
		/// </summary>
		public Localization.SDLocalization.MsgTexts
												messages;
		public Localization.SDLocalization.IconSet	icons;

		public unsafe void						*font;
		public bool								fontInitialized;

		public OleDbConnection					scriptConnection; // conexión del mixer de timelines
		public int								scriptCueID; // cue actual

		unsafe void								*library; // punteor a la librería de sitios
		unsafe void								*editedSite; // puntero al sitio que se está editando actualmente
		ArrayList								fieldNames; // lista de nombres de columnas que están actualmente como campos y son de tipo real
		unsafe void								*sentinelKey; // key de sentinel del propio posicionador
		int										activatedVersion; // versión a la que tiene que apuntar el dongle
		
		
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem newSite_menuItem;
		private System.Windows.Forms.MenuItem viewSite_menuItem;
		private System.Windows.Forms.MenuItem deleteSite_menuItem;
		private System.Windows.Forms.MenuItem editSite_menuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ListView selectedPositions_listView;
		private System.Windows.Forms.ListView groups_listView;
		private System.Windows.Forms.TextBox newGroupName_textBox;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.MenuItem showLibraryWindow_menuItem;
		private System.Windows.Forms.MenuItem showToolOptionsWindow_menuItem;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox toolIcon_ultraPictureBox;
		private Infragistics.Win.Misc.UltraLabel toolName_ultraLabel;
		/// <summary>
		/// Holds the controls for the current tool's options. ClearPanelComponents removes only the
		/// controls whose names start with "option_", so any other control placed here stays.
		/// </summary>
		private System.Windows.Forms.Panel toolOptions_panel;
		private Infragistics.Win.UltraWinTree.UltraTree library_tree;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor positionName_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor vectorYPan_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor vectorYTilt_ultraTextEditor;
		private Infragistics.Win.Misc.UltraButton createPosition_ultraButton;
		private System.Windows.Forms.Panel positionDatabase_panel;
		private Infragistics.Win.Misc.UltraLabel positionName_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel vectorYPan_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel vectorYTilt_ultraLabel;
		/// <summary>
		/// Each tab's Text is a site name, and the first control on its page is that site's grid.
		/// The cut and copy methods depend on both.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl grid_ultraTabControl;
		private System.Windows.Forms.MenuItem showPositionGrids_menuItem;
		private Infragistics.Win.Misc.UltraLabel tool_ultraLabel;
		private System.Windows.Forms.GroupBox selectedPositions_groupBox;
		private System.Windows.Forms.Label groupName_label;
		private System.Windows.Forms.GroupBox groups_groupBox;
		private Infragistics.Win.Misc.UltraButton addGroup_button;
		private Infragistics.Win.Misc.UltraButton updateGroup_button;
		private System.Windows.Forms.Panel groupsAndPositions_panel;
		private System.Windows.Forms.Panel library_panel;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _MainFormAutoHideControl;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		private System.Windows.Forms.ContextMenu gridContextMenu;
		private System.Windows.Forms.MenuItem exportToExcel_menuItem;
		private System.Windows.Forms.MenuItem importFromExcel_menuItem;
		private System.Windows.Forms.Panel objectHierarchy_panel;
		public Infragistics.Win.UltraWinTree.UltraTree objectHierarchy_ultraTree;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow5;
		private System.Windows.Forms.ContextMenu hierarchyContextMenu;
		private System.Windows.Forms.MenuItem showObjectHierarchy_menuItem;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Timeline beams_timeline;
		private Timeline objects_timeline;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow6;
		private System.Windows.Forms.ContextMenu keyframing_timeline_contextMenu;
		private System.Windows.Forms.MenuItem insertNewCue_menuItem;
		private System.Windows.Forms.MenuItem deleteSelectedCues_menuItem;
		private System.Windows.Forms.MenuItem importKeyframingString_menuItem;
		private System.Windows.Forms.MenuItem exportKeyframingString_menuItem;
		private System.Windows.Forms.ContextMenu beamsContextMenu;
		private System.Windows.Forms.MenuItem addAngles_menuItem;
		private System.Windows.Forms.MenuItem addColor_menuItem;
		private System.Windows.Forms.MenuItem addLength_menuItem;
		private System.Windows.Forms.MenuItem addBrightness_menuItem;
		private System.Windows.Forms.MenuItem addDiameters_menuItem;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem deleteAngles_menuItem;
		private System.Windows.Forms.MenuItem deleteColor_menuItem;
		private System.Windows.Forms.MenuItem deleteLength_menuItem;
		private System.Windows.Forms.MenuItem deleteBrightness_menuItem;
		private System.Windows.Forms.MenuItem deleteDiameters_menuItem;
		private System.Windows.Forms.ContextMenu objectsContextMenu;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem addTranslation_menuItem;
		private System.Windows.Forms.MenuItem addInternalRotation_menuItem;
		private System.Windows.Forms.MenuItem addExternalRotation_menuItem;
		private System.Windows.Forms.MenuItem deleteTranslation_menuItem;
		private System.Windows.Forms.MenuItem deleteInternalRotation_menuItem;
		private System.Windows.Forms.MenuItem deleteExternalRotation_menuItem;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl keyframing_ultraTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl beams_ultraTabPageControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objects_ultraTabPageControl;
		private Infragistics.Win.Misc.UltraLabel startingPosition_ultraLabel;
		private System.Windows.Forms.ComboBox startingPosition_comboBox;
		private Infragistics.Win.Misc.UltraLabel objectToModify_ultraLabel;
		private System.Windows.Forms.ComboBox objectToModify_comboBox;
		private System.Windows.Forms.Panel beams_panel;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
		private System.Windows.Forms.Panel objects_panel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor showObjectTransitions_ultraCheckEditor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor showBeamTransitions_ultraCheckEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor beamRepeatCount_ultraTextEditor;
		private Infragistics.Win.Misc.UltraLabel beamRepeatCount_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel objectsRepeatCount_ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor objectsRepeatCount_ultraTextEditor;
		private System.Windows.Forms.MenuItem resetKeyframing_menuItem;
		private System.Windows.Forms.MenuItem deleteObject_menuItem;
		private Infragistics.Win.Misc.UltraButton selectDeselectPosition_ultraButton;
		private Infragistics.Win.Misc.UltraButton showHidePosition_ultraButton;
		private VSDPropertyGrid objectHierarchy_propertyGrid;
		private VSDPropertyGrid beams_propertyGrid;
		private VSDPropertyGrid objects_propertyGrid;
		private VSDPropertyGrid libraryPanel_propertyGrid;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.MenuItem importObject_menuItem;
		private System.Windows.Forms.MenuItem createNode_menuItem;
		private System.Windows.Forms.MenuItem deleteNode_menuItem;
		private System.Windows.Forms.ComboBox groupType_comboBox;
		private System.Windows.Forms.Panel objectDatabase_panel;
		private Infragistics.Win.UltraWinGrid.UltraGrid objectDatabase_ultraGrid;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource objectDatabase_ultraDataSource;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow7;
		private System.Windows.Forms.CheckBox allPositions_checkBox;
		private Infragistics.Win.Misc.UltraLabel beamType_ultraLabel;
		private System.Windows.Forms.ComboBox beamType_comboBox;
		private Infragistics.Win.Misc.UltraLabel imageFilename_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel imageSize_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel imageOpacity_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel imageRepetition_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel imageFadeIn_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel imageFadeOut_ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageFilename_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageWidth_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageHeight_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageOpacity_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageXRepetition_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageYRepetition_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageFadeIn_ultraTextEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor imageFadeOut_ultraTextEditor;
		private System.Windows.Forms.MenuItem showGroupsAndSelectionsWindow_menuItem;
		private int				beams_timeline_tool;
		private int				objects_timeline_tool;
		private bool			showedFirstTime;
		private string			projectToLoad;
		public ToolContainer						toolContainer; // contenedor de toolds
 public Form					lastFormEntered;
		/// <summary>
		/// Receives the positions from CutSelectedPositionsOnGrid and CopySelectedPositionsOnGrid.
		/// This is the project's own Clipboard type, which is why CopySelectedCells and
		/// PasteSelectedCells write out System.Windows.Forms.Clipboard in full.
		/// </summary>
		public Clipboard							clipboard;
		public Options								options;
		public bool									projectModified;
 public GetMeasureOptions						getMeasureOptions;
		public MakePositionArrayOptions				makePositionArrayOptions;
		public MakePositionCircleOptions			makePositionCircleOptions;
		public MakePositionLineOptions				makePositionLineOptions;
		public MakePositionSingleOptions			makePositionSingleOptions;
		public ResizeBackgroundOptions				resizeBackgroundOptions;
		public ResizeBackgroundOptions				resizeObjectOptions;
		public RotatePositionsOptions				rotatePositionsOptions;
		public MoveBackgroundOptions				moveBackgroundOptions;
		public RelinkPositionsOptions				relinkPositionsOptions;
		public ResizePositionsOptions				resizePositionsOptions;
		public UndoRedoManager						URManager;

		string										libraryFilename; // filename de la actual librería
		bool										editingSelectedPositionLabel; // indica si se está editando el nombre del actual item seleccionado
		string										selectedPositionLabel; // guarda el textodel posición seleccionda antes de ser modificado
		bool										editingGroupLabel; // indica si se está editando el nombre del actual grupo
		string										groupLabel; // guarda el texto del grupo antes de ser modificado
		ArrayList									recentProjectsList; // lista de proyectos recientes
		unsafe void									*copiedRootNode;
		ArrayList beamsCopiedCues;
		ArrayList objectsCopiedCues;
		PreferenceForm								preferenceForm; // dialog con las preferencias del programa

		bool					beforeCellUpdate_occurred;
		string					beforeCellUpdate_positionName;

		/// <summary>
		/// handleRead is cleared before InitializeComponent. If building the controls throws, the
		/// form disposes what it has built and the bare throw passes the first exception and its
		/// stack trace on to the caller.
		/// </summary>
		public MainForm()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				handleRead = false;
				InitializeComponent();
			}
			catch 
			{ base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Searches a control tree for a control whose Name equals name, using a case-sensitive
		/// culture compare. All direct children are checked before any child's own subtree is
		/// searched, so a match at a shallow level wins over a deeper one. It returns the first
		/// match, or null when no control in the tree has that name.
		/// </summary>
		Control GetPanelComponent_R(Control container, string name)
		{
			if(container.Controls != null)
			{
 int						 i;
				for(i=0; i<container.Controls.Count; i++)
				{
					if(string.Compare(container.Controls[i].Name, name) == 0)
						return container.Controls[i];
				}

 Control      found;
				for(i=0; i<container.Controls.Count; i++)
				{
					found = GetPanelComponent_R(container.Controls[i], name);
					if(found != null)
						return found;
				}
			}
			
			return null;
		}
		
		public bool
			FindShowDirector()
		{
			return true;
		}
		
		public void
			ShowAbout()
		{
			SplashScreen		splashScreen = new SplashScreen();

			splashScreen.mode = 1;
			splashScreen.ShowDialog();
		}
		
		public void
			ClearPanelComponents()
		{
 int i;
			// The loop runs backward so that RemoveAt does not shift the controls not yet checked.
			// Comparing the first 7 characters with "option_" removes, for example,
			// "option_radius" and keeps "toolHelp". A name shorter than 7 characters never
			// matches.
			for(i=toolOptions_panel.Controls.Count-1; i>=0; i--)
			{
				if(string.Compare(toolOptions_panel.Controls[i].Name, 0, "option_", 0, 7) == 0)
					toolOptions_panel.Controls.RemoveAt(i);
			}
			
			toolName_ultraLabel.Text = "";
			toolIcon_ultraPictureBox.Image = null;
		}

		public void
			AddPanelComponent(Control control)
		{
			toolOptions_panel.Controls.Add(control);
		}

		public Control
			GetPanelComponent(string name)
		{
			return GetPanelComponent_R(toolOptions_panel, name);
		}

		/// <summary>
		/// Walks the tree depth-first and selects every node whose Key equals name. Once a node
		/// matches, its children are not searched, but its siblings and the other branches still
		/// are. A null root ends the search.
		/// </summary>
		public void
			HighlightSelectedObjectOnHierarchy(string name, UltraTreeNode root)
		{
			if(root != null)
			{
				if(string.Compare(root.Key, name) == 0)
				{
					root.Selected = true;
				}
				else
				{
 int i;
					for(i=0; i<root.Nodes.Count; i++)
						HighlightSelectedObjectOnHierarchy(name, root.Nodes[i]);
				}
			}
		}

		public void
			UpdateAllLayouts()
		{
 int						 i;
			// Each MDI child is taken to be a SiteForm.
			for(i=0; i<MdiChildren.Length; i++)
			{
 SiteForm				 siteForm = MdiChildren[i] as SiteForm;
				
				siteForm.UpdateLayout();
			}
		}
		
		/// <summary>
		/// Finds the first MDI child whose caption equals text, ignoring case, and returns null
		/// when none does. Callers pass the same site name they give to GetSitePointer.
		/// </summary>
		public Form
			SearchSiteForm(string text)
		{
 int						 i;
			for(i=0; i<MdiChildren.Length; i++)
			{
 SiteForm				 siteForm = MdiChildren[i] as SiteForm;
				if(string.Compare(siteForm.Text, text, true)==0)
					return siteForm;
			}
			
			return null;
		}
		
		/// <summary>
		/// The file name is stored in projectToLoad before ShowDialog, which opens the form modally
		/// and returns only when it closes.
		/// </summary>
		public void
			RunProject(string filename)
		{
			projectToLoad = filename;
			ShowDialog();
		}
		
		/// <summary>
		/// Looks a site up in the library by name. The name is turned into a framework string,
		/// passed to GetSite and then destroyed and deleted. Only that temporary string is freed
		/// here, and the site pointer is returned as GetSite gave it.
		/// </summary>
		public unsafe void
			*GetSitePointer(string siteName)
		{
 SiteLibrary    *a_Library = (SiteLibrary *)library;
 MiveBex_Framework.Collections.String    *name = (MiveBex_Framework.Collections.String *)VSDSupport.General.NETString_To_PGString(siteName);
 Site			*a_Site = a_Library->GetSite(name);
			
			if (name != null) { name->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(name); }
			return a_Site;
		}

		public void
			ClearGrids()
		{
			grid_ultraTabControl.Tabs.Clear();
		}

		public void
			CopySelectedCells(UltraGrid grid)
		{
 // One tab-separated line is written per selected row, with columns in the order of gridColumns.
 // For example, rows (A, 1) and (B, 2) become "A\t1\r\nB\t2\r\n". Any selected row adds at least a
 // line break, so the clipboard is set whenever a row is selected, and passing true keeps the data
 // after the application exits.
 System.Text.StringBuilder	 text = new System.Text.StringBuilder();
 int						 i, c;

			// The selected rows as text: cells split by tabs, rows by line breaks (as a sheet
			// takes them).
			for(i=0; i<grid.Selected.Rows.Count; i++)
			{
				for(c=0; c<gridColumns.Length; c++)
				{
					if(c > 0) text.Append('\t');
					text.Append(grid.Selected.Rows[i].Cells[gridColumns[c]].Text);
				}
				text.Append("\r\n");
			}
			if(text.Length > 0)
				System.Windows.Forms.Clipboard.SetDataObject(text.ToString(), true);
		}

		public unsafe void
			PasteSelectedCells(void *site, UltraGrid grid)
		{
 Infragistics.Win.UltraWinDataSource.UltraDataSource	 dataSource = grid.DataSource as Infragistics.Win.UltraWinDataSource.UltraDataSource;
 string					 text = System.Windows.Forms.Clipboard.GetText();
 string[]				 lines, cells;
 int						 first, i, c;

			// Nothing happens when no row is selected or the clipboard holds no text.
			if(grid.Selected.Rows.Count == 0 || text.Length == 0)
				return;

			// Text rows go into the grid's rows from the first selected one on. The first column
			// (the names) is never pasted over, so names stay unique.
			lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
			first = grid.Selected.Rows[0].Index;
			// Rows past the end of the data source are dropped. For example, if three lines are
			// pasted starting at row 8 of a source with 10 rows, only rows 8 and 9 change. Cells
			// past gridColumns.Length are dropped as well. Each changed row is then handed with
			// the site to SetPositionFromRow.
			for(i=0; i<lines.Length && first+i<dataSource.Rows.Count; i++)
			{
				cells = lines[i].Split('\t');
				for(c=1; c<cells.Length && c<gridColumns.Length; c++)
					dataSource.Rows[first+i][c] = cells[c];
				SetPositionFromRow(site, dataSource.Rows[first+i]);
			}
		}
		
		public unsafe void
			CutSelectedPositionsOnGrid()
		{
 int					 i;
 Site				*site;
 Position			*position;
 MiveBex_Framework.Collections.String			*key_position;
 int					 how_many_rows;
 UltraGrid			 grid;
 // The site is the one named by the selected grid tab.
 string				 siteName = grid_ultraTabControl.SelectedTab.Text;

			site = (Site *)GetSitePointer(siteName);
			
			// AddPositionsToUR is called with the site name before any position is removed.
			AddPositionsToUR(siteName);
			
			grid = (grid_ultraTabControl.SelectedTab.TabPage.Controls[0]) as UltraGrid;
			// The row count is read once, before any positions are removed.
			how_many_rows = grid.Selected.Rows.Count;
			for(i=0; i<how_many_rows; i++)
			{
				// A temporary framework string is built from the row's name and used as the lookup
				// key. It is destroyed and deleted at the end of each pass, whether or not a
				// position was found.
				key_position = (MiveBex_Framework.Collections.String *)VSDSupport.General.NETString_To_PGString(grid.Selected.Rows[i].Cells["Position Name"].Text);
				position = site->GetPosition(key_position);
				
				if(position != null)
				{
					// The position is handed to the clipboard before RemovePosition, so the
					// clipboard has it before the site drops it.
					clipboard.AddPosition(position);

					site->RemovePosition(key_position);
				}
				if (key_position != null) { key_position->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(key_position); }
			}
			
			// The positions after the cut ones have moved down, so the per-index lock, selection
			// and hidden flags are cleared, as after a sort.
			SiteForm siteForm = SearchSiteForm(siteName) as SiteForm;
			for(i=0; siteForm != null && i<4096; i++)
				siteForm.positionLocked[i] = siteForm.positionSelected[i] = siteForm.positionHidden[i] = false;

			// The grids are rebuilt from the site once all removals are done.
			UpdateGrids(site);
		}
		
		/// <summary>
		/// Works like CutSelectedPositionsOnGrid but leaves the site unchanged. Each selected row
		/// whose name matches a position adds that position to the clipboard. Unmatched names are
		/// skipped, and the grids and undo list are left alone.
		/// </summary>
		public unsafe void
			CopySelectedPositionsOnGrid()
		{
 int					 i;
 Position			*position;
 int					 how_many_rows;
 UltraGrid			 grid;
 MiveBex_Framework.Collections.String			*key_position;
 Site				*site;
 string				 siteName = grid_ultraTabControl.SelectedTab.Text;

			site = (Site *)GetSitePointer(siteName);
			
			grid = (grid_ultraTabControl.SelectedTab.TabPage.Controls[0]) as UltraGrid;
			how_many_rows = grid.Selected.Rows.Count;
			for(i=0; i<how_many_rows; i++)
			{
				key_position = (MiveBex_Framework.Collections.String *)VSDSupport.General.NETString_To_PGString(grid.Selected.Rows[i].Cells["Position Name"].Text);
				position = site->GetPosition(key_position);

				if(position != null)
				{
					clipboard.AddPosition(position);
				}
				if (key_position != null) { key_position->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(key_position); }
			}
		}

		/// <summary>
		/// Tries basePosName_1, basePosName_2 and so on, and returns the first name the site has no
		/// position for. For example, with base "P", where P_1 and P_2 exist, the loop checks P_1
		/// and P_2 and returns "P_3". The bare base name is never returned, even when it is free.
		/// </summary>
		public unsafe string
			GetFreePositionName(string siteName, string basePosName)
		{
 int				 i;
 string			 positionName;
 string			 strInt;
 MiveBex_Framework.Collections.String		*candidate;
 bool			 taken;
 Site			*a_Site = (Site *)GetSitePointer(siteName);

			i = 0;
			do
			{
				i++;
				strInt = Convert.ToString(i);
				positionName = basePosName + "_" + strInt;

				// Each candidate string is freed after the lookup and before the loop condition is
				// checked, so no temporary string is kept once a name is found.
				candidate = (MiveBex_Framework.Collections.String *)VSDSupport.General.NETString_To_PGString(positionName);
				taken = a_Site->GetPosition(candidate) != null;
				if (candidate != null) { candidate->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(candidate); }
			}
			while(taken);

			return positionName;
		}

		public void
			InitializePanels()
		{
		}
		
		public void
			InitializeButtons()
		{
		}

		/// <summary>
		/// The object property grid is filled only when exactly one cue is selected. With none or
		/// several selected, it keeps what it showed before.
		/// </summary>
		public void
			RefreshObjectPanel()
		{
			if(objects_timeline.SelectedCues.Count == 1)
			{
				TimelineCue		cue = objects_timeline.SelectedCues[0] as TimelineCue;
				FillObjectsPropertyGrid(cue.Tag as ObjectCue);
			}
		}
		
		public void
			ShowProjectWizard()
		{
 MainWizardForm		 wizard = new MainWizardForm();
			
			// The startup checkbox is set from options, and its value is written back and saved
			// before the answer is checked, so a change is kept even if the wizard is cancelled.
			wizard.showWizard_ultraCheckEditor.Checked = options.showWizardAtStartup;
 DialogResult		 answer = wizard.ShowDialog();
			options.showWizardAtStartup = wizard.showWizard_ultraCheckEditor.Checked;
			options.Save("");
			
			if(answer == DialogResult.OK)
			{
				// The project must be created before anything else runs. With option 1, the sites
				// are imported, and if ImportSites returns false the site wizard is not shown.
				if(CreateNewProject())
				{
					if(wizard.options_ultraOptionSet.CheckedIndex == 1)
					{
						if(!ImportSites())
							return;
					}
					
					ShowSiteWizard();
				}
			}
		}
		
		public void
			ShowSiteWizard()
		{
 SiteWizardForm		 wizard = new SiteWizardForm();
			
			wizard.showWizard_ultraCheckEditor.Checked = options.showWizardAtStartup;
 DialogResult		 answer = wizard.ShowDialog();
			options.showWizardAtStartup = wizard.showWizard_ultraCheckEditor.Checked;
			
			// Option indexes 0, 1 and 2 create a new site, a ground picture or a group of
			// pictures. Only one index is checked, so at most one of these runs, and any other
			// index does nothing.
			if(answer == DialogResult.OK)
			{
				if(wizard.options_ultraOptionSet.CheckedIndex == 0)
				{
					CreateNewSite();
				}
				if(wizard.options_ultraOptionSet.CheckedIndex == 1)
				{
					CreateNewGroundPicture();
				}
				if(wizard.options_ultraOptionSet.CheckedIndex == 2)
				{
					CreateNewGroupOfPictures();
				}
			}
		}

		/// <summary>
		/// Makes the object grid's selection match the site window's selectedObjects list. Each row
		/// is selected if its "Object Name" is in the list and deselected if not. For example, with
		/// selectedObjects {"Tower"} and rows Tower and Barge, Tower ends selected and Barge ends
		/// deselected. The cost is rows times selected objects.
		/// </summary>
		public void
			UpdateSelectionOnObjectDatabase(Form form)
		{
 int     i, j;
 SiteForm        siteForm = form as SiteForm;

			for(j=0; j<objectDatabase_ultraGrid.Rows.Count; j++)
			{
 UltraGridRow    gridRow = objectDatabase_ultraGrid.Rows[j];
 string          objectName = gridRow.Cells["Object Name"].Text;
 bool            found;

				found = false;
				for(i=0; i<siteForm.selectedObjects.Count; i++)
				{
					if(string.Compare(siteForm.selectedObjects[i] as string, objectName) == 0)
					{
						found = true;
						break;
					}
				}
				
				gridRow.Selected = found;
			}
		}

		/// <summary>
		/// Makes the entered window's site the edited site and shows its fields in the library
		/// property grid. FillLibraryPanelPropertyGrid runs first, so the items exist before any
		/// value is written. Each item is found by its localized caption and skipped if missing.
		/// The site is looked up again by the window caption for each field.
		/// </summary>
		public unsafe void
			UpdateEditedSite(Form form)
		{
 SiteForm					 siteForm = form as SiteForm;
 VSDPropertyGridItem			 item;
 VSDPropertyGridItem			 uTileItem, vTileItem;
 // Each temporary string is made by Pointer<String>.AllocateAndConstruct, filled by Assign and
 // then destroyed and deleted before the next field is read.
 MiveBex_Framework.Collections.String					*nameString = MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.AllocateAndConstruct();
 MiveBex_Framework.Collections.String					*filenameString;
 MiveBex_Framework.Collections.String					*skyFilenameString;
 MiveBex_Framework.Collections.String					*terrainFilenameString;
 int						 uTiles, vTiles;
 Site						*a_Site;

			a_Site = (Site *)GetSitePointer(siteForm.Text);
			// The entered window's site becomes the edited site, and the grid shows its rows.
			editedSite = a_Site;
			FillLibraryPanelPropertyGrid();
			// The site name is copied into a temporary framework string, converted to a .NET
			// string, and the temporary is then freed. The stage, sky and terrain file names below
			// follow the same pattern.
			nameString->Assign(&a_Site->name);
			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_SiteName"));
			if(item != null)
				((VSDPropertyGridItemString)item).Value = VSDSupport.General.PGString_To_NETString(nameString);
			if (nameString != null) { nameString->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(nameString); }

			filenameString = MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.AllocateAndConstruct();
			a_Site = (Site *)GetSitePointer(siteForm.Text);
			filenameString->Assign(&a_Site->stageFilename);
			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_StageFilename"));
			if(item != null)
				((VSDPropertyGridItemString)item).Value = VSDSupport.General.PGString_To_NETString(filenameString);
			if (filenameString != null) { filenameString->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(filenameString); }

			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_StageSize"));
			if(item != null)
				((VSDPropertyGridItemFloat)item).Value = ((Site *)GetSitePointer(siteForm.Text))->stageSize;

			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_SquareSize"));
			if(item != null)
				((VSDPropertyGridItemFloat)item).Value = ((Site *)GetSitePointer(siteForm.Text))->squareSize;

			skyFilenameString = MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.AllocateAndConstruct();
			skyFilenameString->Assign(&((Site *)GetSitePointer(siteForm.Text))->skyFilename);
			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_SkyFilename"));
			if(item != null)
				((VSDPropertyGridItemString)item).Value = VSDSupport.General.PGString_To_NETString(skyFilenameString);
			if (skyFilenameString != null) { skyFilenameString->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(skyFilenameString); }

			terrainFilenameString = MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.AllocateAndConstruct();
			terrainFilenameString->Assign(&((Site *)GetSitePointer(siteForm.Text))->terrainFilename);
			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_TerrainFilename"));
			if(item != null)
				((VSDPropertyGridItemString)item).Value = VSDSupport.General.PGString_To_NETString(terrainFilenameString);
			if (terrainFilenameString != null) { terrainFilenameString->Destroy(); MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(terrainFilenameString); }

			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_Pan"));
			if(item != null)
				((VSDPropertyGridItemFloat)item).Value = ((Site *)GetSitePointer(siteForm.Text))->stagePan;

			item = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_Tilt"));
			if(item != null)
				((VSDPropertyGridItemFloat)item).Value = ((Site *)GetSitePointer(siteForm.Text))->stageTilt;

			a_Site = (Site *)GetSitePointer(siteForm.Text);
			// The tile counts are integers stored into float grid items. For example, 4 and 2
			// tiles show as 4.0 and 2.0.
			uTiles = a_Site->tileUV.u;
			vTiles = a_Site->tileUV.v;

			uTileItem = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_TerrainUTile"));
			if(uTileItem != null)
				((VSDPropertyGridItemFloat)uTileItem).Value = uTiles;

			vTileItem = libraryPanel_propertyGrid.SearchItemByCaption(messages.getMessage("Frm3DPMainForm_TerrainVTile"));
			if(vTileItem != null)
				((VSDPropertyGridItemFloat)vTileItem).Value = vTiles;
		}
	}
}
