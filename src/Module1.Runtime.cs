using System;
using System.Runtime.InteropServices;
using CrtImplementationDetails;
using std;
using MiveBex_Fireworks.Positions;

// The rest of Module1: the start-up bookkeeping of the C++/CLI runtime (domain flags, exit lists,
// module lock) and the std string helpers that Module1.cs calls.
internal partial class Module1
{
  // uint.MaxValue: not inside DllMain.
  internal static uint __native_dllmain_reason = uint.MaxValue;

  internal enum __enative_startup_state
  {
    uninitialized
  }

  internal static __enative_startup_state __native_startup_state;

  // Default domain: per-process start-up done, entered, native start-up done, and native
  // start-up done by this module, so the CRT exit is run on the way out.
  internal static bool defaultDomainInitializedPerProcess;
  internal static bool defaultDomainEntered;
  internal static bool defaultDomainInitializedNative;
  internal static bool defaultDomainInitializedNativeFromCctor;

  // Domains that have loaded the module.
  internal static int allDomainsCount;

  // Process-wide exit list: encoded begin and end, and capacity in entries.
  internal static unsafe delegate*<void>* __onexitbegin_m;
  internal static unsafe delegate*<void>* __onexitend_m;
  internal static uint __exit_list_size;

  // The module has no per-process or native initializers of its own.
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool HasPerProcess() => false;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool HasNative() => false;

  // Default-domain start-up: marks the default domain as entered.
  internal static void EnterDefaultDomain()
  {
    defaultDomainEntered = true;
  }

  // Module start-up: the default domain when it needs it, then the unload handler.
  internal static unsafe void InitializeModule(LanguageSupport* c)
  {
    if (NeedsInitialization())
      InitializeDefaultAppDomain(c);
    moduleInitialized = 1;
    InitializeUninitializer(c);
  }

  // Runs when the last domain has unloaded.
  internal static unsafe void UninitializeProcess()
  {
    if (NeedsUninitialization())
      UninitializeDefaultDomain(null);
  }

  internal static unsafe void _exit_callback()
  {
    if (__exit_list_size == 0U)
      return;
    RunExitList(__onexitbegin_m, __onexitend_m);
    __exit_list_size = 0U;
    ReleaseLock();
  }

  internal static unsafe void _app_exit_callback()
  {
    if (__exit_list_size_app_domain == 0U)
      return;
    RunExitList(__onexitbegin_app_domain, __onexitend_app_domain);
    __exit_list_size_app_domain = 0U;
    ReleaseLock();
  }

  // Calls the registered functions, last registered first, then frees the list.
  private static unsafe void RunExitList(delegate*<void>* begin, delegate*<void>* end)
  {
    begin = (delegate*<void>*) DecodePointer(begin);
    end = (delegate*<void>*) DecodePointer(end);
    while (--end >= begin)
    {
      if (*end != null)
        (*end)();
    }
    Marshal.FreeHGlobal((IntPtr) begin);
  }

  // The module lock object is kept alive through a GC handle.
  internal static unsafe void AllocateLockHandle(object value)
  {
    lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
  }

  internal static object GetLockObject()
  {
    ValueType handle = GetLockObjectHandle();
    return handle == null ? null : ((GCHandle) handle).Target;
  }

  internal static unsafe void FreeLockHandle()
  {
    ((GCHandle) GetLockObjectHandle()).Free();
    lockHandle = null;
  }

  // _Iterator_base12 assignment: takes over the other iterator's owner (first word).
  internal static unsafe _Iterator_base12* AssignIteratorBase(_Iterator_base12* c, _Iterator_base12* right)
  {
    *(void**) c = *(void**) right;
    return c;
  }

  // The site library's destructor, in the engine.
  [DllImport("MiveBex_Fireworks.dll", EntryPoint = "LibraryDestruct", CallingConvention = CallingConvention.ThisCall)]
  internal static extern unsafe void LibraryDestruct(SiteLibrary* library);

  // basic_string keeps its size at offset 16 and capacity at 20; up to 15 chars are stored in the
  // object itself, longer text in a heap buffer whose pointer is the first word.

  // _Tidy: frees a heap buffer (keeping its first newSize chars in the object when built) and
  // leaves a string of newSize chars in the object.
  internal static unsafe void TidyBasicString(basic_string* c, [MarshalAs(UnmanagedType.U1)] bool built, uint newSize)
  {
    uint* words = (uint*) c;
    if (built && words[5] >= 16U)
    {
      sbyte* buffer = *(sbyte**) c;
      Buffer.MemoryCopy(buffer, c, 16, newSize);
      delete(buffer);
    }
    words[5] = 15U;
    words[4] = newSize;
    ((sbyte*) c)[newSize] = 0;
  }

  // assign(ptr, count): the text may lie inside this string, so it is copied before the old
  // buffer is freed.
  internal static unsafe basic_string* AssignBasicString(basic_string* c, sbyte* ptr, uint count)
  {
    uint* words = (uint*) c;
    sbyte* text = words[5] >= 16U ? *(sbyte**) c : (sbyte*) c;
    if (count > words[5])
    {
      sbyte* buffer = (sbyte*) @new(count + 1U);
      Buffer.MemoryCopy(ptr, buffer, count, count);
      TidyBasicString(c, true, 0U);
      *(sbyte**) c = buffer;
      words[5] = count;
      text = buffer;
    }
    else
      Buffer.MemoryCopy(ptr, text, count, count);
    words[4] = count;
    text[count] = 0;
    return c;
  }
}
