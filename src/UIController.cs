/*
 * Shows the on-screen control set and fire button that match GameRecord.controllerindex while a
 * round is running, and opens the pause menu. Fire buttons appear only while GameRecord marks a
 * pistol or shotgun as active, which PlayerTriggerHandler sets on pickup.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIController : MonoBehaviour
{
	public GameObject cont1;
	public GameObject cont2;
	public GameObject cont3;
	public Button Fireacc;
	public Button fire1;
	public Button fire2;
	public Button fire3;
	BulletLuncher _referenceBulletLuncher;
	SoundManager _referencetosoundmanager;
	// Use this for initialization
	void Start ()
	{
		// A GameStart event is logged only when a GoogleAnalyticsV4 component exists in the scene.
		// All fire buttons start hidden until Update finds an active weapon.
		GoogleAnalyticsV4 analytics = FindObjectOfType<GoogleAnalyticsV4> ();
		if (analytics != null)
		{
			analytics.LogEvent(new EventHitBuilder().SetEventCategory("GameStart").SetEventAction("GameStart").SetEventValue(1));
		}
		_referencetosoundmanager = GameObject.FindWithTag("SoundManager").GetComponent<SoundManager>();
		Fireacc.gameObject.SetActive(false);
		fire1.gameObject.SetActive(false);
		fire2.gameObject.SetActive(false);
		fire3.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameRecord.gameStarts && !GameRecord.isGamePause && !GameRecord.gameOver )
		{
			// GetKey is true on every frame the key is held, so holding F calls Fired once per
			// frame.
			if ( Input.GetKey ( KeyCode.F ) )
			{
				Fire_Button ();
			}


			// Index 0 is tilt control, matching PlayerController, so all control sets are hidden
			// and only Fireacc can show. Indexes 1 to 3 each show their own set and fire button
			// and hide the rest. This is reapplied every frame, so a weapon pickup or loss appears
			// on the next frame.
			if ( GameRecord.controllerindex == 0 )
			{
				cont1.gameObject.SetActive(false);
				cont2.gameObject.SetActive(false);
				cont3.gameObject.SetActive(false);
				Debug.Log ( "controlleer active" );
				if ( GameRecord.GunActive || GameRecord.ShotGunActive )
				{
					Fireacc.gameObject.SetActive(true);
					
				}
				else if ( !GameRecord.GunActive || !GameRecord.ShotGunActive )
				{
					Fireacc.gameObject.SetActive(false);
				}
			}
			if ( GameRecord.controllerindex == 1 )
			{
				cont1.gameObject.SetActive(true);
				if ( GameRecord.GunActive || GameRecord.ShotGunActive )
				{
					fire1.gameObject.SetActive(true);
					
				}
				else if ( !GameRecord.GunActive || !GameRecord.ShotGunActive )
				{
					fire1.gameObject.SetActive(false);
				}
				
				
				cont2.gameObject.SetActive(false);
				cont3.gameObject.SetActive(false);
				Fireacc.gameObject.SetActive(false);
			}
			
			if ( GameRecord.controllerindex == 2 )
			{
				
				cont2.gameObject.SetActive(true);
				if ( GameRecord.GunActive || GameRecord.ShotGunActive)
				{
					fire2.gameObject.SetActive(true);
					
				}
				else if ( !GameRecord.GunActive || !GameRecord.ShotGunActive )
				{
					fire2.gameObject.SetActive(false);
				}
				cont1.gameObject.SetActive(false);
				
				cont3.gameObject.SetActive(false);
				Fireacc.gameObject.SetActive(false);
				
			}
			
			
			if ( GameRecord.controllerindex == 3 )
			{
				if ( GameRecord.GunActive  || GameRecord.ShotGunActive)
				{
					fire3.gameObject.SetActive(true);
				}
				else if ( !GameRecord.GunActive || !GameRecord.ShotGunActive )
				{
					fire3.gameObject.SetActive(false);
				}
				cont3.gameObject.SetActive(true);
				cont1.gameObject.SetActive(false);
				cont2.gameObject.SetActive(false);
				Fireacc.gameObject.SetActive(false);
			}

		}
	}
	public void Fire_Button()
	{
		// The BulletLuncher is looked up again on every shot instead of being kept from Start.
		_referenceBulletLuncher = FindObjectOfType<BulletLuncher>().GetComponent<BulletLuncher>();
		_referenceBulletLuncher.Fired ( );
	}

	public void ispause()
	{
		// A second press while paused does nothing. Setting isGamePause stops PlayerController
		// movement and mutes SoundManager until the flag is cleared.
		if ( !GameRecord.isGamePause )
		{
			GameObject.Find ("GPA").GetComponent<UnityAdsImplement>().showAd ();
			GameRecord.isGamePause = true;
			GameObject Load = (GameObject)Instantiate(Resources.Load("PauseMenu"), new Vector3 ( 0, 0, 0 ), Quaternion.Euler ( 0, 0, 0 ) );
			Load.transform.parent = GameObject.Find ("Canvas").transform;
			
			Load.GetComponent<RectTransform>().localPosition =  new Vector3(1, 1, 1);
			Load.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		}
	}
	
}
