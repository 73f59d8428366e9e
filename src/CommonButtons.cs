/*
 * Handles the pause and game-over buttons. Each button plays the click sound if a SoundManager was
 * found, then resets the static round flags before it leaves the scene or closes the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CommonButtons : MonoBehaviour {

    SoundManager _referenceforsoundmanager;

    // Use this for initialization
    void Start () {
        _referenceforsoundmanager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Home()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }
        // Shows an interstitial through the GPA object before loading scene 0; Retry does the same
        // before loading scene 1.
        GameObject.Find("GPA").GetComponent<GoogleMobileAdsImplement>().ShowInterstitial();
        ResetValues();
        SceneManager.LoadScene(0);

    }

    public void Resume()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }
        ResetValues();
        // Resume stays in the current scene and only destroys the object this script sits on,
        // after the pause flag has been cleared.
        Destroy(this.gameObject);
    }

    public void Retry()
    {
        if (_referenceforsoundmanager != null)
        {
            _referenceforsoundmanager.OnButtonClick();
        }
        GameObject.Find("GPA").GetComponent<GoogleMobileAdsImplement>().ShowInterstitial();
        ResetValues();
        SceneManager.LoadScene(1);
    }

    public void ResetValues()
    {
        // ScoreManager checks these three flags each frame, so after this reset the distance and
        // counters advance again.
        GameRecord.gameStarts = true;
        GameRecord.gameOver = false;
        GameRecord.isGamePause = false;

    }
}
