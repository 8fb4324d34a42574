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
            switch (e.Tool.Key)
            {
                // File
                case "quit":
                    Close();
                    break;

                // Window
                case "cascade":
                    LayoutMdi(MdiLayout.Cascade);
                    break;
                case "tileHorizontally":
                    LayoutMdi(MdiLayout.TileHorizontal);
                    break;
                case "tileVertically":
                    LayoutMdi(MdiLayout.TileVertical);
                    break;
                case "minimizeAll":
                    foreach (Form form in MdiChildren)
                        form.WindowState = FormWindowState.Minimized;
                    break;
                case "restoreAll":
                    foreach (Form form in MdiChildren)
                        form.WindowState = FormWindowState.Normal;
                    break;

                // Panels: the menu-item twins show or close the pane, the check follows it
                case "showLibraryWindow":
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
                    if (ultraDockManager1.ControlPanes["keyframing"].Closed)
                        ultraDockManager1.ControlPanes["keyframing"].Show();
                    else
                        ultraDockManager1.ControlPanes["keyframing"].Close();
                    (e.Tool as StateButtonTool).Checked = !ultraDockManager1.ControlPanes["keyframing"].Closed;
                    break;

                // Toolbars: ToolbarModified keeps the checks in step
                case "showMainToolbar":
                    ultraToolbarsManager1.Toolbars["ToolBox"].Visible = (e.Tool as StateButtonTool).Checked;
                    break;
                case "showPreferencesToolbar":
                    ultraToolbarsManager1.Toolbars["PreferencesToolbar"].Visible = (e.Tool as StateButtonTool).Checked;
                    break;

                // Layout
                case "openLayout":
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "Layout (*.Layout)|*.Layout";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                        OpenLayout(openFileDialog.FileName);
                    break;
                }
                case "saveLayout":
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "Layout (*.Layout)|*.Layout";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        SaveLayout(saveFileDialog.FileName);
                    break;
                }
                case "saveLayoutAsDefault":
                    SaveLayout(Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector\QuaviVel.Layout");
                    break;

                // Help
                case "userGuide":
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
            }
        }

        /// <summary>
        /// Reads what SaveLayout writes: one byte per pane (the keyframing one only when
        /// activatedVersion is 256), then the dock and toolbar binary layouts.
        /// </summary>
        private void OpenLayout(string filename)
        {
            string[] paneKeys = { "library", "tool_options", "groups_selections", "positions_grid", "object_hierarchy", "keyframing" };
            string[] toolKeys = { "showLibraryWindow", "showToolOptionsWindow", "showGroupsAndSelectionsWindow", "showPositionGridsWindow", "showObjectHierarchyWindow", "showKeyframingWindow" };
            int paneCount = (this.activatedVersion == 256) ? 6 : 5;
            bool[] paneOpen = new bool[paneCount];

            Stream s = new FileStream(filename, FileMode.Open);
            for (int i = 0; i < paneCount; i++)
                paneOpen[i] = (s.ReadByte() == 1);
            this.ultraDockManager1.LoadFromBinary(s);
            this.ultraToolbarsManager1.LoadFromBinary(s);
            s.Close();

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
            font = Module1.@new((uint)sizeof(MiveBex_Framework.Graphics.Font));
            fontInitialized = true;
        }

        /// <summary>
        /// Opens the user guide shipped beside the program with the system's opener.
        /// </summary>
        private void ShowUserGuide()
        {
            System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserGuide.html"));
        }
    }
}
