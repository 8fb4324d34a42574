using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using MiveBex_Fireworks.Positions;
using MiveBex_Framework.Collections;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds a tree node (key and text = node id) for every child of node under treeNode, marks
        /// the nodes selected in the site form, and expands the branch.
        /// </summary>
        private unsafe void UpdateObjectHierarchy_P(UltraTreeNode treeNode, ObjectHierarchyNode* node, SiteForm form)
        {
            if (form.selectedObjects.Contains(treeNode.Key))
                treeNode.Selected = true;
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
            {
                string id = VSDSupport.General.PGString_To_NETString(&child->id);
                UpdateObjectHierarchy_P(treeNode.Nodes.Add(id, id), child, form);
            }
            treeNode.Expand();
        }

        /// <summary>
        /// Adds a grid row (name, father's name) for every object (a node with a model file) below
        /// node.
        /// </summary>
        private unsafe void UpdateObjectDatabase_P(ObjectHierarchyNode* node)
        {
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
            {
                if (VSDSupport.General.PGString_To_NETString(&child->sourceFilename).Length > 0)
                    objectDatabase_ultraDataSource.Rows.Add(new object[] {
                        VSDSupport.General.PGString_To_NETString(&child->id),
                        VSDSupport.General.PGString_To_NETString(&node->id) });
                UpdateObjectDatabase_P(child);
            }
        }

        /// <summary>
        /// Adds every object (a node with a model file) below node to the form's selection.
        /// </summary>
        private unsafe void SelectAllObjects_P(ObjectHierarchyNode* node, SiteForm form)
        {
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
            {
                if (VSDSupport.General.PGString_To_NETString(&child->sourceFilename).Length > 0)
                    form.selectedObjects.Add(VSDSupport.General.PGString_To_NETString(&child->id));
                SelectAllObjects_P(child, form);
            }
        }

        /// <summary>
        /// Frees a detached copy made by CopyHierarchyNode_P, with all its children.
        /// </summary>
        private unsafe void DestroyHierarchyTree(void* rootNode)
        {
            ObjectHierarchyNode* node = (ObjectHierarchyNode*)rootNode;
            if (node == null)
                return;
            ObjectHierarchyNode* child = node->firstChild;
            while (child != null)
            {
                ObjectHierarchyNode* next = child->nextSibling;
                DestroyHierarchyTree(child);
                child = next;
            }
            node->id.Destroy();
            node->sourceFilename.Destroy();
            Pointer<ObjectHierarchyNode>.DestructorOperatorDelete(node);
        }

        /// <summary>
        /// A detached deep copy of node and its children (null for no node).
        /// </summary>
        private unsafe void* CopyHierarchyNode_P(ObjectHierarchyNode* node, ObjectHierarchyTree* tree)
        {
            if (node == null)
                return null;
            ObjectHierarchyNode* copy = Pointer<ObjectHierarchyNode>.AllocateAndConstruct();
            copy->id.Assign(&node->id);
            CopyNodeData(copy, node);
            ObjectHierarchyNode** link = &copy->firstChild;
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
            {
                *link = (ObjectHierarchyNode*)CopyHierarchyNode_P(child, tree);
                (*link)->parent = copy;
                link = &(*link)->nextSibling;
            }
            return copy;
        }

        /// <summary>
        /// Adds a duplicate of the copied tree rootNode under node (the root when node is null).
        /// Ids already in the tree get a number, so the same copy can be pasted again.
        /// </summary>
        private unsafe void DuplicateHierarchyTree_P(ObjectHierarchyNode* node, void* rootNode, ObjectHierarchyTree* tree)
        {
            ObjectHierarchyNode* source = (ObjectHierarchyNode*)rootNode;
            if (source == null)
                return;
            if (node == null)
                node = tree->GetRoot();
            String* id = (String*)VSDSupport.General.NETString_To_PGString(UniqueNodeId(tree, VSDSupport.General.PGString_To_NETString(&source->id)));
            tree->AddNode(&node->id, id);
            ObjectHierarchyNode* duplicate = tree->FindNode(id);
            Pointer<String>.DestructorOperatorDelete(id);
            CopyNodeData(duplicate, source);
            for (ObjectHierarchyNode* child = source->firstChild; child != null; child = child->nextSibling)
                DuplicateHierarchyTree_P(duplicate, child, tree);
        }

        // The Apply buttons of the resize panels (percentage / to meters), on the active site.
        private void ApplyResizeFactorToObjectNode(string nodeName)
        {
            ResizeObjectNode(ActiveMdiChild as SiteForm, nodeName, false);
        }

        private void ApplyResizeFactorToMetersToObjectNode(string nodeName)
        {
            ResizeObjectNode(ActiveMdiChild as SiteForm, nodeName, true);
        }

        /// <summary>
        /// Scales the node and its subtree about the node's origin, with the tool options (the
        /// background options for "root", else the object options): by the percentage, or so that
        /// the box round its objects measures the x/y/z measures in meters. Axes turned off, and
        /// empty measures, keep their size. The site's positions are scaled too when the options
        /// say so. Undo is recorded.
        /// </summary>
        private unsafe void ResizeObjectNode(SiteForm form, string nodeName, bool toMeters)
        {
            if (form == null)
                return;
            Site* site = (Site*)GetSitePointer(form.Text);
            String* id = (String*)VSDSupport.General.NETString_To_PGString(nodeName);
            ObjectHierarchyNode* node = site->FindNode(id);
            Pointer<String>.DestructorOperatorDelete(id);
            if (node == null)
                return;
            ResizeBackgroundOptions o = nodeName == "root" ? resizeBackgroundOptions : resizeObjectOptions;
            float percent = Module1.ToSingleOrZero(o.resizeFactor) / 100;
            BoundingBox box = form.GetSelectedObjectBoundingBox(nodeName);
            float*[] corners = { box.px, box.py, box.pz };
            string[] measures = { o.xMeasure, o.yMeasure, o.zMeasure };
            bool[] allowed = { o.xResize, o.yResize, o.zResize };
            float[] scale = { 1, 1, 1 };
            for (int axis = 0; axis < 3; axis++)
            {
                // Corner 7 of the box is its maximum, corner 0 its minimum; its size in metres.
                float size = (corners[axis][7] - corners[axis][0]) * site->stageSize / 1000;
                float measure = Module1.ToSingleOrZero(measures[axis]);
                if (allowed[axis] && !toMeters && percent > 0)
                    scale[axis] = percent;
                else if (allowed[axis] && toMeters && measure > 0 && size > 0)
                    scale[axis] = measure / size;
            }
            if (o.resizePositionsToo)
                AddPositionsAndObjectsToUR(form.Text);
            else
                AddObjectsToUR(form.Text);
            float px = node->origin.x, py = node->origin.y, pz = node->origin.z;
            ScaleNode(node, px, py, pz, scale[0], scale[1], scale[2]);
            if (o.resizePositionsToo)
            {
                for (int i = 0; i < site->numPositions; i++)
                {
                    Position* p = site->GetPosition(i);
                    p->coordinates_x = px + (p->coordinates_x - px) * scale[0];
                    p->coordinates_y = py + (p->coordinates_y - py) * scale[1];
                    p->coordinates_z = pz + (p->coordinates_z - pz) * scale[2];
                }
                UpdateGrids(site);
            }
            projectModified = true;
            FillObjectHierarchyPropertyGrid(form);
            form.RedrawAllViewports();
        }

        private unsafe void ScaleNode(ObjectHierarchyNode* node, float px, float py, float pz, float sx, float sy, float sz)
        {
            node->origin.x = px + (node->origin.x - px) * sx;
            node->origin.y = py + (node->origin.y - py) * sy;
            node->origin.z = pz + (node->origin.z - pz) * sz;
            MiveBex_Framework.Math.Vector3*[] axes = { &node->xAxis, &node->yAxis, &node->zAxis };
            foreach (MiveBex_Framework.Math.Vector3* a in axes)
            {
                a->x *= sx;
                a->y *= sy;
                a->z *= sz;
            }
            for (ObjectHierarchyNode* child = node->firstChild; child != null; child = child->nextSibling)
                ScaleNode(child, px, py, pz, sx, sy, sz);
        }

        // Import Object: a model file becomes an object under the selected node.
        private void importObject_menuItem_Click(object sender, EventArgs e)
        {
            SiteForm form = ActiveMdiChild as SiteForm;
            if (form == null)
                return;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "3DStudio files (*.3ds)|*.3ds|Google Sketchup 6 files (*.skp)|*.skp";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                ImportObject(form, openFileDialog.FileName);
        }

        // Delete Object: removes the objects selected in the site, with their children.
        private void deleteObject_menuItem_Click(object sender, EventArgs e)
        {
            SiteForm form = ActiveMdiChild as SiteForm;
            if (form != null)
                RemoveNodes(form, new ArrayList(form.selectedObjects));
        }

        /// <summary>
        /// Adds a node named after the model file (numbered if taken) under the selected node,
        /// with that source file.
        /// </summary>
        private unsafe void ImportObject(SiteForm form, string filename)
        {
            Site* site = (Site*)GetSitePointer(form.Text);
            string id = AddObjectNode(form, Path.GetFileNameWithoutExtension(filename));
            String* source = (String*)VSDSupport.General.NETString_To_PGString(filename);
            String* nodeId = (String*)VSDSupport.General.NETString_To_PGString(id);
            ObjectHierarchyNode* node = site->FindNode(nodeId);
            node->sourceFilename.Assign(source);
            // The model's own size is the renderer's part: its box is one metre (a site unit is
            // stageSize / 1000 metres, as in the position grids).
            float size = site->stageSize > 0 ? 1000 / site->stageSize : 1;
            node->xAxis.x = size;
            node->yAxis.y = size;
            node->zAxis.z = size;
            Pointer<String>.DestructorOperatorDelete(nodeId);
            Pointer<String>.DestructorOperatorDelete(source);
            ObjectHierarchyChanged(form);
        }

        /// <summary>
        /// Create Node: an empty group node with the name asked by CreateNodeForm, under the
        /// selected node.
        /// </summary>
        private void CreateNode(SiteForm form)
        {
            CreateNodeForm createNodeForm = new CreateNodeForm();
            if (createNodeForm.ShowDialog() == DialogResult.OK && createNodeForm.nodeName_ultraTextEditor.Text.Trim().Length > 0)
            {
                AddObjectNode(form, createNodeForm.nodeName_ultraTextEditor.Text.Trim());
                ObjectHierarchyChanged(form);
            }
        }

        /// <summary>
        /// Records undo and adds a node with the name (numbered if taken) under the first node
        /// selected in the tree, or the root; returns its id.
        /// </summary>
        private unsafe string AddObjectNode(SiteForm form, string name)
        {
            Site* site = (Site*)GetSitePointer(form.Text);
            AddObjectsToUR(form.Text);
            string id = UniqueNodeId(site->GetTree(), name);
            String* parentId = (String*)VSDSupport.General.NETString_To_PGString(objectHierarchy_ultraTree.SelectedNodes.Count > 0 ? objectHierarchy_ultraTree.SelectedNodes[0].Key : "");
            String* nodeId = (String*)VSDSupport.General.NETString_To_PGString(id);
            ObjectHierarchyNode* parent = site->FindNode(parentId);
            site->GetTree()->AddNode(parent != null ? &parent->id : &site->GetRootNode()->id, nodeId);
            Pointer<String>.DestructorOperatorDelete(nodeId);
            Pointer<String>.DestructorOperatorDelete(parentId);
            return id;
        }

        /// <summary>
        /// Removes the named nodes (not the root) and their children, recording undo.
        /// </summary>
        private unsafe void RemoveNodes(SiteForm form, ArrayList ids)
        {
            ids.Remove("root");
            if (ids.Count == 0)
                return;
            Site* site = (Site*)GetSitePointer(form.Text);
            AddObjectsToUR(form.Text);
            foreach (string name in ids)
            {
                String* id = (String*)VSDSupport.General.NETString_To_PGString(name);
                site->RemoveNode(id);
                Pointer<String>.DestructorOperatorDelete(id);
            }
            ObjectHierarchyChanged(form);
        }

        /// <summary>
        /// After a change of the hierarchy: drops selected ids that are gone, refreshes the tree,
        /// the grid, the objects list, the property grid and the views, and marks the project.
        /// </summary>
        private unsafe void ObjectHierarchyChanged(SiteForm form)
        {
            Site* site = (Site*)GetSitePointer(form.Text);
            for (int i = form.selectedObjects.Count - 1; i >= 0; i--)
            {
                String* id = (String*)VSDSupport.General.NETString_To_PGString(form.selectedObjects[i] as string);
                if (site->FindNode(id) == null)
                    form.selectedObjects.RemoveAt(i);
                Pointer<String>.DestructorOperatorDelete(id);
            }
            projectModified = true;
            form.preventFromAfterSelectChange = true;
            UpdateObjectHierarchy(form);
            UpdateObjectDatabase(form);
            form.preventFromAfterSelectChange = false;
            UpdateObjectsList(form);
            FillObjectHierarchyPropertyGrid(form);
            form.RedrawAllViewports();
        }

        /// <summary>
        /// The name itself if no node of the tree has it, else the name with the first free number.
        /// </summary>
        private unsafe string UniqueNodeId(ObjectHierarchyTree* tree, string name)
        {
            string id = name;
            for (int i = 2; ; i++)
            {
                String* s = (String*)VSDSupport.General.NETString_To_PGString(id);
                bool taken = tree->FindNode(s) != null;
                Pointer<String>.DestructorOperatorDelete(s);
                if (!taken)
                    return id;
                id = name + "_" + i;
            }
        }

        /// <summary>
        /// Copies the node's model file, shown flag and placement (not its id or links).
        /// </summary>
        private static unsafe void CopyNodeData(ObjectHierarchyNode* target, ObjectHierarchyNode* source)
        {
            target->sourceFilename.Assign(&source->sourceFilename);
            target->flagBlock = source->flagBlock;
            target->origin = source->origin;
            target->xAxis = source->xAxis;
            target->yAxis = source->yAxis;
            target->zAxis = source->zAxis;
        }
    }
}
