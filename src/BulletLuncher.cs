/*
 * Fires the current gun. The pistol casts one ray from the screen centre and the shotgun casts
 * three spread rays; each hit tells the zombie's EnemyManager and spawns blood at the hit point.
 * The static GameRecord flags choose which gun fires. Each shot plays the gun's Animation clip,
 * spawns a Bullet object, plays a sound through SoundManager and takes one from the persistent
 * GameRecord.BulletInUse count. Update watches that count and asks PlayerTriggerHandler to lower
 * the guns at zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BulletLuncher : MonoBehaviour {
    private float moveSpeed = 5;
    public GameObject Gun;
    public GameObject Bullet;
    private GameObject BulletObject;


    float[] angles = { -3, 0, 3 };
    Animation _anim;
    /// <summary>
    /// Only the shotgun branch checks this gate; the pistol fires on every call.
    /// </summary>
    public bool IsFiredReady;

    private PlayerTriggerHandler _ReferencePlayerTriggerHandler;
    private SoundManager _referencetosoundmanager;
    public Camera _GunCamera;
    public GameObject bloodsplatter;
    public LayerMask zombieLayer;
    public int Bullets;
  
    void OnEnable()
    {
        // The shotgun starts ready each time this component is enabled.
        IsFiredReady = true;
        Debug.Log("bullets" + Bullets);
    }

    // Use this for initialization
    void Start () {
        _ReferencePlayerTriggerHandler = FindObjectOfType<PlayerTriggerHandler>();
        // Needs an object tagged SoundManager in the scene when Start runs.
        _referencetosoundmanager = GameObject.FindWithTag("SoundManager").GetComponent<SoundManager>();
    }

    // Update is called once per frame
    void Update () {
        // Checked every frame. The BulletInUse setter ignores negative values, so the count stops
        // at zero, and Gunsdown is then called on every frame for as long as the count stays
        // there.
        if(GameRecord.BulletInUse==0)
        {
            GameRecord.BulletInUse = 0;
            _ReferencePlayerTriggerHandler.Gunsdown();
        }
	}

    public void Fired()
    {
        if (Gun!=null)
        {

            if (GameRecord.GunActive == true)
            {
                // The ray runs from the gun camera through the screen centre. 1 << 9 limits it to
                // objects on layer 9, and the pistol reaches only 3 units.
                Ray ray = _GunCamera.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
                RaycastHit hit;
                int layermask = 1 << 9;
                if (Physics.Raycast(ray, out hit, 3, layermask))
                {
                    // The hit object is expected to carry EnemyManager; its onRayHit counts each
                    // zombie's kill once.
                    hit.transform.GetComponent<EnemyManager>().onRayHit();
                    Instantiate(bloodsplatter, hit.point, Quaternion.identity);
                }
                Gun.gameObject.GetComponent<Animation>().Play("Fire");
                BulletObject = Instantiate(Bullet.gameObject, this.transform.position, Quaternion.identity);
                if (_referencetosoundmanager != null)
                    _referencetosoundmanager.PistolFire();
                // At zero this tries to store -1, which the setter drops, so the stored count
                // stays at 0.
                GameRecord.BulletInUse--;
                
            }

            else if(GameRecord.ShotGunActive == true && IsFiredReady == true)
            {
                // The shotgun uses three rays at x = width/2, width/1.7 and width/2.3. On a
                // 1080-wide screen that is 540, about 635 and about 470. Each ray that hits calls
                // onRayHit separately, so one zombie can be hit more than once per shot; it counts
                // one kill.
                Ray rayforwardmain = _GunCamera.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));
                Ray rayforwardright = _GunCamera.ScreenPointToRay(new Vector2((Screen.width / 1.7f), Screen.height / 2));
                Ray rayforwardleft = _GunCamera.ScreenPointToRay(new Vector2((Screen.width / 2.3f), Screen.height /2));
                RaycastHit hit;
                
                // The same layer 9 mask applies here, with a reach of 5 units, farther than the
                // pistol's 3.
                int layermask = 1 << 9;
                if (Physics.Raycast(rayforwardmain, out hit,5,layermask))
                {
                    hit.transform.GetComponent<EnemyManager>().onRayHit();
                    Instantiate(bloodsplatter, hit.point, Quaternion.identity);
                }

                if (Physics.Raycast(rayforwardright, out hit, 5, layermask))
                {
                    hit.transform.GetComponent<EnemyManager>().onRayHit();
                    Instantiate(bloodsplatter, hit.point, Quaternion.identity);
                }

                if (Physics.Raycast(rayforwardleft, out hit,5,layermask))
                {
                    hit.transform.GetComponent<EnemyManager>().onRayHit();
                    Instantiate(bloodsplatter, hit.point, Quaternion.identity);
                }


                Gun.gameObject.GetComponent<Animation>().Play("ShotgunFire");
                // The fire clip's length sets how long the shotgun stays locked: IsFiredReady is
                // cleared below, and fireok sets it back after that many seconds.
                float currentAnimationlength = Gun.gameObject.GetComponent<Animation>().GetClip("ShotgunFire").length;
                BulletObject = Instantiate(Bullet.gameObject, this.transform.position, Quaternion.identity);
                if (_referencetosoundmanager != null)
                    _referencetosoundmanager.ShotGunFire();
                GameRecord.BulletInUse--;
                Debug.Log("bullets" + GameRecord.BulletInUse);
                IsFiredReady = false;
                Invoke("fireok", currentAnimationlength);

            }
        }
    }

    /// <summary>
    /// Coroutine that moves this object along its forward axis at moveSpeed units per second, one
    /// step per frame, until it is stopped.
    /// </summary>
    IEnumerator moveRoutine()
    {
        while (true)
        {
            transform.position += transform.forward * moveSpeed * Time.deltaTime;
            yield return null;
        }
    }

    public void fireok()
    {
        IsFiredReady = true;
    }

}
