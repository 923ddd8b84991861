/*
 * Plays the result screen's entrance when it starts. Five elements have their tween endpoints
 * swapped, so they run opposite to their configured direction. Each is reset to the new start
 * before all seven tweens, including gageImage and result left as configured, are enabled.
 */
using UnityEngine;

public class ResultEvent : MonoBehaviour {

    public GameObject result;
    public GameObject pauseImage;
    public GameObject scoreLabel;
    public GameObject timeLabel;
    public GameObject gageImage;
    public GameObject scoreImage;
    public GameObject timeImage;

    // Use this for initialization
    void Start () {
        ChangePosition(pauseImage);
        ChangePosition(scoreLabel);
        ChangePosition(timeLabel);
        ChangePosition(timeImage);
        ChangePosition(scoreImage);

        // ResetToBeginning puts each swapped tween back at its new start, so it plays the full
        // reversed path from there.
        pauseImage.GetComponent<TweenPosition>().ResetToBeginning();
        scoreLabel.GetComponent<TweenPosition>().ResetToBeginning();
        timeLabel.GetComponent<TweenPosition>().ResetToBeginning();
        timeImage.GetComponent<TweenPosition>().ResetToBeginning();
        scoreImage.GetComponent<TweenPosition>().ResetToBeginning();

        pauseImage.GetComponent<TweenPosition>().enabled = true;
        scoreLabel.GetComponent<TweenPosition>().enabled = true;
        timeLabel.GetComponent<TweenPosition>().enabled = true;
        gageImage.GetComponent<TweenPosition>().enabled = true;
        scoreImage.GetComponent<TweenPosition>().enabled = true;
        timeImage.GetComponent<TweenPosition>().enabled = true;
        result.GetComponent<TweenPosition>().enabled = true;

    }

    void ChangePosition(GameObject obj)
    {
        // This is the same swap as ButtonEvent's: a tween from A to B becomes B to A, written back
        // through value and the Set…ToCurrentValue calls.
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
}
