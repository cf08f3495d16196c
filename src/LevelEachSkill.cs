/*
 * Shows, under each of four skill tier icons, the selected hero's progress in that tier and the
 * coin cost of its next level. Update splits the hero's skill counter into a tier index and a
 * level within the tier, then sets the text and tint. OnGUI draws them with a style built once and
 * shared by all instances.
 */
using UnityEngine;

public class LevelEachSkill : MonoBehaviour {
	public static GUIStyle smallFont;
	public static bool setUp = true;
	public float hight;
	public float width; 
	public SpriteRenderer _SpriteRen;
	public int _id;
	Vector2 size;
	Vector2 sizecost;
	Vector3 screenPosition;
	string label;
	
	string cost;
	
	int skillLevel;
	string tierText = " ";
	// Use this for initialization
	void Start () {
		// Only these four names set _id; any other name keeps the inspector value.
		if(transform.name.CompareTo("Skill0") == 0)
		{
			_id = 0;
			
		}
		
		if(transform.name.CompareTo("Skill1") == 0)
		{
			_id = 1;
			
		}
		if(transform.name.CompareTo("Skill2") == 0)
		{
			_id = 2;
			
		}
		if(transform.name.CompareTo("Skill3") == 0)
		{
			_id = 3;
			
		}
		
		_SpriteRen = gameObject.GetComponent<SpriteRenderer>();
		Vector3 topLeft = Camera.main.WorldToScreenPoint(new Vector3(_SpriteRen.bounds.min.x,_SpriteRen.bounds.max.y,0));
		Vector3 bottomRight = Camera.main.WorldToScreenPoint(new Vector3(_SpriteRen.bounds.max.x,_SpriteRen.bounds.min.y,0));
		Rect BoundRect=new Rect(topLeft.x,Screen.height-topLeft.y,bottomRight.x-topLeft.x,topLeft.y-bottomRight.y);
		hight = BoundRect.height;
		// Text starts half the sprite's width plus one pixel right of transform.position.
		width = BoundRect.width/2 + 1;
		
		
	}
	
	void Update()
	{
		tierText = "x" +  (PlayGame._levelSkill[PlayGame._IndexUpdateIcon].Get() + 1);
		skillLevel = PlayGame._levelSkill[PlayGame._IndexUpdateIcon].Get();
		// With _MaxlevelEachTyleSkill 5 and level 7, the tier is 1: _id 0 shows 5/5, _id 1 shows
		// 3/5, and _id 2 and 3 show 0 in gray.
		if(_id < skillLevel/Define._MaxlevelEachTyleSkill)
		{
			tierText =  string.Empty +Define._MaxlevelEachTyleSkill +"/"+Define._MaxlevelEachTyleSkill ;
			_SpriteRen.color = Color.white;
		}
		else if(_id == skillLevel/Define._MaxlevelEachTyleSkill)
		{
			tierText = string.Empty + (skillLevel%Define._MaxlevelEachTyleSkill + 1)+"/"+Define._MaxlevelEachTyleSkill ;
			_SpriteRen.color = Color.white;
		}
		else
		{
			tierText = "0";
			_SpriteRen.color = Color.gray;
		}
		// Lights the next tier when the current one is one level from full: with 5 per tier and
		// level 9, 9%5 is 4, so _id 2 turns white.
		if(_id == skillLevel/Define._MaxlevelEachTyleSkill+1 && skillLevel%Define._MaxlevelEachTyleSkill == Define._MaxlevelEachTyleSkill -1)
		{
			_SpriteRen.color = Color.white;
		}
		// Only the tier that will hold the next level gets a cost: level 9 with 5 per tier gives
		// 10/5 = 2, read from PlayerSkill row 9.
		if(_id == ((skillLevel + 1) / Define._MaxlevelEachTyleSkill))
		{
			cost = string.Empty + Define.PlayerSkill[PlayGame._IndexUpdateIcon][skillLevel][Define._Cost] + " Coin";
		}
	}
	
	
	
	void OnGUI()
	{
		if(setUp)
		{
			smallFont = new GUIStyle(GUI.skin.label);
			smallFont.font = AllGame.current.f;
			// The font's pixel size is a third of the icon's on-screen height.
			smallFont.fontSize = (int)hight/3;
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			smallFont.normal.textColor = Color.white;
			smallFont.fontStyle=FontStyle.Bold;
			setUp = false;
		}
		size = smallFont.CalcSize(new GUIContent("x999"));
		sizecost = smallFont.CalcSize(new GUIContent("10000 coin"));
		screenPosition = Camera.main.WorldToScreenPoint(transform.position);
		screenPosition.y = Screen.height - screenPosition.y;
		smallFont.normal.textColor = Color.white;
	
		GUI.Label(new Rect(screenPosition.x+width,screenPosition.y + hight/2 - size.y/2  , size.x, size.y), tierText ,smallFont);
		
		// Same tier test as Update, using the skillLevel Update stored last.
		if(_id == (skillLevel + 1) / Define._MaxlevelEachTyleSkill )
		{
			
			smallFont.normal.textColor = Color.green;
			GUI.Label(new Rect(screenPosition.x - sizecost.x/2 + 10 ,screenPosition.y + hight/2  , sizecost.x, sizecost.y),cost,smallFont);
		}
		
		
	}
	
}
