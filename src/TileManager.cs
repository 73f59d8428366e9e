/*
 * Keeps a strip of floor tiles ahead of the player along the z axis. Each new tile is placed one
 * tile length after the last, and the oldest is destroyed once the player moves on. Random picks
 * never repeat the previous prefab.
 */
using UnityEngine;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class TileManager : MonoBehaviour
{
	public GameObject[] tilePrefab;
	private GameObject player;
	private float spawnX;
	private float safezone = 4.0f;
	private FpsCamera _refFpsCamera;
	private float lenghtTile = 16.3f;
	private int amnTileOnScreen = 2;
	int lastindexprefabs;

	List <GameObject> activeTiles;
	// Use this for initializat
	void Start ()
	{
		//The list is contain our active tiles
		activeTiles = new List<GameObject> ();
		player = GameObject.FindGameObjectWithTag ("Player");
		_refFpsCamera = FindObjectOfType<FpsCamera>().GetComponent<FpsCamera>();

		for(int i =0 ; i< amnTileOnScreen ;i++)
		{
			if(i<2)
			{
				SpawnTile(0);
			}
			else
			{
				SpawnTile();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The start tiles sit at 0 and 16.3 and spawnX is 32.6, so a tile is added when the
		// player's z passes 10, then 26.3, and so on. Two tiles stay active.
		if (player.transform.position.z - 10f > (spawnX-amnTileOnScreen * lenghtTile))
		{
			SpawnTile();
			DeleteTile();
		}
	}

	private void SpawnTile(int prefabindex = -1) 
	{
		GameObject go;
		if(prefabindex == -1)
		{
			go =  Instantiate(tilePrefab[RandomPrefabeindex()]);
		}
		else
		{
			go =  Instantiate(tilePrefab[prefabindex]);

		}
		go.transform.SetParent(this.transform);
		go.transform.position = Vector3.forward * spawnX;
		spawnX += lenghtTile;
		activeTiles.Add(go);
		
		}

	private void DeleteTile()
	{
		Destroy(activeTiles[0]);
		activeTiles.RemoveAt(0);
	}

	private int RandomPrefabeindex()
	{
		if(tilePrefab.Length <= 1)
		{
			return 0;
		}

		// lastindexprefabs starts at 0, so with several prefabs the first random tile is never
		// prefab 0.
		int randomindex = lastindexprefabs;
		while(randomindex == lastindexprefabs)
		{
			randomindex = Random.Range(0,tilePrefab.Length);
		}
		lastindexprefabs = randomindex;
		return randomindex;
	}
}
