/*
 * Wraps Unity's Social API, backed by Google Play Games, in a lazily created singleton that signs
 * the user in, shows achievement and leaderboard screens, posts level times and unlocks
 * achievements, copying results into PlayerPrefs. The first read of Instance activates the
 * platform and then either starts sign-in or stores the player name. A successful sign-in loads
 * achievements into a cached array that every completion check reads. Times go up as thousandths
 * of a stored float. Fetch steps a PlayerPrefs counter so that each call refreshes one board's
 * rank and best time. The 'Registered' pref is kept at 1 or 0 to match sign-in state.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

namespace GooglePlayGames {
public class GooglePlayManager {
	/// <summary>
	/// Set only by the Instance getter; as a static field of a plain class it outlives scene loads.
	/// </summary>
	private static GooglePlayManager instance = null;
	/// <summary>
	/// Shared by every LoadRank2 call: its id is overwritten per call, and Fetch does nothing while
	/// it is still loading.
	/// </summary>
	public ILeaderboard leaderboardi = UnityEngine.Social.CreateLeaderboard();
	public IAchievement achievementti = UnityEngine.Social.CreateAchievement();
	public static string scoret;
	
    public int levelid;
    /// <summary>
    /// These keys are fields of the most recent LoadRank2 call, and its LoadScores callback reads
    /// them when it runs, not when the call starts.
    /// </summary>
    public string levellbid;
    public string levelgcid;
	public string levelname;
    public string rank;
    public bool busy= false;
    public string leaderBoardID;
    public string levelidname;
    
	private static System.Action<bool> ow;
	/// <summary>
	/// Filled by ProcessLoadedAchievements; while it is null, every completion check returns false.
	/// </summary>
	private IAchievement[] loadedAchievements = null;

	public static GooglePlayManager Instance {
		get {
			if (instance == null)
            {
				// Initialize runs once, right after construction, so the first read of Instance is
				// what activates the platform and triggers sign-in.
				instance = new GooglePlayManager();
				instance.Initialize();
			}
			return instance;
		}
	}

    public void Initialize () {
        Debug.Log("singleton kuittaa");
        // Activates Play Games as Social.Active before Social.localUser is read; the later casts
        // of Social.Active to PlayGamesPlatform rely on this.
        PlayGamesPlatform.Activate();
        if (!IsUserAuthenticated()) {
			PlayerPrefs.SetInt("Registered", 0);
			// 'Registered' stays 0 until ProcessAuthentication reports the outcome.
			Social.localUser.Authenticate(ProcessAuthentication);
        }else{ 
			PlayerPrefs.SetInt("Registered", 1);
			PlayerName();
		}
	}
    
    public bool IsUserAuthenticated()
    {
    	// Logs each time no user is signed in, so guarded calls made before sign-in each produce a
    	// log line.
    	if (Social.localUser.authenticated)
    	{
    	  return true;
    	} else {
    	 Debug.Log("_User not Authenticated");
    	 return false;
    	}
    }
    
    public void ShowAchievementUI()
    {
        if (IsUserAuthenticated())
        {
            Social.ShowAchievementsUI();
        }
    }
    
    public void ShowLeaderboardUI()
    {
        if (IsUserAuthenticated())
        {
            Social.ShowLeaderboardUI();
        }
    }
    
    public void ShowScores(string levelcode)
    {
        if (IsUserAuthenticated())
        {
            // The level-code comparisons are independent ifs. An unknown code leaves levelidname
            // as set by an earlier call, and the board UI is still requested with that value.
            if (levelcode == "mall_time")
            {
               levelidname = "GPGS_ID_AQ";
            }
            if (levelcode == "suburbia_time")
            {
               levelidname = "GPGS_ID_Ag";
            }
            if (levelcode == "cemetery_time")
            {
               levelidname = "GPGS_ID_Aw";
            }
            if (levelcode == "highway_time")
            {
               levelidname = "GPGS_ID_BA";
            }
            if (levelcode == "square_time")
            {
               levelidname = "GPGS_ID_BQ";
            }
            if (levelcode == "global_time")
            {
               levelidname = "GPGS_ID_Bg";
            }
            if (levelcode == "oldtown_time")
            {
               levelidname = "GPGS_ID_Hg";
            }
            if (levelcode == "desert_time")
            {
               levelidname = "GPGS_ID_Hw";
            }
            if (levelcode == "arena_time")
            {
               levelidname = "GPGS_ID_IA";
            }
            if (levelcode == "airport_time")
            {
               levelidname = "GPGS_ID_IQ";
            }
            if (levelcode == "lap_time")
            {
               levelidname = "GPGS_ID_Nw";
            }
            if (levelcode == "beach")
            {
               levelidname = "GPGS_ID_SQ";
            }
            if (levelcode == "hockey")
            {
               levelidname = "GPGS_ID_Sw";
            }
             if (levelcode == "finland")
            {
               levelidname = "GPGS_ID_Ug";
            }
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(levelidname);
        }
    }
    
    public void UserInfo()
    {
    }
    
    public void SignOut()
    {
		((PlayGamesPlatform) Social.Active).SignOut();
		// Marks the user as signed out in prefs after the platform sign-out.
		PlayerPrefs.SetInt("Registered", 0);
    }
    
    public void PlayerName()
    {
		PlayGamesLocalUser user = new PlayGamesLocalUser(null);
		// Concatenating with an empty string turns a null user name into an empty string before it
		// is stored under 'RecordName'.
		string playerNameString = ""+user.userName;
		PlayerPrefs.SetString("RecordName", playerNameString);
	}
	
	public string LoadScores2(string levelname)
    {
        // The result starts with the board name and then gets a line saying whether the user was
        // signed in.
        string myScores = levelname+":\n";
        
        if (IsUserAuthenticated())
        {
            myScores = myScores+"auth ok\n";
            Social.LoadScores(levelname, (IScore[] scores) => {
                if (scores.Length > 0)
                {

                    foreach (IScore s in scores)
                    {
                        myScores = myScores+s.userID+" - "+ s.formattedValue+"\n";
                    }
                }
                else
                {
                    myScores = myScores+"scores fail";
                }
            });
        }
        else
        {
            myScores = myScores+"\nauth fail\n";
        }
        
        return myScores;
    }
	
	public void ReportScore(string levelcode)
	{
	    // The same level codes as ShowScores select leaderBoardID. Because it is a field, an
	    // unknown code reuses the board chosen by the last call.
	    if (levelcode == "mall_time")
            {
               leaderBoardID = "GPGS_ID_AQ";
            }
            if (levelcode == "suburbia_time")
            {
               leaderBoardID = "GPGS_ID_Ag";
            }
            if (levelcode == "cemetery_time")
            {
               leaderBoardID = "GPGS_ID_Aw";
            }
            if (levelcode == "highway_time")
            {
               leaderBoardID = "GPGS_ID_BA";
            }
            if (levelcode == "square_time")
            {
               leaderBoardID = "GPGS_ID_BQ";
            }
            if (levelcode == "global_time")
            {
               leaderBoardID = "GPGS_ID_Bg";
            }
            if (levelcode == "oldtown_time")
            {
               leaderBoardID = "GPGS_ID_Hg";
            }
            if (levelcode == "desert_time")
            {
               leaderBoardID = "GPGS_ID_Hw";
            }
            if (levelcode == "arena_time")
            {
               leaderBoardID = "GPGS_ID_IA";
            }
            if (levelcode == "airport_time")
            {
               leaderBoardID = "GPGS_ID_IQ";
            }
            if (levelcode == "lap_time")
            {
               leaderBoardID = "GPGS_ID_Nw";
            }
            if (levelcode == "beach")
            {
               leaderBoardID = "GPGS_ID_SQ";
            }
            if (levelcode == "hockey")
            {
               leaderBoardID = "GPGS_ID_Sw";
            }
            if (levelcode == "finland")
            {
               leaderBoardID = "GPGS_ID_Ug";
            }
	    
	    if (Social.localUser.authenticated)
        {
		// The level time is stored as a float under the level code itself and posted in
		// thousandths: 83.4567 becomes 83456.7 and rounds to 83457. Nothing is sent when signed
		// out, and the callback ignores the result.
		long scoreToPost = (long)Mathf.Round(PlayerPrefs.GetFloat(levelcode) * 1000f);
        Social.ReportScore(scoreToPost, leaderBoardID, success =>
        {
        });
		}
	}
	
	public void SubmitScoreById(string leaderboardId, long score)
	{
		// Posts the score unchanged, with no sign-in check.
		Social.ReportScore(score, leaderboardId, success =>
		{
		});
	}

	// Unlocks the achievement that Strings.GetAchievementID gives for the name.
	public void UnlockAchievementByName(string name)
	{
		// A progress of 100 marks the achievement complete; ReportAchievementProgress skips the
		// call if the cache already shows it done.
		ReportAchievementProgress(Seldetec.Strings.GetAchievementID(name), 100f);
	}

	public void Save()
	{
		// Writes PlayerPrefs to disk; LoadRank2's callback also saves on its own after writing
		// rank and time.
		PlayerPrefs.Save();
	}

	// Local call to check achievement status at runtime
	public bool CheckAchievement(string achievementID ) {
		// Only the cached list is consulted, so this returns false both before LoadAchievements
		// has finished and for IDs absent from the list.
		if(loadedAchievements != null) {
			foreach(IAchievement a in loadedAchievements) {
				if(a.id == achievementID) {
					if(a.completed) {
						return true;
					}
				}
			}
		}
		return false;
	}

	// Check a achievements progress, and update PlayerPrefs
	// Parameters
	//		achieveID - achievement ID to check
	public void CheckAchievementProgress(string achieveID) {
		// The achievement ID itself is the PlayerPrefs key, set to 1 or 0 from the cache; when
		// signed out the key is left unchanged.
		if(Social.localUser.authenticated){
		if(IsAchievementComplete(achieveID)){
			Debug.Log ("achievement " + achieveID + " IS completed");
			PlayerPrefs.SetInt (achieveID, 1);
		}else {
			Debug.Log ("achievement " + achieveID + " NOT completed");
			PlayerPrefs.SetInt (achieveID, 0);
		}
		}else{
			Debug.Log ("ERROR: user not authenticated");
		}
	}

	// Call to report achievement has been accomplished
	// Parameters:
	//		achievementID	-	achievement ID to report accomplished
	public void ReportAchievementProgress(string achievementID, float progressCompleted) {
		// Achievements the cache already shows as complete are not reported again. After a
		// successful report the cache is reloaded so that later checks see the new state. Failures
		// and signed-out calls do nothing.
		if (Social.localUser.authenticated)
        {
			if(!IsAchievementComplete(achievementID)){
				Social.ReportProgress(achievementID, progressCompleted, (bool success) => {                
				if(success == true) {
					LoadAchievements();
				}
				else {
				}
				});
        	}
		}else{
		}
	}

	//Call to load all the achievements for a user
	public void LoadAchievements() {
		// Asynchronous: the cache changes only when ProcessLoadedAchievements runs.
		Social.LoadAchievements(ProcessLoadedAchievements);
		
	}

public void Fetch()
	{
	    // Refreshes one board per call by stepping 'lb_helper' through 0 to 5. After code 5 the
	    // counter becomes 6, passes the >5 check and resets to 0, so global, mall, suburbia,
	    // cemetery, highway and square are visited in turn. A call while the leaderboard is
	    // loading neither loads nor advances the counter.
	    if (!IsUserAuthenticated())
        {
                return;
        }
        if (leaderboardi.loading){
        }else{
		LoadRank2(PlayerPrefs.GetInt("lb_helper"));
		PlayerPrefs.SetInt("lb_helper",PlayerPrefs.GetInt("lb_helper")+1);
		    if(PlayerPrefs.GetInt("lb_helper")>5){PlayerPrefs.SetInt("lb_helper",0);}
		}
	}
    
	public void LoadRank2(int levelcode)
	{
		// Codes 0 to 9 choose a level name; any other code keeps the levelname from the previous
		// call.
		if (levelcode == 0){
			levelname = "global";
		}else if (levelcode == 1){
			levelname = "mall";
		}else if (levelcode == 2){			
			levelname = "suburbia";
		}else if (levelcode == 3){
			levelname = "cemetery";
		}else if (levelcode == 4){
			levelname = "highway";
		}else if (levelcode == 5){
			levelname = "square";
		}else if (levelcode == 6){
			levelname = "oldtown";
		}else if (levelcode == 7){
			levelname = "desert";
		}else if (levelcode == 8){
			levelname = "arena";
		}else if (levelcode == 9){
			levelname = "airport";
		}
					
				// All keys derive from levelname, e.g. "desert" gives board name "desert_time"
				// (loaded as the board Strings.ConvertToID gives for it), pref "desert_gc_time" and
				// pref "desert_rank".
				levellbid = levelname+"_time";
				levelgcid = levelname+"_gc_time";
				rank = levelname+"_rank";
				// The placeholder shows until the load returns, and it stays if the user is not
				// signed in.
				PlayerPrefs.SetString(rank, "...");
					if (IsUserAuthenticated())
        {
					leaderboardi.id = Seldetec.Strings.ConvertToID(levellbid);
					string myRank = string.Empty;
					leaderboardi.LoadScores(result =>
						{
								// Ranks of 0 or below are shown as '#N/A'; otherwise, for example,
								// rank 12 becomes '#12'.
								if(leaderboardi.localUserScore.rank <=0){
								myRank = "#N/A";
								}else{
								myRank = "#"+leaderboardi.localUserScore.rank;
								}
						float store = leaderboardi.localUserScore.value;
						// Scores are posted in thousandths, so 83457 becomes 83.457.
						PlayerPrefs.SetFloat(levelgcid, store/1000);
						PlayerPrefs.SetString(rank, myRank);
						PlayerPrefs.Save();							  
						});
		}
	}

	/// <summary>
	/// Sign-in callback passed to Authenticate by Initialize. On success it also starts the
	/// achievement load that fills the cache.
	/// </summary>
	private void ProcessAuthentication(bool success) {
		if (success) {
			PlayerPrefs.SetInt("Registered", 1);
			LoadAchievements();
		} else {
			PlayerPrefs.SetInt("Registered", 0);
		}
	}

	//Call back function for handling loads the achievements
	private void ProcessLoadedAchievements (IAchievement[] achievements) {
		// The cache is replaced even by an empty array, after which every check returns false. The
		// count, or an error text, goes to 'debugAchievements'.
		loadedAchievements = achievements;
		if(achievements.Length == 0)
		{
			Debug.Log ("Error: no achievements found");
			PlayerPrefs.SetString("debugAchievements","Error: no achievements found");

		}
		else
		{
			Debug.Log ("Got " + achievements.Length + " achievements");
			PlayerPrefs.SetString("debugAchievements",""+achievements.Length + " achievements");
		}	
	}
	
	
	/// <summary>
	/// Same cache scan as CheckAchievement; ReportAchievementProgress and CheckAchievementProgress
	/// use it to decide what to do.
	/// </summary>
	private bool IsAchievementComplete(string achievementID) {
		if(loadedAchievements != null) {
			foreach(IAchievement a in loadedAchievements) {
				if(a.id == achievementID) {
					if(a.completed) {
						return true;
					}
				}
			}
		}
		return false;
	}
	
	//Get a achievement from achievement ID
	private IAchievement GetAchievement(string achievementID) {
		if(loadedAchievements != null) {
			foreach(IAchievement a in loadedAchievements) {
				if(a.id == achievementID) {
					return a;
				}
			}
		}
		return null;
	}
	
		private void ResetAchievementsHandler(bool status) {
		// On success the cache is dropped before the reload, so checks return false until the new
		// list arrives.
		if(status) {
			if(loadedAchievements != null) {
				loadedAchievements = null;
			}
			LoadAchievements();
		} else {
		}
	}
}
}
