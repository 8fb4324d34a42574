/*
 * Drives the Groups and Selections pane of a shown main window by calling its private handlers
 * through reflection, then reads the resulting group straight from the native Site structure.
 * OpenSiteWithGroup builds the starting state every test shares. Select stands in for clicking
 * positions in the site window. Members turns a group's stored position names back into .NET
 * strings for comparison.
 */
using System;
using System.Windows.Forms;
using MiveBex_Fireworks.Positions;
using VSDSupport;
using Xunit;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The Groups and Selections pane on an open site window with positions P0…P4.
    /// </summary>
    public unsafe class GroupTests
    {
        // A shown main window whose active site "Stage" holds P0…P4 and the group "Left wing"
        // of P0, P1, P2, made by Add Group from that selection.
        private static SiteForm OpenSiteWithGroup(out MainForm mainForm)
        {
            mainForm = MainWindowTests.StartMainForm();
            // Sets the private libraryFilename field by reflection so the main window has a
            // library file name before AddNewSite runs.
            typeof(MainForm).GetField("libraryFilename", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(mainForm, "p.pos");
            EditSiteForm values = new EditSiteForm();
            values.siteName_text.Text = "Stage";
            MainWindowTests.Call(mainForm, "AddNewSite", values);
            // The site is looked up by the same name given to the edit form, and the positions are
            // added straight on the native site rather than through the UI.
            Site* site = (Site*)mainForm.GetSitePointer("Stage");
            for (int i = 0; i < 5; i++)
                site->AddPosition(UndoTests.Text("P" + i));
            // The test takes the active MDI child as the window of the site just added.
            SiteForm siteForm = (SiteForm)mainForm.ActiveMdiChild;
            Select(mainForm, siteForm, 0, 1, 2);
            MainWindowTests.Field<TextBox>(mainForm, "newGroupName_textBox").Text = "Left wing";
            // The handler is invoked directly with no UI in between, so the group name text box
            // and the selection must both be set before this call.
            MainWindowTests.Call(mainForm, "addGroup_button_Click", mainForm, EventArgs.Empty);
            return siteForm;
        }

        private static void Select(MainForm mainForm, SiteForm siteForm, params int[] indices)
        {
            // Clearing first makes the selection exactly the given indices; with no indices it
            // leaves nothing selected.
            siteForm.DeselectAllPositions();
            foreach (int i in indices)
                siteForm.positionSelected[i] = true;
            // positionSelected is written directly, so this call is what brings the main window's
            // lists in line with it; the selected-positions list checked in
            // DoubleClickSelectsTheGroupsPositions depends on it.
            mainForm.UpdatePositionsList(siteForm);
        }

        private static string[] Members(MainForm mainForm, string groupName)
        {
            // Reads the group from the native site by name, and the loop walks its positionNames
            // in stored order, so the returned array keeps the group's own order.
            Group* group = ((Site*)mainForm.GetSitePointer("Stage"))->GetGroup(UndoTests.Text(groupName));
            string[] names = new string[group->positionNames.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = General.PGString_To_NETString(group->positionNames.Get(i));
            return names;
        }

        [Fact]
        public void GroupListShowsOnlyGroupsOfTheChosenType()
        {
            MainForm mainForm;
            OpenSiteWithGroup(out mainForm);
            ListView groups = MainWindowTests.Field<ListView>(mainForm, "groups_listView");
            // The new group is expected as the first row while the type box is still at its
            // starting index.
            Assert.Equal("Left wing", groups.Items[0].Text);

            // Setting SelectedIndex raises the combo box's change event, so the list is expected
            // to refresh with no direct call.
            MainWindowTests.Field<ComboBox>(mainForm, "groupType_comboBox").SelectedIndex = 1;
            Assert.Empty(groups.Items);
        }

        [Fact]
        public void UpdatePutsTheSelectionInTheChosenGroup()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSiteWithGroup(out mainForm);
            // P3 and P4 replace the selection, so the update must drop P0, P1 and P2 rather than
            // add to them.
            Select(mainForm, siteForm, 3, 4);
            MainWindowTests.Field<ListView>(mainForm, "groups_listView").Items[0].Selected = true;
            // Cleared so the later assert proves the update itself marks the project modified.
            mainForm.projectModified = false;

            MainWindowTests.Call(mainForm, "updateGroup_button_Click", mainForm, EventArgs.Empty);

            Assert.Equal(new[] { "P3", "P4" }, Members(mainForm, "Left wing"));
            Assert.True(mainForm.projectModified);
        }

        [Fact]
        public void DoubleClickSelectsTheGroupsPositions()
        {
            MainForm mainForm;
            SiteForm siteForm = OpenSiteWithGroup(out mainForm);
            Select(mainForm, siteForm, 4);
            // P4 alone is selected first, so the assert shows that the group's positions replace
            // the selection instead of adding to it.
            MainWindowTests.Field<ListView>(mainForm, "groups_listView").Items[0].Selected = true;

            MainWindowTests.Call(mainForm, "groups_listView_DoubleClick", mainForm, EventArgs.Empty);

            Assert.Equal(new[] { true, true, true, false, false }, new[] { siteForm.positionSelected[0], siteForm.positionSelected[1], siteForm.positionSelected[2], siteForm.positionSelected[3], siteForm.positionSelected[4] });
            // Three rows match P0, P1 and P2, showing that the double-click also refreshes the
            // main window's selected-positions list.
            Assert.Equal(3, MainWindowTests.Field<ListView>(mainForm, "selectedPositions_listView").Items.Count);
        }
    }
}
