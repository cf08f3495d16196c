/*
 * Drives the HUD icons. Start picks each icon's role from its GameObject name, Update rebuilds its
 * text from PlayGame and AllGame values every frame, and OnGUI draws that text centred on the icon
 * in a font scaled to the sprite's on-screen height. OnMouseUp clicks cycle game speed or open the
 * coin, diamond or ad screens; with PlayGame._Cheat set, they add a level or gold instead.
 * Tutorial mode blocks every click, and a game state other than 0 blocks all but the first id 6
 * call.
 */
using System;
using UnityEngine;


public class IconMenuInGame : MonoBehaviour
{
    Sprite[] speedSprites;
    int _id;
    int _speedGame;
    GUIStyle smallFont;
    SpriteRenderer _SpriteRen;
    Vector2 size;
    Vector3 screenPosition, screenPositionOrigin;

    float hight;
    float width;
    string label;
    float x0, y0;
    float x1, y1;


    bool setUp = true;




    // Use this for initialization
    void Start()
    {
        // An object whose name matches none keeps -1, so it draws and handles nothing.
        _id = -1;
        if (gameObject.name.CompareTo("Speed") == 0)
        {

            // Sprites 0 to 2 of this sheet pair with speeds 1, 1.5 and 2. Time.timeScale is
            // global, so resetting it here stops a speed from an earlier scene carrying over.
            speedSprites = Resources.LoadAll<Sprite>("Sprite/Icon/Speed/Speed");
            gameObject.GetComponent<SpriteRenderer>().sprite = speedSprites[0];
            _speedGame = 0;
            _id = 0;
            Time.timeScale = 1.0f;

        }
        if (gameObject.name.CompareTo("Icon_Level") == 0)
        {
            _id = 1;
        }
        if (gameObject.name.CompareTo("Icon_Gold") == 0)
        {
            _id = 2;
        }
        if (gameObject.name.CompareTo("Icon_Cash") == 0)
        {
            _id = 3;
        }
        if (gameObject.name.CompareTo("Icon_Time") == 0)
        {

            _id = 4;
        }
        if (gameObject.name.CompareTo("FreeDiamon") == 0)
        {
            _id = 5;
        }
        if (gameObject.name.CompareTo("FreeDiamon1") == 0)
        {
            _id = 6;
            // This icon stays visible only when MyAds.current._IsBonusWhenIstallGame is set.
            if(!MyAds.current._IsBonusWhenIstallGame)
            {
                gameObject.SetActive(false);
            }
        }
        if (gameObject.name.CompareTo("Icon_Dan") == 0)
        {
            _id = 7;
        }



        _SpriteRen = gameObject.GetComponent<SpriteRenderer>();
        Vector3 topLeft = Camera.main.WorldToScreenPoint(
            new Vector3(_SpriteRen.bounds.min.x, _SpriteRen.bounds.max.y, 0));
        Vector3 bottomRight = Camera.main.WorldToScreenPoint(
            new Vector3(_SpriteRen.bounds.max.x, _SpriteRen.bounds.min.y, 0));

        // Screen.height minus y flips the bottom-left origin of WorldToScreenPoint to GUI's
        // top-left origin.
        Rect r = new Rect(topLeft.x, Screen.height - topLeft.y, bottomRight.x - topLeft.x, topLeft.y - bottomRight.y);

        hight = r.height;
        width = r.width;
    }

    // Update is called once per frame
    void Update()
    {
        if (_id == 4)
        {
            // Whole seconds left in the wave, truncated: _MaxTimeWave 30 and _currentTime 12.4
            // give 17.6, shown as "Next:17s".
            float time = PlayGame._MaxTimeWave - PlayGame._currentTime;            
            label = "Next:" + ((int)(time)) + "s";
        }
        if (_id == 1)
        {
            // One is added for display, so a stored 0 shows as "Level: 1".
            label = "Level: " + (PlayGame._currentLevel.Get() + 1);
        }
        if (_id == 2)
        {
            label = "" + (PlayGame._Gold.Get());
        }
        if (_id == 3)
        {
            label = "" + (PlayGame._Diamon.Get());
        }
        if (_id == 7)
        {
            // For example, 12 players plus 3 workers shows "15/20".
            label = "" + (AllGame.current._listPlayer.Count+PlayGame._numberWorker)+"/20";
        }
    }









