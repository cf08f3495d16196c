/*
 * Runs the in-game build icons. Each icon object takes its role from its GameObject name in
 * InitIcon, and icons 0 to 5 and 9 store themselves in the static _iconGames array, which
 * ShowLvel1 uses to show or hide them as a group. The main icon (-1) toggles the shared static
 * _showMain flag. While that flag is set, Update tints each icon from gold and cooldown values
 * held in PlayGame, and OnGUI draws the remaining cooldown seconds over it. Clicks go through
 * OnMouseUp, which hands off to Tutorial while a tutorial runs; otherwise it spawns a worker,
 * selects a unit type, opens the upgrade popup or calls other PlayGame screens.
 */
using UnityEngine;

public class IconGame : MonoBehaviour {

	/// <summary>
	/// Role of this icon. InitIcon overwrites it from the object name, but an object whose name
	/// matches none keeps its inspector value, and it is still stored in _iconGames if that value
	/// lies between 0 and 9.
	/// </summary>
	public int _id;
	/// <summary>
	/// Indexed by _id. Only slots 0 to 5 and 9 are filled, and ShowLvel1 reads exactly those seven,
	/// so each of those icons must have run InitIcon first. The array is created only when null, so
	/// a later scene reuses it and each icon overwrites its own slot.
	/// </summary>
	public static GameObject[] _iconGames;

	public static GameObject[] _iconGamesCung;


    /// <summary>
    /// Shared by every icon: true while the unit menu opened by the main icon is shown. Update only
    /// tints icons while it is set.
    /// </summary>
    public static bool _showMain = false;


	public SpriteRenderer _SpriteRen;
	/// <summary>
	/// On-screen height of the sprite in pixels, measured in Start and used to size the cooldown
	/// font.
	/// </summary>
	float hight;
	public Vector3 screenPosition;
	public  Vector2 size ;
	public GUIStyle smallFont;
	public float x0,y0;
	/// <summary>
	/// Makes OnGUI build the font and label rectangle only on its first call. The position is not
	/// recomputed after that, so later camera or icon moves do not move the label.
	/// </summary>
	public bool setUp = true;
	int secondsLeft;

	
	void Start()
	{
		// Every icon resets the shared flag, so the menu starts closed in a new scene.
		_showMain = false;
		_SpriteRen = gameObject.GetComponent<SpriteRenderer>();
		setUp = true;
		
		
		_SpriteRen = gameObject.GetComponent<SpriteRenderer>();
		// WorldToScreenPoint has a bottom-left origin, so Screen.height minus y converts to GUI's
		// top-left origin, and topLeft.y minus bottomRight.y gives the height in pixels.
		Vector3 topLeft    = Camera.main.WorldToScreenPoint(
			new Vector3(_SpriteRen.bounds.min.x,_SpriteRen.bounds.max.y,0));
		Vector3 bottomRight    = Camera.main.WorldToScreenPoint(
			new Vector3(_SpriteRen.bounds.max.x,_SpriteRen.bounds.min.y,0));
		
		Rect r = new Rect( topLeft.x, Screen.height-topLeft.y, bottomRight.x-topLeft.x, topLeft.y-bottomRight.y);
		
		hight = r.height;
		// InitIcon runs from Start, so an icon is registered only if its object is active when the
		// scene starts; icons 0 to 5 and 9 then deactivate themselves.
		InitIcon();

    }
	
