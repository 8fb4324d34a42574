/*
 * Edits the native Site record that editedSite points to, fills the beam and object property
 * grids, keeps the recent-projects file and menu, and saves the dock and toolbar layout. Each
 * UpdateEdited* handler writes one field through a Site pointer and then sets projectModified.
 * Geometry edits also redraw the site's window through RefreshSite. Site windows are MDI children
 * matched by name: RefreshSite and the rename match on Text, and RecreateSiteForm matches on Tag.
 * The rename keeps both Text and Tag in step. The recent list is read by LoadRecentProjectsList,
 * grown by UpdateRecentProjectsList and written by SaveRecentProjectsList in the same
 * count-then-lines format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using VSDComponents;
using VSDSupport;
using MiveBex_Fireworks.Positions;
using MiveBex_Framework.Collections;
using MiveBex_Framework.Math;
using Localization.SDLocalization;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel {
    public partial class MainForm : Form {
        /// <summary>
        /// Reads visual.cfg under %APPDATA%\ShowDirector and passes its "language" value to the
        /// message table, then sets the icon set used by the window.
        /// </summary>
        private void InitializeLocalization() {
            VisualConfigFile visualConfigFile = new VisualConfigFile();
            // If APPDATA is unset, GetEnvironmentVariable returns null, which concatenates as
            // empty, so the path becomes "\ShowDirector".
            string user = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
            visualConfigFile.Load(user + "\\visual.cfg");
            this.messages = new MsgTexts();
            this.icons = new IconSet();
            messages.messageFileName = "QuaviVel";
            messages.language(visualConfigFile.GetValue("language"));
            icons.CurrentIconSet = "VSDPosGrayScale";
        }

        /// <summary>
        /// Every MDI child is assumed to be a SiteForm; any other child makes the cast yield null
        /// and the call throw. All children have refreshActive cleared before any of them is
        /// closed.
        /// </summary>
        private void CloseAllSites() {
            for (int i = this.MdiChildren.Length - 1; i >= 0; i--) {
                (this.MdiChildren[i] as SiteForm).refreshActive = false;
            }
            // Runs from the last index down because MdiChildren is read again on each pass and
            // shrinks as windows close, so lower indices stay valid.
            for (int i = this.MdiChildren.Length - 1; i >= 0; i--) {
                (this.MdiChildren[i] as SiteForm).Close();
            }
        }

        /// <summary>
        /// The old name must be read out before the assignment below replaces it, because the
        /// matching window still carries the old title.
        /// </summary>
        private unsafe void UpdateEditedSiteName(string str) {
            // The old name is copied into a temporary native String, converted to a .NET string,
            // and the temporary is then destroyed and freed.
            String* oldValue = Pointer<String>.AllocateAndConstruct();
            oldValue->Assign(&((Site*)editedSite)->name);
            string oldName;
            oldName = General.PGString_To_NETString(oldValue);
            oldValue->Destroy();
            Pointer<String>.DestructorOperatorDelete(oldValue);

            // The converted native string is only a temporary: after Assign it is destroyed and
            // freed, and the null check skips the free when conversion gave nothing.
            String* newValue = (String*)General.NETString_To_PGString(str);
            ((Site*)editedSite)->name.Assign(newValue);

            if (newValue != null) {
                newValue->Destroy();
                Pointer<String>.DestructorOperatorDelete(newValue);
            }

            // Reloads the grids and the library tree so the new name shows in both.
            this.LoadGrids();
            this.RefreshLibraryTree();

            // Matches the window title exactly, case-sensitively, and renames only the first
            // match; if no title matches, the site is renamed but no window changes.
            for (int i = 0; i < this.MdiChildren.Length; i++) {
                if (string.Compare(this.MdiChildren[i].Text, oldName) == 0) {
                    this.MdiChildren[i].Text = str;
                    // The tag names the site too (view, edit and delete find the window by it).
                    this.MdiChildren[i].Tag = str;
                    break;
                }
            }
            this.projectModified = true;
        }

        /// <summary>
        /// Unlike the size and tile edits, this does not redraw; the Browse* handlers recreate the
        /// site window after calling the filename updaters.
        /// </summary>
        private unsafe void UpdateEditedStageFilename(string str) {
            String* newValue = (String*)General.NETString_To_PGString(str);
            ((Site*)editedSite)->stageFilename.Assign(newValue);

            if (newValue != null) {
                newValue->Destroy();
                Pointer<String>.DestructorOperatorDelete(newValue);
            }

            this.projectModified = true;
        }

        private unsafe void UpdateEditedSkyFilename(string str) {
            String* newValue = (String*)General.NETString_To_PGString(str);
            ((Site*)editedSite)->skyFilename.Assign(newValue);

            if (newValue != null) {
                newValue->Destroy();
                Pointer<String>.DestructorOperatorDelete(newValue);
            }

            this.projectModified = true;
        }

        private unsafe void UpdateEditedTerrainFilename(string str) {
            String* newValue = (String*)General.NETString_To_PGString(str);
            ((Site*)editedSite)->terrainFilename.Assign(newValue);

            if (newValue != null) {
                newValue->Destroy();
                Pointer<String>.DestructorOperatorDelete(newValue);
            }

            this.projectModified = true;
        }

        /// <summary>
        /// The parsed size is stored and the site's four views are redrawn at once.
        /// </summary>
        private unsafe void UpdateEditedStageSize(string str) {
            float newValue = Module1.ToSingleOrZero(str);
            ((Site*)editedSite)->stageSize = newValue;
            this.RefreshSite(this.editedSite);

            this.projectModified = true;
        }
        
        private unsafe void UpdateEditedSquareSize(string str) {
            float newValue = Module1.ToSingleOrZero(str);
            ((Site*)editedSite)->squareSize = newValue;
            this.RefreshSite(this.editedSite);

            this.projectModified = true;
        }

        /// <summary>
        /// Keeps the stored v and replaces only u. For example, tileUV (3,5) with input "7" becomes
        /// (7,5).
        /// </summary>
        private unsafe void UpdateEditedUTile(string str) {
            int vTileValue = ((Site*)editedSite)->tileUV.v;
            int uTileValue = Module1.ToInt32OrZero(str);
            ((Site*)editedSite)->tileUV.Set(uTileValue, vTileValue);
            this.RefreshSite(this.editedSite);

            this.projectModified = true;
        }

        /// <summary>
        /// Mirror of UpdateEditedUTile: keeps u and replaces v, so (3,5) with input "2" becomes
        /// (3,2).
        /// </summary>
        private unsafe void UpdateEditedVTile(string str) {
            int uTileValue = ((Site*)editedSite)->tileUV.u;
            int vTileValue = Module1.ToInt32OrZero(str);
            ((Site*)editedSite)->tileUV.Set(uTileValue, vTileValue);
            this.RefreshSite(this.editedSite);

            this.projectModified = true;
        }

        private unsafe void UpdateEditedStagePan(string str) {
            int newValue = Module1.ToInt32OrZero(str);
            ((Site*)editedSite)->stagePan = newValue;
            this.RefreshSite(this.editedSite);

            this.projectModified = true;
        }

        private unsafe void UpdateEditedStageTilt(string str) {
            int newValue = Module1.ToInt32OrZero(str);
            ((Site*)editedSite)->stageTilt = newValue;
            this.RefreshSite(this.editedSite);

            this.projectModified = true;
        }

        /// <summary>
        /// Finds the window whose title equals the site name and redraws its left, front, top and
        /// perspective views. If no title matches, nothing is redrawn.
        /// </summary>
        private unsafe void RefreshSite(void* site) {
            String* siteName = Pointer<String>.AllocateAndConstruct();
            siteName->Assign(&((Site*)site)->name);
            string name = General.PGString_To_NETString(siteName);
            siteName->Destroy();
            Pointer<String>.DestructorOperatorDelete(siteName);

            for (int i = 0; i < this.MdiChildren.Length; i++) {
                if (string.Compare(this.MdiChildren[i].Text, name) == 0) {
                    SiteForm siteForm = this.MdiChildren[i] as SiteForm;
                    siteForm.RedrawAll(siteForm.leftView);
                    siteForm.RedrawAll(siteForm.frontView);
                    siteForm.RedrawAll(siteForm.topView);
                    siteForm.RedrawAll(siteForm.perspectiveView);
                    break;
                }
            }
        }

        /// <summary>
        /// Assumes every MDI child is a SiteForm, as CloseAllSites does.
        /// </summary>
        private void RefreshAllSites() {
            for (int i = 0; i < this.MdiChildren.Length; i++) {
                (this.MdiChildren[i] as SiteForm).RedrawAllViewports();
            }
        }

        /// <summary>
        /// Paints 256 vertical bands from colour (r1,g1,b1) at the left to (r2,g2,b2) at the right.
        /// Each component must be 0–255, or Color.FromArgb throws.
        /// </summary>
        private void GradientPanel(Panel panel, int r1, int g1, int b1, int r2, int g2, int b2) {
            int width = panel.ClientSize.Width;
            int height = panel.ClientSize.Height;

            SolidBrush brush = new SolidBrush(Color.Black);
            Graphics graphics = panel.CreateGraphics();

            int r, g, b;
            int rMod, gMod, bMod;
            int iterations = 256;
            int padding = 0;

            r = g = b = 0;

            // The per-band steps are whole differences scaled by 255. After k bands r equals
            // k*rMod, so r/255 + r1 runs from r1 at k=0 to r2 at k=255. Example: with r1=0 and
            // r2=255, band 128 has red 128.
            rMod = r2 - r1;
            gMod = g2 - g1;
            bMod = b2 - b1;

            // padding holds k*width, so band k starts at k*width/256 and is drawn (k+1)*width/256
            // wide. It runs past its slot, but band k+1 is drawn later and paints over the
            // overlap. Example: with width 512, band k shows from x=2k to 2k+2.
            do {
                Color color = Color.FromArgb(r / 255 + r1, g / 255 + g1, b / 255 + b1);
                brush.Color = color;
                graphics.FillRectangle(brush, padding / 256, 0,
                    (width + padding) / 256, height);
                b = bMod + b;
                g = gMod + g;
                r = rMod + r;
                padding = width + padding;
                iterations--;
            }
            while (iterations > 0);

            brush.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// QuaviVel.cfg holds a count on the first line, then one path per line. Any read error is
        /// swallowed, leaving the list empty or holding what was read before the error.
        /// </summary>
        private void LoadRecentProjectsList() {
            recentProjectsList.Clear();
            try {
                string user = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
                Stream configFile = new FileStream(user + "\\QuaviVel.cfg", FileMode.Open);
                StreamReader streamReader = new StreamReader(configFile);
                string line = streamReader.ReadLine();
                // The first line gives how many lines to read. A missing or non-numeric first line
                // leads to no entries being read.
                int numOfRecents = Module1.ToInt32OrZero(line);
                for (int i = 0; i < numOfRecents; i++) {
                    line = streamReader.ReadLine();
                    // Lines for which General.atob is false are skipped but still count toward
                    // numOfRecents.
                    if (General.atob(line)) {
                        recentProjectsList.Add(line);
                    }
                }
                streamReader.Close();
            }
            catch(Exception)
            {}
            // Every tool in the popup is also removed from the manager's own Tools collection, by
            // key, before the popup is cleared. This lets the keys recentProject0, recentProject1…
            // be added again below.
            PopupMenuTool recentProjectsMenu = this.ultraToolbarsManager1.Tools["recentProjects"] as PopupMenuTool;
            int projectNum = recentProjectsMenu.Tools.Count;
            // Walks from the last tool down, reading the key at i-1 before that tool is removed.
            for (int i = projectNum; i > 0; i--) {
                this.ultraToolbarsManager1.Tools.Remove(this.ultraToolbarsManager1.Tools[recentProjectsMenu.Tools[i - 1].Key]);
            }
            recentProjectsMenu.Tools.Clear();

            for (int i = 0; i < recentProjectsList.Count; i++) {
                // Each button shows the full path as its caption, and its key is its list index.
                // Example: three entries give keys recentProject0 to recentProject2.
                ButtonTool tool = new ButtonTool("recentProject_MenuVoice");
                tool.SharedProps.Caption = recentProjectsList[i] as string;
                tool.Key = "recentProject" + i;
                this.ultraToolbarsManager1.Tools.Add(tool);
                recentProjectsMenu.Tools.Add(tool);
            }
        }

        /// <summary>
        /// Writes the format LoadRecentProjectsList reads: the count, then one path per line.
        /// FileMode.Create replaces any existing file, and any error is swallowed.
        /// </summary>
        private void SaveRecentProjectsList() {
            try {
                string user = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
                Stream configFile = new FileStream(user + "\\QuaviVel.cfg", FileMode.Create);
                StreamWriter streamWriter = new StreamWriter(configFile);
                int projectNum = recentProjectsList.Count;
                streamWriter.WriteLine(System.Convert.ToString(projectNum));
                for (int i = 0; i < projectNum; i++) {
                    streamWriter.WriteLine(recentProjectsList[i] as string);
                }
                streamWriter.Close();
            }
            catch (Exception) 
            { }
        }

        /// <summary>
        /// A path already in the list, compared ignoring case, is left where it is and nothing
        /// changes. Otherwise the path is appended at the end. The method neither writes the file
        /// nor rebuilds the menu.
        /// </summary>
        private void UpdateRecentProjectsList(string str) {
            for (int i = 0; i < recentProjectsList.Count; i++) {
                string recentProject = recentProjectsList[i] as string;
                if (string.Compare(str, recentProject, true) == 0) {
                    return;
                }
            }
            recentProjectsList.Add(str);
            // Once the count reaches 8, the oldest entry at index 0 is dropped, so the list holds
            // at most 7 on return. Example: 7 entries plus a new one gives 8, then 7 again.
            if (recentProjectsList.Count >= 8) {
                recentProjectsList.RemoveAt(0);
            }
        }

        /// <summary>
        /// The file starts with one byte per pane in a fixed order: 0 if the pane is closed, 1 if
        /// it is open. The dock manager's binary state follows, then the toolbars'. Anything
        /// reading this file must consume the same bytes in the same order.
        /// </summary>
        private void SaveLayout(string filename) {
            Stream s = new FileStream(filename, FileMode.Create);

            if (this.ultraDockManager1.ControlPanes["library"].Closed == true)
                s.WriteByte(0); //FALSE
            else
                s.WriteByte(1); //TRUE

            if (this.ultraDockManager1.ControlPanes["tool_options"].Closed == true)
                s.WriteByte(0); //FALSE
            else
                s.WriteByte(1); //TRUE

            if (this.ultraDockManager1.ControlPanes["groups_selections"].Closed == true)
                s.WriteByte(0); //FALSE
            else
                s.WriteByte(1); //TRUE

            if (this.ultraDockManager1.ControlPanes["positions_grid"].Closed == true)
                s.WriteByte(0); //FALSE
            else
                s.WriteByte(1); //TRUE

            if (this.ultraDockManager1.ControlPanes["object_hierarchy"].Closed == true)
                s.WriteByte(0); //FALSE
            else
                s.WriteByte(1); //TRUE

            // The keyframing byte is written only when activatedVersion is 256, so the header is
            // five or six bytes depending on that value.
            if (this.activatedVersion == 256) {
                if (this.ultraDockManager1.ControlPanes["keyframing"].Closed == true)
                    s.WriteByte(0); //FALSE
                else
                    s.WriteByte(1); //TRUE
            }

            this.ultraDockManager1.SaveAsBinary(s);
            this.ultraToolbarsManager1.SaveAsBinary(s, true);

            s.Close();
        }

        /// <summary>
        /// Applies one edited cell of the positions grid to the position at rowIndex. fieldName
        /// must match a column caption exactly; any other name changes nothing.
        /// </summary>
        private unsafe void UpdateLibraryPosition(void* site, int rowIndex, string fieldName, string value) {
            Position* position = ((Site*)site)->GetPosition(rowIndex);

            // Grid coordinates are multiplied by 1000/stageSize before they are stored. Example:
            // stageSize 500 gives a factor of 2, so "3" is stored as 6. With stageSize 0 the float
            // division gives infinity, so stored coordinates become infinite, or NaN for input 0.
            float conversionValue = ((Site*)site)->stageSize;
            conversionValue = 1000 / conversionValue;

            if (string.Compare(fieldName, "Position Name") == 0) {
                String* newValue = (String*)General.NETString_To_PGString(value);
                position->position_name.Assign(newValue);

                if (newValue != null) {
                    newValue->Destroy();
                    Pointer<String>.DestructorOperatorDelete(newValue);
                }
            }
            if (string.Compare(fieldName, "X Coord.") == 0) {
                position->coordinates_x = Module1.ToSingleOrZero(value) * conversionValue;
            }
            if (string.Compare(fieldName, "Y Coord.") == 0) {
                position->coordinates_y = Module1.ToSingleOrZero(value) * conversionValue;
            }
            if (string.Compare(fieldName, "Z Coord.") == 0) {
                position->coordinates_z = Module1.ToSingleOrZero(value) * conversionValue;
            }
            if (string.Compare(fieldName, "Linked Object") == 0) {
                String* newValue = (String*)General.NETString_To_PGString(value);
                position->linkedObject.Assign(newValue);

                if (newValue != null) {
                    newValue->Destroy();
                    Pointer<String>.DestructorOperatorDelete(newValue);
                }
            }
        }

        /// <summary>
        /// When source is not perpendicular to either dependent vector, within a tolerance of
        /// 0.0001 on each dot product, both dependents are rebuilt from cross products and
        /// normalised. Both are rebuilt even if only one test fails.
        /// </summary>
        private unsafe void AdjustVectors(void* source, void* dependent1, void* dependent2) {
            float proj1, proj2;
            proj1 = ((Vector3*)source)->Dot((Vector3*)dependent1);
            proj2 = ((Vector3*)source)->Dot((Vector3*)dependent2);

            // dependent1 is rebuilt first, so the rebuild of dependent2 uses the new dependent1.
            if (Math.Abs(proj1) > 0.0001f || Math.Abs(proj2) > 0.0001f) {
                ((Vector3*)dependent1)->Cross((Vector3*)dependent2, (Vector3*)source);
                ((Vector3*)dependent1)->Normalize((Vector3*)dependent1);

                ((Vector3*)dependent2)->Cross((Vector3*)dependent1, (Vector3*)source);
                ((Vector3*)dependent2)->Normalize((Vector3*)dependent2);
            }
        }

        /// <summary>
        /// Clears the grid and adds one category for each modifier flag set on the cue, always in
        /// the same order. Every caption comes from the message table. A cue with no flags set
        /// leaves the grid empty.
        /// </summary>
        private void FillBeamsPropertyGrid(BeamCue cue) {
            beams_propertyGrid.ClearCategories();

            if (cue.angleModifier == true) {
                VSDPropertyGridItemCategory anglesModifiersCategory;
                VSDPropertyGridItemFloat item;
                anglesModifiersCategory = this.beams_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_AngleModifiers"), "", "");

                item = anglesModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_PanAngle"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.pan;

                item = anglesModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_TiltAngle"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.tilt;

                item = anglesModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_SideAngle"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.side;
            }

            if (cue.colorModifier == true) {
                int intValue, red, green, blue;
                Color value;

                // Swaps the low and high colour bytes and keeps the middle byte. Example:
                // 0x00336699 gives red=0x33, green=0x6600 and blue=0x99, which combine to
                // 0x996633. The top byte is dropped, so the Color built from it has alpha 0.
                intValue = cue.color;
                red = ((intValue >> 16) & 0xff);
                green = (intValue & 0xff00);
                blue = (intValue & 0xff);
                red = red + (blue << 16) + green;

                VSDPropertyGridItemCategory colorModifiersCategory = this.beams_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_ColorModifiers"), "", "");

                VSDPropertyGridItemColor item = colorModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_Color"), "", "", VSDPropertyGridItemType.Color) as VSDPropertyGridItemColor;
                value = Color.FromArgb(red);
                item.Value = value;
            }

            if (cue.diameterModifier == true) {
                VSDPropertyGridItemCategory diameterModifiersCategory;
                VSDPropertyGridItemFloat item;
                diameterModifiersCategory = this.beams_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_DiameterModifiers"), "", "");

                item = diameterModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_StartDiameter"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.startDiameter;

                item = diameterModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_EndDiameter"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.endDiameter;
            }

            if (cue.lengthModifier == true) {
                VSDPropertyGridItemCategory lengthModifiersCategory = this.beams_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_LengthModifiers"), "", "");

                VSDPropertyGridItemFloat item = lengthModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_Length"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.length;
            }

            if (cue.brightnessModifier == true) {
                VSDPropertyGridItemCategory brightnessModifiersCategory = this.beams_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_BrightnessModifiers"), "", "");

                VSDPropertyGridItemInteger item = brightnessModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_Brightness"), "", "", VSDPropertyGridItemType.Integer) as VSDPropertyGridItemInteger;
                item.Value = cue.brightness;
            }

            this.beams_propertyGrid.Refresh();
        }

        /// <summary>
        /// Works like FillBeamsPropertyGrid: one category each for translation, internal rotation
        /// and external rotation, added only when that flag is set.
        /// </summary>
        internal void FillObjectsPropertyGrid(ObjectCue cue) {
            objects_propertyGrid.ClearCategories();

            if (cue.translationModifier == true) {
                VSDPropertyGridItemCategory translationModifiersCategory;
                VSDPropertyGridItemFloat item;
                translationModifiersCategory = this.objects_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_TranslationModifiers"), "", "");

                item = translationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_XMovement"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.xMovement;

                item = translationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_YMovement"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.yMovement;

                item = translationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ZMovement"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.zMovement;
            }

            if (cue.internalRotationModifier == true) {
                VSDPropertyGridItemCategory internalRotationModifiersCategory;
                VSDPropertyGridItemFloat item;
                internalRotationModifiersCategory = this.objects_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_InternalRotationModifiers"), "", "");

                item = internalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_IntPanAngle"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.intPan;

                item = internalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_IntTiltAngle"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.intTilt;

                item = internalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_IntSideAngle"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.intSide;
            }

            if (cue.externalRotationModifier == true) {
                VSDPropertyGridItemCategory externalRotationModifiersCategory;
                VSDPropertyGridItemFloat item;
                externalRotationModifiersCategory = this.objects_propertyGrid.AddCategory(this.messages.getMessage("Frm3DPMainForm_ExternalRotationModifiers"), "", "");

                item = externalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ExtAngle"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.extAngle;

                item = externalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ExtAxisX"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.extAxisX;

                item = externalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ExtAxisY"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.extAxisY;

                item = externalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ExtAxisZ"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.extAxisZ;

                item = externalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ExtCenterX"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.extCenterX;

                item = externalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ExtCenterY"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.extCenterY;

                item = externalRotationModifiersCategory.AddItem(this.messages.getMessage("Frm3DPMainForm_ExtCenterZ"), "", "", VSDPropertyGridItemType.Float) as VSDPropertyGridItemFloat;
                item.Value = cue.extCenterZ;
            }

            this.objects_propertyGrid.Refresh();
        }

        /// <summary>
        /// Leaves the beams grid empty and repaints it.
        /// </summary>
        private void ClearBeamsPropertyGrid() {
            this.beams_propertyGrid.ClearCategories();
            this.beams_propertyGrid.Refresh();
        }

        private void ClearObjectsPropertyGrid() {
            this.objects_propertyGrid.ClearCategories();
            this.objects_propertyGrid.Refresh();
        }

        /// <summary>
        /// Does nothing when no site is being edited. On OK the site field is written first, then
        /// the grid cell, and only then is the window recreated. The recreated window is built from
        /// the site record, so it picks up the new file.
        /// </summary>
        private unsafe void BrowseSkyFilename(VSDPropertyInPlaceButtonDownEventArgs e) {
            if (this.editedSite != null) {
                System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Bitmap files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";
                if (openFileDialog.ShowDialog() == DialogResult.OK) {
                    this.UpdateEditedSkyFilename(openFileDialog.FileName);
                    (e.Item as VSDPropertyGridItemString).Value = openFileDialog.FileName;
                    this.RecreateSiteForm(this.editedSite);
                }
            }
        }

        /// <summary>
        /// Same sequence as BrowseSkyFilename, applied to the terrain file.
        /// </summary>
        private unsafe void BrowseTerrainFilename(VSDPropertyInPlaceButtonDownEventArgs e) {
            if (this.editedSite != null) {
                System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Bitmap files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";
                if (openFileDialog.ShowDialog() == DialogResult.OK) {
                    this.UpdateEditedTerrainFilename(openFileDialog.FileName);
                    (e.Item as VSDPropertyGridItemString).Value = openFileDialog.FileName;
                    this.RecreateSiteForm(this.editedSite);
                }
            }
        }
        /// <summary>
        /// Lower-cases the text, then for each character multiplies the total by 16 and adds that
        /// digit's value. Characters other than 1–9 and a–f add 0 but still shift the total, so
        /// "1F" gives 31 and "0x1f" also gives 31. An empty string gives 0, and null throws at
        /// ToLower.
        /// </summary>
        private int FromHexToInt32(string str) {
            int returnValue = 0;
            string hexNumber = str.ToLower();
            string digit;

            for (int index = 0; index < hexNumber.Length; index++) {
                digit = hexNumber.Substring(index, 1);
                returnValue *= 16;

                if (digit.StartsWith("1")) {
                    returnValue += 1;
                }
                if (digit.StartsWith("2")) {
                    returnValue += 2;
                }
                if (digit.StartsWith("3")) {
                    returnValue += 3;
                }
                if (digit.StartsWith("4")) {
                    returnValue += 4;
                }
                if (digit.StartsWith("5")) {
                    returnValue += 5;
                }
                if (digit.StartsWith("6")) {
                    returnValue += 6;
                }
                if (digit.StartsWith("7")) {
                    returnValue += 7;
                }
                if (digit.StartsWith("8")) {
                    returnValue += 8;
                }
                if (digit.StartsWith("9")) {
                    returnValue += 9;
                }
                if (digit.StartsWith("a")) {
                    returnValue += 10;
                }
                if (digit.StartsWith("b")) {
                    returnValue += 11;
                }
                if (digit.StartsWith("c")) {
                    returnValue += 12;
                }
                if (digit.StartsWith("d")) {
                    returnValue += 13;
                }
                if (digit.StartsWith("e")) {
                    returnValue += 14;
                }
                if (digit.StartsWith("f")) {
                    returnValue += 15;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Finds the window by Tag rather than Text, closes it, and builds a new one for the same
        /// site. Only the first match is replaced; if no tag matches, no window is closed or
        /// created.
        /// </summary>
        private unsafe void RecreateSiteForm(void* site) {
            string oldName;
            oldName = General.PGString_To_NETString(&((Site*)site)->name);

            for (int i = 0; i < this.MdiChildren.Length; i++) {
                if (this.MdiChildren[i].Tag != null && string.Compare(this.MdiChildren[i].Tag as string, oldName) == 0) {
                    Form formToClose = this.MdiChildren[i];
                    formToClose.Close();
                    this.CreateFormForSite(site);
                    break;
                }
            }
        }
    }
}
