/*
 * Pushes the stored options onto the main window and opens the preferences dialog. ApplyOptions
 * reads colours from the options table through GetOptionColor and paints the tool options, groups,
 * position grids, library and editor controls. It then sets the Preferences toolbar's state
 * buttons from the flags and redraws each site window. ShowPreferences copies the same options
 * into a new PreferenceForm, connects both of its OK buttons to preferences_applyOptions and shows
 * it modally.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the options on the program: the panels take the colours COLOR_TYPE names for them,
        /// the Preferences toolbar's checks follow the flags and every site window redraws.
        /// </summary>
        public void ApplyOptions()
        {
            // Tool options
            toolOptions_panel.BackColor = GetOptionColor(COLOR_TYPE.COLOR_TOOL_OPTIONS_BACK_COLOR);
            // The labels in the tool header take the panel's text colour, so they match it.
            toolOptions_panel.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_TOOL_OPTIONS_TEXT_COLOR);
            tool_ultraLabel.Appearance.ForeColor = toolOptions_panel.ForeColor;
            toolName_ultraLabel.Appearance.ForeColor = toolOptions_panel.ForeColor;

            // Groups and selections
            groupsAndPositions_panel.BackColor = GetOptionColor(COLOR_TYPE.COLOR_GROUPS_AND_POSITIONS_BACK_COLOR);
            groups_groupBox.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_GROUPS_AND_POSITIONS_TEXT_COLOR);
            selectedPositions_groupBox.ForeColor = groups_groupBox.ForeColor;

            // Position grids, with the grid of each site tab and the objects grid
            positionDatabase_panel.BackColor = GetOptionColor(COLOR_TYPE.COLOR_POSITION_GRIDS_BACK_COLOR);
            positionDatabase_panel.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_POSITION_GRIDS_TEXT_COLOR);
            // A tab is painted only when its first control is an UltraGrid. Empty tabs and tabs
            // led by another control are skipped.
            for (int i = 0; i < grid_ultraTabControl.Tabs.Count; i++)
            {
                Control.ControlCollection tabControls = grid_ultraTabControl.Tabs[i].TabPage.Controls;
                UltraGrid grid = (tabControls.Count > 0) ? tabControls[0] as UltraGrid : null;
                if (grid != null)
                {
                    grid.DisplayLayout.Appearance.BackColor = positionDatabase_panel.BackColor;
                    grid.DisplayLayout.Appearance.ForeColor = positionDatabase_panel.ForeColor;
                }
            }
            // The objects grid takes only the back colour. Its text colour is not set here.
            objectDatabase_ultraGrid.DisplayLayout.Appearance.BackColor = positionDatabase_panel.BackColor;

            // Library
            library_panel.BackColor = GetOptionColor(COLOR_TYPE.COLOR_LIBRARY_BACK_COLOR);
            library_panel.ForeColor = GetOptionColor(COLOR_TYPE.COLOR_LIBRARY_TEXT_COLOR);
            library_tree.Appearance.BackColor = library_panel.BackColor;
            library_tree.Appearance.ForeColor = library_panel.ForeColor;
            libraryPanel_propertyGrid.CommandsBackColor = library_panel.BackColor;
            libraryPanel_propertyGrid.CommandsForeColor = library_panel.ForeColor;

            // Editor controls: the lists and text boxes one types in or picks from
            Color editorBackColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR);
            Color editorTextColor = GetOptionColor(COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR);
            // The lists and the text box share one back colour and one text colour. The
            // Infragistics editors below take the same pair through their Appearance.
            Control[] editors = { groups_listView, selectedPositions_listView, newGroupName_textBox };
            foreach (Control editor in editors)
            {
                editor.BackColor = editorBackColor;
                editor.ForeColor = editorTextColor;
            }
            UltraTextEditor[] textEditors = { positionName_ultraTextEditor, vectorYPan_ultraTextEditor, vectorYTilt_ultraTextEditor };
            foreach (UltraTextEditor textEditor in textEditors)
            {
                textEditor.Appearance.BackColor = editorBackColor;
                textEditor.Appearance.ForeColor = editorTextColor;
            }

            // The Preferences toolbar shows the flags (setting Checked raises no ToolClick)
            (ultraToolbarsManager1.Tools["textureFiltering"] as StateButtonTool).Checked = options.textureFiltering;
            (ultraToolbarsManager1.Tools["wireframe"] as StateButtonTool).Checked = options.wireframe;
            (ultraToolbarsManager1.Tools["showGrid"] as StateButtonTool).Checked = options.showGrid;
            (ultraToolbarsManager1.Tools["flatShading"] as StateButtonTool).Checked = options.flatShading;
            (ultraToolbarsManager1.Tools["showSky"] as StateButtonTool).Checked = options.showSky;
            (ultraToolbarsManager1.Tools["showTerrain"] as StateButtonTool).Checked = options.showTerrain;

            // Site windows draw with the view colours, grid, vector length and flags
            foreach (Form child in MdiChildren)
            {
                SiteForm siteForm = child as SiteForm;
                // Children that are not SiteForm are skipped.
                if (siteForm != null)
                    siteForm.RedrawAllViewports();
            }
        }

        // An options colour (0x00RRGGBB) made opaque.
        private Color GetOptionColor(COLOR_TYPE type)
        {
            // OR-ing in 0xff000000 sets alpha to 255, so 0x00336699 becomes 0xFF336699. unchecked
            // lets this constant, which is above int.MaxValue, be cast to int.
            return Color.FromArgb(options.colors[(int)type] | unchecked((int)0xff000000));
        }

        /// <summary>
        /// Edit > Preferences: opens PreferenceForm as preferenceForm showing the current options;
        /// its Apply buttons run preferences_applyOptions.
        /// </summary>
        private unsafe void ShowPreferences()
        {
            preferenceForm = new PreferenceForm();
            preferenceForm.Text = messages.getMessage("Mnu3DPShowPreferencesToolbar");
            preferenceForm.textureFiltering_checkBox.Checked = options.textureFiltering;
            preferenceForm.wireframe_checkBox.Checked = options.wireframe;
            preferenceForm.showGrid_checkBox.Checked = options.showGrid;
            preferenceForm.flatShading_checkBox.Checked = options.flatShading;
            preferenceForm.showSky_checkBox.Checked = options.showSky;
            preferenceForm.showTerrain_checkBox.Checked = options.showTerrain;
            preferenceForm.showWizardAtStartup_checkBox.Checked = options.showWizardAtStartup;
            // mouseSensitivity must lie between the track bar's Minimum and Maximum, or setting
            // Value throws.
            preferenceForm.mouseSensitivity_trackBar.Value = options.mouseSensitivity;
            preferenceForm.vectorLength_textBox.Text = options.vectorLength.ToString();
            // The 256 colour entries are copied one by one into the dialog's table, so both tables
            // must hold at least that many.
            for (int i = 0; i < 256; i++)
                preferenceForm.colors[i] = options.colors[i];

            // Both OK buttons run the same handler.
            preferenceForm.ok_button.Click += new EventHandler(preferences_applyOptions);
            preferenceForm.ok2_button.Click += new EventHandler(preferences_applyOptions);

            preferenceForm.ShowDialog(this);
            // ShowDialog blocks until the dialog closes. The field is then cleared, so here it
            // holds the form only for the dialog's lifetime.
            preferenceForm = null;
        }
    }
}
