// The two scenes and the prefabs that the editor would hold, built in code from what the
// scripts look up (names, tags, layers) with the values an inspector would give them.
// Art and sounds are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes and prefabs in code. Scene builders run while Engine.building is above zero,
/// so every field set below is in place before any Awake, OnEnable or Start runs.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Scene builders are keyed by the build index that SceneManager.LoadScene is given. Prefab
    /// builders are keyed by the path that Resources.Load is given; each runs once, on first load,
    /// in prefab mode, so its objects never join the scene list.
    /// </summary>
    public static void Register()
    {
        Engine.scenes[0] = MainMenuScene;
        Engine.scenes[1] = GameplayScene;
        // Each lambda captures that iteration's own panel variable, so each of the five builders
        // names its panel after its own key.
        foreach (string panel in new[] { "MainMenu", "Settings", "HighScore", "Exit", "Loading" })
            Engine.prefabBuilders[panel] = () => Panel(panel, null, typeof(Screenhandler));
        Engine.prefabBuilders["ControllerSelection"] = ControllerSelection;
        Engine.prefabBuilders["PauseMenu"] = () => Panel("PauseMenu", null, typeof(CommonButtons));
        Engine.prefabBuilders["GameOver"] = () => Panel("GameOver", null, typeof(CommonButtons));
        // The bullet prefab is a 0.2 cube trigger tagged "bullet".
        Engine.prefabBuilders["Bullet"] = () => Box(new GameObject("Bullet"), 0.2f, 0.2f, 0.2f, true, "bullet").gameObject;
    }

    static void MainMenuScene()
    {
        GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
        Panel("MainMenu", canvas.transform, typeof(Screenhandler));
        new GameObject("GPA", typeof(GoogleMobileAdsImplement), typeof(UnityAdsImplement));
        SoundManagerObject();
        new GameObject("AdsTest", typeof(AdsTest));
    }

    static void GameplayScene()
    {
        // The HUD, the controls and the fire buttons
        GameObject canvas = new GameObject("Canvas", typeof(RectTransform), typeof(ScoreManager), typeof(UIController));
        // A panel with no extra types is a bare RectTransform object.
        GameObject hud = Panel("HUD", canvas.transform);
        ScoreManager score = canvas.GetComponent<ScoreManager>();
        // These assignments and those that follow happen before the ScoreManager's Awake, because
        // LoadScene wakes behaviours only after the builder returns.
        score.DistanceText = Label("Distance", hud);
        score.HighScoreText = Label("HighScore", hud);
        score.ZombieKilledText = Label("ZombieKilled", hud);
        score.BulletsText = Label("Bullets", hud);
        score.DistancePerSecond = 5;
        UIController ui = canvas.GetComponent<UIController>();
        ui.cont1 = Panel("cont1", canvas.transform);
        ui.cont2 = Panel("cont2", canvas.transform);
        ui.cont3 = Panel("cont3", canvas.transform);
        ui.Fireacc = Panel("Fireacc", canvas.transform, typeof(Button)).GetComponent<Button>();
        ui.fire1 = Panel("fire1", canvas.transform, typeof(Button)).GetComponent<Button>();
        ui.fire2 = Panel("fire2", canvas.transform, typeof(Button)).GetComponent<Button>();
        ui.fire3 = Panel("fire3", canvas.transform, typeof(Button)).GetComponent<Button>();
        Panel("Loading", canvas.transform, typeof(Screenhandler));
        new GameObject("GPA", typeof(GoogleMobileAdsImplement), typeof(UnityAdsImplement), typeof(GoogleAnalyticsV4));
        SoundManagerObject();

        // The player, with the camera, the guns and its triggers riding along
        GameObject player = Obj("Player", null, 0, 0, 0, typeof(PlayerController), typeof(PlayerTriggerHandler));
        // The 1×2×1 trigger spans y 0 to 2 and tags the player "Player".
        Box(player, 1, 2, 1, true, "Player");
        PlayerTriggerHandler handler = player.GetComponent<PlayerTriggerHandler>();
        // FpsCamera must be set before the guns are built, because Gun reads handler.FpsCamera.
        handler.FpsCamera = Obj("FpsCamera", player.transform, 0, 1.6f, 0, typeof(FpsCamera), typeof(Animator), typeof(Camera));
        handler.Pistol = Gun("Pistol", handler, "Fire", 0.2f);
        handler.ShotGun = Gun("ShotGun", handler, "ShotgunFire", 0.8f);
        handler.firebutton = ui.Fireacc;
        // The centre is (0, 1, 0) with size (1, 2, 2) at local z 2, so with the player at the
        // origin the box covers z 1 to 3: one unit ahead of the player's own box.
        Box(Obj("GameOverTrigger", player.transform, 0, 0, 2), 1, 2, 2, true, "GameOver");
        // A wide, tall trigger 4 units behind the player. Its 200×10×1 size catches whatever
        // passes behind.
        Box(Obj("NewWaveGeneration", player.transform, 0, 0, -4, typeof(NewWaveGeneration)), 200, 10, 1, true, "Untagged");

        // The road
        EnvGenerator env = new GameObject("EnvGenerator", typeof(EnvGenerator)).GetComponent<EnvGenerator>();
        // The tiles sit at z = pathSize × i: 0, 20 and 40.
        env.pathSize = 20;
        env.tileCount = 3;
        env._tiles = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            env._tiles[i] = Obj("Path" + i, null, 0, 0, env.pathSize * i);
            Box(env._tiles[i], 10, 2, 1, true, "Collider");
        }
        // No builder is registered for "Tile", so Resources.Load gives a blank RectTransform
        // placeholder.
        new GameObject("TileManager", typeof(TileManager)).GetComponent<TileManager>().tilePrefab = new[] { (GameObject)Resources.Load("Tile") };

        // What the player meets
        GameObject zombie = Zombie("Zombie1", 6);
        // Two 2-wide triggers at x ±1.5 under the zombie cover x −2.5 to −0.5 and 0.5 to 2.5
        // around it, leaving a 1-unit gap in the middle.
        Box(Obj("PlayerSaved", zombie.transform, -1.5f, 0, 0), 2, 2, 1, true, "PlayerSaved");
        Box(Obj("PlayerSavedright", zombie.transform, 1.5f, 0, 0), 2, 2, 1, true, "PlayerSavedright");
        Zombie("Zombie2", 12);
        score._referencetoEnemyManager = zombie;
        Pickup("PistolPickup", "Pistol", 0, 2);
        Pickup("ShotGunPickup", "ShortGun", 3, 4);
        // The dog's box is not a trigger, so Physics.Step reports its contacts only with trigger
        // boxes, such as the player's.
        GameObject dog = Obj("Dog", null, -3, 0, 10, typeof(Enemydogmanager), typeof(Animation));
        Box(dog, 1, 2, 2, false, "Untagged");
        dog.GetComponent<Enemydogmanager>()._Enemy = dog;
        dog.GetComponent<Animation>().AddClip(new AnimationClip { name = "Die2", length = 1 }, "Die2");
        Obj("Gizmo", null, 0, 0, 30, typeof(DrawGizmos));
    }

    /// <summary>
    /// Adds four children, Controller0 to Controller3, each with index set to its number.
    /// </summary>
    static GameObject ControllerSelection()
    {
        GameObject panel = Panel("ControllerSelection", null, typeof(Screenhandler));
        for (int i = 0; i < 4; i++)
            Panel("Controller" + i, panel.transform, typeof(Controllerindex)).GetComponent<Controllerindex>().index = i;
        return panel;
    }

    /// <summary>
    /// The tag lets FindGameObjectWithTag("SoundManager") reach this object.
    /// </summary>
    static void SoundManagerObject()
    {
        GameObject go = new GameObject("SoundManager", typeof(SoundManager));
        go.tag = "SoundManager";
        SoundManager manager = go.GetComponent<SoundManager>();
        // Two AudioSources are added to one object, so GetComponent<AudioSource> returns the first
        // one, sound.
        manager.sound = go.AddComponent<AudioSource>();
        manager.music = go.AddComponent<AudioSource>();
        // GetFields with no flags returns public fields only. Each public AudioClip field gets a
        // blank clip named after the field, so a logged PlayOneShot shows the field's name.
        foreach (FieldInfo field in typeof(SoundManager).GetFields())
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(manager, new AudioClip { name = field.Name });
    }

    static GameObject Gun(string name, PlayerTriggerHandler handler, string clip, float length)
    {
        // handler.transform is the player's, so each gun rides at local (0.3, 1.4, 0.5) on the
        // player.
        GameObject gun = Obj(name, handler.transform, 0.3f, 1.4f, 0.5f, typeof(BulletLuncher), typeof(Animation));
        gun.GetComponent<Animation>().AddClip(new AnimationClip { name = clip, length = length }, clip);
        BulletLuncher launcher = gun.GetComponent<BulletLuncher>();
        launcher.Gun = gun;
        launcher.Bullet = (GameObject)Resources.Load("Bullet");
        launcher.bloodsplatter = (GameObject)Resources.Load("BloodSplatter");
        launcher._GunCamera = handler.FpsCamera.GetComponent<Camera>();
        // Bit 9 matches the layer that Zombie gives, so Raycast with this mask can hit zombies.
        launcher.zombieLayer.value = 1 << 9;
        // An inactive gun is skipped by Wake. Its behaviours get Awake and OnEnable only when
        // SetActive(true) is called in a running scene.
        gun.SetActive(false);
        return gun;
    }

    static GameObject Zombie(string name, float z)
    {
        GameObject zombie = Obj(name, null, 0, 0, z, typeof(EnemyManager), typeof(AnimationController), typeof(Animator));
        // Layer 9 is the bit that the guns' zombieLayer mask selects.
        zombie.layer = 9;
        // Box runs after the layer is set and overwrites the object's tag with "Playerkilled".
        Box(zombie, 1, 2, 1, false, "Playerkilled");
        zombie.GetComponent<EnemyManager>()._Enemy = zombie;
        return zombie;
    }

    static void Pickup(string name, string tag, float x, float z)
    {
        // The pickup's tag is the string passed in, and PistolAmo points back at the pickup itself
        // for both kinds.
        GameObject pickup = Obj(name, null, x, 0, z, typeof(AmoGenerator));
        Box(pickup, 1, 1, 1, true, tag);
        pickup.GetComponent<AmoGenerator>().PistolAmo = pickup;
    }

    static GameObject Obj(string name, Transform parent, float x, float y, float z, params Type[] types)
    {
        GameObject go = new GameObject(name, types);
        // SetParent keeps the world position, so localPosition is set after it to place the object
        // relative to its parent. With a null parent, local and world positions are the same.
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject Panel(string name, Transform parent, params Type[] types)
    {
        // RectTransform goes in first so the object gets a RectTransform. The other types are
        // added afterwards; during a build or in prefab mode, AddComponent does not enable them.
        GameObject panel = Obj(name, parent, 0, 0, 0, typeof(RectTransform));
        foreach (Type type in types)
            panel.AddComponent(type);
        return panel;
    }

    static Text Label(string name, GameObject parent)
    {
        return Panel(name, parent.transform, typeof(Text)).GetComponent<Text>();
    }

    // A box standing on its object's ground, tagged with the object.
    static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger, string tag)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        // The centre is raised by half the height, so the box's bottom sits at the object's y. For
        // example, y = 2 gives centre 1, spanning 0 to 2.
        box.center = new Vector3(0, y / 2, 0);
        box.isTrigger = trigger;
        // The tag is set on the object, so a later Box call on the same object replaces an earlier
        // one's tag.
        go.tag = tag;
        return box;
    }
}
