/*
 * Stream buffer internals are driven through raw offsets. A string buffer keeps a high-water
 * pointer at offset 96 and a state word at offset 104. A file buffer reaches its C FILE handle
 * through the pointer at offset 136, and libc's fgetc and __fbufsize check what the file sees.
 * Further tests cover the cached codecvt facet, hex flags and ostringstream teardown.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class StreamTests
{
	[DllImport("libc")]
	static extern int fgetc(IntPtr file);

	[DllImport("libc")]
	static extern UIntPtr __fbufsize(IntPtr file);

	static uint Refs(void* facet) => *(uint*)((byte*)facet + 8);

	/// <summary>
	/// The get area covers count characters of text, and the high-water pointer starts null.
	/// </summary>
	static std.lc* StringBuf(sbyte* text, int count, int state)
	{
		std.lc* sb = (std.lc*)Module1.@new(112u);
		Module1.StreambufConstruct((std.cy*)sb);
		Module1.Setg((std.cy*)sb, text, text, text + count);
		*(long*)((byte*)sb + 96) = 0L;
		*(int*)((byte*)sb + 104) = state;
		return sb;
	}

	/// <summary>
	/// OpenFile's handle is handed to FileBufInit with _Openfl, so closing the buffer closes the
	/// file.
	/// </summary>
	static std.ld* FileBuf(string path, int mode)
	{
		std.ld* fb = (std.ld*)Module1.@new(144u);
		Module1.StreambufConstruct((std.cy*)fb);
		IntPtr name = Marshal.StringToHGlobalAnsi(path);
		Module1.FileBufInit(fb, Module1.OpenFile((sbyte*)name, mode, 64), std.ld._Initfl._Openfl);
		Marshal.FreeHGlobal(name);
		return fb;
	}

	/// <summary>
	/// Each file starts with the content "xyz", so the first character read is 'x'.
	/// </summary>
	static string TempFile()
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, "xyz");
		return path;
	}

	[Fact]
	public void StringBufReadsToEndTakesCharsBackAndTidies()
	{
		sbyte* text = (sbyte*)Module1.@new(2u);
		text[0] = (sbyte)'a';
		text[1] = (sbyte)'b';
		std.lc* sb = StringBuf(text, 2, 3);
		std.cy* b = (std.cy*)sb;
		// Underflow returns the current character without advancing; after Gbump(2) reaches the
		// end it returns -1.
		Assert.Equal('a', Module1.StringBufUnderflow(sb));
		Module1.Gbump(b, 2);
		Assert.Equal(-1, Module1.StringBufUnderflow(sb));
		// With state 3, pushing back 'x' over 'b' is refused, but pushing back the matching 'b' is
		// allowed.
		Assert.Equal(-1, Module1.StringBufPbackfail(sb, 'x'));
		Assert.Equal('b', Module1.StringBufPbackfail(sb, 'b'));
		*(int*)((byte*)sb + 104) = 1;
		// State 1 allows overwriting, so 'x' is written into text[0]. The next push-back fails
		// because the get pointer is at the buffer start.
		Assert.Equal('x', Module1.StringBufPbackfail(sb, 'x'));
		Assert.Equal((sbyte)'x', text[0]);
		Assert.Equal(-1, Module1.StringBufPbackfail(sb, 'y'));
		Module1.StringBufTidy(sb);
		Assert.True(Module1.Eback(b) == null && Module1.Pptr(b) == null);
		Assert.Equal(0, *(int*)((byte*)sb + 104));
		Module1.delete(sb);
	}

	[Fact]
	public void StringBufUnderflowReadsWhatWasWrittenUnlessNoread()
	{
		sbyte* text = stackalloc sbyte[4];
		text[0] = (sbyte)'w';
		std.lc* sb = StringBuf(text, 0, 4);
		std.cy* b = (std.cy*)sb;
		// The put area starts at text + 1, so the one byte before it, 'w', counts as written.
		// State 4 blocks reading it.
		Module1.Setp(b, text + 1, text + 4);
		Assert.Equal(-1, Module1.StringBufUnderflow(sb));
		*(int*)((byte*)sb + 104) = 0;
		Assert.Equal('w', Module1.StringBufUnderflow(sb));
		// Underflow moves the get end and the high-water pointer up to the put pointer, text + 1.
		Assert.True(Module1.Egptr(b) == text + 1 && *(sbyte**)((byte*)sb + 96) == text + 1);
		Module1.delete(sb);
	}

	[Fact]
	public void FileBufTakesBackThroughFileImbuesSetsBufferAndCloses()
	{
		string path = TempFile();
		std.ld* fb = FileBuf(path, 1);
		std.cy* b = (std.cy*)fb;
		IntPtr file = *(IntPtr*)(*(byte**)((byte*)fb + 136) + 24);
		Assert.True(Module1.Gptr(b) == null);
		Assert.Equal(1, *((byte*)fb + 128));
		// With no get area, the character goes back into the FILE itself, where fgetc reads it
		// next.
		Assert.Equal('q', Module1.FileBufPbackfail(fb, 'q'));
		Assert.Equal('q', fgetc(file));
		Assert.Equal('q', Module1.FileBufPbackfail(fb, 'q'));
		std.locale loc;
		Module1.LocaleConstruct(&loc);
		Module1.FileBufImbue(fb, &loc);
		Assert.True(*(void**)((byte*)fb + 112) == null);
		// Setbuf with null and 0 makes the file unbuffered, as the buffer size of 1 shows. The
		// pushed-back 'q' was already read, so the next character is 'x'.
		Assert.True(Module1.FileBufSetbuf(fb, null, 0L) == b);
		Assert.Equal('x', fgetc(file));
		Assert.Equal(1u, (uint)__fbufsize(file));
		Assert.True(Module1.FileBufClose(fb) == fb);
		Assert.True(*(void**)((byte*)fb + 136) == null);
		// A second close, and a setbuf after close, return null because the file pointer at offset
		// 136 is cleared.
		Assert.True(Module1.FileBufClose(fb) == null);
		Assert.True(Module1.FileBufSetbuf(fb, null, 0L) == null);
		Module1.FacetDecref(*(std.locale.facet**)&loc);
		Module1.delete(fb);
		File.Delete(path);
	}

	[Fact]
	public void FileBufTakesCharBackIntoItsOwnBufferWhenTheFileRefuses()
	{
		string path = TempFile();
		// In this mode the file refuses the character. It is kept in the one-character slot at
		// offset 120 instead, and the get pointer points there.
		std.ld* fb = FileBuf(path, 2 | 8);
		std.cy* b = (std.cy*)fb;
		sbyte* mychar = (sbyte*)fb + 120;
		Assert.Equal('q', Module1.FileBufPbackfail(fb, 'q'));
		Assert.True(Module1.Gptr(b) == mychar && *mychar == 'q');
		Assert.True(**(sbyte***)((byte*)fb + 136) == mychar);
		// While the slot holds an unread character, a different one is refused.
		Assert.Equal(-1, Module1.FileBufPbackfail(fb, 'r'));
		Module1.Gbump(b, 1);
		// Once the slot's character is consumed, the same 'q' can be pushed back again.
		Assert.Equal('q', Module1.FileBufPbackfail(fb, 'q'));
		Assert.True(Module1.Gptr(b) == mychar);
		Module1.FileBufResetBack(fb);
		Assert.True(Module1.Eback(b) == null && Module1.Gptr(b) == null);
		Assert.True(Module1.FileBufClose(fb) == fb);
		Module1.delete(fb);
		File.Delete(path);
	}

	[Fact]
	public void UseFacetMakesOneCodecvtAndRegistersItOnce()
	{
		std.locale loc;
		Module1.LocaleConstruct(&loc);
		// The second call returns the cached facet. Its count of 1 and single registry node (next
		// at offset 0, facet at offset 8) show only one was made.
		std.cx* cvt = Module1.UseNarrowCodecvt(&loc);
		Assert.True(Module1.UseNarrowCodecvt(&loc) == cvt);
		Assert.True(Module1.AlwaysNoConversion((std.codecvt_base*)cvt));
		Assert.Equal(1u, Refs(cvt));
		int found = 0;
		for (std._Fac_node* node = Module1.facetListHead; node != null; node = *(std._Fac_node**)node)
		{
			found += *(std.cx**)((byte*)node + 8) == cvt ? 1 : 0;
		}
		Assert.Equal(1, found);
		Module1.FacetDecref(*(std.locale.facet**)&loc);
	}

	[Fact]
	public void SetHexLeavesHexBaseSet()
	{
		// The format flags at offset 24: 0x201 becomes 0x801, so the 0x200 bit is replaced by
		// 0x800 while bit 0 stays.
		byte* ios = stackalloc byte[72];
		*(int*)(ios + 24) = 0x201;
		Module1.SetHex((std.ios_base*)ios);
		Assert.Equal(0x801, *(int*)(ios + 24));
	}

	[Fact]
	public void OstringstreamIsTornDownByStreamVirtualBaseDestroy()
	{
		// Within the 216-byte object, the string buffer is at offset 8, its state at 112, and the
		// ios part at 120. Constructing the ios part takes one reference on the global locale, and
		// the destroy gives it back and tidies the buffer.
		std.basic_ostringstream* os = (std.basic_ostringstream*)Module1.@new(216u);
		sbyte* text = (sbyte*)Module1.@new(4u);
		std.cy* b = Module1.StreambufConstruct((std.cy*)((byte*)os + 8));
		Module1.Setg(b, text, text, text);
		Module1.Setp(b, text, text + 4);
		*(long*)((byte*)os + 104) = 0L;
		*(int*)((byte*)os + 112) = 1;
		void* global = Module1.LocaleInitialize();
		uint refs = Refs(global);
		Module1.IosConstruct((std.dg*)((byte*)os + 120));
		Assert.Equal(refs + 1, Refs(global));
		Module1.StreamVirtualBaseDestroy(os);
		Assert.Equal(refs, Refs(global));
		Assert.True(Module1.Eback(b) == null && Module1.Pptr(b) == null);
		Module1.delete(os);
	}
}
