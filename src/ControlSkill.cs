using UnityEngine;

/// <summary>
/// Shows on Skill0 to Skill3 the four skill tier icons of the unit type chosen in the upgrade popup.
/// </summary>
public class ControlSkill : MonoBehaviour {
	public static ControlSkill Instance;
	// Four tier icons for each unit type, type by type.
	public Sprite[] _IconSkill;

	void Awake()
	{
		Instance = this;
	}
	public void changeIconSkillWhenChangePlayer()
	{
		for(int i = 0; i < 4; i++)
		{
			GameObject.Find("Skill" + i).GetComponent<SpriteRenderer>().sprite = _IconSkill[PlayGame._IndexUpdateIcon * 4 + i];
		}
	}
}
