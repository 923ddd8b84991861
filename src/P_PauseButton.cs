/*
 * Pause and resume. Pause flips isPause, sets Time.timeScale to 0 or 1, and slides the pause menu
 * by swapping its TweenPosition endpoints and re-enabling the tween. When the application is
 * paused by the system, it pauses only if three things hold: the game isn't already paused,
 * ScoreManager reports play in progress, and the player isn't in DontPlayMode.
 */
using System;
using UnityEngine;

public class P_PauseButton : MonoBehaviour
{
    #region Variable
    public bool isPause
    {
        get { return m_isPause; }
        set { m_isPause = value; }
    }

    private bool m_isPause = false;
    public GameObject pauseMenu;
    private PlayerState playerState;
    #endregion
    #region Func
    void Awake()
    {
        // Needs an object tagged Player with a PlayerState on it or a child.
        playerState = GameObject.FindWithTag("Player").GetComponentInChildren<PlayerState>();
    }

    void OnApplicationPause()
    {
        if (!isPause)
        {
            if ((!UbhSingletonMonoBehavior<ScoreManager>.Instance.isPlay) || playerState.DontPlayMode)
                return;
            else
                Pause();
        }
    }

    public void Pause()
    {
        isPause = !isPause;
        if (isPause)
        {
            pauseMenu.GetComponent<TweenPosition>().enabled = true;
            ChangePosition(pauseMenu);
            Time.timeScale = 0;
        }
        else
        {
            pauseMenu.GetComponent<TweenPosition>().enabled = true;
            ChangePosition(pauseMenu);
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Reverses the tween on each call: from A and to B become from B and to A, so alternate calls
    /// slide the menu in and then out.
    /// </summary>
    private void ChangePosition(GameObject obj)
    {
        Vector3 swapValue;
        Vector3 tempPosValue = obj.GetComponent<TweenPosition>().from;
        Vector3 newPosValue = obj.GetComponent<TweenPosition>().to;

        swapValue = tempPosValue;
        tempPosValue = newPosValue;
        newPosValue = swapValue;

        obj.GetComponent<TweenPosition>().value = tempPosValue;
        obj.GetComponent<TweenPosition>().SetStartToCurrentValue();
        obj.GetComponent<TweenPosition>().value = newPosValue;
        obj.GetComponent<TweenPosition>().SetEndToCurrentValue();
    }
    #endregion
}
