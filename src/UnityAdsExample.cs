using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour
{
    public static UnityAdsExample instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Shows the skippable "video" placement when the ad SDK has it ready.
    /// </summary>
    public void SkipableVideo()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }
}
