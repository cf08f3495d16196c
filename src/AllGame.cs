using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// What the whole scene shares: the actors on the field and the GUI font.
/// </summary>
public class AllGame : MonoBehaviour {
	public static AllGame current;
	public List<cActor> _listEnemy = new List<cActor>();
	public List<cActor> _listPlayer = new List<cActor>();
	public Font f;

	void Awake()
	{
		current = this;
	}
}
