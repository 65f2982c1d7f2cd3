using UnityEngine;
/// <summary>
/// The menu music object, tagged "Sound", with an AudioSource. It stays through scene loads, so the
/// music goes on through the menus until a level button destroys it.
/// </summary>
[System.Serializable]
public class Sound : MonoBehaviour
{
	public AudioClip fxsound;
	
	public virtual void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	// Called through SendMessage by every menu button: plays the click once over the music.
	public virtual void Play_FxSound()
	{
		((AudioSource)GetComponent("AudioSource")).PlayOneShot(fxsound);
	}
}
