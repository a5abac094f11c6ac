using UnityEngine;
using UnityEngine.UI;

public class MissionManager : MonoBehaviour
{
    public static MissionManager instance;
    public VehicleManager VManager;
    public GameObject[] FreeModeHideObject;
    public AudioSource BGSound;
    public bool Music = true;
    public bool Sound = true;

    void Awake()
    {
        instance = this;
        // UIManager.SetMusic saves the choice; it is restored at the next start.
        if (PlayerPrefs.HasKey("MusicPref"))
        {
            Music = PlayerPrefs.GetInt("MusicPref") == 1;
            if (BGSound)
                BGSound.mute = !Music;
        }
    }

    /// <summary>
    /// Zeroes the driving inputs of the current vehicle.
    /// </summary>
    public void resetInput()
    {
        RCCCarController car = VManager.VehicleRef[VManager.m_currentVehicleIdx];
        car.gasInput = 0;
        car.brakeInput = 0;
        car.steerInput = 0;
        car.handbrakeInput = 0;
    }

    public void MoreGames(string url)
    {
        Application.OpenURL(url);
    }

    /// <summary>
    /// Adds coin to the saved cash total and shows the total in every currency text.
    /// </summary>
    public void UpdateCurrency(float coin)
    {
        int cash = PlayerPrefs.GetInt("Cash") + (int)coin;
        PlayerPrefs.SetInt("Cash", cash);
        foreach (Text text in UIManager.Instance.CurrencyText)
        {
            text.text = cash.ToString();
        }
    }
}
