/*
 * Declares value types that serve only as fixed-size blocks of memory. Most have no fields, and
 * the Size given to StructLayout sets how many bytes each one occupies when stored, copied or
 * marshaled. They form groups at 24, 40 and 8 bytes, plus single ones at other sizes. Only two
 * expose data, and both put a byte at offset 0 and an unsigned int at offset 4.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Each 24-byte struct below has no members, so code can only copy it whole or refer to it by
/// address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CCallbackBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct je
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct im
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ih
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct fv
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ht
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct iq
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ib
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ho
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ik
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct gn
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct gu
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct jh
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct em
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct en
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct eo
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct cv
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ep
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct eq
{
}

/// <summary>
/// This struct and the twelve after it each reserve 40 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct jk
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct jl
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct jm
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct jn
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct hm
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct gy
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct hj
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct go
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct fd
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct gv
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct gk
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct hn
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct gr
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CSteamID
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CGameID
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct FriendGameInfo_t
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct LeaderboardEntry_t
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct LeaderboardEntry
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct Leaderboard
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct LeaderboardScoreUploaded_t
{
}

/// <summary>
/// With no StructLayout size, an empty struct still takes one byte, unlike its sized neighbours.
/// </summary>
internal struct GameRichPresenceJoinRequested_t
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct GamepadTextInputDismissed_t
{
	/// <summary>
	/// With default packing the uint is aligned to 4 bytes, which leaves three padding bytes after
	/// this flag and makes the struct 8 bytes long.
	/// </summary>
	internal byte m_bSubmitted;

	internal uint m_unSubmittedTextLen;
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct SHA1
{
}

[StructLayout(LayoutKind.Sequential, Size = 180)]
internal struct SteamThing
{
}

/// <summary>
/// Explicit layout pins the two named fields to offsets 0 and 4, the same as the sequential struct
/// above, while the other 576 of the 584 bytes stay unnamed.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 584)]
internal struct SteamCore
{
	[FieldOffset(0)]
	internal byte m_bSubmitted;

	[FieldOffset(4)]
	internal uint m_unSubmittedTextLen;

	/// <summary>
	/// The nested 24-byte struct is a type declaration, not a field, so it does not change its
	/// parent's size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct CCallbackInternal_OnSteamcallGamepadTextInputDismissed
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CSharpException
{
}

internal struct _iobuf
{
}

internal struct _s__ThrowInfo
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _GUID
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct os
{
}
