/*
 * Small runtime support is checked through raw memory. Locale facets keep a reference count at
 * offset 8, registered facets form a list released by FacetTidy, and exceptions hold a copied
 * message. Exception pointers share one counted exception, and a char buffer can hand off its
 * storage.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class RuntimeSupportTests
{
	static uint Refs(void* facet) => *(uint*)((byte*)facet + 8);

	/// <summary>
	/// Only the 16 bytes and the count are set up; FacetTidy and FacetDecref look at nothing else
	/// here.
	/// </summary>
	static std.locale.facet* Facet(uint refs)
	{
		std.locale.facet* facet = (std.locale.facet*)Module1.@new(16u);
		*(uint*)((byte*)facet + 8) = refs;
		return facet;
	}

	[Fact]
	public void ConstructingAndCopyingLocalesCountsReferences()
	{
		std.locale.facet* global = (std.locale.facet*)Module1.LocaleInitialize();
		uint refs = Refs(global);
		std.locale first, second;
		Module1.LocaleConstruct(&first);
		Module1.LocaleConstruct(&second, &first);
		// A copied locale shares the global facet pointer rather than making a new facet.
		Assert.True(*(std.locale.facet**)&second == global);
		Assert.Equal(refs + 2, Refs(global));
		// The count is still above zero after each call, so each decref returns null and nothing
		// is freed.
		Assert.True(Module1.FacetDecref(global) == null && Module1.FacetDecref(global) == null);
		Assert.Equal(refs, Refs(global));
	}

	[Fact]
	public void FacetTidyReleasesEveryRegisteredFacet()
	{
		// The registry head is cleared so FacetTidy sees only the two facets registered here, and
		// it is restored at the end.
		std._Fac_node* saved = Module1.facetListHead;
		Module1.facetListHead = null;
		std.locale.facet* held = Facet(2u);
		Module1.FacetRegister(held);
		Module1.FacetRegister(Facet(1u));
		Module1.FacetTidy();
		Assert.True(Module1.facetListHead == null);
		// The facet that started at 2 drops to 1 and survives; the one that started at 1 is
		// released by the tidy.
		Assert.Equal(1u, Refs(held));
		Module1.delete(held);
		Module1.facetListHead = saved;
	}

	[Fact]
	public void RuntimeErrorDestroyReleasesTheCopiedMessage()
	{
		// The exception occupies 24 bytes: the message pointer at offset 8 and a flag byte at
		// offset 16.
		byte* e = stackalloc byte[24];
		sbyte* text = (sbyte*)Marshal.StringToHGlobalAnsi("lost");
		Module1.ExceptionConstruct((std.exception*)e, &text);
		Assert.True(*(sbyte**)(e + 8) != text);
		Assert.Equal("lost", new string(*(sbyte**)(e + 8)));
		Marshal.FreeHGlobal((IntPtr)text);
		Module1.RuntimeErrorDestroy((std.runtime_error*)e);
		Assert.True(*(sbyte**)(e + 8) == null && e[16] == 0);
	}

	[Fact]
	public void ExceptionPtrAssignSharesOneException()
	{
		std._Exception_ptr* first = stackalloc std._Exception_ptr[3];
		std._Exception_ptr* second = first + 1, empty = first + 2;
		std.exception* e = (std.exception*)Module1.@new(24u);
		sbyte* text = null;
		Module1.ExceptionConstruct(e, &text);
		long* refs = (long*)Module1.@new(8u);
		*refs = 1L;
		*(std.exception**)first = e;
		*(long**)((byte*)first + 8) = refs;
		Module1.ExceptionPtrAssign(second, first);
		// Self-assignment leaves the shared count at 2.
		Module1.ExceptionPtrAssign(second, second);
		Assert.True(*(std.exception**)second == e && *(long**)((byte*)second + 8) == refs);
		Assert.Equal(2L, *refs);
		// Assigning the empty pointer drops one reference, from 2 to 1, and nulls the target.
		Module1.ExceptionPtrAssign(first, empty);
		Assert.Equal(1L, *refs);
		Assert.True(*(void**)first == null);
		Module1.ExceptionPtrAssign(second, empty);
		Assert.True(*(void**)second == null);
	}

	[Fact]
	public void CharBufferReleaseLeavesDestroyNothingToFree()
	{
		void* slot;
		// The buffer object lives in slot. Release returns the data and nulls slot, so the destroy
		// that follows has nothing to free. The caller then owns data and frees it with
		// FreeBuffer.
		msclr.interop.details.dt* buffer = Module1.CharBufferConstruct((msclr.interop.details.dt*)&slot, 8u);
		sbyte* data = Module1.CharBufferGet(buffer);
		Assert.True(data != null && Module1.CharBufferRelease(buffer) == data);
		Assert.True(slot == null);
		Module1.CharBufferDestroy(buffer);
		Module1.FreeBuffer(data);
	}
}
