/*
 * Recycles ground tiles: ResetPos moves the tile at the given index forward by pathSize times
 * tileCount and lines it up with the player's x.
 */
using UnityEngine;

public class EnvGenerator : MonoBehaviour {
    public GameObject[] _tiles;


    public float pathSize;
    public int tileCount;
    float _playerX;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ResetPos(int index)
    {
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            _playerX = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>().position.x;
        }
        // Example: pathSize 10 and tileCount 5 move the tile 50 units in z while y is kept. If no
        // Player is found, the last stored x is used, which is 0 at first.
        _tiles[index].transform.position = new Vector3(_playerX, _tiles[index].transform.position.y, _tiles[index].transform.position.z + pathSize * tileCount);
    }
}
