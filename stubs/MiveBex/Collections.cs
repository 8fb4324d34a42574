// Stand-in for the native engine's framework collections (MiveBex_Framework.Collections):
// the engine string, the pointer list, the string list and the allocation helper. All of them
// live in unmanaged memory; an all-zero block is a valid empty value.
using System;
using System.Runtime.InteropServices;
using MiveBex_Fireworks.Positions;

namespace MiveBex_Framework.Collections
{
    /// <summary>Engine string: one pointer (8 bytes) to a zero-terminated UTF-16 text in
    /// unmanaged memory; a null pointer is the empty string.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct String
    {
        private char* text;

        /// <summary>Copies the text of src into this string.</summary>
        public void Assign(String* src)
        {
            Set(src == null ? "" : src->Get());
        }

        /// <summary>Frees the text; the string is empty afterwards.</summary>
        public void Destroy()
        {
            if (text != null)
                Marshal.FreeHGlobal((IntPtr)text);
            text = null;
        }

        /// <summary>Ordinal comparison: 0 when equal, as strcmp.</summary>
        public int Compare(String* other)
        {
            return string.CompareOrdinal(Get(), other == null ? "" : other->Get());
        }

        internal string Get()
        {
            return text == null ? "" : new string(text);
        }

        internal void Set(string value)
        {
            Destroy();
            text = (char*)Marshal.StringToHGlobalUni(value ?? "");
        }
    }

    /// <summary>Allocation of engine objects in unmanaged memory.</summary>
    public static unsafe class Pointer<T> where T : unmanaged
    {
        /// <summary>Allocates a zeroed T (an empty object for every engine type).</summary>
        public static T* AllocateAndConstruct()
        {
            T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
            *p = default(T);
            return p;
        }

        /// <summary>Destroys the object (a String its text, a Site or SiteLibrary all it owns) and
        /// frees memory from AllocateAndConstruct.</summary>
        public static void DestructorOperatorDelete(T* p)
        {
            if (p == null)
                return;
            if (typeof(T) == typeof(String))
                ((String*)p)->Destroy();
            else if (typeof(T) == typeof(Site))
                ((Site*)p)->Destroy();
            else if (typeof(T) == typeof(SiteLibrary))
                ((SiteLibrary*)p)->Destroy();
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    /// <summary>Growable array of pointers in unmanaged memory.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct List
    {
        private void** items;
        private int count;
        private int capacity;

        public int Count { get { return count; } }

        internal void* Get(int index)
        {
            return (index < 0 || index >= count) ? null : items[index];
        }

        internal void Set(int index, void* item)
        {
            items[index] = item;
        }

        internal void Add(void* item)
        {
            if (count == capacity)
            {
                capacity = capacity == 0 ? 8 : capacity * 2;
                IntPtr size = (IntPtr)(capacity * sizeof(void*));
                items = (void**)(items == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)items, size));
            }
            items[count++] = item;
        }

        internal void RemoveAt(int index)
        {
            for (int i = index; i < count - 1; i++)
                items[i] = items[i + 1];
            count--;
        }

        /// <summary>Frees the array itself (not the items).</summary>
        internal void Free()
        {
            if (items != null)
                Marshal.FreeHGlobal((IntPtr)items);
            items = null;
            count = capacity = 0;
        }
    }

    /// <summary>List of engine strings; each entry is an own copy.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StringList
    {
        private List strings;

        public int Count { get { return strings.Count; } }

        public String* Get(int index)
        {
            return (String*)strings.Get(index);
        }

        /// <summary>Appends a copy of str.</summary>
        public EID Add(String* str)
        {
            String* copy = Pointer<String>.AllocateAndConstruct();
            copy->Assign(str);
            strings.Add(copy);
            return EID.OK;
        }

        internal void Destroy()
        {
            for (int i = 0; i < strings.Count; i++)
            {
                String* s = Get(i);
                s->Destroy();
                Pointer<String>.DestructorOperatorDelete(s);
            }
            strings.Free();
        }
    }

    /// <summary>Declared by the engine interface; not used here.</summary>
    public struct ObjectArray { }
}
