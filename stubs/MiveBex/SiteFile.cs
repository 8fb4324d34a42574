// Stand-in for the native engine's project (.pos) and site (.ste) files. The format is a plain
// binary stream (System.IO.BinaryWriter: strings length-prefixed UTF-8, little-endian numbers):
//   .pos: "QuaviVel.pos 1", name, author, description, password, int site count, sites
//   .ste: "QuaviVel.ste 1", one site
//   site: name, stageFilename, skyFilename, terrainFilename, float stageSize, squareSize,
//         int stagePan, stageTilt, tileUV.u, tileUV.v,
//         int count, positions (name, 12 floats: coordinates, direction, zero, side, linkedObject),
//         int count, groups (name, int type, int count, position names),
//         bool has root, root node (id, sourceFilename, int shown,
//         12 floats: origin, x, y and z axes, int child count, children),
//         int layout size, layout bytes
using System.IO;
using MiveBex_Framework;
using MiveBex_Framework.Collections;
using String = MiveBex_Framework.Collections.String;

namespace MiveBex_Fireworks.Positions
{
    internal static unsafe class SiteFile
    {
        private const string LibraryMagic = "QuaviVel.pos 1";
        private const string SiteMagic = "QuaviVel.ste 1";

        internal static EID SaveLibrary(SiteLibrary* library, string path)
        {
            try
            {
                using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                {
                    w.Write(LibraryMagic);
                    w.Write(library->name.Get());
                    w.Write(library->author.Get());
                    w.Write(library->description.Get());
                    w.Write(library->password.Get());
                    w.Write(library->numSites);
                    for (int i = 0; i < library->numSites; i++)
                        WriteSite(w, library->GetSite(i));
                }
                return EID.OK;
            }
            catch (System.Exception) { return EID.Error; }
        }

