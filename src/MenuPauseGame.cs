/*
 * Runs one item of a sprite-based pause, confirm, ad, tutorial or win menu. Start picks a numeric
 * role from the GameObject's name and measures the sprite's size on screen. OnMouseUp and OnGUI
 * then branch on that role. Sprite clicks change static state on Sound, PlayGame and SaveGame.
 * OnGUI redraws labels and buttons beside the sprite every GUI event, sized from the measured
 * height and width. Taps on the music and sound-effect icons in a fixed alternating order also
 * advance a shared step counter, which sets PlayGame._Cheat when it reaches 20.
 */
using UnityEngine;

public class MenuPauseGame : MonoBehaviour {
	/// <summary>
	/// Role code. Start overwrites it only when the name matches one of its checks, so an unmatched
	/// object keeps its serialized value, which is 0 (music) by default.
	/// </summary>
	public int _id;
	public SpriteRenderer _SpriteRen;
	public GUIStyle smallFont;
	private Vector2 size;
	public Vector3 screenPosition;
	public Vector3 screenPositionOrigin;
	/// <summary>
	/// Sprite size in screen pixels, measured once in Start. Every font size and offset in OnGUI
	/// derives from these.
	/// </summary>
	public float hight,width;
	public bool setUp=true;
	/// <summary>
	/// Kept as a field, so between frames it holds whatever text was drawn last.
	/// </summary>
	private string label;
	// Use this for initialization
	void Start () {
		// The checks are separate ifs, so all of them run. Names are compared whole, so a name
		// like "Icon_Music (1)" matches none of them.
		if(gameObject.name.CompareTo("Icon_Music")==0)//soundMusic
		{
				_id=0;
		}
		if(gameObject.name.CompareTo("Icon_Sfx")==0)//soundSfx
		{
				_id=1;
		}
		
		if(gameObject.name.CompareTo("Leaderboard")==0)//leaderboard
		{
				_id=2;
		}
		if(gameObject.name.CompareTo("Restart")==0)//restart
		{
				_id=3;
		}
		if(gameObject.name.CompareTo("Exit")==0)//exit
		{
				_id=4;
		}
		if(gameObject.name.CompareTo("IconClose_IGM")==0)//IconClose_IGM
		{
				_id=5;
		}
		
		if(gameObject.name.CompareTo("bg_confirm")==0)//bg_confirm
		{
				_id=6;
		}
		if(gameObject.name.CompareTo("Rating")==0)//Rating
		{
				_id=7;
		}
		if(gameObject.name.CompareTo("Ads")==0)//Ads
		{
				_id=8;
		}
		if(gameObject.name.CompareTo("IconCloseAds")==0)//IconCloseAds
		{
				_id=9;
		}
		if(gameObject.name.CompareTo("KimCuongAds")==0)//KimCuongAds
		{
				_id=10;
		}
		if(gameObject.name.CompareTo("IconNext")==0)//IconNext
		{
				_id=11;
		}
		if(gameObject.name.CompareTo("TextTuto")==0)//TextTuto
		{
				_id=12;
		}
		if(gameObject.name.CompareTo("bg_win")==0)//bg_win
		{
				_id=13;
		}
		
		// Needs a SpriteRenderer on this object and a main camera, or the next lines throw.
		_SpriteRen=gameObject.GetComponent<SpriteRenderer>();
		// Projects the sprite's world-space top-left and bottom-right corners to screen pixels,
		// whose y axis points up.
		Vector3 topLeft=Camera.main.WorldToScreenPoint(new Vector3(_SpriteRen.bounds.min.x,_SpriteRen.bounds.max.y,0));
		Vector3 bottomRight=Camera.main.WorldToScreenPoint(new Vector3(_SpriteRen.bounds.max.x,_SpriteRen.bounds.min.y,0));
		// GUI coordinates grow downward, hence Screen.height minus y. The height is top minus
		// bottom, so a sprite spanning screen y 300 to 200 gives 100.
		Rect camRect=new Rect(topLeft.x,Screen.height-topLeft.y,bottomRight.x-topLeft.x,topLeft.y-bottomRight.y);
		hight=camRect.height;
		width=camRect.width;
	}
	void OnMouseUp()
	{
		if(_id==0)//soundMusic
		{
			Sound.SoundMusic=!Sound.SoundMusic;
			// Music taps count only at steps 0–4 and 10–14. Any other step resets the counter to
			// 0. So the full sequence is 5 music, 5 SFX, 5 music, 5 SFX taps.
			if(PlayGame._CheatStep<5||(PlayGame._CheatStep>=10&&PlayGame._CheatStep<15))
			{
				PlayGame._CheatStep++;
			}
			else
			{
				PlayGame._CheatStep=0;
			}
		}
		if(_id==1)//soundSfx
		{
			Sound.SoundSfx=!Sound.SoundSfx;
			// SFX taps count only at steps 5–9 and 15–19. The twentieth correct tap sets the flag,
			// which makes the music button read "Cheat".
			if((PlayGame._CheatStep>=5&&PlayGame._CheatStep<10)||(PlayGame._CheatStep>=15&&PlayGame._CheatStep<20))
			{
				PlayGame._CheatStep++;
				if(PlayGame._CheatStep==20)
				{
					PlayGame._Cheat=true;
				}
			}
			else
			{
				PlayGame._CheatStep=0;
			}
		}
		if(_id==3)//restart
		{
			PlayGame.ShowConfirmRestart();
		}
		if(_id==4)//exit
		{
			PlayGame.ShowConfirmExit();
		}
		if(_id==5)//// IconClose_IGM
		{
			PlayGame.ShowGame();
		}
		if(_id==7)//// Rating
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id="+"com.TS.HeroDefense");
		}
		if(_id==8)//// Ads
		{
			// Opens the link stored at index 2 of the current ad entry. _CountAds must be a valid
			// index into _NameInstall.
			Application.OpenURL(SaveGame.current._NameInstall[SaveGame.current._CountAds][2]);
		}
		if(_id==9)// IconCloseAds
		{
			PlayGame.ShowGame();
		}
		if(_id==11)// IconNext
		{
			// Advances to the next ad first, so ShowMyAds receives the updated index.
			SaveGame.current.ShowNextAds();
			PlayGame.ShowMyAds(SaveGame.current._CountAds);
		}
	}
	
	void OnGUI()
	{
		
		 // OnGUI runs several times per frame, so the style and screen position are rebuilt on
		 // each call to follow the object and screen size.
		 smallFont =new GUIStyle(GUI.skin.button);
		screenPositionOrigin=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		screenPosition=Camera.main.WorldToScreenPoint(screenPositionOrigin);
		// Flips y to GUI space, the same way as in Start.
		screenPosition.y=Screen.height-screenPosition.y;
		setUp=false;
		
		smallFont.font=AllGame.current.f;
		// The cast applies before the arithmetic: a height of 100.7 gives 100*2/3 = 66.
		smallFont.fontSize=(int)hight*2/3;
		// Changes the shared skin's label style. The change persists for later GUI calls and for
		// styles copied from that skin afterwards.
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		smallFont.normal.textColor = Color.white;
		smallFont.fontStyle=FontStyle.Bold;
		// Measured from the longer "Off" text, so the music and SFX buttons keep one fixed size
		// whichever label shows.
		size=smallFont.CalcSize(new GUIContent("Music : Off"));
		if(_id==0)//soundMusic
		{

			if(Sound.SoundMusic)
			{
				label="Music : On";
			}
			else
			{
				label="Music : Off";
			}
			if(PlayGame._Cheat)
			{
				label="Cheat";
			}
			// Placed one sprite-width right of the object's position and vertically centred on it:
			// 1.4 text heights tall, starting 0.7 above. GUI.Button returns true only on the call
			// that handles the click.
			if(GUI.Button(new Rect(screenPosition.x+width,screenPosition.y-0.7f*size.y,1*size.x,1.4f*size.y),label,smallFont))
			{
				Sound.SoundMusic=!Sound.SoundMusic;
				if(!Sound.SoundMusic)
				{
					Sound.Instance.SoundStop();
				}
				else
				{
					Sound.Instance.PlaySoundFX(16);
				}
			}
		}
		else if(_id==1)//soundSfx
		{
			if(Sound.SoundSfx)
			{
				label="SFX : On";
			}
			else
			{
				label="SFX : Off";
			}
			if(GUI.Button(new Rect(screenPosition.x+width,screenPosition.y-0.7f*size.y,1*size.x,1.4f*size.y),label,smallFont))
			{
				Sound.SoundSfx=!Sound.SoundSfx;
				if(Sound.SoundSfx)
				{
					Sound.Instance.PlaySoundFX(16);
				}
				if(PlayGame._Cheat)
				{
					GooglePlay.ShowLeaderboardCount();
				}
			}
		}
		else if(_id==6)//confirm
		{
			smallFont =new GUIStyle(GUI.skin.label);
			screenPositionOrigin=new Vector3(transform.position.x,transform.position.y,transform.position.z);
			screenPosition=Camera.main.WorldToScreenPoint(screenPositionOrigin);
			screenPosition.y=Screen.height-screenPosition.y;
			setUp=false;
			
			smallFont.font=AllGame.current.f;
			// Integer division again: a height of 100 gives font size 14.
			smallFont.fontSize=(int)hight/7;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			smallFont.normal.textColor = Color.white;
			smallFont.fontStyle=FontStyle.Bold;
			// For any other state the label is not reset and shows the previous text.
			if(PlayGame._stateGame==4)
			{
				label="Do you want exit ?";
			}
			if(PlayGame._stateGame==5)
			{
				label="Do you want restart ?";
			}
			if(PlayGame._stateGame==6)
			{
				label="Enemy in your city !";
			}
			size=smallFont.CalcSize(new GUIContent(label));
			// Centred horizontally, with its top 3/8 of the sprite height above the object's
			// position.
			UnityEngine.GUI.Label(new Rect(screenPosition.x-size.x/2,
			                               screenPosition.y-hight/4-hight/8,size.x,size.y),label, smallFont);
			if(PlayGame._stateGame==4||PlayGame._stateGame==5)
			{
				smallFont =new GUIStyle(GUI.skin.button);
				smallFont.font=AllGame.current.f;
				smallFont.fontSize=(int)hight/7;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				smallFont.normal.textColor = Color.white;
				smallFont.fontStyle=FontStyle.Bold;
				label="YES";
				size=smallFont.CalcSize(new GUIContent(label));
				// YES sits width/10 right of centre. NO below mirrors it to the left and reuses
				// YES's measured size, so both buttons match.
				if(GUI.Button(new Rect(screenPosition.x+width/10,
				                               screenPosition.y-hight/8,size.x,size.y),label, smallFont))
				{
					if(PlayGame._stateGame==4)
					{
						Application.Quit();
					}
					if(PlayGame._stateGame==5)
					{
						// Reloads the GamePlay scene to restart.
						Application.LoadLevel("GamePlay");
					}	
				}
				label="NO";
				if(GUI.Button(new Rect(screenPosition.x-width/10-size.x,
				                               screenPosition.y-hight/8,size.x,size.y),label, smallFont))
				{
					PlayGame.ShowIGM();
				}
			}
			else if(PlayGame._stateGame==6)
			{
				smallFont =new GUIStyle(GUI.skin.label);
				smallFont.font=AllGame.current.f;
				smallFont.fontSize=(int)hight/7;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				smallFont.normal.textColor = Color.white;
				smallFont.fontStyle=FontStyle.Bold;
				// The stored level is zero-based for display: a value of 0 shows "Level : 1".
				label="Level : "+(PlayGame._currentLevel.Get()+1);
				size=smallFont.CalcSize(new GUIContent(label));
				UnityEngine.GUI.Label(new Rect(screenPosition.x-size.x/2,
				                               screenPosition.y-hight/4,size.x,size.y),
				                      label, smallFont);
				
				smallFont =new GUIStyle(GUI.skin.button);
				smallFont.font=AllGame.current.f;
				smallFont.fontSize=(int)hight/7;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				smallFont.normal.textColor = Color.white;
				smallFont.fontStyle=FontStyle.Bold;
				label=" Restart ";
				size=smallFont.CalcSize(new GUIContent(" Restart "));
				if(GUI.Button(new Rect(screenPosition.x-size.x/2,
				                               screenPosition.y,size.x,size.y),label, smallFont))
				{
					Application.LoadLevel("GamePlay");
				}
				
			}
		}else if(_id==10)//KimCuong
		{
			// A 0 entry means this ad's reward has not been claimed. After a successful claim it
			// becomes 1, and later frames take the "Got it!" branch.
			if(SaveGame.current._isInstall[SaveGame.current._CountAds]==0)
			{
				smallFont =new GUIStyle(GUI.skin.button);
				smallFont.font=AllGame.current.f;
				smallFont.fontSize=(int)hight*2/3;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				smallFont.normal.textColor = Color.white;
				smallFont.fontStyle=FontStyle.Bold;

				label="Get "+SaveGame._BonusAds[SaveGame.current._CountAds]+" Diamon";
				size=smallFont.CalcSize(new GUIContent(label));
				if(GUI.Button(new Rect(screenPosition.x+width/2,screenPosition.y-size.y/2,size.x,size.y),label,smallFont))
				{
					// Pays out only if the app named at index 4 of the entry is found. Otherwise
					// the click does nothing.
					if(SaveGame.current.IsAppInstalled(SaveGame.current._NameInstall[SaveGame.current._CountAds][4]))
					{
						PlayGame._Diamon.Add(SaveGame._BonusAds[SaveGame.current._CountAds]);
						SaveGame.current._isInstall[SaveGame.current._CountAds]=1;
						// Saves both the diamond total and the claimed flag right away, so the
						// reward cannot be claimed again after a reload.
						SaveGame.current.SaveDiamon();
						SaveGame.current.SaveCountAds(SaveGame.current._CountAds);
						Sound.Instance.PlaySoundFX(16);
					}
				}
				smallFont =new GUIStyle(GUI.skin.label);
				smallFont.font=AllGame.current.f;
				smallFont.fontSize=(int)hight*2/3;
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				smallFont.normal.textColor = Color.green;
				smallFont.fontStyle=FontStyle.Bold;
				
				label="You want install this game to get diamon";
				size=smallFont.CalcSize(new GUIContent(label));
				UnityEngine.GUI.Label(new Rect(screenPosition.x-size.x/2,screenPosition.y+size.y,size.x,size.y),label,smallFont);
			}
			else
			{
				smallFont =new GUIStyle(GUI.skin.label);
				smallFont.font=AllGame.current.f;
				smallFont.fontSize=(int)hight*2/3;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				smallFont.normal.textColor = Color.white;
				smallFont.fontStyle=FontStyle.Bold;
				
				label="Got it!";
				size=smallFont.CalcSize(new GUIContent(label));
				// The click result is ignored, so this button only displays text.
				GUI.Button(new Rect(screenPosition.x+width/2,screenPosition.y-size.y/2,size.x,size.y),label,smallFont);
			}
		}
		// Starts a new if chain, so roles 12 and 13 are checked even after the chain above has
		// run.
		if(_id==12)//TextTuto
		{
				smallFont =new GUIStyle(GUI.skin.label);
				smallFont.font=AllGame.current.f;
				smallFont.fontSize=(int)hight*1/3;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				smallFont.normal.textColor = Color.white;
				smallFont.fontStyle=FontStyle.Bold;
			
				// The fallback text shows the raw tutorial number for any step outside 1–5.
				label="Got it!="+PlayGame._tutorial;
				if(PlayGame._tutorial==1)
				{
					label="Touch here to open list your army !";
				}
				if(PlayGame._tutorial==2)
				{
					label="Buy worker to get Gold. Cooldown will increase after earch.";
				}
				if(PlayGame._tutorial==3)
				{
					label="Buy army for your defense !";
				}
				if(PlayGame._tutorial==4)
				{
					label="Push him here!";
				}
				if(PlayGame._tutorial==5)
				{
					label="Touch here to show info/update you army !";
				}
				size=smallFont.CalcSize(new GUIContent(label));
				// Drawn as a button for its look only, since the click result is ignored.
				GUI.Button(new Rect(screenPosition.x-size.x/2,screenPosition.y-size.y/2,size.x,size.y),label,smallFont);
		}
		else if(_id==13)//win
		{
			smallFont =new GUIStyle(GUI.skin.label);
			screenPositionOrigin=new Vector3(transform.position.x,transform.position.y,transform.position.z);
			screenPosition=Camera.main.WorldToScreenPoint(screenPositionOrigin);
			screenPosition.y=Screen.height-screenPosition.y;
			setUp=false;
			
			smallFont.font=AllGame.current.f;
			smallFont.fontSize=(int)hight/7;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			smallFont.normal.textColor = Color.white;
			smallFont.fontStyle=FontStyle.Bold;
			label="YOU ARE WIN :)";
			size=smallFont.CalcSize(new GUIContent(label));
			UnityEngine.GUI.Label(new Rect(screenPosition.x-size.x/2,
			                               screenPosition.y-hight/4-hight/8,size.x,size.y),label, smallFont);
			smallFont =new GUIStyle(GUI.skin.label);
			smallFont.font=AllGame.current.f;
			smallFont.fontSize=(int)hight/7;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			smallFont.normal.textColor = Color.white;
			smallFont.fontStyle=FontStyle.Bold;
			label="Thank for your playing !";
			size=smallFont.CalcSize(new GUIContent(label));
			UnityEngine.GUI.Label(new Rect(screenPosition.x-size.x/2,
			                               screenPosition.y-hight/4,size.x,size.y),label, smallFont);
			smallFont =new GUIStyle(GUI.skin.button);
			smallFont.font=AllGame.current.f;
			smallFont.fontSize=(int)hight/7;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			smallFont.normal.textColor = Color.white;
			smallFont.fontStyle=FontStyle.Bold;
			label=" Restart ";
			size=smallFont.CalcSize(new GUIContent(" Restart "));
			if(GUI.Button(new Rect(screenPosition.x-size.x/2,
			                               screenPosition.y,size.x,size.y),label, smallFont))
			{
				// Menus are disabled and _lev is zeroed before the scene reloads.
				PlayGame.DisableAllMenu();
				PlayGame._lev=0;
				Application.LoadLevel("GamePlay");
			}
			
		}
	}
}
