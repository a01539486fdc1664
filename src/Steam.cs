/*
 * Prints a severity and a native ANSI text pointer as a console warning.
 */
using System;
using System.Runtime.InteropServices;

internal static class Steam
{
	internal static unsafe void SteamAPIWarningCallback(int severity, sbyte* text)
	{
		Console.WriteLine("Steam warning ({0}): {1}", severity, Marshal.PtrToStringAnsi((IntPtr)text));
	}
}