        /// <summary>Reads into a new library first, so a bad file leaves the project as it was.</summary>
        internal static EID LoadLibrary(SiteLibrary* library, string path)
        {
            SiteLibrary* loaded = Pointer<SiteLibrary>.AllocateAndConstruct();
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    if (r.ReadString() != LibraryMagic)
                        throw new InvalidDataException();
                    loaded->name.Set(r.ReadString());
                    loaded->author.Set(r.ReadString());
                    loaded->description.Set(r.ReadString());
                    loaded->password.Set(r.ReadString());
                    int count = r.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        Site* site = Pointer<Site>.AllocateAndConstruct();
                        loaded->sites.Add(site);
                        ReadSite(r, site);
                    }
                }
                library->Destroy();
                *library = *loaded;
                *loaded = default(SiteLibrary);
                Pointer<SiteLibrary>.DestructorOperatorDelete(loaded);
                return EID.OK;
            }
            catch (System.Exception)
            {
                Pointer<SiteLibrary>.DestructorOperatorDelete(loaded);
                return EID.Error;
            }
        }

        internal static EID SaveSite(Site* site, string path)
        {
            try
            {
                using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                {
                    w.Write(SiteMagic);
                    WriteSite(w, site);
                }
                return EID.OK;
            }
            catch (System.Exception) { return EID.Error; }
        }

        internal static EID LoadSite(Site* site, string path)
        {
            Site* loaded = Pointer<Site>.AllocateAndConstruct();
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    if (r.ReadString() != SiteMagic)
                        throw new InvalidDataException();
                    ReadSite(r, loaded);
                }
                site->Destroy();
                *site = *loaded;
                *loaded = default(Site);
                Pointer<Site>.DestructorOperatorDelete(loaded);
                return EID.OK;
            }
            catch (System.Exception)
            {
                Pointer<Site>.DestructorOperatorDelete(loaded);
                return EID.Error;
            }
        }

        private static void WriteSite(BinaryWriter w, Site* s)
        {
            w.Write(s->name.Get());
            w.Write(s->stageFilename.Get());
            w.Write(s->skyFilename.Get());
            w.Write(s->terrainFilename.Get());
            w.Write(s->stageSize);
            w.Write(s->squareSize);
            w.Write(s->stagePan);
            w.Write(s->stageTilt);
            w.Write(s->tileUV.u);
            w.Write(s->tileUV.v);

            w.Write(s->numPositions);
            for (int i = 0; i < s->numPositions; i++)
            {
                Position* p = s->GetPosition(i);
                w.Write(p->position_name.Get());
                float* f = &p->coordinates_x;
                for (int k = 0; k < 12; k++)
                    w.Write(f[k]);
                w.Write(p->linkedObject.Get());
            }

            w.Write(s->numGroups);
            for (int i = 0; i < s->numGroups; i++)
            {
                Group* g = s->GetGroup(i);
                w.Write(g->name.Get());
                w.Write(g->type);
                w.Write(g->positionNames.Count);
                for (int k = 0; k < g->positionNames.Count; k++)
                    w.Write(g->positionNames.Get(k)->Get());
            }

            ObjectHierarchyNode* root = s->tree.Root;
            w.Write(root != null);
            if (root != null)
                WriteNode(w, root);

            w.Write(s->layoutSize);
            for (int i = 0; i < s->layoutSize; i++)
                w.Write((byte)s->layoutBuffer[i]);
        }

        private static void ReadSite(BinaryReader r, Site* s)
        {
            s->name.Set(r.ReadString());
            s->stageFilename.Set(r.ReadString());
            s->skyFilename.Set(r.ReadString());
            s->terrainFilename.Set(r.ReadString());
            s->stageSize = r.ReadSingle();
            s->squareSize = r.ReadSingle();
            s->stagePan = r.ReadInt32();
            s->stageTilt = r.ReadInt32();
            s->tileUV.Set(r.ReadInt32(), r.ReadInt32());

            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                Position* p = Pointer<Position>.AllocateAndConstruct();
                s->positions.Add(p);
                p->position_name.Set(r.ReadString());
                float* f = &p->coordinates_x;
                for (int k = 0; k < 12; k++)
                    f[k] = r.ReadSingle();
                p->linkedObject.Set(r.ReadString());
            }

            count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                Group* g = Pointer<Group>.AllocateAndConstruct();
                s->groups.Add(g);
                g->name.Set(r.ReadString());
                g->type = r.ReadInt32();
                int names = r.ReadInt32();
                String* str = Pointer<String>.AllocateAndConstruct();
                for (int k = 0; k < names; k++)
                {
                    str->Set(r.ReadString());
                    g->positionNames.Add(str);
                }
                str->Destroy();
                Pointer<String>.DestructorOperatorDelete(str);
            }

            if (r.ReadBoolean())
            {
                s->tree.Root = Pointer<ObjectHierarchyNode>.AllocateAndConstruct();
                ReadNode(r, s->tree.Root);
            }

            int size = r.ReadInt32();
            byte[] bytes = r.ReadBytes(size);
            if (bytes.Length != size)
                throw new EndOfStreamException();
            fixed (byte* b = bytes)
                s->LoadFromBuffer((sbyte*)b, size);
        }

        private static void WriteNode(BinaryWriter w, ObjectHierarchyNode* node)
        {
            w.Write(node->id.Get());
            w.Write(node->sourceFilename.Get());
            w.Write(node->flagBlock.shown);
            float* f = &node->origin.x;
            for (int k = 0; k < 12; k++)
                w.Write(f[k]);
            int children = 0;
            for (ObjectHierarchyNode* c = node->firstChild; c != null; c = c->nextSibling)
                children++;
            w.Write(children);
            for (ObjectHierarchyNode* c = node->firstChild; c != null; c = c->nextSibling)
                WriteNode(w, c);
        }

        /// <summary>Fills node and appends its children (each attached before it is read, so a
        /// bad file frees cleanly).</summary>
        private static void ReadNode(BinaryReader r, ObjectHierarchyNode* node)
        {
            node->id.Set(r.ReadString());
            node->sourceFilename.Set(r.ReadString());
            node->flagBlock.shown = r.ReadInt32();
            float* f = &node->origin.x;
            for (int k = 0; k < 12; k++)
                f[k] = r.ReadSingle();
            int children = r.ReadInt32();
            for (int i = 0; i < children; i++)
            {
                ObjectHierarchyNode* child = Pointer<ObjectHierarchyNode>.AllocateAndConstruct();
                ObjectHierarchyTree.Append(node, child);
                ReadNode(r, child);
            }
        }
    }
}
