// Stand-in for the ad plug-in's API types named in src/GoogleMobileAds/Common/TouchPad.cs; no ad is served.
namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
}
