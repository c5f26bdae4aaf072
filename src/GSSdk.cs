/// <summary>
/// A single shared instance whose HideBanner removes the ad through LeadboltController.destroyAd.
/// </summary>
public class GSSdk
{
	public static readonly GSSdk Instance = new GSSdk();

	public void HideBanner()
	{
		LeadboltController.destroyAd();
	}
}
