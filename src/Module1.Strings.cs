/*
 * Implements narrow and wide strings with inline storage: a 24-byte object with size at 16 and
 * capacity at 20, where a capacity below 16 (narrow) or 8 (wide) means the characters sit in the
 * object itself and otherwise its first 8 bytes point to heap. Each change calls Grow for room,
 * copies with the traits move, then Eos to store the size and write the terminator. Calls whose
 * source pointer lies inside the string itself are redirected to offset-based overloads, because
 * Grow may move the buffer they point into.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// New capacity is _Newsize with its low 4 bits set, or 1.5 times the old one when that is
	/// larger: capacity 15 and size 20 give 31, capacity 100 and size 110 give 150. One extra byte
	/// is allocated for the terminator, and the old block is deleted only if it was on the heap.
	/// _Newsize 0 empties the string and returns false, so callers copy nothing.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringGrow(std.basic_string* self, uint _Newsize)
	{
		byte* str = (byte*)self;
		uint capacity = *(uint*)(str + 20);
		if (capacity < _Newsize)
		{
			uint newres = _Newsize | 15u;
			if (newres / 3u < capacity / 2u)
			{
				newres = capacity + capacity / 2u;
			}
			sbyte* ptr = (sbyte*)@new(newres + 1u);
			sbyte* data = capacity >= 16u ? *(sbyte**)self : (sbyte*)self;
			uint size = *(uint*)(str + 16);
			NarrowTraitsMove(ptr, data, size);
			if (capacity >= 16u)
			{
				delete(data);
			}
			*(sbyte**)str = ptr;
			*(uint*)(str + 20) = newres;
			StringEos(self, size);
		}
		else if (_Newsize == 0u)
		{
			StringEos(self, 0u);
		}
		return _Newsize > 0u;
	}

	/// <summary>
	/// Stores the size and writes a NUL at data[size]; capacity must already cover size.
	/// </summary>
	internal static unsafe void StringEos(std.basic_string* self, uint _Newsize)
	{
		*(uint*)((byte*)self + 16) = _Newsize;
		sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
		data[_Newsize] = 0;
	}

	/// <summary>
	/// A zero count empties the string through Grow.
	/// </summary>
	internal static unsafe std.basic_string* StringAssign(std.basic_string* self, sbyte* _Ptr, uint _Count)
	{
		sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
		if (StringInside(self, _Ptr))
		{
			return StringAssign(self, self, (uint)(_Ptr - data), _Count);
		}
		if (StringGrow(self, _Count))
		{
			data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			NarrowTraitsMove(data, _Ptr, _Count);
			StringEos(self, _Count);
		}
		return self;
	}

	/// <summary>
	/// Copies at most what follows _Roff in _Right: size 10, _Roff 4, _Count 100 copy 6 characters.
	/// Both data pointers are read after Grow because it may move the buffer.
	/// </summary>
	internal static unsafe std.basic_string* StringAssign(std.basic_string* self, std.basic_string* _Right, uint _Roff, uint _Count)
	{
		uint num = *(uint*)((byte*)_Right + 16) - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		if (StringGrow(self, num))
		{
			sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			sbyte* rightData = *(uint*)((byte*)_Right + 20) >= 16u ? *(sbyte**)_Right : (sbyte*)_Right;
			NarrowTraitsMove(data, rightData + _Roff, num);
			StringEos(self, num);
		}
		return self;
	}

	internal static unsafe std.basic_string* StringAssign(std.basic_string* self, uint _Count, sbyte _Ch)
	{
		if (StringGrow(self, _Count))
		{
			sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			for (uint index = 0u; index < _Count; index++)
			{
				NarrowTraitsAssign(data + index, &_Ch);
			}
			StringEos(self, _Count);
		}
		return self;
	}

	/// <summary>
	/// A zero count leaves the string unchanged, unlike assign.
	/// </summary>
	internal static unsafe std.basic_string* StringAppend(std.basic_string* self, sbyte* _Ptr, uint _Count)
	{
		sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
		if (StringInside(self, _Ptr))
		{
			return StringAppend(self, self, (uint)(_Ptr - data), _Count);
		}
		uint size = *(uint*)((byte*)self + 16);
		if (_Count > 0u && StringGrow(self, size + _Count))
		{
			data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			NarrowTraitsMove(data + size, _Ptr, _Count);
			StringEos(self, size + _Count);
		}
		return self;
	}

	internal static unsafe std.basic_string* StringAppend(std.basic_string* self, std.basic_string* _Right, uint _Roff, uint _Count)
	{
		uint num = *(uint*)((byte*)_Right + 16) - _Roff;
		if (num < _Count)
		{
			_Count = num;
		}
		uint size = *(uint*)((byte*)self + 16);
		if (_Count > 0u && StringGrow(self, size + _Count))
		{
			sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			sbyte* rightData = *(uint*)((byte*)_Right + 20) >= 16u ? *(sbyte**)_Right : (sbyte*)_Right;
			NarrowTraitsMove(data + size, rightData + _Roff, _Count);
			StringEos(self, size + _Count);
		}
		return self;
	}

	internal static unsafe std.basic_string* StringAppend(std.basic_string* self, uint _Count, sbyte _Ch)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (_Count > 0u && StringGrow(self, size + _Count))
		{
			sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			for (uint index = size; index < size + _Count; index++)
			{
				NarrowTraitsAssign(data + index, &_Ch);
			}
			StringEos(self, size + _Count);
		}
		return self;
	}

	/// <summary>
	/// Clamps _Count to the characters after _Off, shifts the tail left and rewrites the
	/// terminator; erasing 64 from a 64-byte string moves nothing and leaves it empty.
	/// </summary>
	internal static unsafe std.basic_string* StringErase(std.basic_string* self, uint _Off, uint _Count)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (size - _Off < _Count)
		{
			_Count = size - _Off;
		}
		if (_Count > 0u)
		{
			sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			NarrowTraitsMove(data + _Off, data + _Off + _Count, size - _Off - _Count);
			StringEos(self, size - _Count);
		}
		return self;
	}

	/// <summary>
	/// Opens a gap by moving the tail right, then fills it. Offsets rather than pointers are kept,
	/// so the copy survives reallocation.
	/// </summary>
	internal static unsafe std.basic_string* StringInsert(std.basic_string* self, uint _Off, sbyte* _Ptr, uint _Count)
	{
		uint size = *(uint*)((byte*)self + 16);
		sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
		bool inside = StringInside(self, _Ptr);
		uint roff = (uint)(_Ptr - data);
		if (inside && size - roff < _Count)
		{
			_Count = size - roff;
		}
		if (_Count > 0u && StringGrow(self, size + _Count))
		{
			data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
			NarrowTraitsMove(data + _Off + _Count, data + _Off, size - _Off);
			if (!inside)
			{
				NarrowTraitsMove(data + _Off, _Ptr, _Count);
			}
			else
			{
				// When the source is inside the string, its characters before _Off have not moved
				// and the rest now sit _Count further on: inserting "bcd" from offset 1 at 2 into
				// "abcdef" copies 1 character from 1 and 2 from 5, giving "abbcdcdef".
				uint before = _Off <= roff ? 0u : (_Off - roff < _Count ? _Off - roff : _Count);
				NarrowTraitsMove(data + _Off, data + roff, before);
				NarrowTraitsMove(data + _Off + before, data + roff + before + _Count, _Count - before);
			}
			StringEos(self, size + _Count);
		}
		return self;
	}

	/// <summary>
	/// Compares up to _N0 characters from _Off with _Count characters at _Ptr; on an equal common
	/// prefix the shorter one is less, so "abc" against "abcd" gives -1.
	/// </summary>
	internal static unsafe int StringCompare(std.basic_string* self, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (size - _Off < _N0)
		{
			_N0 = size - _Off;
		}
		sbyte* data = *(uint*)((byte*)self + 20) >= 16u ? *(sbyte**)self : (sbyte*)self;
		int answer = NarrowTraitsCompare(data + _Off, _Ptr, _N0 < _Count ? _N0 : _Count);
		return answer != 0 ? answer : (_N0 < _Count ? -1 : (_N0 == _Count ? 0 : 1));
	}

	/// <summary>
	/// Wide mirror of StringGrow: inline storage holds fewer than 8 characters and rounding sets
	/// the low 3 bits.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideStringGrow(std.ax* self, uint _Newsize)
	{
		byte* str = (byte*)self;
		uint capacity = *(uint*)(str + 20);
		if (capacity < _Newsize)
		{
			uint newres = _Newsize | 7u;
			if (newres / 3u < capacity / 2u)
			{
				newres = capacity + capacity / 2u;
			}
			char* ptr = AllocateWideChars(newres + 1u, null);
			char* data = capacity >= 8u ? *(char**)self : (char*)self;
			uint size = *(uint*)(str + 16);
			WideTraitsMove(ptr, data, size);
			if (capacity >= 8u)
			{
				delete(data);
			}
			*(char**)str = ptr;
			*(uint*)(str + 20) = newres;
			WideStringEos(self, size);
		}
		else if (_Newsize == 0u)
		{
			WideStringEos(self, 0u);
		}
		return _Newsize > 0u;
	}

	internal static unsafe std.ax* WideStringAssign(std.ax* self, std.ax* _Right, uint _Roff, uint _Count)
	{
		uint num = *(uint*)((byte*)_Right + 16) - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		if (WideStringGrow(self, num))
		{
			char* data = *(uint*)((byte*)self + 20) >= 8u ? *(char**)self : (char*)self;
			char* rightData = *(uint*)((byte*)_Right + 20) >= 8u ? *(char**)_Right : (char*)_Right;
			WideTraitsMove(data, rightData + _Roff, num);
			WideStringEos(self, num);
		}
		return self;
	}

	internal static unsafe std.ax* WideStringAssign(std.ax* self, char* _Ptr, uint _Count)
	{
		char* data = *(uint*)((byte*)self + 20) >= 8u ? *(char**)self : (char*)self;
		if (WideStringInside(self, _Ptr))
		{
			return WideStringAssign(self, self, (uint)(_Ptr - data), _Count);
		}
		if (WideStringGrow(self, _Count))
		{
			data = *(uint*)((byte*)self + 20) >= 8u ? *(char**)self : (char*)self;
			WideTraitsMove(data, _Ptr, _Count);
			WideStringEos(self, _Count);
		}
		return self;
	}

	/// <summary>
	/// Each wide character takes 2 bytes.
	/// </summary>
	internal static unsafe char* AllocateWideChars(uint _Count, char* _Ptr)
	{
		return (char*)@new(_Count * 2u);
	}
}
