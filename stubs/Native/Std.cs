// Stand-in for the C++ standard library types (namespace std) that Module1 names.
// Module1 reaches them only through pointers and byte offsets, so they are plain declarations.
namespace std
{
    public struct allocator { }

    public struct rebound_allocator { }

    public struct _Wrap_alloc { }

    public struct basic_string { }

    public struct _String_val { }

    public struct _String_alloc { }

    public struct _Iterator_base12 { }

    public struct empty_base { }

    public struct exception { }

    public struct exception_ptr { }

    public struct runtime_error { }

    public struct system_error { }

    public struct error_category { }

    public struct error_code { }

    public struct error_condition { }

    public struct ios_base
    {
        public struct failure { }
    }

    public struct locale
    {
        public struct id { }
    }

    public struct _Lockit { }
}
