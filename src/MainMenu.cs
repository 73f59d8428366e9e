using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class holds no state or behaviour, so attaching it has no effect on the menu.
/// </summary>
public class MainMenu : MonoBehaviour {

    // Use this for initialization
    void Start () {
        

    }

    // Update is called once per frame
    void Update () {
		
	}
}
