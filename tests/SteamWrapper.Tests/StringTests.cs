/*
 * Native narrow and wide strings are tested with their capacity stored at offset 20. Text stays
 * inline while the capacity is below 16 narrow or 8 wide characters; past that, offset 0 holds a
 * heap pointer. Helpers allocate strings and ANSI texts and record them, and Dispose destroys and
 * frees them after each test. The tests cover append, insert, resize, assign, move, growth, and
 * comparison, including sources that point into the string's own buffer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class StringTests : IDisposable
{
	readonly List<IntPtr> texts = new List<IntPtr>(), strings = new List<IntPtr>(), wides = new List<IntPtr>();

	sbyte* L(string t)
	{
		IntPtr p = Marshal.StringToHGlobalAnsi(t);
		texts.Add(p);
		return (sbyte*)p;
	}

	std.basic_string* S(string t)
	{
		std.basic_string* s = (std.basic_string*)Module1.@new(24u);
		strings.Add((IntPtr)s);
		return Module1.StringConstruct(s, L(t));
	}

	std.ax* W(string t)
	{
		std.ax* s = (std.ax*)Module1.@new(24u);
		wides.Add((IntPtr)s);
		fixed (char* p = t)
		{
			return Module1.WideStringConstruct(s, p, (uint)t.Length);
		}
	}

	/// <summary>
	/// A capacity of 16 or more means the characters are on the heap; otherwise they are inline at
	/// the start of the string.
	/// </summary>
	internal static sbyte* Data(std.basic_string* s) => *(uint*)((byte*)s + 20) >= 16u ? *(sbyte**)s : (sbyte*)s;

	static char* WData(std.ax* s) => *(uint*)((byte*)s + 20) >= 8u ? *(char**)s : (char*)s;

	/// <summary>
	/// Asserts the NUL terminator at index size before reading the text.
	/// </summary>
	internal static string Text(std.basic_string* s)
	{
		Assert.Equal(0, Data(s)[Module1.StringSize(s)]);
		return new string(Data(s), 0, (int)Module1.StringSize(s));
	}

	static string WText(std.ax* s)
	{
		Assert.Equal('\0', WData(s)[Module1.WideStringSize(s)]);
		return new string(WData(s), 0, (int)Module1.WideStringSize(s));
	}

	public void Dispose()
	{
		foreach (IntPtr s in strings)
		{
			Module1.StringDestroy((std.basic_string*)s);
			Module1.delete((void*)s);
		}
		foreach (IntPtr s in wides)
		{
			Module1.WideStringDestroy((std.ax*)s);
			Module1.delete((void*)s);
		}
		texts.ForEach(Marshal.FreeHGlobal);
	}

	[Fact]
	public void NarrowRound()
	{
		std.basic_string* a = S("short"), b = S("a string well past fifteen"), c = S(""), m = S("");
		Module1.StringAppend(a, L(" one "));
		Module1.StringAppend(a, b);
		Assert.Equal("short one a string well past fifteen", Text(a));
		Module1.StringInsert(b, 2u, L("long "));
		Assert.Equal("a long string well past fifteen", Text(b));
		Module1.StringResize(a, 5u);
		Module1.StringResize(a, 7u);
		// Shrinking to 5 and then growing to 7 pads with NUL characters.
		Assert.Equal("short\0\0", Text(a));
		// 'a' sorts before 's', so b compares below a even though b is longer.
		Assert.True(Module1.StringCompare(b, a) < 0);
		Assert.True(Module1.StringLessThan(b, a));
		Assert.False(Module1.StringLessThan(a, b));
		Module1.StringCopyAssign(c, b);
		Assert.Equal(0, Module1.StringCompare(c, b));
		Module1.StringMoveConstruct(m, c);
		Assert.Equal("a long string well past fifteen", Text(m));
		Assert.Equal(0u, Module1.StringSize(c));
		// The source starts 7 characters into m's own buffer.
		Module1.StringAssign(m, Data(m) + 7);
		Assert.Equal("string well past fifteen", Text(m));
		Module1.StringCopyAssign(m, m);
		Assert.Equal("string well past fifteen", Text(m));
	}

	[Fact]
	public void WideRound()
	{
		std.ax* w = W("wide string past seven"), x = W("wide"), y = W(""), z = W("");
		Module1.WideStringCopyAssign(x, w);
		Assert.Equal("wide string past seven", WText(x));
		Module1.WideStringConstruct(y, x);
		Module1.WideStringMoveConstruct(z, y);
		Assert.Equal("wide string past seven", WText(z));
		Assert.Equal(0u, Module1.WideStringSize(y));
		Module1.WideStringAssign(z, WData(z) + 5, 6u);
		Assert.Equal("string", WText(z));
		Module1.WideStringCopyAssign(w, w);
		Assert.Equal("wide string past seven", WText(w));
	}

	[Fact]
	public void OwnTextAppendedAndInsertedWhileGrowing()
	{
		std.basic_string* s = S("0123456789"), t = S("abcdef"), u = S("abcdef");
		// Appending the string to itself grows it from 10 to 20 characters, past the inline 15, so
		// the source must be read before the old storage goes.
		Module1.StringAppend(s, Data(s));
		Assert.Equal("01234567890123456789", Text(s));
		// The inserted text is s from index 3, which is 17 characters long; it goes in at index 5.
		Module1.StringInsert(s, 5u, Data(s) + 3);
		Assert.Equal("01234" + "34567890123456789" + "567890123456789", Text(s));
		// The source "ef" lies after the insertion point, so it shifts during the insert, yet the
		// result still reads "aefbcdef".
		Module1.StringInsert(t, 1u, Data(t) + 4);
		Assert.Equal("aefbcdef", Text(t));
		Module1.StringInsert(u, 6u, Data(u) + 2);
		Assert.Equal("abcdefcdef", Text(u));
	}

	[Fact]
	public void GrowthByHalfKeepsText()
	{
		std.basic_string* s = S("");
		var caps = new List<uint>();
		for (int i = 0; i < 100; i++)
		{
			Module1.StringAppendOperator(s, (sbyte)('a' + i % 26));
			uint cap = *(uint*)((byte*)s + 20);
			if (!caps.Contains(cap)) caps.Add(cap);
		}
		// The inline capacity is 15; after 31, each step adds half: 31 + 16 = 47, 47 + 23 = 70, 70
		// + 35 = 105.
		Assert.Equal(new uint[] { 15, 31, 47, 70, 105 }, caps);
		Assert.Equal(100, Text(s).Length);
		// Index 73 holds 'a' + 73 % 26 = 'v'.
		Assert.Equal("vwxyzabcdefghijklmnopqrstuv", Text(s).Substring(73));
	}

	[Fact]
	public void CompareByTextThenLength()
	{
		std.basic_string* s = S("abcd");
		Assert.Equal(0, Module1.StringCompare(s, L("abcd")));
		// When one string is a prefix of the other, the result is exactly 1 or -1 by length.
		// Otherwise the first differing character decides, as with 'c' < 'd'.
		Assert.Equal(1, Module1.StringCompare(s, L("abc")));
		Assert.Equal(-1, Module1.StringCompare(s, L("abcde")));
		Assert.True(Module1.StringCompare(s, L("abd")) < 0);
		Assert.False(Module1.StringEquals(s, L("abc")));
	}
}
