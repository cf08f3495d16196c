using UnityEngine;

public class Logo : MonoBehaviour {
	public float time;
	// Use this for initialization
	void Start () {
		GooglePlay.LoginGooglePlay();
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		// After 4 seconds the scene load is requested again on every later frame until the scene
		// changes.
		if(time >= 4.0f)
		{
			Application.LoadLevel("GamePlay");
		}
	}
}
