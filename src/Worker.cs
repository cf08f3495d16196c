using UnityEngine;

/// <summary>
/// A worker (pool slot 3): walks from the market up to the gold mine's height and back, then
/// hands in Define._GoldWorker gold. It waits while a menu is open.
/// </summary>
public class Worker : MonoBehaviour {
	bool _back;

	void Update()
	{
		if(PlayGame._stateGame != 0)
		return;

		float target = _back ? PlayGame.yCho : PlayGame.yMovang;
		float y = transform.position.y;
		float step = Define._SpeedWorker * Time.deltaTime;
		if(System.Math.Abs(target - y) <= step)
		{
			y = target;
			if(_back)
			{
				PlayGame._Gold.Add(Define._GoldWorker);
			}
			_back = !_back;
		}
		else
		{
			y += target > y ? step : -step;
		}
		transform.position = new Vector3(PlayGame.xCho, y, transform.position.z);
	}
}
