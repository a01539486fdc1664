/*
 * Leaderboard values are built, copied and stored in a native map through Module1 wrappers, then
 * checked field by field at fixed offsets. Each board holds a seed long at offset 0 and an entry
 * vector at offset 20. Helpers fill boards with numbers derived from the seed, insert boards under
 * string keys, and walk the map's keys in order. The tests cover copy-construct and assign,
 * lookup, emplacing a duplicate key, and the red-black shape of the tree after 100 inserts. The
 * map is destroyed before the boards it was filled from.
 */
using System.Collections.Generic;
using System.Text;
using Xunit;

public unsafe class LeaderboardTests
{
	/// <summary>
	/// The trailing NUL ends the C string that StringConstruct reads from the pinned bytes.
	/// </summary>
	private static void Key(std.basic_string* key, string text)
	{
		fixed (byte* chars = Encoding.ASCII.GetBytes(text + "\0"))
		{
			Module1.StringConstruct(key, (sbyte*)chars);
		}
	}

	/// <summary>
	/// The entry vector starts 20 bytes into the board; its first pointer sits at the vector's
	/// offset 0 and its end pointer at offset 8.
	/// </summary>
	private static std.jg* Entries(Leaderboard* board) => (std.jg*)((byte*)board + 20);

	/// <summary>
	/// Each entry spans five longs, and long i holds seed + i. For example, count 3 with seed 100
	/// gives the values 100 to 114 in order.
	/// </summary>
	private static void Fill(Leaderboard* board, int count, long seed)
	{
		Module1.LeaderboardConstruct(board);
		*(long*)board = seed;
		long* raw = stackalloc long[5 * count];
		for (int i = 0; i < 5 * count; i++)
		{
			raw[i] = seed + i;
		}
		std.jg* entries = Entries(board);
		// Storage for exactly count entries is reserved first; the copy then returns the new end,
		// which is stored as the vector's end pointer at offset 8.
		Module1.EntryVectorBuy(entries, (uint)count);
		*(LeaderboardEntry**)((byte*)entries + 8) = Module1.EntryVectorUcopy(entries, (LeaderboardEntry*)raw, (LeaderboardEntry*)raw + count, *(LeaderboardEntry**)entries);
	}

	/// <summary>
	/// Checks the seed, the size, and all 5 * count longs read contiguously from element 0.
	/// </summary>
	private static void AssertBoard(Leaderboard* board, uint count, long seed)
	{
		Assert.Equal(seed, *(long*)board);
		Assert.Equal(count, Module1.EntryVectorSize(Entries(board)));
		for (uint i = 0; i < count * 5; i++)
		{
			Assert.Equal(seed + i, ((long*)Module1.EntryVectorAt(Entries(board), 0))[i]);
		}
	}

	/// <summary>
	/// The key and pair are temporaries destroyed after the call. The returned iterator points at
	/// the node holding the name, whether it was just inserted or already present.
	/// </summary>
	private static std.jj Emplace(std.ji* map, string name, Leaderboard* board)
	{
		std.basic_string key;
		std.jo pair;
		std.jj result, hint;
		Key(&key, name);
		Module1.PairConstruct(&pair, &key, board);
		// The end iterator is passed as the insertion hint.
		Module1.MapEmplaceHint(map, &result, *(std.iz*)Module1.MapEnd(map, &hint), &pair);
		Module1.PairDestroy(&pair);
		Module1.StringDestroy(&key);
		return result;
	}

	/// <summary>
	/// Iteration starts at the leftmost node and runs until it equals end. Reading the node's value
	/// as a C string gives its key, so the result is the keys in tree order.
	/// </summary>
	private static List<string> Walk(std.ji* map)
	{
		var keys = new List<string>();
		std.iz node, end;
		*(std.jy._Node**)&node = *Module1.MapLeftmost(map);
		Module1.MapEnd(map, (std.jj*)&end);
		for (; Module1.MapConstIteratorNotEquals(&node, &end); Module1.MapConstIteratorIncrement(&node))
		{
			keys.Add(new string((sbyte*)Module1.MapConstIteratorArrow(&node)));
		}
		return keys;
	}

