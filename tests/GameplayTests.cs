/*
 * Drives runs of scene 1 through Start and Send, then checks positions, saved counters, tags,
 * animator flags and the printed log. Each test begins from a fresh scene. Tests that must not
 * meet a zombie first move Zombie1 and Zombie2 to x = 50, away from the player's line at x = 0.
 * Speeds read as distances per 30 frames, which is one second at the frame step of 1/30 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameplayTests : Game
{
    // Picks up a gun and stands with a zombie's front `distance` ahead of the camera.
    static void Armed(string pickup, float distance)
    {
        Start(1);
        Vector3 at = Find(pickup).transform.position;
        Place("Player", at.x, at.z);
        Send("frames 2");
        // The player first stands on the pickup for two frames to take the gun; then, for example,
        // a distance of 2 puts the player at z 3.5.
        Place("Player", 0, 5.5f - distance);
    }

    [Fact]
    public void RunSpeedsUpToItsMaximumAndTiltSteers()
    {
        Start(1);
        Place("Zombie1", 50, 6);
        Place("Zombie2", 50, 12);
        float z = Player.position.z;
        Send("frames 30");
        float first = Player.position.z - z;
        Send("frames 30");
        // Covering more than twice the first second's distance in two seconds shows the speed
        // still rising.
        Assert.True(Player.position.z - z > 2 * first);
        Send("frames 300");
        z = Player.position.z;
        // Once the speed has ramped up, a tilt of 0.05 leaves x at 0 while the player moves 0.8
        // forward per second; a tilt of 0.5 then moves x by 0.5 in a second.
        Send("tilt 0.05\nframes 30");
        Assert.Equal(0.8f, Player.position.z - z, 2);
        Assert.Equal(0, Player.position.x);
        Send("tilt 0.5\nframes 30");
        Assert.Equal(0.5f, Player.position.x, 3);
    }

    [Fact]
    public void HeldButtonsSteerWithAButtonLayout()
    {
        Start(1);
        GameRecord.controllerindex = 1;
        // Under layout 1 the tilt of 1 is set, yet it does not steer. Holding left for 30 frames
        // gives x = -0.5, and holding right for 60 frames adds 1, ending at 0.5. The 30 frames
        // after each release add nothing.
        Send("tilt 1\ntap Player istriggerpressleft\nframes 30\ntap Player istriggerrealasedleft\nframes 30");
        Assert.Equal(-0.5f, Player.position.x, 3);
        Send("tap Player istriggerpressedright\nframes 60\ntap Player istriggerpressedrealesed\nframes 30");
        Assert.Equal(0.5f, Player.position.x, 3);
    }

    [Fact]
    public void RoadTilesAreSpawnedAheadAndRecycled()
    {
        Start(1);
        Transform tiles = Find("TileManager").transform;
        Place("Player", 0, 10.5f);
        Send("frames 1");
        Assert.Equal(2, tiles.childCount);
        Assert.Equal(16.3f, tiles.GetChild(0).position.z, 3);
        Assert.Equal(32.6f, tiles.GetChild(1).position.z, 3);
        // Each step is 20 further on and expects Path0, Path1, Path2, then Path0 again to be moved
        // 20 beyond the last, from 60 up to 120.
        foreach (var (z, path, moved) in new[] { (19.6f, "Path0", 60f), (39.6f, "Path1", 80f), (59.6f, "Path2", 100f), (79.6f, "Path0", 120f) })
        {
            Place("Player", 0, z);
            Send("frames 1");
            Assert.Equal(moved, Find(path).transform.position.z);
        }
    }

    [Fact]
    public void PickupsArmTheChosenGunAndMoveAhead()
    {
        Start(1);
        Place("Player", 0, 2);
        string shown = Send("frames 1");
        Assert.Contains("SoundManager plays Weaponpickupsound", shown);
        Assert.Equal(15, GameRecord.BulletInUse);
        Assert.True(GameRecord.GunActive && Find("Pistol") != null);
        float ahead = Find("PistolPickup").transform.position.z - Player.position.z;
        Assert.InRange(ahead, 6, 18);
        // The shotgun pickup at (3, 4) sets 10 bullets and lowers the pistol.
        Place("Player", 3, 4);
        Send("frames 1");
        Assert.Equal(10, GameRecord.BulletInUse);
        Assert.True(GameRecord.ShotGunActive && !GameRecord.GunActive);
        Assert.True(Find("ShotGun") != null && Find("Pistol") == null);
    }

    [Fact]
    public void PistolShotKillsWithinReachAndSpendsABullet()
    {
        Armed("PistolPickup", 2);
        string shown = Send("key F\nframes 1");
        Assert.Contains("Pistol plays Fire", shown);
        Assert.Contains("SoundManager plays Pistolsound", shown);
        Assert.Equal(14, GameRecord.BulletInUse);
        Assert.Equal(1, GameRecord.InGameZombieKilled);
        Assert.NotNull(Find("Bullet(Clone)"));
        Assert.NotNull(Find("BloodSplatter(Clone)"));
        // Zombie2 at 4.5 ahead is out of the pistol's reach, so this shot spends a bullet but
        // kills nothing.
        Place("Zombie1", 50, 6);
        Place("Zombie2", 0, Player.position.z + 4.5f);
        Send("key F\nframes 1");
        Assert.Equal(1, GameRecord.InGameZombieKilled);
        Assert.Equal(13, GameRecord.BulletInUse);
    }

    [Fact]
    public void ShotgunFiresThreeRaysThenWaitsForItsClip()
    {
        Armed("ShotGunPickup", 1);
        // Presses on two consecutive frames spend only one shell; after 24 more frames a press
        // fires again.
        Send("key F\nframes 1\nkey F\nframes 1");
        Assert.Equal(9, GameRecord.BulletInUse);
        Assert.Equal(1, GameRecord.InGameZombieKilled);
        Send("frames 24\nkey F\nframes 1");
        Assert.Equal(8, GameRecord.BulletInUse);
    }

    [Fact]
    public void LastBulletLowersTheGunsAndHidesTheFireButton()
    {
        Armed("PistolPickup", 10);
        // With no bullets, a press leaves the count at 0, and within two frames the pistol and the
        // Fireacc button are gone.
        GameRecord.BulletInUse = 0;
        Send("key F\nframes 2");
        Assert.Equal(0, GameRecord.BulletInUse);
        Assert.False(GameRecord.GunActive);
        Assert.Null(Find("Pistol"));
        Assert.Null(Find("Fireacc"));
    }

    [Fact]
    public void KilledZombieDiesHarmlesslyAndRisesAgainLater()
    {
        Armed("PistolPickup", 2);
        Send("key F\nframes 1");
        GameObject zombie = Find("Zombie1");
        // The killed zombie is retagged, so walking into it at z 6 does not end the run; 240
        // frames later its Deathtrue flag is cleared.
        Assert.Equal("newwavegenerator", zombie.tag);
        Assert.True(zombie.GetComponent<Animator>().GetBool("Deathtrue"));
        Assert.Contains("== ZombieKilled: 1", Send("frames 1"));
        Place("Player", 0, 6);
        Send("frames 1");
        Assert.False(GameRecord.gameOver);
        Send("frames 240");
        Assert.False(zombie.GetComponent<Animator>().GetBool("Deathtrue"));
    }

    [Fact]
    public void PassedZombiesAndPickupsArePlacedAheadAgain()
    {
        Armed("PistolPickup", 2);
        Send("key F\nframes 1");
        // Passing the dead zombie retags it Playerkilled and moves it to z 15 to 33. A pickup 4
        // behind the player is then moved 6 to 18 ahead.
        Place("Player", 0, 10);
        Send("frames 1");
        Assert.Equal("Playerkilled", Find("Zombie1").tag);
        Assert.InRange(Find("Zombie1").transform.position.z, 15, 33);
        Place("ShotGunPickup", 30, 10);
        Place("Player", 30, 14);
        Send("frames 1");
        Assert.InRange(Find("ShotGunPickup").transform.position.z - Player.position.z, 6, 18);
    }

    [Fact]
    public void ZombieAttacksScratchesAndKillsOnContact()
    {
        Start(1);
        // At z 3.5 Zombie1 attacks. Beside it, 1.5 to the left, it scratches and the camera leans
        // left; straight into it, the run ends with the kill count of 4 saved.
        Place("Player", 0, 3.5f);
        Assert.Contains("Zombie1 trigger Attacking", Send("frames 1"));
        Place("Player", -1.5f, 6);
        Assert.Contains("SoundManager plays zombieScrtchingsound", Send("frames 1"));
        Assert.True(Find("FpsCamera").GetComponent<Animator>().GetBool("MoveLeft"));
        GameRecord.InGameZombieKilled = 4;
        Place("Player", 0, 6);
        string shown = Send("frames 2");
        // Carriage returns are dropped so the expected order of kill sound, scream and video ad
        // matches on either line ending.
        Assert.Contains("SoundManager plays zombiekillingsound\nSoundManager plays MaleScreaming\nAd: video", shown.Replace("\r", ""));
        Assert.Contains("GameOver(Clone)", shown);
        Assert.True(GameRecord.gameOver);
        Assert.Equal(4, GameRecord.ZombieKilled);
        Assert.True(Find("FpsCamera").GetComponent<Animator>().GetBool("Death"));
    }

    [Fact]
    public void DistanceCountsAndOnlyGameOverRaisesTheHighScore()
    {
        Start(1);
        GameRecord.HighScore = 42;
        SceneManager.LoadScene(1);
        Assert.Contains("== HighScore: 42", Send("frames 30"));
        Place("Zombie1", 50, 6);
        Place("Zombie2", 50, 12);
        // Ten seconds of running give a distance of 50, yet the high score stays 42 until GameOver
        // raises it; a higher saved 60 is kept.
        string shown = Send("frames 270");
        Assert.Contains("== Distance: 50", shown);
        Assert.Equal(42, GameRecord.HighScore);
        Find("Player").GetComponent<PlayerTriggerHandler>().GameOver();
        Send("frames 1");
        Assert.Equal(50, GameRecord.HighScore, 1);
        Start(1);
        GameRecord.HighScore = 60;
        Find("Player").GetComponent<PlayerTriggerHandler>().GameOver();
        Send("frames 1");
        Assert.Equal(60, GameRecord.HighScore);
    }

    [Fact]
    public void DifficultyRisesEveryFiftyPointsAndStopsAtTen()
    {
        Start(1);
        Place("Zombie1", 50, 6);
        Place("Zombie2", 50, 12);
        PlayerController player = Find("Player").GetComponent<PlayerController>();
        float step = player.speedStep;
        // The speed step rises twice in 502 frames; after five more direct calls, a further call
        // leaves it unchanged.
        Send("frames 502");
        Assert.Equal(step + 2, player.speedStep);
        EnemyManager enemy = Find("Zombie1").GetComponent<EnemyManager>();
        for (int i = 0; i < 5; i++)
            enemy.SetDifficulty();
        step = player.speedStep;
        enemy.SetDifficulty();
        Assert.Equal(step, player.speedStep);
    }

    [Fact]
    public void ChosenLayoutAndItsFireButtonShow()
    {
        Assert.Contains("Analytics: event GameStart / GameStart / 1", Start(1));
        // With layout 2 the canvas lists cont2, and fire2 joins it once the pistol at z 2 is
        // taken.
        GameRecord.controllerindex = 2;
        Assert.Contains("== Canvas: HUD, cont2, Loading\n", Send("frames 1").Replace("\r", ""));
        Place("Player", 0, 2);
        Assert.Contains("== Canvas: HUD, cont2, fire2, Loading\n", Send("frames 2").Replace("\r", ""));
    }

    [Fact]
    public void PauseStopsTheRunAndResumeGoesOn()
    {
        Start(1);
        SoundManager manager = Object.FindObjectOfType<SoundManager>();
        // Pausing shows a video ad and the menu, keeps the player near z 0 for 30 frames and mutes
        // both sources.
        string shown = Send("tap Canvas ispause\nframes 30");
        Assert.Contains("Ad: video", shown);
        Assert.Contains("PauseMenu(Clone)", shown);
        Assert.Equal(0, Player.position.z, 1);
        Assert.Equal(0, manager.sound.volume + manager.music.volume);
        shown = Send("tap PauseMenu Resume\nframes 1");
        Assert.DoesNotContain("PauseMenu", shown);
        Assert.False(GameRecord.isGamePause);
        Assert.Equal(1, manager.sound.volume);
    }

    [Fact]
    public void RetryRestartsTheRunAndHomeGoesToTheMenu()
    {
        Start(1);
        GameObject player = Find("Player");
        Find("Player").GetComponent<PlayerTriggerHandler>().GameOver();
        // A new Player object after Retry shows the scene was loaded again.
        Assert.Contains("Ad: interstitial", Send("tap GameOver Retry\nframes 1"));
        Assert.False(GameRecord.gameOver);
        Assert.NotSame(player, Find("Player"));
        Send("tap Canvas ispause\ntap PauseMenu Home\nframes 1");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.False(GameRecord.isGamePause);
        Assert.NotNull(Find("MainMenu"));
    }

    [Fact]
    public void BulletMakesTheDogDieAndItIsPlacedAhead()
    {
        Start(1);
        Vector3 dog = Find("Dog").transform.position;
        Object.Instantiate(Resources.Load("Bullet"), dog, Quaternion.identity);
        Assert.Contains("Dog plays Die2", Send("frames 1"));
        Send("tap Dog ResetPos_enemy");
        Assert.InRange(Find("Dog").transform.position.z - dog.z, 8, 14);
    }

    [Fact]
    public void GizmosDrawYellowAndWhiteWhenSelected()
    {
        Start(1);
        // Without the Gizmo argument no white sphere is drawn; with it, both the yellow and the
        // white sphere appear at z 30 with radius 1.
        Assert.DoesNotContain("RGBA(1.000, 1.000, 1.000", Send("gizmos"));
        string shown = Send("gizmos Gizmo");
        Assert.Contains("Gizmos.DrawSphere (0.00, 0.00, 30.00) radius 1 RGBA(1.000, 0.920, 0.016, 1.000)", shown);
        Assert.Contains("Gizmos.DrawSphere (0.00, 0.00, 30.00) radius 1 RGBA(1.000, 1.000, 1.000, 1.000)", shown);
    }
}
