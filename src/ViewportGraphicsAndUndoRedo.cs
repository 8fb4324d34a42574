/*
 * Defines the viewport drawing commands, the tool identifiers and two undo/redo snapshot types
 * that copy state out of the native Site into managed objects and later write it back. The
 * positions snapshot records every position, every group and the stage settings, and its
 * ApplyToSite clears the site's positions and groups and rebuilds them in recorded order. The
 * objects snapshot records the object hierarchy depth first, each parent before its children, and
 * its ApplyToSite removes everything under the root and re-adds nodes in that order. Native
 * strings made for lookups are freed after their last use.
 */
namespace QuaviVel
{
    using System.Collections;
    using VSDSupport;
    using MiveBex_Fireworks.Positions;
    using MiveBex_Framework.Collections;
    using String = MiveBex_Framework.Collections.String;

    /// <summary>
    /// Picks which of the segment, ellipse or arc command classes below a drawing step uses.
    /// </summary>
    public enum GRAPHIC_COMMAND_TYPE
    {
        COMMAND_NONE,
        COMMAND_SEGMENT,
        COMMAND_ELLIPSE,
        COMMAND_ARC,
    }

    /// <summary>
    /// A line from (x1, y1) to (x2, y2) drawn in color.
    /// </summary>
    public class ViewportGraphicSegment : ViewportGraphicCommand
    {
        public int x1;
        public int y1;
        public int x2;
        public int y2;
        public int color;
    }

    /// <summary>
    /// An ellipse anchored at (x1, y1) with width w and height h.
    /// </summary>
    public class ViewportGraphicEllipse : ViewportGraphicCommand
    {
        public int x1;
        public int y1;
        public int w;
        public int h;
        public int color;
    }

    /// <summary>
    /// An arc anchored at (x1, y1), running from start to end with radius ray.
    /// </summary>
    public class ViewportGraphicArc : ViewportGraphicCommand
    {
        public int x1;
        public int y1;
        public int color;
        public float start;
        public float end;
        public float ray;
    }

    public enum TOOL_TYPE
    {
        TOOL_NONE,
        TOOL_SELECTION,
        TOOL_GETMEASURE,
        TOOL_SETSTAGESIZE,
        TOOL_MAKEPOSITIONSINGLE,
        TOOL_MAKEPOSITIONARRAY,
        TOOL_MAKEPOSITIONLINE,
        TOOL_MAKEPOSITIONCIRCLE,
        TOOL_ROTATEPOSITIONS,
        TOOL_MOVEPOSITIONS,
        TOOL_MOVEBACKGROUND,
        TOOL_RESIZEBACKGROUND,
        TOOL_ROTATECAMERA,
        TOOL_MOVECAMERA,
        TOOL_ZOOMCAMERA,
        TOOL_OBJECTSELECTION,
        TOOL_ROTATEOBJECT,
        TOOL_MOVEOBJECT,
        TOOL_RESIZEOBJECT,
        TOOL_MODIFYTRANSLATION,
        TOOL_MODIFYINTERNALROTATIONANGLES,
        TOOL_MODIFYEXTERNALROTATIONCENTER,
        TOOL_MODIFYEXTERNALROTATIONAXIS,
        TOOL_MODIFYEXTERNALROTATIONANGLE,
        TOOL_RELINKPOSITIONS,
        TOOL_SCALEPOSITIONS,
        TOOL_PASTE
    }

