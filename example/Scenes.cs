// The scenes, built in code as their scene files would hold them, and registered by name for
// Application.LoadLevel.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Maps the three names the usage line accepts to their builders. Engine.Load runs a builder
    /// with building set, then sends OnEnable to the active non-prefab roots.
    /// </summary>
    public static void Register()
    {
        Engine.Register("Layout", Layout);
        Engine.Register("1", Gameplay);
        Engine.Register("Gui", Gui);
    }

    /// <summary>The main menu: six panels, the top bar and hints, the story screen and the gun store.</summary>
    static void Layout()
    {
        var canvas = Obj("Canvas");
        var menu = Obj("Menu", canvas).AddComponent<MainMenuController>();
        menu.PlayMenu = Obj("PlayMenu", canvas);
        menu.StroyMode = Obj("StroyMode", canvas, false);
        menu.Store = Obj("Store", canvas, false);
        // Only these three panels carry an Animator; Options, Guide and Credits have none, and the
        // menu tests expect those three to swap at once.
        foreach (var panel in new[] { menu.PlayMenu, menu.StroyMode, menu.Store })
            panel.AddComponent<Animator>();
        menu.Options = Obj("Options", canvas, false);
        menu.Guide = Obj("Guide", canvas, false);
        menu.Credits = Obj("Credits", canvas, false);
        // First 0 and count 6 give TopBar0 to TopBar5, all hidden; the hints are Hint0 to Hint3
        // and start shown.
        menu.TopBarButtons = Many("TopBar", 0, 6, canvas, false);
        menu.HandAndArrows = Many("Hint", 0, 4, canvas, true);
        // A prefab is left out of Objects and Active, so it appears only once Instantiate copies
        // it, under the name ClickSound(Clone).
        menu.SoundClick = Prefab("ClickSound");

        var story = menu.StroyMode.AddComponent<storys>();
        story.banner = Obj("Banner", menu.StroyMode);
        story.selection = Obj("Selection", menu.StroyMode, false);
        story.play = Obj("StoryPlay", menu.StroyMode);

        var shop = menu.Store.AddComponent<store>();
        shop.UseButtonGuns = Many("Use", 1, 7, menu.Store, false);
        shop.DiscriptionAndPrice = Many("Price", 1, 7, menu.Store, true);
        shop.InsufficientBalancePopup = Obj("InsufficientBalance", menu.Store, false);
        // sure[0] is AreYouSure1, so AreYouSureOne to AreYouSureSeven match AreYouSure1 to
        // AreYouSure7.
        var sure = Many("AreYouSure", 1, 7, menu.Store, false);
        (shop.AreYouSureOne, shop.AreYouSureTwo, shop.AreYouSureThree, shop.AreYouSureFour) = (sure[0], sure[1], sure[2], sure[3]);
        (shop.AreYouSureFive, shop.AreYouSureSix, shop.AreYouSureSeven) = (sure[4], sure[5], sure[6]);
        shop.Money = Obj("Money", menu.Store).AddComponent<Text>();
        shop.ParticleBuy = Prefab("BuyParticle");
        shop.SequencePanel = Obj("SequencePanel", menu.Store, false);
        Obj("Parjd", menu.Store).transform.position = new Vector3(0, 2, 0);
        shop.MissionPanel = Obj("MissionPanel", canvas, false);
    }

    /// <summary>Gameplay: the missions, the player with its guns, the zombie spawner, the rescue and the
    /// success and fail panels.</summary>
    static void Gameplay()
    {
        var game = Obj("GameManger").AddComponent<GameManger>();
        game.Missions = Many("Mission", 1, 10, null, false);
        game.QuickPlay = Obj("QuickPlay", null, false);

        var level = Obj("LevelManger").AddComponent<LevelManger>();
        level.Missions = Many("Area", 0, 10, null, false);
        // PlayerPosition n sits at x = 10n, so PlayerPosition3 is at (30, 0, 0), where the level
        // test expects the player for Mission=3.
        level.PlayerPosition = Many("PlayerPosition", 0, 10, null, true);
        for (var n = 0; n < 10; n++)
            level.PlayerPosition[n].transform.position = new Vector3(10 * n, 0, 0);
        var player = Obj("Player", null, true, "Player");
        player.AddComponent<Collider>();
        player.AddComponent<GunsHandle>().Guns = Many("Gun", 0, 8, player, false);

        var zombies = Obj("Zombies").AddComponent<Instantiate_Zombies>();
        zombies.Instantiate_Time = 1;
        var deadSound = Prefab("ZombieDeadSound");
        // Each zombie is a prefab with its own Hud child. Instantiate remaps HudManger to the
        // copy's Hud, while the shared dead sound, which lies outside the copied tree, still
        // points at the prefab.
        zombies.Zombies_Character = Enumerable.Range(1, 10).Select(n => Zombie("Zombie" + n, deadSound)).ToArray();
        zombies.Zombies_Random_Position = Many("SpawnPoint", 0, 10, null, true);
        // SpawnPoint n is at z = 10n, and a spawned ZombieN is expected at SpawnPoint(N-1).
        for (var n = 0; n < 10; n++)
            zombies.Zombies_Random_Position[n].transform.position = new Vector3(0, 0, 10 * n);

        var girl = Obj("Girl-Mission1").AddComponent<MissionFail>();
        girl.transform.position = new Vector3(5, 0, 20);
        girl.MissionPanel = Obj("FailPanel", null, false);
        girl.DeathSound = Prefab("DeathSound");
        girl.RecieveDamge = Prefab("DamageEffect");
        girl.MissionSuccessPanel = Obj("SuccessPanel", null, false);
        // The success panel starts hidden, so its Game_Succssess_Manger gets OnEnable and Start
        // only once something shows it.
        girl.MissionSuccessPanel.AddComponent<Game_Succssess_Manger>();
        // The collider lets Program.Touch find uh60-off as the entering object.
        Obj("uh60-off").AddComponent<Collider>();
        Obj("Inven", null, true, "Inven");
    }

    /// <summary>The two Instant GUI controls: a gauge with its fill element, and a button that shows a panel.</summary>
    static void Gui()
    {
        var gauge = Obj("Gauge").AddComponent<InstantGuiGauge>();
        (gauge.min, gauge.max, gauge.value, gauge.align) = (0, 100, 25, InstantGuiGaugeAlign.left);
        gauge.gauge = Obj("GaugeFill", gauge.gameObject).AddComponent<InstantGuiElement>();
        var button = Obj("Button").AddComponent<InstantGuiButton>();
        button.onPressed = new InstantGuiActivator { target = Obj("Panel", null, false) };
    }

    static GameObject Zombie(string name, GameObject deadSound)
    {
        var zombie = Prefab(name);
        zombie.tag = "Enemy";
        var hud = zombie.AddComponent<HideHudSytem>();
        hud.HudManger = Obj("Hud", zombie);
        hud.zombie_dead_sound = deadSound;
        return zombie;
    }

    /// <summary>
    /// With no parent, the object becomes a root. SetActive runs while building is set, so it sends
    /// no OnEnable here.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var made = new GameObject(name, parent) { tag = tag };
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Range(first, count) numbers the names from first to first + count - 1, so ("Mission", 1, 10)
    /// gives Mission1 to Mission10.
    /// </summary>
    static GameObject[] Many(string name, int first, int count, GameObject parent, bool active) =>
        Enumerable.Range(first, count).Select(n => Obj(name + n, parent, active)).ToArray();

    /// <summary>
    /// A prefab is a root with isPrefab set and activeSelf left true, so the copy Instantiate makes
    /// starts active.
    /// </summary>
    static GameObject Prefab(string name) => new GameObject(name) { isPrefab = true };
}
