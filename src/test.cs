/*
 * Blinks the renderer's texture. Each time texNullIntervalMax seconds have passed, the main
 * texture is cleared for one frame, and the else branch restores it on the next frame.
 */
using UnityEngine;

public class test : MonoBehaviour
{
		Texture texture;
		float texNullInterval;
		[SerializeField]
		float texNullIntervalMax = 0.2f;
		// Use this for initialization
		void Start ()
		{
				texture = gameObject.renderer.material.mainTexture;
		}
	
		// Update is called once per frame
		void Update ()
		{
				texNullInterval += Time.deltaTime;
				if (gameObject.renderer.material.mainTexture != null && texNullInterval >= texNullIntervalMax) {
						gameObject.renderer.material.mainTexture = null;
						texNullInterval = 0;
				} else {
						gameObject.renderer.material.mainTexture = texture;
				}
		}
}