    void OnGUI()
    {
        if (setUp == true)
        {
            screenPositionOrigin = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            screenPosition = Camera.main.WorldToScreenPoint(screenPositionOrigin);
            screenPosition.y = Screen.height - screenPosition.y;
            setUp = false;

            smallFont = new GUIStyle(GUI.skin.label);
            smallFont.font = AllGame.current.f;

            // The cast binds first: a height of 47.9 gives 47 * 2 / 3 = 31 by integer division.
            smallFont.fontSize = (int)hight * 2 / 3;

            GUI.skin.label.alignment = TextAnchor.MiddleCenter;


            smallFont.normal.textColor = Color.white;
            smallFont.fontStyle = FontStyle.Bold;

            // Sizes come from sample strings and are fixed after this first call; ids 0, 5 and 6
            // draw no label.
            if (_id == 4)
                size = smallFont.CalcSize(new GUIContent("Next:990"));
            if (_id == 1)
            {
                size = smallFont.CalcSize(new GUIContent("Level:1000"));
            }
            if (_id == 2)
                size = smallFont.CalcSize(new GUIContent("10000"));
            if (_id == 3)
                size = smallFont.CalcSize(new GUIContent("100000"));


            if (_id == 7)
                size = smallFont.CalcSize(new GUIContent("100/100"));


            x0 = screenPosition.x-size.x/2.0f;
            y0 = screenPosition.y - 0.5f * size.y;

            x1 = size.x;
            y1 = size.y;

        }
        if (_id == 1)
        {
            GUI.Label(new Rect(x0, y0, x1, y1), label, smallFont);
        }
        if (_id == 2)
        {        
            GUI.Label(new Rect(x0, y0, x1, y1), label, smallFont);

        }
        if (_id == 3)
        {
            GUI.Label(new Rect(x0, y0, x1, y1), label, smallFont);
        }
        if (_id == 7)
        {
            // The population label is measured again every frame, so it stays centred as its text
            // length changes.
            size = smallFont.CalcSize(new GUIContent(label));
            x0 = screenPosition.x - size.x / 2.0f;
            y0 = screenPosition.y - 0.5f * size.y;
            x1 = size.x;
            y1 = size.y;
            GUI.Label(new Rect(x0, y0, x1, y1), label, smallFont);
        }
        if (_id == 4)
        {
            // The wave timer shows only while no enemies are alive.
            if (AllGame.current._listEnemy.Count <= 0)
            {
                GUI.Label(new Rect(x0, y0, x1, y1), label, smallFont);
            }
        }
    }

    void OnMouseUp()
    {
        // This runs before the tutorial and state checks; ShowMyAds sets the state to 7, so the state
        // check below returns before the branch at the end opens the same ad again.
        if(_id ==6)
        {
            if(!PlayGame.IsTutorial())
            {
                PlayGame.ShowMyAds(SaveGame.current._CountAds);
            }
        }

        if (PlayGame.IsTutorial())
        {
            return;
        }

        if (PlayGame._stateGame != 0)
        {
            return;
        }



        if (_id == 0)
        {
            // Cycles 0, 1, 2, 0 and sets the global Time.timeScale, which changes everything that
            // uses scaled time, not just this icon.
            _speedGame++;
            if (_speedGame >= 3)
            {
                _speedGame = 0;
            }
            gameObject.GetComponent<SpriteRenderer>().sprite = speedSprites[_speedGame];
            if (_speedGame == 0)
            {
                Time.timeScale = 1.0f;
            }
            if (_speedGame == 1)
            {
                Time.timeScale = 1.5f;
            }
            if (_speedGame == 2)
            {
                Time.timeScale = 2.0f;
            }
        }
        if (_id == 1)
        {
            if (PlayGame._Cheat)
            {
                PlayGame._currentLevel.Add(1);
                // The high level is compared with PlayGame._lev, not with _currentLevel, before it
                // is saved.
                if (PlayGame._lev > PlayGame._HightLevel.Get())
                {
                    PlayGame._HightLevel.Set(PlayGame._lev);
                    SaveGame.current.SaveScore();
                }

            }

        }
        if (_id == 2)
        {
            if (PlayGame.IsTutorial())
            {
                return;
            }

            if (PlayGame._Cheat)
            {
                PlayGame._Gold.Add(1000);
            }
            else
            {
                PlayGame.ShowCoin();
            }
            // Opening the coin screen also closes IconGame's unit menu, and so does the diamond
            // branch below.
            IconGame._showMain = false;
            IconGame.ShowLvel1(false);

        }
        if (_id == 3)
        {
            if (PlayGame.IsTutorial())
            {
                return;
            }

            PlayGame.ShowDiamon();
            IconGame._showMain = false;
            IconGame.ShowLvel1(false);
        }

        if (_id == 5)
        {
            PlayGame.ShowMyAds(SaveGame.current._CountAds);
        }


        if(_id ==6)
        {
            PlayGame.ShowMyAds(SaveGame.current._CountAds);
        }
  

    }
}
