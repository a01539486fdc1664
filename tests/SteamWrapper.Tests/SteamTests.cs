/*
 * The Steam wrapper pieces are tested on zeroed raw memory: ID parsing, callback flags and
 * unregistering, call-result cancel, callback dispatch into a core object, and score-upload flags.
 * SteamStandInIsRegistered and SteamStandInHasCallResult, imported from steam_api.dll, report
 * whether a callback or call result is still registered.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class SteamTests
{
	[DllImport("steam_api.dll")]
	static extern byte SteamStandInIsRegistered(void* callback);

	[DllImport("steam_api.dll")]
	static extern byte SteamStandInHasCallResult(void* callback, ulong call);

	/// <summary>
	/// Clears every byte so fields not set by a test read as zero.
	/// </summary>
	static byte* Zeroed(uint size)
	{
		byte* p = (byte*)Module1.@new(size);
		for (uint i = 0; i < size; i++)
		{
			p[i] = 0;
		}
		return p;
	}

	[Fact]
	public void SteamIdAndGameIdGiveBackTheirParts()
	{
		CSteamID id;
		Module1.SteamIdConstruct(&id, 0x0110000100BADF00ul);
		Assert.Equal(0x0110000100BADF00ul, Module1.SteamIdConvertToUInt64(&id));
		// The account ID is the low 32 bits of the 64-bit ID: 0x00BADF00.
		Assert.Equal(0x00BADF00u, Module1.SteamIdAccountId(&id));
		ulong raw = 0x8000123402000DACul;
		CGameID game;
		Module1.GameIdConstruct(&game, (CGameID*)&raw);
		// The app ID is the low 24 bits of the raw game ID: 0x000DAC.
		Assert.Equal(0x000DACu, Module1.GameIdAppId(&game));
	}

	[Fact]
	public void GameServerCallbackUnregistersKeepingItsFlag()
	{
		byte* callback = Zeroed(24);
		// The callback ID 1180 is stored at offset 8; the flag byte at offset 4 goes from 3 to 2
		// on unregister.
		Module1.SteamAPI_RegisterCallback((CCallbackBase*)callback, 1180);
		Module1.SetGameserverFlag((jh*)callback);
		Assert.Equal(3, callback[4]);
		Module1.CallbackUnregister((je*)callback);
		Assert.Equal(0, SteamStandInIsRegistered(callback));
		Assert.Equal(2, callback[4]);
		Assert.Equal(1180, *(int*)(callback + 8));
		Module1.delete(callback);
	}

	[Fact]
	public void CallResultCancelUnregistersOnlyAPendingCall()
	{
		byte* result = Zeroed(40);
		*(ulong*)(result + 16) = 0x1234567890ul;
		Module1.SteamAPI_RegisterCallResult((CCallbackBase*)result, 0x1234567890ul);
		Module1.CallResultCancel((jn*)result);
		Assert.Equal(0, SteamStandInHasCallResult(result, 0x1234567890ul));
		Assert.Equal(0ul, *(ulong*)(result + 16));
		// The handle field is still 0 after the first cancel, so this cancel does nothing, and the
		// registration must be removed by hand.
		Module1.SteamAPI_RegisterCallResult((CCallbackBase*)result, 77ul);
		Module1.CallResultCancel((jn*)result);
		Assert.Equal(1, SteamStandInHasCallResult(result, 77ul));
		Module1.SteamAPI_UnregisterCallResult((CCallbackBase*)result, 77ul);
		Module1.delete(result);
	}

	[Fact]
	public void GamepadTextReachesTheCoreAndDeletingUnregisters()
	{
		// The core is 584 bytes, with its callback member at offset 556. Running that callback
		// copies the submitted flag and text length into the core.
		byte* core = Zeroed(584);
		Module1.SteamAPI_RegisterCallback((CCallbackBase*)(core + 556), 714);
		GamepadTextInputDismissed_t param;
		param.m_bSubmitted = 1;
		param.m_unSubmittedTextLen = 42u;
		Module1.GamepadTextInputDismissedRun((SteamCore.CCallbackInternal_OnSteamcallGamepadTextInputDismissed*)(core + 556), &param);
		Assert.Equal(1, ((SteamCore*)core)->m_bSubmitted);
		Assert.Equal(42u, ((SteamCore*)core)->m_unSubmittedTextLen);
		Module1.SteamCoreScalarDelete((SteamCore*)core, 1u);
		Assert.Equal(0, SteamStandInIsRegistered(core + 556));
	}

	[Fact]
	public void ScoreUploadFlagsAndDeletingCancelsTheUpload()
	{
		// The finished flag is at offset 176 and the failed flag at offset 177. The first byte of
		// the uploaded result acts as its success byte.
		byte* thing = Zeroed(180);
		byte* uploaded = stackalloc byte[32];
		uploaded[0] = 0;
		Module1.OnScoreUploaded((SteamThing*)thing, (LeaderboardScoreUploaded_t*)uploaded, false);
		Assert.True(Module1.ScoreUploadFinished((SteamThing*)thing));
		Assert.True(Module1.ScoreUploadFailed((SteamThing*)thing));
		thing[176] = 0;
		thing[177] = 0;
		uploaded[0] = 1;
		Module1.OnScoreUploaded((SteamThing*)thing, (LeaderboardScoreUploaded_t*)uploaded, false);
		Assert.True(Module1.ScoreUploadFinished((SteamThing*)thing));
		Assert.False(Module1.ScoreUploadFailed((SteamThing*)thing));
		thing[176] = 0;
		// Passing true marks the upload as failed even though the success byte is 1.
		Module1.OnScoreUploaded((SteamThing*)thing, (LeaderboardScoreUploaded_t*)uploaded, true);
		Assert.True(Module1.ScoreUploadFinished((SteamThing*)thing));
		Assert.True(Module1.ScoreUploadFailed((SteamThing*)thing));
		*(ulong*)(thing + 16) = 99ul;
		Module1.SteamAPI_RegisterCallResult((CCallbackBase*)thing, 99ul);
		Module1.SteamThingScalarDelete((SteamThing*)thing, 1u);
		Assert.Equal(0, SteamStandInHasCallResult(thing, 99ul));
	}

	[Fact]
	public void DebugTextHookWritesTheWarning()
	{
		// Console output is redirected to capture the hook's text and restored in finally, so
		// later tests still write to the real console.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		byte* text = stackalloc byte[] { (byte)'l', (byte)'o', (byte)'w', 0 };
		try
		{
			Module1.SteamAPIDebugTextHook(1, (sbyte*)text);
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("Steam warning (1): low", output.ToString());
	}
}
