/*
 * Starts two looping iTween value tweens on the first Update, and they drive the material colour
 * back and forth between red and blue.
 */
using UnityEngine;
using System.Collections;

public class PlayerCoreColor : MonoBehaviour {

	Color myColor= Color.black;
	int startState=1;

	void Update () {

		//　게임 시작시 코어 색상을 붉은색으로 초기화,
		//　이후 R, B 값을 핑퐁 트윈으로 조정
		if(startState ==1){
			startState =0;

			renderer.material.color = Color.red;	
			myColor = renderer.material.color;

			Hashtable hashtable = new Hashtable();
			hashtable.Add ("from", 0);
			hashtable.Add ("to" , 255f);
			hashtable.Add ("time" , 0.5f);
			hashtable.Add ("onupdate" ,  "ValueToUpdateR");
			hashtable.Add ("loopType" ,  iTween.LoopType.pingPong);


			iTween.ValueTo(gameObject , hashtable );

			Hashtable hashtable2 = new Hashtable();
			hashtable2.Add ("from", 255f);
			hashtable2.Add ("to" , 0);
			hashtable2.Add ("time" , 0.5f);
			hashtable2.Add ("onupdate" ,  "ValueToUpdateB");	
			hashtable2.Add ("loopType" ,  iTween.LoopType.pingPong);

			iTween.ValueTo(gameObject , hashtable2 );
		}
			
	}


	void ValueToUpdateR( float updateValue ){

		// A tween value of 0 gives r = 1 and 255 gives r = 0; at the midpoint 127.5, r = 0.5.
		myColor.r=(255f - updateValue)/255f;
		renderer.material.color = myColor; 

	}

	void ValueToUpdateB( float updateValue ){
		
		// Blue runs the opposite way and is only stored; it shows when the red callback next
		// writes myColor.
		myColor.b=(255f - updateValue)/255f;

	}





}
