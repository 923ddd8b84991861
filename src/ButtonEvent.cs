/*
 * Runs the title screen's buttons. The mode buttons set a GameModeValuables flag and load
 * "MainPlay", and the credit and tutorial buttons slide panels by reversing each NGUI
 * TweenPosition and replaying it. The tutorial buttons also page through four prefabs cloned under
 * tutorialBody, two buttons open external links, and the vibration option is kept in PlayerPrefs.
 * Start must run before the mode buttons, because they call the OptionEvent it finds on
 * "_OptionManager". The tutorial state lives in tutorialPage and isTutorial and is shared by
 * Change_Tutorial, Tutorial_Next and Tutorial_Back.
 */
using UnityEngine;

public class ButtonEvent : MonoBehaviour
{
    private string url;

    [SerializeField]
    private GameObject title;
    [SerializeField]
    private GameObject buttons;
    [SerializeField]
    private GameObject credit;
    [SerializeField]
    private GameObject tutorial;
    [SerializeField]
    private GameObject tutorialBody;
    [SerializeField]
    private GameObject tutorialPage1;
    [SerializeField]
    private GameObject tutorialPage2;
    [SerializeField]
    private GameObject tutorialPage3;
    [SerializeField]
    private GameObject tutorialPage4;

    OptionEvent optionEvent;

    int tutorialPage;
    bool isTutorial = false;
    
    void Start()
    {
        optionEvent = GameObject.Find("_OptionManager").GetComponent<OptionEvent>();
        // PlayerPrefs.GetInt gives 0 for a missing key, so a fresh install takes the else branch,
        // marks the first run and stores vibration as on.
        if (PlayerPrefs.GetInt("First Run") == 1)
        {
        LoadOptionData();        
        }
            else
            {
                PlayerPrefs.SetInt("First Run", 1);
                OptionValuables.vibration = true;
                GameObject.Find("Toggle(Vibration)").GetComponent<UIToggle>().value = true;
                OptionValuables.savedVibration = 1;
                // SaveOptionData reads the toggle back, so the toggle has to be set to true before
                // this call.
                SaveOptionData();               
            
            }
        
    }

    public void GotoTitle()
    {
        Application.LoadLevel("Title");
        // Time.timeScale is not reset by loading a scene, so this puts it back to 1 for the Title
        // scene.
        Time.timeScale = 1f;
    }


    public void GotoNormalMode()
    {
        optionEvent.Vibration();
        // MainPlay reads this flag through GameModeEvent and ContinueMenu, and GameModeEvent
        // clears both flags when Title loads again.
        GameModeValuables.normalMode = true;
        Application.LoadLevel("MainPlay");
    }


    public void GotoRankingMode()
    {
        optionEvent.Vibration();
        GameModeValuables.rankingMode = true;
        Application.LoadLevel("MainPlay");
    }


    public void Change_Credit()
    {
        // ChangePosition swaps each tween's endpoints, so every press plays the same slide in the
        // opposite direction.
        ChangePosition(title);
        ChangePosition(buttons);
        ChangePosition(credit);
        title.GetComponent<TweenPosition>().enabled = true;
        buttons.GetComponent<TweenPosition>().enabled = true;
        credit.GetComponent<TweenPosition>().enabled = true;
    }

    public void Change_Tutorial()
    {
        ChangePosition(title);
        ChangePosition(buttons);
        ChangePosition(tutorial);
        title.GetComponent<TweenPosition>().enabled = true;
        buttons.GetComponent<TweenPosition>().enabled = true;
        tutorial.GetComponent<TweenPosition>().enabled = true;

        // Opening always starts at page 1, and closing destroys whichever page is showing.
        isTutorial = !isTutorial;
        if (isTutorial)
        {
            tutorialPage = 1;
            PageInstantiate(tutorialPage);
        }
        else
        {
            PageDestroy(tutorialPage);
        }
    }

    public void Tutorial_Next()
    {
        if (tutorialPage < 4)
        {
            // The post-increment destroys the current page before moving on. For example, page 2
            // destroys "Shoot(Clone)", tutorialPage becomes 3, and tutorialPage3 is cloned. The
            // bound keeps the page within 1..4.
            PageDestroy(tutorialPage++);
            PageInstantiate(tutorialPage);
        }
    }

    public void Tutorial_Back()
    {
        if (tutorialPage > 1)
        {
            // This mirrors Tutorial_Next: the current page is destroyed, the number drops, and the
            // previous page is cloned, never going below 1.
            PageDestroy(tutorialPage--);
            PageInstantiate(tutorialPage);
        }
    }

    public void OprnLink_BGM()
    {
        url = "http://music.example/artist/album/";
        OpenLink(url);
    }

    public void OprnLink_Info()
    {
        url = "http://credits.example/more-info";
        OpenLink(url);
    }

    public void SaveOptionData()
    {
        // The toggle is the source of truth, and it is stored as 1 or 0 under "Vibration".
        OptionValuables.vibration = GameObject.Find("Toggle(Vibration)").GetComponent<UIToggle>().value;
        if (OptionValuables.vibration == true)
        {
            OptionValuables.savedVibration = 1;
        }
        else
        {
            OptionValuables.savedVibration = 0;
        }
        PlayerPrefs.SetInt("Vibration", OptionValuables.savedVibration);
    }

    public void LoadOptionData()
    {
        // Any stored value other than 1, including the 0 returned for a missing key, loads as off.
        if (PlayerPrefs.GetInt("Vibration") == 1)
        {
            OptionValuables.vibration = true;
        }
        else
        {
            OptionValuables.vibration = false;
        }

        GameObject.Find("Toggle(Vibration)").GetComponent<UIToggle>().value = OptionValuables.vibration;
    }

    void OpenLink(string url)
    {
        Application.OpenURL(url);
    }

    void ChangePosition(GameObject obj)
    {
        // The endpoints are swapped and written back through value and the Set…ToCurrentValue
        // calls. A tween from A to B becomes B to A, and the caller then enables it to play.
        Vector3 from, to, temp;
        from = obj.GetComponent<TweenPosition>().from;
        to = obj.GetComponent<TweenPosition>().to;
        temp = from;
        from = to;
        to = temp;

        obj.GetComponent<TweenPosition>().value = from;
        obj.GetComponent<TweenPosition>().SetStartToCurrentValue();
        obj.GetComponent<TweenPosition>().value = to;
        obj.GetComponent<TweenPosition>().SetEndToCurrentValue();
    }

    void PageInstantiate(int page)
    {
        switch (page)
        {
            case 1:
                // PageDestroy finds these clones by their "(Clone)" names, so each page prefab's
                // name must match its case there. Page numbers outside 1..4 do nothing.
                NGUITools.AddChild(tutorialBody, tutorialPage1);
                break;
            case 2:
                NGUITools.AddChild(tutorialBody, tutorialPage2);
                break;
            case 3:
                NGUITools.AddChild(tutorialBody, tutorialPage3);
                break;
            case 4:
                NGUITools.AddChild(tutorialBody, tutorialPage4);
                break;
        }
    }

    void PageDestroy(int page)
    {
        switch (page)
        {
            case 1:
                Destroy(GameObject.Find("Move(Clone)"));
                break;
            case 2:
                Destroy(GameObject.Find("Shoot(Clone)"));
                break;
            case 3:
                Destroy(GameObject.Find("FillGage(Clone)"));
                break;
            case 4:
                Destroy(GameObject.Find("Barrier(Clone)"));
                break;
        }
    }
}
