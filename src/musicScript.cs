using UnityEngine;

[System.Serializable]
public class musicScript : MonoBehaviour
{
	public static musicScript Instance = null;
	public AudioClip menuM;
	public AudioClip gameM;

	void Awake()
	{
		// One music object, kept across level loads.
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void playGameM()
	{
		play(gameM);
	}

	public void playMenuM()
	{
		play(menuM);
	}

	public void stopMusic()
	{
		GetComponent<AudioSource>().Stop();
	}

	void play(AudioClip clip)
	{
		AudioSource source = GetComponent<AudioSource>();
		source.clip = clip;
		source.Play();
	}
}
