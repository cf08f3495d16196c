using UnityEngine;

/// <summary>
/// The promoted-game panel (ImageAds): shows the picture of SaveGame's current promoted game, and
/// tells whether one of them still has its install reward unpaid.
/// </summary>
public class MyAds : MonoBehaviour {
	public static MyAds current;
	public bool _IsBonusWhenIstallGame;

	void Awake()
	{
		current = this;
	}
	// Runs after SaveGame.Start has read the install flags; CheckShowAds also points _CountAds at
	// the first unrewarded game.
	void Start()
	{
		_IsBonusWhenIstallGame = SaveGame.current.CheckShowAds() != -1;
	}
	void Update()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(SaveGame.current._NameInstall[SaveGame.current._CountAds][3]);
	}
}
