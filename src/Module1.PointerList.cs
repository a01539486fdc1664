internal partial class Module1
{
	/// <summary>
	/// Reallocates only when spare capacity is below _Count; the pointers are moved into a block
	/// sized by PointerVectorGrowTo for size + _Count, the old block is deleted if there was one,
	/// and the three pointers are rewritten with the size kept.
	/// </summary>
	internal static unsafe void PointerVectorReserve(std.nm* self, uint _Count)
	{
		byte* vector = (byte*)self;
		uint size = PointerVectorSize(self);
		if (PointerVectorCapacity(self) - size < _Count)
		{
			uint capacity = PointerVectorGrowTo(self, size + _Count);
			sbyte** ptr = PointerAllocatorAllocate((std.np*)(vector + 12), capacity);
			PointerVectorUmove(self, *(sbyte***)vector, *(sbyte***)(vector + 8), ptr);
			if (*(void**)vector != null)
			{
				delete(*(void**)vector);
			}
			*(sbyte***)(vector + 16) = ptr + capacity;
			*(sbyte***)(vector + 8) = ptr + size;
			*(sbyte***)vector = ptr;
		}
	}

	/// <summary>
	/// Each element is an 8-byte pointer.
	/// </summary>
	internal static unsafe sbyte** AllocatePointers(uint _Count, sbyte** _Ptr)
	{
		return (sbyte**)@new(_Count * 8u);
	}
}
