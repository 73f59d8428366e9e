/*
 * Moves the PistolAmo pickup to a random spot in front of and beside the player, keeping the
 * pickup's own height.
 */
using UnityEngine;

public class AmoGenerator : MonoBehaviour {

    public GameObject PistolAmo;
    int rand;
    int randx;
    float _playerX;
    float _playerZ;
    float offset = 2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ResetPos_Amoposition()
    {
        // rand is 3 to 9 and randx is -4 to 3, since the int Random.Range excludes its top value.
        // With offset 2, the pickup lands 6 to 18 units past the player's z and -8 to +6 units
        // from the player's x.
        rand = Random.Range(3, 10);
        randx = Random.Range(-4,4);
        // If no Player is found, the last stored player position is used, which is 0 the first
        // time.
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            _playerX = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>().position.x;
            _playerZ = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>().position.z;
        }
        PistolAmo.transform.position = new Vector3(_playerX + (offset*randx), PistolAmo.transform.position.y, _playerZ + (offset*rand));
    }
}
