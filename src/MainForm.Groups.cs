using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;
using MiveBex_Framework.Collections;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lists the site's groups of the type chosen in the combo (index 0 gives type 1,
        /// positions; index 1 gives type 2, objects; as addGroup sets them) and refreshes the
        /// selected-positions list.
        /// </summary>
        public unsafe void UpdateGroupPanel(Form form)
        {
            Site* site = (Site*)GetSitePointer(form.Text);
            int type = this.groupType_comboBox.SelectedIndex + 1;

            this.groups_listView.Items.Clear();
            for (int i = 0; i < site->numGroups; i++)
            {
                Group* group = site->GetGroup(i);
                if (group->type == type)
                {
                    this.groups_listView.Items.Add(VSDSupport.General.PGString_To_NETString(&group->name));
                }
            }
            UpdatePositionsList(form);
        }

        /// <summary>
        /// Replaces the members of the group selected in the list with the positions the
        /// selected-positions list shows now, as addGroup fills a new group.
        /// </summary>
        private unsafe void updateGroup_button_Click(object sender, EventArgs e)
        {
            SiteForm siteForm = this.ActiveMdiChild as SiteForm;
            if (siteForm == null || this.groups_listView.SelectedIndices.Count != 1)
            {
                return;
            }
            Site* site = (Site*)GetSitePointer(siteForm.Text);
            string groupName = this.groups_listView.Items[this.groups_listView.SelectedIndices[0]].Text;
            MiveBex_Framework.Collections.String* group_name_pgs = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(groupName);

            // The engine's member list cannot be emptied, so the group is made anew under its
            // name and type.
            int type = site->GetGroup(group_name_pgs)->type;
            site->RemoveGroup(group_name_pgs);
            site->AddGroup(group_name_pgs);
            Group* group = site->GetGroup(group_name_pgs);
            group->type = type;
            Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(group_name_pgs);

            for (int i = 0; i < this.selectedPositions_listView.Items.Count; i++)
            {
                MiveBex_Framework.Collections.String* position_pgs = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(this.selectedPositions_listView.Items[i].SubItems[0].Text);
                group->positionNames.Add(position_pgs);
                Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(position_pgs);
            }
            this.projectModified = true;

            // The group now comes last; it stays selected in the list.
            UpdateGroupPanel(siteForm);
            foreach (ListViewItem item in this.groups_listView.Items)
            {
                item.Selected = (item.Text == groupName);
            }
        }

        /// <summary>
        /// Selects the members of the double-clicked group in the site, and shows that in the
        /// views and the selected-positions list.
        /// </summary>
        private unsafe void groups_listView_DoubleClick(object sender, EventArgs e)
        {
            SiteForm siteForm = this.ActiveMdiChild as SiteForm;
            if (siteForm == null || this.groups_listView.SelectedIndices.Count != 1)
            {
                return;
            }
            Site* site = (Site*)GetSitePointer(siteForm.Text);
            MiveBex_Framework.Collections.String* group_name_pgs = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(this.groups_listView.Items[this.groups_listView.SelectedIndices[0]].Text);
            Group* group = site->GetGroup(group_name_pgs);
            Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(group_name_pgs);

            siteForm.DeselectAllPositions();
            for (int i = 0; i < site->numPositions; i++)
            {
                for (int j = 0; j < group->positionNames.Count; j++)
                {
                    if (site->GetPosition(i)->position_name.Compare(group->positionNames.Get(j)) == 0)
                    {
                        siteForm.positionSelected[i] = true;
                    }
                }
            }
            siteForm.RedrawAllViewports();
            UpdatePositionsList(siteForm);
        }

        /// <summary>
        /// Edit > Undo and Redo: steps the active site back or forward, then redraws its views,
        /// grid and lists.
        /// </summary>
        private unsafe void UndoRedoActiveSite(bool redo)
        {
            SiteForm siteForm = this.ActiveMdiChild as SiteForm;
            if (siteForm == null)
            {
                return;
            }
            if (redo)
            {
                Redo(siteForm.Text);
            }
            else
            {
                Undo(siteForm.Text);
            }
            UpdateGrids(GetSitePointer(siteForm.Text));
            UpdateGroupPanel(siteForm);
            // The objects are refreshed as after any change of the hierarchy: the selection is
            // kept, the property grid shows the restored node, the views are redrawn and the
            // project is marked.
            ObjectHierarchyChanged(siteForm);
        }
    }
}
