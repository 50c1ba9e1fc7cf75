/*
 * Named error codes for an ad impression that could not be shown, each with a fixed integer value.
 */
namespace ChartboostSDK {
	public enum CBImpressionError {
		Internal = 0,
		InternetUnavailable = 1,
		TooManyConnections = 2,
		WrongOrientation = 3,
		FirstSessionInterstitialsDisabled = 4,
		NetworkFailure = 5,
		NoAdFound = 6,
		ImpressionAlreadyVisible = 8,
		NoHostActivity = 9,
		UserCancellation = 10,
	}
}
