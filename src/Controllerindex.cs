/*
 * On click, plays the click sound and stores this button's index in GameRecord.controllerindex,
 * which persists through PlayerPrefs.
 */
using UnityEngine;

public class Controllerindex : MonoBehaviour {

    public int index;
    private SoundManager _referencetosoundmanager;
	// Use this for initialization
	void Start () {
        _referencetosoundmanager = GameObject.FindWithTag("SoundManager").GetComponent<SoundManager>();
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ReturnControllerIndex()
    {
        if (_referencetosoundmanager!=null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        // The setter ignores a negative index and keeps the previous choice.
        GameRecord.controllerindex = index;
        Debug.Log("ccontroller" + GameRecord.controllerindex);
    }
}
