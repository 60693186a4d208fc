// Stand-in for the AdMob interstitial plug-in (an ad service, outside code): Menu only holds one;
// it shows nothing.
namespace admob
{
	public class AdmobVNTIS_Interstitial { }
}
