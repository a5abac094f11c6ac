/*
 * Plays a DOTween animation forward when an object tagged mainTruck enters this trigger and
 * backward when it leaves, but only while DoorActive is set.
 */
using UnityEngine;
using DG.Tweening;

public class TriggerTag : MonoBehaviour {
	public DOTweenAnimation Target;

	public bool DoorOn;
	public bool DoorActive = true;


	// Use this for initialization
	void Start () {
		DoorOn = false;
	}

	void OnEnable()
	{
		// Free mode re-enables the trigger each time the object is enabled.
		if (PlayerPrefs.GetInt ("FreeModeOn") == 1) {
			DoorActive = true;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (DoorActive == true) {
			if (other.gameObject.tag == "mainTruck") {
				DoorOn = true;
				PlayAnime ();
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (DoorActive == true) {
			if (other.gameObject.tag == "mainTruck") {
				DoorOn = false;
				PlayAnime ();
			}
		}
	}

	/// <summary>
	/// DoorOn picks the direction.
	/// </summary>
	void PlayAnime()
	{
		if (DoorOn == true) {
			Target.DOPlayForward();
		} else {
			Target.DOPlayBackwards();
		}
	}
}
