/*
 * Runs module startup and keeps exit-handler lists. The static constructor calls
 * LanguageSupportInitialize inside a try/finally so its helper is destroyed even when startup
 * throws. InitializeModule moves progress fields from Started to Completed through the
 * default-domain, native, per-process and per-appdomain stages, using flags so the
 * once-per-process stages run once. Exit handlers are arrays of function pointers kept as encoded
 * begin/end pointers and run newest first by _exit_list_run. A GCHandle stored as a raw pointer
 * holds the lock object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Native startup moves from uninitialized to initializing to initialized; InitializeModule
	/// acts only from uninitialized.
	/// </summary>
	internal enum __enative_startup_state
	{
		__uninitialized,
		__initializing,
		__initialized
	}

	/// <summary>
	/// FixedAddressValueType keeps these statics at fixed addresses, which lets _atexit_m pin them
	/// and pass their pointers on.
	/// </summary>
	[FixedAddressValueType]
	internal static int domainCount;

	/// <summary>
	/// Encoded begin and end of the process-wide exit list, run and reset by _exit_callback.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_m;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_m;

	[FixedAddressValueType]
	internal static uint __exit_list_size;

	[FixedAddressValueType]
	internal static bool defaultDomainInitializedPerProcess;

	[FixedAddressValueType]
	internal static bool defaultDomainInitializedNative;

	[FixedAddressValueType]
	internal static bool defaultDomainInitializedNativeFromCctor;

	[FixedAddressValueType]
	internal static bool moduleInitialized;

	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	[SecuritySafeCritical]
	static unsafe Module1()
	{
		b.LanguageSupport languageSupport;
		LanguageSupportConstruct(&languageSupport);
		try
		{
			LanguageSupportInitialize(&languageSupport);
		}
		finally
		{
			LanguageSupportDestroy(&languageSupport);
		}
	}

	[SecurityCritical]
	internal static unsafe void InitializeModule(b.LanguageSupport* self)
	{
		initializedVtables = b.Progress.State.Started;
		initializedVtables = b.Progress.State.Completed;
		if (IsDefaultDomain())
		{
			InitializeDefaultAppDomain(self);
		}
		// The native stage needs native code allowed, no earlier native init and the uninitialized
		// state; here it only advances state and sets flags.
		if (HasNative() && !defaultDomainInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			initializedNative = b.Progress.State.Started;
			__native_startup_state = __enative_startup_state.__initializing;
			__native_startup_state = __enative_startup_state.__initialized;
			defaultDomainInitializedNativeFromCctor = true;
			defaultDomainInitializedNative = true;
			initializedNative = b.Progress.State.Completed;
		}
		// Runs once per process and only in the default domain: prepares the exit list and
		// registers the exit handler.
		if (IsDefaultDomain() && !defaultDomainInitializedPerProcess)
		{
			initializedPerProcess = b.Progress.State.Started;
			_initatexit_m();
			RegisterExitHandler();
			defaultDomainInitializedPerProcess = true;
			initializedPerProcess = b.Progress.State.Completed;
		}
		// Unlike the stages above, this stage runs on every call.
		initializedPerAppDomain = b.Progress.State.Started;
		_initatexit_app_domain();
		RegisterFacetTidy();
		initializedPerAppDomain = b.Progress.State.Completed;
		InitializeUninitializer(self);
		initialized = 1;
		moduleInitialized = true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDefaultDomain()
	{
		return AppDomain.CurrentDomain.IsDefaultAppDomain();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNative()
	{
		return IsNativeCodeAllowed();
	}

	[SecurityCritical]
	internal static unsafe void DefaultDomainInitialize()
	{
		DefaultDomainCallback(null);
	}

	[SecurityCritical]
	internal static unsafe void DefaultDomainUninitialize()
	{
		UninitializeDefaultDomain(null);
	}

	[SecurityCritical]
	internal static unsafe void SetLockHandle(object value)
	{
		// A normal GCHandle keeps the object alive; its IntPtr is kept as a raw pointer.
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	/// <summary>
	/// Returns null before SetLockHandle or after FreeLockHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe object GetLockObject()
	{
		if (lockHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	/// <summary>
	/// Nulls the pointer after freeing, so further calls do nothing.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void FreeLockHandle()
	{
		if (lockHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
			lockHandle = null;
		}
	}

	/// <summary>
	/// The three fields are pinned so the helper can update size, end and begin in place.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_m(delegate*<void> func)
	{
		fixed (uint* size = &__exit_list_size)
		fixed (delegate*<void>** end = &__onexitend_m)
		fixed (delegate*<void>** begin = &__onexitbegin_m)
		{
			return _atexit_helper(func, size, end, begin);
		}
	}

	[SecurityCritical]
	internal static unsafe int _atexit_m_appdomain(delegate*<void> func)
	{
		fixed (uint* size = &__exit_list_size_app_domain)
		fixed (delegate*<void>** end = &__onexitend_app_domain)
		fixed (delegate*<void>** begin = &__onexitbegin_app_domain)
		{
			return _atexit_helper(func, size, end, begin);
		}
	}

	/// <summary>
	/// Runs the process list and stores the returned encoded null in both ends, so a second call
	/// finds an empty list.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void _exit_callback()
	{
		__onexitbegin_m = __onexitend_m = _exit_list_run(__onexitbegin_m, __onexitend_m);
	}

	[SecurityCritical]
	internal static unsafe void _app_exit_callback()
	{
		__onexitbegin_app_domain = __onexitend_app_domain = _exit_list_run(__onexitbegin_app_domain, __onexitend_app_domain);
	}

	/// <summary>
	/// Decodes both ends, calls handlers from end - 1 down to begin so the last registered runs
	/// first, frees the array with FreeHGlobal and drops a lock reference; a null begin runs
	/// nothing.
	/// </summary>
	[SecurityCritical]
	internal static unsafe delegate*<void>* _exit_list_run(delegate*<void>* encodedBegin, delegate*<void>* encodedEnd)
	{
		delegate*<void>* begin = (delegate*<void>*)DecodePointer(encodedBegin);
		delegate*<void>* end = (delegate*<void>*)DecodePointer(encodedEnd);
		if (begin != null)
		{
			while (--end >= begin)
			{
				(*end)();
			}
			Marshal.FreeHGlobal(new IntPtr(begin));
			RemoveLockRef();
		}
		return (delegate*<void>*)EncodePointer(null);
	}

	internal static void SteamShutdownAtExit()
	{
		SteamAPI_Shutdown();
	}
}
