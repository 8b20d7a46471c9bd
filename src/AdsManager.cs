using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Ads for every scene. It sits on an object of the Splash scene and is kept across scene loads.
/// </summary>
public class AdsManager : MonoBehaviour
{
    public static AdsManager instance;

    public string gameId = "1234567";

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        Advertisement.Initialize(gameId);
    }

    // Shows an ad only when one is ready.
    public void ShowAd()
    {
        if (Advertisement.IsReady())
            Advertisement.Show();
    }

    public void ShowBanner()
    {
        Advertisement.Banner.Show();
    }
}
