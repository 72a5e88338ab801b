// Stand-in for the ad service: it shows no ad, and only logs that one was shown.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
    public static void Show() => Debug.Log("Ad shown");
}
