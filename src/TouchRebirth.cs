using UnityEngine;

public class TouchRebirth : MonoBehaviour
{

    // Use this for initialization
    void Start ()
	{
	 
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void OnMouseDown()
	{
		//購入可能な残機があるか
		int revival = PlayerPrefs.GetInt("revival");
		//なければ、購入画面を開く
		if( revival < 1 )
    	{
			GoogleIAB.purchaseProduct ("inapp_test_revival");
		}
		//あればreStatを返して、カウントを一つ減らす
		else
		{
			// One revive is spent and saved before ReStart is enabled, so the count is lowered
			// even if the restart does not run.
			revival--;
			PlayerPrefs.SetInt("revival", revival);
			GetComponent<ReStart>().enabled = true;
		}
		
		
	}
}
