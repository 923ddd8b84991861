/*
 * Keeps a single background-music object alive across scene loads, loops the BGM clip, and on
 * Android shows a quit dialog through a Java plugin when escape is released. The three public
 * alert methods log the button text, and only alertPButtonClicked also quits. Bgm, Win and Lose
 * switch between the main AudioSource and the child WinSound and LoseSound sources.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioClip BGM;
	
	/// <summary>
	/// Static and only incremented in Awake, so only the first SoundManager created survives; every
	/// later one is destroyed in its own Awake.
	/// </summary>
	static int count;
	
	void Awake()
	{
		++count;
		
		if(count == 1)
		{
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
    // Use this for initialization
    void Start ()
	{
		audio.loop = true;
		audio.clip = BGM;
		audio.Play();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyUp("escape"))
		{

		// On other platforms the escape key does nothing here.
		if (Application.platform != RuntimePlatform.Android)
        return;
    
		AndroidJavaClass qualarexPluginClass = new AndroidJavaClass("com.Qualarex.QualarexPlugin");
		AndroidJavaObject qualarexPlugin = qualarexPluginClass.CallStatic<AndroidJavaObject>("Instance");
		
		qualarexPlugin.Call("ShowAlert", "S-Project", "Quit?", "Yes", "Cancel");
		}
	}
	
	public void alertPButtonClicked(string buttonText)
	{
		Debug.Log("Button Click : =============" + buttonText);
		Application.Quit();
	}
	
	public void alertNButtonClicked(string buttonText)
	{
		Debug.Log("Button Click : =============" + buttonText);
	}

	public void alertButtonCancelled(string buttonText)
	{
		Debug.Log("Cancelled Button Click : =============" + buttonText);
	}

	//バックグランドミュージック
	void Bgm()
	{
		GetComponent<AudioSource>().mute = false;
		transform.FindChild("WinSound").GetComponent<AudioSource>().enabled = false;
		transform.FindChild("LoseSound").GetComponent<AudioSource>().enabled = false;
	}
	
	/// <summary>
	/// Mutes the music and enables only WinSound; Lose mirrors this, and Bgm unmutes the music and
	/// disables both children.
	/// </summary>
	void Win()
	{
		GetComponent<AudioSource>().mute = true;
		transform.FindChild("WinSound").GetComponent<AudioSource>().enabled = true;
		transform.FindChild("LoseSound").GetComponent<AudioSource>().enabled = false;
	}
	
	void Lose()
	{
		GetComponent<AudioSource>().mute = true;
		transform.FindChild("WinSound").GetComponent<AudioSource>().enabled = false;
		transform.FindChild("LoseSound").GetComponent<AudioSource>().enabled = true;
	}
}
