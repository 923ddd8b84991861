/*
 * Activates Google Play Games as the Social platform and signs the user in on Start.
 * RankingTitleButton only opens the leaderboard. RankingButton first reports the current score and
 * opens the leaderboard only if the report succeeded.
 */
using UnityEngine;
using GooglePlayGames;

public class GooglePlayServices : MonoBehaviour
{
	const string m_LeaderboardID = "YOUR_LEADERBOARD_ID";
	
	// Use this for initialization
	void Start () 
	{
		print ( "Start" );
		PlayGamesPlatform.Activate();
		
		Social.localUser.Authenticate( ( bool success ) =>
            {
                Debug.Log("login :" + success);
			});
	}

    public void RankingTitleButton()
    {
        (Social.Active as PlayGamesPlatform).ShowLeaderboardUI(m_LeaderboardID);
    }
	
	public void RankingButton(){

        Social.ReportScore(ScoreManager.Instance.iScoreCount.Value, m_LeaderboardID, 
			( bool success ) => 
			{
				if( success )
				{
					print ( "Open LeaderboardUI" );
					(Social.Active as PlayGamesPlatform).ShowLeaderboardUI(m_LeaderboardID);
				}
			});
	}
}
