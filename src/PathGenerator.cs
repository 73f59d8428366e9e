using UnityEngine;

public class PathGenerator : MonoBehaviour 
{
	private GameObject Player;
	private FpsCamera _refFpsCamera;
	private float Speed = 0.1f;
	// Use this for initializat
	void Start ()
	{
		Player = GameObject.FindGameObjectWithTag ("Player");
		_refFpsCamera = FindObjectOfType<FpsCamera>().GetComponent<FpsCamera>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{


	}
}
