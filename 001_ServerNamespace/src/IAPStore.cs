public enum IAPStore
{
	IOS,
	GOOGLE_PLAY,
	AMAZON,
	WINDOWS_PHONE_8,
	WINDOWS_8,
	MAC_OS,
	/// <summary>
	/// TOTAL equals the number of stores (6) only while it stays the last value.
	/// </summary>
	TOTAL
}
