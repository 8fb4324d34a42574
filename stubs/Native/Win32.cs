// Stand-in for the Win32, COM and Direct3D helper types that Module1 names in its imports.
// Module1 reaches them only through pointers and byte offsets, so they are plain declarations.
public struct _GUID { }

public struct _EXCEPTION_POINTERS { }

public struct _s__ThrowInfo { }

public struct HDC__ { }

public struct HWND__ { }

public struct HINSTANCE__ { }

public struct _GLYPHMETRICS { }

public struct _MAT2 { }

public struct _DOCINFOA { }

public struct tagPDA { }

public struct tagBITMAPINFO { }

public struct tagRECT { }

public struct tagVARIANT { }

public struct _bstr_t
{
    public struct Data_t { }
}

public struct _variant_t { }

public struct D3DXFLOAT16 { }
