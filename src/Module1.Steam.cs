internal partial class Module1
{
	/// <summary>
	/// Copies the submitted flag and text length from the callback payload.
	/// </summary>
	internal static unsafe void OnGamepadTextInputDismissed(SteamCore* self, GamepadTextInputDismissed_t* pParam)
	{
		self->m_bSubmitted = pParam->m_bSubmitted;
		self->m_unSubmittedTextLen = pParam->m_unSubmittedTextLen;
	}

	internal static unsafe void SteamThingDestroy(SteamThing* self)
	{
		CallResultCancel((jn*)self);
	}

	/// <summary>
	/// Unregisters the callback object at offset 556 only when bit 0 of its byte at offset 4 is
	/// set.
	/// </summary>
	internal static unsafe void SteamCoreDestroy(SteamCore* self)
	{
		byte* callback = (byte*)self + 556;
		if ((callback[4] & 1) != 0)
		{
			SteamAPI_UnregisterCallback((CCallbackBase*)callback);
		}
	}
}
