using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	internal enum __enative_startup_state
	{
		__uninitialized,
		__initializing,
		__initialized
	}

	[FixedAddressValueType]
	internal static int ail;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* ajb;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* ajc;

	[FixedAddressValueType]
	internal static uint aja;

	[FixedAddressValueType]
	internal static bool aii;

	[FixedAddressValueType]
	internal static bool aik;

	[FixedAddressValueType]
	internal static bool ait;

	[FixedAddressValueType]
	internal static bool aij;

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
	internal static unsafe void bkf(b.LanguageSupport* self)
	{
		initializedVtables = b.Progress.State.Started;
		initializedVtables = b.Progress.State.Completed;
		if (bjn())
		{
			InitializeDefaultAppDomain(self);
		}
		if (bjo() && !aik && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			initializedNative = b.Progress.State.Started;
			__native_startup_state = __enative_startup_state.__initializing;
			__native_startup_state = __enative_startup_state.__initialized;
			ait = true;
			aik = true;
			initializedNative = b.Progress.State.Completed;
		}
		if (bjn() && !aii)
		{
			initializedPerProcess = b.Progress.State.Started;
			_initatexit_m();
			RegisterExitHandler();
			aii = true;
			initializedPerProcess = b.Progress.State.Completed;
		}
		initializedPerAppDomain = b.Progress.State.Started;
		_initatexit_app_domain();
		RegisterFacetTidy();
		initializedPerAppDomain = b.Progress.State.Completed;
		InitializeUninitializer(self);
		initialized = 1;
		aij = true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bjn()
	{
		return AppDomain.CurrentDomain.IsDefaultAppDomain();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bjo()
	{
		return IsNativeCodeAllowed();
	}

	[SecurityCritical]
	internal static unsafe void bjr()
	{
		DefaultDomainCallback(null);
	}

	[SecurityCritical]
	internal static unsafe void bki()
	{
		UninitializeDefaultDomain(null);
	}

	[SecurityCritical]
	internal static unsafe void bld(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	[SecuritySafeCritical]
	internal static unsafe object ble()
	{
		if (lockHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	[SecurityCritical]
	internal static unsafe void blf()
	{
		if (lockHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
			lockHandle = null;
		}
	}

	[SecurityCritical]
	internal static unsafe int _atexit_m(delegate*<void> func)
	{
		fixed (uint* size = &aja)
		fixed (delegate*<void>** end = &ajc)
		fixed (delegate*<void>** begin = &ajb)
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

	[SecurityCritical]
	internal static unsafe void _exit_callback()
	{
		ajb = ajc = _exit_list_run(ajb, ajc);
	}

	[SecurityCritical]
	internal static unsafe void _app_exit_callback()
	{
		__onexitbegin_app_domain = __onexitend_app_domain = _exit_list_run(__onexitbegin_app_domain, __onexitend_app_domain);
	}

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
