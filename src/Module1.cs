using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// DomainUnload moves this from 0 to 1 with Interlocked.Exchange, so its teardown runs at most
	/// once even if several unload events arrive; ResetUninitializeStarted puts it back to 0.
	/// FixedAddressValueType keeps each of these statics at one address for the life of the domain,
	/// so a pointer to one stays valid.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitializeStarted;

	/// <summary>
	/// Progress marker for one initialization stage; ResetVtables sets it back to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State initializedVtables;

	/// <summary>
	/// Cleared by ResetInitializing; it holds no count, only an in-progress flag.
	/// </summary>
	[FixedAddressValueType]
	internal static bool initializing;

	/// <summary>
	/// Progress marker for the native stage; ResetNative sets it back to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State initializedNative;

	/// <summary>
	/// DomainUnload does nothing while this is 0, so a domain whose initialization never completed
	/// skips all unload work.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	/// <summary>
	/// Progress marker for per-process setup; ResetPerProcess returns it to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State initializedPerProcess;

	/// <summary>
	/// Progress marker for per-domain setup; ResetPerAppDomain returns it to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State initializedPerAppDomain;

	/// <summary>
	/// Instance of the registration type whose destroy helper, FacTidyRegDestroy, runs FacetTidy
	/// and so frees the whole facet list.
	/// </summary>
	[FixedAddressValueType]
	internal static std._Fac_tidy_reg_t facetTidyRegistration;

	/// <summary>
	/// Capacity of the per-domain exit list counted in entries, not bytes: _initatexit_app_domain
	/// sets 32 for a 256-byte block, because each function pointer takes 8 bytes.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, stored in encoded form; it must go through DecodePointer
	/// before any arithmetic, as _atexit_helper does. When it equals the end pointer the list is
	/// empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// One past the last registered exit function, encoded the same way as the start pointer, so
	/// the byte distance between the decoded pair divided by 8 gives the number of entries.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds the IntPtr form of a GCHandle to the lock object, or null when no lock exists;
	/// GetLockHandle turns it back into a handle.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Number of references taken through LockAddRef; ReleaseLock and RemoveLockRef free the lock
	/// handle when it falls to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	/// <summary>
	/// Reverses EncodePointer. The exit lists keep their begin and end pointers encoded, and every
	/// reader decodes them before computing sizes.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Encodes a pointer so it can be stored and later restored only through DecodePointer;
	/// _atexit_helper and the _initatexit methods store list bounds this way.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// ThisCall bindings into MSVCP100 take the object pointer as their first argument, standing in
	/// for the C++ this pointer; the remaining parameters follow the member function's own list.
	/// </summary>
	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint LocaleIdIndex(std.locale.id* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FacetIncref(std.locale.facet* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale.facet* FacetDecref(std.locale.facet* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale._Locimp* LocimpCopy(std.locale._Locimp* p0, std.locale._Locimp* p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LocimpAddFacet(std.locale._Locimp* p0, std.locale.facet* p1, uint p2);

	/// <summary>
	/// Conversion call in the std::codecvt in style: a state word, the source range, an out pointer
	/// for how far the source was consumed, the destination range and an out pointer for how far it
	/// was filled; the int result is the conversion status code.
	/// </summary>
	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCodecvtIn(std.cg* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4, char* p5, char* p6, char** p7);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCodecvtOut(std.cg* p0, int* p1, char* p2, char* p3, char** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cg* WideCodecvtConstruct(std.cg* p0, uint p1);

	/// <summary>
	/// Cdecl helper that finds a facet in the given locale and writes it to the first argument; the
	/// returned uint is a category value.
	/// </summary>
	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetWideCodecvtCategory(std.locale.facet** p0, std.locale* p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void WideCodecvtDestroy(std.cg* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cw* ErrorConstruct(std.cw* p0, sbyte* p1);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(uint p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// SteamAPI_RegisterCallback and SteamAPI_UnregisterCallback work on the same base pointer; the
	/// CallbackUnregister overloads below cast their objects to it before unregistering.
	/// </summary>
	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SteamAPI_UnregisterCallback(CCallbackBase* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SteamAPI_GetHSteamUser();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeBuffer(void* p0);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SteamAPI_RegisterCallback(CCallbackBase* p0, int p1);

	/// <summary>
	/// Win32 conversion from UTF-16 to a multibyte code page: code page, flags, source, source
	/// length (-1 means up to and including the terminator), destination, destination size in bytes
	/// (0 asks only for the required size), then the default-char arguments.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateBuffer(uint p0);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale._Locimp* LocaleInitialize();

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale._Locimp* GetGlobalLocale();

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThrowOutOfRange(sbyte* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThrowLengthError(sbyte* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ExceptionDestroy(std.exception* p0);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* SteamInternal_ContextInit(void* p0);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* SteamInternal_FindOrCreateUserInterface(int p0, sbyte* p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void OrphanAll(std._Container_base0* p0);

	/// <summary>
	/// The native function returns a one-byte bool, which MarshalAs U1 matches; a four-byte default
	/// marshal would read extra bytes.
	/// </summary>
	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SteamAPI_Init();

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SteamAPI_WriteMiniDump(uint p0, void* p1, uint p2);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SteamAPI_RunCallbacks();

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SteamAPI_Shutdown();

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SteamAPI_SetMiniDumpComment(sbyte* p0);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* strstr(sbyte* p0, sbyte* p1);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SteamAPI_UnregisterCallResult(CCallbackBase* p0, ulong p1);

	/// <summary>
	/// Registers interest in one asynchronous call, keyed by the 64-bit call handle;
	/// CallResultCancel reads that handle back at offset 16 to unregister it.
	/// </summary>
	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SteamAPI_RegisterCallResult(CCallbackBase* p0, ulong p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool AlwaysNoConversion(std.codecvt_base* p0);

	/// <summary>
	/// Sets the given flag bits within a mask, clearing the other bits of that mask first; SetHex
	/// uses it to select one base at a time.
	/// </summary>
	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetFlags(std.ios_base* p0, int p1, int p2);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreambufDestroy(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IosDestroy(std.dg* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IosSetState(std.dg* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IstreamDestroy(std.di* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.di* IstreamConstruct(std.di* p0, uint p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void OstreamDestroy(std.cm* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cm* OstreamWrite(std.cm* p0, sbyte* p1, long p2);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long OstreamTell(std.cm* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int NarrowCodecvtIn(std.cx* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int NarrowCodecvtOut(std.cx* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Eback(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Gptr(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Pbase(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Pptr(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Egptr(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Gbump(std.cy* p0, int p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Setg(std.cy* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Epptr(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Gndec(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Gninc(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Pbump(std.cy* p0, int p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Setp(std.cy* p0, sbyte* p1, sbyte* p2);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Setp(std.cy* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Pninc(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.dg* IosConstruct(std.dg* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.di* IstreamConstruct(std.di* p0, std.cy* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cm* OstreamConstruct(std.cm* p0, std.cy* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int NarrowCodecvtUnshift(std.cx* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.cy* StreambufConstruct(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.locale* GetStreamLocale(std.cy* p0, std.locale* p1);

	/// <summary>
	/// Two bindings share the name StreambufInit but reach different entry points: one resets the
	/// buffer pointers, the other takes three pointer and count cells for the get area and three
	/// for the put area. FileBufInit passes fields of a file record to the second.
	/// </summary>
	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreambufInit", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreambufInit(std.cy* p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreambufInitIndirect", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreambufInit(std.cy* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetNarrowCodecvtCategory(std.locale.facet** p0, std.locale* p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte IosFill(std.dg* p0, sbyte p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fclose(_iobuf* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* SteamInternal_FindOrCreateGameServerInterface(int p0, sbyte* p1);

	[DllImport("steam_api.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SteamAPI_RestartAppIfNecessary(uint p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _lock_file(_iobuf* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fsetpos(_iobuf* p0, long* p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fgetc(_iobuf* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fflush(_iobuf* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _fseeki64(_iobuf* p0, long p1, int p2);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fgetpos(_iobuf* p0, long* p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ungetc(int p0, _iobuf* p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _unlock_file(_iobuf* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _iobuf* OpenFile(sbyte* p0, int p1, int p2);

	/// <summary>
	/// Enters a runtime lock selected by an integer kind; FacetTidy uses kind 0 and always pairs it
	/// with LockitLeave in a finally block.
	/// </summary>
	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LockitEnter(int p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LockitLeave(int p0);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bad_cast* BadCastConstruct(std.bad_cast* p0, sbyte* p1);

	[DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.lf* StreamPositionConstruct(std.lf* p0, long p1);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fputc(int p0, _iobuf* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// Copies the referenced exception through the native helper and returns self so that
	/// assignments can be chained.
	/// </summary>
	[SpecialName]
	internal static unsafe std._Exception_ptr* ExceptionPtrAssign(std._Exception_ptr* self, std._Exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}

	/// <summary>
	/// _N counts 2-byte chars, so shifting left by one turns it into a byte count for memmove,
	/// which handles overlapping ranges; 5 chars move 10 bytes.
	/// </summary>
	internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove(_S1, _S2, _N << 1);
	}

	/// <summary>
	/// Writes _C into each of the first _N slots and returns the original start; with _N equal to 0
	/// nothing is written.
	/// </summary>
	internal static unsafe char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
	{
		char* dest = _S;
		while (_N > 0u)
		{
			*dest++ = _C;
			_N--;
		}
		return _S;
	}

	/// <summary>
	/// Same conversion as wmemmove: _Count chars become _Count &lt;&lt; 1 bytes for an
	/// overlap-tolerant memmove.
	/// </summary>
	internal static unsafe char* WideTraitsMove(char* _First1, char* _First2, uint _Count)
	{
		return (char*)memmove(_First1, _First2, _Count << 1);
	}

	/// <summary>
	/// Fills _Count chars with _Ch and returns the start of the range, unchanged by the loop.
	/// </summary>
	internal static unsafe char* WideTraitsAssign(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		char* dest = _First;
		for (uint remaining = _Count; remaining > 0u; remaining--)
		{
			*dest++ = _Ch;
		}
		return _First;
	}

	internal static unsafe void WideTraitsAssign(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Counts bytes up to the first zero byte, which is not included; "hi" followed by a zero gives
	/// 2. _First must be non-null and terminated, or the scan runs past the buffer.
	/// </summary>
	internal static unsafe uint NarrowTraitsLength(sbyte* _First)
	{
		sbyte* end = _First;
		while (*end != 0)
		{
			end++;
		}
		return (uint)(end - _First);
	}

	/// <summary>
	/// Moves _Count bytes with memmove, so source and destination may overlap.
	/// </summary>
	internal static unsafe sbyte* NarrowTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove(_First1, _First2, _Count);
	}

	internal static unsafe void NarrowTraitsAssign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe void IteratorAdopt(std._Iterator_base0* self, void* parent)
	{
	}

	/// <summary>
	/// Copies the first four bytes of the parent container into the iterator; a null parent leaves
	/// the iterator untouched.
	/// </summary>
	internal static unsafe void IteratorAdoptParent(std._Iterator_base12* self, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)self = *(int*)_Parent;
		}
	}

	[SpecialName]
	internal static unsafe std.cf* TagAssign(std.cf* self, std.cf* other)
	{
		return self;
	}

	/// <summary>
	/// The exception types here add no state of their own to clean up, so each destroy helper hands
	/// the object to the native base destructor.
	/// </summary>
	internal static unsafe void RuntimeErrorDestroy(std.runtime_error* self)
	{
		ExceptionDestroy((std.exception*)self);
	}

	internal static unsafe void RangeErrorDestroy(std.range_error* self)
	{
		ExceptionDestroy((std.exception*)self);
	}

	/// <summary>
	/// The new locale shares the implementation pointer of _Right, and FacetIncref raises its count
	/// so each locale can release it on its own.
	/// </summary>
	[SpecialName]
	internal static unsafe std.locale* LocaleConstruct(std.locale* self, std.locale* _Right)
	{
		std.locale.facet* impl = *(std.locale.facet**)_Right;
		*(std.locale.facet**)self = impl;
		FacetIncref(impl);
		return self;
	}

	/// <summary>
	/// The stored pointer comes from LocaleInitialize, while the reference count raised is that of
	/// the object GetGlobalLocale returns.
	/// </summary>
	internal static unsafe std.locale* LocaleConstruct(std.locale* self)
	{
		*(std.locale._Locimp**)self = LocaleInitialize();
		FacetIncref((std.locale.facet*)GetGlobalLocale());
		return self;
	}

	internal static unsafe void SystemErrorDestroy(std.system_error* self)
	{
		ExceptionDestroy((std.exception*)self);
	}

	internal static unsafe void FailureDestroy(std.ios_base.failure* self)
	{
		ExceptionDestroy((std.exception*)self);
	}

	/// <summary>
	/// Builds an all-zero 64-bit id field by field: the low four bytes are set to 0, the masks
	/// 0xFF0FFFFF and 0xFFF00000 clear bits 0 to 23 of the upper four bytes, and the byte store
	/// clears bits 24 to 31.
	/// </summary>
	internal static unsafe CSteamID* SteamIdConstruct(CSteamID* self)
	{
		byte* id = (byte*)self;
		*(int*)id = 0;
		*(int*)(id + 4) &= -15728641;
		id[7] = 0;
		*(int*)(id + 4) &= -1048576;
		return self;
	}

	/// <summary>
	/// Stores the 64-bit value as a whole, so all packed fields come from ulSteamID at once.
	/// </summary>
	internal static unsafe CSteamID* SteamIdConstruct(CSteamID* self, ulong ulSteamID)
	{
		*(ulong*)self = ulSteamID;
		return self;
	}

	internal static unsafe void SteamIdSetFromUInt64(CSteamID* self, ulong ulSteamID)
	{
		*(ulong*)self = ulSteamID;
	}

	/// <summary>
	/// Reads the eight bytes back as one value, the inverse of SteamIdSetFromUInt64.
	/// </summary>
	internal static unsafe ulong SteamIdConvertToUInt64(CSteamID* self)
	{
		return *(ulong*)self;
	}

	/// <summary>
	/// Zeroes all eight bytes: the byte store clears the top byte of the low word and the mask
	/// 0xFF000000 clears its low 24 bits, then the high word is set to 0.
	/// </summary>
	internal static unsafe CGameID* GameIdConstruct(CGameID* self)
	{
		byte* id = (byte*)self;
		id[3] = 0;
		*(int*)id &= -16777216;
		*(int*)(id + 4) = 0;
		return self;
	}

	[SpecialName]
	internal static unsafe CGameID* GameIdConstruct(CGameID* self, CGameID* that)
	{
		*(long*)self = *(long*)that;
		return self;
	}

	/// <summary>
	/// The app id is the low 24 bits of the first four bytes; a word of 0x010001F4 gives 0x0001F4,
	/// which is 500.
	/// </summary>
	internal static unsafe uint GameIdAppId(CGameID* self)
	{
		return (uint)(*(int*)self & 16777215);
	}

	/// <summary>
	/// Zeroes the first eight bytes the same way as GameIdConstruct and the eight bytes at offset
	/// 16 the same way as SteamIdConstruct; bytes 8 to 15 are not written.
	/// </summary>
	internal static unsafe FriendGameInfo_t* FriendGameInfoConstruct(FriendGameInfo_t* self)
	{
		byte* info = (byte*)self;
		info[3] = 0;
		*(int*)info &= -16777216;
		*(int*)(info + 4) = 0;
		byte* friendId = info + 16;
		*(int*)friendId = 0;
		*(int*)(friendId + 4) &= -15728641;
		friendId[7] = 0;
		*(int*)(friendId + 4) &= -1048576;
		return self;
	}

	/// <summary>
	/// The callback object is embedded 556 bytes into its owner, so subtracting 556 from self
	/// recovers the owner before the handler runs with the callback data.
	/// </summary>
	internal static unsafe void GamepadTextInputDismissedRun(SteamCore.CCallbackInternal_OnSteamcallGamepadTextInputDismissed* self, void* pvParam)
	{
		OnGamepadTextInputDismissed((SteamCore*)((byte*)self - 556), (GamepadTextInputDismissed_t*)pvParam);
	}

	/// <summary>
	/// Writes the empty state shared by every narrow constructor: capacity 15, so the data lives in
	/// the 16 inline bytes; length 0; and a terminator at byte 0.
	/// </summary>
	internal static unsafe std.basic_string* StringConstruct(std.basic_string* self)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		return self;
	}

	/// <summary>
	/// The length comes from NarrowTraitsLength, so _Ptr must be null-terminated; embedded zero
	/// bytes end the copy.
	/// </summary>
	internal static unsafe std.basic_string* StringConstruct(std.basic_string* self, sbyte* _Ptr)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		StringAssign(self, _Ptr, NarrowTraitsLength(_Ptr));
		return self;
	}

	/// <summary>
	/// Starting from the empty state lets StringAssign take over the buffer of _Right: a heap
	/// buffer is moved by pointer and an inline one by copy.
	/// </summary>
	internal static unsafe std.basic_string* StringMoveConstruct(std.basic_string* self, std.basic_string* _Right)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		StringAssign(self, _Right);
		return self;
	}

	/// <summary>
	/// A capacity of 16 or more means offset 0 holds a heap pointer that must be freed; the fields
	/// are then reset to the empty inline state, so a second destroy frees nothing.
	/// </summary>
	internal static unsafe void StringDestroy(std.basic_string* self)
	{
		byte* str = (byte*)self;
		if (*(uint*)(str + 20) >= 16u)
		{
			delete(*(void**)str);
		}
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
	}

	/// <summary>
	/// The length lives at offset 16 and excludes the terminator.
	/// </summary>
	internal static unsafe uint StringSize(std.basic_string* self)
	{
		return *(uint*)((byte*)self + 16);
	}

	/// <summary>
	/// The 2-byte variant keeps 7 chars inline, because 16 bytes hold 7 chars plus a 2-byte
	/// terminator; the copy takes offset 0 and count uint.MaxValue, which means the whole source.
	/// </summary>
	[SpecialName]
	internal static unsafe std.ax* WideStringConstruct(std.ax* self, std.ax* _Right)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 7;
		*(int*)(str + 16) = 0;
		*(short*)str = 0;
		WideStringAssign(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// Starts empty and then moves from _Right, which leaves _Right with zero length and capacity.
	/// </summary>
	internal static unsafe std.ax* WideStringMoveConstruct(std.ax* self, std.ax* _Right)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 7;
		*(int*)(str + 16) = 0;
		*(short*)str = 0;
		WideStringAssign(self, _Right);
		return self;
	}

	/// <summary>
	/// Capacity 8 or more means a heap buffer; after freeing it, the object returns to the empty
	/// inline state with capacity 7.
	/// </summary>
	internal static unsafe void WideStringDestroy(std.ax* self)
	{
		byte* str = (byte*)self;
		if (*(uint*)(str + 20) >= 8u)
		{
			delete(*(void**)str);
		}
		*(int*)(str + 20) = 7;
		*(int*)(str + 16) = 0;
		*(short*)str = 0;
	}

	internal static unsafe uint WideStringSize(std.ax* self)
	{
		return *(uint*)((byte*)self + 16);
	}

	/// <summary>
	/// Holds a single malloc'd pointer of _size bytes in its first field; CharBufferDestroy frees
	/// it unless CharBufferRelease has taken it out first.
	/// </summary>
	internal static unsafe msclr.interop.details.dt* CharBufferConstruct(msclr.interop.details.dt* self, uint _size)
	{
		*(void**)self = AllocateBuffer(_size);
		return self;
	}

	internal static unsafe void CharBufferDestroy(msclr.interop.details.dt* self)
	{
		FreeBuffer(*(void**)self);
	}

	internal static unsafe sbyte* CharBufferGet(msclr.interop.details.dt* self)
	{
		return *(sbyte**)self;
	}

	/// <summary>
	/// Hands the pointer to the caller and leaves null behind, so the later CharBufferDestroy
	/// passes null to free, which the C library treats as doing nothing.
	/// </summary>
	internal static unsafe sbyte* CharBufferRelease(msclr.interop.details.dt* self)
	{
		sbyte* buffer = *(sbyte**)self;
		*(sbyte**)self = null;
		return buffer;
	}

	/// <summary>
	/// Each GetCallbackSizeBytes overload ignores self and returns a constant byte count fixed for
	/// its type.
	/// </summary>
	internal static unsafe int GetCallbackSizeBytes(cv* self)
	{
		return 8;
	}

	/// <summary>
	/// There is no shift state to flush, so the output cursor stays at the start and 0 is returned,
	/// the standard ok status.
	/// </summary>
	internal static unsafe int CodecvtUnshift(std.es* self, int* state, sbyte* _First2, sbyte* last, sbyte** _Mid2)
	{
		*_Mid2 = _First2;
		return 0;
	}

	/// <summary>
	/// Returning false tells callers that bytes must pass through the conversion functions rather
	/// than being copied as they are.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CodecvtAlwaysNoconv(std.es* self)
	{
		return false;
	}

	/// <summary>
	/// One character may need up to 6 bytes in the external form, so buffers sized per character
	/// should allow for that.
	/// </summary>
	internal static unsafe int CodecvtMaxLength(std.es* self)
	{
		return 6;
	}

	/// <summary>
	/// 0 is the standard codecvt answer for an encoding whose byte count per character varies.
	/// </summary>
	internal static unsafe int CodecvtEncoding(std.es* self)
	{
		return 0;
	}

	/// <summary>
	/// Starts empty, then copies the whole of _Right (offset 0, count uint.MaxValue) through the
	/// four-argument StringAssign.
	/// </summary>
	[SpecialName]
	internal static unsafe std.basic_string* StringConstruct(std.basic_string* self, std.basic_string* _Right)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		StringAssign(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// Move assignment. The self check matters because the next step frees the buffer of self;
	/// without it, assigning a string to itself would read freed memory. An inline source copies
	/// length plus one bytes, including the terminator, so "abc" copies 4 bytes; a heap source
	/// hands its pointer over and nulls its own copy. Length and capacity then move across and the
	/// source's fields are zeroed, so the buffer has exactly one owner.
	/// </summary>
	internal static unsafe std.basic_string* StringAssign(std.basic_string* self, std.basic_string* _Right)
	{
		if (self != _Right)
		{
			byte* dest = (byte*)self;
			byte* source = (byte*)_Right;
			if (*(uint*)(dest + 20) >= 16u)
			{
				delete(*(void**)dest);
			}
			*(int*)(dest + 20) = 15;
			*(int*)(dest + 16) = 0;
			*dest = 0;
			if (*(uint*)(source + 20) < 16u)
			{
				memmove(dest, source, (uint)(*(int*)(source + 16) + 1));
			}
			else
			{
				*(void**)dest = *(void**)source;
				*(void**)source = null;
			}
			*(int*)(dest + 16) = *(int*)(source + 16);
			*(int*)(dest + 20) = *(int*)(source + 20);
			*(int*)(source + 16) = 0;
			*(int*)(source + 20) = 0;
		}
		return self;
	}

	/// <summary>
	/// Copy assignment: the whole of _Right is copied and _Right is left unchanged.
	/// </summary>
	internal static unsafe std.basic_string* StringAssignOperator(std.basic_string* self, std.basic_string* _Right)
	{
		return StringAssign(self, _Right, 0u, uint.MaxValue);
	}

	internal static unsafe std.basic_string* StringAssign(std.basic_string* self, sbyte* _Ptr)
	{
		return StringAssign(self, _Ptr, NarrowTraitsLength(_Ptr));
	}

	/// <summary>
	/// Chooses the data start by capacity, heap pointer at 16 or more and the inline bytes
	/// otherwise, and stores it into the iterator result.
	/// </summary>
	internal static unsafe std.ex* StringBegin(std.basic_string* self, std.ex* result)
	{
		sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
		*(sbyte**)result = data;
		return result;
	}

	internal static unsafe std.ey* StringValConstruct(std.ey* self, std.et* _Al)
	{
		return self;
	}

	internal static unsafe void StringValDestroy(std.ey* self)
	{
	}

	internal static unsafe std.et* AllocatorConstruct(std.et* self)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe std.et* AllocatorConstruct(std.et* self, std.et* other)
	{
		return self;
	}

	/// <summary>
	/// Empty 2-byte string: capacity 7, length 0, and a 2-byte zero terminator at offset 0.
	/// </summary>
	internal static unsafe std.ax* WideStringConstruct(std.ax* self)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 7;
		*(int*)(str + 16) = 0;
		*(short*)str = 0;
		return self;
	}

	/// <summary>
	/// Same steps as the narrow move assignment with 2-byte units: an inline source copies length
	/// times 2 plus 2 bytes, so 3 chars copy 8 bytes, and the inline threshold is a capacity below
	/// 8.
	/// </summary>
	internal static unsafe std.ax* WideStringAssign(std.ax* self, std.ax* _Right)
	{
		if (self != _Right)
		{
			byte* dest = (byte*)self;
			byte* source = (byte*)_Right;
			if (*(uint*)(dest + 20) >= 8u)
			{
				delete(*(void**)dest);
			}
			*(int*)(dest + 20) = 7;
			*(int*)(dest + 16) = 0;
			*(short*)dest = 0;
			if (*(uint*)(source + 20) < 8u)
			{
				memmove(dest, source, (uint)(*(int*)(source + 16) * 2 + 2));
			}
			else
			{
				*(void**)dest = *(void**)source;
				*(void**)source = null;
			}
			*(int*)(dest + 16) = *(int*)(source + 16);
			*(int*)(dest + 20) = *(int*)(source + 20);
			*(int*)(source + 16) = 0;
			*(int*)(source + 20) = 0;
		}
		return self;
	}

	internal static unsafe std.ax* WideStringAssignOperator(std.ax* self, std.ax* _Right)
	{
		return WideStringAssign(self, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Same capacity test as the narrow version with threshold 8: a heap pointer when capacity is 8
	/// or more, else the inline bytes.
	/// </summary>
	internal static unsafe std.ez* WideStringBegin(std.ax* self, std.ez* result)
	{
		char* data = *(uint*)((byte*)self + 20) >= 8u ? *(char**)self : (char*)self;
		*(char**)result = data;
		return result;
	}

	internal static unsafe std.fa* WideStringValConstruct(std.fa* self, std.ev* _Al)
	{
		return self;
	}

	internal static unsafe void WideStringValDestroy(std.fa* self)
	{
	}

	internal static unsafe std.ev* WideAllocatorConstruct(std.ev* self)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe std.ev* WideAllocatorConstruct(std.ev* self, std.ev* other)
	{
		return self;
	}

	internal static unsafe sbyte* StringIteratorPointer(std.ex* self)
	{
		return *(sbyte**)self;
	}

	internal static unsafe sbyte* StringConstIteratorPointer(std.ay* self)
	{
		return *(sbyte**)self;
	}

	internal static unsafe char* WideStringIteratorPointer(std.ez* self)
	{
		return *(char**)self;
	}

	/// <summary>
	/// Copies every character of _Right; unlike StringMoveAssign it leaves _Right intact.
	/// </summary>
	internal static unsafe std.basic_string* StringCopyAssign(std.basic_string* self, std.basic_string* _Right)
	{
		return StringAssign(self, _Right, 0u, uint.MaxValue);
	}

	internal static unsafe std.et* StringGetAllocator(std.basic_string* self, std.et* result)
	{
		return result;
	}

	/// <summary>
	/// The count is ignored because free needs only the pointer.
	/// </summary>
	internal static unsafe void AllocatorDeallocate(std.et* self, sbyte* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal static unsafe std.ax* WideStringCopyAssign(std.ax* self, std.ax* _Right)
	{
		return WideStringAssign(self, _Right, 0u, uint.MaxValue);
	}

	internal static unsafe std.ev* WideStringGetAllocator(std.ax* self, std.ev* result)
	{
		return result;
	}

	/// <summary>
	/// Writes _Count copies of _Ch starting at _Off; a count of 1 takes a single store. The caller
	/// must keep _Off plus _Count within the capacity, because the data pointer is used without a
	/// bounds check.
	/// </summary>
	internal static unsafe void WideStringCharFill(std.ax* self, uint _Off, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		char* data = *(uint*)((byte*)self + 20) >= 8u ? *(char**)self : (char*)self;
		if (_Count == 1u)
		{
			data[_Off] = _Ch;
		}
		else
		{
			char* dest = data + _Off;
			for (uint remaining = _Count; remaining > 0u; remaining--)
			{
				*dest++ = _Ch;
			}
		}
	}

	/// <summary>
	/// The length is set before the terminator is written at data[_Newsize], so _Newsize must not
	/// exceed the capacity, or the terminator lands outside the buffer.
	/// </summary>
	internal static unsafe void WideStringEos(std.ax* self, uint _Newsize)
	{
		*(int*)((byte*)self + 16) = (int)_Newsize;
		char* data = *(uint*)((byte*)self + 20) >= 8u ? *(char**)self : (char*)self;
		data[_Newsize] = '\0';
	}

	/// <summary>
	/// Tests _Ptr against the half-open range from the data start to start plus length; with length
	/// 5, start plus 5 is outside. Null is never inside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideStringInside(std.ax* self, char* _Ptr)
	{
		if (_Ptr != null)
		{
			char* data = *(uint*)((byte*)self + 20) >= 8u ? *(char**)self : (char*)self;
			if (_Ptr >= data && data + *(int*)((byte*)self + 16) > _Ptr)
			{
				return true;
			}
		}
		return false;
	}

	internal static unsafe void WideAllocatorDeallocate(std.ev* self, char* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal static unsafe char* WideStringConstIteratorPointer(std.bg* self)
	{
		return *(char**)self;
	}

	internal static unsafe std.ex* StringIteratorConstruct(std.ex* self, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(sbyte**)self = _Parg;
		return self;
	}

	internal static unsafe std.ez* WideStringIteratorConstruct(std.ez* self, char* _Parg, std._Container_base0* _Pstring)
	{
		*(char**)self = _Parg;
		return self;
	}

	internal static unsafe uint StringMaxSize(std.basic_string* self)
	{
		return 4294967294u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringInside(std.basic_string* self, sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			if (_Ptr >= data && data + *(int*)((byte*)self + 16) > _Ptr)
			{
				return true;
			}
		}
		return false;
	}

	internal static unsafe uint WideStringMaxSize(std.ax* self)
	{
		return 2147483646u;
	}

	internal static unsafe std.bg* WideStringConstIteratorConstruct(std.bg* self, char* _Parg, std._Container_base0* _Pstring)
	{
		*(char**)self = _Parg;
		return self;
	}

	internal static unsafe std.ay* StringConstIteratorConstruct(std.ay* self, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(sbyte**)self = _Parg;
		return self;
	}

	internal static unsafe uint AllocatorMaxSize(std.et* self)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// Delegates to AllocateWideChars with a null hint; the allocator object holds no state.
	/// </summary>
	internal static unsafe char* WideAllocatorAllocate(std.ev* self, uint _Count)
	{
		return AllocateWideChars(_Count, null);
	}

	internal static unsafe uint WideAllocatorMaxSize(std.ev* self)
	{
		return 2147483647u;
	}

	internal static unsafe std.et* ForwardAllocator(std.et* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.basic_string* MoveString(std.basic_string* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ev* ForwardWideAllocator(std.ev* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ax* MoveWideString(std.ax* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// These allocators hold no state, so any two compare equal and never count as different.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsDiffer(std.et* _Left, std.et* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideAllocatorsDiffer(std.ev* _Left, std.ev* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqual(std.et* self, std.et* other)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideAllocatorsEqual(std.ev* self, std.ev* other)
	{
		return true;
	}

	/// <summary>
	/// Placement form: no memory is allocated, the given address comes back, and the matching
	/// delete does nothing.
	/// </summary>
	internal static unsafe void* @new(uint size, void* _Where)
	{
		return _Where;
	}

	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// Compares byte by byte as unsigned values, so a byte of 0xE9 sorts after 'a' (0x61), although
	/// as a signed byte it would be negative. It returns at the first difference, and 0 if all
	/// _Count bytes match.
	/// </summary>
	internal static unsafe int NarrowTraitsCompare(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		byte* left = (byte*)_First1;
		byte* right = (byte*)_First2;
		for (uint index = 0u; index < _Count; index++)
		{
			if (left[index] < right[index])
			{
				return -1;
			}
			if (left[index] > right[index])
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Zeroes the first eight bytes of the entry with the same field-by-field pattern as
	/// SteamIdConstruct; the other bytes of the 40-byte entry are left as they are.
	/// </summary>
	internal static unsafe LeaderboardEntry_t* LeaderboardEntryConstruct(LeaderboardEntry_t* self)
	{
		byte* entry = (byte*)self;
		*(int*)entry = 0;
		*(int*)(entry + 4) &= -15728641;
		entry[7] = 0;
		*(int*)(entry + 4) &= -1048576;
		return self;
	}

	/// <summary>
	/// Zeroes the 20-byte header, an 8-byte value and three ints, then sets the entry vector at
	/// offset 20 to empty by clearing its first, last and end pointers.
	/// </summary>
	internal static unsafe Leaderboard* LeaderboardConstruct(Leaderboard* self)
	{
		byte* board = (byte*)self;
		*(long*)board = 0L;
		*(int*)(board + 8) = 0;
		*(int*)(board + 12) = 0;
		*(int*)(board + 16) = 0;
		byte* entries = board + 20;
		*(long*)entries = 0L;
		*(long*)(entries + 8) = 0L;
		*(long*)(entries + 16) = 0L;
		return self;
	}

	internal static unsafe void CSharpExceptionDestroy(CSharpException* self)
	{
		ExceptionDestroy((std.exception*)self);
	}

	/// <summary>
	/// Sets the failure flag at offset 177 when the call reported an I/O failure or when the first
	/// byte of the result is 0, then always sets the finished flag at offset 176; this method never
	/// clears the failure flag.
	/// </summary>
	internal static unsafe void OnScoreUploaded(SteamThing* self, LeaderboardScoreUploaded_t* pScoreUploadedResult, [MarshalAs(UnmanagedType.U1)] bool bIOFailure)
	{
		if (bIOFailure || *(byte*)pScoreUploadedResult == 0)
		{
			*((byte*)self + 177) = 1;
		}
		*((byte*)self + 176) = 1;
	}

	/// <summary>
	/// Reads the flag that OnScoreUploaded sets on failure.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ScoreUploadFailed(SteamThing* self)
	{
		return *((byte*)self + 177) != 0;
	}

	/// <summary>
	/// Reads the flag that OnScoreUploaded sets whenever a result arrives, whether it succeeded or
	/// failed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ScoreUploadFinished(SteamThing* self)
	{
		return *((byte*)self + 176) != 0;
	}

	/// <summary>
	/// Reads the byte at offset 178; nothing in this class writes it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsRequestPending(SteamThing* self)
	{
		return *((byte*)self + 178) != 0;
	}

	internal static unsafe void MapDestroy(std.jf* self)
	{
		MapTidy((std.ji*)self);
	}

	/// <summary>
	/// Releases the entry vector at offset 20: the storage is freed only when the first pointer is
	/// non-null, and all three pointers are then zeroed so the leaderboard reads as empty.
	/// </summary>
	internal static unsafe void LeaderboardDestroy(Leaderboard* self)
	{
		byte* entries = (byte*)self + 20;
		if (*(void**)entries != null)
		{
			OrphanAll((std._Container_base0*)entries);
			delete(*(void**)entries);
		}
		*(long*)entries = 0L;
		*(long*)(entries + 8) = 0L;
		*(long*)(entries + 16) = 0L;
	}

	/// <summary>
	/// Copies the header field by field and the entries through EntryVectorAssign, so the entry
	/// storage is copied rather than shared.
	/// </summary>
	internal static unsafe Leaderboard* LeaderboardAssign(Leaderboard* self, Leaderboard* other)
	{
		byte* dest = (byte*)self;
		byte* source = (byte*)other;
		*(long*)dest = *(long*)source;
		*(int*)(dest + 8) = *(int*)(source + 8);
		*(int*)(dest + 12) = *(int*)(source + 12);
		*(int*)(dest + 16) = *(int*)(source + 16);
		EntryVectorAssign((std.jg*)(dest + 20), (std.jg*)(source + 20));
		return self;
	}

	/// <summary>
	/// Bit 1 of flags chooses whether memory is freed after the destructor; without it only the
	/// destructor runs, for objects whose memory is owned elsewhere.
	/// </summary>
	internal static unsafe void* SteamThingScalarDelete(SteamThing* self, uint flags)
	{
		SteamThingDestroy(self);
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe void OnGameRichPresenceJoinRequested(SteamThing* self, GameRichPresenceJoinRequested_t* pParam)
	{
	}

	internal static unsafe uint StringLength(std.basic_string* self)
	{
		return *(uint*)((byte*)self + 16);
	}

	/// <summary>
	/// Shrinking erases from _Newsize to the end; growing appends zero bytes, so a length-3 string
	/// resized to 5 gains two '\0' characters.
	/// </summary>
	internal static unsafe void StringResize(std.basic_string* self, uint _Newsize)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (_Newsize <= size)
		{
			StringErase(self, _Newsize, uint.MaxValue);
		}
		else
		{
			StringAppend(self, _Newsize - size, (sbyte)0);
		}
	}

	/// <summary>
	/// Picks the data of _Right by capacity, then compares all of self with all of _Right; the
	/// result is negative, zero or positive.
	/// </summary>
	internal static unsafe int StringCompare(std.basic_string* self, std.basic_string* _Right)
	{
		uint rightSize = *(uint*)((byte*)_Right + 16);
		sbyte* rightData = *(uint*)((byte*)_Right + 20) >= 16u ? *(sbyte**)_Right : (sbyte*)_Right;
		return StringCompare(self, 0u, *(uint*)((byte*)self + 16), rightData, rightSize);
	}

	/// <summary>
	/// The length of _Ptr comes from NarrowTraitsLength, so _Ptr must be null-terminated.
	/// </summary>
	internal static unsafe int StringCompare(std.basic_string* self, sbyte* _Ptr)
	{
		return StringCompare(self, 0u, *(uint*)((byte*)self + 16), _Ptr, NarrowTraitsLength(_Ptr));
	}

	/// <summary>
	/// An empty vector has null first, last and end pointers at offsets 0, 8 and 16.
	/// </summary>
	internal static unsafe std.jg* EntryVectorConstruct(std.jg* self)
	{
		byte* vector = (byte*)self;
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
		return self;
	}

	/// <summary>
	/// Frees the storage only when the first pointer is non-null, then zeroes all three pointers so
	/// later size and capacity checks read 0.
	/// </summary>
	internal static unsafe void EntryVectorDestroy(std.jg* self)
	{
		byte* vector = (byte*)self;
		if (*(void**)vector != null)
		{
			OrphanAll((std._Container_base0*)self);
			delete(*(void**)vector);
		}
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
	}

	/// <summary>
	/// Entries are 40 bytes, so counts come from byte distances divided by 40. There are three
	/// cases: an empty source clears self; a source no larger than the current size is copied over
	/// existing entries and the last pointer is moved to first plus count times 40; a source that
	/// fits the capacity overwrites the current entries and copies the rest past them. Otherwise
	/// new storage is bought and everything is copied. For example, with size 2 and capacity 5, a
	/// source of 4 copies 2 entries over and appends 2.
	/// </summary>
	internal static unsafe std.jg* EntryVectorAssign(std.jg* self, std.jg* _Right)
	{
		if (self != _Right)
		{
			OrphanAll((std._Container_base0*)self);
			byte* vector = (byte*)self;
			byte* source = (byte*)_Right;
			LeaderboardEntry* sourceFirst = *(LeaderboardEntry**)source;
			LeaderboardEntry* sourceLast = *(LeaderboardEntry**)(source + 8);
			int count = (int)((byte*)sourceLast - (byte*)sourceFirst) / 40;
			if (count == 0)
			{
				EntryVectorClear(self);
			}
			else
			{
				LeaderboardEntry* first = *(LeaderboardEntry**)vector;
				int size = (int)(*(byte**)(vector + 8) - (byte*)first) / 40;
				if ((uint)count <= (uint)size)
				{
					CopyEntries(sourceFirst, sourceLast, first);
					*(byte**)(vector + 8) = (byte*)*(LeaderboardEntry**)vector + count * 40;
				}
				else if ((uint)count <= (uint)((int)(*(byte**)(vector + 16) - (byte*)first) / 40))
				{
					// The middle pointer splits the source where the existing entries end, so the
					// first part overwrites live entries and the remainder goes to the free space
					// past the last pointer.
					LeaderboardEntry* middle = (LeaderboardEntry*)((byte*)sourceFirst + size * 40);
					CopyEntries(sourceFirst, middle, first);
					*(LeaderboardEntry**)(vector + 8) = EntryVectorUcopy(self, middle, *(LeaderboardEntry**)(source + 8), *(LeaderboardEntry**)(vector + 8));
				}
				else
				{
					if (first != null)
					{
						delete(first);
					}
					// The count is read again from the source pointers for the new storage
					// request, and the last pointer is updated only when EntryVectorBuy reports
					// success.
					uint newCount = (uint)((int)(*(byte**)(source + 8) - *(byte**)source) / 40);
					if (EntryVectorBuy(self, newCount))
					{
						*(LeaderboardEntry**)(vector + 8) = EntryVectorUcopy(self, *(LeaderboardEntry**)source, *(LeaderboardEntry**)(source + 8), *(LeaderboardEntry**)vector);
					}
				}
			}
		}
		return self;
	}

	/// <summary>
	/// Byte distance from first to last divided by the 40-byte entry size; 120 bytes hold 3
	/// entries.
	/// </summary>
	internal static unsafe uint EntryVectorSize(std.jg* self)
	{
		return (uint)((int)(*(byte**)((byte*)self + 8) - *(byte**)self) / 40);
	}

	/// <summary>
	/// No bounds check: _Pos must be below EntryVectorSize, or the returned address lies past the
	/// live entries.
	/// </summary>
	internal static unsafe LeaderboardEntry* EntryVectorAt(std.jg* self, uint _Pos)
	{
		return (LeaderboardEntry*)(*(byte**)self + _Pos * 40u);
	}

	internal static unsafe int GetCallbackSizeBytes(jh* self)
	{
		return 264;
	}

	/// <summary>
	/// The end iterator is the head node stored at offset 8 of the map, not a real element.
	/// </summary>
	internal static unsafe std.jj* MapEnd(std.ji* self, std.jj* result)
	{
		*(void**)result = *(void**)((byte*)self + 8);
		return result;
	}

	internal static unsafe int GetCallbackSizeBytes(jk* self)
	{
		return 16;
	}

	internal static unsafe int GetCallbackSizeBytes(jl* self)
	{
		return 16;
	}

	internal static unsafe int GetCallbackSizeBytes(jm* self)
	{
		return 24;
	}

	internal static unsafe int GetCallbackSizeBytes(jn* self)
	{
		return 32;
	}

	/// <summary>
	/// The key and value pair starts 24 bytes into each node, after the left, parent and right
	/// pointers.
	/// </summary>
	internal static unsafe std.jo* MapIteratorArrow(std.jj* self)
	{
		return (std.jo*)(*(byte**)self + 24);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MapConstIteratorEquals(std.iz* self, std.iz* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe void PairDestroy(std.jo* self)
	{
		PairBaseDestroy((std._Pair_base*)self);
	}

	/// <summary>
	/// Appends the whole of _Right, from offset 0 with count uint.MaxValue.
	/// </summary>
	internal static unsafe std.basic_string* StringAppendOperator(std.basic_string* self, std.basic_string* _Right)
	{
		return StringAppend(self, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Same as the one-argument resize, except that growth pads with _Ch instead of zero bytes.
	/// </summary>
	internal static unsafe void StringResize(std.basic_string* self, uint _Newsize, sbyte _Ch)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (_Newsize <= size)
		{
			StringErase(self, _Newsize, uint.MaxValue);
		}
		else
		{
			StringAppend(self, _Newsize - size, _Ch);
		}
	}

	/// <summary>
	/// Byte distance from first to the end pointer at offset 16, divided by 40.
	/// </summary>
	internal static unsafe uint EntryVectorCapacity(std.jg* self)
	{
		return (uint)((int)(*(byte**)((byte*)self + 16) - *(byte**)self) / 40);
	}

	internal static unsafe std.js* EntryVectorBegin(std.jg* self, std.js* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal static unsafe std.js* EntryVectorEnd(std.jg* self, std.js* result)
	{
		*(void**)result = *(void**)((byte*)self + 8);
		return result;
	}

	internal static unsafe void EntryVectorDestroyRange(std.jg* self, LeaderboardEntry* _First, LeaderboardEntry* _Last)
	{
	}

	/// <summary>
	/// Half-open test against the live entries: the last pointer itself is outside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EntryVectorInside(std.jg* self, LeaderboardEntry* _Ptr)
	{
		return _Ptr < *(LeaderboardEntry**)((byte*)self + 8) && *(LeaderboardEntry**)self <= _Ptr;
	}

	/// <summary>
	/// Same release steps as EntryVectorDestroy, so the vector can be reused as empty afterwards.
	/// </summary>
	internal static unsafe void EntryVectorTidy(std.jg* self)
	{
		byte* vector = (byte*)self;
		if (*(void**)vector != null)
		{
			OrphanAll((std._Container_base0*)self);
			delete(*(void**)vector);
		}
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
	}

	internal static unsafe void EntryVectorOrphanRange(std.jg* self, LeaderboardEntry* first, LeaderboardEntry* last)
	{
	}

	internal static unsafe std.jt* EntryVectorValConstruct(std.jt* self, std.jp* _Al)
	{
		byte* vector = (byte*)self;
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
		return self;
	}

	internal static unsafe void EntryVectorValDestroy(std.jt* self)
	{
	}

	internal static unsafe std.jp* EntryAllocatorConstruct(std.jp* self)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe std.jp* EntryAllocatorConstruct(std.jp* self, std.jp* other)
	{
		return self;
	}

	internal static unsafe void EntryAllocatorDeallocate(std.jp* self, LeaderboardEntry* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Stores the node that MapFindNode returns directly as the iterator, so the result compares
	/// with MapEnd in the usual way.
	/// </summary>
	internal static unsafe std.jj* MapFind(std.ji* self, std.jj* result, std.basic_string* _Keyval)
	{
		*(std.jy._Node**)result = MapFindNode(self, _Keyval);
		return result;
	}

	/// <summary>
	/// Frees the head node whose pointer is kept at offset 8.
	/// </summary>
	internal static unsafe void MapValDestroy(std.jx* self)
	{
		delete(*(void**)((byte*)self + 8));
	}

	internal static unsafe std.basic_string* MapKey(std.jy._Node* _Pnode)
	{
		return (std.basic_string*)((byte*)_Pnode + 24);
	}

	internal static unsafe std.ju* NodeAllocatorConstruct(std.ju* self)
	{
		return self;
	}

	/// <summary>
	/// Orders keys by StringCompare less than zero, giving the strict ordering that the tree keeps
	/// among its nodes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KeyCompare(std.ja* self, std.basic_string* _Left, std.basic_string* _Right)
	{
		uint rightSize = *(uint*)((byte*)_Right + 16);
		sbyte* rightData = *(uint*)((byte*)_Right + 20) >= 16u ? *(sbyte**)_Right : (sbyte*)_Right;
		return StringCompare(_Left, 0u, *(uint*)((byte*)_Left + 16), rightData, rightSize) < 0;
	}

	internal static unsafe std.jj* MapIteratorConstruct(std.jj* self, std.jy._Node* _Pnode, std.jx* _Plist)
	{
		*(std.jy._Node**)self = _Pnode;
		return self;
	}

	internal static unsafe std.jo* MapConstIteratorArrow(std.iz* self)
	{
		return (std.jo*)(*(byte**)self + 24);
	}

	internal static unsafe std.jy._Node* MapIteratorNode(std.jz* self)
	{
		return *(std.jy._Node**)self;
	}

	/// <summary>
	/// Builds the pair in place; the leaderboard part sits 32 bytes after the key, as
	/// ConstructPairCopy shows.
	/// </summary>
	internal static unsafe std.jo* PairConstruct(std.jo* self, std.basic_string* _Val1, Leaderboard* _Val2)
	{
		PairBaseConstruct((std._Pair_base*)self, _Val1, _Val2);
		return self;
	}

	internal static unsafe std.basic_string* StringAppend(std.basic_string* self, std.basic_string* _Right)
	{
		return StringAppend(self, _Right, 0u, uint.MaxValue);
	}

	internal static unsafe uint EntryVectorMaxSize(std.jg* self)
	{
		// The cap is uint.MaxValue divided by the 40-byte entry size, rounded down, so a count
		// times 40 cannot wrap a uint.
		return 107374182u;
	}

	/// <summary>
	/// Grows by half: capacity 10 gives 15, and a request for 20 gets 20. The subtraction test
	/// catches the case where capacity plus half would pass 107374182; then grown becomes 0 and the
	/// request itself is returned.
	/// </summary>
	internal static unsafe uint EntryVectorGrowTo(std.jg* self, uint _Count)
	{
		uint capacity = (uint)((int)(*(byte**)((byte*)self + 16) - *(byte**)self) / 40);
		uint half = capacity >> 1;
		uint grown = 107374182u - half < capacity ? 0u : half + capacity;
		return grown < _Count ? _Count : grown;
	}

	internal static unsafe LeaderboardEntry* EntryAllocatorAllocate(std.jp* self, uint _Count)
	{
		return AllocateEntries(_Count, null);
	}

	internal static unsafe std.jo* MapNodeValue(std.jy._Node* _Pnode)
	{
		return (std.jo*)((byte*)_Pnode + 24);
	}

	[SpecialName]
	internal static unsafe std.ju* NodeAllocatorConstruct(std.ju* self, std.ju* other)
	{
		return self;
	}

	internal static unsafe void NodeAllocatorDeallocate(std.ka* self, std.jy._Node* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal static unsafe std.iz* MapConstIteratorConstruct(std.iz* self, std.jy._Node* _Pnode, std.jx* _Plist)
	{
		*(std.jy._Node**)self = _Pnode;
		return self;
	}

	internal static unsafe std.js* EntryIteratorConstruct(std.js* self, LeaderboardEntry* _Parg, std._Container_base0* _Pvector)
	{
		*(LeaderboardEntry**)self = _Parg;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EntryConstIteratorNotEquals(std.iy* self, std.iy* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Copies the header field by field and builds a separate entry vector from the source's
	/// entries through the two-argument EntryVectorConstruct.
	/// </summary>
	[SpecialName]
	internal static unsafe Leaderboard* LeaderboardConstruct(Leaderboard* self, Leaderboard* other)
	{
		byte* dest = (byte*)self;
		byte* source = (byte*)other;
		*(long*)dest = *(long*)source;
		*(int*)(dest + 8) = *(int*)(source + 8);
		*(int*)(dest + 12) = *(int*)(source + 12);
		*(int*)(dest + 16) = *(int*)(source + 16);
		EntryVectorConstruct((std.jg*)(dest + 20), (std.jg*)(source + 20));
		return self;
	}

	internal static unsafe uint EntryAllocatorMaxSize(std.jp* self)
	{
		return 107374182u;
	}

	/// <summary>
	/// The head node at offset 8 doubles as the tree's anchor: its left, parent and right links
	/// hold the leftmost node, the root and the rightmost node.
	/// </summary>
	internal static unsafe std.jy._Node** MapLeftmost(std.ji* self)
	{
		return (std.jy._Node**)*(byte**)((byte*)self + 8);
	}

	internal static unsafe std.jy._Node** MapRoot(std.ji* self)
	{
		return (std.jy._Node**)(*(byte**)((byte*)self + 8) + 8);
	}

	/// <summary>
	/// Node layout: left link at 0, parent at 8, right at 16, the pair at 24, a color byte at 104
	/// and a byte at 105 that is non-zero for the head or nil node.
	/// </summary>
	internal static unsafe sbyte* NodeColor(std.jy._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 104);
	}

	internal static unsafe sbyte* NodeIsNil(std.jy._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 105);
	}

	internal static unsafe std.jy._Node** NodeLeft(std.jy._Node* _Pnode)
	{
		return (std.jy._Node**)_Pnode;
	}

	internal static unsafe std.jy._Node** NodeParent(std.jy._Node* _Pnode)
	{
		return (std.jy._Node**)((byte*)_Pnode + 8);
	}

	internal static unsafe std.jy._Node** NodeRight(std.jy._Node* _Pnode)
	{
		return (std.jy._Node**)((byte*)_Pnode + 16);
	}

	internal static unsafe std.jy* TreeValConstruct(std.jy* self, std.ja* _Parg, std.ju* _Al)
	{
		std.ja comparator = *_Parg;
		return self;
	}

	internal static unsafe std.jy._Node* NodeAllocatorAllocate(std.ka* self, uint _Count)
	{
		return AllocateNodes(_Count, null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MapConstIteratorNotEquals(std.iz* self, std.iz* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal static unsafe std.jz* MapUncheckedIteratorConstruct(std.jz* self, std.jy._Node* _Pnode, std.jx* _Plist)
	{
		*(std.jy._Node**)self = _Pnode;
		return self;
	}

	internal static unsafe std.iy* EntryConstIteratorConstruct(std.iy* self, LeaderboardEntry* _Parg, std._Container_base0* _Pvector)
	{
		*(LeaderboardEntry**)self = _Parg;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EntryConstIteratorEquals(std.iy* self, std.iy* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe std.iy* EntryVectorBegin(std.jg* self, std.iy* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal static unsafe std.iy* EntryVectorEnd(std.jg* self, std.iy* result)
	{
		*(void**)result = *(void**)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// Recurses down each right subtree and walks left iteratively, so recursion depth follows
	/// right links only. The left child is saved before the current node's pair is destroyed and
	/// the node freed, because the node cannot be read afterwards. The loop stops at a node whose
	/// byte at 105 is set.
	/// </summary>
	internal static unsafe void MapErase(std.ji* self, std.jy._Node* _Rootnode)
	{
		std.jy._Node* node = _Rootnode;
		while (*((sbyte*)node + 105) == 0)
		{
			MapErase(self, *(std.jy._Node**)((byte*)node + 16));
			node = *(std.jy._Node**)node;
			PairBaseDestroy((std._Pair_base*)((byte*)_Rootnode + 24));
			delete(_Rootnode);
			_Rootnode = node;
		}
	}

	internal static unsafe std.jy._Node** MapRightmost(std.ji* self)
	{
		return (std.jy._Node**)(*(byte**)((byte*)self + 8) + 16);
	}

	internal static unsafe std.kb* TreeCompConstruct(std.kb* self, std.ja _Parg)
	{
		return self;
	}

	internal static unsafe std.iz* MapConstIteratorInit(std.iz* self)
	{
		MapUncheckedIteratorInit((std.jz*)self);
		return self;
	}

	internal static unsafe void EntryIteratorCompat(std.iy* self, std.iy* other)
	{
	}

	/// <summary>
	/// Equality means the comparison returns 0, which needs equal lengths and equal bytes; _Right
	/// must be null-terminated.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.basic_string* _Left, sbyte* _Right)
	{
		return StringCompare(_Left, 0u, *(uint*)((byte*)_Left + 16), _Right, NarrowTraitsLength(_Right)) == 0;
	}

	internal static unsafe LeaderboardEntry* EntryValue(LeaderboardEntry* _Val)
	{
		return _Val;
	}

	internal static unsafe LeaderboardEntry* ForwardEntry(LeaderboardEntry* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies into uninitialized space starting at _Ptr and returns one past the last entry
	/// written, which callers store as the new last pointer.
	/// </summary>
	internal static unsafe LeaderboardEntry* EntryVectorUcopy(std.jg* self, LeaderboardEntry* _First, LeaderboardEntry* _Last, LeaderboardEntry* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedCopyEntries(_First, _Last, _Ptr, (std.jp*)((byte*)self + 12), tag);
	}

	/// <summary>
	/// The node is bought from _Val first and then linked in near _Where, and result receives the
	/// iterator written by MapInsertHint.
	/// </summary>
	internal static unsafe std.jj* MapEmplaceHint(std.ji* self, std.jj* result, std.iz _Where, std.jo* _Val)
	{
		MapInsertHint(self, result, _Where, MapBuyNode((std.jx*)self, _Val));
		return result;
	}

	internal static unsafe void DestroyEntries(LeaderboardEntry* _First, LeaderboardEntry* _Last, std.jp* _Al)
	{
	}

	internal static unsafe std.basic_string* PairKey(std.jo* _Val)
	{
		return (std.basic_string*)_Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringLessThan(std.basic_string* _Left, std.basic_string* _Right)
	{
		uint rightSize = *(uint*)((byte*)_Right + 16);
		sbyte* rightData = *(uint*)((byte*)_Right + 20) >= 16u ? *(sbyte**)_Right : (sbyte*)_Right;
		return StringCompare(_Left, 0u, *(uint*)((byte*)_Left + 16), rightData, rightSize) < 0;
	}

	internal static unsafe Leaderboard* ForwardLeaderboard(Leaderboard* _Arg)
	{
		return _Arg;
	}

	internal static unsafe LeaderboardEntry* EntryVectorUmove(std.jg* self, LeaderboardEntry* _First, LeaderboardEntry* _Last, LeaderboardEntry* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedMoveEntries(_First, _Last, _Ptr, (std.jp*)((byte*)self + 12), null, tag);
	}

	internal static unsafe LeaderboardEntry* EntryVectorUcopyRange(std.jg* self, std.iy _First, std.iy _Last, LeaderboardEntry* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedCopyEntryRange(_First, _Last, _Ptr, (std.jp*)((byte*)self + 12), tag);
	}

	internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right)
	{
		sbyte saved = *_Left;
		*_Left = *_Right;
		*_Right = saved;
	}

	internal static unsafe std.jo* PairForward(std.jo* _Val)
	{
		return _Val;
	}

	internal static unsafe void DestroyPair(std.ju* _Alval, std.jo* _Pdest)
	{
		PairBaseDestroy((std._Pair_base*)_Pdest);
	}

	internal static unsafe std.ka* NodeAllocatorConvert(std.ka* self, std.ju* other)
	{
		return self;
	}

	internal static unsafe std.basic_string* StringAppend(std.basic_string* self, sbyte* _Ptr)
	{
		return StringAppend(self, _Ptr, NarrowTraitsLength(_Ptr));
	}

	/// <summary>
	/// Sets bit 2 of the byte at offset 4; the SetGameserverFlag overloads all share this one
	/// change.
	/// </summary>
	internal static unsafe void SetGameserverFlag(jh* self)
	{
		*((byte*)self + 4) |= 2;
	}

	internal static unsafe void NodeAllocatorDestroy(std.ju* self, std.jo* _Ptr)
	{
		PairBaseDestroy((std._Pair_base*)_Ptr);
	}

	/// <summary>
	/// The element count lives at offset 16, next to the head pointer at offset 8.
	/// </summary>
	internal static unsafe uint MapSize(std.ji* self)
	{
		return *(uint*)((byte*)self + 16);
	}

	/// <summary>
	/// An iterator with no node: its first four bytes are zeroed.
	/// </summary>
	internal static unsafe std.iz* MapConstIteratorConstruct(std.iz* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.iz* MapConstIteratorIncrement(std.iz* self)
	{
		MapUncheckedIteratorIncrement((std.jz*)self);
		return self;
	}

	internal static unsafe uint MapMaxSize(std.ji* self)
	{
		return 59652323u;
	}

	internal static unsafe std.jj* MapIteratorIncrement(std.jj* self)
	{
		MapUncheckedIteratorIncrement((std.jz*)self);
		return self;
	}

	internal static unsafe std.jz* MapUncheckedIteratorConstruct(std.jz* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe uint NodeAllocatorMaxSize(std.ju* self)
	{
		return 59652323u;
	}

	/// <summary>
	/// The pending call handle sits at offset 16. Only a non-zero handle is unregistered, and it is
	/// then zeroed, so calling cancel twice or with nothing pending does nothing. Every
	/// CallResultCancel overload follows the same steps.
	/// </summary>
	internal static unsafe void CallResultCancel(jk* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(jl* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(jm* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(jn* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe std.basic_string* ForwardString(std.basic_string* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag EntryPtrCategory(LeaderboardEntry* first, LeaderboardEntry* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal static unsafe LeaderboardEntry* UninitializedCopyEntries(LeaderboardEntry* _First, LeaderboardEntry* _Last, LeaderboardEntry* _Dest, std.jp* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedCopyEntries(_First, _Last, _Dest, _Al, tag);
	}

	internal static unsafe std.jo* PairMove(std.jo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyEntries(LeaderboardEntry* _First, LeaderboardEntry* _Last, std.jp* _Al, std._Nonscalar_ptr_iterator_tag category)
	{
	}

	internal static unsafe LeaderboardEntry* UninitializedMoveEntries(LeaderboardEntry* _First, LeaderboardEntry* _Last, LeaderboardEntry* _Dest, std.jp* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedMoveEntries(_First, _Last, _Dest, _Al, null, tag);
	}

	internal static unsafe LeaderboardEntry* UninitializedCopyEntryRange(std.iy _First, std.iy _Last, LeaderboardEntry* _Dest, std.jp* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedCopyEntryRange(_First, _Last, _Dest, _Al, tag);
	}

	internal static unsafe sbyte* ForwardChars(sbyte* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyPairAt(std.jo* _Ptr)
	{
		PairBaseDestroy((std._Pair_base*)_Ptr);
	}

	internal static unsafe std.jj* ForwardMapIterator(std.jj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* ForwardBool(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Destroys the pair, and frees its memory only when bit 1 of flags is set.
	/// </summary>
	internal static unsafe void* PairScalarDelete(std.jo* self, uint flags)
	{
		PairBaseDestroy((std._Pair_base*)self);
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Each CallbackUnregister overload passes its object to SteamAPI_UnregisterCallback as the
	/// common base pointer.
	/// </summary>
	internal static unsafe void CallbackUnregister(je* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	/// <summary>
	/// A null destination is skipped; otherwise the key is copied from the start of _Src and the
	/// leaderboard from 32 bytes in.
	/// </summary>
	internal static unsafe void ConstructPairCopy(std.ju* _Alval, std.jo* _Pdest, std.jo* _Src)
	{
		if (_Pdest != null)
		{
			PairBaseCopyConstruct((std._Pair_base*)_Pdest, (std.basic_string*)_Src, (Leaderboard*)((byte*)_Src + 32));
		}
	}

	internal static unsafe LeaderboardEntry* MoveEntry(LeaderboardEntry* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructEntry(std.jp* _Alval, LeaderboardEntry* _Pdest)
	{
	}

	internal static unsafe LeaderboardEntry* NullEntry(LeaderboardEntry* self)
	{
		return null;
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag EntryIteratorCategory(std.iy* iterator, LeaderboardEntry** pointer)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal static unsafe std.jj* MoveMapIterator(std.jj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* MoveBool(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void EntryAllocatorDestroy(std.jp* self, LeaderboardEntry* _Ptr)
	{
	}

	internal static unsafe void NodeAllocatorConstructPair(std.ju* self, std.jo* _Ptr, std.jo* _Val)
	{
		if (_Ptr != null)
		{
			PairBaseCopyConstruct((std._Pair_base*)_Ptr, (std.basic_string*)_Val, (Leaderboard*)((byte*)_Val + 32));
		}
	}

	internal static unsafe LeaderboardEntry* EntryConstIteratorGet(std.iy* self)
	{
		return *(LeaderboardEntry**)self;
	}

	/// <summary>
	/// Advances by one 40-byte entry.
	/// </summary>
	internal static unsafe std.iy* EntryConstIteratorIncrement(std.iy* self)
	{
		*(byte**)self += 40;
		return self;
	}

	internal static unsafe void DestroyEntry(LeaderboardEntry* _Ptr)
	{
	}

	internal static unsafe std.jo* PairCopyConstruct(std.jo* self, std.jo* _Right)
	{
		PairBaseCopyConstruct((std._Pair_base*)self, (std.basic_string*)_Right, (Leaderboard*)((byte*)_Right + 32));
		return self;
	}

	internal static unsafe LeaderboardEntry* EntryAddress(LeaderboardEntry* _Arg)
	{
		return _Arg;
	}

	internal static unsafe LeaderboardEntry* EntryUnfancy(LeaderboardEntry* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.basic_string* StringAddress(std.basic_string* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Leaderboard* LeaderboardAddress(Leaderboard* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.basic_string* StringRvalue(std.basic_string* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the low 32 bits of the packed 64-bit id.
	/// </summary>
	internal static unsafe uint SteamIdAccountId(CSteamID* self)
	{
		return *(uint*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IntEquals(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// End-of-file marker; the stream-buffer routines below return -1 for failure and compare
	/// incoming characters against it.
	/// </summary>
	internal static int EofValue()
	{
		return -1;
	}

	/// <summary>
	/// Pushes the facet onto the list that FacetTidy empties at exit.
	/// </summary>
	internal static unsafe void FacetRegister(std.locale.facet* self)
	{
		AddFacetNode(self);
	}

	/// <summary>
	/// Clears every bit in mask 3584 and then sets 2048, so exactly one of the base bits is left
	/// set.
	/// </summary>
	internal static unsafe std.ios_base* SetHex(std.ios_base* _Iosbase)
	{
		SetFlags(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	/// <summary>
	/// Rotates left: bits shifted out at the top come back at the bottom, so rotating 0x80000001 by
	/// 1 gives 0x00000003.
	/// </summary>
	internal static uint RotateLeft(uint value, uint bits)
	{
		return value >> 32 - (int)bits | value << (int)bits;
	}

	/// <summary>
	/// Works on a 16-word ring: indexes i-8, i-3, i+2 and i are masked to 0 to 15, which selects
	/// the words 3, 8, 14 and 16 steps back as the SHA-1 schedule requires, and the result is
	/// rotated left by 1. It reads block[i] without masking, so i must already be 0 to 15.
	/// </summary>
	internal static unsafe uint Sha1Expand(uint* block, uint i)
	{
		uint mixed = block[(i - 8u) & 15u] ^ block[(i - 3u) & 15u] ^ block[(i + 2u) & 15u] ^ block[i];
		return mixed >> 31 | mixed << 1;
	}

	/// <summary>
	/// Step for the first 16 rounds: it uses the message word as it stands, the choose function
	/// ((x^y)&amp;w)^y, rotates v left by 5, adds the standard SHA-1 constant for rounds 0 to 19,
	/// and rotates w left by 30 in place.
	/// </summary>
	internal static unsafe void Sha1Round0(uint* block, uint v, uint* w, uint x, uint y, uint* z, uint i)
	{
		*z += block[i] + (v >> 27 | v << 5) + (((x ^ y) & *w) ^ y) + 1518500249u;
		*w = *w << 30 | *w >> 2;
	}

	/// <summary>
	/// Same function and constant as Sha1Round0, but first expands the schedule word and writes it
	/// back into the ring so later rounds read it.
	/// </summary>
	internal static unsafe void Sha1Round1(uint* block, uint v, uint* w, uint x, uint y, uint* z, uint i)
	{
		uint expanded = Sha1Expand(block, i);
		block[i] = expanded;
		*z += expanded + (v >> 27 | v << 5) + (((x ^ y) & *w) ^ y) + 1518500249u;
		*w = *w << 30 | *w >> 2;
	}

	/// <summary>
	/// Parity function w^x^y with the SHA-1 constant for rounds 20 to 39, applied to the expanded
	/// word.
	/// </summary>
	internal static unsafe void Sha1Round2(uint* block, uint v, uint* w, uint x, uint y, uint* z, uint i)
	{
		uint expanded = Sha1Expand(block, i);
		block[i] = expanded;
		*z += expanded + (v >> 27 | v << 5) + (*w ^ x ^ y) + 1859775393u;
		*w = *w << 30 | *w >> 2;
	}

	/// <summary>
	/// ((w|x)&amp;y)|(w&amp;x) is the majority function. Its round constant is applied as a
	/// subtraction, which under uint wraparound is the same as adding the SHA-1 constant for rounds
	/// 40 to 59.
	/// </summary>
	internal static unsafe void Sha1Round3(uint* block, uint v, uint* w, uint x, uint y, uint* z, uint i)
	{
		uint expanded = Sha1Expand(block, i);
		block[i] = expanded;
		uint current = *w;
		*z += expanded + (((current | x) & y) | (current & x)) + (v >> 27 | v << 5) - 1894007588u;
		*w = *w << 30 | *w >> 2;
	}

	/// <summary>
	/// Parity function again; the subtraction is the uint-wraparound form of the SHA-1 constant for
	/// rounds 60 to 79.
	/// </summary>
	internal static unsafe void Sha1Round4(uint* block, uint v, uint* w, uint x, uint y, uint* z, uint i)
	{
		uint expanded = Sha1Expand(block, i);
		block[i] = expanded;
		*z += expanded + (v >> 27 | v << 5) + (*w ^ x ^ y) - 899497514u;
		*w = *w << 30 | *w >> 2;
	}

	/// <summary>
	/// Reads 64 bytes of the string as sixteen big-endian words: bytes 01 02 03 04 become
	/// 0x01020304. The string must hold at least 64 bytes, and its data start is chosen by the same
	/// capacity test as StringBegin.
	/// </summary>
	internal static unsafe void Sha1BufferToBlock(std.basic_string* buffer, uint* block)
	{
		for (int index = 0; index < 16; index++)
		{
			sbyte* data = *(uint*)((byte*)buffer + 20) >= 16u ? *(sbyte**)buffer : (sbyte*)buffer;
			byte* bytes = (byte*)data + index * 4;
			block[index] = (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
		}
	}

	/// <summary>
	/// The sub-object 120 bytes in is destroyed first and then its base part at the same address,
	/// so the derived part is gone before the part it builds on.
	/// </summary>
	internal static unsafe void StreamVirtualBaseDestroy(std.basic_ostringstream* self)
	{
		std.basic_ostringstream* virtualBase = (std.basic_ostringstream*)((byte*)self + 120);
		OstringstreamDestroy(virtualBase);
		IosDestroy((std.dg*)virtualBase);
	}

	/// <summary>
	/// Releases the string held 20 bytes into the object; no other field needs cleanup here.
	/// </summary>
	internal static unsafe void Sha1Destroy(SHA1* self)
	{
		StringDestroy((std.basic_string*)((byte*)self + 20));
	}

	/// <summary>
	/// Queues SteamShutdownAtExit on the process exit list through _atexit_m.
	/// </summary>
	internal static unsafe void RegisterExitHandler()
	{
		_atexit_m(&SteamShutdownAtExit);
	}

	/// <summary>
	/// Forwards native debug text and its severity to the managed warning callback unchanged.
	/// </summary>
	internal static unsafe void SteamAPIDebugTextHook(int nSeverity, sbyte* pchDebugText)
	{
		Steam.SteamAPIWarningCallback(nSeverity, pchDebugText);
	}

	/// <summary>
	/// Runs the destructor, then frees the memory only when bit 1 of flags is set.
	/// </summary>
	internal static unsafe void* SteamCoreScalarDelete(SteamCore* self, uint flags)
	{
		SteamCoreDestroy(self);
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Moves rather than copies: _Right ends with zero length and capacity.
	/// </summary>
	internal static unsafe std.basic_string* StringMoveAssign(std.basic_string* self, std.basic_string* _Right)
	{
		return StringAssign(self, _Right);
	}

	internal static unsafe std.basic_string* StringAssignOperator(std.basic_string* self, sbyte* _Ptr)
	{
		return StringAssign(self, _Ptr, NarrowTraitsLength(_Ptr));
	}

	/// <summary>
	/// Appends a single character as a count of 1 with _Ch.
	/// </summary>
	internal static unsafe std.basic_string* StringAppendOperator(std.basic_string* self, sbyte _Ch)
	{
		return StringAppend(self, 1u, _Ch);
	}

	/// <summary>
	/// Starts from the empty 2-byte state, then copies exactly _Count chars from _Ptr, so no
	/// terminator is needed in the source.
	/// </summary>
	internal static unsafe std.ax* WideStringConstruct(std.ax* self, char* _Ptr, uint _Count)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 7;
		*(int*)(str + 16) = 0;
		*(short*)str = 0;
		WideStringAssign(self, _Ptr, _Count);
		return self;
	}

	internal static unsafe int GetCallbackSizeBytes(em* self)
	{
		return 4;
	}

	internal static unsafe int GetCallbackSizeBytes(en* self)
	{
		return 24;
	}

	internal static unsafe int GetCallbackSizeBytes(eo* self)
	{
		return 32;
	}

	internal static unsafe int GetCallbackSizeBytes(ep* self)
	{
		return 9;
	}

	internal static unsafe int GetCallbackSizeBytes(eq* self)
	{
		return 16;
	}

	internal static unsafe int GetCallbackSizeBytes(hm* self)
	{
		return 16;
	}

	internal static unsafe int GetCallbackSizeBytes(gy* self)
	{
		return 24;
	}

	internal static unsafe int GetCallbackSizeBytes(hj* self)
	{
		return 4;
	}

	internal static unsafe int GetCallbackSizeBytes(go* self)
	{
		return 16;
	}

	internal static unsafe int GetCallbackSizeBytes(fd* self)
	{
		return 40;
	}

	internal static unsafe int GetCallbackSizeBytes(gv* self)
	{
		return 24;
	}

	internal static unsafe int GetCallbackSizeBytes(gk* self)
	{
		return 16;
	}

	internal static unsafe int GetCallbackSizeBytes(hn* self)
	{
		return 280;
	}

	/// <summary>
	/// Puts back a character when the read position can step back. With -1 the step is always
	/// allowed and 0 is returned, so an end-of-file argument still reports success. A real
	/// character is allowed when it matches the previous byte or when state bit 2 is clear
	/// (StringBufGetState sets that bit for a mode without bit 2); the byte is then written in
	/// place. In every other case it returns -1.
	/// </summary>
	internal static unsafe int StringBufPbackfail(std.lc* self, int _Meta)
	{
		std.cy* buffer = (std.cy*)self;
		if (Gptr(buffer) != null && Gptr(buffer) > Eback(buffer))
		{
			if (_Meta == -1 || (sbyte)_Meta == *(Gptr(buffer) - 1) || (*(int*)((byte*)self + 104) & 2) == 0)
			{
				Gbump(buffer, -1);
				if (_Meta != -1)
				{
					*Gptr(buffer) = (sbyte)_Meta;
				}
				return _Meta == -1 ? 0 : _Meta;
			}
		}
		return -1;
	}

	/// <summary>
	/// Returns the next byte as an unsigned value, so 0xFF comes back as 255 and never looks like
	/// -1. When the read area is used up but writes have gone further, the high-water mark at
	/// offset 96 is raised to the write position and the read area is extended to it. State bit 4,
	/// set for a mode without bit 1, blocks this.
	/// </summary>
	internal static unsafe int StringBufUnderflow(std.lc* self)
	{
		std.cy* buffer = (std.cy*)self;
		sbyte** seekHigh = (sbyte**)((byte*)self + 96);
		if (Gptr(buffer) == null)
		{
			return -1;
		}
		if (Gptr(buffer) < Egptr(buffer))
		{
			return (byte)*Gptr(buffer);
		}
		if ((*(int*)((byte*)self + 104) & 4) == 0 && Pptr(buffer) != null)
		{
			if (Pptr(buffer) > Gptr(buffer) || *seekHigh > Gptr(buffer))
			{
				if (*seekHigh < Pptr(buffer))
				{
					*seekHigh = Pptr(buffer);
				}
				Setg(buffer, Eback(buffer), Gptr(buffer), *seekHigh);
				return (byte)*Gptr(buffer);
			}
		}
		return -1;
	}

	/// <summary>
	/// The file pointer is kept at offset 136; with no file open the lock and unlock helpers do
	/// nothing.
	/// </summary>
	internal static unsafe void FileBufLock(std.ld* self)
	{
		_iobuf* file = *(_iobuf**)((byte*)self + 136);
		if (file != null)
		{
			_lock_file(file);
		}
	}

	internal static unsafe void FileBufUnlock(std.ld* self)
	{
		_iobuf* file = *(_iobuf**)((byte*)self + 136);
		if (file != null)
		{
			_unlock_file(file);
		}
	}

	/// <summary>
	/// First tries stepping back inside the buffer when the previous byte matches. Failing that, it
	/// needs an open file and a real character. With no converter (offset 112 is null) it tries the
	/// C runtime's ungetc. Otherwise the one-byte holding slot at offset 120 takes the character,
	/// unless the read position already sits on that slot, and FileBufSetBack points the read area
	/// at it.
	/// </summary>
	internal static unsafe int FileBufPbackfail(std.ld* self, int _Meta)
	{
		std.cy* buffer = (std.cy*)self;
		if (Gptr(buffer) != null && Eback(buffer) < Gptr(buffer))
		{
			if (_Meta == -1 || (byte)*(Gptr(buffer) - 1) == _Meta)
			{
				Gndec(buffer);
				return _Meta == -1 ? 0 : _Meta;
			}
		}
		_iobuf* file = *(_iobuf**)((byte*)self + 136);
		if (file == null || _Meta == -1)
		{
			return -1;
		}
		if (*(int*)((byte*)self + 112) == 0 && ungetc((byte)_Meta, file) != -1)
		{
			return _Meta;
		}
		sbyte* backBuffer = (sbyte*)((byte*)self + 120);
		if (Gptr(buffer) != backBuffer)
		{
			*backBuffer = (sbyte)_Meta;
			FileBufSetBack(self);
			return _Meta;
		}
		return -1;
	}

	/// <summary>
	/// A null buffer with count 0 selects mode 4, which is _IONBF (unbuffered) in this C runtime;
	/// anything else selects mode 0, full buffering. Only after setvbuf succeeds are the buffer
	/// pointers rebuilt from the file, and the object is returned; otherwise null.
	/// </summary>
	internal static unsafe std.cy* FileBufSetbuf(std.ld* self, sbyte* _Buffer, long _Count)
	{
		_iobuf* file = *(_iobuf**)((byte*)self + 136);
		if (file != null)
		{
			int mode = _Buffer == null && _Count == 0L ? 4 : 0;
			if (setvbuf(file, _Buffer, mode, (uint)_Count) == 0)
			{
				FileBufInit(self, *(_iobuf**)((byte*)self + 136), std.ld._Initfl._Openfl);
				return (std.cy*)self;
			}
		}
		return null;
	}

	/// <summary>
	/// A converter that reports no conversion is stored as null, which makes later I/O treat bytes
	/// as they are; any other converter is stored and the buffer pointers are reset.
	/// </summary>
	internal static unsafe void FileBufImbue(std.ld* self, std.locale* _Loc)
	{
		std.cx* converter = UseNarrowCodecvt(_Loc);
		if (AlwaysNoConversion((std.codecvt_base*)converter))
		{
			*(std.cx**)((byte*)self + 112) = null;
		}
		else
		{
			*(std.cx**)((byte*)self + 112) = converter;
			StreambufInit((std.cy*)self);
		}
	}

	/// <summary>
	/// Copies exactly _Count bytes from _Ptr, so the source may contain zero bytes or lack a
	/// terminator.
	/// </summary>
	internal static unsafe std.basic_string* StringConstruct(std.basic_string* self, sbyte* _Ptr, uint _Count)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		StringAssign(self, _Ptr, _Count);
		return self;
	}

	/// <summary>
	/// Builds a string of _Count copies of _Ch.
	/// </summary>
	internal static unsafe std.basic_string* StringConstruct(std.basic_string* self, uint _Count, sbyte _Ch)
	{
		byte* str = (byte*)self;
		*(int*)(str + 20) = 15;
		*(int*)(str + 16) = 0;
		*str = 0;
		StringAssign(self, _Count, _Ch);
		return self;
	}

	/// <summary>
	/// Frees the buffer only when state bit 1 is set, then clears the read and write areas, the
	/// high-water mark at offset 96 and bit 1 itself, so a second call frees nothing.
	/// </summary>
	internal static unsafe void StringBufTidy(std.lc* self)
	{
		std.cy* buffer = (std.cy*)self;
		if ((*(int*)((byte*)self + 104) & 1) != 0)
		{
			if (Pptr(buffer) != null)
			{
				Epptr(buffer);
			}
			else
			{
				Egptr(buffer);
			}
			Eback(buffer);
			delete(Eback(buffer));
		}
		Setg(buffer, null, null, null);
		Setp(buffer, null, null);
		*(long*)((byte*)self + 96) = 0L;
		*(int*)((byte*)self + 104) &= -2;
	}

	/// <summary>
	/// Returns self only when a file was open, pending output was finished and fclose succeeded;
	/// any failure gives null. Whatever the result, the flags, pointers, file, conversion state and
	/// converter are reset afterwards, so the object is left closed.
	/// </summary>
	internal static unsafe std.ld* FileBufClose(std.ld* self)
	{
		std.ld* result = self;
		if (*(_iobuf**)((byte*)self + 136) == null)
		{
			result = null;
		}
		else
		{
			if (!FileBufEndWrite(self))
			{
				result = null;
			}
			if (fclose(*(_iobuf**)((byte*)self + 136)) != 0)
			{
				result = null;
			}
		}
		*((byte*)self + 128) = 0;
		*((byte*)self + 121) = 0;
		StreambufInit((std.cy*)self);
		*(_iobuf**)((byte*)self + 136) = null;
		*(int*)((byte*)self + 124) = initialCodecvtState;
		*(std.cx**)((byte*)self + 112) = null;
		return result;
	}

	/// <summary>
	/// The byte at 128 records whether this was opened through _Openfl. With a file, both the read
	/// and write areas are bound to the same three fields inside the file record, passed once for
	/// each area. The conversion state is reset to initialCodecvtState and the converter cleared.
	/// </summary>
	internal static unsafe void FileBufInit(std.ld* self, _iobuf* _File, std.ld._Initfl _Which)
	{
		*((byte*)self + 128) = (byte)(_Which == std.ld._Initfl._Openfl ? 1 : 0);
		*((byte*)self + 121) = 0;
		StreambufInit((std.cy*)self);
		if (_File != null)
		{
			sbyte** next = (sbyte**)((byte*)_File + 16);
			int* count = (int*)((byte*)_File + 8);
			StreambufInit((std.cy*)self, next, (sbyte**)_File, count, next, (sbyte**)_File, count);
		}
		*(_iobuf**)((byte*)self + 136) = _File;
		*(int*)((byte*)self + 124) = initialCodecvtState;
		*(std.cx**)((byte*)self + 112) = null;
	}

	/// <summary>
	/// Same rule as FileBufImbue: a converter that reports no conversion is stored as null, any
	/// other is kept and the pointers are reset.
	/// </summary>
	internal static unsafe void FileBufInitCvt(std.ld* self, std.cx* _Newpcvt)
	{
		if (AlwaysNoConversion((std.codecvt_base*)_Newpcvt))
		{
			*(std.cx**)((byte*)self + 112) = null;
		}
		else
		{
			*(std.cx**)((byte*)self + 112) = _Newpcvt;
			StreambufInit((std.cy*)self);
		}
	}

	/// <summary>
	/// Only when reading from the one-byte holding slot at offset 120 does it restore the read area
	/// saved at offsets 96 and 104, with the read position at its end.
	/// </summary>
	internal static unsafe void FileBufResetBack(std.ld* self)
	{
		if ((byte*)Eback((std.cy*)self) == (byte*)self + 120)
		{
			sbyte* savedEnd = *(sbyte**)((byte*)self + 104);
			Setg((std.cy*)self, *(sbyte**)((byte*)self + 96), savedEnd, savedEnd);
		}
	}

	/// <summary>
	/// Saves the current read area only when it is not the holding slot already, so a second
	/// put-back does not overwrite the saved area. It then points the read area at the single byte
	/// at offset 120.
	/// </summary>
	internal static unsafe void FileBufSetBack(std.ld* self)
	{
		std.cy* buffer = (std.cy*)self;
		sbyte* backBuffer = (sbyte*)((byte*)self + 120);
		if (Eback(buffer) != backBuffer)
		{
			*(sbyte**)((byte*)self + 96) = Eback(buffer);
			*(sbyte**)((byte*)self + 104) = Egptr(buffer);
		}
		Setg(buffer, backBuffer, backBuffer, backBuffer + 1);
	}

	/// <summary>
	/// Maps open-mode bits to state bits: a missing bit 1 sets 4, a missing bit 2 sets 2, and bits
	/// 8 and 4 set 8 and 16. Mode 1 gives 2, mode 2 gives 4, and mode 3 gives 0.
	/// </summary>
	internal static unsafe int StringBufGetState(std.lc* self, int _Mode)
	{
		int state = 0;
		if ((_Mode & 1) == 0)
		{
			state = 4;
		}
		if ((_Mode & 2) == 0)
		{
			state |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			state |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			state |= 16;
		}
		return state;
	}

	/// <summary>
	/// Stores the character in the first byte; CharHolderInit does the same.
	/// </summary>
	internal static unsafe std.le* CharHolderConstruct(std.le* self, sbyte _Ch)
	{
		*(sbyte*)self = _Ch;
		return self;
	}

	/// <summary>
	/// The inserted length comes from NarrowTraitsLength, so _Ptr must be null-terminated.
	/// </summary>
	internal static unsafe std.basic_string* StringInsert(std.basic_string* self, uint _Off, sbyte* _Ptr)
	{
		return StringInsert(self, _Off, _Ptr, NarrowTraitsLength(_Ptr));
	}

	internal static unsafe std.le* CharHolderInit(std.le* self, sbyte _Ch)
	{
		*(sbyte*)self = _Ch;
		return self;
	}

	internal static unsafe void CallResultCancel(hm* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(gy* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(hj* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(go* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(fd* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(gv* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(gk* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void CallResultCancel(hn* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	internal static unsafe void SetGameserverFlag(em* self)
	{
		*((byte*)self + 4) |= 2;
	}

	internal static unsafe void SetGameserverFlag(en* self)
	{
		*((byte*)self + 4) |= 2;
	}

	internal static unsafe void SetGameserverFlag(eo* self)
	{
		*((byte*)self + 4) |= 2;
	}

	internal static unsafe void SetGameserverFlag(cv* self)
	{
		*((byte*)self + 4) |= 2;
	}

	internal static unsafe void SetGameserverFlag(ep* self)
	{
		*((byte*)self + 4) |= 2;
	}

	internal static unsafe void SetGameserverFlag(eq* self)
	{
		*((byte*)self + 4) |= 2;
	}

	internal static unsafe void CallbackUnregister(im* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(ih* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(fv* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(ht* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(iq* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(ib* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(ho* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(ik* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(gn* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	internal static unsafe void CallbackUnregister(gu* self)
	{
		SteamAPI_UnregisterCallback((CCallbackBase*)self);
	}

	/// <summary>
	/// An empty vector with null first, last and end pointers, as in the entry vector.
	/// </summary>
	internal static unsafe std.nm* PointerVectorConstruct(std.nm* self)
	{
		byte* vector = (byte*)self;
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
		return self;
	}

	internal static unsafe void PointerVectorDestroy(std.nm* self)
	{
		byte* vector = (byte*)self;
		if (*(void**)vector != null)
		{
			OrphanAll((std._Container_base0*)self);
			delete(*(void**)vector);
		}
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
	}

	internal static unsafe std.nn* PointerVectorBegin(std.nm* self, std.nn* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal static unsafe std.nn* PointerVectorEnd(std.nm* self, std.nn* result)
	{
		*(void**)result = *(void**)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// Elements are 8 bytes. When _Val points into the vector itself, its index is taken before
	/// PointerVectorReserve runs, and the source is then found by index from the storage pointer
	/// read after that call, so the copy does not rely on the old address. In either branch the
	/// slot at last is written only if it is non-null, and last then moves by 8.
	/// </summary>
	internal static unsafe void PointerVectorPushBack(std.nm* self, sbyte** _Val)
	{
		byte* vector = (byte*)self;
		sbyte** last = *(sbyte***)(vector + 8);
		if (_Val < last && *(sbyte***)vector <= _Val)
		{
			long index = ((byte*)_Val - *(byte**)vector) >> 3;
			if (last == *(sbyte***)(vector + 16))
			{
				PointerVectorReserve(self, 1u);
			}
			sbyte** source = (sbyte**)(*(byte**)vector + index * 8);
			sbyte** dest = *(sbyte***)(vector + 8);
			if (dest != null)
			{
				*dest = *source;
			}
			*(byte**)(vector + 8) += 8;
		}
		else
		{
			if (last == *(sbyte***)(vector + 16))
			{
				PointerVectorReserve(self, 1u);
			}
			sbyte** dest = *(sbyte***)(vector + 8);
			if (dest != null)
			{
				*dest = *_Val;
			}
			*(byte**)(vector + 8) += 8;
		}
	}

	internal static unsafe sbyte** PointerIteratorGet(std.nn* self)
	{
		return *(sbyte***)self;
	}

	/// <summary>
	/// Advances by one 8-byte element.
	/// </summary>
	internal static unsafe std.nn* PointerIteratorIncrement(std.nn* self)
	{
		*(byte**)self += 8;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerConstIteratorNotEquals(std.no* self, std.no* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerVectorInside(std.nm* self, sbyte** _Ptr)
	{
		return _Ptr < *(sbyte***)((byte*)self + 8) && *(sbyte***)self <= _Ptr;
	}

	internal static unsafe void PointerVectorTidy(std.nm* self)
	{
		byte* vector = (byte*)self;
		if (*(void**)vector != null)
		{
			OrphanAll((std._Container_base0*)self);
			delete(*(void**)vector);
		}
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
	}

	internal static unsafe void PointerVectorOrphanRange(std.nm* self, sbyte** first, sbyte** last)
	{
	}

	internal static unsafe std.nr* PointerVectorValConstruct(std.nr* self, std.np* _Al)
	{
		byte* vector = (byte*)self;
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
		return self;
	}

	internal static unsafe void PointerVectorValDestroy(std.nr* self)
	{
	}

	internal static unsafe std.np* PointerAllocatorConstruct(std.np* self)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe std.np* PointerAllocatorConstruct(std.np* self, std.np* other)
	{
		return self;
	}

	internal static unsafe std.nn* PointerIteratorConstruct(std.nn* self, sbyte** _Parg, std._Container_base0* _Pvector)
	{
		*(sbyte***)self = _Parg;
		return self;
	}

	internal static unsafe sbyte** PointerConstIteratorGet(std.no* self)
	{
		return *(sbyte***)self;
	}

	internal static unsafe std.no* PointerConstIteratorIncrement(std.no* self)
	{
		*(byte**)self += 8;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointerConstIteratorEquals(std.no* self, std.no* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Byte distance from first to end shifted right by 3, since each element is 8 bytes; 64 bytes
	/// is 8 slots.
	/// </summary>
	internal static unsafe uint PointerVectorCapacity(std.nm* self)
	{
		return (uint)((*(byte**)((byte*)self + 16) - *(byte**)self) >> 3);
	}

	internal static unsafe uint PointerVectorSize(std.nm* self)
	{
		return (uint)((*(byte**)((byte*)self + 8) - *(byte**)self) >> 3);
	}

	internal static unsafe uint PointerVectorMaxSize(std.nm* self)
	{
		return 1073741823u;
	}

	internal static unsafe void PointerVectorDestroyRange(std.nm* self, sbyte** _First, sbyte** _Last)
	{
	}

	/// <summary>
	/// Same half-again growth as EntryVectorGrowTo: capacity 4 becomes 6, a larger request wins,
	/// and near the cap the request is returned as it stands.
	/// </summary>
	internal static unsafe uint PointerVectorGrowTo(std.nm* self, uint _Count)
	{
		uint capacity = (uint)((*(byte**)((byte*)self + 16) - *(byte**)self) >> 3);
		uint half = capacity >> 1;
		uint grown = 1073741823u - half < capacity ? 0u : half + capacity;
		return grown < _Count ? _Count : grown;
	}

	internal static unsafe void PointerAllocatorDeallocate(std.np* self, sbyte** _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal static unsafe std.no* PointerConstIteratorConstruct(std.no* self, sbyte** _Parg, std._Container_base0* _Pvector)
	{
		*(sbyte***)self = _Parg;
		return self;
	}

	internal static unsafe void PointerIteratorCompat(std.no* self, std.no* other)
	{
	}

	internal static unsafe sbyte** PointerAllocatorAllocate(std.np* self, uint _Count)
	{
		return AllocatePointers(_Count, null);
	}

	internal static unsafe uint PointerAllocatorMaxSize(std.np* self)
	{
		return 1073741823u;
	}

	internal static unsafe sbyte** PointerValue(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe void ConstructPointer(std.np* _Alval, sbyte** _Pdest, sbyte** _Src)
	{
		if (_Pdest != null)
		{
			*_Pdest = *_Src;
		}
	}

	internal static unsafe void ConstructPointerMoved(std.np* _Alval, sbyte** _Pdest, sbyte** _Src)
	{
		if (_Pdest != null)
		{
			*_Pdest = *_Src;
		}
	}

	/// <summary>
	/// The byte count is the distance from _First to _Last rounded down to a multiple of 4; three
	/// 8-byte pointers give 24 bytes. memmove allows overlap, and the return value is one past the
	/// last byte written.
	/// </summary>
	internal static unsafe sbyte** PointerVectorUmove(std.nm* self, sbyte** _First, sbyte** _Last, sbyte** _Ptr)
	{
		uint bytes = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (sbyte**)((byte*)memmove(_Ptr, _First, bytes) + bytes);
	}

	internal static unsafe void DestroyPointers(sbyte** _First, sbyte** _Last, std.np* _Al)
	{
	}

	internal static unsafe void PointerAllocatorConstructMoved(std.np* self, sbyte** _Ptr, sbyte** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static unsafe sbyte** ForwardPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void PointerAllocatorConstructCopy(std.np* self, sbyte** _Ptr, sbyte** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static unsafe sbyte** MovePointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** UninitializedMovePointers(sbyte** _First, sbyte** _Last, sbyte** _Dest, std.np* _Al)
	{
		uint bytes = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (sbyte**)((byte*)memmove(_Dest, _First, bytes) + bytes);
	}

	internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(sbyte** first, sbyte** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal static unsafe void DestroyPointers(sbyte** _First, sbyte** _Last, std.np* _Al, std._Scalar_ptr_iterator_tag category)
	{
	}

	internal static unsafe void ConstructPointerAt(sbyte** _Ptr, sbyte** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static unsafe sbyte** NullPointerValue(sbyte** self)
	{
		return null;
	}

	internal static unsafe sbyte** UninitializedMovePointersScalar(sbyte** _First, sbyte** _Last, sbyte** _Dest, std.np* allocator, sbyte** valueType, std._Scalar_ptr_iterator_tag category)
	{
		uint bytes = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
		return (sbyte**)((byte*)memmove(_Dest, _First, bytes) + bytes);
	}

	internal static unsafe int GetCallbackSizeBytes(gr* self)
	{
		return 280;
	}

	internal static unsafe void CallResultCancel(gr* self)
	{
		ulong apiCall = *(ulong*)((byte*)self + 16);
		if (apiCall != 0ul)
		{
			SteamAPI_UnregisterCallResult((CCallbackBase*)self, apiCall);
			*(ulong*)((byte*)self + 16) = 0ul;
		}
	}

	/// <summary>
	/// uint.MaxValue marks a DllMain reason that has not been recorded.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DllMainReasonKnown()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// 1 is the process-attach reason and 0 the process-detach reason in the Windows loader's
	/// numbering.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InDllMainAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InDllMainDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool VcclritReasonKnown()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns false only while a DllMain attach or detach reason is recorded and no vcclrit reason
	/// is; an unrecorded reason or any recorded vcclrit reason allows native code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeCodeAllowed()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Keeps both the first failure and the one raised while cleaning up after it, so neither is
	/// lost.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer, which calls it at unload time.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads the fields in memory order, a 4-byte value, two 2-byte values and eight single bytes,
	/// so the multi-byte fields take the machine's byte order.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		byte* bytes = (byte*)guid;
		return new Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
	}

	[SecuritySafeCritical]
	internal static unsafe int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Initialization is needed when this is the default domain and per-process setup has not run,
	/// or when native code exists, native setup has not run, and the native startup state is still
	/// uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitializationRequired()
	{
		return IsDefaultDomain() && !defaultDomainInitializedPerProcess || HasNative() && !defaultDomainInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleInitialized()
	{
		return moduleInitialized;
	}

	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitializeStarted()
	{
		uninitializeStarted = 0;
	}

	internal static void ResetInitializing()
	{
		initializing = false;
	}

	internal static void ResetPerProcess()
	{
		initializedPerProcess = b.Progress.State.Uninitialized;
	}

	internal static void ResetNative()
	{
		initializedNative = b.Progress.State.Uninitialized;
	}

	internal static void ResetPerAppDomain()
	{
		initializedPerAppDomain = b.Progress.State.Uninitialized;
	}

	internal static void ResetVtables()
	{
		initializedVtables = b.Progress.State.Uninitialized;
	}

	/// <summary>
	/// The failure message is stored before the work starts, so a later ModuleLoadException reports
	/// this stage.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* self)
	{
		GcRootAssign((os*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		DefaultDomainInitialize();
	}

	/// <summary>
	/// The message for this stage is set first; then DomainUnload is registered as the unload
	/// handler.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void InitializeUninitializer(b.LanguageSupport* self)
	{
		GcRootAssign((os*)self, "The C++ module failed to load during registration for the unload events.\n");
		EventHandler handler = new EventHandler(DomainUnload);
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the process exit callbacks and clears the per-process flag. _cexit runs, and the native
	/// startup state is reset, only when native setup came from the static constructor; the native
	/// flag is cleared in every case.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		defaultDomainInitializedPerProcess = false;
		if (defaultDomainInitializedNativeFromCctor)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			defaultDomainInitializedNativeFromCctor = false;
		}
		defaultDomainInitializedNative = false;
		return 0;
	}

	/// <summary>
	/// Does nothing unless initialization completed, and Interlocked.Exchange lets only the first
	/// caller through. The domain count is decremented before the per-domain callbacks run; the
	/// caller that brings it to zero also tears down the default domain.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (initialized != 0 && Interlocked.Exchange(ref uninitializeStarted, 1) == 0)
		{
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			_app_exit_callback();
			if (lastDomain)
			{
				DefaultDomainUninitialize();
			}
		}
	}

	/// <summary>
	/// Undoes the domain count and per-domain state after a failed start. An exception raised
	/// during this cleanup is wrapped together with the original one, so the cause of the load
	/// failure is kept.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Cleanup(b.LanguageSupport* self, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
			{
				DefaultDomainUninitialize();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Gives the object a GC root with a null target, which later holds the current failure
	/// message.
	/// </summary>
	[SecurityCritical]
	internal static unsafe b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* self)
	{
		GcRootConstruct((os*)self);
		return self;
	}

	[SecurityCritical]
	internal static unsafe void LanguageSupportDestroy(b.LanguageSupport* self)
	{
		GcRootDestroy((os*)self);
	}

	/// <summary>
	/// The count increment and the entered flag sit in a finally block of a constrained region, so
	/// an asynchronous abort cannot split them; Cleanup runs only when entered is true, which keeps
	/// the domain count balanced. Any failure becomes a ModuleLoadException carrying the message
	/// last stored in the GC root.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void LanguageSupportInitialize(b.LanguageSupport* self)
	{
		bool entered = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			GcRootAssign((os*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainCount);
				entered = true;
			}
			InitializeModule(self);
		}
		catch (Exception exception)
		{
			if (entered)
			{
				Cleanup(self, exception);
			}
			throw new b.ModuleLoadException(GcRootGet((os*)self), exception);
		}
		catch
		{
			if (entered)
			{
				Cleanup(self, null);
			}
			throw new b.ModuleLoadException(GcRootGet((os*)self), null);
		}
	}

	/// <summary>
	/// Allocates a GCHandle with a null target and keeps its IntPtr form in the first pointer
	/// field; GcRootAssign and GcRootGet rebuild the handle from that value.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe os* GcRootConstruct(os* self)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(void**)self = handle.ToPointer();
		return self;
	}

	/// <summary>
	/// Frees the handle and nulls the stored pointer, so the handle value is not used again.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void GcRootDestroy(os* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
		handle.Free();
		*(void**)self = null;
	}

	/// <summary>
	/// Replaces the target in place; the handle itself stays the same, so other holders of the root
	/// see the new string.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe os* GcRootAssign(os* self, string t)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
		handle.Target = t;
		return self;
	}

	/// <summary>
	/// The cast assumes the target is a string, which holds because GcRootAssign only stores
	/// strings.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string GcRootGet(os* self)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(void**)self));
		return (string)handle.Target;
	}

	/// <summary>
	/// A list node is 16 bytes: the next pointer at offset 0 and the facet at offset 8.
	/// </summary>
	internal static unsafe std._Fac_node* FacNodeConstruct(std._Fac_node* self, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
	{
		*(std._Fac_node**)self = _Nextarg;
		*(std.locale.facet**)((byte*)self + 8) = _Facptrarg;
		return self;
	}

	/// <summary>
	/// The empty try with its finally makes taking the lock and setting locked happen together, so
	/// the outer finally releases the lock only if it was taken. Each node is unlinked from the
	/// head before it is freed.
	/// </summary>
	internal static unsafe void FacetTidy()
	{
		bool locked = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				LockitEnter(0);
				locked = true;
			}
			while (facetListHead != null)
			{
				std._Fac_node* node = facetListHead;
				facetListHead = *(std._Fac_node**)facetListHead;
				FacNodeScalarDelete(node, 1u);
			}
		}
		finally
		{
			if (locked)
			{
				LockitLeave(0);
			}
		}
	}

	/// <summary>
	/// Destroys the node and frees its memory only when bit 1 of flags is set; FacetTidy passes 1.
	/// </summary>
	internal static unsafe void* FacNodeScalarDelete(std._Fac_node* self, uint flags)
	{
		FacNodeDestroy(self);
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	internal static unsafe void FacTidyRegDestroy(std._Fac_tidy_reg_t* self)
	{
		FacetTidy();
	}

	/// <summary>
	/// Queues FacetTidyAtExit on the per-domain exit list, so facet nodes are freed when the domain
	/// exits.
	/// </summary>
	internal static unsafe void RegisterFacetTidy()
	{
		_atexit_m_appdomain(&FacetTidyAtExit);
	}

	internal static void FacetTidyAtExit()
	{
		FacetTidy();
	}

	/// <summary>
	/// Allocates a 16-byte node, links it in front of the current head and makes it the new head.
	/// </summary>
	internal static unsafe void AddFacetNode(std.locale.facet* self)
	{
		std._Fac_node* node = (std._Fac_node*)@new(16u);
		if (node != null)
		{
			*(std._Fac_node**)node = facetListHead;
			*(std.locale.facet**)((byte*)node + 8) = self;
		}
		facetListHead = node;
	}

	/// <summary>
	/// Returns the handle boxed as a ValueType, or null when no lock has been created.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(lockHandle));
		}
		return null;
	}

	/// <summary>
	/// Clears the stored handle before SetLockHandle stores a handle for the new object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetLockObject(object value)
	{
		lockHandle = null;
		SetLockHandle(value);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// Creates the lock object on first use and restarts the count at 0 before counting this
	/// reference, so a fresh lock starts at 1.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void LockAddRef()
	{
		if (!IsLockInitialized())
		{
			lockHandle = null;
			SetLockHandle(new object());
			lockCount = 0;
		}
		lockCount++;
	}

	/// <summary>
	/// Freeing at exactly zero means only the last reference releases the lock handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		lockCount--;
		if (lockCount == 0)
		{
			FreeLockHandle();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void LockEnter()
	{
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void LockExit()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Enters the monitor only when a lock object exists; the result tells the caller whether a
	/// matching exit is owed.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockEnter()
	{
		bool entered = false;
		if (IsLockInitialized())
		{
			Monitor.Enter(GetLockObject());
			entered = true;
		}
		return entered;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockExit()
	{
		bool exited = false;
		if (IsLockInitialized())
		{
			Monitor.Exit(GetLockObject());
			exited = true;
		}
		return exited;
	}

	/// <summary>
	/// Takes a reference and then confirms that the lock object exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AddLockRefAndCheck()
	{
		LockAddRef();
		return IsLockInitialized();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveLockRef()
	{
		lockCount--;
		if (lockCount == 0)
		{
			FreeLockHandle();
		}
	}

	/// <summary>
	/// Appends func to an encoded exit list under the module lock. It returns 0 once the entry is
	/// stored, and -1 for a null func, when the lock is missing, or when memory runs out.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		if (func == null)
		{
			return -1;
		}
		delegate*<void> added = null;
		if (TryLockEnter())
		{
			try
			{
				try
				{
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					int usedBytes = (int)((byte*)end - (byte*)begin);
					// The list is full when the entry count, used bytes divided by 8, reaches the
					// capacity: with 32 slots and 256 bytes used, 31 < 32 triggers growth.
					if (*__pexit_list_size - 1u < (uint)usedBytes >> 3)
					{
						try
						{
							// Growth adds the smaller of the current byte size and 4096 bytes. 32
							// slots (256 bytes) grow to 512 bytes and 64 slots; 1024 slots (8192
							// bytes) grow by 4096 bytes to 1536 slots. The count update adds the
							// smaller of 512 and the old count, which matches in both cases.
							uint sizeBytes = *__pexit_list_size * 8u;
							uint growBytes = sizeBytes < 4096u ? sizeBytes : 4096u;
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(sizeBytes + growBytes)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							uint size = *__pexit_list_size;
							*__pexit_list_size = size + (512u < size ? 512u : size);
						}
						catch (OutOfMemoryException)
						{
							// If the larger reallocation fails, it falls back to just 4 more slots
							// (32 bytes); if that also fails, the outer catch leaves added null
							// and the call returns -1.
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 8u + 32u)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size += 4u;
						}
					}
					*end = func;
					// After the write the end moves one 8-byte slot, and both bounds are encoded
					// again because the reallocation may have moved the block.
					end = (delegate*<void>*)((byte*)end + 8);
					added = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				TryLockExit();
			}
			// added is set only after the entry has been stored, so 0 is returned only on success.
			if (added != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Allocates 256 bytes, room for 32 function pointers, and sets begin and end to the same
	/// encoded value, an empty list. It returns 1 only when the lock reference succeeded.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (AddLockRefAndCheck())
		{
			IntPtr list = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(list.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the per-domain list, but it returns 1 even when the lock check fails and no
	/// list is allocated.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		if (AddLockRefAndCheck())
		{
			IntPtr list = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(list.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Takes the low 32 bits of the pointer as a metadata token, resolves it to a method in this
	/// module and returns that method's native entry point as a function pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetThisModuleHandle();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
		IntPtr pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}
}
