/*
 * Module-loading failures are reported through an exception whose subclass can hold a second
 * nested exception beside its inner one. Cleanup goes through a singleton built by a static
 * initializer, which runs registered handlers in reverse order when the process exits or the
 * domain unloads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace b
{
	internal class Progress
	{
		internal enum State
		{
			Uninitialized,
			Started,
			Completed
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
	}

	internal class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message)
			: base(message)
		{
		}

		internal ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal Exception NestedException { get; }

		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	internal class ModuleUninitializer
	{
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

		private ModuleUninitializer()
		{
			// Both events call the same method, and whichever fires first empties the stack, so
			// the second one runs nothing.
			AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
			AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Push(handler);
			}
		}

		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			lock (handlers)
			{
				while (handlers.Count > 0)
				{
					// A handler that throws ends the loop and leaves the older handlers on the
					// stack unrun.
					handlers.Pop()(source, arguments);
				}
			}
		}
	}

	internal class ThisModule
	{
	}
}
