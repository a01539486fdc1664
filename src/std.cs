/*
 * Declares the native-layout types that Module1 handles through pointers. None has fields: where
 * StructLayout gives a Size, that size lets locals, stackalloc and pointer arithmetic reserve and
 * step the right number of bytes, and every member is read through byte offsets in Module1. Types
 * with no size attribute are empty structs.
 */
using System.Runtime.InteropServices;

namespace std
{
	internal struct _Container_base0
	{
	}

	internal struct _Container_base12
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Exception_ptr
	{
	}

	/// <summary>
	/// Holds a facet pointer at offset 8, which FacNodeDestroy releases.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Fac_node
	{
	}

	internal struct _Fac_tidy_reg_t
	{
	}

	internal struct _Iterator_base0
	{
	}

	internal struct _Iterator_base12
	{
	}

	internal struct _Nonscalar_ptr_iterator_tag
	{
	}

	internal struct _Scalar_ptr_iterator_tag
	{
	}

	/// <summary>
	/// 16 inline bytes or a heap pointer, then the size at 16 and the capacity at 20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct basic_string
	{
	}

	/// <summary>
	/// Wide string with the same 24-byte layout as basic_string.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ax
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ay
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct bg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct exception
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct runtime_error
	{
	}

	internal struct range_error
	{
	}

	internal struct system_error
	{
	}

	internal struct bad_cast
	{
	}

	internal struct cw
	{
	}

	internal struct cf
	{
	}

	internal struct codecvt_base
	{
	}

	internal struct cg
	{
	}

	internal struct cx
	{
	}

	internal struct es
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct cy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 72)]
	internal struct ios_base
	{
		internal struct failure
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct dg
	{
	}

	internal struct cm
	{
	}

	internal struct di
	{
	}

	internal struct et
	{
	}

	internal struct ev
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ex
	{
	}

	internal struct ey
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ez
	{
	}

	internal struct fa
	{
	}

	/// <summary>
	/// Iterators of 8 bytes hold one pointer; jj and jz are compared or stepped through that
	/// pointer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct iy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct iz
	{
	}

	internal struct ja
	{
	}

	/// <summary>
	/// Map object: head node pointer at offset 8, element count at 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct jf
	{
	}

	/// <summary>
	/// Entry vector: begin, last and end pointers at offsets 0, 8 and 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct jg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ji
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct jj
	{
	}

	/// <summary>
	/// Key/board pair: key string at 0 and the Leaderboard from offset 32 to 80.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	internal struct jo
	{
	}

	internal struct jp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 80)]
	internal struct _Pair_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct js
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct jt
	{
	}

	internal struct ju
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct jx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct jy
	{
		/// <summary>
		/// Matches the 112 bytes AllocateNodes reserves per node.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 112)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct jz
	{
	}

	internal struct ka
	{
	}

	internal struct kb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 216)]
	internal struct basic_ostringstream
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	internal struct lc
	{
	}

	/// <summary>
	/// FileBufEndWrite reads the converter at 112, a flag at 121, the conversion state at 124 and
	/// the file at 136.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 144)]
	internal struct ld
	{
		internal enum _Initfl
		{
			_Newfl,
			_Openfl,
			_Closefl
		}
	}

	internal struct le
	{
	}

	internal struct lf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct locale
	{
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct facet
		{
		}

		internal struct _Locimp
		{
		}

		internal struct id
		{
		}
	}

	/// <summary>
	/// Pointer vector with begin, last and end at 0, 8 and 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct nn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct no
	{
	}

	internal struct np
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nr
	{
	}
}
