/*
 * Implements the containers under the leaderboard map: a vector of 40-byte entries stored as
 * begin, last and end pointers, and a red-black tree of 112-byte nodes where color 0 is red and 1
 * is black. MapConstruct creates the black nil head that stands for end; MapBuyNode allocates a
 * red node linked to the head and copies a key/board pair into it; MapInsertHint links that node
 * into the tree and rebalances it. MapFindNode and MapUncheckedIteratorIncrement walk the tree in
 * key order, using the nil flag to stop. Node and entry storage comes from @new.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Empties the vector by moving last back to begin; the storage and capacity stay and no
	/// per-entry cleanup runs.
	/// </summary>
	internal static unsafe void EntryVectorClear(std.jg* self)
	{
		*(void**)((byte*)self + 8) = *(void**)self;
	}

	/// <summary>
	/// Assigns entry by entry and returns one past the last slot written, which is _Dest itself for
	/// an empty range.
	/// </summary>
	internal static unsafe LeaderboardEntry* CopyEntries(LeaderboardEntry* _First, LeaderboardEntry* _Last, LeaderboardEntry* _Dest)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			*_Dest = *_First;
		}
		return _Dest;
	}

	/// <summary>
	/// All three pointers are zeroed first, so a zero capacity leaves a valid empty vector and
	/// returns false, telling callers to skip copying; for capacity 3, end lands 3 entries (120
	/// bytes) after begin.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EntryVectorBuy(std.jg* self, uint _Capacity)
	{
		byte* vector = (byte*)self;
		*(long*)vector = 0L;
		*(long*)(vector + 8) = 0L;
		*(long*)(vector + 16) = 0L;
		if (_Capacity == 0u)
		{
			return false;
		}
		LeaderboardEntry* first = EntryAllocatorAllocate((std.jp*)(vector + 12), _Capacity);
		*(LeaderboardEntry**)vector = first;
		*(LeaderboardEntry**)(vector + 8) = first;
		*(LeaderboardEntry**)(vector + 16) = first + _Capacity;
		return true;
	}

	/// <summary>
	/// Reserves exactly the source's size, then copies its range and sets last after the copy; an
	/// empty source leaves the vector empty.
	/// </summary>
	internal static unsafe std.jg* EntryVectorConstruct(std.jg* self, std.jg* _Right)
	{
		if (EntryVectorBuy(self, EntryVectorSize(_Right)))
		{
			std.iy first = default(std.iy);
			std.iy last = default(std.iy);
			*(LeaderboardEntry**)((byte*)self + 8) = EntryVectorUcopyRange(self, *EntryVectorBegin(_Right, &first), *EntryVectorEnd(_Right, &last), *(LeaderboardEntry**)self);
		}
		return self;
	}

	/// <summary>
	/// Both the uninitialized copy and move variants reduce to plain assignment through
	/// CopyEntries.
	/// </summary>
	internal static unsafe LeaderboardEntry* UninitializedCopyEntries(LeaderboardEntry* _First, LeaderboardEntry* _Last, LeaderboardEntry* _Dest, std.jp* _Al, std._Nonscalar_ptr_iterator_tag category)
	{
		return CopyEntries(_First, _Last, _Dest);
	}

	internal static unsafe LeaderboardEntry* UninitializedMoveEntries(LeaderboardEntry* _First, LeaderboardEntry* _Last, LeaderboardEntry* _Dest, std.jp* _Al, LeaderboardEntry* valueType, std._Nonscalar_ptr_iterator_tag category)
	{
		return CopyEntries(_First, _Last, _Dest);
	}

	internal static unsafe LeaderboardEntry* UninitializedCopyEntryRange(std.iy _First, std.iy _Last, LeaderboardEntry* _Dest, std.jp* _Al, std._Nonscalar_ptr_iterator_tag category)
	{
		return CopyEntries(EntryConstIteratorGet(&_First), EntryConstIteratorGet(&_Last), _Dest);
	}

	/// <summary>
	/// Byte size is count times 40, the size of one entry.
	/// </summary>
	internal static unsafe LeaderboardEntry* AllocateEntries(uint _Count, LeaderboardEntry* _Ptr)
	{
		return (LeaderboardEntry*)@new(_Count * 40u);
	}

	/// <summary>
	/// Each tree node takes 112 bytes, matching the declared size of jy._Node.
	/// </summary>
	internal static unsafe std.jy._Node* AllocateNodes(uint _Count, std.jy._Node* _Ptr)
	{
		return (std.jy._Node*)@new(_Count * 112u);
	}

	/// <summary>
	/// A pair keeps its key string at offset 0 and its Leaderboard at offset 32; they are destroyed
	/// in the reverse of PairBaseConstruct's order.
	/// </summary>
	internal static unsafe void PairBaseDestroy(std._Pair_base* self)
	{
		LeaderboardDestroy((Leaderboard*)((byte*)self + 32));
		StringDestroy((std.basic_string*)self);
	}

	internal static unsafe std._Pair_base* PairBaseConstruct(std._Pair_base* self, std.basic_string* _Val1, Leaderboard* _Val2)
	{
		StringConstruct((std.basic_string*)self, _Val1);
		LeaderboardConstruct((Leaderboard*)((byte*)self + 32), _Val2);
		return self;
	}

	internal static unsafe std._Pair_base* PairBaseCopyConstruct(std._Pair_base* self, std.basic_string* _Val1, Leaderboard* _Val2)
	{
		PairBaseConstruct(self, _Val1, _Val2);
		return self;
	}

	/// <summary>
	/// Lower-bound walk: each node whose key is not less than the sought key becomes the candidate
	/// and the walk goes left, otherwise it goes right. The candidate is returned only if the
	/// sought key is not less than it as well, that is equal; otherwise the head is returned as
	/// end.
	/// </summary>
	internal static unsafe std.jy._Node* MapFindNode(std.ji* self, std.basic_string* _Keyval)
	{
		std.jy._Node* head = *(std.jy._Node**)((byte*)self + 8);
		std.jy._Node* node = *MapRoot(self);
		std.jy._Node* where = head;
		while (*NodeIsNil(node) == 0)
		{
			if (KeyCompare((std.ja*)self, MapKey(node), _Keyval))
			{
				node = *NodeRight(node);
			}
			else
			{
				where = node;
				node = *NodeLeft(node);
			}
		}
		return where == head || KeyCompare((std.ja*)self, _Keyval, MapKey(where)) ? head : where;
	}

	internal static unsafe void MapUncheckedIteratorInit(std.jz* self)
	{
		*(void**)self = null;
	}

	/// <summary>
	/// Moves to the in-order successor: with a right subtree it takes that subtree's leftmost node,
	/// otherwise it climbs while arriving from a right child. Past the largest key the climb ends
	/// at the nil head, and incrementing the head leaves it in place.
	/// </summary>
	internal static unsafe void MapUncheckedIteratorIncrement(std.jz* self)
	{
		std.jy._Node* node = *(std.jy._Node**)self;
		if (*NodeIsNil(node) != 0)
		{
			return;
		}
		if (*NodeIsNil(*NodeRight(node)) == 0)
		{
			node = *NodeRight(node);
			while (*NodeIsNil(*NodeLeft(node)) == 0)
			{
				node = *NodeLeft(node);
			}
		}
		else
		{
			std.jy._Node* parent;
			while (*NodeIsNil(parent = *NodeParent(node)) == 0 && node == *NodeRight(parent))
			{
				node = parent;
			}
			node = parent;
		}
		*(std.jy._Node**)self = node;
	}

	/// <summary>
	/// The new node starts red and not nil, with all three links on the head, and receives a copy
	/// of the pair.
	/// </summary>
	internal static unsafe std.jy._Node* MapBuyNode(std.jx* self, std.jo* _Val)
	{
		std.jy._Node* head = *(std.jy._Node**)((byte*)self + 8);
		std.jy._Node* node = AllocateNodes(1u, null);
		*NodeLeft(node) = head;
		*NodeParent(node) = head;
		*NodeRight(node) = head;
		*NodeColor(node) = 0;
		*NodeIsNil(node) = 0;
		PairCopyConstruct(MapNodeValue(node), _Val);
		return node;
	}

	/// <summary>
	/// Descends from the root, going left while the new key is less than the node's key; lower ends
	/// as the last node where it went right, the greatest key not above the new one.
	/// </summary>
	internal static unsafe std.jj* MapInsertHint(std.ji* self, std.jj* result, std.iz _Where, std.jy._Node* _Node)
	{
		std.jy._Node* head = *(std.jy._Node**)((byte*)self + 8);
		std.basic_string* key = MapKey(_Node);
		std.jy._Node* tryNode = *MapRoot(self);
		std.jy._Node* whereNode = head;
		std.jy._Node* lower = null;
		bool addLeft = true;
		while (*NodeIsNil(tryNode) == 0)
		{
			whereNode = tryNode;
			addLeft = KeyCompare((std.ja*)self, key, MapKey(tryNode));
			if (addLeft)
			{
				tryNode = *NodeLeft(tryNode);
			}
			else
			{
				lower = tryNode;
				tryNode = *NodeRight(tryNode);
			}
		}
		// If lower's key is also not less than the new key, the keys are equal: the new node is
		// destroyed and result points at the existing node, so a second board with the same title
		// never enters and the count stays the same.
		if (lower != null && !KeyCompare((std.ja*)self, MapKey(lower), key))
		{
			PairBaseDestroy((std._Pair_base*)MapNodeValue(_Node));
			delete(_Node);
			*(std.jy._Node**)result = lower;
			return result;
		}
		// The count at offset 16 grows only for real insertions.
		++*(uint*)((byte*)self + 16);
		*NodeParent(_Node) = whereNode;
		// In an empty tree the node becomes root, leftmost and rightmost at once.
		if (whereNode == head)
		{
			*MapRoot(self) = _Node;
			*MapLeftmost(self) = _Node;
			*MapRightmost(self) = _Node;
		}
		else if (addLeft)
		{
			*NodeLeft(whereNode) = _Node;
			if (whereNode == *MapLeftmost(self))
			{
				*MapLeftmost(self) = _Node;
			}
		}
		else
		{
			*NodeRight(whereNode) = _Node;
			if (whereNode == *MapRightmost(self))
			{
				*MapRightmost(self) = _Node;
			}
		}
		std.jy._Node* node = _Node;
		// Rebalances while the parent is red; the head is black, so the loop stops at the root. A
		// red uncle means recoloring and moving up two levels. A black uncle means at most one
		// rotation to straighten a zig-zag, then one rotation at the grandparent, after which the
		// root is repainted black.
		while (*NodeColor(*NodeParent(node)) == 0)
		{
			std.jy._Node* parent = *NodeParent(node);
			std.jy._Node* grand = *NodeParent(parent);
			if (parent == *NodeLeft(grand))
			{
				std.jy._Node* uncle = *NodeRight(grand);
				if (*NodeColor(uncle) == 0)
				{
					*NodeColor(parent) = 1;
					*NodeColor(uncle) = 1;
					*NodeColor(grand) = 0;
					node = grand;
				}
				else
				{
					if (node == *NodeRight(parent))
					{
						node = parent;
						Lrotate(self, node);
					}
					*NodeColor(*NodeParent(node)) = 1;
					*NodeColor(*NodeParent(*NodeParent(node))) = 0;
					Rrotate(self, *NodeParent(*NodeParent(node)));
				}
			}
			else
			{
				std.jy._Node* uncle = *NodeLeft(grand);
				if (*NodeColor(uncle) == 0)
				{
					*NodeColor(parent) = 1;
					*NodeColor(uncle) = 1;
					*NodeColor(grand) = 0;
					node = grand;
				}
				else
				{
					if (node == *NodeLeft(parent))
					{
						node = parent;
						Rrotate(self, node);
					}
					*NodeColor(*NodeParent(node)) = 1;
					*NodeColor(*NodeParent(*NodeParent(node))) = 0;
					Lrotate(self, *NodeParent(*NodeParent(node)));
				}
			}
		}
		*NodeColor(*MapRoot(self)) = 1;
		*(std.jy._Node**)result = _Node;
		return result;

		// Left rotation: the right child takes _Wherenode's place and its left subtree becomes
		// _Wherenode's right subtree; nil children get no parent update, so the shared head is
		// never re-parented.
		static void Lrotate(std.ji* map, std.jy._Node* _Wherenode)
		{
			std.jy._Node* pnode = *NodeRight(_Wherenode);
			*NodeRight(_Wherenode) = *NodeLeft(pnode);
			if (*NodeIsNil(*NodeLeft(pnode)) == 0)
			{
				*NodeParent(*NodeLeft(pnode)) = _Wherenode;
			}
			*NodeParent(pnode) = *NodeParent(_Wherenode);
			if (_Wherenode == *MapRoot(map))
			{
				*MapRoot(map) = pnode;
			}
			else if (_Wherenode == *NodeLeft(*NodeParent(_Wherenode)))
			{
				*NodeLeft(*NodeParent(_Wherenode)) = pnode;
			}
			else
			{
				*NodeRight(*NodeParent(_Wherenode)) = pnode;
			}
			*NodeLeft(pnode) = _Wherenode;
			*NodeParent(_Wherenode) = pnode;
		}

		// Mirror of Lrotate with left and right swapped.
		static void Rrotate(std.ji* map, std.jy._Node* _Wherenode)
		{
			std.jy._Node* pnode = *NodeLeft(_Wherenode);
			*NodeLeft(_Wherenode) = *NodeRight(pnode);
			if (*NodeIsNil(*NodeRight(pnode)) == 0)
			{
				*NodeParent(*NodeRight(pnode)) = _Wherenode;
			}
			*NodeParent(pnode) = *NodeParent(_Wherenode);
			if (_Wherenode == *MapRoot(map))
			{
				*MapRoot(map) = pnode;
			}
			else if (_Wherenode == *NodeRight(*NodeParent(_Wherenode)))
			{
				*NodeRight(*NodeParent(_Wherenode)) = pnode;
			}
			else
			{
				*NodeLeft(*NodeParent(_Wherenode)) = pnode;
			}
			*NodeRight(pnode) = _Wherenode;
			*NodeParent(_Wherenode) = pnode;
		}
	}

	/// <summary>
	/// Erases every node starting from the root, then hands the remaining storage to MapValDestroy.
	/// </summary>
	internal static unsafe void MapTidy(std.ji* self)
	{
		MapErase(self, *MapRoot(self));
		MapValDestroy((std.jx*)self);
	}

	/// <summary>
	/// An empty map is one head node linked to itself, black and marked nil, stored at offset 8
	/// with a count of 0 at offset 16.
	/// </summary>
	internal static unsafe std.jf* MapConstruct(std.jf* self)
	{
		std.jy._Node* head = AllocateNodes(1u, null);
		*NodeLeft(head) = head;
		*NodeParent(head) = head;
		*NodeRight(head) = head;
		*NodeColor(head) = 1;
		*NodeIsNil(head) = 1;
		*(std.jy._Node**)((byte*)self + 8) = head;
		*(uint*)((byte*)self + 16) = 0u;
		return self;
	}
}