    /// <summary>
    /// Undo step that holds a full copy of the site's positions, groups and stage settings.
    /// </summary>
    public class UndoRedoOperation_Positions : UndoRedoOperation
    {
        public ArrayList positions;
        public float stageSize;
        public float squareSize;
        public float position_x;
        public float position_y;
        public float position_z;
        public float dimension_x;
        public float dimension_y;
        public float dimension_z;
        public string stageFilename;
        public string skyFilename;
        public string terrainFilename;
        public int tilingU;
        public int tilingV;
        public ArrayList groups;
        /// <summary>
        /// Reads the site through raw pointers, so the site must stay valid for the whole
        /// constructor; each native string is copied into a .NET string.
        /// </summary>
        public unsafe UndoRedoOperation_Positions(Site* site)
        {
            operationType = UNDOREDOOPERATION_TYPE.URO_POSITIONS;
            positions = new ArrayList();
            for (int i = 0; i < site->numPositions; i++)
            {
                Position* position = site->GetPosition(i);
                UndoRedo_PositionObject entry = new UndoRedo_PositionObject();
                entry.positionName = General.PGString_To_NETString(&position->position_name);
                entry.objectName = General.PGString_To_NETString(&position->linkedObject);
                entry.posX = position->coordinates_x;
                entry.posY = position->coordinates_y;
                entry.posZ = position->coordinates_z;
                // X is the side vector, Y the direction vector and Z the zero vector.
                entry.X_x = position->side_vector_x;
                entry.X_y = position->side_vector_y;
                entry.X_z = position->side_vector_z;
                entry.Y_x = position->direction_vector_x;
                entry.Y_y = position->direction_vector_y;
                entry.Y_z = position->direction_vector_z;
                entry.Z_x = position->zero_vector_x;
                entry.Z_y = position->zero_vector_y;
                entry.Z_z = position->zero_vector_z;
                positions.Add(entry);
            }
            // Each group keeps only its members' position names, not references, so ApplyToSite
            // can restore them by name.
            groups = new ArrayList();
            for (int i = 0; i < site->numGroups; i++)
            {
                Group* group = site->GetGroup(i);
                UndoRedo_Group entry = new UndoRedo_Group();
                entry.name = General.PGString_To_NETString(&group->name);
                entry.type = group->type;
                entry.members = new string[group->positionNames.Count];
                for (int j = 0; j < entry.members.Length; j++)
                {
                    entry.members[j] = General.PGString_To_NETString(group->positionNames.Get(j));
                }
                groups.Add(entry);
            }
            stageSize = site->stageSize;
            squareSize = site->squareSize;
            stageFilename = General.PGString_To_NETString(&site->stageFilename);
            skyFilename = General.PGString_To_NETString(&site->skyFilename);
            terrainFilename = General.PGString_To_NETString(&site->terrainFilename);
            tilingU = site->tileUV.u;
            tilingV = site->tileUV.v;
        }

        /// <summary>
        /// Replaces the site's positions and groups with the snapshot's, in the snapshot's order,
        /// and puts its stage settings back.
        /// </summary>
        public unsafe override void ApplyToSite(Site* site)
        {
            // Removes position 0 until none remain; this relies on each RemovePosition lowering
            // numPositions, or the loop would not end.
            while (site->numPositions > 0)
            {
                site->RemovePosition(&site->GetPosition(0)->position_name);
            }
            foreach (UndoRedo_PositionObject entry in positions)
            {
                // The temporary native name is used to add and look up the position and is freed
                // once GetPosition has returned.
                String* name = (String*)General.NETString_To_PGString(entry.positionName);
                site->AddPosition(name);
                Position* position = site->GetPosition(name);
                Pointer<String>.DestructorOperatorDelete(name);
                // The linked object is restored by name only; the object itself is restored by the
                // objects snapshot.
                AssignText(&position->linkedObject, entry.objectName);
                position->coordinates_x = entry.posX;
                position->coordinates_y = entry.posY;
                position->coordinates_z = entry.posZ;
                position->side_vector_x = entry.X_x;
                position->side_vector_y = entry.X_y;
                position->side_vector_z = entry.X_z;
                position->direction_vector_x = entry.Y_x;
                position->direction_vector_y = entry.Y_y;
                position->direction_vector_z = entry.Y_z;
                position->zero_vector_x = entry.Z_x;
                position->zero_vector_y = entry.Z_y;
                position->zero_vector_z = entry.Z_z;
            }
            // Groups are cleared and rebuilt after positions, so their member names refer to
            // positions that already exist again.
            while (site->numGroups > 0)
            {
                site->RemoveGroup(&site->GetGroup(0)->name);
            }
            foreach (UndoRedo_Group entry in groups)
            {
                String* name = (String*)General.NETString_To_PGString(entry.name);
                site->AddGroup(name);
                Group* group = site->GetGroup(name);
                Pointer<String>.DestructorOperatorDelete(name);
                group->type = entry.type;
                foreach (string member in entry.members)
                {
                    // Each member name is converted to a temporary native string, added, then
                    // freed.
                    String* memberName = (String*)General.NETString_To_PGString(member);
                    group->positionNames.Add(memberName);
                    Pointer<String>.DestructorOperatorDelete(memberName);
                }
            }
            // Stage size, file names and tiling come back last; they do not depend on positions or
            // groups.
            site->stageSize = stageSize;
            site->squareSize = squareSize;
            AssignText(&site->stageFilename, stageFilename);
            AssignText(&site->skyFilename, skyFilename);
            AssignText(&site->terrainFilename, terrainFilename);
            site->tileUV.Set(tilingU, tilingV);
        }
    }

