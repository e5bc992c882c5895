/*
 * Persistent singleton holding one run's state (score, zombie and civilian counts, laps,
 * checkpoints, screen borders and camera target) and linking game flow to AdManager. Start resets
 * the per-run flags and hides the banner; Loader calls it again when a scene reloads while the
 * manager still exists. GameOver shows the banner, counts the crash and lowers the ad counter, and
 * Restart shows an interstitial once CrashCounter has raised adTime. AdManager.Instance must exist
 * before Start runs.
 */
using UnityEngine;
public class GameManager : MonoBehaviour {
	public bool lukko;
	public int top = 0;
	public int bottom = 0;
	public int left = 0;
	public int right = 0;
	public int lapCount;
	public int crashCount;
	public bool adTime;
	public bool adPrepared;
	public int score;
	public int zombiescore;
	public int civilianscore;
    public float time;
	public float lapTime;
	public bool blocked;
	public bool gameOver;

	public int currentPrice = 99999;
	public string currentStage = "mall";
	public string currentVehicle = "vehicle";

	public bool restart;
	public bool manualRestart;

	public int bonusSumma = 750;
	public int bonusPorras = 30;
	public float bonusRajoitin = 1.767f;
	public int bonusHilut = 30;

	public int alkuMenu = 1;
	public int crashInterval = 13;
	public bool newRecord;

    public int currentCheckpoint;
    public string niceTime = "00:00.00";
    public float duration = 2.0f; 

	public Transform target;

    public bool gameStarted = true;

    public int checkpointAmount = 9;

	public bool shareScreen;
	public bool shareButtons;
	public float shareTolerance = 14.99f;
	
	
	    public void Awake()
	    {	if (Instance == null) 
		    {
			    Instance = this;
		    } else if (Instance != this) 
		    {
			    Destroy(gameObject);
		    }
		    DontDestroyOnLoad(gameObject);	
	    }
	
	    /// <summary>
	    /// Assigned in Awake; Loader checks it to choose between creating the prefab and re-running
	    /// Start.
	    /// </summary>
	    public static GameManager Instance = null;
		
	public void Lukitse(bool lukossa)
	{
		lukko = lukossa;
	}


	public void SetTarget(Transform focus)
	{
				target = focus;
				Debug.Log ("target is: " + target);

	}


    public void Start()
    {
        blocked = false;
        gameStarted = true;
        manualRestart = false;
		shareScreen = false;
		shareButtons = false;
        restart = false;
        PrepareAd();
        AdManager.Instance.PiilotaBanneri();

        currentCheckpoint = 0;
        lapCount = 0;
    }

    public void CurrentVehicle(string myVehicle)
    {
		currentVehicle = myVehicle;
    }

    public void Borders(int yla, int ala, int vasen, int oikee)
    {
		top = yla;
		bottom = ala;
		left = vasen;
		right = oikee;
    }

    public void Blocked()
    {
        blocked = true;
    }
	

    public void GameOver()
    {		
		AdManager.Instance.NaytaBanneri();
		gameOver = true;
		CrashCounter();	
		AdManager.Instance.NollaaRajoitin();
    }
	    
    public void Restart()
    {
		// Only CrashCounter sets adTime and AdTime clears it, so each raise yields at most one
		// interstitial.
		if(adTime)
		{
			AdTime();
		}
		
		restart = true;
    }
    
    public void PrepareAd()
    {
        Debug.Log("preparing ad");
    }

    public void AdTime()
    {
		AdManager.Instance.NaytaInterstitiaali();
		adTime = false;
    }
	
	public void XmasPresent(int points)
	{
		time += points;
	}
	
	public void ZombieScore(int points)
	{	
		zombiescore += points;
		
		// Zombie points also add to time, and the lifetime total is saved under "ZombieKillCount".
		time += points;
		
		PlayerPrefs.SetInt("ZombieKillCount", PlayerPrefs.GetInt("ZombieKillCount")+points);
	}

	public void CivilianScore(int points)
	{
		civilianscore += points;
	}

    public void Add(int points)
    {
        score += points;
    }

    public void Minus(int points)
    {
        score -= points;
    }
	
	public void Lap(int points)
	{
		lapCount += points;
	
		// "FullLap" is written once, on the first counted lap. "TrackMaster" is written once
		// lapCount passes 4, which is the fifth lap when each call adds 1.
		if(PlayerPrefs.HasKey("FullLap") == false)
		{
			PlayerPrefs.SetInt("FullLap", 1);
		}	
		
		if(lapCount > 4 && !PlayerPrefs.HasKey("TrackMaster"))
		{
			PlayerPrefs.SetInt("TrackMaster", 1);
		}
	}

    public void Reset()
    {
        score = 0;
		zombiescore = 0;
		civilianscore = 0;
		newRecord = false;
    }

    public void CrashCounter()
    {
        // With crashInterval 13, calls 1 to 13 count up and the thirteenth sets adTime; the
        // fourteenth resets to 0, so an ad is due once every 14 game overs.
        if (crashCount < crashInterval)
		{
			crashCount += 1;
		}
		else
		{
			crashCount = 0;
		}
		
		if(crashCount == crashInterval)
		{
			adTime = true;
		}
    }
	
	public void ReturnNormal()
	{
		Time.timeScale = 1.0f;
	}
}
