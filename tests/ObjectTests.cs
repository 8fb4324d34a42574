/*
 * Tests the object hierarchy handling of the main window on a site named S, reading results from
 * the native ObjectHierarchyNode structures found by id and, in the import test, from the tree and
 * grid controls. Open builds the main window, the site and an unshown site window whose
 * selectedObjects list stands in for clicks. Select changes that list and rebuilds the hierarchy
 * view. Methods that take pointers are bound as typed delegates through Method, while the others
 * go through MainWindowTests.Call. Imports land under the selected node, so tests select a parent
 * before calling ImportObject.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using MiveBex_Framework;
using MiveBex_Fireworks.Positions;
using VSDSupport;
using Xunit;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The object hierarchy of a site: the tree and objects grid, Import Object, Create / Delete
    /// Node, Delete Object, cut and paste of a node, Select All Objects and the resize Apply
    /// buttons.
    /// </summary>
    public unsafe class ObjectTests
    {
        // The main window with site "S" and a (not shown) site window for it.
        private static MainForm Open(out SiteForm form)
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            // A site unit is a metre.
            UndoTests.NewSite(mainForm, "S")->stageSize = 1000;
            // The form gets the site's name as its Text and the main window as its MDI parent, and
            // it is never shown.
            form = new SiteForm();
            form.Text = "S";
            form.MdiParent = mainForm;
            // The list is created here so that Select and the handlers have a selection list to
            // fill.
            form.selectedObjects = new ArrayList();
            // Builds the hierarchy view once so the tree and grid reflect the new site before any
            // test step.
            mainForm.UpdateObjectHierarchy(form);
            return mainForm;
        }

        private static ObjectHierarchyNode* Node(MainForm mainForm, string id)
        {
            // Returns the native node with that id in site S; tests compare the result with null
            // to check removal.
            return ((Site*)mainForm.GetSitePointer("S"))->FindNode(UndoTests.Text(id));
        }

        private static string Id(ObjectHierarchyNode* node)
        {
            // Reads the node's id field in place through its address.
            return General.PGString_To_NETString(&node->id);
        }

        // Selects the node in the site, and so in the rebuilt tree, as a click on it does.
        private static void Select(MainForm mainForm, SiteForm form, string id)
        {
            // Clearing first makes id the only selected object, which becomes the parent for the
            // next ImportObject.
            form.selectedObjects.Clear();
            form.selectedObjects.Add(id);
            mainForm.UpdateObjectHierarchy(form);
        }

        // The hierarchy's pointer methods, called through delegates (Mono's reflection does not
        // pass pointers).
        private delegate void* CopyNode(ObjectHierarchyNode* node, ObjectHierarchyTree* tree);
        /// <summary>
        /// Each delegate matches the signature of a private MainForm method, and CreateDelegate
        /// throws when they do not match.
        /// </summary>
        private delegate void PasteNode(ObjectHierarchyNode* node, void* copy, ObjectHierarchyTree* tree);
        private delegate void DestroyCopy(void* copy);
        private delegate void SelectAll(ObjectHierarchyNode* node, SiteForm form);

        private static T Method<T>(MainForm mainForm, string name) where T : class
        {
            // The as cast gives null for any T that is not the created delegate's type, so T must
            // be one of the delegate types above.
            return Delegate.CreateDelegate(typeof(T), mainForm, typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)) as T;
        }

        [Fact]
        public void ImportedModelsBecomeObjectsUnderTheSelectedNode()
        {
            MainForm mainForm = Open(out SiteForm form);
            MainWindowTests.Call(mainForm, "AddObjectNode", form, "Rig");
            Select(mainForm, form, "Rig");

            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/chair.3ds");
            // The same file is imported twice: the first object keeps the id chair and the second
            // gets chair_2.
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/chair.3ds");

            // The node keeps the path of the file it was imported from.
            Assert.Equal("/models/chair.3ds", General.PGString_To_NETString(&Node(mainForm, "chair")->sourceFilename));
            Assert.Equal("Rig", Id(Node(mainForm, "chair_2")->parent));
            UltraTree tree = MainWindowTests.Field<UltraTree>(mainForm, "objectHierarchy_ultraTree");
            // The key is read three levels deep, taking the first child at each level, and names
            // the model under Rig in the tree.
            Assert.Equal("chair", tree.Nodes[0].Nodes[0].Nodes[0].Key);
            UltraDataSource grid = MainWindowTests.Field<UltraDataSource>(mainForm, "objectDatabase_ultraDataSource");
            // The grid has one row per imported model, two here, and each row names Rig as its
            // parent.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Rig", grid.Rows[0]["Father Object"]);
            Assert.Equal("Rig", grid.Rows[1]["Father Object"]);
            Assert.True(MainWindowTests.Field<bool>(mainForm, "projectModified"));
        }
    
        [Fact]
        public void CutNodePastedUnderANewNodeKeepsItsParentageAfterSaveAndLoad()
        {
            MainForm mainForm = Open(out SiteForm form);
            MainWindowTests.Call(mainForm, "AddObjectNode", form, "Rig");
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/chair.3ds");
            Select(mainForm, form, "chair");
            // With chair selected, seat is imported as chair's child, giving the chair-and-seat
            // subtree that is copied next.
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/seat.3ds");
            Site* site = (Site*)mainForm.GetSitePointer("S");
            ObjectHierarchyTree* tree = site->GetTree();

            // What CutSelectedNode and PasteSelectedNode do with the site window's selection
            void* copy = Method<CopyNode>(mainForm, "CopyHierarchyNode_P")(Node(mainForm, "chair"), tree);
            // The original is removed before pasting, so the first paste can reuse the id chair
            // while the second paste gets chair_2 and seat_2.
            site->RemoveNode(UndoTests.Text("chair"));
            Method<PasteNode>(mainForm, "DuplicateHierarchyTree_P")(Node(mainForm, "Rig"), copy, tree);
            Method<PasteNode>(mainForm, "DuplicateHierarchyTree_P")(Node(mainForm, "Rig"), copy, tree);
            // The copy is freed only after both pastes have used it.
            Method<DestroyCopy>(mainForm, "DestroyHierarchyTree")(copy);

            string file = Path.GetTempFileName();
            // Saving and loading into a new Site checks that the parent links survive the file,
            // not just the in-memory tree.
            Assert.Equal(EID.OK, site->Save(UndoTests.Text(file)));
            // AllocateAndConstruct gives a new native Site, which Load then fills from the file.
            Site* reopened = MiveBex_Framework.Collections.Pointer<Site>.AllocateAndConstruct();
            Assert.Equal(EID.OK, reopened->Load(UndoTests.Text(file)));
            Assert.Equal("Rig", Id(reopened->FindNode(UndoTests.Text("chair"))->parent));
            Assert.Equal("chair_2", Id(reopened->FindNode(UndoTests.Text("seat_2"))->parent));
            Assert.Equal("/models/seat.3ds", General.PGString_To_NETString(&reopened->FindNode(UndoTests.Text("seat_2"))->sourceFilename));
        }

        [Fact]
        public void DeletingRemovesTheNodesWithTheirChildrenButNeverTheRoot()
        {
            MainForm mainForm = Open(out SiteForm form);
            MainWindowTests.Call(mainForm, "AddObjectNode", form, "Rig");
            Select(mainForm, form, "Rig");
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/lamp.3ds");

            // root is passed along with Rig; the handler is expected to skip root and remove Rig
            // together with its child lamp.
            MainWindowTests.Call(mainForm, "RemoveNodes", form, new ArrayList { "root", "Rig" });

            Assert.True(Node(mainForm, "Rig") == null && Node(mainForm, "lamp") == null);
            Assert.True(Node(mainForm, "root") != null);
            // Removed nodes also leave the site window's selection.
            Assert.Empty(form.selectedObjects);
        }

        [Fact]
        public void SelectAllObjectsSelectsTheModelsNotTheGroupNodes()
        {
            MainForm mainForm = Open(out SiteForm form);
            MainWindowTests.Call(mainForm, "AddObjectNode", form, "Rig");
            Select(mainForm, form, "Rig");
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/lamp.3ds");
            // Cleared so the result comes only from SelectAllObjects_P.
            form.selectedObjects.Clear();

            // Starting at root, the walk is expected to add lamp and leave out the group node Rig.
            Method<SelectAll>(mainForm, "SelectAllObjects_P")(Node(mainForm, "root"), form);

            Assert.Equal(new object[] { "lamp" }, form.selectedObjects.ToArray());
        }

        [Fact]
        public void ResizeScalesTheNodeAndItsChildrenByPercentOrToMeters()
        {
            MainForm mainForm = Open(out SiteForm form);
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/truss.3ds");
            Select(mainForm, form, "truss");
            MainWindowTests.Call(mainForm, "ImportObject", form, "/models/lamp.3ds");
            ObjectHierarchyNode* truss = Node(mainForm, "truss");
            ObjectHierarchyNode* lamp = Node(mainForm, "lamp");
            // Origins at x 1 and 2 make the scaling about the truss's origin visible in the lamp's
            // position.
            truss->origin.x = 1;
            lamp->origin.x = 2;
            // A factor of 300 with yResize off is expected to triple x and z while y stays 1.
            mainForm.resizeObjectOptions.resizeFactor = "300";
            mainForm.resizeObjectOptions.yResize = false;

            // The false argument picks the percentage factor; the true argument below picks the
            // meter measures.
            MainWindowTests.Call(mainForm, "ResizeObjectNode", form, "truss", false);

            Assert.Equal(3, truss->xAxis.x);
            Assert.Equal(1, truss->yAxis.y);
            // The lamp moves from 2 to 1 + (2 − 1) × 3 = 4, scaled about the truss's origin, and
            // its x axis triples as well.
            Assert.Equal(4, lamp->origin.x);
            Assert.Equal(3, lamp->xAxis.x);

            // The box round truss and lamp spans x 1..7; 12 meters doubles it.
            mainForm.resizeObjectOptions.xMeasure = "12";
            // Doubling about x 1 makes the truss's x axis go from 3 to 6 and the lamp's origin
            // from 4 to 1 + 3 × 2 = 7.
            MainWindowTests.Call(mainForm, "ResizeObjectNode", form, "truss", true);

            Assert.Equal(6, truss->xAxis.x);
            Assert.Equal(7, lamp->origin.x);
            // z still holds the 3 set by the percentage step.
            Assert.Equal(3, truss->zAxis.z);
        }
    }
}
