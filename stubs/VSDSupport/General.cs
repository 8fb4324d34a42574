// Stand-in for the maker's support library, VSDSupport.General: conversion between .NET strings
// and the engine's String (MiveBex_Framework.Collections.String), and a text read as a flag.
using MiveBex_Framework.Collections;

namespace VSDSupport
{
    public static unsafe partial class General
    {
        /// <summary>A new engine String* holding s; the caller destroys and deletes it
        /// (Destroy, then Pointer&lt;String&gt;.DestructorOperatorDelete).</summary>
        public static void* NETString_To_PGString(string s)
        {
            String* str = Pointer<String>.AllocateAndConstruct();
            str->Set(s);
            return str;
        }

        /// <summary>The text of an engine String* ("" for null).</summary>
        public static string PGString_To_NETString(void* str)
        {
            return str == null ? "" : ((String*)str)->Get();
        }

        /// <summary>A text read as a flag: true unless it is empty, "0" or "false".</summary>
        public static bool atob(string s)
        {
            return !string.IsNullOrEmpty(s) && s != "0" && string.Compare(s, "false", true) != 0;
        }
    }
}
