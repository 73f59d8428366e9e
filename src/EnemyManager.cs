/*
 * Places a zombie at a random spot ahead of the player and starts its death animation on a ray
 * hit. It also plays the attack animation when the zombie enters a trigger tagged GameOver. The
 * object's tag holds its state: ResetPos_enemy sets "Playerkilled" and onRayHit sets
 * "newwavegenerator", so each zombie counts one kill between resets. Difficulty is static and
 * shared by every instance, and it narrows the sideways spawn range.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class EnemyManager : MonoBehaviour {
    public GameObject _Enemy;
    public GameObject _collider;
   
    AnimationController _referencetocontroller;
    int rand;
    /// <summary>
    /// Rises by 2 on each SetDifficulty call, from 0 through 2, 4, 6 and 8 to 10, then stays there.
    /// </summary>
    static int difficulty = 0;
    int randx;
    float _playerX;
    int temp;
    float offset = 2;
    int maxdifficultylevel = 10;
    private PlayerController _referencetoplayercontroller;

    // Use this for initialization
    void Start () {
        // Needs a PlayerController in the scene; SetDifficulty calls it once per step.
        _referencetoplayercontroller = FindObjectOfType<PlayerController>().GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void SetDifficulty()
    {
        // The equality check caps the value because it starts at 0 and steps by 2 to exactly
        // maxdifficultylevel.
        if (difficulty==maxdifficultylevel)
        {
            return;
        }
        _referencetoplayercontroller.setdifficulity();
        difficulty += 2;
    }

    public void ResetPos_enemy()
    {
        if(this.gameObject.tag!="Playerkilled")
        {
            // Clearing the "newwavegenerator" tag re-arms onRayHit, so the respawned zombie can be
            // killed and counted again.
            this.gameObject.tag = "Playerkilled";
        }


        rand = Random.Range(4, 10);
        int randcheck = Random.Range(1, 10);
        // With difficulty 0, randx is -30 to 29; at 10 it is -20 to 19. Example: randx -5 and
        // randcheck 3 give x = player x - 7, and rand 6 with randcheck 3 moves z 15 units from
        // where the zombie is now.
        randx = Random.Range(-30+difficulty, 30-difficulty);
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            _playerX = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>().position.x;
        }
        _Enemy.transform.position = new Vector3(_playerX + ((offset * randx)+randcheck), _Enemy.transform.position.y, _Enemy.transform.position.z +((offset * rand)+ randcheck));
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag== "GameOver")
        {
            _Enemy.gameObject.GetComponent<AnimationController>().Attackinganimation();
        }
    }

   public void onRayHit()
    {
        if (gameObject.tag == "newwavegenerator")
            return;
        gameObject.tag = "newwavegenerator";
        if (_Enemy!=null)
            _Enemy.gameObject.GetComponent<AnimationController>().AnimationPlay();
        // Each zombie counts one kill; rays that hit it again while it is dying count none.
        GameRecord.InGameZombieKilled++;
    }

}
