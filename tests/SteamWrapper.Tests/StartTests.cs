/*
 * StartTests checks that the module's initialization flags all read completed. ModuleExitTests
 * registers 40 functions on the process exit list and 40 on the app-domain exit list, then calls
 * DomainUnload. Unload tears the module down, so the assembly's collection orderer places
 * collections named ModuleExitTests last.
 */
using System.Collections.Generic;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstUseInitializesTheModule()
	{
		Assert.True(Module1.IsModuleInitialized());
		Assert.Equal(1, Module1.initialized);
		Assert.Equal(b.Progress.State.Completed, Module1.initializedVtables);
		Assert.Equal(b.Progress.State.Completed, Module1.initializedNative);
		Assert.Equal(b.Progress.State.Completed, Module1.initializedPerProcess);
		Assert.Equal(b.Progress.State.Completed, Module1.initializedPerAppDomain);
		Assert.Equal(Module1.__enative_startup_state.__initialized, Module1.__native_startup_state);
		Assert.True(Module1.IsLockInitialized());
		Assert.False(Module1.IsInitializationRequired());
	}
}

public class ModuleExitTests
{
	private static readonly List<string> ran = new List<string>();

	private static void First() => ran.Add("first");

	private static void Second() => ran.Add("second");

	private static void Third() => ran.Add("third");

	/// <summary>
	/// Maps 0, 1 and 2 to First, Second and Third; any other index also gives Third.
	/// </summary>
	private static unsafe delegate*<void> Function(int index)
	{
		return index == 0 ? &First : index == 1 ? &Second : &Third;
	}

	[Fact]
	public unsafe void DomainUnloadRunsTheExitListsLastFirstOnce()
	{
		var expected = new List<string>();
		for (int index = 0; index < 40; index++)
		{
			// The app-domain list is offset by one: index 0 registers First on the process list
			// and Second on the app-domain list.
			Assert.Equal(0, Module1._atexit_m(Function(index % 3)));
			Assert.Equal(0, Module1._atexit_m_appdomain(Function((index + 1) % 3)));
		}
		// With 40 entries each, both lists have grown past a size of 32.
		Assert.True(Module1.__exit_list_size > 32u);
		Assert.True(Module1.__exit_list_size_app_domain > 32u);
		// The app-domain list runs first, newest entry first, followed by the process list, also
		// newest first.
		for (int index = 39; index >= 0; index--)
		{
			expected.Add(new[] { "first", "second", "third" }[(index + 1) % 3]);
		}
		for (int index = 39; index >= 0; index--)
		{
			expected.Add(new[] { "first", "second", "third" }[index % 3]);
		}

		Module1.DomainUnload(null, null);

		Assert.Equal(expected, ran);
		Assert.False(Module1.IsLockInitialized());
		// After unload, registering fails with -1, and a second unload runs nothing, so the count
		// stays at 80.
		Assert.Equal(-1, Module1._atexit_m(&First));
		Module1.DomainUnload(null, null);
		Assert.Equal(80, ran.Count);
	}
}
