// The scenes, built in code as their scene files would hold them, and registered by name for
// Application.LoadLevel.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.Register("Layout", Layout);
    }

    /// <summary>The main menu: six panels, the top bar and hints, the story screen and the gun store.</summary>
    static void Layout()
    {
        var canvas = Obj("Canvas");
        var menu = Obj("Menu", canvas).AddComponent<MainMenuController>();
        menu.PlayMenu = Obj("PlayMenu", canvas);
        menu.StroyMode = Obj("StroyMode", canvas, false);
        menu.Store = Obj("Store", canvas, false);
        foreach (var panel in new[] { menu.PlayMenu, menu.StroyMode, menu.Store })
            panel.AddComponent<Animator>();
        menu.Options = Obj("Options", canvas, false);
        menu.Guide = Obj("Guide", canvas, false);
        menu.Credits = Obj("Credits", canvas, false);
        menu.TopBarButtons = Many("TopBar", 0, 6, canvas, false);
        menu.HandAndArrows = Many("Hint", 0, 4, canvas, true);
        menu.SoundClick = Prefab("ClickSound");

        var story = menu.StroyMode.AddComponent<storys>();
        story.banner = Obj("Banner", menu.StroyMode);
        story.selection = Obj("Selection", menu.StroyMode, false);
        story.play = Obj("StoryPlay", menu.StroyMode);

        var shop = menu.Store.AddComponent<store>();
        shop.UseButtonGuns = Many("Use", 1, 7, menu.Store, false);
        shop.DiscriptionAndPrice = Many("Price", 1, 7, menu.Store, true);
        shop.InsufficientBalancePopup = Obj("InsufficientBalance", menu.Store, false);
        var sure = Many("AreYouSure", 1, 7, menu.Store, false);
        (shop.AreYouSureOne, shop.AreYouSureTwo, shop.AreYouSureThree, shop.AreYouSureFour) = (sure[0], sure[1], sure[2], sure[3]);
        (shop.AreYouSureFive, shop.AreYouSureSix, shop.AreYouSureSeven) = (sure[4], sure[5], sure[6]);
        shop.Money = Obj("Money", menu.Store).AddComponent<Text>();
        shop.ParticleBuy = Prefab("BuyParticle");
        shop.SequencePanel = Obj("SequencePanel", menu.Store, false);
        Obj("Parjd", menu.Store).transform.position = new Vector3(0, 2, 0);
        shop.MissionPanel = Obj("MissionPanel", canvas, false);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var made = new GameObject(name, parent) { tag = tag };
        made.SetActive(active);
        return made;
    }

    static GameObject[] Many(string name, int first, int count, GameObject parent, bool active) =>
        Enumerable.Range(first, count).Select(n => Obj(name + n, parent, active)).ToArray();

    static GameObject Prefab(string name) => new GameObject(name) { isPrefab = true };
}
