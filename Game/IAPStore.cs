public enum IAPStore
{
	IOS,
	GOOGLE_PLAY,
	AMAZON,
	WINDOWS_PHONE_8,
	WINDOWS_8,
	MAC_OS,
	PhoneGap,
	/// <summary>
	/// TOTAL equals the number of stores (7) only while it stays the last value.
	/// </summary>
	TOTAL
}
