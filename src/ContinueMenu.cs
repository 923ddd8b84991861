/*
 * Each frame, reacts to whether the player object is active. When the player is inactive in normal
 * mode, the continue menu slides in. In ranking mode the game-over text plays once and the scene
 * returns to Title after outTimeMax seconds. While the player is active, the menu tween is set to
 * slide out.
 */
using UnityEngine;

public class ContinueMenu : MonoBehaviour
{
    public GameObject continueMenu;
    public GameObject player;
    public GameObject gameOverText;

    bool gameOver = false;
    float time = 0;
    float outTimeMax = 7f;//패배 후 돌아가는 시간

    Vector3 outLine;
    Vector3 inLine;

    void Start()
    {
        // The configured endpoints are captured once, so the per-frame rewrites below always use
        // fixed lines in either direction.
        outLine = continueMenu.GetComponent<TweenPosition>().from;
        inLine = continueMenu.GetComponent<TweenPosition>().to;
    }

    void Update()
    {
        if (player.active == false)
        {
            if (GameModeValuables.normalMode)
            {//일반모드에서의 패배

                continueMenu.GetComponent<TweenPosition>().value = outLine;
                continueMenu.GetComponent<TweenPosition>().SetStartToCurrentValue();
                continueMenu.GetComponent<TweenPosition>().value = inLine;
                continueMenu.GetComponent<TweenPosition>().SetEndToCurrentValue();
                continueMenu.GetComponent<TweenPosition>().enabled = true;
            }
            else if (GameModeValuables.rankingMode)
            {//랭킹모드에서의 패배

                if (gameOver == false)
                {//게임오버 텍스트 연출 한번만 해주는 함수
                    gameOverText.GetComponent<TweenPosition>().enabled = true;

                    gameOver = !gameOver;
                }

                // Time.deltaTime is scaled, so the 7-second wait does not advance while timeScale
                // is 0.
                time += Time.deltaTime;

                if (time >= outTimeMax)
                {//패배 후 자동으로 타이틀 화면으로 돌아감
                    Application.LoadLevel("Title");
                }
            }
        }
        else
        {
            continueMenu.GetComponent<TweenPosition>().value = inLine;
            continueMenu.GetComponent<TweenPosition>().SetStartToCurrentValue();
            continueMenu.GetComponent<TweenPosition>().value = outLine;
            continueMenu.GetComponent<TweenPosition>().SetEndToCurrentValue();
            continueMenu.GetComponent<TweenPosition>().enabled = true;
        }
    }
}
