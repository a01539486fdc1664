/*
 * Builds a map of two leaderboards keyed by title, looks up "High Score" and prints how many
 * entries it holds. It then hashes the first command-line argument (or no bytes when there is
 * none) and prints the 40-character hex digest, and finally sends a text to the Steam debug hook.
 * Every native-layout object is built in place by a Module1 construct call and released by the
 * matching destroy call, so each local must be constructed before use and destroyed exactly once.
 */
using System;
using System.Text;

internal static class Program
{
	private static unsafe void Main(string[] args)
	{
		std.jf boards;
		Module1.MapConstruct(&boards);
		AddBoard((std.ji*)&boards, "Fastest Lap", 3);
		AddBoard((std.ji*)&boards, "High Score", 5);

		std.basic_string name;
		std.jj found;
		std.jj end;
		// The ASCII bytes get an explicit trailing NUL because StringConstruct reads a terminated
		// C-style string; the pinned array only has to live until the string has copied it.
		fixed (byte* text = Encoding.ASCII.GetBytes("High Score\0"))
		{
			Module1.StringConstruct(&name, (sbyte*)text);
		}
		Module1.MapFind((std.ji*)&boards, &found, &name);
		Module1.MapEnd((std.ji*)&boards, &end);
		// Iterators compare by the node pointer they hold, so equality with MapEnd means the title
		// was not in the map.
		if (*(void**)&found != *(void**)&end)
		{
			// Offset 32 skips the key string at the start of the node's pair to reach the
			// Leaderboard, and 20 more reaches its entry vector, the same offset AddBoard fills.
			std.jg* entries = (std.jg*)((byte*)Module1.MapIteratorArrow(&found) + 32 + 20);
			Console.WriteLine("High Score: {0} entries", Module1.EntryVectorSize(entries));
		}
		Module1.StringDestroy(&name);
		Module1.MapDestroy(&boards);

		SHA1 sha;
		std.basic_string digest;
		Module1.Sha1Construct(&sha);
		Module1.StringConstruct(&digest);
		// With no argument, zero bytes are hashed; Sha1Final still pads and yields a full
		// 40-character digest.
		byte[] input = Encoding.UTF8.GetBytes(args.Length > 0 ? args[0] : "");
		fixed (byte* data = input)
		{
			Module1.Sha1Update(&sha, (sbyte*)data, (uint)input.Length);
		}
		Module1.Sha1Final(&sha, &digest);
		Console.WriteLine("SHA1: {0}", new string(Module1.StringConstIteratorPointer((std.ay*)&digest), 0, (int)Module1.StringSize(&digest)));
		Module1.StringDestroy(&digest);
		Module1.Sha1Destroy(&sha);

		fixed (byte* warning = Encoding.ASCII.GetBytes("leaderboards kept offline\0"))
		{
			Module1.SteamAPIDebugTextHook(1, (sbyte*)warning);
		}
	}

	/// <summary>
	/// Builds a board of count entries on the stack and inserts it under title; both the key string
	/// and the board are destroyed after the pair is handed to the map.
	/// </summary>
	private static unsafe void AddBoard(std.ji* boards, string title, int count)
	{
		LeaderboardEntry* scores = stackalloc LeaderboardEntry[count];
		// The int at offset 8 of each 40-byte entry gets rank + 1 and the int at offset 12 gets
		// 1000 - rank * 100, so count 5 yields 1..5 and 1000, 900, 800, 700, 600.
		for (int rank = 0; rank < count; rank++)
		{
			*(int*)((byte*)(scores + rank) + 8) = rank + 1;
			*(int*)((byte*)(scores + rank) + 12) = 1000 - rank * 100;
		}
		Leaderboard board;
		Module1.LeaderboardConstruct(&board);
		std.jg* entries = (std.jg*)((byte*)&board + 20);
		// EntryVectorBuy points begin and last at the new block and end at its capacity; the copy
		// then moves last (offset 8) to just past the copied entries.
		Module1.EntryVectorBuy(entries, (uint)count);
		*(LeaderboardEntry**)((byte*)entries + 8) = Module1.EntryVectorUcopy(entries, scores, scores + count, *(LeaderboardEntry**)entries);

		std.basic_string key;
		std.jo pair;
		std.jj result;
		std.iz hint;
		fixed (byte* text = Encoding.ASCII.GetBytes(title + "\0"))
		{
			Module1.StringConstruct(&key, (sbyte*)text);
		}
		// Pair, key and board are destroyed below in the reverse order of their construction.
		Module1.PairConstruct(&pair, &key, &board);
		Module1.MapEnd(boards, (std.jj*)&hint);
		Module1.MapEmplaceHint(boards, &result, hint, &pair);
		Module1.PairDestroy(&pair);
		Module1.StringDestroy(&key);
		Module1.LeaderboardDestroy(&board);
	}
}
