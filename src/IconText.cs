/*
 * Draws, beside each stat icon, the stat value of the hero chosen by PlayGame._IndexUpdateIcon
 * and, for attack and armor only, its bonus level, a "+1" buy button and the gold cost. Start maps
 * the object's name to a stat id and measures the sprite's on-screen size, which OnGUI then uses
 * as the font size and horizontal offset. The styles and setUp flag are static and shared by every
 * instance, so styles are built and the coin objects moved only until the first attack or armor
 * row has been drawn.
 */
using UnityEngine;

public class IconText : MonoBehaviour {
	
	public static GUIStyle smallFont;
	/// <summary>
	/// Cleared only at the end of an attack or armor row, so instances drawn earlier in the same
	/// frame may also rebuild the styles.
	/// </summary>
	public static bool setUp = true;
	public static GUIStyle smallFont1;
	public float hight;
	public float width; 
	public SpriteRenderer _SpriteRen;
	public int _id;
	Vector2 size;
	Vector2 size1;
	Vector2 size2;
	Vector3 screenPosition;
	Vector3 screenPositionCoin;
	string label;
	// Use this for initialization
	void Start () {
		// Only these five names set _id; any other name keeps the value set in the inspector.
		if(transform.name.CompareTo("IconAtt") == 0)
		{
			_id = Cung._DAME;
			
		}
		
		if(transform.name.CompareTo("IconAttSpeed") == 0)
		{
			_id = Cung._ATTSPEED;
			
		}
		if(transform.name.CompareTo("IconAmor") == 0)
		{
			_id = Cung._ARMOR;
			
		}
		if(transform.name.CompareTo("IconRange") == 0)
		{
			_id = Cung._RANGE;
			
		}
		if(transform.name.CompareTo("IconBlood") == 0)
		{
			_id = Cung._BLOOD;
			
		}
		_SpriteRen = gameObject.GetComponent<SpriteRenderer>();
		Vector3 topLeft = Camera.main.WorldToScreenPoint(new Vector3(_SpriteRen.bounds.min.x,_SpriteRen.bounds.max.y,0));
		Vector3 bottomRight = Camera.main.WorldToScreenPoint(new Vector3(_SpriteRen.bounds.max.x,_SpriteRen.bounds.min.y,0));
		// Screen y grows upward but GUI y grows downward, so the top edge is flipped with
		// Screen.height, and the height is top minus bottom in screen space.
		Rect BoundRect=new Rect(topLeft.x,Screen.height-topLeft.y,bottomRight.x-topLeft.x,topLeft.y-bottomRight.y);
		hight = BoundRect.height;
		width = BoundRect.width;
		
		
	}
	
