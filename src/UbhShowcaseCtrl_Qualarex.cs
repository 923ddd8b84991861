using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays one of its child shot patterns at a time; each new boss state switches to the next one.
/// </summary>
public class UbhShowcaseCtrl_Qualarex : MonoBehaviour
{
	public bool isNewState = false;
	public int nowIndex = 0;
	private List<UbhShotCtrl> shotCtrls = new List<UbhShotCtrl>();

	void Start()
	{
		foreach (Transform child in transform)
		{
			UbhShotCtrl shotCtrl = child.GetComponent<UbhShotCtrl>();
			if (shotCtrl != null)
			{
				shotCtrls.Add(shotCtrl);
			}
		}
		shotCtrls[nowIndex].StartShotRoutine();
	}

	void Update()
	{
		if (isNewState)
		{
			shotCtrls[nowIndex].StopShotRoutine();
			nowIndex = (nowIndex + 1) % shotCtrls.Count;
			shotCtrls[nowIndex].StartShotRoutine();
			isNewState = false;
		}
	}
}
