/*
 * Sets up a player-controlled archer actor: it reads stats from a table by type and skill level,
 * then loads a matching animator controller and starts running. Awake must cache the Animator
 * before LoadAni assigns to it.
 */
using UnityEngine;
public class Cung : cActor
{
    //About skill
    public static int _DAME = 0;
    /// <summary>
    /// These constants are column indexes into each stats row that GetBasicInfo reads.
    /// </summary>
    public static int _ATTSPEED = 1;
    public static int _RANGE = 2;
    public static int _BLOOD = 3;
    public static int _ARMOR = 4;
    public static int _COST = 5;
    public static int _MOVESKILL = 6;
    public static int _ANIMSKILL = 7;
    public string _PlayerString = string.Empty;
    public static readonly string[] AnimPlayer = { "0","1","2","4","Kiem2","Ngua2"};

    void Awake()
    {
        _ani = gameObject.GetComponent<Animator>();
    }
    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    public override void SetUp()
    {
    }

    public override void SetUp(int typePlayer)
    {
        _isPlayer = 1;

        UpdatePro(typePlayer);

		LoadAni(typePlayer);
		setRun();
    }

    public override void UpdatePro(int typePlayer)
    {
        _type = typePlayer;
        _dame = GetBasicInfo(_type, _DAME);
        _armor = GetBasicInfo(_type, _ARMOR);
        // Both ranges hold the table range squared, so a range of 3 stores 9.
        _rangeSee = GetBasicInfo(_type, _RANGE) * GetBasicInfo(_type, _RANGE);
        _rangeAtt = GetBasicInfo(_type, _RANGE) * GetBasicInfo(_type, _RANGE);
        _blood = GetBasicInfo(_type, _BLOOD);
        _Maxblood = _blood;


        _moveSkill = GetBasicInfo(_type, _MOVESKILL);
        _animSkill = GetBasicInfo(_type, _ANIMSKILL);
        // The float cast keeps the fraction, so an attack-speed entry of 15 gives 1.5.
        _timeUpdateIdle = (float)GetBasicInfo(_type, _ATTSPEED) / 10;
        UpdateBarBlood();
    }

    public int GetBasicInfo(int typePlayer, int type)
    {
        // The middle index is this type's current skill level.
        return Define.PlayerSkill[typePlayer][PlayGame._levelSkill[typePlayer].Get()][type];
    }

    // Update is called once per frame
    void Update()
    {
        base.Update();
    }
    
    void OnEnable()
    {

    }
    public void LoadAni(int id)
    {
        // id must lie within 0 to 5, or indexing throws.
        _PlayerString = AnimPlayer[id];
        string path = "Sprite/Player/Z" + _PlayerString + "/Cung";
        _ani.runtimeAnimatorController = Resources.Load(path) as RuntimeAnimatorController;
    }
}
