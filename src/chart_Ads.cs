using UnityEngine;

/// <summary>
/// Ad entry point of the menus; each Is...PromptUsed flag lets UIManager show its one-time
/// prompt once.
/// </summary>
public class chart_Ads : MonoBehaviour
{
    public static chart_Ads Instance;
    public bool IsGamePromptUsed;
    public bool IsVehiclePromptUsed;
    public bool IsLevelPromptUsed;

    void Awake()
    {
        Instance = this;
    }

    public void ShowAds()
    {
        UnityAdsExample.instance.SkipableVideo();
    }
}
