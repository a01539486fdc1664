/*
 * A native vector of pointers is grown one push at a time. After each push its capacity is
 * checked: 1, 2, 3, 4, 6, 6, so past 2 it grows by half, as in 4 + 2 = 6.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class PointerListTests
{
	[Fact]
	public void PushBackGrowsAndCopiesAnElementOfItselfWhileGrowing()
	{
		std.nm list;
		Module1.PointerVectorConstruct(&list);
		uint[] capacities = { 1, 2, 3, 4, 6, 6 };
		for (int i = 0; i < 6; i++)
		{
			sbyte* value = (sbyte*)(0x1000 + i);
			Module1.PointerVectorPushBack(&list, &value);
			Assert.Equal(capacities[i], Module1.PointerVectorCapacity(&list));
		}
		// This pushes a reference to the vector's own second element while it is full. The value
		// 0x1001 must be read before the old storage is released; the capacity becomes 6 + 3 = 9.
		Module1.PointerVectorPushBack(&list, *(sbyte***)&list + 1);
		Assert.Equal(7u, Module1.PointerVectorSize(&list));
		Assert.Equal(9u, Module1.PointerVectorCapacity(&list));
		var seen = new List<long>();
		std.nn item, end;
		Module1.PointerVectorBegin(&list, &item);
		Module1.PointerVectorEnd(&list, &end);
		for (; Module1.PointerConstIteratorNotEquals((std.no*)&item, (std.no*)&end); Module1.PointerIteratorIncrement(&item))
		{
			seen.Add((long)*Module1.PointerIteratorGet(&item));
		}
		Assert.Equal(new long[] { 0x1000, 0x1001, 0x1002, 0x1003, 0x1004, 0x1005, 0x1001 }, seen);
		Module1.PointerVectorDestroy(&list);
		Assert.Equal(0u, Module1.PointerVectorCapacity(&list));
	}
}
