/// <summary>
/// The app's own identity on the store: its package id (rate-us address) and its name (invite
/// subject).
/// </summary>
public class AdNetworkID_Android {
	public const string PACKAGE_NAME = "com.examplestudio.trexhunting";
	public const string EMAIL_SUBJECT = "T-Rex Hunting";
}
