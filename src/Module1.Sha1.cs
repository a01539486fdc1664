internal partial class Module1
{
	/// <summary>
	/// Layout: five 32-bit chaining words at offset 0, a pending-input string at 20, and a count of
	/// processed 64-byte blocks at 48; construction empties both and loads the starting words.
	/// </summary>
	internal static unsafe SHA1* Sha1Construct(SHA1* self)
	{
		uint* digest = (uint*)self;
		StringConstruct((std.basic_string*)((byte*)self + 20));
		digest[0] = 1732584193u;
		digest[1] = 4023233417u;
		digest[2] = 2562383102u;
		digest[3] = 271733878u;
		digest[4] = 3285377520u;
		*(ulong*)((byte*)self + 48) = 0uL;
		return self;
	}

	/// <summary>
	/// Works on a copy of the five words; each of the 80 steps shifts which variable plays each
	/// role through first = 5 - i % 5, so values never move between slots. Steps 0-15 use Round0,
	/// steps 16-19 Round1, then groups of 20 use Round2-4, indexing a rolling 16-word window with i
	/// &amp; 15. The results are added back and the block count rises by one.
	/// </summary>
	internal static unsafe void Sha1Transform(SHA1* self, uint* block)
	{
		uint* digest = (uint*)self;
		uint* vars = stackalloc uint[5];
		for (int index = 0; index < 5; index++)
		{
			vars[index] = digest[index];
		}
		for (uint i = 0u; i < 80u; i++)
		{
			uint first = 5u - i % 5u;
			uint v = vars[first % 5u];
			uint* w = vars + (first + 1u) % 5u;
			uint x = vars[(first + 2u) % 5u];
			uint y = vars[(first + 3u) % 5u];
			uint* z = vars + (first + 4u) % 5u;
			if (i < 16u)
			{
				Sha1Round0(block, v, w, x, y, z, i);
			}
			else if (i < 20u)
			{
				Sha1Round1(block, v, w, x, y, z, i & 15u);
			}
			else if (i < 40u)
			{
				Sha1Round2(block, v, w, x, y, z, i & 15u);
			}
			else if (i < 60u)
			{
				Sha1Round3(block, v, w, x, y, z, i & 15u);
			}
			else
			{
				Sha1Round4(block, v, w, x, y, z, i & 15u);
			}
		}
		for (int index = 0; index < 5; index++)
		{
			digest[index] += vars[index];
		}
		*(ulong*)((byte*)self + 48) += 1uL;
	}

	/// <summary>
	/// Appends input until the buffer holds 64 bytes, then turns it into 16 words, transforms and
	/// erases it; 100 bytes give one transform and leave 36 bytes buffered for the next Update or
	/// Final.
	/// </summary>
	internal static unsafe void Sha1Update(SHA1* self, sbyte* data, uint count)
	{
		std.basic_string* buffer = (std.basic_string*)((byte*)self + 20);
		uint* block = stackalloc uint[16];
		while (count > 0u)
		{
			uint part = 64u - StringSize(buffer);
			if (part > count)
			{
				part = count;
			}
			StringAppend(buffer, data, part);
			data += part;
			count -= part;
			if (StringSize(buffer) == 64u)
			{
				Sha1BufferToBlock(buffer, block);
				Sha1Transform(self, block);
				StringErase(buffer, 0u, 64u);
			}
		}
	}

	/// <summary>
	/// The bit length, (blocks * 64 + buffered bytes) * 8, is taken before padding; a 0x80 marker
	/// byte and zeros then fill the buffer to exactly 64 bytes.
	/// </summary>
	internal static unsafe void Sha1Final(SHA1* self, std.basic_string* result)
	{
		std.basic_string* buffer = (std.basic_string*)((byte*)self + 20);
		uint size = StringSize(buffer);
		ulong bits = (*(ulong*)((byte*)self + 48) * 64uL + size) * 8uL;
		StringAppend(buffer, 1u, (sbyte)(-128));
		StringAppend(buffer, 63u - size, (sbyte)0);
		uint* block = stackalloc uint[16];
		Sha1BufferToBlock(buffer, block);
		// If the marker leaves no room for the 8-byte length (more than 56 bytes used), this block
		// is hashed alone and an all-zero block carries the length instead.
		if (size + 1u > 56u)
		{
			Sha1Transform(self, block);
			for (int index = 0; index < 14; index++)
			{
				block[index] = 0u;
			}
		}
		block[14] = (uint)(bits >> 32);
		block[15] = (uint)bits;
		Sha1Transform(self, block);
		uint* digest = (uint*)self;
		// Emits 8 hex digits per word, high nibble first; 48 + n gives '0'-'9' and 87 + n maps 10
		// to 'a'. The object is then rebuilt so it can hash new input.
		for (int index = 0; index < 40; index++)
		{
			uint nibble = digest[index >> 3] >> (28 - 4 * (index & 7)) & 15u;
			StringAppend(result, 1u, (sbyte)(nibble < 10u ? 48u + nibble : 87u + nibble));
		}
		Sha1Destroy(self);
		Sha1Construct(self);
	}
}
