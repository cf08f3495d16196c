/*
 * Runs the main play scene. Awake caches scene objects and hides the popups, Start resets or loads
 * the economy and progress and sets up the tutorial, and Update drives wave spawning and unit
 * placement each frame while _stateGame is 0. Nearly all state is static, so other classes call
 * the popup methods, SetCoolDown and IsTutorial without an instance, but only after Awake and
 * Start have filled the fields those methods touch. A level ends once its last wave has spawned
 * and the enemy list is empty; the level counter then advances and the next wave table is used.
 * Placing a unit spends gold, raises the price by 10 and starts that icon's cooldown.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class PlayGame : MonoBehaviour {
   public static bool _Cheat;

	 public int _numberOneWave = 30;
	 /// <summary>
	 /// Text mesh that shows the current placement price; it is rewritten in Start and after each
	 /// placement.
	 /// </summary>
	 public GameObject _CostGameObject;
	 /// <summary>
	 /// Set in Awake from Define.Player.Length and used to size the per-unit arrays.
	 /// </summary>
	 public int _NumberPlayer ; 
	public static int _lev ;
	/// <summary>
	/// Index of the last wave spawned in the current level; -1 means none yet, so the first timer
	/// expiry makes it 0.
	/// </summary>
	public static int _wav ;
	public static int _CheatStep;
	/// <summary>
	/// -1 means no unit is chosen; PlaceMC also refuses type 9, and SetCoolDown maps 9 onto slot 6.
	/// </summary>
	public static int _ChooseTypePlayerGP = -1;

	/// <summary>
	/// Preview object that follows the pointer during a drag and is parked at y -10 after a
	/// placement.
	/// </summary>
	public static GameObject _GameObjecttemp;
	public static GameObject _GameObjectPopUpUpdatePlayer;
	public static int _IndexUpdateIcon;
	public static Cung _tempClass;
	/// <summary>
	/// Set by a press that can afford the chosen unit and cleared only by a release inside the map
	/// bounds.
	/// </summary>
	public static bool _OkToPush;
	public static _Int[] _levelSkill;
    public static _Int[][] _proPlayer;
    public static _Int _currentLevel;
    public static _Int _HightLevel;
	/// <summary>
	/// Seconds counted toward _MaxTimeWave; Update only adds to it while the field has no enemies
	/// and waves remain.
	/// </summary>
	public static float _currentTime;
    /// <summary>
    /// Cycles 0 to 19, one step per active frame.
    /// </summary>
    public static int _frameGame;

	public static float _MaxTimeWave = 10;///10s
	/// <summary>
	/// Placement bounds in world units; enemies also spawn at a random y between MIN_MAPY and
	/// MAX_MAPY.
	/// </summary>
	private float MAX_MAPY = 1.7f;
	private float MIN_MAPY = -2.5f;
	private float MIN_MAPX = -4f;
	private float MAX_MAPX =10f;
	public static float yMovang;
	public static float yCho;
	public static float xCho;
	public static int _numberWorker;
	public static int _numbeMC;
	public static _Int _Gold;
	public static _Int _Diamon;
	public static _Int _Cost;
	public static _Int _MaxDan;

	/// <summary>
	/// 0 is active play; 1 coin shop, 2 diamond shop, 3 menu, 4 exit confirm, 5 restart confirm, 6
	/// lose, 7 win or ads. Update skips all game logic for any value but 0.
	/// </summary>
	public static int _stateGame;
	/// <summary>
	/// Remaining cooldown in seconds per icon slot; a slot counts down only while above 0.
	/// </summary>
	public static float[] _coodDownIcon;

	/// <summary>
	/// 0 on a first launch and stepped through 1, 2, 4 and 5; 100 means no tutorial, which is what
	/// IsTutorial tests.
	/// </summary>
	public static int _tutorial; 
	public static GameObject _BgTurorial;
	public static GameObject _TayTutorial;

	public static GameObject _ShopCoin;
	public static GameObject _ShopDiamon;
	public static GameObject _IGM;
	public static GameObject _Confirm;
	public static GameObject _BGWin;
    public static GameObject _FreeDiamon;


	public static GameObject _MyAds;


	/// <summary>
	/// GameObject.Find returns only active objects, so each popup is found first and hidden right
	/// after; finding them later would return null.
	/// </summary>
	private void  Awake()
	{
	_stateGame =0;
		  _IndexUpdateIcon =0;
        _NumberPlayer = Define.Player.Length;
		// One more slot than there are unit types.
		_coodDownIcon = new float[_NumberPlayer +1];
		for(int i =0; i<_coodDownIcon.Length; i++)
		{
		_coodDownIcon[i] = 0;
		}
			_levelSkill = new _Int[_NumberPlayer]; 
			for(int i =0; i<_NumberPlayer; i++)
			{
				_levelSkill[i] = gameObject.AddComponent<_Int>();
				_levelSkill[i].Set(0);
			}

			_proPlayer = new _Int[_NumberPlayer][]; 
			for(int i =0; i<_NumberPlayer; i++)
			{
			
                _proPlayer[i] = new _Int[5];
                for(int j =0; j<5; j++)
			     {
                _proPlayer[i][j] = gameObject.AddComponent<_Int>();
				_proPlayer[i][j].Set(0);
				 }
				
			}



      	// Reference positions read once here and exposed through static fields.
      	yMovang = GameObject.Find("Movang").transform.position.y;
		yCho = GameObject.Find("Cho").transform.position.y;
		xCho = GameObject.Find("Cho").transform.position.x;
		_GameObjectPopUpUpdatePlayer = GameObject.Find("bg_update");
		_GameObjectPopUpUpdatePlayer.SetActive(false);


		_ShopCoin = GameObject.Find("BG_Shop_Coin");
		_ShopCoin.SetActive(false);
		_ShopDiamon = GameObject.Find("BG_Shop_Cash");
		_ShopDiamon.SetActive(false);
		_IGM = GameObject.Find("IGM");
		_IGM.SetActive(false);
		_Confirm = GameObject.Find("bg_confirm");
		_Confirm.SetActive(false);
		_FreeDiamon = GameObject.Find ("FreeDiamon");
		_FreeDiamon.SetActive(false);
		_BGWin = GameObject.Find("bg_win");
		_BGWin.SetActive(false);
	}
    void Start () {
	   _numberWorker =0;
	   _numbeMC = 0;
      _Cheat = false;
		_CheatStep =0;
        // _Diamon is created here and replaced again on the first-launch branch or by LoadAll, so
        // its value is always set before use.
        _Diamon = gameObject.AddComponent<_Int>();
        _Diamon.Set(0);
		_Cost = gameObject.AddComponent<_Int>();
		// The price starts at 300 and rises by 10 per placement, so after three placements it
		// reads 330.
		_Cost.Set(300);
		_CostGameObject.GetComponent<tk2dTextMesh>().text ="" + _Cost.Get();
		_CostGameObject.GetComponent<tk2dTextMesh>().Commit();
		_MaxDan = gameObject.AddComponent<_Int>();
        _MaxDan.Set(10);
		// Starting at -1 makes the first timer expiry raise it to 0, which runs the level-start
		// block in Update.
		_wav = -1;

//save and load data
		if(SaveGame.current._isFirstLaugh)
		{	
            _Diamon = gameObject.AddComponent<_Int>();
            _Diamon.Set(10);
            _HightLevel = gameObject.AddComponent<_Int>();
            _HightLevel.Set(0);
      		SaveGame.current.SaveDiamon();
			SaveGame.current.SaveScore();
			_tutorial = 0;
		}
		else
		{
             SaveGame.current.LoadAll();
      	     // Reading the run counter and then saving it stores it increased by one.
      	     SaveGame. current.LoadCountRun();
			 SaveGame.current.SaveCountRun();
             SaveGame.current.LoadScore();

			Sprite image;
            if(SaveGame.current._countRun %2==0)
            image = Resources.Load<Sprite>("Sprite/Map/NG_New");
			else
            image = Resources.Load<Sprite>("Sprite/Map/NG_New");
            GameObject.Find("Map").GetComponent<SpriteRenderer>().sprite= image;
			
			// 100 turns the tutorial off for returning players.
			_tutorial = 100;
			IconGame._showMain=true;
			if(IconGame._showMain)
			{
			IconGame.ShowLvel1(true);
			}
		if(Ads.Instance!=null)
			{
			Ads.Instance.ShowInterstitial();
			}
		}

		// Runs on both branches, so play starts without a banner.
		if(Ads.Instance!=null)
		{
		Ads.Instance.DestroyBanner();
		}
		

		Sound.Instance.PlaySoundBG(0);
		_currentLevel = gameObject.AddComponent<_Int>();
		_currentLevel.Set(0);
	    _currentTime =0;
        _frameGame = 0;
		_ChooseTypePlayerGP = -1;
		_IndexUpdateIcon =0;
		
//tustorial
		if(_tutorial==0)
		{
		_BgTurorial = GameObject.Find("BG_TranMain");
		_TayTutorial = GameObject.Find("TayTutorial");
		_BgTurorial.transform.position = new Vector3(0f, 0f, 0f);
		_tutorial =1;
		IconGame._showMain=true;
		if(IconGame._showMain)
		{
		IconGame.ShowLvel1(true);
		}
		_TayTutorial.transform.position = IconGame._iconGames[9].transform.position;
		_tutorial = 2;
		}
		else
		{
		_BgTurorial = GameObject.Find("BG_TranMain");
		_TayTutorial = GameObject.Find("TayTutorial");
		Destroy(_BgTurorial);
		Destroy(_TayTutorial);
		}



		_ChooseTypePlayerGP = -1;
		_Gold = gameObject.AddComponent<_Int>();
		// Gold is not loaded; every start begins with 2000.
		_Gold.Set(2000);

		// Actors already in the scene are registered so the wave logic counts them; a pre-placed
		// enemy keeps the wave timer stopped until it is removed from the list.
		GameObject[] Enemy = GameObject.FindGameObjectsWithTag("Enemy");///co the thay doi
		for(int i=0; i< Enemy.Length; i++)
		{
			AllGame.current._listEnemy.Add(Enemy[i].GetComponent<cActor>());
		}

		GameObject[] Player = GameObject.FindGameObjectsWithTag("Player");///co the thay doi
		for(int i=0; i< Player.Length; i++)
		{
			AllGame.current._listPlayer.Add(Player[i].GetComponent<cActor>());
		}

        _GameObjecttemp = GameObject.Find("PlayerTemp");
		_tempClass = _GameObjecttemp.GetComponent<Cung>();
        GooglePlay.PostCount(SaveGame.current._countRun);

        // Unity's null check also reports a destroyed object as null, so after a scene reload this
        // finds the new scene's copy.
        if(PlayGame._MyAds==null)
        {
			_MyAds = GameObject.Find("ImageAds");
			PlayGame._MyAds.SetActive(false);
        }
    	}

int waveTable;


/// <summary>
/// While a popup is open, its scale grows by 0.05 per frame until x passes 1; from the 0.5 set by
/// DisableAllMenu that takes about eleven frames.
/// </summary>
void Update () 
{
	if(_stateGame ==1)
	{
		if( _GameObjectPopUpUpdatePlayer.transform.localScale.x <=1)
		{
			_GameObjectPopUpUpdatePlayer.transform.localScale = new Vector3(_GameObjectPopUpUpdatePlayer.transform.localScale.x + 0.05f,_GameObjectPopUpUpdatePlayer.transform.localScale.y + 0.05f, 1);
		}
	}
	else if(_stateGame ==3)
	{
		if( _IGM.transform.localScale.x <=1)
		{
			_IGM.transform.localScale = new Vector3(_IGM.transform.localScale.x + 0.05f,_IGM.transform.localScale.y + 0.05f, 1f);
		}
	}

	if(_stateGame!=0)
	return;

	

	// The win test uses _lev from the previous frame; with 4 entries in Define.DataEnemy the game
	// is won on reaching level 20.
	if(_lev >= Define.DataEnemy.Length * 5)
	{
		ShowWin();
		return;
	}
    _frameGame ++;
    if(_frameGame>=20)
    {
        _frameGame = 0;
    }

	PlaceMC();

	_lev = _currentLevel.Get();
	
	 // Levels cycle through the wave tables; with 3 tables, level 7 uses table 1.
	 waveTable = _lev % Define._EnemyWaveLevel.Length;

	// During the tutorial the timer is never advanced, so no waves spawn.
	if(IsTutorial())
	{}
	else
	{
		// The next wave starts _MaxTimeWave seconds after the field is cleared, and the same delay
		// applies before wave 0 of each level.
		if( _wav < Define._EnemyWaveLevel[waveTable].Length-1 && AllGame.current._listEnemy.Count <=0)
		{
		_currentTime += Time.deltaTime;

		}
		else if(_wav >= Define._EnemyWaveLevel[waveTable].Length-1 &&  AllGame.current._listEnemy.Count <=0)
		{
			_wav = -1;
            if(_lev > _HightLevel.Get())
            {
                _HightLevel.Set(_lev);
      			SaveGame.current.SaveScore();
            }
        	GooglePlay.PostScore(_lev +1);
			
        	 _currentLevel.Add(1);
		}
	
		


	}

		
 	if(_currentTime>= _MaxTimeWave)
		{
		_wav++;
            _currentTime =0;
			// Wave 0 marks a new level: an interstitial on every tenth level, the music restarted
			// every fifth, and the free diamond offer from level 7 while the install bonus flag is
			// set.
			if(_wav ==0)
			{
			//QuangCao
				if(_currentLevel.Get()==18)
				{
				GooglePlay.LoginGooglePlay();
				}
				if(_currentLevel.Get()%10==0&&_currentLevel.Get()>=5)
				{
					
				if(Ads.Instance!=null)
				{
				Ads.Instance.ShowInterstitial();
				}
				}

				
				if(_currentLevel.Get()%5==0&&_currentLevel.Get()>=5)
				{
				Sound.Instance.PlaySoundBG(0);
				}
				if(_currentLevel.Get()>=7&& MyAds.current._IsBonusWhenIstallGame)
				{
				ShowFreeDiamon();
				}
			}
			
		
			// Spawning runs over several frames, so enemies of a wave arrive one by one.
			StartCoroutine(CreateEnemy(_lev, _wav));
			
		}

		for(int i =0; i <_coodDownIcon.Length; i++)
		{
			if(_coodDownIcon[i] >0)
			{
			
			// Dividing by timeScale turns scaled frame time back into real seconds, so cooldowns
			// run at the same speed when the game is sped up.
			_coodDownIcon[i] -= Time.deltaTime/Time.timeScale;
			}
			
		}
	}
    
	/// <summary>
	/// Type 9 shares slot 6; slot 6 grows with the worker count, e.g. with 4 workers it is the base
	/// plus 8, with 5 workers the base plus 25.
	/// </summary>
	public static void SetCoolDown(int type)
	{
        if(type == 9)
        {
            type = 6;
        }
        if(type == 6)
        {
            if(_numberWorker <=4)
            {
              _coodDownIcon[type] = Define._CoolDown[type] + _numberWorker * 2;
            }
            else
            {
              _coodDownIcon[type] = Define._CoolDown[type] + _numberWorker * 5;
            }
        }
        else
        {
		_coodDownIcon[type] = Define._CoolDown[type];
        }
	
	}
	
	/// <summary>
	/// Row 0 of a wave entry is the total count and the rest are enemy types; a row {12, 2, 3, 5}
	/// at level 25 gives 12/3 = 4 plus 25/10 = 2, so 6 of each type, spawned 0.2 s apart. It reads
	/// the waveTable field that Update sets.
	/// </summary>
	IEnumerator CreateEnemy (int level, int wav  ) 
	{

		 int NumberTypeEnemy = Define._EnemyWaveLevel[waveTable][wav].Length-1;
		 int NumberEnemyOneType = Define._EnemyWaveLevel[waveTable][wav][0]/NumberTypeEnemy;
		// A count of 1 marks a boss wave, which gets no level bonus.
		if(Define._EnemyWaveLevel[waveTable][wav][0] != 1)
		{
		NumberEnemyOneType += level/10;
		}

		for(int i =1; i<=NumberTypeEnemy;i++)
		{
			for(int j=0; j< NumberEnemyOneType;j++)
			{
				GameObject g =PoolPlayer.current.GetPoolObject(1);	
				g.SetActive(true);
				float offy = UnityEngine.Random.Range(MIN_MAPY, MAX_MAPY);
				// z copies y so depth follows the vertical position.
				g.transform.position = new Vector3(12f, offy, offy);
				cActor c = g.GetComponent<cActor>();
				
				if(Define._EnemyWaveLevel[waveTable][wav][0] == 1)
				{
					c._isBoss =true;
				// Bosses enter on the centre line.
				g.transform.position = new Vector3(12f, 0f, offy);
				}
				else
				{
				c._isBoss = false;
				}

					// The enemy strength tier is level divided by the number of wave tables, so it
					// rises once per full cycle through the tables; the listed type raises it further.
					c._type = Define._EnemyWaveLevel[waveTable][wav][i];
					c.SetUp(level / Define._EnemyWaveLevel.Length);
							
				AllGame.current._listEnemy.Add(c);
				yield return new WaitForSeconds(0.2f);
				}
		}
		
	}
	

    /// <summary>
    /// Hides every popup and the main icons but leaves _stateGame alone; each caller sets it after
    /// this. The menu scale is reset to 0.5 so it grows again when reopened.
    /// </summary>
    public static void DisableAllMenu()
    {
	if(Ads.Instance!=null)
	{
	Ads.Instance.DestroyBanner();
	}
		_CheatStep =0;
		 _GameObjectPopUpUpdatePlayer.SetActive(false);
		  _ShopCoin.SetActive(false);
		   _ShopDiamon.SetActive(false);
		    _IGM.SetActive(false);
			_IGM.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			_Confirm.SetActive(false);
			_MyAds.SetActive(false);
		    _BGWin.SetActive(false);
			IconGame._showMain=false;
			IconGame.ShowLvel1(false);
			
    }
    /// <summary>
    /// Leaves _stateGame at its current value, so play continues behind the offer.
    /// </summary>
    public void ShowFreeDiamon()
    {
        _FreeDiamon.SetActive(true);
    }
    

	/// <summary>
	/// Each Show method hides everything, centres its popup on the camera with z at 0 and sets the
	/// state that pauses Update.
	/// </summary>
	public static void ShowMyAds(int indexAds)
	{
	Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_MyAds.SetActive(true);
        _MyAds.transform.position = Camera.main.transform.position ;
		_MyAds.transform.position = new Vector3(_MyAds.transform.position.x, _MyAds.transform.position.y, 0f);
		// Shares state 7 with the win screen.
		_stateGame = 7;
		IconGame._showMain=false;
		IconGame.ShowLvel1(false);
	}
	public static void ShowCoin()
	{
	Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_ShopCoin.SetActive(true);
        _ShopCoin.transform.position = Camera.main.transform.position ;
		_ShopCoin.transform.position = new Vector3(_ShopCoin.transform.position.x, _ShopCoin.transform.position.y, 0f);
		_stateGame = 1;
	}
	public static void ShowDiamon()
	{
	Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_ShopDiamon.SetActive(true);
        _ShopDiamon.transform.position = Camera.main.transform.position ;
		_ShopDiamon.transform.position = new Vector3(_ShopDiamon.transform.position.x, _ShopDiamon.transform.position.y, 0f);
		_stateGame = 2;
	}
	public static void ShowIGM()
	{
		Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_IGM.SetActive(true);
		_IGM.transform.position = Camera.main.transform.position;
	    _IGM.transform.position = new Vector3(_IGM.transform.position.x, _IGM.transform.position.y, 0f);
		_stateGame = 3;
		if(Ads.Instance!=null)
		{
		Ads.Instance.RequestBanner();
		Ads.Instance.ShowBaner();
		}
	}

	/// <summary>
	/// Exit, restart and lose all reuse _Confirm; the state value 4, 5 or 6 tells which one is
	/// showing.
	/// </summary>
	public static void ShowConfirmExit()
	{
		Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_Confirm.SetActive(true);
	    _Confirm.transform.position = Camera.main.transform.position;
		_Confirm.transform.position = new Vector3(_Confirm.transform.position.x, _Confirm.transform.position.y, 0f);
		_stateGame = 4;
		if(Ads.Instance!=null)
		{
		Ads.Instance.RequestBanner();
        Ads.Instance.ShowBaner();
		}
	}
	
	public static void ShowConfirmRestart()
	{
		Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_Confirm.SetActive(true);
	    _Confirm.transform.position = Camera.main.transform.position;
		_Confirm.transform.position = new Vector3(_Confirm.transform.position.x, _Confirm.transform.position.y, 0f);
		_stateGame = 5;
		if(Ads.Instance!=null)
		{
		Ads.Instance.RequestBanner();
		Ads.Instance.ShowBaner();
		}
	}

	public static void ShowLose()
	{
		Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_Confirm.SetActive(true);
	    _Confirm.transform.position = Camera.main.transform.position;
		_Confirm.transform.position = new Vector3(_Confirm.transform.position.x, _Confirm.transform.position.y, 0f);
		_stateGame = 6;
		if(Ads.Instance!=null)
		{
		Ads.Instance.RequestBanner();
		Ads.Instance.ShowBaner();
		}



	}
	
	public static void ShowWin()
	{
		Sound.Instance.PlaySoundFX(16);
		DisableAllMenu();
		_BGWin.SetActive(true);
	    _BGWin.transform.position = Camera.main.transform.position;
		_BGWin.transform.position = new Vector3(_BGWin.transform.position.x, _BGWin.transform.position.y, 0f);
		if(Ads.Instance!=null)
		{
		Ads.Instance.RequestBanner();
		Ads.Instance.ShowBaner();
		}
		_stateGame = 7;
	}
	

    /// <summary>
    /// Returns to state 0, so Update resumes waves and placement.
    /// </summary>
    public static void ShowGame()
   {
	  	DisableAllMenu();
		_stateGame = 0;
		IconGame._showMain=true;
		IconGame.ShowLvel1(true);
   }

   /// <summary>
   /// Drag-and-drop placement: a press arms it, the preview follows the pointer while held, and a
   /// release inside the bounds places the unit.
   /// </summary>
   public void PlaceMC()
	{
        
	
      
		if(_OkToPush && Input.GetMouseButton(0))
        {

			Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(worldPoint.x < MAX_MAPX && worldPoint.x >= MIN_MAPX &&  worldPoint.y <= MAX_MAPY && worldPoint.y >= MIN_MAPY)
			{
					// The loop breaks after the first child, so only that child is tinted white
					// inside the bounds or red outside.
					foreach (Transform childrens in _GameObjecttemp.transform)
					{
					childrens.gameObject.GetComponent<SpriteRenderer>().color = Color.white;
					break;
					}
			}
			else
			{
			foreach (Transform childrens in _GameObjecttemp.transform)
			{
			childrens.gameObject.GetComponent<SpriteRenderer>().color = Color.red;
			break;
			}
			}
		
    		_GameObjecttemp.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            _GameObjecttemp.transform.position = new Vector3(_GameObjecttemp.transform.position.x, _GameObjecttemp.transform.position.y, _GameObjecttemp.transform.position.y);
             
        }
		// A press arms placement only with a real unit chosen and enough gold for the current
		// price.
		if(Input.GetMouseButtonDown(0) && _ChooseTypePlayerGP != -1  && _ChooseTypePlayerGP != 9 && _Gold.Get() >= _Cost.Get())
		{
		_OkToPush = true;
        }
		if(Input.GetMouseButtonUp(0) && _OkToPush)
		{


			Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(worldPoint.x < MAX_MAPX && worldPoint.x >= MIN_MAPX &&  worldPoint.y <= MAX_MAPY && worldPoint.y >= MIN_MAPY)
			{
			_OkToPush = false;
			_GameObjecttemp.transform.position = new Vector3(0f, -10f, 0f);

			// Pool index 0 holds player units and index 1 enemies.
			GameObject g =PoolPlayer.current.GetPoolObject(0);	
			g.SetActive(true);
			g.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            g.transform.position = new Vector3(g.transform.position.x, g.transform.position.y, g.transform.position.y);
			cActor c = g.GetComponent<cActor>();
			c.SetUp(_ChooseTypePlayerGP);
			c._type = _ChooseTypePlayerGP;
			AllGame.current._listPlayer.Add(c);

			// With 2000 gold and a price of 300, gold becomes 1700 and the price 310.
			_Gold.Add(-1* _Cost.Get());
			_Cost.Add(10);

			_CostGameObject.GetComponent<tk2dTextMesh>().text ="" + _Cost.Get();
			_CostGameObject.GetComponent<tk2dTextMesh>().Commit();
			// Placement sounds start at index 10, one per unit type.
			Sound.Instance.PlaySoundFX(10+_ChooseTypePlayerGP);

			SetCoolDown(_ChooseTypePlayerGP);
			_ChooseTypePlayerGP =-1;
			// Tutorial step 4 moves the hand to the upgrade icon, lifts that icon's sort order
			// above the overlay and advances to step 5.
			if(_tutorial==4)
			{
			_TayTutorial.transform.position = GameObject.Find("Icon_Update").transform.position;
			GameObject.Find("Icon_Update").GetComponent<SpriteRenderer>().sortingOrder=9;
			_tutorial = 5;
			}
            _numbeMC ++;
			}
        }
    }
    
	public static bool IsTutorial()
	{
	if(_tutorial != 100)
	{return true;}
	else
	{return false;}
	}
}
