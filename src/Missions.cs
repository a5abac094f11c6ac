/*
 * Serializable record of one mission's pickup and drop transforms, rewards, timer, display strings
 * and trailer number.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Missions
{
		public Transform PickUpPoint;
		public Transform DropPoint;
		public int KeyIndex;
		public float ExpPoints;
		public float CashPoints;
		public float Timers;
		public string Passenger;
		public string Distance;
		public string TimeText;
		public int TrailerNum;
}
