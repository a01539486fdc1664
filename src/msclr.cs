/*
 * Declares a field-less 8-byte struct in a nested interop namespace.
 */
using System.Runtime.InteropServices;

namespace msclr.interop.details
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct dt
	{
	}
}
