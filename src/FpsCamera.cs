using UnityEngine;

public class FpsCamera : MonoBehaviour {
    Animator _anim;
    // Use this for initialization
    void Start () {
        _anim = gameObject.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		// This is checked every frame, so the death animation starts in the first frame after
		// gameOver is set.
		if (GameRecord.gameOver==true)
        {
            _anim.SetBool("Death", true);
        }
        
	}
    public void DieAnimation()
    {

    }
}
