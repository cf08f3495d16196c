/*
 * Turns six hero icons in the upgrade popup into a selector: a click grays and shrinks the popup's
 * first six children, then whitens and enlarges this icon and stores its index in
 * PlayGame._IndexUpdateIcon, which the stat and skill displays read.
 */
using UnityEngine;

public class IconUpdatePlayer : MonoBehaviour {
	public int _id;
	public SpriteRenderer _SpriteRen;
	// Use this for initialization
	void Start () {
		_SpriteRen = gameObject.GetComponent<SpriteRenderer>();
		// Names map to indices 0 to 5; an unmatched name keeps the inspector value.
		if(gameObject.name.CompareTo("IconLao2") == 0)
		{
			_id = 0;
		}
		if(gameObject.name.CompareTo("IconCung") == 0)
		{
			_id = 1;
		}
		if(gameObject.name.CompareTo("IconNo") == 0)
		{
			_id = 2;
		}
		if(gameObject.name.CompareTo("IconSung") == 0)
		{
			_id = 3;
		}
		if(gameObject.name.CompareTo("IconChot") == 0)
		{
			_id = 4;
		}
		if(gameObject.name.CompareTo("IconNgua") == 0)
		{
			_id = 5;
		}
		// Every icon starts gray except IconLao2, which starts white and enlarged.
		_SpriteRen.color = new Color32(176,176,176,255);
		if(gameObject.name.CompareTo("IconLao2") == 0)
		{	_SpriteRen.color =Color.white;
			gameObject.transform.localScale= new Vector3(1.1f,1.1f,1.1f);
		}
	}
	void OnMouseUp()
	{
		int k=0;
		foreach (Transform item in PlayGame._GameObjectPopUpUpdatePlayer.transform)
		{
			// Only the first six children are reset; any later child keeps its color and scale.
			if(k<6)
			{
				item.gameObject.GetComponent<SpriteRenderer>().color = new Color32(176,176,176,255);
				item.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
			}
			else break;
			k++;
		}
		PlayGame._IndexUpdateIcon = _id;
		
		_SpriteRen.color = Color.white;
		gameObject.transform.localScale= new Vector3(1.1f,1.1f,1.1f);
		ControlSkill.Instance.changeIconSkillWhenChangePlayer();
		
	}
}
