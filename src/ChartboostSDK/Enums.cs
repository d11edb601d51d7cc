namespace ChartboostSDK
{
	public enum CBStatusBarBehavior
	{
		Ignore,
		RespectButtons,
		Respect
	}

	/// <summary>
	/// Numbering starts at 1, so a default CBLevelType value of 0 matches no member.
	/// </summary>
	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	}

	/// <summary>
	/// These are the reasons an ad click can fail to open its target.
	/// </summary>
	public enum CBClickError
	{
		// The URL from the ad click is invalid.
		UriInvalid,
		
		// The URL from the ad click could not be handled.
		UriUnrecognized,
		
		// The ad was removed when the user failed the age gate.
		AgeGateFailure,
		
		// Other, unspecified failure
		Internal
	}
}