	void OnGUI()
	{
		if(setUp)
		{
			smallFont = new GUIStyle(GUI.skin.label);
			smallFont.font = AllGame.current.f;
			// The font's pixel size equals the icon's on-screen height, truncated to an int.
			smallFont.fontSize = (int)hight;
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			smallFont.normal.textColor = Color.white;
			smallFont.fontStyle=FontStyle.Bold;
			
			smallFont1 = new GUIStyle(GUI.skin.button);
			smallFont1.font = AllGame.current.f;
			smallFont1.fontSize = (int)hight;
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			smallFont1.normal.textColor = Color.white;
			smallFont1.fontStyle=FontStyle.Bold;
		}
		smallFont.normal.textColor = Color.white;
		
		string statText = " ";
		screenPosition = Camera.main.WorldToScreenPoint(transform.position);
		// Flip to GUI space: with a screen 800 high and a point at screen y 600, the label is
		// drawn at y 200.
		screenPosition.y = Screen.height - screenPosition.y;
		smallFont.normal.textColor = Color.white;
		if(_id == Cung._DAME)
		{
			statText = "Attack  :  " + Define.Player[PlayGame._IndexUpdateIcon][Cung._DAME];
		}
		if(_id == Cung._ARMOR)
		{
			statText = "Armor  :  " + Define.Player[PlayGame._IndexUpdateIcon][Cung._ARMOR];
		}
		if(_id == Cung._RANGE)
		{
			statText = "Range  :  " + Define.Player[PlayGame._IndexUpdateIcon][Cung._RANGE];
		}
		if(_id == Cung._BLOOD)
		{
			statText = "Blood   :  " + Define.Player[PlayGame._IndexUpdateIcon][Cung._BLOOD];
		}
		
		// Measured on a fixed sample, so every row's next column starts at the same x whatever the
		// shown number is.
		size = smallFont.CalcSize(new GUIContent("Blood  :  1000"));
		GUI.Label(new Rect(screenPosition.x+width,screenPosition.y - size.y/2 , size.x, size.y), statText ,smallFont);
		
		smallFont.normal.textColor = Color.green;
		label = "+ " + PlayGame._proPlayer[PlayGame._IndexUpdateIcon][_id].Get();
		
		size1 = smallFont.CalcSize(new GUIContent(label));
		

		if(_id == Cung._DAME || _id == Cung._ARMOR)
		{
			GUI.Label(new Rect(screenPosition.x+width+size.x + 10 ,screenPosition.y - size.y/2 ,size1.x, size1.y), label,smallFont);
		}
		label = "+1";
		size1 = smallFont1.CalcSize(new GUIContent("100"));
		int cost = 0;
		// The cost grows 250 per bought level: at level 2 it is _CostUpdate + 500.
		if(_id == Cung._DAME || _id == Cung._ARMOR) cost = Define._CostUpdate + PlayGame._proPlayer[PlayGame._IndexUpdateIcon][_id]*250;
		
		
	
		if(_id == Cung._DAME || _id == Cung._ARMOR)
		{
		
			if( GUI.Button(new Rect(screenPosition.x+width+size.x + 20 + size1.x,screenPosition.y - 0.7f*size.y ,1.5f*size1.x,1.4f* size1.y),label,smallFont1))
			{
			
				// With too little gold nothing changes and PlayGame.ShowCoin is called instead.
				if(PlayGame._Gold.Get() >= cost)
				{
					
					if(_id == Cung._DAME || _id == Cung._ARMOR) 
					{
						PlayGame._proPlayer[PlayGame._IndexUpdateIcon][_id].Add(1);
						PlayGame._levelSkill[PlayGame._IndexUpdateIcon].Add(1);
					}
					// Only players whose _type equals the selected hero index get UpdatePro, so
					// units of other types keep their stats.
					for(int i=0;i<AllGame.current._listPlayer.Count;i++)
					{
						
						if(AllGame.current._listPlayer[i]._type == PlayGame._IndexUpdateIcon)
						{
							AllGame.current._listPlayer[i].UpdatePro(PlayGame._IndexUpdateIcon);
						}
					}
					// Gold is taken after the stat and skill counters have been raised, using the
					// cost worked out before the click.
					PlayGame._Gold.Add(-1 * cost);
					
					
				}
				else PlayGame.ShowCoin();
			}
		}
		label = (cost) + "";
		size2 = smallFont1.CalcSize(new GUIContent(label));
		if(_id == Cung._DAME || _id == Cung._ARMOR)
		{
			if(PlayGame._Gold.Get() >= cost) smallFont.normal.textColor = Color.green;
			else smallFont.normal.textColor = Color.red;
			GUI.Label(new Rect(screenPosition.x+width+size.x + 30 + size1.x + 1.5f*size1.x ,screenPosition.y - size.y/2 ,size2.x, size2.y), label,smallFont);
			if(setUp)
			{
				float pos_x = screenPosition.x + width + size.x + 30 + size1.x + 1.5f*size1.x + size2.x/2;
				// Only x is taken back into world space; the coins keep their own y and z, so they
				// sit under the centre of the cost label.
				Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(pos_x,0,0));
			
				GameObject coin = GameObject.Find("Coin1");
				coin.transform.position = new Vector3(pos.x,coin.transform.position.y,coin.transform.position.z);
				coin = GameObject.Find("Coin2");
				coin.transform.position = new Vector3(pos.x,coin.transform.position.y,coin.transform.position.z);
			
			}
		
			setUp = false;
		}
		
		
	}
}
