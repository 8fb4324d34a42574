// Stand-in for the native engine's position model (MiveBex_Fireworks.Positions): site library,
// sites, positions, groups and the object hierarchy, as unmanaged structs in unmanaged memory.
// An all-zero block is a valid empty object, so Pointer<T>.AllocateAndConstruct() makes any of them.
using System.Runtime.InteropServices;
using MiveBex_Framework;
using MiveBex_Framework.Collections;
using MiveBex_Framework.Math;
using String = MiveBex_Framework.Collections.String;

namespace MiveBex_Fireworks.Positions
{
    /// <summary>Terrain picture tiling: u and v repeat counts.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TileUV
    {
        public int u;
        public int v;

        public void Set(int u, int v)
        {
            this.u = u;
            this.v = v;
        }
    }

    /// <summary>A show position: name, coordinates, direction, zero and side vectors (each
    /// three consecutive floats, usable as a Vector3*), and the linked object's name.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Position
    {
        public String position_name;
        public float coordinates_x, coordinates_y, coordinates_z;
        public float direction_vector_x, direction_vector_y, direction_vector_z;
        public float zero_vector_x, zero_vector_y, zero_vector_z;
        public float side_vector_x, side_vector_y, side_vector_z;
        public String linkedObject;

        internal void Destroy()
        {
            position_name.Destroy();
            linkedObject.Destroy();
        }
    }