	[Fact]
	public void BoardsAreCopiedStoredByNameFoundAndWalkedInKeyOrder()
	{
		// Boards 0 and 1 are filled directly; boards 2 and 3 are filled only by copying from them.
		Leaderboard* boards = stackalloc Leaderboard[4];
		Fill(boards, 3, 100);
		Fill(boards + 1, 2, 200);
		Module1.LeaderboardConstruct(boards + 2);
		Module1.LeaderboardAssign(boards + 2, boards);
		AssertBoard(boards + 2, 3, 100);
		Module1.LeaderboardAssign(boards + 2, boards + 1);
		AssertBoard(boards + 2, 2, 200);
		Module1.LeaderboardAssign(boards + 2, boards);
		AssertBoard(boards + 2, 3, 100);
		// Assigning the 3-entry board, then the 2-entry board, then the 3-entry board again leaves
		// capacity at 3, so the storage was kept rather than cut to fit.
		Assert.Equal(3u, Module1.EntryVectorCapacity(Entries(boards + 2)));
		Module1.LeaderboardConstruct(boards + 3, boards + 1);
		AssertBoard(boards + 3, 2, 200);
		Module1.LeaderboardAssign(boards + 3, boards);
		AssertBoard(boards + 3, 3, 100);

		std.ji map;
		Module1.MapConstruct((std.jf*)&map);
		string[] names = { "zeta", "alpha", "mu" };
		for (int i = 0; i < 3; i++)
		{
			// zeta gets board 1 (2 entries, seed 200); alpha and mu get boards 2 and 3 (3 entries,
			// seed 100).
			Emplace(&map, names[i], boards + i + 1);
		}
		std.basic_string key;
		std.jj found, end;
		Module1.MapEnd(&map, &end);
		for (int i = 0; i < 3; i++)
		{
			Key(&key, names[i]);
			Module1.MapFind(&map, &found, &key);
			// The stored leaderboard lies 32 bytes past the start of the node value.
			AssertBoard((Leaderboard*)((byte*)Module1.MapIteratorArrow(&found) + 32), i == 0 ? 2u : 3u, i == 0 ? 200 : 100);
			Module1.StringDestroy(&key);
		}
		Key(&key, "omega");
		// A missing key yields the same iterator as end; the two are compared by their first eight
		// bytes.
		Assert.Equal(*(long*)&end, *(long*)Module1.MapFind(&map, &found, &key));
		Module1.StringDestroy(&key);

		// Emplacing mu again keeps the existing board (3 entries, seed 100) instead of board 1,
		// and the size stays 3.
		found = Emplace(&map, "mu", boards + 1);
		AssertBoard((Leaderboard*)((byte*)Module1.MapIteratorArrow(&found) + 32), 3, 100);
		Assert.Equal(3u, Module1.MapSize(&map));
		Assert.Equal(new[] { "alpha", "mu", "zeta" }, Walk(&map));
		Module1.MapDestroy((std.jf*)&map);
		for (int i = 0; i < 4; i++)
		{
			Module1.LeaderboardDestroy(boards + i);
		}
	}

	[Fact]
	public void EmptyEntryListsCopyToNothingAndClearKeepingRoom()
	{
		Leaderboard* boards = stackalloc Leaderboard[3];
		Module1.LeaderboardConstruct(boards);
		Module1.LeaderboardConstruct(boards + 1, boards);
		Assert.Equal(new long[3], new[] { ((long*)Entries(boards + 1))[0], ((long*)Entries(boards + 1))[1], ((long*)Entries(boards + 1))[2] });
		Fill(boards + 2, 2, 0);
		Module1.LeaderboardAssign(boards + 2, boards);
		Assert.Equal(0u, Module1.EntryVectorSize(Entries(boards + 2)));
		Assert.Equal(2u, Module1.EntryVectorCapacity(Entries(boards + 2)));
		for (int i = 0; i < 3; i++)
		{
			Module1.LeaderboardDestroy(boards + i);
		}
	}

	/// <summary>
	/// Checks the red-black rules recursively and returns the black count down to a nil leaf, with
	/// nil counted as 1. Each real child must point back to its parent. A node of color 0 (red) may
	/// not have a red child, and both subtrees must report the same height. A node of color 1 adds
	/// one to the count.
	/// </summary>
	private static int BlackHeight(std.jy._Node* node)
	{
		if (*Module1.NodeIsNil(node) != 0)
		{
			return 1;
		}
		std.jy._Node* left = *Module1.NodeLeft(node);
		std.jy._Node* right = *Module1.NodeRight(node);
		Assert.True(*Module1.NodeIsNil(left) != 0 || *Module1.NodeParent(left) == node);
		Assert.True(*Module1.NodeIsNil(right) != 0 || *Module1.NodeParent(right) == node);
		Assert.False(*Module1.NodeColor(node) == 0 && (*Module1.NodeColor(left) == 0 || *Module1.NodeColor(right) == 0));
		int height = BlackHeight(left);
		Assert.Equal(height, BlackHeight(right));
		return height + *Module1.NodeColor(node);
	}

	/// <summary>
	/// Each step value shares no factor with 100, so i * step % 100 visits every number from 0 to
	/// 99 exactly once. For step 37 the keys go 000, 037, 074, 011, and so on. Zero padding to
	/// three digits makes string order match numeric order.
	/// </summary>
	[Theory]
	[InlineData(1)]
	[InlineData(99)]
	[InlineData(37)]
	public void InsertsKeepTheTreeOrderedAndBalanced(int step)
	{
		std.ji map;
		Leaderboard board;
		Module1.MapConstruct((std.jf*)&map);
		Module1.LeaderboardConstruct(&board);
		var expected = new List<string>();
		for (int i = 0; i < 100; i++)
		{
			string name = (i * step % 100).ToString("D3");
			std.jj node = Emplace(&map, name, &board);
			Assert.Equal(name, new string((sbyte*)Module1.MapIteratorArrow(&node)));
			expected.Add(i.ToString("D3"));
		}
		std.jy._Node* root = *Module1.MapRoot(&map);
		// The root's parent is the head node stored at offset 8 of the map.
		Assert.True(*Module1.NodeParent(root) == *(std.jy._Node**)((byte*)&map + 8));
		Assert.Equal(1, *Module1.NodeColor(root));
		// Black height is bounded by the tree's balance; 100 keys must land between 2 and 7
		// levels.
		Assert.InRange(BlackHeight(root), 2, 7);
		Assert.Equal(expected, Walk(&map));
		Assert.Equal("000", new string((sbyte*)Module1.MapKey(*Module1.MapLeftmost(&map))));
		Assert.Equal("099", new string((sbyte*)Module1.MapKey(*Module1.MapRightmost(&map))));
		Assert.Equal(100u, Module1.MapSize(&map));
		Module1.MapDestroy((std.jf*)&map);
		Module1.LeaderboardDestroy(&board);
	}
}
