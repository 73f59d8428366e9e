/*
 * Reacts to the player's trigger hits: it recycles environment tiles, plays near-miss sounds and
 * camera moves, ends the round on a fatal hit, and equips pistol or shotgun pickups. It writes
 * weapon, ammo and kill-count state into GameRecord, where UIController reads the weapon flags to
 * show fire buttons. GameOver and Gunsdown are public and can also be called from outside.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerTriggerHandler : MonoBehaviour
{
	private EnvGenerator _refEnvGenerator;
	EnemyManager _refEnemyManager;
	public GameObject Pistol;
	public GameObject ShotGun;
	public Button firebutton; 
	public GameObject FpsCamera;
	private SoundManager _referencetosoundmanager;
	public GameObject _Enemy;
	/// <summary>
	/// Index of the tile that EnvGenerator.ResetPos moves next; it cycles through 0, 1 and 2.
	/// </summary>
	int nextTileIndex;

	// Use this for initialization
	void Start ()
	{
		_refEnvGenerator = FindObjectOfType<EnvGenerator>().GetComponent<EnvGenerator>();
		_referencetosoundmanager =GameObject.FindWithTag("SoundManager").GetComponent<SoundManager>();
		
		GameRecord.InGameZombieKilled = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	private void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Collider")
		{
			// Wraps before use, so the fourth tile hit passes 0 again. The index only advances
			// when the EnvGenerator reference exists.
			if(nextTileIndex == 3)
			{
				nextTileIndex = 0;
			}
			if(_refEnvGenerator != null)
			{
				_refEnvGenerator.ResetPos(nextTileIndex);
				nextTileIndex++;
			}
			else
			{
				Debug.Log("Caution !!! Accross Reference Not created !!");
			}
			
		}


		else if(other.tag == "PlayerSaved")
		{
			if(GameRecord.gameOver == false &&_referencetosoundmanager != null)
			{
				_referencetosoundmanager.ZombieScratching();
			}
		
			FpsCamera.gameObject.GetComponent<Animator>().SetTrigger("MoveLeft");
		}
	
		else if(other.tag == "PlayerSavedright")
		{
			if(GameRecord.gameOver == false && _referencetosoundmanager != null)
			{
				_referencetosoundmanager.ZombieScratching();
			}

			FpsCamera.gameObject.GetComponent<Animator>().SetTrigger("MoveRight");
		}
	

		else if(other.tag == "Playerkilled")
		{
			if(GameRecord.gameOver == false)
			{
				if(_referencetosoundmanager != null)
				{
					_referencetosoundmanager.ZombiekillingPlayer();
				}
				if(_referencetosoundmanager != null)
				{
					_referencetosoundmanager.MaleScreamingfun();
				}
			}
			// The round's kill count is copied into ZombieKilled before GameOver runs, so the
			// stored value is the final one.
			GameRecord.ZombieKilled = GameRecord.InGameZombieKilled;
			GameOver();
			
		}

		else if(other.tag == "Pistol")
		{
			if(_referencetosoundmanager != null)
			{
				_referencetosoundmanager.Pickup();
			}

			// The pickup is moved away for reuse rather than destroyed. The pistol loads 15 rounds
			// and the shotgun 10, replacing any remaining ammo, and only the picked weapon stays
			// active.
			other.gameObject.GetComponent<AmoGenerator>().ResetPos_Amoposition();
			GameRecord.BulletInUse = 15;
			ShotGun.gameObject.SetActive(false);
			Pistol.gameObject.SetActive(true);
			GameRecord.GunActive = true;
			GameRecord.ShotGunActive = false;
		}
		else if (other.tag == "ShortGun")
		{
			if(_referencetosoundmanager != null)
			{
				_referencetosoundmanager.Pickup();
			}

			other.gameObject.GetComponent<AmoGenerator>().ResetPos_Amoposition();
			GameRecord.BulletInUse = 10;
			Pistol.gameObject.SetActive(false);
			ShotGun.gameObject.SetActive(true);

			GameRecord.ShotGunActive = true;
			GameRecord.GunActive = false;
		}
	}

	public void Gunsdown()
	{
		Pistol.gameObject.SetActive(false);
		GameRecord.GunActive = false;
		ShotGun.gameObject.SetActive(false);
		GameRecord.ShotGunActive = false;
	}

	public void GameOver()
	{
		// The gameOver flag is set before the panel is built, so repeated fatal hits show the ad
		// and the GameOver panel only once.
		if (!GameRecord.gameOver)
		{
			GameObject.Find ("GPA").GetComponent<UnityAdsImplement> ().showAd ();
			GameRecord.gameOver = true;
			GameObject Load = (GameObject)Instantiate (Resources.Load ("GameOver"), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			// Assigning transform.parent keeps the world position, so local position and scale are
			// reset afterwards to place the panel inside the Canvas.
			Load.transform.parent = GameObject.Find ("Canvas").transform;
			Load.GetComponent<RectTransform> ().localPosition = new Vector3 (1, 1, 1);
			Load.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
		}
	}
}
