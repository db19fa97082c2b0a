namespace ChartboostSDK
{
	/// <summary>
	/// Enumeration of Chartboost ImpressionError types.
	/// </summary>
	public enum CBImpressionError
	{
		/// <summary>
		/// Internal SDK Error.
		/// </summary>
		Internal = 0,

		/// <summary>
		/// No internet connection is available.
		/// </summary>
		InternetUnavailable = 1,

		/// <summary>
		/// The SDK experienced too many connections.
		/// </summary>
		TooManyConnections = 2,

		/// <summary>
		/// The ad failed to load because it was triggered using an operation (show or load) 
		/// that is incompatible with the device's current physical orientation.
		/// Valid on iOS platform only.
		/// </summary>
		WrongOrientation = 3,
		
		/// <summary>
		/// Ad failed to show because it was shown too soon after a user's first
		/// install, which is a chartboost policy.
		/// </summary>
		/// <seealso href="https://answers.chartboost.com/hc/en-us/articles/201219573-What-are-first-session-ad-blocks-">
		/// Policy Article.
		/// </seealso>
		FirstSessionInterstitialsDisabled = 4,
		
		/// <summary>
		/// Failed to load ad from the server.
		/// </summary>
		NetworkFailure = 5,

		/// <summary>
		/// There are not any ads currently available.
		/// </summary>
		NoAdFound = 6,

		/// <summary>
		/// An ad is already on screen an another ad impression cannot be displayed an a result.
		/// </summary>
		ImpressionAlreadyVisible = 8,

		/// <summary>
		/// Ad failed to show because rootViewController was not set.
		/// Valid on iOS platform only.
		/// </summary>
		NoHostActivity = 9,

		/// <summary>
		/// Failed to show another app's ad because a video or CBUIActivityIndictorView was playing.
		/// Valid on iOS platform only.
		/// </summary>
		UserCancellation = 10,
	}
}
