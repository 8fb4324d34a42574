using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;

using HSSFWorkbook = NPOI.HSSF.UserModel.HSSFWorkbook;
using ISheet = NPOI.SS.UserModel.ISheet;
using IRow = NPOI.SS.UserModel.IRow;
using ICell = NPOI.SS.UserModel.ICell;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // The columns of a position grid. Pan and tilt must stay at 4 and 5: siteGrid_AfterCellUpdate
        // reads them from there.
        static readonly string[] gridColumns = { "Position Name", "X Coord.", "Y Coord.", "Z Coord.", "Vector Y Pan", "Vector Y Tilt", "Linked Object" };

        /// <summary>
        /// One tab per site, keyed and captioned by the site's name, holding a grid over the site's
        /// positions. The tab that was selected stays selected when its site still exists.
        /// </summary>
        public unsafe void LoadGrids()
        {
            SiteLibrary* siteLibrary = (SiteLibrary*)library;
            string selectedKey = (grid_ultraTabControl.SelectedTab != null) ? grid_ultraTabControl.SelectedTab.Key : null;

            ClearGrids();
            for (int i = 0; i < siteLibrary->numSites; i++)
            {
                Site* site = siteLibrary->GetSite(i);
                string siteName = VSDSupport.General.PGString_To_NETString(&site->name);
                UltraTab tab = grid_ultraTabControl.Tabs.Add(siteName, siteName);
                UltraGrid grid = new UltraGrid();
                UltraDataSource dataSource = new UltraDataSource();

                for (int c = 0; c < gridColumns.Length; c++)
                    dataSource.Band.Columns.Add(gridColumns[c]);
                grid.DataSource = dataSource;
                grid.Dock = DockStyle.Fill;
                grid.ContextMenu = gridContextMenu;
                grid.KeyDown += new KeyEventHandler(siteGrid_KeyDown);
                grid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(siteGrid_BeforeCellUpdate);
                grid.AfterCellUpdate += new CellEventHandler(siteGrid_AfterCellUpdate);
                tab.TabPage.Controls.Add(grid);

                FillGrid(site, dataSource);
            }

            if (selectedKey != null && grid_ultraTabControl.Tabs[selectedKey] != null)
                grid_ultraTabControl.SelectedTab = grid_ultraTabControl.Tabs[selectedKey];
        }

        /// <summary>
        /// Refills the rows of the site's tab; a site without a tab yet gets all grids rebuilt.
        /// </summary>
        public unsafe void UpdateGrids(void* site)
        {
            UltraTab tab = grid_ultraTabControl.Tabs[VSDSupport.General.PGString_To_NETString(&((Site*)site)->name)];

            if (tab == null)
                LoadGrids();
            else
                FillGrid((Site*)site, (tab.TabPage.Controls[0] as UltraGrid).DataSource as UltraDataSource);
        }

        // One row per position, in the site's order, so a row's index is its position's index.
        private unsafe void FillGrid(Site* site, UltraDataSource dataSource)
        {
            dataSource.Rows.Clear();
            for (int i = 0; i < site->numPositions; i++)
                dataSource.Rows.Add(PositionRowValues(site, site->GetPosition(i)));
        }

        // The grid values of a position: coordinates scaled as siteGrid_AfterCellUpdate scales them
        // back (by stageSize / 1000), the direction vector as pan and tilt in degrees.
        private unsafe object[] PositionRowValues(Site* site, Position* position)
        {
            float factor = site->stageSize / 1000.0f;
            float pan, tilt;

            FromCoordToPolar(position->direction_vector_x, position->direction_vector_y, position->direction_vector_z, &pan, &tilt);
            return new object[] {
                VSDSupport.General.PGString_To_NETString(&position->position_name),
                Convert.ToString(TrimFloatValue(position->coordinates_x * factor, 3)),
                Convert.ToString(TrimFloatValue(position->coordinates_y * factor, 3)),
                Convert.ToString(TrimFloatValue(position->coordinates_z * factor, 3)),
                Convert.ToString(TrimFloatValue(pan, 3)),
                Convert.ToString(TrimFloatValue(tilt, 3)),
                VSDSupport.General.PGString_To_NETString(&position->linkedObject) };
        }

        // Writes a grid row's values (all but the name) into the position with the row's index.
        // The direction is turned only when pan or tilt differ from what the grid shows for it.
        private unsafe void SetPositionFromRow(void* site, UltraDataRow row)
        {
            float pan, tilt;

            for (int c = 1; c < gridColumns.Length; c++)
                UpdateLibraryPosition(site, row.Index, gridColumns[c], Convert.ToString(row[c]));

            Position* position = ((Site*)site)->GetPosition(row.Index);
            FromCoordToPolar(position->direction_vector_x, position->direction_vector_y, position->direction_vector_z, &pan, &tilt);
            if (Module1.ToSingleOrZero(row["Vector Y Pan"]) != TrimFloatValue(pan, 3) || Module1.ToSingleOrZero(row["Vector Y Tilt"]) != TrimFloatValue(tilt, 3))
            {
                FromPolarToCoord(Module1.ToSingleOrZero(row["Vector Y Pan"]), Module1.ToSingleOrZero(row["Vector Y Tilt"]), &position->direction_vector_x, &position->direction_vector_y, &position->direction_vector_z);
                AdjustVectors(&position->direction_vector_x, &position->zero_vector_x, &position->side_vector_x);
            }
        }

        // After the positions of a site changed: its grid, views and selected list follow.
        private unsafe void RefreshPositions(string siteName)
        {
            SiteForm siteForm = SearchSiteForm(siteName) as SiteForm;

            UpdateGrids(GetSitePointer(siteName));
            if (siteForm != null)
            {
                siteForm.RedrawAllViewports();
                UpdatePositionsList(siteForm);
            }
            projectModified = true;
        }

        // A new position at the index starts without flags in the site's window, if it is open.
        private void ClearPositionFlags(string siteName, int index)
        {
            SiteForm siteForm = SearchSiteForm(siteName) as SiteForm;
            if (siteForm != null)
                siteForm.ClearPositionFlags(index);
        }

        // The window of the site whose grid tab is selected (the active site), or null.
        private SiteForm ActiveSiteForm()
        {
            if (grid_ultraTabControl.SelectedTab == null)
                return null;
            return SearchSiteForm(grid_ultraTabControl.SelectedTab.Text) as SiteForm;
        }

        /// <summary>
        /// Lists the site's selected positions and shows the site's grid tab.
        /// </summary>
        public unsafe void UpdatePositionsList(Form form)
        {
            SiteForm siteForm = form as SiteForm;
            Site* site = (Site*)GetSitePointer(siteForm.Text);

            selectedPositions_listView.Items.Clear();
            for (int i = 0; i < site->numPositions; i++)
            {
                if (siteForm.positionSelected[i])
                    selectedPositions_listView.Items.Add(VSDSupport.General.PGString_To_NETString(&site->GetPosition(i)->position_name));
            }

            if (grid_ultraTabControl.Tabs[siteForm.Text] != null)
                grid_ultraTabControl.SelectedTab = grid_ultraTabControl.Tabs[siteForm.Text];
        }

        /// <summary>
        /// The keyframing panel's choices: the site's objects (the hierarchy below the root) and
        /// its positions.
        /// </summary>
        public unsafe void UpdateObjectsList(Form form)
        {
            Site* site = (Site*)GetSitePointer(form.Text);
            ArrayList nodes = new ArrayList();

            objectToModify_comboBox.Items.Clear();
            startingPosition_comboBox.Items.Clear();

            // Depth first, parents before their children.
            nodes.Add((IntPtr)site->GetRootNode()->firstChild);
            while (nodes.Count > 0)
            {
                ObjectHierarchyNode* node = (ObjectHierarchyNode*)(IntPtr)nodes[nodes.Count - 1];
                nodes.RemoveAt(nodes.Count - 1);
                if (node == null)
                    continue;
                objectToModify_comboBox.Items.Add(VSDSupport.General.PGString_To_NETString(&node->id));
                nodes.Add((IntPtr)node->nextSibling);
                nodes.Add((IntPtr)node->firstChild);
            }

            for (int i = 0; i < site->numPositions; i++)
                startingPosition_comboBox.Items.Add(VSDSupport.General.PGString_To_NETString(&site->GetPosition(i)->position_name));
        }

        /// <summary>
        /// Selects/deselects (show false) or hides/shows (show true) the positions chosen in the
        /// grid, or all of them when "All Positions" is checked. They all take the opposite of the
        /// first one's state.
        /// </summary>
        public unsafe void Select_Show_Positions(bool show)
        {
            SiteForm siteForm = ActiveSiteForm();

            if (siteForm == null)
                return;

            UltraGrid grid = grid_ultraTabControl.SelectedTab.TabPage.Controls[0] as UltraGrid;
            RowsCollection rows = allPositions_checkBox.Checked ? grid.Rows : grid.Selected.Rows;
            bool* flags = show ? siteForm.positionHidden : siteForm.positionSelected;

            if (rows.Count == 0)
                return;

            bool state = !flags[rows[0].Index];
            for (int i = 0; i < rows.Count; i++)
                flags[rows[i].Index] = state;

            siteForm.RedrawAllViewports();
            UpdatePositionsList(siteForm);
        }

        /// <summary>
        /// Locks or unlocks the active site's selected positions (by the first one's state); the
        /// tools leave locked positions where they are.
        /// </summary>
        private unsafe void LockUnlockPositions()
        {
            SiteForm siteForm = ActiveSiteForm();
            int first = -1;

            if (siteForm == null)
                return;

            int count = ((Site*)GetSitePointer(siteForm.Text))->numPositions;
            for (int i = count - 1; i >= 0; i--)
            {
                if (siteForm.positionSelected[i])
                    first = i;
            }
            if (first < 0)
                return;

            bool state = !siteForm.positionLocked[first];
            for (int i = 0; i < count; i++)
            {
                if (siteForm.positionSelected[i])
                    siteForm.positionLocked[i] = state;
            }
            siteForm.RedrawAllViewports();
        }

        /// <summary>
        /// Adds the clipboard's positions to the active site; a name the site has already gets
        /// the next free one made from it.
        /// </summary>
        private unsafe void PastePositionsOnGrid()
        {
            string siteName = grid_ultraTabControl.SelectedTab.Text;
            Site* site = (Site*)GetSitePointer(siteName);
            Site* held = clipboard.GetPositions();

            if (held->numPositions == 0)
                return;

            AddPositionsToUR(siteName);
            for (int i = 0; i < held->numPositions; i++)
            {
                Position* from = held->GetPosition(i);
                string name = VSDSupport.General.PGString_To_NETString(&from->position_name);
                MiveBex_Framework.Collections.String* key = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(name);

                if (site->GetPosition(key) != null)
                {
                    MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(key);
                    key = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(GetFreePositionName(siteName, name));
                }
                site->AddPosition(key);
                ClearPositionFlags(siteName, site->numPositions - 1);
                Clipboard.CopyPosition(site->GetPosition(key), from);
                MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(key);
            }
            RefreshPositions(siteName);
        }

        /// <summary>
        /// Adds a position at the origin of the active site, named from the panel (or "P_n"), its
        /// direction from the panel's pan and tilt when either is given.
        /// </summary>
        private unsafe void createPosition_ultraButton_Click(object sender, EventArgs e)
        {
            if (libraryFilename.Length == 0)
            {
                VSDSupport.Messages.ShowMessageBox(messages.getMessage("Frm3DPErrorMessage_Title"), messages.getMessage("Frm3DPErrorMessage_ProjectNotCreated"));
                return;
            }
            if (grid_ultraTabControl.SelectedTab == null)
                return;

            string siteName = grid_ultraTabControl.SelectedTab.Text;
            Site* site = (Site*)GetSitePointer(siteName);
            string name = positionName_ultraTextEditor.Text;

            if (name.Length == 0)
                name = GetFreePositionName(siteName, "P");

            MiveBex_Framework.Collections.String* key = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(name);
            if (site->GetPosition(key) != null)
            {
                VSDSupport.Messages.ShowMessageBox(messages.getMessage("Frm3DPErrorMessage_Title"), messages.getMessage("Msg3DPMessageBox_PositionExists"));
            }
            else
            {
                AddPositionsToUR(siteName);
                site->AddPosition(key);
                ClearPositionFlags(siteName, site->numPositions - 1);
                if (vectorYPan_ultraTextEditor.Text.Length > 0 || vectorYTilt_ultraTextEditor.Text.Length > 0)
                {
                    Position* position = site->GetPosition(key);
                    FromPolarToCoord(Module1.ToSingleOrZero(vectorYPan_ultraTextEditor.Text), Module1.ToSingleOrZero(vectorYTilt_ultraTextEditor.Text), &position->direction_vector_x, &position->direction_vector_y, &position->direction_vector_z);
                    AdjustVectors(&position->direction_vector_x, &position->zero_vector_x, &position->side_vector_x);
                }
                RefreshPositions(siteName);
            }
            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(key);
        }

        /// <summary>
        /// F9: the selected rows take the first selected row's values (all but the names).
        /// </summary>
        private unsafe void FillDown(UltraGrid grid, UltraDataSource dataSource)
        {
            void* site = GetSitePointer(grid_ultraTabControl.SelectedTab.Text);
            RowsCollection rows = grid.Selected.Rows;

            for (int r = 1; r < rows.Count; r++)
            {
                UltraDataRow row = dataSource.Rows[rows[r].Index];
                for (int c = 1; c < gridColumns.Length; c++)
                    row[c] = dataSource.Rows[rows[0].Index][c];
                SetPositionFromRow(site, row);
            }
        }

        private void importFromExcel_menuItem_Click(object sender, EventArgs e)
        {
            if (grid_ultraTabControl.SelectedTab == null)
                return;

            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "Excel worksheet (*.xls)|*.xls";
            if (openDialog.ShowDialog() == DialogResult.OK)
                ImportFromExcel(grid_ultraTabControl.SelectedTab.Text, openDialog.FileName);
        }

        /// <summary>
        /// Reads a sheet as Export to Excel writes it (a header row of column names, then one row
        /// per position) into the site: rows are matched by "Position Name", new names are added.
        /// Columns the grid does not have are skipped.
        /// </summary>
        private unsafe void ImportFromExcel(string siteName, string fileName)
        {
            Site* site = (Site*)GetSitePointer(siteName);
            UltraDataSource dataSource = (grid_ultraTabControl.Tabs[siteName].TabPage.Controls[0] as UltraGrid).DataSource as UltraDataSource;
            ISheet sheet;

            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                    sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            }
            catch (Exception)
            {
                VSDSupport.Messages.ShowMessageBox(messages.getMessage("Frm3DPErrorMessage_Title"), messages.getMessage("Msg3DPMessageBox_SiteNotRead") + " " + fileName);
                return;
            }

            IRow header = sheet.GetRow(0);
            if (header == null)
                return;
            string[] columns = new string[header.LastCellNum < 0 ? 0 : header.LastCellNum];
            int nameColumn = -1;
            for (int c = 0; c < columns.Length; c++)
            {
                columns[c] = CellText(header.GetCell(c));
                if (Array.IndexOf(gridColumns, columns[c]) < 1)
                {
                    if (columns[c] == "Position Name")
                        nameColumn = c;
                    columns[c] = null;
                }
            }
            if (nameColumn < 0)
                return;

            AddPositionsToUR(siteName);
            for (int r = 1; r <= sheet.LastRowNum; r++)
            {
                IRow sheetRow = sheet.GetRow(r);
                string name = (sheetRow == null) ? "" : CellText(sheetRow.GetCell(nameColumn));
                if (name.Length == 0)
                    continue;

                // The row of that name, or a new position and row at the end.
                UltraDataRow row = null;
                for (int i = 0; i < dataSource.Rows.Count && row == null; i++)
                {
                    if (Convert.ToString(dataSource.Rows[i]["Position Name"]) == name)
                        row = dataSource.Rows[i];
                }
                if (row == null)
                {
                    MiveBex_Framework.Collections.String* key = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(name);
                    site->AddPosition(key);
                    ClearPositionFlags(siteName, site->numPositions - 1);
                    row = dataSource.Rows.Add(PositionRowValues(site, site->GetPosition(key)));
                    MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(key);
                }

                for (int c = 0; c < columns.Length; c++)
                {
                    if (columns[c] != null)
                        row[columns[c]] = CellText(sheetRow.GetCell(c));
                }
                SetPositionFromRow(site, row);
            }
            RefreshPositions(siteName);
        }

        private static string CellText(ICell cell)
        {
            return (cell == null) ? "" : cell.ToString().Trim();
        }
    }
}
