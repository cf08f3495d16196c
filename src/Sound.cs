using UnityEngine;

/// <summary>
/// Background music and sound effects, each played only while its switch is on.
/// </summary>
public class Sound : MonoBehaviour {
	public static Sound Instance;
	public static bool SoundMusic = true;
	public static bool SoundSfx = true;
	public AudioClip[] _ClipBG;
	public AudioClip[] _ClipFX;
	AudioSource _music;
	AudioSource _sfx;

	void Awake()
	{
		Instance = this;
		_music = gameObject.AddComponent<AudioSource>();
		_sfx = gameObject.AddComponent<AudioSource>();
	}
	public void PlaySoundBG(int index)
	{
		if(SoundMusic)
		{
			_music.clip = _ClipBG[index];
			_music.loop = true;
			_music.Play();
		}
	}
	public void PlaySoundFX(int index)
	{
		if(SoundSfx)
		{
			_sfx.PlayOneShot(_ClipFX[index]);
		}
	}
	public void SoundStop()
	{
		_music.Stop();
	}
}
