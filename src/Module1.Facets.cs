internal partial class Module1
{
	internal unsafe static std._Fac_node* facetListHead;

	internal static unsafe void FacNodeDestroy(std._Fac_node* self)
	{
		// Drops the reference held at offset 8 of the node and deletes whatever FacetDecref
		// returns.
		delete(FacetDecref(*(std.locale.facet**)((byte*)self + 8)));
	}
}
