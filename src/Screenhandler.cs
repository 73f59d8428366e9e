/*
 * Drives menu navigation. Most button handlers play the click sound, build the next panel from a
 * Resources prefab under the object named Canvas, and destroy the panel this component sits on, so
 * the panel replaces itself. Gameplay starts the game scene and ApplicationQuit closes the app.
 * The remaining handlers open store pages in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Screenhandler : MonoBehaviour
{
    private SoundManager _referencetosoundmanager;
    // Use this for initialization
    void Start()
    {
        _referencetosoundmanager = GameObject.FindWithTag("SoundManager").GetComponent<SoundManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // There is no check on game state, so pressing P at any time while this panel exists
        // deletes every saved PlayerPrefs key.
        if (Input.GetKeyDown(KeyCode.P))
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public void Settings()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        GameObject Load = (GameObject)Instantiate(Resources.Load("Settings"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        // Assigning transform.parent keeps the world position, so localPosition and localScale are
        // set afterwards to fit the new panel inside the Canvas; each handler below repeats this
        // pattern.
        Load.transform.parent = GameObject.Find("Canvas").transform;
        Load.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        Load.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        // The click sound plays on the SoundManager object, which is kept with DontDestroyOnLoad,
        // so destroying this panel does not cut it off.
        Destroy(this.gameObject);
    }
    public void HighScore()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        GameObject Load = (GameObject)Instantiate(Resources.Load("HighScore"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        Load.transform.parent = GameObject.Find("Canvas").transform;
        Load.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        Load.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void Play()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        GameObject Load = (GameObject)Instantiate(Resources.Load("ControllerSelection"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        Load.transform.parent = GameObject.Find("Canvas").transform;
        Load.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        Load.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void Exit()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        // An interstitial is requested from the GoogleMobileAdsImplement on the object named GPA
        // before the Exit panel appears. The app is not closed here; that happens in
        // ApplicationQuit.
        GameObject.Find("GPA").GetComponent<GoogleMobileAdsImplement>().ShowInterstitial();
        GameObject Load = (GameObject)Instantiate(Resources.Load("Exit"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        Load.transform.parent = GameObject.Find("Canvas").transform;
        Load.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        Load.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void BackFromHighScore()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        GameObject Load = (GameObject)Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        Load.transform.parent = GameObject.Find("Canvas").transform;
        Load.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        Load.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void ApplicationQuit()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        // This panel is not destroyed, and Application.Quit is ignored in the editor, so the menu
        // stays usable there.
        Application.Quit();
    }

    public void Gameplay()
    {
        if (_referencetosoundmanager != null)
        {
            _referencetosoundmanager.OnButtonClick();
        }
        GameObject Load = (GameObject)Instantiate(Resources.Load("Loading"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        Load.transform.parent = GameObject.Find("Canvas").transform;
        Load.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        Load.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        // GetSceneAt indexes the currently loaded scenes, while LoadScene(1) uses build index 1.
        // From the first loaded scene, the game scene is loaded and replaces this scene, panel
        // included. From the second loaded scene, only this panel is destroyed and the Loading
        // panel stays.
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneAt(0))
        {
			SceneManager.LoadScene (1);
        }
        else if (SceneManager.GetActiveScene() == SceneManager.GetSceneAt(1))
        {
            Destroy(this.gameObject);
        }

	}

	/// <summary>
	/// Each of these opens a fixed store page with Application.OpenURL and leaves the panel in
	/// place.
	/// </summary>
	public void Game1()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.evvovio.tank.battle.fury.russian3d");
	}
	public void Game2()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.evvovio.army.shooting.sniper.threed.bravo");
	}
	public void Game3()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.evvovio.elite.sniper.frontline.assassin");
	}
	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.evvovio.fps.zombie.frontline.shooting");
	}
	public void moreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	
}
