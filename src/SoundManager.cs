/*
 * Plays the game's one-shot effects and background music through two AudioSources and keeps their
 * volumes matched to GameRecord every frame. The first instance survives scene loads, and later
 * copies destroy themselves in Awake, so one instance carries on across scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	[Header("AudioSources")]		//2 AudioHandlers
	public AudioSource sound;
	public AudioSource music;
	
	[Header("Audioclips")]			//3 AudioClips
	public AudioClip backgroundmusic;
	public AudioClip pickupsound;
	public AudioClip Pistolsound;
	public AudioClip ShotGunsound;
	public AudioClip buttonclick;
	public AudioClip zombiekillingsound;
	public AudioClip zombieScrtchingsound;
	public AudioClip Weaponpickupsound;
	public AudioClip MaleScreaming;
	public AudioClip Runningmale;
	public AudioClip Gameover;

	/// <summary>
	/// Static, so once the first instance has claimed it, it stays true for the rest of the app's
	/// lifetime.
	/// </summary>
	private static bool objCreated=false;
	void Awake()
	{
		if(!objCreated)
		{
			DontDestroyOnLoad(gameObject);
			objCreated = true;
		}
		else{
			Destroy (gameObject);
		}
	}

	
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

		// Volumes are reapplied each frame. A pause mutes both sources; otherwise GameRecord.Music
		// and GameRecord.sound take effect, so toggling or unpausing needs no further call.
		if(GameRecord.isGamePause)
		{
			sound.volume=0;
			music.volume=0;
		}
		else
		{
			music.volume = GameRecord.Music;
			sound.volume = GameRecord.sound;
		}
	}

	public void Sounds()
	{
		// Flips between 0 and 1 when the value is 0 or 1; a value of 0.3 would become 0.7.
		GameRecord.sound = 1 - GameRecord.sound;
	}

	public void Musics()
	{
		GameRecord.Music = 1 - GameRecord.Music;
	}
	/// <summary>
	/// Plays the pickup clip, not backgroundmusic; PlayMusic plays that one.
	/// </summary>
	public void BackGroundfunc()
	{
		sound.PlayOneShot (pickupsound);
		sound.loop = false;
	}

	
	public void PistolFire() // Handles Audioplay when bullet is fired
	{
		sound.PlayOneShot (Pistolsound);
		sound.loop = false;
	}

	/// <summary>
	/// Pickup and Weaponpickup play the same clip.
	/// </summary>
	public void Pickup() 
	{
		sound.PlayOneShot (Weaponpickupsound);
		sound.loop = false;
	}
	public void ShotGunFire()// Handles Audioplay when bullet is fired
	{
		sound.PlayOneShot (ShotGunsound);
		sound.loop = false;
	}
	public void OnButtonClick() // Handle Button Sound
	{
		sound.PlayOneShot (buttonclick);
		sound.loop = false;
	}
	
	public void PlayMusic() // Handle musicplay
	{
		music.PlayOneShot (backgroundmusic);
	}

	public void ZombiekillingPlayer()
	{
		sound.PlayOneShot (zombiekillingsound);
		sound.loop = false;
	}
	public void ZombieScratching()
	{
		sound.PlayOneShot (zombieScrtchingsound);
		sound.loop = false;
	}


	public void Weaponpickup()
	{
		sound.PlayOneShot (Weaponpickupsound);
		sound.loop = false;
	}

	public void MaleScreamingfun()
	{
		sound.PlayOneShot (MaleScreaming);
		sound.loop = false;
	}
	public void Running()
	{
		sound.PlayOneShot (Runningmale);
	}
}
