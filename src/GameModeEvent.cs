/*
 * Applies the mode flags when a scene starts. On Title both flags are cleared. In MainPlay, normal
 * mode disables the ranking button and shows the continue menu, while ranking mode does the
 * reverse and hides "Spark".
 */
using UnityEngine;

public class GameModeEvent : MonoBehaviour
{
    [SerializeField]
    GameObject rankingButton;
    [SerializeField]
    GameObject continueMenu;
    void Start()
    {
        switch (Application.loadedLevelName)
        {
            case "Title":
                GameModeValuables.normalMode = false;
                GameModeValuables.rankingMode = false;
                break;

            case "MainPlay":
                if (GameModeValuables.normalMode)
                {
                    rankingButton.GetComponent<UIButton>().isEnabled = false;
                    continueMenu.SetActive(true);
                }
                else if (GameModeValuables.rankingMode)
                {
                    rankingButton.GetComponent<UIButton>().isEnabled = true;
                    continueMenu.SetActive(false);
                    GameObject.Find("Spark").SetActive(false);
                }
                break;
        }
    }
}
