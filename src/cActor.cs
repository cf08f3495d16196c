using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A fighter on the field: the base of the player's units (Cung) and the enemy's own class. While
/// no menu is open it hits the nearest opponent in range; an enemy with none in range walks left
/// towards the city.
/// </summary>
public class cActor : MonoBehaviour {
	public Animator _ani;
	public int _isPlayer;
	public int _type;
	public int _dame;
	public int _armor;
	// Ranges are squared, to compare with squared distances.
	public int _rangeSee;
	public int _rangeAtt;
	public int _blood;
	public int _Maxblood;
	public int _moveSkill;
	public int _animSkill;
	public float _timeUpdateIdle;
	public bool _isBoss;
	float _speed;
	float _timeAtt;
	bool _run;

	public void Start()
	{
	}

	public virtual void SetUp()
	{
	}

	/// <summary>
	/// Makes an enemy of the strength tier raised by its _type (the wave's enemy type), at most the
	/// last tier; a boss has Define._BossPower times its blood and damage.
	/// </summary>
	public virtual void SetUp(int tier)
	{
		int[] data = Define.DataEnemy[System.Math.Min(tier + _type, Define.DataEnemy.Length - 1)];
		int power = _isBoss ? Define._BossPower : 1;
		_isPlayer = 0;
		_dame = data[Cung._DAME] * power;
		_armor = data[Cung._ARMOR];
		_rangeSee = data[Cung._RANGE] * data[Cung._RANGE];
		_rangeAtt = _rangeSee;
		_blood = data[Cung._BLOOD] * power;
		_Maxblood = _blood;
		_timeUpdateIdle = (float)data[Cung._ATTSPEED] / 10;
		_speed = (float)data[Define._SPEED] / 10;
		UpdateBarBlood();
		setRun();
	}

	public virtual void UpdatePro(int type)
	{
	}

	// The actor takes part in the fight from now on.
	public void setRun()
	{
		_run = true;
		_timeAtt = 0;
	}

	// The first child is the blood bar; its width follows the blood left.
	public void UpdateBarBlood()
	{
		foreach (Transform bar in transform)
		{
			bar.localScale = new Vector3((float)_blood / _Maxblood, 1f, 1f);
			break;
		}
	}

	public void Update()
	{
		if(!_run || PlayGame._stateGame != 0)
		return;

		List<cActor> opponents = _isPlayer == 1 ? AllGame.current._listEnemy : AllGame.current._listPlayer;
		cActor target = null;
		float nearest = _rangeAtt;
		foreach (cActor other in opponents)
		{
			float dx = other.transform.position.x - transform.position.x;
			float dy = other.transform.position.y - transform.position.y;
			if(dx * dx + dy * dy <= nearest)
			{
				nearest = dx * dx + dy * dy;
				target = other;
			}
		}
		if(target != null)
		{
			_timeAtt += Time.deltaTime;
			if(_timeAtt >= _timeUpdateIdle)
			{
				_timeAtt = 0;
				target.Hit(_dame);
			}
		}
		else if(_isPlayer == 0)
		{
			transform.position = new Vector3(transform.position.x - _speed * Time.deltaTime, transform.position.y, transform.position.z);
			if(transform.position.x < Define._CityX)
			{
				PlayGame.ShowLose();
			}
		}
	}

	// Each hit takes the damage less the armour, at least 1. At blood 0 the actor leaves its list
	// and goes back to the pool.
	void Hit(int dame)
	{
		_blood -= System.Math.Max(1, dame - _armor);
		if(_blood <= 0)
		{
			_blood = 0;
			_run = false;
			(_isPlayer == 1 ? AllGame.current._listPlayer : AllGame.current._listEnemy).Remove(this);
			gameObject.SetActive(false);
		}
		UpdateBarBlood();
	}
}
