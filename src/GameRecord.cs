/*
 * Holds the game's shared state as statics. Store links are constants, gun and round flags are
 * plain fields, and counters and settings are properties kept in PlayerPrefs under keys matching
 * their names, except Music, which uses "music". Each getter returns a default when its key is
 * missing. Each counter setter silently drops values below its floor, so callers can decrement
 * without the stored value going negative.
 */
using UnityEngine;

public class GameRecord : MonoBehaviour
{
    //use this variable to rate us for googleplay
    public const string rateUS = "https://store.example/apps/details?id=com.example.zombie.shooter";

    //use this variable to show wmore games
    public const string MoreGames = "https://store.example/apps/developer?id=Example+Studio";

    public const string Game1 = "https://store.example/apps/details?id=com.example.game.one";
    public const string Game2 = "https://store.example/apps/details?id=com.example.game.two";
    public const string Game3 = "https://store.example/apps/details?id=com.example.game.three";

    //helper to check current active gun
    public static bool GunActive, ShotGunActive, MachineGunActive;
    public static bool GunPerk = false;

    /// <summary>
    /// Running, sound and Music store any value; sound and Music read as 1 until they are first
    /// set.
    /// </summary>
    public static int Running
    {

        get { return PlayerPrefs.GetInt("Running", 0); }

        set
        {

            PlayerPrefs.SetInt("Running", value);

        }
    }

    public static int sound
    {

        get { return PlayerPrefs.GetInt("sound", 1); }

        set
        {

            PlayerPrefs.SetInt("sound", value);

        }
    }

    public static int Music
    {

        get { return PlayerPrefs.GetInt("music", 1); }

        set
        {

            PlayerPrefs.SetInt("music", value);

        }
    }

    //variable to store Bullets in use
    public static int BulletInUse
    {

        // Stored in PlayerPrefs, so the count carries over between scenes and sessions.
        // Decrementing from 0 tries to store -1, which this setter drops.
        get { return PlayerPrefs.GetInt("BulletInUse", 0); }

        set
        {
            if (value>=0)
                PlayerPrefs.SetInt("BulletInUse", value);
            
           

        }
    }

    public static int controllerindex
    {
        get { return PlayerPrefs.GetInt("controllerindex", 0); }
        set
        {
            if (value >= 0)
                PlayerPrefs.SetInt("controllerindex", value);

        }
    }

    public static int PistolClipSize
    {

        // Clip sizes read as 15 for the pistol, 10 for the shotgun and 0 for the machine gun until
        // they are set.
        get { return PlayerPrefs.GetInt("PistolClipSize", 15); }

        set
        {
            if (value >= 0)
                PlayerPrefs.SetInt("PistolClipSize", value);

        }
    }

    public static int ShortGunClipSize
    {

        get { return PlayerPrefs.GetInt("ShortGunClipSize", 10); }

        set
        {
            if (value >= 0)
                PlayerPrefs.SetInt("ShortGunClipSize", value);


        }
    }

    public static int MachineGunClipSize
    {

        get { return PlayerPrefs.GetInt("MachineGunClipSize", 0); }

        set
        {
            if(value>=0)
            PlayerPrefs.SetInt("MachineGunClipSize", value);
            
            
        }
    }

    //Variable to store Total distance covered
    public static float TotalInGameDistance
    {

        // ScoreManager writes the running distance here every frame and compares it with HighScore
        // at game over.
        get { return PlayerPrefs.GetFloat("TotalInGameDistance", 0); }

        set
        {
            if(value>=0)
                PlayerPrefs.SetFloat("TotalInGameDistance", value);
        }
    }

    //Variable to store High Score
    public static float HighScore
    {

        get { return PlayerPrefs.GetFloat("HighScore", 0); }

        set
        {
            if (value >= 0)
                PlayerPrefs.SetFloat("HighScore", value);

        }
    }

    //Variable to store Total Zombie Killed
    public static int TotalZombieKilled
    {

        get { return PlayerPrefs.GetInt("TotalZombieKilled", 0); }

        set
        {
            if (value >= 0)
            PlayerPrefs.SetInt("TotalZombieKilled", value);

        }
    }

    //Variable to store Experience
    public static int Experience
    {

        get { return PlayerPrefs.GetInt("Experience", 0); }

        set
        {
            if (value >= 0)
                PlayerPrefs.SetInt("Experience", value);

        }
    }


    //Variable to store ZombieKilled
    public static int ZombieKilled
    {

        get { return PlayerPrefs.GetInt("ZombieKilled", 0); }

        set
        {
            if (value >= 0)
                PlayerPrefs.SetInt("ZombieKilled", value);

        }
    }

    //Helper varible to store Ingame Zombie Killed
    public static int InGameZombieKilled
    {

        // EnemyManager adds one per zombie kill and ScoreManager displays it.
        get { return PlayerPrefs.GetInt("InGameZombieKilled", 0); }

        set
        {
            if (value >= 0)
            PlayerPrefs.SetInt("InGameZombieKilled", value);

        }
    }

    //Variable to maintian total coins
    public static int TotalCoins
    {

        // Coins read as 1 when unset and can never be stored below 1; a change that would leave 0
        // or less is ignored, so the balance stays as it was.
        get { return PlayerPrefs.GetInt("TotalCoins", 1); }

        set
        {
            if (value >= 1)
                PlayerPrefs.SetInt("TotalCoins", value);

        }
    }



    /// <summary>
    /// Round flags that are not saved. CommonButtons sets them from its buttons, and ScoreManager
    /// advances only while gameStarts is true and the other two are false.
    /// </summary>
    public static bool gameStarts;
    public static bool gameOver;
    public static bool isGamePause;
}
