// Stand-in for the ad SDK's banner. There is no ad network here: the banner keeps only whether it
// is shown.
public static class AdBanner
{
	public static bool visible { get; private set; }

	public static void Init() => visible = false;

	public static void Show() => visible = true;

	public static void Hide() => visible = false;

	/// <summary>Asks the network for a fresh ad; with none here the banner stays as it is.</summary>
	public static void Request()
	{
	}
}
