/*
 * Checks saved GameRecord values, the main menu's panels and buttons, and the sound manager,
 * mostly from scene 0, by tapping named objects and reading the printed log and the saved values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void SavedCountsAndIndexesNeverGoBelowZero()
    {
        // Decrementing a count of 0 is expected to leave 0, and setting the index to -1 is
        // expected to keep the earlier 2.
        GameRecord.BulletInUse = 0;
        GameRecord.BulletInUse--;
        GameRecord.controllerindex = 2;
        GameRecord.controllerindex = -1;
        Assert.Equal(0, GameRecord.BulletInUse);
        Assert.Equal(2, GameRecord.controllerindex);
    }

    [Fact]
    public void EachPanelReplacesTheTappedOne()
    {
        Start(0);
        // Each tapped button's panel replaces the current one, so after the whole sequence the
        // canvas lists only ControllerSelection(Clone), parented to Canvas with unit local
        // position and scale.
        string shown = Send("tap MainMenu Settings\ntap Settings BackFromHighScore\ntap MainMenu HighScore\ntap HighScore BackFromHighScore\ntap MainMenu Play");
        Assert.EndsWith("== Canvas: ControllerSelection(Clone)\n", shown.Replace("\r", ""));
        Assert.Contains("SoundManager plays buttonclick", shown);
        Transform panel = Find("ControllerSelection(Clone)").transform;
        Assert.Equal("Canvas", panel.parent.name);
        Assert.Equal("(1.00, 1.00, 1.00)", panel.localPosition.ToString());
        Assert.Equal("(1.00, 1.00, 1.00)", panel.localScale.ToString());
    }

    [Fact]
    public void ExitShowsTheInterstitialAndQuitStopsTheGame()
    {
        Start(0);
        float time = Time.time;
        string shown = Send("tap MainMenu Exit\ntap Exit ApplicationQuit\nframes 1");
        Assert.Contains("Ad: interstitial", shown);
        Assert.Contains("== Canvas: Exit(Clone)", shown);
        Assert.True(Application.quitting);
        // After Quit, the next frame is expected not to advance Time.time.
        Assert.Equal(time, Time.time);
    }

    [Fact]
    public void StoreButtonsOpenTheirPages()
    {
        Start(0);
        string shown = Send("tap MainMenu Game1\ntap MainMenu Game2\ntap MainMenu Game3\ntap MainMenu RateUs\ntap MainMenu moreGames");
        // Five buttons open five pages, and Split yields one piece more than the matches, hence 6.
        Assert.Equal(6, shown.Split("OpenURL https://").Length);
    }

    [Fact]
    public void ControllerChoiceIsSavedAndANegativeOneIgnored()
    {
        Start(0);
        Send("tap MainMenu Play\ntap Controller2 ReturnControllerIndex");
        Find("Controller3").GetComponent<Controllerindex>().index = -1;
        Send("tap Controller3 ReturnControllerIndex");
        Assert.Equal(2, GameRecord.controllerindex);
    }

    [Fact]
    public void GameplayLoadsTheRunFromTheMenuAndOnlyClosesInIt()
    {
        Start(0);
        // Gameplay from the menu shows Loading and loads scene 1 on the next frame. Tapped in the
        // Loading panel, it only closes the panel, leaving the same Player.
        string shown = Send("tap MainMenu Play\ntap ControllerSelection Gameplay");
        Assert.Contains("Loading(Clone)", shown);
        Send("frames 1");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        GameObject player = Find("Player");
        Send("tap Loading Gameplay\nframes 1");
        Assert.Null(Find("Loading"));
        Assert.Same(player, Find("Player"));
    }

    [Fact]
    public void SwitchesTurnSoundAndMusicOffAndOn()
    {
        Start(0);
        SoundManager manager = Object.FindObjectOfType<SoundManager>();
        // One tap on each switch turns both off; a second tap on Sounds brings that setting and
        // its volume back to 1.
        Send("tap SoundManager Sounds\ntap SoundManager Musics\nframes 1");
        Assert.Equal(0, GameRecord.sound + GameRecord.Music);
        Assert.Equal(0, manager.sound.volume + manager.music.volume);
        Send("tap SoundManager Sounds\nframes 1");
        Assert.Equal(1, GameRecord.sound);
        Assert.Equal(1, manager.sound.volume);
    }

    [Fact]
    public void OneSoundManagerOutlivesSceneLoads()
    {
        Start(0);
        SoundManager manager = Object.FindObjectOfType<SoundManager>();
        Start(1);
        // Loading scene 1 keeps the very same SoundManager and adds no second one.
        Assert.Same(manager, Assert.Single(Object.FindObjectsOfType<SoundManager>()));
        Assert.Contains("SoundManager plays Weaponpickupsound", Send("tap SoundManager Pickup"));
    }

    [Fact]
    public void KeyPForgetsSavedData()
    {
        Start(0);
        GameRecord.HighScore = 40;
        Send("key P\nframes 1");
        Assert.Equal(0, GameRecord.HighScore);
    }

    [Fact]
    public void AdButtonsShowAdsOnlyWhenTheirComponentIsThere()
    {
        Start(0);
        string taps = "tap AdsTest AdMob\ntap AdsTest Unity\ntap AdsTest Rewarded\ntap AdsTest AdMobBanner";
        string shown = Send(taps);
        foreach (string ad in new[] { "interstitial", "video", "rewarded video", "banner" })
            Assert.Contains("Ad: " + ad + "\n", shown.Replace("\r", ""));
        Object.Destroy(Find("GPA").GetComponent<GoogleMobileAdsImplement>());
        Object.Destroy(Find("GPA").GetComponent<UnityAdsImplement>());
        // With both ad components removed from GPA, the same taps show no ad.
        Assert.DoesNotContain("Ad:", Send(taps));
    }
}
