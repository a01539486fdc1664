/*
 * Supports file and string streams: caches one shared narrow codecvt facet under lock 0, flushes a
 * file buffer's pending shift sequence, and tears down an ostringstream through its string buffer.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static int initialCodecvtState;

	internal unsafe static std.locale.facet* codecvtPsave;

	/// <summary>
	/// The first call fetches the facet for _Loc, caches it, raises its refcount and registers it;
	/// later calls return the cached facet. Lock 0 is held throughout and released in finally even
	/// when a call throws.
	/// </summary>
	internal static unsafe std.cx* UseNarrowCodecvt(std.locale* _Loc)
	{
		LockitEnter(0);
		try
		{
			std.locale.facet* facet = codecvtPsave;
			if (facet == null)
			{
				GetNarrowCodecvtCategory(&facet, _Loc);
				codecvtPsave = facet;
				FacetIncref(facet);
				FacetRegister(facet);
			}
			return (std.cx*)facet;
		}
		finally
		{
			LockitLeave(0);
		}
	}

	/// <summary>
	/// With no converter at 112 or the flag at 121 clear there is nothing to flush. Otherwise
	/// unshift writes into 8 bytes of scratch; result 0 clears the flag and succeeds only if fwrite
	/// writes every byte, result 3 succeeds with nothing written, and any other result fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FileBufEndWrite(std.ld* self)
	{
		std.cx* converter = *(std.cx**)((byte*)self + 112);
		if (converter == null || *((byte*)self + 121) == 0)
		{
			return true;
		}
		sbyte* text = stackalloc sbyte[8];
		sbyte* dest;
		int result = NarrowCodecvtUnshift(converter, (int*)((byte*)self + 124), text, text + 8, &dest);
		if (result == 0)
		{
			*((byte*)self + 121) = 0;
		}
		uint count = (uint)(dest - text);
		return result == 3 || result == 0 && fwrite(text, 1u, count, *(_iobuf**)((byte*)self + 136)) == count;
	}

	/// <summary>
	/// self lies 112 bytes past the start of its string buffer, which is tidied and then destroyed
	/// as a stream buffer.
	/// </summary>
	internal static unsafe void OstringstreamDestroy(std.basic_ostringstream* self)
	{
		std.lc* buffer = (std.lc*)((byte*)self - 112);
		StringBufTidy(buffer);
		StreambufDestroy((std.cy*)buffer);
	}
}
