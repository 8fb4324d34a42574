using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private unsafe void UpdateObjectHierarchy_P(UltraTreeNode treeNode, ObjectHierarchyNode* node, SiteForm form)
        {
            throw new NotImplementedException("issue 15");
        }

        private unsafe void UpdateObjectDatabase_P(ObjectHierarchyNode* node)
        {
            throw new NotImplementedException("issue 15");
        }

        private unsafe void SelectAllObjects_P(ObjectHierarchyNode* node, SiteForm form)
        {
            throw new NotImplementedException("issue 15");
        }

        private unsafe void DestroyHierarchyTree(void* rootNode)
        {
            throw new NotImplementedException("issue 15");
        }

        private unsafe void* CopyHierarchyNode_P(ObjectHierarchyNode* node, ObjectHierarchyTree* tree)
        {
            throw new NotImplementedException("issue 15");
        }

        private unsafe void DuplicateHierarchyTree_P(ObjectHierarchyNode* node, void* rootNode, ObjectHierarchyTree* tree)
        {
            throw new NotImplementedException("issue 15");
        }

        private void ApplyResizeFactorToObjectNode(string nodeName)
        {
            throw new NotImplementedException("issue 15");
        }

        private void ApplyResizeFactorToMetersToObjectNode(string nodeName)
        {
            throw new NotImplementedException("issue 15");
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 15");
        }

        private void deleteObject_menuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue 15");
        }
    }
}