    /// <summary>A named group of positions (their names) with a group type.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Group
    {
        public String name;
        public StringList positionNames;
        public int type;

        internal void Destroy()
        {
            name.Destroy();
            positionNames.Destroy();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct FlagBlock
    {
        public int shown;
    }

    /// <summary>A node of a site's object hierarchy. Its object is placed in site coordinates by
    /// an origin and three axis vectors, whose lengths are the object's size along them.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ObjectHierarchyNode
    {
        public String id;
        public String sourceFilename;
        public FlagBlock flagBlock;
        public Vector3 origin;
        public Vector3 xAxis, yAxis, zAxis;
        public ObjectHierarchyNode* parent;
        public ObjectHierarchyNode* firstChild;
        public ObjectHierarchyNode* nextSibling;
    }

    /// <summary>Object hierarchy; the root node has the id "root" and is made on first use.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ObjectHierarchyTree
    {
        private ObjectHierarchyNode* root;

        public ObjectHierarchyNode* GetRoot()
        {
            if (root == null)
            {
                root = NewNode();
                root->id.Set("root");
            }
            return root;
        }

        /// <summary>The node with that id, or null.</summary>
        public ObjectHierarchyNode* FindNode(String* id)
        {
            return Find(GetRoot(), id);
        }

        /// <summary>Adds a new shown node with the given id under the node parentId.</summary>
        public EID AddNode(String* parentId, String* id)
        {
            ObjectHierarchyNode* parentNode = FindNode(parentId);
            if (parentNode == null || FindNode(id) != null)
                return EID.Error;
            ObjectHierarchyNode* node = NewNode();
            node->id.Assign(id);
            Append(parentNode, node);
            return EID.OK;
        }

        /// <summary>Removes the node and its subtree; removing the root empties the tree.</summary>
        public EID RemoveNode(String* id)
        {
            ObjectHierarchyNode* node = FindNode(id);
            if (node == null)
                return EID.Error;
            if (node == root)
            {
                Free(root);
                root = null;
                return EID.OK;
            }
            ObjectHierarchyNode** link = &node->parent->firstChild;
            while (*link != node)
                link = &(*link)->nextSibling;
            *link = node->nextSibling;
            node->nextSibling = null;
            Free(node);
            return EID.OK;
        }

        internal void Destroy()
        {
            if (root != null)
                Free(root);
            root = null;
        }

        /// <summary>The root as it is, without making one (for saving).</summary>
        internal ObjectHierarchyNode* Root { get { return root; } set { root = value; } }

        /// <summary>A shown node at the origin with unit axes.</summary>
        private static ObjectHierarchyNode* NewNode()
        {
            ObjectHierarchyNode* node = Pointer<ObjectHierarchyNode>.AllocateAndConstruct();
            node->flagBlock.shown = 1;
            node->xAxis.x = 1;
            node->yAxis.y = 1;
            node->zAxis.z = 1;
            return node;
        }

        internal static void Append(ObjectHierarchyNode* parentNode, ObjectHierarchyNode* node)
        {
            node->parent = parentNode;
            ObjectHierarchyNode** link = &parentNode->firstChild;
            while (*link != null)
                link = &(*link)->nextSibling;
            *link = node;
        }

        private static ObjectHierarchyNode* Find(ObjectHierarchyNode* node, String* id)
        {
            for (; node != null; node = node->nextSibling)
            {
                if (node->id.Compare(id) == 0)
                    return node;
                ObjectHierarchyNode* found = Find(node->firstChild, id);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Frees node, its children and its following siblings.</summary>
        private static void Free(ObjectHierarchyNode* node)
        {
            while (node != null)
            {
                ObjectHierarchyNode* next = node->nextSibling;
                Free(node->firstChild);
                node->id.Destroy();
                node->sourceFilename.Destroy();
                Pointer<ObjectHierarchyNode>.DestructorOperatorDelete(node);
                node = next;
            }
        }
    }

    /// <summary>A site: stage fields, positions, groups, object hierarchy and the saved window
    /// layout. The stage fields keep the engine's byte offsets (name at 8, stage size at 48...).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 144)]
    public unsafe struct Site
    {
        [FieldOffset(8)] public String name;
        [FieldOffset(16)] public String stageFilename;
        [FieldOffset(48)] public float stageSize;
        [FieldOffset(52)] public float squareSize;
        [FieldOffset(56)] public int stagePan;
        [FieldOffset(60)] public int stageTilt;
        [FieldOffset(64)] public String skyFilename;
        [FieldOffset(72)] public String terrainFilename;
        [FieldOffset(80)] public TileUV tileUV;
        [FieldOffset(88)] internal List positions;
        [FieldOffset(104)] internal List groups;
        [FieldOffset(120)] internal ObjectHierarchyTree tree;
        /// <summary>Window layout bytes of the site's form (a copy), and their count.</summary>
        [FieldOffset(128)] public sbyte* layoutBuffer;
        [FieldOffset(136)] public int layoutSize;

        public int numPositions { get { return positions.Count; } }

        public int numGroups { get { return groups.Count; } }

        public Position* GetPosition(int index)
        {
            return (Position*)positions.Get(index);
        }

        /// <summary>The position with that name, or null.</summary>
        public Position* GetPosition(String* name)
        {
            return GetPosition(IndexOfPosition(name));
        }

        /// <summary>Adds a position with that name (unique in the site) and orthonormal default
        /// vectors: direction +y, zero +z, side +x.</summary>
        public EID AddPosition(String* name)
        {
            if (IndexOfPosition(name) >= 0)
                return EID.Error;
            Position* p = Pointer<Position>.AllocateAndConstruct();
            p->position_name.Assign(name);
            p->direction_vector_y = 1;
            p->zero_vector_z = 1;
            p->side_vector_x = 1;
            positions.Add(p);
            return EID.OK;
        }

        public EID RemovePosition(String* name)
        {
            int index = IndexOfPosition(name);
            if (index < 0)
                return EID.Error;
            Position* p = GetPosition(index);
            positions.RemoveAt(index);
            p->Destroy();
            Pointer<Position>.DestructorOperatorDelete(p);
            return EID.OK;
        }

        public void SortPositionsAZ()
        {
            SortPositions(1);
        }

        public void SortPositionsZA()
        {
            SortPositions(-1);
        }

        public Group* GetGroup(int index)
        {
            return (Group*)groups.Get(index);
        }

        /// <summary>The group with that name, or null.</summary>
        public Group* GetGroup(String* name)
        {
            return GetGroup(IndexOfGroup(name));
        }

        /// <summary>Adds an empty group of type 0 with that name (unique in the site).</summary>
        public EID AddGroup(String* name)
        {
            if (IndexOfGroup(name) >= 0)
                return EID.Error;
            Group* g = Pointer<Group>.AllocateAndConstruct();
            g->name.Assign(name);
            groups.Add(g);
            return EID.OK;
        }

        public EID RemoveGroup(String* name)
        {
            int index = IndexOfGroup(name);
            if (index < 0)
                return EID.Error;
            Group* g = GetGroup(index);
            groups.RemoveAt(index);
            g->Destroy();
            Pointer<Group>.DestructorOperatorDelete(g);
            return EID.OK;
        }

        public ObjectHierarchyTree* GetTree()
        {
            fixed (ObjectHierarchyTree* t = &tree)
                return t;
        }

        public ObjectHierarchyNode* GetRootNode()
        {
            return tree.GetRoot();
        }

        public ObjectHierarchyNode* FindNode(String* id)
        {
            return tree.FindNode(id);
        }

        public EID RemoveNode(String* id)
        {
            return tree.RemoveNode(id);
        }

        /// <summary>Keeps a copy of the site window's layout bytes.</summary>
        public EID LoadFromBuffer(sbyte* data, int size)
        {
            if (layoutBuffer != null)
                Marshal.FreeHGlobal((System.IntPtr)layoutBuffer);
            layoutBuffer = null;
            layoutSize = 0;
            if (data != null && size > 0)
            {
                layoutBuffer = (sbyte*)Marshal.AllocHGlobal(size);
                for (int i = 0; i < size; i++)
                    layoutBuffer[i] = data[i];
                layoutSize = size;
            }
            return EID.OK;
        }

        /// <summary>Writes this site to a .ste file.</summary>
        public EID Save(String* filename)
        {
            fixed (Site* self = &this)
                return SiteFile.SaveSite(self, filename->Get());
        }

        /// <summary>Replaces this site's contents with the site in a .ste file.</summary>
        public EID Load(String* filename)
        {
            fixed (Site* self = &this)
                return SiteFile.LoadSite(self, filename->Get());
        }

        /// <summary>Frees everything the site owns; the site is empty afterwards.</summary>
        internal void Destroy()
        {
            name.Destroy();
            stageFilename.Destroy();
            skyFilename.Destroy();
            terrainFilename.Destroy();
            for (int i = 0; i < positions.Count; i++)
            {
                GetPosition(i)->Destroy();
                Pointer<Position>.DestructorOperatorDelete(GetPosition(i));
            }
            positions.Free();
            for (int i = 0; i < groups.Count; i++)
            {
                GetGroup(i)->Destroy();
                Pointer<Group>.DestructorOperatorDelete(GetGroup(i));
            }
            groups.Free();
            tree.Destroy();
            LoadFromBuffer(null, 0);
            fixed (Site* self = &this)
                *self = default(Site);
        }

        private int IndexOfPosition(String* name)
        {
            for (int i = 0; i < positions.Count; i++)
                if (GetPosition(i)->position_name.Compare(name) == 0)
                    return i;
            return -1;
        }

        private int IndexOfGroup(String* name)
        {
            for (int i = 0; i < groups.Count; i++)
                if (GetGroup(i)->name.Compare(name) == 0)
                    return i;
            return -1;
        }

        /// <summary>Stable insertion sort by name; order 1 is A-Z, -1 is Z-A (case-insensitive).</summary>
        private void SortPositions(int order)
        {
            for (int i = 1; i < positions.Count; i++)
            {
                void* item = positions.Get(i);
                string key = ((Position*)item)->position_name.Get();
                int j = i - 1;
                while (j >= 0 && order * string.Compare(GetPosition(j)->position_name.Get(), key, System.StringComparison.OrdinalIgnoreCase) > 0)
                {
                    positions.Set(j + 1, positions.Get(j));
                    j--;
                }
                positions.Set(j + 1, item);
            }
        }
    }

    /// <summary>The project: name, author, description, password and its sites.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SiteLibrary
    {
        public String name;
        public String author;
        public String description;
        public String password;
        internal List sites;

        public int numSites { get { return sites.Count; } }

        public Site* GetSite(int index)
        {
            return (Site*)sites.Get(index);
        }

        /// <summary>The site with that name, or null.</summary>
        public Site* GetSite(String* siteName)
        {
            return GetSite(IndexOfSite(siteName));
        }

        /// <summary>Adds an empty site with that name (unique in the library).</summary>
        public EID AddSite(String* siteName)
        {
            if (IndexOfSite(siteName) >= 0)
                return EID.Error;
            Site* site = Pointer<Site>.AllocateAndConstruct();
            site->name.Assign(siteName);
            sites.Add(site);
            return EID.OK;
        }

        /// <summary>Adds a site made elsewhere; the library owns it from now on.</summary>
        public EID InsertSite(Site* site)
        {
            if (site == null || IndexOfSite(&site->name) >= 0)
                return EID.Error;
            sites.Add(site);
            return EID.OK;
        }

        /// <summary>Removes the site with that name and frees it.</summary>
        public EID RemoveSite(String* siteName)
        {
            int index = IndexOfSite(siteName);
            if (index < 0)
                return EID.Error;
            Site* site = GetSite(index);
            sites.RemoveAt(index);
            Pointer<Site>.DestructorOperatorDelete(site);
            return EID.OK;
        }

        /// <summary>Writes the whole project to a .pos file.</summary>
        public EID Save(String* filename)
        {
            fixed (SiteLibrary* self = &this)
                return SiteFile.SaveLibrary(self, filename->Get());
        }

        /// <summary>Replaces the project with the one in a .pos file.</summary>
        public EID Load(String* filename)
        {
            fixed (SiteLibrary* self = &this)
                return SiteFile.LoadLibrary(self, filename->Get());
        }

        /// <summary>Frees all sites and fields; the library is empty afterwards.</summary>
        internal void Destroy()
        {
            name.Destroy();
            author.Destroy();
            description.Destroy();
            password.Destroy();
            for (int i = 0; i < sites.Count; i++)
                Pointer<Site>.DestructorOperatorDelete(GetSite(i));
            sites.Free();
        }

        private int IndexOfSite(String* siteName)
        {
            for (int i = 0; i < sites.Count; i++)
                if (GetSite(i)->name.Compare(siteName) == 0)
                    return i;
            return -1;
        }
    }
}
