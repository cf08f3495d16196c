/*
 * Keeps persistent values in PlayerPrefs: the run counter, diamonds, best level and a flag per row
 * of _NameInstall, whose first column is that row's key. Each _Int is stored together with a
 * companion key named with Ex appended, and Loaddata only accepts a stored value that agrees with
 * it. PlayGame reads current in its Start.
 */
using UnityEngine;

 
public class SaveGame : MonoBehaviour {
	
	public static SaveGame current;
	public bool _isFirstLaugh;
		public int _countRun;
	public string[][] _NameInstall = {
    new string[] {"DbZombieAds",  "ZombieRun" , "https://play.google.com/store/apps/details?id=com.example.ZombieRun", "Sprite/Ads/Demo2", "com.example.ZombieRun"},
	new string[] {"DbNumberAds",  "MazeNumber" , "https://play.google.com/store/apps/details?id=com.example.MazeNumber", "Sprite/Ads/Maze", "com.example.MazeNumber"}
	};
	public int[] _isInstall ;
	public static string dbCoutRun ="T17";
	public int _CountAds;
	
	/// <summary>
	/// Returns the first row not flagged as installed and remembers it in _CountAds; -1 when every
	/// row is flagged.
	/// </summary>
	public int CheckShowAds()
	{
		for(int i=0; i<_NameInstall.Length; i++)
		{
		if(_isInstall[i] ==0)
		{_CountAds = i; return i ;}
		}
		return -1;
	}
	public void ShowNextAds()
	{
	// Wraps around: with two rows, 1 goes back to 0.
	_CountAds ++;
	if(_CountAds>=_NameInstall.Length){_CountAds =0;}
	}
	public static string dbDianon = "Diamon";///diamon
	public static string dbHighScore = "Score";

	public static int[] _BonusAds = new int[]{15, 15};

    void Start()
    {
    	current = this;
		// PlayerPrefs.GetInt gives 0 for a missing key, so a fresh install counts as a first
		// launch.
		_countRun = PlayerPrefs.GetInt(dbCoutRun);
		if(_countRun == 0){_isFirstLaugh = true;}
	    else{_isFirstLaugh = false;}

		_isInstall = new int[_NameInstall.Length];
		for(int i=0; i<_NameInstall.Length; i++)
		{
			_isInstall[i] = PlayerPrefs.GetInt(_NameInstall[i][0]);
		}
		
		_CountAds =0;
    }
	public void SaveAll()
    {
        SaveDiamon();
    }
    public void LoadAll()
    {
        LoadDiaon();
    }
    public void SaveScore()
    {
    	Savedata(PlayGame._HightLevel, dbHighScore);
    }
    public void LoadScore()
    {
    	PlayGame._HightLevel = Loaddata(dbHighScore);
    }
    public void SaveDiamon()
    {
        Savedata(PlayGame._Diamon, dbDianon);
    }
    public void LoadDiaon()
    {
        PlayGame._Diamon = Loaddata(dbDianon);
    }
    public void Savedata(_Int data, string name)
	{
	    PlayerPrefs.SetInt(name, data.Get());
		string nameEx = name + "Ex";
		PlayerPrefs.SetInt(nameEx, data.GetNativeEx());
	}
	public _Int Loaddata(string name)
	{
		int Money = PlayerPrefs.GetInt(name);
       	string nameEx = name + "Ex";
		int MoneyEx = PlayerPrefs.GetInt(nameEx);
		_Int A = gameObject.AddComponent<_Int>();
		A.Set(0);
		// A value is accepted if it equals the companion minus _Int.rad, on a first run, or when
		// it is 0; otherwise the result is -1 and _Int.Hack is raised.
		if(Money == MoneyEx - _Int.rad || _countRun ==0 || Money == 0)
		{
		A.Set(Money);
		}
		else
		{
		A.Set(-1);
		_Int.Hack = true;
		}
		return A;
	}
	public void SaveCountRun()
	{
	// The counter is raised before it is stored, so each call adds one run.
	_countRun ++;
    PlayerPrefs.SetInt(dbCoutRun, _countRun);
	}
    public void LoadCountRun()
	{
		_countRun = PlayerPrefs.GetInt(dbCoutRun);
	}
	public void SaveCountAds(int index)
	{
    PlayerPrefs.SetInt(_NameInstall[index][0], _isInstall[index]);
	}
    public void LoadCountAds(int index)
	{
		_isInstall[index] = PlayerPrefs.GetInt(_NameInstall[index][0]);
	}
	

	/// <summary>
	/// Asks the Android package manager for a launch intent for the package; a null result or a
	/// thrown exception both give false.
	/// </summary>
	public bool IsAppInstalled(string bundleID)
    {
        using AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
        Debug.Log(" ********LaunchOtherApp ");
        AndroidJavaObject launchIntent = null;
        //if the app is installed, no errors. Else, doesn't get past next line
        try
        {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
        }
        catch (System.Exception ex)
        {
            Debug.Log("exception" + ex.Message);
        }

        if (launchIntent == null)
            return false;

        launchIntent.Dispose();
        return true;
    }
}