	// Update is called once per frame
	void Update () {
		// Tinting runs on every third PlayGame._frameGame. Affordable with cooldown 0 or below
		// shows white, affordable with cooldown 4 or more shows half-transparent white, and
		// unaffordable shows purple. If the icon is affordable and its cooldown is between 0 and
		// 4, neither branch fires and the previous color stays.
		if(_showMain && PlayGame._frameGame%3 == 0)
		{
			if(_id >=0 && _id <=5)
			{
				if(PlayGame._Gold.Get() >= PlayGame._Cost.Get())
				{
					if(PlayGame._coodDownIcon[_id] <= 0)
					{
						_SpriteRen.color = Color.white;
					}
					if(PlayGame._coodDownIcon[_id]  >= 4.0f)
					{
						_SpriteRen.color = new Color32 (255, 255, 255, 120);
					}
				}
				else
				{
					_SpriteRen.color = new Color32 (105, 82, 180, 255);
				}
				
				
			}
			
			// The worker icon compares gold with Define._CostWorker and reads its cooldown from
			// slot 6 of _coodDownIcon, not slot 9.
			if(_id == 9)
            {
                if (PlayGame._Gold.Get() >= Define._CostWorker)
                {
                    if(PlayGame._coodDownIcon[6] <= 0)
                    {
                        _SpriteRen.color = Color.white;
                    }
                    if(PlayGame._coodDownIcon[6]  >= 4.0f)
                    {
                        _SpriteRen.color = new Color32 (255, 255, 255, 120);
                    }
                }
				else
				{
					_SpriteRen.color = new Color32 (105, 82, 180, 255);
				}
				
            }

		}


		// While the menu is closed, the main icon hides the group again every frame, so anything
		// that reactivates those icons is undone on the next Update.
		if(!_showMain && _id == -1)
		{
			ShowLvel1(false);
		}
    }

