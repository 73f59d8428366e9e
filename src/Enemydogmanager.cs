/*
 * Respawns a dog enemy at a random place ahead and to the side, and plays its Die2 clip when a
 * collider tagged bullet enters its trigger.
 */
using UnityEngine;

public class Enemydogmanager : MonoBehaviour {
    public GameObject _Enemy;
    int rand;
    int randx;
    float _playerX;
    int temp;
    float offset = 2;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ResetPos_enemy()
    {
        // rand is 4 to 7 and randx is -30 to 29, so the dog moves 8 to 14 units further in z from
        // where it is and lands -60 to +58 units from the player's x.
        rand = Random.Range(4, 8);
        randx = Random.Range(-30, 30);
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            _playerX = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>().position.x;
        }
        _Enemy.transform.position = new Vector3(_playerX + offset * randx, _Enemy.transform.position.y, _Enemy.transform.position.z + offset * rand);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "bullet" && _Enemy!=null)
        {
            _Enemy.gameObject.GetComponent<Animation>().Play("Die2")
;
        }
    }
}
