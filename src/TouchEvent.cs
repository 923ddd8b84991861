/*
 * Ignores input for touchDelayTimeMax seconds (2 by default). After that, any touch or key stops
 * the label's fade and hides its sprite, and starts the buttons' TweenPosition; the timer never
 * resets, so this repeats on every later frame with input, and holding escape quits.
 */
using UnityEngine;

public class TouchEvent : MonoBehaviour
{
	private float touchDelayTime = 0f;
	public float touchDelayTimeMax = 2f;
	
	public GameObject touchLabel;
	public GameObject buttons;
	
	void Update ()
	{
		touchDelayTime += Time.deltaTime;

		if((touchDelayTime >= touchDelayTimeMax && Input.touchCount > 0) || (touchDelayTime >= touchDelayTimeMax && Input.anyKey))
		{	
			if(Input.GetKey("escape"))
			{
				Application.Quit();
			}

			touchLabel.GetComponent<TweenAlpha>().enabled = false;
			touchLabel.GetComponent<UISprite>().enabled = false;
			buttons.GetComponent<TweenPosition>().enabled = true;
		}
	}
}