	void OnMouseUp()
	{
		// During a tutorial, clicks go only to Tutorial. Otherwise the unit selection is cleared
		// and the placement object is parked at y -10 before any branch runs.
		if(PlayGame.IsTutorial())
		{
			Tutorial();
			return;
		}
		
		
		
		//hien icon level 1
		PlayGame._OkToPush = false;
		PlayGame._ChooseTypePlayerGP = -1;
		PlayGame._GameObjecttemp.transform.position = new Vector3(0.0f,-10.0f,0.0f);
		
		// Ids 11 to 13 call ShowGame here whatever the game state; in state 0 they also reach the
		// branches below, which call it again.
		if(_id == 11 || _id == 12 || _id == 13)
		{
			PlayGame.ShowGame();
		}
		
		// Any other state, such as 1 while the upgrade popup is open, blocks every branch below.
		if(PlayGame._stateGame != 0)
		{
			
			return;
		}
		
		if(_id == -1)
		{
			
			
			{
				Sound.Instance.PlaySoundFX(16);
				if(PlayGame._stateGame == 0)
				{
					_showMain = !_showMain;
				}
				if(_showMain)
				{
					ShowLvel1(true);
				}
				else
				{
					ShowLvel1(false);
				}
			}
        }
        else if (_id == 9 && PlayGame._coodDownIcon[6] <= 0)
		{
			// The worker is spawned at once from pool object 3 at PlayGame.xCho, yCho, and its
			// cost is deducted. When cooldown slot 6 is above 0, the click skips this branch and
			// reaches the final else.
			if (PlayGame._Gold.Get() >= Define._CostWorker)
			{
				PlayGame._ChooseTypePlayerGP = 9;
				
				GameObject go = PoolPlayer.current.GetPoolObject (3);
				go.SetActive (true);
				
				go.transform.position = new Vector3 (PlayGame.xCho, PlayGame.yCho, 0.0f);

                PlayGame._GameObjecttemp.transform.position = new Vector3(0.0f,-10.0f,0.0f);
                PlayGame._Gold.Add(-1*Define._CostWorker);
				
				Sound.Instance.PlaySoundFX(9);
				
				PlayGame.SetCoolDown(_id);
				PlayGame._ChooseTypePlayerGP = -1;
				// IconMenuInGame adds this counter to the player list count for its population
				// label.
				PlayGame._numberWorker++;



			}
			else
			{
				PlayGame.ShowCoin();
			}

		}
        else if (_id == 10)
        {
            // State 1 makes this method and IconMenuInGame.OnMouseUp ignore later clicks until the
            // state returns to 0.
            PlayGame._stateGame = 1;
            Sound.Instance.PlaySoundFX(16);
            _showMain = false;
            ShowLvel1(false);

            PlayGame._OkToPush = false;
            PlayGame._ChooseTypePlayerGP = -1;

            PlayGame._GameObjecttemp.transform.position = new Vector3(0.0f, -10.0f, 0.0f);

            PlayGame._GameObjectPopUpUpdatePlayer.SetActive(true);
            PlayGame._GameObjectPopUpUpdatePlayer.transform.position = Camera.main.transform.position;
            // The popup is centred on the camera, with z forced to 0.
            PlayGame._GameObjectPopUpUpdatePlayer.transform.position = new Vector3(PlayGame._GameObjectPopUpUpdatePlayer.transform.position.x, PlayGame._GameObjectPopUpUpdatePlayer.transform.position.y, 0.0f);
            PlayGame._GameObjectPopUpUpdatePlayer.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);      

            // The banner is requested only when an Ads instance exists.
            if (Ads.Instance != null)
            {
                Ads.Instance.RequestBanner();
                Ads.Instance.ShowBaner();
            }

        }
        else if (_id == 11)
		{
			PlayGame.ShowGame();
		}
        else if (_id == 12 || _id == 13)
        {
            PlayGame.ShowGame();
        }
        else if (_id == 14)
        {
            _showMain = false;
            PlayGame.ShowIGM();
        }
        else
		{
			
            if (_id >= 0 && _id <= 5)
            {

                // Selecting a unit type only stores the choice, moves the placement object to x -6
                // and loads its animation; no gold is taken in this method. Clicks while the
                // cooldown is above 0 do nothing.
                if (PlayGame._coodDownIcon[_id] <= 0.0f)
                {
                    if (PlayGame._Gold.Get() >= PlayGame._Cost.Get())
                    {
                        PlayGame._GameObjecttemp.transform.position = new Vector3(-6.0f, 0.0f, 0.0f);
                        PlayGame._ChooseTypePlayerGP = _id;
                        PlayGame._tempClass.LoadAni(_id);
                    }
                    else
                    {
                        PlayGame.ShowCoin();
                    }
                }
            }
            else
            {
               
                // Any id outside 0 to 5 that reaches here, such as 9 on cooldown, only parks the
                // placement object.
                PlayGame._GameObjecttemp.transform.position = new Vector3(0.0f, -10.0f, 0.0f);
            }
        }
    }


    void OnGUI()
	{
		if((_id >=0 && _id <=5) || _id == 9)
		{
			if(setUp == true)
			{
				setUp = false;
				
				screenPosition = Camera.main.WorldToScreenPoint(transform.position);
				screenPosition.y = Screen.height - screenPosition.y;
				
				
				smallFont = new GUIStyle(GUI.skin.label);        
				smallFont.font = AllGame.current.f;
				// The cast binds before the division: a height of 47.9 gives 47, and 47 / 3 = 15
				// by integer division.
				smallFont.fontSize = (int)hight/3;
				smallFont.alignment = TextAnchor.MiddleCenter;		
				smallFont.fontStyle = FontStyle.Bold;
				smallFont.normal.textColor = Color.white; 
				
				// The box is sized from the sample text "100" and centred on the icon's screen
				// point by subtracting half its width and height.
				size = smallFont.CalcSize(new GUIContent("100"));
				
				x0 = screenPosition.x- size.x/2.0f;
				y0 = screenPosition.y- size.y/2.0f;			
			}
			
			
            if(_id == 9)
            {
                 secondsLeft = (int)PlayGame._coodDownIcon[6];
            }
            else
            {
                 secondsLeft = (int)PlayGame._coodDownIcon[_id];            
            }


			// The cast truncates, so a cooldown of 3.7 shows 3, while 0.6 becomes 0 and shows
			// nothing.
			if(secondsLeft > 0)
			{		
				GUI.Label(new Rect(x0,y0,size.x,size.y),string.Empty + (secondsLeft),smallFont);		
			}
			
		}
	}
	

	
	/// <summary>
	/// Icons 0 to 3 and 9 are shown when asked; icons 4 and 5 are hidden in both cases. Calling
	/// this while any of slots 0 to 5 or 9 is still null throws a NullReferenceException.
	/// </summary>
	public static void ShowLvel1(bool show)
	{
		if(show)
		{
			_iconGames[0].SetActive(true);
			_iconGames[1].SetActive(true);
			_iconGames[2].SetActive(true);
			_iconGames[3].SetActive(true);
			_iconGames[4].SetActive(false);
						
			_iconGames[5].SetActive(false);


            _iconGames[9].SetActive(true);
		}
		else
		{
			_iconGames[0].SetActive(false);
			_iconGames[1].SetActive(false);
			_iconGames[2].SetActive(false);
			_iconGames[3].SetActive(false);
			_iconGames[4].SetActive(false);
			
			_iconGames[5].SetActive(false);

            _iconGames[9].SetActive(false);
		}
	}
	
	public void Tutorial()
	{
		// A step machine on PlayGame._tutorial. Each step accepts one icon, moves the pointer
		// object _TayTutorial to the next icon and advances the counter. Values other than 1, 2,
		// 3, 5 and 6 do nothing here.
		if(PlayGame.IsTutorial())
		{
			if(PlayGame._tutorial == 1)
			{
				_showMain = true;
				if(_showMain)
				{
					ShowLvel1(true);
				}
				
				PlayGame._TayTutorial.transform.position = _iconGames[9].transform.position;
				
				PlayGame._tutorial = 2;
			}
			else if(PlayGame._tutorial == 2)
			{
                if (_id == 9)
                {
                    PlayGame._ChooseTypePlayerGP = -1;
                    PlayGame._OkToPush = false;

                    PlayGame._ChooseTypePlayerGP = 9;

                    GameObject go = PoolPlayer.current.GetPoolObject(3);
                    go.SetActive(true);

                    go.transform.position = new Vector3(PlayGame.xCho, PlayGame.yCho, 0.0f);

                    // The worker and its children go to sorting order 9, as do icon 0 and the
                    // Effect object, while this icon drops to 7, so the highlighted objects draw
                    // above lower orders.
                    go.GetComponent<SpriteRenderer>().sortingOrder = 9;

                    foreach (Transform child in go.transform)
                    {
                        child.gameObject.SetActive(true);
                        child.GetComponent<SpriteRenderer>().sortingOrder = 9;

                    }

                    Sound.Instance.PlaySoundFX(9);
                    PlayGame._GameObjecttemp.transform.position = new Vector3(0.0f,-10.0f,0.0f);
                    // Gold is deducted here without the affordability check used in OnMouseUp.
                    PlayGame._Gold.Add(-1*Define._CostWorker);
                    
                    PlayGame.SetCoolDown(_id);
                    
                    PlayGame._ChooseTypePlayerGP = -1;
                    
                    PlayGame._numberWorker++;

                    PlayGame._TayTutorial.transform.position = _iconGames[0].transform.position;

                    _iconGames[0].GetComponent<SpriteRenderer>().sortingOrder = 9;

                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 7;

                    GameObject.Find("Effect").GetComponent<SpriteRenderer>().sortingOrder = 9;
    

                    PlayGame._tutorial = 3;

                }

				
			}
			else if(PlayGame._tutorial == 3)
			{
				if(_id == 0)
				{
					PlayGame._GameObjecttemp.transform.position = new Vector3(-6.0f,0.0f,0.0f);
					PlayGame._GameObjecttemp.GetComponent<SpriteRenderer>().sortingOrder = 9;

                    _iconGames[0].GetComponent<SpriteRenderer>().sortingOrder = 7;

					PlayGame._ChooseTypePlayerGP = _id;
					PlayGame._tempClass.LoadAni(_id);
					
					PlayGame._TayTutorial.transform.position = new Vector3(0.2f,0.0f, 1.0f);
					PlayGame._tutorial = 4;

                    GameObject.Find("Dan").GetComponent<SpriteRenderer>().sortingOrder = 2;

                    foreach (Transform child in GameObject.Find("Dan").transform)
                    {
                        child.GetComponent<SpriteRenderer>().sortingOrder = 1;
                            
                    }


				}
				
			}
			else if(PlayGame._tutorial == 5)
			{
				if(_id == 10)
				{
					// Repeats the upgrade-popup branch of OnMouseUp without the sound, scale and
					// banner, and also hides the tutorial background.
					PlayGame._stateGame = 1;
					
					_showMain = false;
					ShowLvel1(false);
					
					PlayGame._OkToPush = false;
					PlayGame._ChooseTypePlayerGP = -1;
					
					PlayGame._GameObjecttemp.transform.position = new Vector3(0.0f,-10.0f,0.0f);
					                    
                    PlayGame._GameObjectPopUpUpdatePlayer.SetActive(true);
                    PlayGame._GameObjectPopUpUpdatePlayer.transform.position = Camera.main.transform.position;
                    PlayGame._GameObjectPopUpUpdatePlayer.transform.position = new Vector3(PlayGame._GameObjectPopUpUpdatePlayer.transform.position.x,PlayGame._GameObjectPopUpUpdatePlayer.transform.position.y,0.0f);

					PlayGame._BgTurorial.SetActive(false);
					
					PlayGame._TayTutorial.transform.position = GameObject.Find("IconClose").transform.position;
					
					PlayGame._tutorial = 6;
				}
			}
			else if(PlayGame._tutorial == 6)
			{
				if(_id == 11)
				{
					PlayGame._TayTutorial.SetActive(false);
									
					PlayGame._stateGame = 0;
					
					PlayGame._GameObjectPopUpUpdatePlayer.SetActive(false);
					
					// Moves the counter to 100, outside every step handled here, before the run
					// count is saved and the game screen shown.
					PlayGame._tutorial = 100;
					
					SaveGame.current.SaveCountRun();
					
					PlayGame.ShowGame();
				}
			}
			
			
		}
	}

	public void InitIcon()
	{

		
		if(_iconGames == null)
		{
			_iconGames = new GameObject[10];
		}
		
		// Names must match exactly (CompareTo returns 0). Icons 0 to 5 and 9 hide themselves so
		// the menu starts closed.
		if(this.gameObject.name.CompareTo("IconMain") == 0)
		{
			_id = -1;
		}
        if (this.gameObject.name.CompareTo("Icon1_9") == 0)
        {
            _id = 9;
            this.gameObject.SetActive(false);
        }
        if (this.gameObject.name.CompareTo("Icon1_1") == 0)
        {
            _id = 0;
            this.gameObject.SetActive(false);
        }
        if (this.gameObject.name.CompareTo("Icon1_2") == 0)
        {
            _id = 1;
            this.gameObject.SetActive(false);
        }
        if (this.gameObject.name.CompareTo("Icon1_3") == 0)
        {
            _id = 2;
            this.gameObject.SetActive(false);
        }
        if (this.gameObject.name.CompareTo("Icon1_4") == 0)
        {
            _id = 3;
            this.gameObject.SetActive(false);
        }

        if (this.gameObject.name.CompareTo("Icon1_5") == 0)
        {
            _id = 4;
            this.gameObject.SetActive(false);
        }
        if (this.gameObject.name.CompareTo("Icon1_6") == 0)
        {
            _id = 5;
            this.gameObject.SetActive(false);
        }
        if (this.gameObject.name.CompareTo("Icon_Update") == 0)
        {
            _id = 10;
        }
        if (this.gameObject.name.CompareTo("IconClose") == 0)
        {
            _id = 11;
        }
        if (this.gameObject.name.CompareTo("IconCloseCoin") == 0)
        {
            _id = 12;
        }
        if (this.gameObject.name.CompareTo("IconCloseDiamon") == 0)
        {
            _id = 13;
        }
        if (this.gameObject.name.CompareTo("Pause") == 0)
        {
            _id = 14;
        }

        // Ids -1 and 10 to 14 are not stored, so ShowLvel1 and Tutorial reach only icons 0 to 5
        // and 9 through the array.
        if (_id >= 0 && _id <= 9)
		{
			_iconGames[_id] = this.gameObject;
			
		}
	}
}
