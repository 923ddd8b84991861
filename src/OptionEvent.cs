/*
 * Vibrates the device only when the vibration option is on.
 */
using UnityEngine;

public class OptionEvent : MonoBehaviour {
	
	public void Vibration()
	{
		if (OptionValuables.vibration)
		{
			Handheld.Vibrate();	
		}
	}
}