    /// <summary>
    /// Snapshot of one group: its name, type and member names.
    /// </summary>
    public class UndoRedo_Group
    {
        public string name;
        public int type;
        public string[] members;
    }

    public class UndoRedoOperation_Objects : UndoRedoOperation
    {
        public ArrayList objects;
        /// <summary>
        /// Starts at the root node, so the root is always the first entry and has a null
        /// parentName.
        /// </summary>
        public unsafe UndoRedoOperation_Objects(Site* site)
        {
            operationType = UNDOREDOOPERATION_TYPE.URO_OBJECTS;
            objects = new ArrayList();
            AddNodes(site->GetRootNode());
        }

        /// <summary>
        /// Adds node, its children and its following siblings, each parent before its children.
        /// </summary>
        private unsafe void AddNodes(ObjectHierarchyNode* node)
        {
            // Visits node and every following sibling, recursing into each one's children right
            // after recording it; root R with children A (child A1) and B gives R, A, A1, B.
            for (; node != null; node = node->nextSibling)
            {
                UndoRedo_ObjectHierarchyNode entry = new UndoRedo_ObjectHierarchyNode();
                entry.nodeName = General.PGString_To_NETString(&node->id);
                // Only the root has no parent; ApplyToSite uses a null parentName to recognise it
                // and not add it again.
                entry.parentName = node->parent == null ? null : General.PGString_To_NETString(&node->parent->id);
                entry.sourceFilename = General.PGString_To_NETString(&node->sourceFilename);
                entry.shown = node->flagBlock.shown;
                entry.O_x = node->origin.x;
                entry.O_y = node->origin.y;
                entry.O_z = node->origin.z;
                entry.X_x = node->xAxis.x;
                entry.X_y = node->xAxis.y;
                entry.X_z = node->xAxis.z;
                entry.Y_x = node->yAxis.x;
                entry.Y_y = node->yAxis.y;
                entry.Y_z = node->yAxis.z;
                entry.Z_x = node->zAxis.x;
                entry.Z_y = node->zAxis.y;
                entry.Z_z = node->zAxis.z;
                objects.Add(entry);
                AddNodes(node->firstChild);
            }
        }

        /// <summary>
        /// Rebuilds the site's hierarchy under the root from the snapshot (the first entry is the
        /// root).
        /// </summary>
        public unsafe override void ApplyToSite(Site* site)
        {
            // Removes the root's first child until none are left; this relies on each RemoveNode
            // detaching that child, and the root itself stays.
            ObjectHierarchyNode* root = site->GetRootNode();
            while (root->firstChild != null)
            {
                site->RemoveNode(&root->firstChild->id);
            }
            // Entries are replayed in recorded order, so each parent is added before its children
            // and AddNode can find it by name.
            foreach (UndoRedo_ObjectHierarchyNode entry in objects)
            {
                String* name = (String*)General.NETString_To_PGString(entry.nodeName);
                // The root entry is not added, only looked up below, so its stored attributes are
                // written onto the existing root.
                if (entry.parentName != null)
                {
                    String* parentName = (String*)General.NETString_To_PGString(entry.parentName);
                    site->GetTree()->AddNode(parentName, name);
                    Pointer<String>.DestructorOperatorDelete(parentName);
                }
                // The node is looked up by name after adding, and the temporary name is freed once
                // that lookup is done.
                ObjectHierarchyNode* node = site->FindNode(name);
                Pointer<String>.DestructorOperatorDelete(name);
                AssignText(&node->sourceFilename, entry.sourceFilename);
                node->flagBlock.shown = entry.shown;
                node->origin.x = entry.O_x;
                node->origin.y = entry.O_y;
                node->origin.z = entry.O_z;
                node->xAxis.x = entry.X_x;
                node->xAxis.y = entry.X_y;
                node->xAxis.z = entry.X_z;
                node->yAxis.x = entry.Y_x;
                node->yAxis.y = entry.Y_y;
                node->yAxis.z = entry.Y_z;
                node->zAxis.x = entry.Z_x;
                node->zAxis.y = entry.Z_y;
                node->zAxis.z = entry.Z_z;
            }
        }
    }
}
