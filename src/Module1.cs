/*
 * Declares the native entry points and raw-memory helpers that let managed code drive two imported
 * native libraries, Win32 and the Visual C++ runtime, together with the module's start-up and
 * shutdown bookkeeping. Most helpers take a native object pointer c and read or write a field at a
 * fixed byte offset, so each one depends on that native layout. InitializeLanguageSupport counts
 * the domain in allDomainsCount and keeps a failure message in a GCHandle string root, which each
 * stage overwrites before it runs. DomainUnload and CleanupAfterFailure undo the count and tear
 * down process state only when it reaches zero. Exit callbacks sit in HGlobal arrays with encoded
 * begin and end pointers, and _atexit_helper appends to them under a reference-counted monitor
 * lock.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using VSDComponents;
using VSDSupport;
using CrtImplementationDetails;
using CrtImplementationDetails.Progress;
using std;
using MiveBex_Framework;
using MiveBex_Framework.Collections;
using MiveBex_Framework.Files;
using MiveBex_Framework.Graphics;
using MiveBex_Framework.Math;
using MiveBex_Framework.Models;
using MiveBex_Fireworks.EnvironmentEngine;
using MiveBex_Fireworks.Positions;
using MiveBex_Fireworks;
using String = MiveBex_Framework.Collections.String;
using Environment = MiveBex_Fireworks.EnvironmentEngine.Environment;

internal partial class Module1
{
  /// <summary>
  /// DomainUnload sets this to 1 with Interlocked.Exchange, so unload work runs only once, and
  /// ResetUnloadStarted puts it back to 0. FixedAddressValueType keeps each of these statics at one
  /// fixed address for its lifetime, so pointers taken to it stay valid.
  /// </summary>
  [FixedAddressValueType]
  internal static int unloadStarted;

  /// <summary>
  /// Per-appdomain start-up State; ResetPerAppDomainState returns it to State.Uninitialized.
  /// </summary>
  [FixedAddressValueType]
  internal static State perAppDomainState;

  /// <summary>
  /// ResetDefaultDomainInitialized clears this flag.
  /// </summary>
  [FixedAddressValueType]
  internal static bool defaultDomainInitialized;

  /// <summary>
  /// Native start-up State; ResetNativeState returns it to State.Uninitialized.
  /// </summary>
  [FixedAddressValueType]
  internal static State nativeState;

  /// <summary>
  /// DomainUnload does nothing while this is 0, so a module that never finished start-up skips
  /// teardown. ResetModuleInitialized sets it back to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int moduleInitialized;

  /// <summary>
  /// ResetVtablesState returns this to State.Uninitialized.
  /// </summary>
  [FixedAddressValueType]
  internal static State vtablesState;

  /// <summary>
  /// ResetPerProcessState returns this to State.Uninitialized.
  /// </summary>
  [FixedAddressValueType]
  internal static State perProcessState;

  /// <summary>
  /// Capacity of the app-domain exit list counted in pointer-sized slots, not bytes;
  /// _initatexit_app_domain sets it to 32.
  /// </summary>
  [FixedAddressValueType]
  internal static uint __exit_list_size_app_domain;

  /// <summary>
  /// Start of the app-domain exit list, stored as an EncodePointer result; it must go through
  /// DecodePointer before any dereference.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void> *__onexitbegin_app_domain;

  /// <summary>
  /// One past the last registered callback, also encoded; it equals the begin value while the list
  /// is empty.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void> *__onexitend_app_domain;

  /// <summary>
  /// The lock object's GCHandle held as a raw pointer; null means no lock exists.
  /// GetLockObjectHandle turns it back into a handle with GCHandle.FromIntPtr.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void *lockHandle;

  /// <summary>
  /// Number of outstanding AddLockReference calls; RemoveLockReference frees the handle when the
  /// count drops to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int lockRefCount;

  /// <summary>
  /// Reverses EncodePointer within the same process; _atexit_helper decodes the exit-list bounds
  /// with it before touching the array.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  public static extern unsafe void* DecodePointer(void* Ptr);

  /// <summary>
  /// Returns an opaque value that only DecodePointer turns back into the address, so the stored
  /// exit-list bounds are never raw addresses.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  public static extern unsafe void* EncodePointer(void* Ptr);

  // Plain heap memory, freed by delete.
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe void* @new(uint size) => (void*) Marshal.AllocHGlobal((int) size);

  /// <summary>
  /// Declared as unmanaged extern with no DllImport. CheckHResult and CopyVariant call it for every
  /// negative HRESULT.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _com_issue_error(int hr);

  // Frees memory from @new.
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe void delete(void* pointer) => Marshal.FreeHGlobal((IntPtr) pointer);

  /// <summary>
  /// With SetLastError = true on this and the later imports, Marshal.GetLastWin32Error reads the
  /// native error code right after the call. The created object comes back through obj, and the EID
  /// is returned separately.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "CreateFireworkObject", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID CreateFireworkObject(Unknown** obj, OID_Fireworks id);

  /// <summary>
  /// Sets the variant to empty; CopyVariant calls this before VariantCopy.
  /// </summary>
  [DllImport("OLEAUT32.dll", EntryPoint = "VariantInit", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void VariantInit(tagVARIANT* pvarg);

  /// <summary>
  /// Returns an HRESULT, where a negative value means failure.
  /// </summary>
  [DllImport("OLEAUT32.dll", EntryPoint = "VariantCopy", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

  /// <summary>
  /// Atomically increments and returns the new value; the bstr helpers apply it to the reference
  /// count 8 bytes into the shared data.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "InterlockedIncrement", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int InterlockedIncrement(int* Addend);

  /// <summary>
  /// CopyExceptionPtr calls this, passing the destination first and the source second.
  /// </summary>
  [DllImport("MSVCP120.dll", EntryPoint = "__ExceptionPtrCopy", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __ExceptionPtrCopy(void* dest, void* source);

  /// <summary>
  /// ThisCall passes the first pointer argument as the C++ this object, here the destination
  /// string. The other AssignString overloads further down bind the same export with other source
  /// types.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "AssignString", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe String* AssignString(String* str, String* source);

  /// <summary>
  /// Takes the address of the object pointer, in the same Unknown** form that CreateFrameworkObject
  /// uses.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "DeleteFrameworkObject", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID DeleteFrameworkObject(Unknown** obj);

  /// <summary>
  /// With cjBuffer 0 and a null pvBuffer, GetGlyphOutlineA returns the buffer size the outline
  /// needs instead of filling a buffer; GDI_ERROR signals failure.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "GetGlyphOutlineA", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe uint GetGlyphOutlineA(HDC__* hdc, uint uChar, uint fuFormat,
     _GLYPHMETRICS* lpgm, uint cjBuffer, void* pvBuffer, _MAT2* lpmat2);

  /// <summary>
  /// Deletes a DC made by CreateCompatibleDC; a DC from GetDC goes back through ReleaseDC instead.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "DeleteDC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DeleteDC(HDC__* hdc);

  /// <summary>
  /// Returns the object previously selected into the DC, which should be selected back before the
  /// DC is deleted.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "SelectObject", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* SelectObject(HDC__* hdc, void* h);

  /// <summary>
  /// A null hWnd gives a DC for the whole screen; each DC obtained here must be returned with
  /// ReleaseDC.
  /// </summary>
  [DllImport("USER32.dll", EntryPoint = "GetDC", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe HDC__* GetDC(HWND__* hWnd);

  /// <summary>
  /// Creates a memory DC compatible with hdc, released later with DeleteDC.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "CreateCompatibleDC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HDC__* CreateCompatibleDC(HDC__* hdc);

  /// <summary>
  /// Takes the object's address in the same Unknown** form as CreateFireworkObject.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "DeleteFireworkObject", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID DeleteFireworkObject(Unknown** obj);

  /// <summary>
  /// Returns 1 when the DC was released and 0 otherwise.
  /// </summary>
  [DllImport("USER32.dll", EntryPoint = "ReleaseDC", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int ReleaseDC(HWND__* hWnd, HDC__* hDC);

  /// <summary>
  /// Loads a site from the named file into the Site passed as this.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteLoad", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID SiteLoad(Site* site, String* filename);

  /// <summary>
  /// Looks up a node by id on the given site and returns a pointer to it.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteFindNode", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ObjectHierarchyNode* SiteFindNode(Site* site, String* id);

  /// <summary>
  /// Returns the site's tree as a pointer, which EnvironmentAttachTree and EnvironmentBuild accept.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetTree", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ObjectHierarchyTree* SiteGetTree(Site* site);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "EnvironmentAttachTree", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID EnvironmentAttachTree(EnvironmentManager* manager, ObjectHierarchyTree* tree, GraphicRender* render);

  /// <summary>
  /// The two trailing bools are marshalled as single bytes (U1) to match a one-byte native bool,
  /// rather than the four-byte Win32 BOOL used by default.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "EnvironmentDownload", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID EnvironmentDownload(EnvironmentManager* p0, int p1, EnvironmentDownloadDescriptor* p2, GraphicRender* p3,
     [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5);

  /// <summary>
  /// Framework counterpart of CreateFireworkObject, keyed by OID instead of OID_Fireworks.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "CreateFrameworkObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID CreateFrameworkObject(Unknown** obj, OID id);

  /// <summary>
  /// Four ConstructString overloads bind this one export: narrow text, none, wide text and int.
  /// Each passes its own argument list to it.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe String* ConstructString(String* str, sbyte* text);

  /// <summary>
  /// Constructs an empty string in place; ConstructFileStorageDesc uses this form on the
  /// descriptor's first field.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe String* ConstructString(String* str);

  /// <summary>
  /// Destroys the string's contents without freeing its storage; DeleteString adds the free when
  /// asked.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "DestroyString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void DestroyString(String* str);

  /// <summary>
  /// Uses Cdecl, unlike DestroyString, so the string is an ordinary argument rather than the this
  /// object.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "FreeString", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeString(String* str);

  /// <summary>
  /// The result is written through result and v is read; both are Vector3 structures.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "Vector3Normalize", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Vector3Normalize(Vector3* result, Vector3* v);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Vector3Length", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe float Vector3Length(Vector3* v);

  /// <summary>
  /// Passes p0 through p3 unchanged, with p0 as the this object.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "FontCreate", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID FontCreate(Font* p0, int p1, int p2, void* p3);

  /// <summary>
  /// Pixel access works on a BitmapContainer obtained from BitmapLock, not on the Bitmap itself.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapContainerSetPixel", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapContainerSetPixel(BitmapContainer* container, int x, int y, uint color);

  /// <summary>
  /// Returns the pixel colour as a uint, in the same form BitmapContainerSetPixel takes.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapContainerGetPixel", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe uint BitmapContainerGetPixel(BitmapContainer* container, int x, int y);

  /// <summary>
  /// The two bool parameters p4 and p6 are marshalled as single bytes.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapCreate", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapCreate(Bitmap* p0, int p1, int p2, BITMAPFORMAT p3,
     [MarshalAs(UnmanagedType.U1)] bool p4, void* p5, [MarshalAs(UnmanagedType.U1)] bool p6, int p7);

  /// <summary>
  /// Saves with the given BITMAPFORMAT, as a status.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapSave", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapSave(Bitmap* bitmap, String* filename, BITMAPFORMAT format);

  /// <summary>
  /// Writes the locked pixel container through container; pixel get and set calls on it belong
  /// between this call and BitmapUnlock.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapLock", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapLock(Bitmap* bitmap, BitmapContainer** container);

  /// <summary>
  /// Ends the lock taken by BitmapLock on the same bitmap.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapUnlock", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapUnlock(Bitmap* bitmap);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapRelease", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapRelease(Bitmap* bitmap);

  /// <summary>
  /// The only scene call that crosses into the framework; the Render* helpers near the end of the
  /// class stay in managed code.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "RenderScene", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID RenderScene(GraphicRender* render);

  /// <summary>
  /// Constructs a locale::id in place holding _Val and returns the same pointer.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MSVCP120.dll", EntryPoint = "ConstructLocaleId", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe locale.id* ConstructLocaleId(locale.id* id, uint _Val);

  [DllImport("MSVCR120.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern int __CxxQueryExceptionSize();

  /// <summary>
  /// Closes the page begun by StartPage; pages sit between StartDocA and EndDoc.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "EndPage", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int EndPage(HDC__* hdc);

  /// <summary>
  /// Returns nonzero when the exception pointers describe a rethrow.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "__CxxDetectRethrow", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxDetectRethrow(void* ppExcept);

  /// <summary>
  /// Throws a native C++ exception described by pThrowInfo and does not return.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "_CxxThrowException", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

  /// <summary>
  /// Begins a page, which must follow a successful StartDocA.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "StartPage", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int StartPage(HDC__* hdc);

  /// <summary>
  /// Queries one capability of the DC, chosen by index, such as its resolution.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "GetDeviceCaps", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GetDeviceCaps(HDC__* hdc, int index);

  [DllImport("MSVCR120.dll", EntryPoint = "__CxxUnregisterExceptionObject", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void __CxxUnregisterExceptionObject(void* pStorage, int rethrow);

  /// <summary>
  /// Decides whether a native C++ exception matches the catch type pType.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "__CxxExceptionFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxExceptionFilter(void* ppExcept, void* pType, int adjectives, void* pBuildObj);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "FreeMemory", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void FreeMemory(void* memory);

  // A tone on Windows; elsewhere the system beep sound, or the terminal bell where no sound
  // device is present.
  [SuppressUnmanagedCodeSecurity]
  internal static int Beep(uint dwFreq, uint dwDuration)
  {
    // On Windows, Console.Beep throws ArgumentOutOfRangeException unless the frequency is 37 to
    // 32767 Hz and the duration is positive. A uint above int.MaxValue turns negative in the cast
    // and fails too. The other two branches ignore both arguments.
    if (System.Environment.OSVersion.Platform == PlatformID.Win32NT)
      Console.Beep((int) dwFreq, (int) dwDuration);
    else if (Directory.Exists("/dev/snd"))
      System.Media.SystemSounds.Beep.Play();
    else
      Console.Out.Write('\a');
    // Returns 1 on every branch, so callers cannot tell which sound was used.
    return 1;
  }

  /// <summary>
  /// ANSI version, so lpText and lpCaption are null-terminated narrow strings; MessageBox below
  /// forwards to it.
  /// </summary>
  [DllImport("USER32.dll", EntryPoint = "MessageBoxA", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int MessageBoxA(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType);

  /// <summary>
  /// Starts a print job on a printer DC and returns the job id, or a value of 0 or less on failure.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "StartDocA", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int StartDocA(HDC__* hdc, _DOCINFOA* lpdi);

  /// <summary>
  /// Shows the print dialog; a nonzero result means the user confirmed.
  /// </summary>
  [DllImport("COMDLG32.dll", EntryPoint = "PrintDlgA", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int PrintDlgA(tagPDA* pPD);

  /// <summary>
  /// Copies DIB bits into a rectangle of the DC, scaling from source size to destination size; a
  /// 100-pixel-wide source drawn 200 wide covers two columns per pixel.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "StretchDIBits", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int StretchDIBits(HDC__* hdc, int xDest, int yDest, int DestWidth, int DestHeight,
     int xSrc, int ySrc, int SrcWidth, int SrcHeight, void* lpBits, tagBITMAPINFO* lpbmi, uint iUsage, uint rop);

  /// <summary>
  /// Returns the desktop window's handle.
  /// </summary>
  [DllImport("USER32.dll", EntryPoint = "GetDesktopWindow", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe HWND__* GetDesktopWindow();

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteSave", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe EID SiteSave(Site* site, String* filename);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteAddPosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe EID SiteAddPosition(Site* site, String* name);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteCopy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe EID SiteCopy(Site* site, Site* source);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteAddGroup", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID SiteAddGroup(Site* site, String* name);

  /// <summary>
  /// The index and name overloads of SiteGetPosition bind the one export.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetPosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Position* SiteGetPosition(Site* site, int index);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetPosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe Position* SiteGetPosition(Site* site, String* name);

  /// <summary>
  /// Returns an int for a name lookup; the native side decides the value on a miss.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteFindPosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SiteFindPosition(Site* site, String* name);

  /// <summary>
  /// Removal by index and by name share one export, as the SiteGetPosition pair does.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteRemovePosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID SiteRemovePosition(Site* site, int index);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteRemovePosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID SiteRemovePosition(Site* site, String* name);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteRemoveGroup", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID SiteRemoveGroup(Site* site, String* name);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetGroup", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe Group* SiteGetGroup(Site* site, int index);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetGroup", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe Group* SiteGetGroup(Site* site, String* name);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteSetTitle", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe EID SiteSetTitle(Site* site, String* title);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteSetComment", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID SiteSetComment(Site* site, String* comment);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteSetImageFile", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID SiteSetImageFile(Site* site, String* filename);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteRenameNode", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID SiteRenameNode(Site* site, String* id, String* newId);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetRootNode", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe ObjectHierarchyNode* SiteGetRootNode(Site* site);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetPositions", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe List* SiteGetPositions(Site* site);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetGroups", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe List* SiteGetGroups(Site* site);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetNames", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe StringList* SiteGetNames(Site* site);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetObjects", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe List* SiteGetObjects(Site* site);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteAddObject", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID SiteAddObject(Site* site, String* name);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetText", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe sbyte* SiteGetText(Site* site);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteGetPositionCount", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe int SiteGetPositionCount(Site* site);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "TreeAddNode", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID TreeAddNode(ObjectHierarchyTree* tree, String* parentId, String* id);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "TreeFindNode", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe ObjectHierarchyNode* TreeFindNode(ObjectHierarchyTree* tree, String* id);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "TreeFindParent", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ObjectHierarchyNode* TreeFindParent(ObjectHierarchyTree* tree, String* id);

  /// <summary>
  /// The return value is marshalled from a single byte to match the native bool.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "TreeHasChild", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool TreeHasChild(ObjectHierarchyTree* tree, String* parentId, String* id);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "TreeSetObject", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID TreeSetObject(ObjectHierarchyTree* tree, String* id, VectorialBase* obj);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "LibraryLoad", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID LibraryLoad(SiteLibrary* library, String* filename);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "LibrarySave", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID LibrarySave(SiteLibrary* library, String* filename);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "LibraryAddSite", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe EID LibraryAddSite(SiteLibrary* library, String* siteName);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "LibraryGetSite", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe Site* LibraryGetSite(SiteLibrary* library, String* siteName);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "LibraryRemoveSite", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe EID LibraryRemoveSite(SiteLibrary* library, String* siteName);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "LibraryInsertSite", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID LibraryInsertSite(SiteLibrary* library, Site* site);

  /// <summary>
  /// Passes p0 through p2 unchanged, with p0 as the this object.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "EnvironmentGetRenderObject", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe RenderObject* EnvironmentGetRenderObject(EnvironmentManager* p0, int p1, String* p2);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "EnvironmentSetObjectPosition", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID EnvironmentSetObjectPosition(EnvironmentManager* p0, int p1, String* p2, Vector3* p3);

  /// <summary>
  /// Takes the exception pointers and storage space, both as raw pointers.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __CxxRegisterExceptionObject(void* ppExcept, void* pStorage);

  /// <summary>
  /// Returns an HINSTANCE-typed value that is greater than 32 on success; smaller values are error
  /// codes.
  /// </summary>
  [DllImport("SHELL32.dll", EntryPoint = "ShellExecuteA", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* hwnd, sbyte* lpOperation, sbyte* lpFile, sbyte* lpParameters,
     sbyte* lpDirectory, int nShowCmd);

  /// <summary>
  /// Framework allocator. WideToAnsi gets its output buffer here, so that buffer belongs to the
  /// framework heap rather than to Marshal.AllocHGlobal.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "AllocateMemory", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* AllocateMemory(uint size);

  /// <summary>
  /// Copies count bytes correctly even when the ranges overlap; MoveChars calls it.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* memmove(void* dest, void* src, uint count);

  [DllImport("GDI32.dll", EntryPoint = "EndDoc", CallingConvention = CallingConvention.StdCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int EndDoc(HDC__* hdc);

  [DllImport("MSVCP120.dll", EntryPoint = "RaiseLengthError", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void RaiseLengthError(sbyte* message);

  /// <summary>
  /// Constructs a runtime lock of the given kind in place; DestroyLockit is its counterpart.
  /// </summary>
  [DllImport("MSVCP120.dll", EntryPoint = "ConstructLockit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _Lockit* ConstructLockit(_Lockit* lockit, int kind);

  [DllImport("MSVCP120.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true,
     EntryPoint = "DestroyLockit")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyLockit(_Lockit* lockit);

  [DllImport("MSVCP120.dll", EntryPoint = "RaiseOutOfRange", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void RaiseOutOfRange(sbyte* message);

  /// <summary>
  /// Copies source into e through the runtime and returns e.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "CopyException", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe exception* CopyException(exception* e, exception* source);

  /// <summary>
  /// The three Destroy* error helpers below route runtime_error, system_error and ios_base failure
  /// through this.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "DestroyException", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyException(exception* e);

  [DllImport("MSVCP120.dll", EntryPoint = "RaiseBadAlloc", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern void RaiseBadAlloc();

  /// <summary>
  /// This and MapWindowsError each map an error number to a narrow message string.
  /// </summary>
  [DllImport("MSVCP120.dll", EntryPoint = "MapSystemError", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* MapSystemError(int errcode);

  [DllImport("MSVCP120.dll", EntryPoint = "MapWindowsError", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* MapWindowsError(int errcode);

  /// <summary>
  /// Takes the source first and the destination second, as FileMove does.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "FileCopy", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID FileCopy(String* source, String* dest);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "FileMove", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID FileMove(String* source, String* dest);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "GetFileExtension", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe FILEEXTENSION GetFileExtension(String* filename);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "FileDelete", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID FileDelete(String* filename);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Framework.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true,
     EntryPoint = "DirectoryCreate")]
  internal static extern unsafe EID DirectoryCreate(String* path);

  /// <summary>
  /// Adds str to the list and returns a status.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringListAdd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID StringListAdd(StringList* list, String* str);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringListSwap", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID StringListSwap(StringList* list, int index1, int index2);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringListInsert", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID StringListInsert(StringList* list, int index, String* str);

  /// <summary>
  /// StringCompare overloads for narrow text and for another String bind one export.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringCompare", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  internal static extern unsafe int StringCompare(String* str, sbyte* other);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringCompare", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int StringCompare(String* str, String* other);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringAppend", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID StringAppend(String* str, String* other);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringFind", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  internal static extern unsafe int StringFind(String* str, String* other);

  /// <summary>
  /// Takes null-terminated wide text and returns a narrow string in native memory.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "WideToNarrow", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe sbyte* WideToNarrow(char* text);

  /// <summary>
  /// The rotation angle is a float and the matrix goes out through result; the X, Y and Z forms
  /// share this shape.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4RotationX", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void Matrix4RotationX(Matrix4* result, float angle);

  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Framework.dll", EntryPoint = "Vector3Transform", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Vector3Transform(Vector3* result, Vector3* v, Matrix4* m);

  /// <summary>
  /// Returns the scalar directly instead of writing through a result pointer.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "Vector3Dot", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe float Vector3Dot(Vector3* v1, Vector3* v2);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Vector3Cross", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void Vector3Cross(Vector3* result, Vector3* v1, Vector3* v2);

  /// <summary>
  /// Writes the inverse to result and the determinant through determinant.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4Inverse", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void Matrix4Inverse(Matrix4* result, Matrix4* m, float* determinant);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Vector3TransformNormal", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Vector3TransformNormal(Vector3* result, Vector3* v, Matrix4* m);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4RotationY", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Matrix4RotationY(Matrix4* result, float angle);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4RotationZ", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void Matrix4RotationZ(Matrix4* result, float angle);

  /// <summary>
  /// Passes p0 through p10 unchanged; p9 is marshalled as a single byte.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapBlend", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapBlend(Bitmap* p0, Bitmap* p1, tagRECT* p2, tagRECT* p3,
     BLENDOPERATION p4, BLENDPARAMETER p5, BLENDPARAMETER p6, uint p7, uint p8,
     [MarshalAs(UnmanagedType.U1)] bool p9, uint p10);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapFlip", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID BitmapFlip(Bitmap* bitmap, FLIPMODE mode);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelLoad", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID ModelLoad(ModelManager* p0, ModelData* p1, String* p2, String* p3);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelListFiles", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe StringList* ModelListFiles(ModelManager* p0, String* p1, String* p2, String* p3);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelGetMeshes", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe List* ModelGetMeshes(ModelData* model);

  /// <summary>
  /// Loads a site from an in-memory buffer of size bytes instead of from a file.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteLoadFromBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID SiteLoadFromBuffer(Site* site, sbyte* buffer, int size);

  /// <summary>
  /// Runs the native Site constructor in place on memory the caller supplies; SiteDestruct is its
  /// counterpart.
  /// </summary>
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void SiteConstruct(Site* site);

  [SuppressUnmanagedCodeSecurity]
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "SiteDestruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void SiteDestruct(Site* site);

  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "EnvironmentBuild", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID EnvironmentBuild(EnvironmentManager* manager, Environment* environment, ObjectHierarchyTree* tree,
     GraphicRender* render);

  /// <summary>
  /// The narrow-text and wide-text AssignString overloads share the export with the String* form
  /// above.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe String* AssignString(String* str, sbyte* text);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Framework.dll", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe String* AssignString(String* str, char* text);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringSubstring", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID StringSubstring(String* p0, String* p1, int p2);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4Identity", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void Matrix4Identity(Matrix4* result);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4Determinant", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe float Matrix4Determinant(Matrix4* m);

  [DllImport("MiveBex_Framework.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true,
     EntryPoint = "Matrix4Translation")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void Matrix4Translation(Matrix4* result, Vector3* v);

  /// <summary>
  /// Takes p0 as a Vector3 and p1 as a Quaternion, in that order, followed by the float p2.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Framework.dll", EntryPoint = "QuaternionRotationAxis", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
  internal static extern unsafe void QuaternionRotationAxis(Vector3* p0, Quaternion* p1, float p2);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4Scaling", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void Matrix4Scaling(Matrix4* result, Vector3* scale);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4RotationYawPitchRoll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
  internal static extern unsafe void Matrix4RotationYawPitchRoll(Matrix4* result, Vector3* angles);

  /// <summary>
  /// Transforms count vectors from v into result with m.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Vector3TransformArray")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Vector3TransformArray(Vector3* result, Vector3* v, int count, Matrix4* m);

  /// <summary>
  /// Takes the result first, then m1 and m2.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "Matrix4Multiply", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Matrix4Multiply(Matrix4* result, Matrix4* m1, Matrix4* m2);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "FontMeasureText", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID FontMeasureText(Font* font, String* text, int* width, int* height);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapDrawLine", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID BitmapDrawLine(Bitmap* bitmap, int x1, int y1, int x2, int y2, uint color);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapFillRectangle", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapFillRectangle(Bitmap* p0, int p1, int p2, int p3, int p4, uint p5);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapDrawCircle", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID BitmapDrawCircle(Bitmap* p0, int p1, int p2, float p3, float p4, float p5, uint p6);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "BitmapDrawText", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID BitmapDrawText(Bitmap* bitmap, Font* font, String* text, int x, int y, uint color);

  /// <summary>
  /// Sets the transform on a SoftwareRender; SoftwareRenderGetBitmap reads the same renderer's
  /// bitmap pointer at offset 88.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "SoftwareRenderSetTransform", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID SoftwareRenderSetTransform(SoftwareRender* render, Matrix4* m);

  /// <summary>
  /// Passes nineteen parameters, p0 through p18, unchanged; the new material comes back through p0.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "CreateMeshMaterial", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID CreateMeshMaterial(MeshMaterial** p0, String* p1, int p2, int p3, int p4, String* p5, float p6,
     float p7, float p8, float p9, float p10, float p11, String* p12, float p13, float p14, float p15, float p16, float p17,
     float p18);

  [DllImport("MiveBex_Framework.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true,
     EntryPoint = "CreateMeshObject")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID CreateMeshObject(MeshObject** p0, int p1, int p2, int p3);

  /// <summary>
  /// ModelLoad and ModelUnload both take the manager as this and the model data as an argument.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelUnload", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID ModelUnload(ModelManager* manager, ModelData* model);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelFindObject", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ModelFindObject(ModelData* model, String* name);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelGetMaterials", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe List* ModelGetMaterials(ModelData* model);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelGetObjects", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe List* ModelGetObjects(ModelData* model);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "ModelGetKeyFrames", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe KeyFrame* ModelGetKeyFrames(ModelData* model);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "SetMeshFace", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EID SetMeshFace(MeshFace* p0, int p1, int p2, int p3, float p4, float p5, float p6,
     float p7, float p8, float p9, int p10);

  /// <summary>
  /// Wide-text form of ConstructString.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "ConstructString", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe String* ConstructString(String* str, char* text);

  /// <summary>
  /// Int form of ConstructString.
  /// </summary>
  [DllImport("MiveBex_Framework.dll", EntryPoint = "ConstructString", CallingConvention = CallingConvention.ThisCall,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe String* ConstructString(String* str, int value);

  [DllImport("MiveBex_Framework.dll", EntryPoint = "StringTrim", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe EID StringTrim(String* str);

  /// <summary>
  /// Declared as unmanaged extern with no DllImport, like _com_issue_error.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void* _getFiberPtrId();

  [DllImport("MSVCR120.dll", EntryPoint = "_amsg_exit", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern void _amsg_exit(int rterrnum);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __security_init_cookie();

  /// <summary>
  /// Blocks the calling thread for the given number of milliseconds.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "Sleep", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern void Sleep(uint dwMilliseconds);

  /// <summary>
  /// Runs the C runtime's exit-time cleanup without ending the process; UninitializeDefaultDomain
  /// calls it only when this module did the native start-up.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "_cexit", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _cexit();

  [DllImport("MSVCR120.dll", EntryPoint = "__FrameUnwindFilter", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* pExPtrs);

  /// <summary>
  /// Ends the process through the C++ runtime.
  /// </summary>
  [DllImport("MSVCR120.dll", EntryPoint = "terminate", CallingConvention = CallingConvention.Cdecl,
     SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();

  [SpecialName]
  internal static unsafe exception_ptr* CopyExceptionPtr(exception_ptr* c, exception_ptr* _Rhs)
  {
    // Lets the runtime copy the exception_ptr, including any reference it holds, and returns the
    // destination c as a copy constructor would.
    __ExceptionPtrCopy(c, _Rhs);
    return c;
  }

  /// <summary>
  /// HRESULTs mark failure with the top bit, which makes them negative as an int; 0 and positive
  /// success codes such as 1 return without action.
  /// </summary>
  internal static void CheckHResult(int hr)
  {
    if (hr < 0)
      _com_issue_error(hr);
  }

  [SpecialName]
  internal static unsafe _bstr_t* CopyBstr(_bstr_t* c, _bstr_t* s)
  {
    // The first word of a _bstr_t is a pointer to shared data whose reference count sits 8 bytes
    // in; a null pointer is copied without counting.
    void* data = *(void**) s;
    *(void**) c = data;
    if (data != null)
      InterlockedIncrement((int*) ((IntPtr) data + 8));
    // Both _bstr_t values now share one data block, with its count raised by one.
    return c;
  }

  /// <summary>
  /// Adds a reference for c's own data and does nothing when the data pointer is null.
  /// </summary>
  internal static unsafe void AddRefBstr(_bstr_t* c)
  {
    void* data = *(void**) c;
    if (data == null)
      return;
    InterlockedIncrement((int*) ((IntPtr) data + 8));
  }

  /// <summary>
  /// Takes the data block itself rather than the _bstr_t wrapper, so the count sits directly at c +
  /// 8.
  /// </summary>
  internal static unsafe uint AddRefBstrData(_bstr_t.Data_t* c)
  {
    int* refCount = (int*) ((IntPtr) c + 8);
    InterlockedIncrement(refCount);
    // Returns the count read back after the increment, not InterlockedIncrement's own result; with
    // no other thread acting, a count of 1 becomes 2 and 2 is returned.
    return (uint) *refCount;
  }

  [SpecialName]
  internal static unsafe _variant_t* CopyVariant(_variant_t* c, _variant_t* varSrc)
  {
    // VariantCopy clears its destination first, so c is made empty here to keep it from releasing
    // whatever bytes c held before.
    VariantInit((tagVARIANT*) c);
    int hr = VariantCopy((tagVARIANT*) c, (tagVARIANT*) varSrc);
    // A negative HRESULT is raised through _com_issue_error; on success c is returned.
    if (hr < 0)
      _com_issue_error(hr);
    return c;
  }

  /// <summary>
  /// Copies the 16-bit half-float as raw bits, with no conversion to or from float.
  /// </summary>
  [SpecialName]
  internal static unsafe D3DXFLOAT16* CopyFloat16(D3DXFLOAT16* c, D3DXFLOAT16* source)
  {
    *(ushort*) c = *(ushort*) source;
    return c;
  }

  /// <summary>
  /// These five Unknown members ignore c and return fixed values: 0 for success codes, comparisons
  /// and sizes, and null for the clone.
  /// </summary>
  internal static unsafe EID UnknownInitialize(Unknown* c) => 0;

  internal static unsafe EID UnknownRelease(Unknown* c) => 0;

  internal static unsafe int UnknownCompare(Unknown* c, Unknown* unknown) => 0;

  internal static unsafe Unknown* UnknownClone(Unknown* c) => null;

  internal static unsafe long UnknownGetSize(Unknown* c) => 0;

  /// <summary>
  /// Each float math helper computes in double through System.Math and narrows the result to float;
  /// atan2f(1, 1) gives about 0.7853982.
  /// </summary>
  internal static float atan2f(float _Y, float _X) => (float) System.Math.Atan2(_Y, _X);

  internal static float cosf(float _X) => (float) System.Math.Cos(_X);

  internal static float sinf(float _X) => (float) System.Math.Sin(_X);

  internal static float sqrtf(float _X) => (float) System.Math.Sqrt(_X);

  /// <summary>
  /// The names without the f suffix also take and return float.
  /// </summary>
  internal static float atan2(float _Y, float _X) => (float) System.Math.Atan2(_Y, _X);

  internal static float cos(float _X) => (float) System.Math.Cos(_X);

  internal static float sin(float _X) => (float) System.Math.Sin(_X);

  internal static float sqrt(float _X) => (float) System.Math.Sqrt(_X);

  /// <summary>
  /// Writes the three components in place; no other field of c changes.
  /// </summary>
  internal static unsafe void SetVector3(Vector3* c, float _x, float _y, float _z)
  {
    c->x = _x;
    c->y = _y;
    c->z = _z;
  }

  /// <summary>
  /// Returns a pointer 8 bytes into the container, not a copy, so writes through it change the
  /// container.
  /// </summary>
  internal static unsafe BitmapDescriptor* GetBitmapDescriptor(BitmapContainer* c) => (BitmapDescriptor*) ((IntPtr) c + 8);

  /// <summary>
  /// Every SiteSet* helper returns 0 and checks none of its arguments.
  /// </summary>
  internal static unsafe EID SiteSetName(Site* c, String* str)
  {
    // Assignment copies the text through the native string routine.
    c->name.Assign(str);
    return 0;
  }

  /// <summary>
  /// Stores v as given, with no range check on the stage size.
  /// </summary>
  internal static unsafe EID SiteSetStageSize(Site* c, float v)
  {
    c->stageSize = v;
    return 0;
  }

  internal static unsafe float SiteGetStageSize(Site* c) => c->stageSize;

  internal static unsafe EID SiteSetSquareSize(Site* c, float v)
  {
    c->squareSize = v;
    return 0;
  }

  internal static unsafe float SiteGetSquareSize(Site* c) => c->squareSize;

  /// <summary>
  /// Forwards to the ANSI MessageBoxA, so the text must be narrow and null-terminated.
  /// </summary>
  internal static unsafe int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType) => MessageBoxA(hWnd, lpText, lpCaption, uType);

  /// <summary>
  /// fabsf and fabs return the float absolute value directly, without a round trip through double.
  /// </summary>
  internal static float fabsf(float _X) => System.Math.Abs(_X);

  internal static float asinf(float _X) => (float) System.Math.Asin(_X);

  internal static float atanf(float _X) => (float) System.Math.Atan(_X);

  internal static float asin(float _X) => (float) System.Math.Asin(_X);

  internal static float atan(float _X) => (float) System.Math.Atan(_X);

  internal static float fabs(float _X) => System.Math.Abs(_X);

  /// <summary>
  /// Placement form: returns _Where and allocates nothing, so the object is built in memory the
  /// caller owns.
  /// </summary>
  internal static unsafe void* @new(uint size, void* _Where) => _Where;

  /// <summary>
  /// Matches the placement new above and frees nothing, since that memory was never allocated here.
  /// </summary>
  internal static unsafe void delete(void* pointer, void* _Where)
  {
  }

  internal static unsafe uint StringLength(sbyte* _First)
  {
    // The empty case returns before the loop, which would otherwise start checking at the second
    // byte and step past the terminator.
    if (*_First == 0)
      return 0;
    sbyte* end = _First;
    // Advances until the terminating zero; for "abc", end stops at offset 3 and the length is 3.
    do
      ;
    while (*++end != 0);
    return (uint) (end - _First);
  }

  /// <summary>
  /// A zero count returns _First1 without calling memmove; otherwise memmove copies even
  /// overlapping ranges, so text can be shifted inside one buffer.
  /// </summary>
  internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count) => _Count != 0U ? (sbyte*) memmove(_First1, _First2, _Count) : _First1;

  internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right) => *_Left = *_Right;

  /// <summary>
  /// Both pointer words are cleared first, so AssignIteratorBase treats c as not attached to any
  /// container before copying _Right.
  /// </summary>
  [SpecialName]
  internal static unsafe _Iterator_base12* CopyIteratorBase(_Iterator_base12* c, _Iterator_base12* _Right)
  {
    ((void**) c)[0] = null;
    ((void**) c)[1] = null;
    AssignIteratorBase(c, _Right);
    return c;
  }

  internal static unsafe void DestroyIteratorBase(_Iterator_base12* c)
  {
  }

  /// <summary>
  /// The empty base carries no state, so the copy only returns the destination.
  /// </summary>
  [SpecialName]
  internal static unsafe empty_base* CopyEmptyBase(empty_base* c, empty_base* source) => c;

  internal static unsafe void DestroyRuntimeError(runtime_error* c) => DestroyException((exception*) c);

  /// <summary>
  /// Categories compare by address, so two distinct category objects are never equal, even with the
  /// same behaviour.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CategoryEquals(error_category* c, error_category* _Right) => c == _Right;

  /// <summary>
  /// The layout is an int value at offset 0 and a category pointer at offset 4; the error_condition
  /// helpers read the same layout.
  /// </summary>
  internal static unsafe int ErrorCodeValue(error_code* c) => ((int*) c)[0];

  internal static unsafe error_category* ErrorCodeCategory(error_code* c) => *(error_category**) ((IntPtr) c + 4);

  /// <summary>
  /// Fills c in place and returns it, as a constructor would.
  /// </summary>
  internal static unsafe error_condition* ConstructErrorCondition(error_condition* c, int _Val, error_category* _Cat)
  {
    ((int*) c)[0] = _Val;
    *(error_category**) ((IntPtr) c + 4) = _Cat;
    return c;
  }

  internal static unsafe int ErrorConditionValue(error_condition* c) => ((int*) c)[0];

  internal static unsafe error_category* ErrorConditionCategory(error_condition* c) => *(error_category**) ((IntPtr) c + 4);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ErrorConditionEquals(error_condition* c, error_condition* _Right)
  {
    // The category is compared first and both parts must match, so value 5 in two different
    // categories compares unequal.
    return *(error_category**) ((IntPtr) c + 4) == *(error_category**) ((IntPtr) _Right + 4) && ((int*) c)[0] == ((int*) _Right)[0];
  }

  /// <summary>
  /// Builds the default condition for _Errval by pairing it with c itself as the category, and
  /// writes it into e.
  /// </summary>
  internal static unsafe error_condition* CategoryDefaultErrorCondition(error_category* c, error_condition* e, int _Errval)
  {
    ((int*) e)[0] = _Errval;
    *(error_category**) ((IntPtr) e + 4) = c;
    return e;
  }

  /// <summary>
  /// True only when _Code belongs to c and its value equals _Errval; value 2 in category c with
  /// _Errval 2 gives true, while the same value in another category gives false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CategoryEquivalent(error_category* c, error_code* _Code, int _Errval) => c == *(error_category**) ((IntPtr) _Code + 4) && ((int*) _Code)[0] == _Errval;

  internal static unsafe void DestroySystemError(system_error* c) => DestroyException((exception*) c);

  internal static unsafe void DestroyIosFailure(ios_base.failure* c) => DestroyException((exception*) c);

  /// <summary>
  /// FileStorageDesc starts with a String, so constructing and destroying it works on that first
  /// field alone.
  /// </summary>
  internal static unsafe FileStorageDesc* ConstructFileStorageDesc(FileStorageDesc* c)
  {
    ConstructString((String*) c);
    return c;
  }

  internal static unsafe void DestroyFileStorageDesc(FileStorageDesc* c) => DestroyString((String*) c);

  /// <summary>
  /// RenderObject keeps pivot, position, rotation and scale as 12-byte Vector3 fields at 52, 16, 28
  /// and 40. Each getter returns the address, so writes go straight into the object.
  /// </summary>
  internal static unsafe Vector3* RenderObjectGetPivot(RenderObject* c) => (Vector3*) ((IntPtr) c + 52);

  internal static unsafe Vector3* RenderObjectGetPosition(RenderObject* c) => (Vector3*) ((IntPtr) c + 16);

  internal static unsafe Vector3* RenderObjectGetRotation(RenderObject* c) => (Vector3*) ((IntPtr) c + 28);

  internal static unsafe Vector3* RenderObjectGetScale(RenderObject* c) => (Vector3*) ((IntPtr) c + 40);

  /// <summary>
  /// Returns the address of the embedded name field, not a copy.
  /// </summary>
  internal static unsafe String* SiteGetName(Site* c) => &c->name;

  /// <summary>
  /// Origin at 24 and direction at 36 are adjacent Vector3 fields, 12 bytes apart, and the returned
  /// pointers alias the site.
  /// </summary>
  internal static unsafe Vector3* SiteGetOrigin(Site* c) => (Vector3*) ((IntPtr) c + 24);

  internal static unsafe Vector3* SiteGetDirection(Site* c) => (Vector3*) ((IntPtr) c + 36);

  internal static unsafe EID SiteSetStageFilename(Site* c, String* str)
  {
    c->stageFilename.Assign(str);
    return 0;
  }

  internal static unsafe String* SiteGetStageFilename(Site* c) => &c->stageFilename;

  internal static unsafe EID SiteSetSkyFilename(Site* c, String* str)
  {
    c->skyFilename.Assign(str);
    return 0;
  }

  internal static unsafe String* SiteGetSkyFilename(Site* c) => &c->skyFilename;

  internal static unsafe EID SiteSetTerrainFilename(Site* c, String* str)
  {
    c->terrainFilename.Assign(str);
    return 0;
  }

  internal static unsafe String* SiteGetTerrainFilename(Site* c) => &c->terrainFilename;

  /// <summary>
  /// Both coordinates go through the tileUV field's Set in one call.
  /// </summary>
  internal static unsafe EID SiteSetTileUV(Site* c, int u, int v)
  {
    c->tileUV.Set(u, v);
    return 0;
  }

  /// <summary>
  /// Either out pointer may be null, and that coordinate is then skipped; the result is 0 in every
  /// case.
  /// </summary>
  internal static unsafe EID SiteGetTileUV(Site* c, int* u, int* v)
  {
    if (u != null)
      *u = c->tileUV.u;
    if (v != null)
      *v = c->tileUV.v;
    return 0;
  }

  /// <summary>
  /// The angle is stored as an int with no wrapping, so 370 stays 370.
  /// </summary>
  internal static unsafe EID SiteSetStagePan(Site* c, int angle)
  {
    c->stagePan = angle;
    return 0;
  }

  internal static unsafe int SiteGetStagePan(Site* c) => c->stagePan;

  internal static unsafe EID SiteSetStageTilt(Site* c, int angle)
  {
    c->stageTilt = angle;
    return 0;
  }

  internal static unsafe int SiteGetStageTilt(Site* c) => c->stageTilt;

  /// <summary>
  /// Unlike the Vector3 getters, these read the pointer stored at offsets 88 and 92 and return it,
  /// so the result is the array itself, not the field's address.
  /// </summary>
  internal static unsafe ObjectArray* SiteGetPositionArray(Site* c) => *(ObjectArray**) ((IntPtr) c + 88);

  internal static unsafe ObjectArray* SiteGetGroupArray(Site* c) => *(ObjectArray**) ((IntPtr) c + 92);

  /// <summary>
  /// Library strings sit 8 bytes apart: name at 8, description 16, path 24, file name 32. Each
  /// setter copies str in through AssignString and returns 0.
  /// </summary>
  internal static unsafe EID LibrarySetName(SiteLibrary* c, String* str)
  {
    AssignString((String*) ((IntPtr) c + 8), str);
    return 0;
  }

  /// <summary>
  /// The getters return addresses inside the library object, valid only while that object lives.
  /// </summary>
  internal static unsafe String* LibraryGetName(SiteLibrary* c) => (String*) ((IntPtr) c + 8);

  internal static unsafe EID LibrarySetDescription(SiteLibrary* c, String* str)
  {
    AssignString((String*) ((IntPtr) c + 16), str);
    return 0;
  }

  internal static unsafe String* LibraryGetDescription(SiteLibrary* c) => (String*) ((IntPtr) c + 16);

  internal static unsafe EID LibrarySetPath(SiteLibrary* c, String* str)
  {
    AssignString((String*) ((IntPtr) c + 24), str);
    return 0;
  }

  internal static unsafe String* LibraryGetPath(SiteLibrary* c) => (String*) ((IntPtr) c + 24);

  internal static unsafe EID LibrarySetFileName(SiteLibrary* c, String* str)
  {
    AssignString((String*) ((IntPtr) c + 32), str);
    return 0;
  }

  internal static unsafe String* LibraryGetFileName(SiteLibrary* c) => (String*) ((IntPtr) c + 32);

  /// <summary>
  /// Reads the site array pointer stored at offset 40.
  /// </summary>
  internal static unsafe ObjectArray* LibraryGetSiteArray(SiteLibrary* c) => *(ObjectArray**) ((IntPtr) c + 40);

  /// <summary>
  /// The environment holds model data at 8 and the model manager at 12, both read as stored
  /// pointers.
  /// </summary>
  internal static unsafe ModelData* EnvironmentGetModelData(Environment* c) => *(ModelData**) ((IntPtr) c + 8);

  /// <summary>
  /// Deleting-destructor shape: the string's contents are always destroyed, and bit 0 of flags
  /// decides whether its storage is freed too.
  /// </summary>
  internal static unsafe void* DeleteString(String* c, uint flags)
  {
    DestroyString(c);
    // With flags 1 the storage goes to delete; with 0 it is left for storage owned elsewhere, such
    // as an embedded field. c is returned either way and must not be used after a free.
    if ((flags & 1U) != 0)
      delete(c);
    return c;
  }

  /// <summary>
  /// Both conversions go through General, one in each direction.
  /// </summary>
  internal static unsafe void* ToNativeString(string source) => General.NETString_To_PGString(source);

  internal static unsafe string ToManagedString(void* source) => General.PGString_To_NETString(source);

  /// <summary>
  /// l counts 16-bit units, not bytes; the output holds l bytes plus a terminator.
  /// </summary>
  internal static unsafe void* WideToAnsi(void* str, int l)
  {
    int i = 0;
    // Allocated from the framework heap, with one extra byte for the terminating zero.
    sbyte* text = (sbyte*) AllocateMemory((uint) (l + 1));
    if (0 < l)
    {
      do
      {
        // Keeps only the low byte of each unit: 'A' (0x0041) becomes 0x41, and U+0141 also becomes
        // 0x41, so characters above 0xFF lose information.
        text[i] = (sbyte) ((ushort*) str)[i];
        ++i;
      }
      while (i < l);
    }
    // For an l of 0, only the terminator is written.
    text[l] = 0;
    return text;
  }

  /// <summary>
  /// Follows the same flags rule as DeleteString: LibraryDestruct always runs, and bit 0 also frees
  /// the object.
  /// </summary>
  internal static unsafe void* DeleteSiteLibrary(SiteLibrary* c, uint flags)
  {
    LibraryDestruct(c);
    if ((flags & 1U) != 0)
      delete(c);
    return c;
  }

  /// <summary>
  /// The size at offset 16 and capacity at 20 are zeroed, so TidyBasicString sees an empty string
  /// with nothing to free before the text is assigned.
  /// </summary>
  internal static unsafe basic_string* ConstructBasicString(basic_string* c, sbyte* _Ptr)
  {
    ((int*) ((IntPtr) c + 16))[0] = 0;
    ((int*) ((IntPtr) c + 20))[0] = 0;
    TidyBasicString(c, false, 0U);
    // The length comes from StringLength, so _Ptr must be null-terminated.
    AssignBasicString(c, _Ptr, StringLength(_Ptr));
    return c;
  }

  /// <summary>
  /// Tidying with true releases any heap buffer the string holds.
  /// </summary>
  internal static unsafe void DestroyBasicString(basic_string* c) => TidyBasicString(c, true, 0U);

  internal static unsafe basic_string* AssignBasicString(basic_string* c, sbyte* _Ptr) => AssignBasicString(c, _Ptr, StringLength(_Ptr));

  /// <summary>
  /// The size field is at 16; the capacity sits at 20.
  /// </summary>
  internal static unsafe uint BasicStringSize(basic_string* c) => *(uint*) ((IntPtr) c + 16);

  internal static unsafe allocator* ConstructAllocator(allocator* c) => c;

  /// <summary>
  /// Only clears size and capacity; the allocator argument is not read.
  /// </summary>
  internal static unsafe _String_val* ConstructStringVal(_String_val* c, allocator* _Al)
  {
    ((int*) ((IntPtr) c + 16))[0] = 0;
    ((int*) ((IntPtr) c + 20))[0] = 0;
    return c;
  }

  internal static unsafe _Wrap_alloc* GetStringAllocator(_String_val* c, _Wrap_alloc* e) => e;

  internal static unsafe _Wrap_alloc* ConstructWrapAlloc(_Wrap_alloc* c) => c;

  /// <summary>
  /// The count is ignored and the whole block is freed.
  /// </summary>
  internal static unsafe void WrapAllocDeallocate(_Wrap_alloc* c, sbyte* _Ptr, uint _Count) => delete(_Ptr);

  internal static unsafe _String_alloc* ConstructStringAlloc(_String_alloc* c)
  {
    ((int*) ((IntPtr) c + 16))[0] = 0;
    ((int*) ((IntPtr) c + 20))[0] = 0;
    return c;
  }

  /// <summary>
  /// Checks whether _Ptr points into the string's own current text, so an assignment from its own
  /// buffer can be told apart.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool BasicStringInside(basic_string* c, sbyte* _Ptr)
  {
    if (_Ptr != null)
    {
      uint capacity = *(uint*) ((IntPtr) c + 20);
      // A capacity of 16 or more means the text lives on the heap, with its pointer at offset 0;
      // below 16 the text is stored inline at c.
      sbyte* start = 16U <= capacity ? *(sbyte**) c : (sbyte*) c;
      if (_Ptr >= start)
      {
        // The range is [start, start + size): with size 5, start + 4 is inside, while start + 5,
        // the terminator, is not.
        if (start + ((int*) ((IntPtr) c + 16))[0] > _Ptr)
          return true;
      }
    }
    return false;
  }

  [SpecialName]
  internal static unsafe allocator* CopyAllocator(allocator* c, allocator* source) => c;

  internal static unsafe void AllocatorDeallocate(allocator* c, sbyte* _Ptr, uint _Count) => delete(_Ptr);

  [SpecialName]
  internal static unsafe rebound_allocator* CopyReboundAllocator(rebound_allocator* c, rebound_allocator* source) => c;

  /// <summary>
  /// Reports one less than uint.MaxValue as the largest string size.
  /// </summary>
  internal static unsafe uint BasicStringMaxSize(basic_string* c) => uint.MaxValue - 1U;

  /// <summary>
  /// A zero count returns null without allocating; a null allocation raises bad_alloc through
  /// RaiseBadAlloc and returns null.
  /// </summary>
  internal static unsafe sbyte* WrapAllocAllocate(_Wrap_alloc* c, uint _Count)
  {
    void* memory = null;
    if (_Count != 0U)
    {
      memory = @new(_Count);
      if (memory == null)
      {
        RaiseBadAlloc();
        return null;
      }
    }
    return (sbyte*) memory;
  }

  /// <summary>
  /// Reports uint.MaxValue as the largest request.
  /// </summary>
  internal static unsafe uint WrapAllocMaxSize(_Wrap_alloc* c) => uint.MaxValue;

  /// <summary>
  /// Follows the same rule as WrapAllocAllocate: null for a zero count, and RaiseBadAlloc on a null
  /// block.
  /// </summary>
  internal static unsafe sbyte* AllocatorAllocate(allocator* c, uint _Count)
  {
    void* memory = null;
    if (_Count != 0U)
    {
      memory = @new(_Count);
      if (memory == null)
      {
        RaiseBadAlloc();
        return null;
      }
    }
    return (sbyte*) memory;
  }

  internal static unsafe uint AllocatorTraitsMaxSize(allocator* _Al) => uint.MaxValue;

  internal static unsafe uint AllocatorMaxSize(allocator* c) => uint.MaxValue;

  /// <summary>
  /// Construct copies the char pointer value into the slot, skipping a null slot; Destroy does
  /// nothing, since a pointer needs no teardown.
  /// </summary>
  internal static unsafe void WrapAllocConstruct(_Wrap_alloc* c, sbyte** _Ptr, sbyte** _V0)
  {
    if (_Ptr != null)
      *_Ptr = *_V0;
  }

  internal static unsafe void WrapAllocDestroy(_Wrap_alloc* c, sbyte** _Ptr)
  {
  }

  internal static unsafe sbyte* ForwardChar(sbyte* _Val) => _Val;

  /// <summary>
  /// Follows the same rule as the two allocators above; hint is not read.
  /// </summary>
  internal static unsafe sbyte* AllocateChars(uint _Count, sbyte* hint)
  {
    void* memory = null;
    if (_Count != 0U)
    {
      memory = @new(_Count);
      if (memory == null)
      {
        RaiseBadAlloc();
        return null;
      }
    }
    return (sbyte*) memory;
  }

  internal static unsafe sbyte** ForwardCharPointer(sbyte** _Arg) => _Arg;

  internal static unsafe void AllocatorTraitsConstruct(allocator* _Al, sbyte** _Ptr, sbyte** _V0)
  {
    if (_Ptr != null)
      *_Ptr = *_V0;
  }

  internal static unsafe void AllocatorTraitsDestroy(allocator* _Al, sbyte** _Ptr)
  {
  }

  internal static unsafe void AllocatorConstruct(allocator* c, sbyte** _Ptr, sbyte** _V0)
  {
    if (_Ptr != null)
      *_Ptr = *_V0;
  }

  internal static unsafe void AllocatorDestroy(allocator* c, sbyte** _Ptr)
  {
  }

  /// <summary>
  /// Delegates to the static MyResourceManager.GetResourceObject with resMan and name.
  /// </summary>
  internal static object GetResourceObject(ResourceManager resMan, string name)
  {
    new MyResourceManager();
    return MyResourceManager.GetResourceObject(resMan, name);
  }

  internal static float tanf(float _X) => (float) System.Math.Tan(_X);

  internal static float abs(float _X) => System.Math.Abs(_X);

  internal static float tan(float _X) => (float) System.Math.Tan(_X);

  /// <summary>
  /// Stores x at offset 0 and y at offset 4.
  /// </summary>
  internal static unsafe void SetVector2(Vector2* c, float _x, float _y)
  {
    *(float*) c = _x;
    ((float*) ((IntPtr) c + 4))[0] = _y;
  }

  /// <summary>
  /// Row-major order puts element (r, c) at index r * 4 + c, so row 2, column 3 is float 11. r and
  /// c must each be 0 to 3, since nothing checks them.
  /// </summary>
  internal static unsafe void SetMatrixElement(Matrix4* e, int r, int c, float v) => ((float*) e)[r * 4 + c] = v;

  /// <summary>
  /// Stores a, b, c and d at offsets 0, 4, 8 and 12.
  /// </summary>
  internal static unsafe void SetPlane3(Plane3* c, float _a, float _b, float _c, float _d)
  {
    *(float*) c = _a;
    ((float*) ((IntPtr) c + 4))[0] = _b;
    ((float*) ((IntPtr) c + 8))[0] = _c;
    ((float*) ((IntPtr) c + 12))[0] = _d;
  }

  /// <summary>
  /// These render calls return 0, true or null without touching c; only the flag, background
  /// colour, shading mode and field of view below are actually stored.
  /// </summary>
  internal static unsafe EID RenderSetPixelsPerDegree(GraphicRender* c, float ppd) => 0;

  internal static unsafe EID RenderSetPixelsPerDegreeAt(GraphicRender* c, float ppd, float dist) => 0;

  internal static unsafe EID RenderSetCamera(GraphicRender* c, Vector3 eye, Vector3 look, Vector3 up) => 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool RenderIsReady(GraphicRender* c) => true;

  internal static unsafe EID RenderBegin(GraphicRender* c) => 0;

  /// <summary>
  /// Always returns null, so callers must handle a missing silhouette pixel.
  /// </summary>
  internal static unsafe SilhouettePixel* RenderGetSilhouettePixel(GraphicRender* c, int x, int y) => null;

  internal static unsafe EID RenderEnd(GraphicRender* c) => 0;

  internal static unsafe EID RenderPresent(GraphicRender* c) => 0;

  /// <summary>
  /// The flag is one byte at offset 9, and RenderGetFlag reads any nonzero byte as true.
  /// </summary>
  internal static unsafe EID RenderSetFlag(GraphicRender* c, [MarshalAs(UnmanagedType.U1)] bool flag)
  {
    *(bool*) ((IntPtr) c + 9) = flag;
    return 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool RenderGetFlag(GraphicRender* c) => *(byte*) ((IntPtr) c + 9) != 0;

  /// <summary>
  /// Stores the colour as given at offset 12, with no format conversion.
  /// </summary>
  internal static unsafe EID RenderSetBackgroundColor(GraphicRender* c, uint color)
  {
    *(uint*) ((IntPtr) c + 12) = color;
    return 0;
  }

  internal static unsafe uint RenderGetBackgroundColor(GraphicRender* c) => *(uint*) ((IntPtr) c + 12);

  /// <summary>
  /// Stores the shading mode at offset 16.
  /// </summary>
  internal static unsafe EID RenderSetShadingMode(GraphicRender* c, SHADINGMODE mode)
  {
    *(SHADINGMODE*) ((IntPtr) c + 16) = mode;
    return 0;
  }

  internal static unsafe SHADINGMODE RenderGetShadingMode(GraphicRender* c) => *(SHADINGMODE*) ((IntPtr) c + 16);

  /// <summary>
  /// Stores the field of view at offset 20, in whatever unit the caller uses.
  /// </summary>
  internal static unsafe EID RenderSetFieldOfView(GraphicRender* c, float _fov)
  {
    *(float*) ((IntPtr) c + 20) = _fov;
    return 0;
  }

  internal static unsafe float RenderGetFieldOfView(GraphicRender* c) => *(float*) ((IntPtr) c + 20);

  /// <summary>
  /// Always returns 0.0; nothing is derived from size or field of view.
  /// </summary>
  internal static unsafe float RenderGetAspectRatio(GraphicRender* c) => 0.0f;

  /// <summary>
  /// Reads the bitmap pointer stored at offset 88 of the software renderer.
  /// </summary>
  internal static unsafe Bitmap* SoftwareRenderGetBitmap(SoftwareRender* c) => *(Bitmap**) ((IntPtr) c + 88);

  /// <summary>
  /// Reads the root node pointer stored at offset 8 of the tree.
  /// </summary>
  internal static unsafe ObjectHierarchyNode* TreeGetRoot(ObjectHierarchyTree* c) => *(ObjectHierarchyNode**) ((IntPtr) c + 8);

  internal static unsafe ModelManager* EnvironmentGetModelManager(Environment* c) => *(ModelManager**) ((IntPtr) c + 12);

  /// <summary>
  /// The only member destroyed is the String at offset 20; bit 0 of flags also frees the
  /// descriptor.
  /// </summary>
  internal static unsafe void* DeleteDownloadDescriptor(EnvironmentDownloadDescriptor* c, uint flags)
  {
    DestroyString((String*) ((IntPtr) c + 20));
    if ((flags & 1U) != 0)
      delete(c);
    return c;
  }

  /// <summary>
  /// Same as the destructor half of DeleteDownloadDescriptor, without the free.
  /// </summary>
  internal static unsafe void DestroyDownloadDescriptor(EnvironmentDownloadDescriptor* c) => DestroyString((String*) ((IntPtr) c + 20));

  /// <summary>
  /// File.Exists returns false instead of throwing for null, empty or invalid paths, for
  /// directories and when access is denied.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool FileExists(string str) => File.Exists(str);

  /// <summary>
  /// Converts with the current culture, and null yields 0. Overflow and unparseable text also give
  /// 0, but an object that is not IConvertible raises InvalidCastException, which is not caught
  /// here.
  /// </summary>
  internal static float ToSingleOrZero(object str)
  {
    try
    {
      return Convert.ToSingle(str);
    }
    catch (OverflowException ex)
    {
      return 0.0f;
    }
    catch (FormatException ex)
    {
      return 0.0f;
    }
    catch (ArgumentNullException ex)
    {
      return 0.0f;
    }
  }

  /// <summary>
  /// Follows the same rule as ToSingleOrZero. A double rounds to the nearest integer with ties to
  /// even, so 12.5 gives 12 and 13.5 gives 14; the string "12.5" fails to parse and "2147483648"
  /// overflows, and both give 0.
  /// </summary>
  internal static int ToInt32OrZero(object str)
  {
    try
    {
      return Convert.ToInt32(str);
    }
    catch (OverflowException ex)
    {
      return 0;
    }
    catch (FormatException ex)
    {
      return 0;
    }
    catch (ArgumentNullException ex)
    {
      return 0;
    }
  }

  /// <summary>
  /// A value of uint.MaxValue in __native_dllmain_reason means no DllMain call is in progress.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInDllMain() => __native_dllmain_reason != uint.MaxValue;

  /// <summary>
  /// 1 is DLL_PROCESS_ATTACH and 0 is DLL_PROCESS_DETACH.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInProcessAttach() => __native_dllmain_reason == 1U;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInProcessDetach() => __native_dllmain_reason == 0U;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsSafeForManagedCode()
  {
    // Outside DllMain the answer is true; inside it, only for reasons other than process attach
    // and detach, such as 2 for thread attach.
    if (__native_dllmain_reason == uint.MaxValue)
      return true;
    return __native_dllmain_reason != 1U && __native_dllmain_reason != 0U;
  }

  /// <summary>
  /// Wraps both the load failure and the exception raised while cleaning up after it.
  /// </summary>
  internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
  {
    throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
  }

  internal static void ThrowModuleLoadException(string errorMessage)
  {
    throw new ModuleLoadException(errorMessage);
  }

  internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
  {
    throw new ModuleLoadException(errorMessage, innerException);
  }

  /// <summary>
  /// Handlers added here run when the module unloads; InitializeUninitializer adds DomainUnload.
  /// </summary>
  internal static void RegisterModuleUninitializer(EventHandler handler)
  {
    ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
  }

  /// <summary>
  /// Reads the native GUID field by field: a 4-byte Data1, two 2-byte fields at 4 and 6, then the
  /// eight Data4 bytes at 8 to 15, in the machine's byte order.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe Guid FromGUID(_GUID* guid) => new Guid((uint) ((int*) guid)[0], ((ushort*) ((IntPtr) guid + 4))[0], ((ushort*) ((IntPtr) guid + 6))[0], ((byte*) ((IntPtr) guid + 8))[0], ((byte*) ((IntPtr) guid + 9))[0], ((byte*) ((IntPtr) guid + 10))[0], ((byte*) ((IntPtr) guid + 11))[0], ((byte*) ((IntPtr) guid + 12))[0], ((byte*) ((IntPtr) guid + 13))[0], ((byte*) ((IntPtr) guid + 14))[0], ((byte*) ((IntPtr) guid + 15))[0]);

  /// <summary>
  /// Returns 0 whatever the cookie.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe int KeepAliveCallback(void* cookie)
  {
    GC.KeepAlive(int.MaxValue);
    return 0;
  }

  /// <summary>
  /// &amp;&amp; binds tighter than ||, so the result is true when per-process state exists but is
  /// not yet set up, or when native state exists, is not yet set up and native start-up has not
  /// begun.
  /// </summary>
  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool NeedsInitialization() => HasPerProcess() && !defaultDomainInitializedPerProcess || HasNative() && !defaultDomainInitializedNative && __native_startup_state == __enative_startup_state.uninitialized;

  /// <summary>
  /// True once the default domain has been entered.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool NeedsUninitialization() => defaultDomainEntered;

  /// <summary>
  /// Each Reset method puts one start-up flag or State back to its initial value and leaves the
  /// others alone.
  /// </summary>
  internal static void ResetModuleInitialized()
  {
    moduleInitialized = 0;
  }

  internal static void ResetUnloadStarted()
  {
    unloadStarted = 0;
  }

  internal static void ResetDefaultDomainInitialized()
  {
    defaultDomainInitialized = false;
  }

  internal static void ResetVtablesState()
  {
    vtablesState = State.Uninitialized;
  }

  internal static void ResetNativeState()
  {
    nativeState = State.Uninitialized;
  }

  internal static void ResetPerProcessState()
  {
    perProcessState = State.Uninitialized;
  }

  internal static void ResetPerAppDomainState()
  {
    perAppDomainState = State.Uninitialized;
  }

  [SecurityCritical]
  internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* c)
  {
    // The message is set before the work, so if EnterDefaultDomain throws, the catch in
    // InitializeLanguageSupport reports this stage.
    SetStringRoot((StringRoot*) c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    EnterDefaultDomain();
  }

  /// <summary>
  /// Same pattern: the message comes first, then DomainUnload is registered to run on unload.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void InitializeUninitializer(LanguageSupport* c)
  {
    SetStringRoot((StringRoot*) c, "The C++ module failed to load during registration for the unload events.\n");
    RegisterModuleUninitializer(new EventHandler(DomainUnload));
  }

  /// <summary>
  /// Runs the app-domain exit callbacks.
  /// </summary>
  [SecurityCritical]
  internal static void UninitializeAppDomain()
  {
    _app_exit_callback();
  }

  [SecurityCritical]
  internal static unsafe int UninitializeDefaultDomain(void* cookie)
  {
    // Order matters: exit callbacks run before the startup state is reset, and the CRT exit runs
    // only when this module did the native start-up, clearing that flag so it cannot run twice.
    _exit_callback();
    defaultDomainInitializedPerProcess = false;
    // A module that did the native start-up itself runs _cexit here once and clears the flag, so a
    // second call skips that step.
    if (defaultDomainInitializedNativeFromCctor)
    {
      _cexit();
      __native_startup_state = __enative_startup_state.uninitialized;
      defaultDomainInitializedNativeFromCctor = false;
    }
    defaultDomainInitializedNative = false;
    return 0;
  }

  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [PrePrepareMethod]
  [SecurityCritical]
  internal static void DomainUnload(object source, EventArgs arguments)
  {
    // Exchange returns the earlier value, so only the first caller with an initialized module gets
    // past this line; later calls return.
    if (moduleInitialized == 0 || Interlocked.Exchange(ref unloadStarted, 1) != 0)
      return;
    // With two domains loaded, the first unload takes the count to 1 and tears down only its own
    // domain; the second takes it to 0 and also calls UninitializeProcess.
    bool lastDomain = Interlocked.Decrement(ref allDomainsCount) == 0;
    UninitializeAppDomain();
    if (!lastDomain)
      return;
    UninitializeProcess();
  }

  /// <summary>
  /// Performs the same teardown as DomainUnload but without the moduleInitialized and unloadStarted
  /// guards; it runs only after a counted start-up has failed.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  internal static unsafe void CleanupAfterFailure(LanguageSupport* c, Exception innerException)
  {
    try
    {
      bool lastDomain = Interlocked.Decrement(ref allDomainsCount) == 0;
      UninitializeAppDomain();
      if (!lastDomain)
        return;
      UninitializeProcess();
    }
    catch (Exception ex)
    {
      // A failure during cleanup is thrown together with the original load failure.
      ThrowNestedModuleLoadException(innerException, ex);
    }
  }

  /// <summary>
  /// LanguageSupport begins with a string root, so construction allocates its handle and
  /// DestroyLanguageSupport frees it.
  /// </summary>
  [SecurityCritical]
  internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* c)
  {
    AllocateStringRoot((StringRoot*) c);
    return c;
  }

  [SecurityCritical]
  internal static unsafe void DestroyLanguageSupport(LanguageSupport* c) => FreeStringRoot((StringRoot*) c);

  /// <summary>
  /// Start-up entry: sets the generic failure message, counts this domain, then runs
  /// InitializeModule, and any exception is rethrown as a ModuleLoadException.
  /// </summary>
  [DebuggerStepThrough]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  internal static unsafe void InitializeLanguageSupport(LanguageSupport* c)
  {
    // counted records whether the counter was incremented, so cleanup on failure decrements only
    // what was added.
    bool counted = false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try
    {
      SetStringRoot((StringRoot*) c, "The C++ module failed to load.\n");
      RuntimeHelpers.PrepareConstrainedRegions();
      // The empty try with the increment in finally keeps a thread abort from landing between the
      // increment and setting counted.
      try
      {
      }
      finally
      {
        Interlocked.Increment(ref allDomainsCount);
        counted = true;
      }
      // InitializeModule receives c so its stages can overwrite the message before they run.
      InitializeModule(c);
    }
    catch (Exception ex)
    {
      if (counted)
        CleanupAfterFailure(c, ex);
      // The message is whatever the last stage set, so the error names the stage that failed.
      ThrowModuleLoadException(GetStringRoot((StringRoot*) c), ex);
    }
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe StringRoot* AllocateStringRoot(StringRoot* c)
  {
    // The string root holds a GC handle; the handle starts empty and gets its text from
    // SetStringRoot.
    *(IntPtr*) c = (IntPtr) GCHandle.Alloc(null);
    return c;
  }

  /// <summary>
  /// Zeroing after Free leaves no stale handle; a second Free or Set then fails on the zero handle
  /// instead of touching a freed one.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeStringRoot(StringRoot* c)
  {
    ((GCHandle) (*(IntPtr*) c)).Free();
    *(IntPtr*) c = IntPtr.Zero;
  }

  /// <summary>
  /// Replaces the handle's target in place without reallocating the handle, then returns c.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe StringRoot* SetStringRoot(StringRoot* c, string t)
  {
    GCHandle handle = (GCHandle) (*(IntPtr*) c);
    handle.Target = t;
    return c;
  }

  /// <summary>
  /// Returns the last text set, or null if none was set.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe string GetStringRoot(StringRoot* c)
  {
    return (string) ((GCHandle) (*(IntPtr*) c)).Target;
  }

  /// <summary>
  /// Returns a boxed GCHandle when a lock exists and null otherwise.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe ValueType GetLockObjectHandle()
  {
    if (lockHandle != null)
    {
      IntPtr p = new IntPtr(lockHandle);
      return (ValueType) GCHandle.FromIntPtr(p);
    }
    return null;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void SetLockObject(object value)
  {
    // The stored handle is cleared before the new object is handed to AllocateLockHandle.
    lockHandle = null;
    AllocateLockHandle(value);
  }

  /// <summary>
  /// True when GetLockObject returns a non-null object.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsLockInitialized() => GetLockObject() != null;

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void AddLockReference()
  {
    // The first reference creates the lock object and starts the count from 0, so one call leaves
    // a count of 1.
    if (!IsLockInitialized())
    {
      SetLockObject(new object());
      lockRefCount = 0;
    }
    ++lockRefCount;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void RemoveLockReference()
  {
    --lockRefCount;
    // Every AddLockReference needs one matching call, and the last one frees the handle.
    if (lockRefCount != 0)
      return;
    FreeLockHandle();
  }

  /// <summary>
  /// Monitor.Enter throws ArgumentNullException for a null object, so this needs an initialized
  /// lock; TryEnterLock checks for one first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void EnterLock() => Monitor.Enter(GetLockObject());

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void ExitLock() => Monitor.Exit(GetLockObject());

  /// <summary>
  /// Blocks until the lock is held when one exists; returns false only when no lock has been
  /// created, never because the lock is busy.
  /// </summary>
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  [SecurityCritical]
  internal static bool TryEnterLock()
  {
    bool entered = false;
    if (IsLockInitialized())
    {
      EnterLock();
      entered = true;
    }
    return entered;
  }

  /// <summary>
  /// Exits only when a lock exists, and the caller must already hold it.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryExitLock()
  {
    bool exited = false;
    if (IsLockInitialized())
    {
      ExitLock();
      exited = true;
    }
    return exited;
  }

  /// <summary>
  /// Adds a reference and reports whether the lock now exists; each call needs a later ReleaseLock.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool InitializeLock()
  {
    AddLockReference();
    return IsLockInitialized();
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ReleaseLock()
  {
    RemoveLockReference();
  }

  /// <summary>
  /// Appends func to the exit list described by three pointers: the slot capacity and the encoded
  /// begin and end. Returns 0 on success, and -1 for a null func, a missing lock or running out of
  /// memory.
  /// </summary>
  [SecurityCritical]
  internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
  {
    if (func == null)
      return -1;
    // The whole append runs under the shared lock, which finally releases on every path.
    if (!TryEnterLock())
      return -1;
    try
    {
      delegate*<void>* begin = (delegate*<void>*) DecodePointer(*__ponexitbegin_e);
      delegate*<void>* end = (delegate*<void>*) DecodePointer(*__ponexitend_e);
      // Byte distance from begin to end.
      int used = (int) ((byte*) end - (byte*) begin);
      // Grows only when the list is full: slots are pointer-sized, so used / slot is the number of
      // entries already stored.
      uint slot = (uint) sizeof(delegate*<void>);
      // With capacity 32 and 32 entries stored, 31 < 32 holds and the list grows; with 31 stored,
      // 31 < 31 is false and the new entry fills the last slot.
      if (*__pexit_list_size - 1U < (uint) used / slot)
      {
        try
        {
          // Current buffer size in bytes.
          uint bytes = *__pexit_list_size * slot;
          // Growth doubles the buffer but caps the added slots at 512; a 32-slot list becomes 64
          // slots.
          uint growth = bytes < 512U * slot ? bytes : 512U * slot;
          // At 1024 slots the growth is capped at 512, giving 1536. ReAllocHGlobal may move the
          // block, so end and begin are rebuilt from the new address.
          IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int) (bytes + growth)));
          // end keeps the same byte offset from the start inside the new block.
          end = (delegate*<void>*) ((byte*) grown.ToPointer() + used);
          begin = (delegate*<void>*) grown.ToPointer();
          // Capacity grows by the same slot count as the buffer: 32 becomes 64.
          uint size = *__pexit_list_size;
          *__pexit_list_size = size + (size < 512U ? size : 512U);
        }
        catch (OutOfMemoryException)
        {
          // On failure to double, retries with a small growth of 4 more slots.
          IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int) ((*__pexit_list_size + 4U) * slot)));
          // The byte offset comes from the old begin and end, which still hold the old block's
          // addresses, and is applied to the new block.
          end = (delegate*<void>*) ((byte*) grown.ToPointer() + ((byte*) end - (byte*) begin));
          begin = (delegate*<void>*) grown.ToPointer();
          *__pexit_list_size = *__pexit_list_size + 4U;
        }
      }
      *end = func;
      // Both bounds are encoded again before they are stored, so the list never holds a raw
      // address.
      end = end + 1;
      *__ponexitbegin_e = (delegate*<void>*) EncodePointer(begin);
      *__ponexitend_e = (delegate*<void>*) EncodePointer(end);
      return 0;
    }
    catch (OutOfMemoryException)
    {
      // If even the small growth runs out of memory, nothing has been stored yet, so the list
      // stays as it was.
      return -1;
    }
    finally
    {
      // Releases the lock taken at the start, on success and failure alike.
      TryExitLock();
    }
  }

  /// <summary>
  /// Sets up the module exit list with 32 slots; returns 1 only when the lock could be created and
  /// 0 otherwise.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe int _initatexit_m()
  {
    int initialized = 0;
    if (InitializeLock())
    {
      // The block holds 32 pointer-sized entries, matching the size of 32 recorded next.
      IntPtr hglobal = Marshal.AllocHGlobal(32 * sizeof(delegate*<void>));
      __onexitbegin_m = (delegate*<void>*) EncodePointer(hglobal.ToPointer());
      __onexitend_m = __onexitbegin_m;
      // The capacity is counted in slots, matching the sizing in _atexit_helper.
      __exit_list_size = 32U;
      initialized = 1;
    }
    return initialized;
  }

  /// <summary>
  /// Performs the same setup for the app-domain list but returns 1 even when the lock is not
  /// created; only the allocation depends on the lock.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe int _initatexit_app_domain()
  {
    if (InitializeLock())
    {
      IntPtr hglobal = Marshal.AllocHGlobal(32 * sizeof(delegate*<void>));
      __onexitbegin_app_domain = (delegate*<void>*) EncodePointer(hglobal.ToPointer());
      __onexitend_app_domain = __onexitbegin_app_domain;
      __exit_list_size_app_domain = 32U;
    }
    return 1;
  }

  /// <summary>
  /// Returns the handle of the module that contains the ThisModule type.
  /// </summary>
  [DebuggerStepThrough]
  internal static ModuleHandle GetThisModuleHandle() => typeof (ThisModule).Module.ModuleHandle;

  /// <summary>
  /// The argument's pointer value carries a method metadata token rather than a callable address;
  /// the method is resolved in this module and its native entry point returned.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
  {
    ModuleHandle moduleHandle = GetThisModuleHandle();
    // The cast keeps the token's low 32 bits.
    RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int) methodToken);
    IntPtr functionPointer = methodHandle.GetFunctionPointer();
    return (delegate*<void*>) functionPointer.ToPointer();
  }
}
