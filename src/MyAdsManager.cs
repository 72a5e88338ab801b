using UnityEngine;
using UnityEngine.Advertisements;

public class MyAdsManager
{
    public static readonly MyAdsManager Instance = new MyAdsManager();

    // Shows an ad with a chance of odds in 10000.
    public void ShowAdsWithOdds(int odds)
    {
        if (Random.Range(0, 10000) < odds)
        {
            Advertisement.Show();
        }
    }
}
