using UnityEngine;

public class NewWaveGeneration : MonoBehaviour
{
	int temp;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	private void OnTriggerEnter (Collider other)
	{
		if(other.tag == "newwavegenerator" || other.tag == "Playerkilled")
		{
			other.gameObject.GetComponent<EnemyManager>().ResetPos_enemy();
		}

		else if(other.tag == "Pistol" || other.tag == "ShortGun")
		{
			other.gameObject.GetComponent<AmoGenerator>().ResetPos_Amoposition();
		}
	}
}
