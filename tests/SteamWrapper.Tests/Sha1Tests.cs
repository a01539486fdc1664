/*
 * One SHA1 object is reused for every hash, so each Final must leave it ready for fresh input.
 * Hash feeds its input as two updates split at cut.
 */
using System.Text;
using Xunit;

public unsafe class Sha1Tests
{
	static string Hash(SHA1* h, string text, int cut)
	{
		std.basic_string r = default;
		Module1.StringConstruct(&r);
		fixed (byte* p = Encoding.ASCII.GetBytes(text))
		{
			Module1.Sha1Update(h, (sbyte*)p, (uint)cut);
			Module1.Sha1Update(h, (sbyte*)p + cut, (uint)(text.Length - cut));
		}
		Module1.Sha1Final(h, &r);
		string digest = StringTests.Text(&r);
		Module1.StringDestroy(&r);
		return digest;
	}

	[Fact]
	public void Digests()
	{
		SHA1* h = Module1.Sha1Construct((SHA1*)Module1.@new(56u));
		const string q = "abcdbcdecdefdefgefghfghighijhijkijkljklmklmnlmnomnopnopq";
		Assert.Equal("da39a3ee5e6b4b0d3255bfef95601890afd80709", Hash(h, "", 0));
		Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hash(h, "abc", 0));
		Assert.Equal("84983e441c3bd26ebaae4aa1f95129e5e54670f1", Hash(h, q, 0));
		// Splitting the same input at 20 must give the same digest as feeding it whole.
		Assert.Equal("84983e441c3bd26ebaae4aa1f95129e5e54670f1", Hash(h, q, 20));
		Module1.Sha1Destroy(h);
		Module1.delete(h);
	}

	[Fact]
	public void BlocksFilledAcrossUpdates()
	{
		SHA1* h = Module1.Sha1Construct((SHA1*)Module1.@new(56u));
		var text = new StringBuilder();
		// Fourteen 8-character slices make 112 bytes. The first update of 50 leaves a partial
		// 64-byte block that the second update completes.
		for (int i = 0; i < 14; i++) text.Append("abcdefghijklmnopqrstu", i, 8);
		Assert.Equal("a49b2446a02c645bf419f995b67091253a04a259", Hash(h, text.ToString(), 50));
		Module1.Sha1Destroy(h);
		Module1.delete(h);
	}
}
