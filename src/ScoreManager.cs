/*
 * Builds the run's score and elapsed time every frame while isPlay is true, and shows them on the
 * HUD labels. The score comes from counters that other code sets through the properties, weighted
 * by the serialized point values. Once isPlay is false, both methods write their values to
 * PlayerPrefs and fill the result labels instead. The best score is kept under "BestScore" and is
 * replaced and shown in red when the run beats it.
 */
using UnityEngine;
using Cipher;

public class ScoreManager : UbhSingletonMonoBehavior<ScoreManager> {

	private float timer = 0;
	private float _lazerAttackTime = 0;
	private int _scretchCount = 0;
	private int _deleteMissieCount = 0;
	
	[SerializeField]
	private float timePoint = 1000;
	[SerializeField]
	private float scretchPoint = 500;
	[SerializeField]
	private float barrierPoint = 500;
	
	private int iMinutes = 0;
	private int iSeconds = 0;
	
	public CipherInt iScoreCount = new CipherInt(0);
	public CipherInt iBestScore = new CipherInt(0);
	private string sScoreCount = "000000";
	private string sBestScore = "000000";
	private string sMinute = "00";
	private string sSecond = "00";
	
	private bool _isPlay = true;
	
	[SerializeField]
	private UILabel scoreLabel;
	[SerializeField]
	private UILabel timeLabel;
	
	public int scretchCount{
		get { return _scretchCount; }
		set { _scretchCount = value; }
	}
	public int deleteMissileCount{
		get { return _deleteMissieCount; }
		set { _deleteMissieCount = value; }
	}
	
	public bool isPlay{
		get { return _isPlay; }
		set { _isPlay = value; }
	}
	
	public float lazerAttackTime{
		get { return _lazerAttackTime; }
		set { _lazerAttackTime = value;}
	}
	
	[SerializeField]
	private UILabel resultBestScoreLabel;
	[SerializeField]
	private UILabel resultScoreLabel;
	[SerializeField]
	private UILabel resultTimeLabel;
	
	protected override void Awake()
	{
		base.Awake();
		
	}
    // Use this for initialization
    void Start () {
		//ベストスコアをプレイヤープロパティに読込
		int iBestScore = PlayerPrefs.GetInt("BestScore", this.iBestScore.Value);

		// A stored 0, or no key (the default is iBestScore's starting 0), shows the same six zeros
		// the format would give.
		if (iBestScore == 0)
		{
			resultBestScoreLabel.text = "000000";
		}
		else
		{
			string sBestScore = iBestScore.ToString("000000");
			resultBestScoreLabel.text = "" + sBestScore;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		TimeCount();
		ScoreCount();
	}
	void ScoreCount()
	{
		// Runs on every frame after play stops; once BestScore has been saved as this score, later
		// frames no longer pass the comparison, so the red label is written only once and stays.
		if(!_isPlay)
		{
			PlayerPrefs.SetInt("Score", iScoreCount.Value);
			
			iBestScore.Value = PlayerPrefs.GetInt("BestScore", this.iBestScore.Value);
			resultScoreLabel.text = "" + sScoreCount;
			
			
			if( iScoreCount.Value > iBestScore.Value )
			{
				iBestScore.Value = iScoreCount.Value;
				PlayerPrefs.SetInt("BestScore", iBestScore.Value);
				resultBestScoreLabel.text = "[ff0000]" + sScoreCount+ "[-]";
			}
			
			return;
		}
		
		// For example, 3 scretches and 2 deleted missiles at 500 each plus 1.5 s of
		// lazerAttackTime at 1000 gives 4000, shown as "004000"; the format rounds fractions
		// (1234.6 becomes "001235") and does not cut values past six digits.
		float fScore = scretchCount * scretchPoint + deleteMissileCount * barrierPoint + lazerAttackTime * timePoint;
		sScoreCount = fScore.ToString("000000");
		iScoreCount.Value = int.Parse(sScoreCount);
		scoreLabel.text = "" + sScoreCount;
	}
	
	void TimeCount()
	{
		if(!_isPlay)
		{
			// Saved again on every frame while play is stopped.
			PlayerPrefs.SetInt("Minutes", iMinutes);
			PlayerPrefs.SetInt("Seconds", iSeconds);
			
			resultTimeLabel.text = "" + sMinute + ":" + sSecond;
			return;
		}
		
		// For example, a timer of 125.7 gives "02" and "05"; past 99 minutes the minute text grows
		// to three digits.
		timer += UbhTimer.Instance.DeltaTime;
		sMinute = Mathf.Floor(timer / 60).ToString("00");
		sSecond = Mathf.Floor(timer % 60).ToString("00");
		iMinutes = int.Parse(sMinute);
		iSeconds = int.Parse(sSecond);
		
		timeLabel.text = "" + sMinute + ":" + sSecond;
	}
}
