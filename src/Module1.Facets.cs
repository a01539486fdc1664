internal partial class Module1
{
	internal unsafe static std._Fac_node* aiz;

	internal static unsafe void bku(std._Fac_node* self)
	{
		delete(FacetDecref(*(std.locale.facet**)((byte*)self + 8)));
	}
}
