// One test for each thing the game does, then the rules they rest on, through the example's levels
// and the stand-in's loop. The engine's state is static, so the tests run one at a time.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // A freshly built level, with the game's static state as at launch.
    static void Fresh(int level)
    {
        // ToArray takes a copy because Destroy removes each object from Host.objects. Destroying
        // everything, kept objects included, also drops the music that DontDestroyOnLoad carried
        // over.
        foreach (GameObject o in Host.objects.ToArray())
            Object.Destroy(o);
        // Static fields outlive a reload, so each one is reset: bools to false and every other
        // field to 0f. This works only while every other field is a float.
        foreach (FieldInfo f in typeof(Game_Variebles).GetFields())
            f.SetValue(null, f.FieldType == typeof(bool) ? false : 0f);
        // The game starts on colour 1, red, which is what the icon test expects.
        Game_Variebles.tcolor1 = 1;
        // The menu test quits, so the flag is cleared for the next test.
        Host.quit = false;
        Game.Start(level);
    }

    static GameObject Find(string name)
    {
        // Unlike Game's Find, this returns null for a missing name, which the item test relies on.
        return Host.objects.Find(o => o.name == name);
    }

    static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    // Picks a colour, swings the torch into the object, and waits for the swing to end.
    static void Hit(string name, int key)
    {
        Game.Do("key " + key);
        Game.Do("click");
        Game.Do("touch Antorcha " + name);
        Game.Do("wait 1");
    }

    static string[] Drawn()
    {
        return GUI.drawn.Select(d => d.texture.name).ToArray();
    }

    [Fact]
    public void MenuButtonsSwitchPanelsQuitAndLoadTheFirstLevel()
    {
        Fresh(0);
        // Each button call runs a frame. QuitConfirmation with 1 returns to the main menu, and
        // with 0 it quits. Play still loads level 1 afterwards, because Do never checks Host.quit.
        Game.Do("button StartScreen");
        Assert.False(Find("StartScreen").activeSelf);
        Game.Do("button Quit");
        Assert.False(Find("MainMenu").activeSelf);
        Assert.True(Find("Quit").activeSelf);
        Game.Do("button QuitConfirmation 1");
        Assert.False(Find("Quit").activeSelf);
        Assert.True(Find("MainMenu").activeSelf);
        Game.Do("button SelectLevel");
        Assert.False(Find("MainMenu").activeSelf);
        Assert.True(Find("SelectLevel").activeSelf);
        Game.Do("button QuitConfirmation 0");
        Assert.True(Host.quit);
        Game.Do("button Play");
        Assert.Equal(1, Application.loadedLevel);
        // From a fresh menu, LoadLevel with argument 0 also ends on level 1.
        Fresh(0);
        Game.Do("button LoadLevel 0");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void NumberKeysSetTheColourAndSwapTheTorchFlame()
    {
        Fresh(1);
        Transform torch = Find("Antorcha").transform;
        GameObject first = torch.FindChild("FlameRed(Clone)").gameObject;
        string[] flames = { "FlameRed", "FlameBlue", "FlameGreen", "FlamePurple" };
        // Counting down from 4 makes every key change the colour. Each time, the torch holds only
        // the new flame, 0.6 above it to three decimals.
        for (int key = 4; key >= 1; key--)
        {
            Game.Do("key " + key);
            Assert.Equal(key, Game_Variebles.tcolor1);
            Transform flame = Assert.Single(torch.children);
            Assert.Equal(flames[key - 1] + "(Clone)", flame.gameObject.name);
            Assert.Equal(torch.position.y + .6f, flame.position.y, 3);
        }
        // The first flame was destroyed, so it now compares equal to null.
        Assert.True(first == null);
    }

    [Fact]
    public void OnlyTheChosenColoursIconIsDrawn()
    {
        Fresh(1);
        Assert.Equal(new[] { "Cruz_1" }, Drawn());
        Assert.Equal(new Rect(76, 67, 192, 192), GUI.drawn[0].rect);
        Game.Do("key 3");
        Assert.Equal(new[] { "Cruz_3" }, Drawn());
    }

    [Fact]
    public void TheTorchHitsOnlyDuringASwing()
    {
        Fresh(1);
        Collider torch = Get<Collider>("Antorcha");
        // Before any click the torch's collider is off, so this touch is dropped. The click turns
        // the collider on, and the end of the swing turns it off again.
        Game.Do("touch Antorcha Vines");
        Game.Do("click");
        Assert.True(torch.enabled);
        Game.Do("wait 1");
        Assert.False(torch.enabled);
        Game.Do("touch Antorcha Vines");
        Assert.False(Find("VinesFire").activeSelf);
        Hit("Vines", 1);
        Assert.True(Find("VinesFire").activeSelf);
    }

    [Fact]
    public void BlueSwapsTheDoorThenGreenPlaysAndPurpleFreezesIt()
    {
        Fresh(1);
        Animator anim = Get<Animator>("Door");
        // Blue swaps in the secret, purple then sets the animator's speed to 0, and green sets it
        // back to 1. Green's one-second wait then plays about one second of animation.
        Hit("Door", 2);
        Assert.False(Find("DoorDefault").activeSelf);
        Assert.True(Find("DoorSecret").activeSelf);
        Hit("Door", 4);
        Assert.Equal(0, anim.speed);
        Hit("Door", 3);
        Assert.Equal(1, anim.speed);
        Assert.InRange(anim.time, .9f, 1.1f);
    }

    [Fact]
    public void ColoursOutsideTheActiveObjectsListDoNothing()
    {
        Fresh(1);
        // Red and purple are outside the door default's list, which holds only blue, so neither
        // colour burns the door or freezes it.
        Hit("Door", 1);
        Hit("Door", 4);
        Assert.False(Find("DoorFire").activeSelf);
        Assert.Equal(1, Get<Animator>("Door").speed);
    }

    [Fact]
    public void RedBurnsTheVinesAndSpreadsToTouchingBurnables()
    {
        Fresh(1);
        GameObject vines = Find("Vines");
        // The vines touch Vines2 before the burn. Red blackens the default and lights the fire;
        // 3.1 s later the default is gone and Vines2 burns too, and one more second destroys the
        // vines.
        Game.Do("touch Vines Vines2");
        Hit("Vines", 1);
        Assert.Equal(Color.black, Get<MeshRenderer>("VinesDefault").material.color);
        Assert.True(Find("VinesFire").activeSelf);
        Assert.True(Find("VinesDefault").activeSelf);
        Game.Do("wait 3.1");
        Assert.False(Find("VinesDefault").activeSelf);
        Assert.True(Find("Vines2Fire").activeSelf);
        Assert.True(vines != null);
        Game.Do("wait 1");
        Assert.True(vines == null);
    }

    [Fact]
    public void ABlueHitShowsTheInvisibleTorchAndCountsIt()
    {
        Fresh(1);
        // Red leaves the invisible torch hidden; blue shows it and counts one.
        Hit("InvisibleTorch", 1);
        Assert.False(Get<MeshRenderer>("InvisibleTorch").enabled);
        Hit("InvisibleTorch", 2);
        Assert.True(Get<MeshRenderer>("InvisibleTorch").enabled);
        Assert.Equal(1, Get<AntorchaInvisible>("InvisibleTorch").AntorchasOn);
    }

    [Fact]
    public void TwoCorrectPedestalsRiseAndPlayTheSound()
    {
        Fresh(1);
        Hit("Pedestal3", 1);
        // A wrong pedestal is hit, then the level reloads. Afterwards two correct hits still play
        // the sound, unlike the next test, where the wrong hit comes without a reload.
        Application.LoadLevel(1);
        Hit("Pedestal1", 1);
        Hit("Pedestal2", 1);
        Assert.True(Find("PedestalFlame2").activeSelf);
        Assert.Equal(2, Find("PedestalPlatform2").transform.position.y, 3);
        Assert.True(Get<AudioSource>("Pedestal2").isPlaying);
    }

    [Fact]
    public void APedestalCountsOnceAndAWrongOneKeepsTheSoundOff()
    {
        Fresh(1);
        Hit("Pedestal1", 1);
        // Hitting the same pedestal twice leaves its platform at 2, not 4, and one correct
        // pedestal alone plays no sound.
        Hit("Pedestal1", 1);
        Assert.Equal(2, Find("PedestalPlatform1").transform.position.y, 3);
        Assert.False(Get<AudioSource>("Pedestal1").isPlaying);
        Hit("Pedestal3", 1);
        Hit("Pedestal2", 1);
        Assert.False(Get<AudioSource>("Pedestal2").isPlaying);
    }

    [Fact]
    public void AWoodFireLightsStoresTheSpawnAndReloadsTheLevel()
    {
        Fresh(1);
        // Each fire reloads the level, so the torch is found anew on each pass. The purple flame
        // appears on the fire, and the reload comes within 4.2 s.
        foreach (string fire in new[] { "WoodFire2", "WoodFire" })
        {
            GameObject torch = Find("Antorcha");
            Hit(fire, 1);
            Assert.Equal(Find(fire).transform.position, Find("FlamePurple(Clone)").transform.position);
            Assert.Equal(fire == "WoodFire" ? 0 : 1, PlayerPrefs.GetInt("Spawn"));
            Assert.True(torch != null);
            Game.Do("wait 4.2");
            Assert.True(torch == null);
        }
    }

    [Fact]
    public void PickupsAreRemovedAndTheirIconsShow()
    {
        Fresh(2);
        // At first only Item_Display is drawn; each item's icon is then added in pickup order.
        Assert.Equal(new[] { "Item_Display" }, Drawn());
        for (int i = 1; i <= 4; i++)
            Game.Do("touch FPSController Item" + i);
        Assert.Equal(new[] { "Item_Display", "Item_1", "Item_2", "Item_3", "Item_4" }, Drawn());
        Assert.DoesNotContain(Host.objects, o => o.name.StartsWith("Item"));
    }

    [Fact]
    public void AnItemTouchedByAnotherObjectIsRemovedButNotHeld()
    {
        Fresh(2);
        // copal is untagged and is not the player, so the item goes but no pickup is recorded.
        Game.Do("touch copal Item2");
        Assert.Null(Find("Item2"));
        Assert.Equal(0, Game_Variebles.pickuptexture2);
    }

    [Fact]
    public void AnOfferingShowsOnlyWhenThePlayerBringsItsItem()
    {
        Fresh(2);
        // An offering stays hidden when it is touched before the items are held, or when another
        // object touches it.
        Game.Do("touch FPSController pan");
        Assert.False(Get<MeshRenderer>("pan").enabled);
        for (int i = 1; i <= 4; i++)
            Game.Do("touch FPSController Item" + i);
        Game.Do("touch copal pan");
        Assert.False(Get<MeshRenderer>("pan").enabled);
        foreach (string offering in new[] { "pan", "copal", "kalaka", "foto" })
        {
            Game.Do("touch FPSController " + offering);
            Assert.True(Get<MeshRenderer>(offering).enabled);
        }
    }

    [Fact]
    public void ThePortalLeadsOnAndReturnRestartsTheLevel()
    {
        Fresh(1);
        // Only the player sets off the portal and Return. Return reloads level 2, so the pan found
        // before is destroyed.
        Game.Do("touch Vines Portal");
        Assert.Equal(1, Application.loadedLevel);
        Game.Do("touch Player Portal");
        Assert.Equal(2, Application.loadedLevel);
        GameObject pan = Find("pan");
        Game.Do("touch pan Return");
        Assert.True(pan != null);
        Game.Do("touch FPSController Return");
        Assert.True(pan == null);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void TheMusicSurvivesLoadsAndPlaysEachLevelsClip()
    {
        Fresh(0);
        GameObject music = Find("Music");
        AudioSource source = music.GetComponent<AudioSource>();
        Application.LoadLevel(1);
        // The music object outlives the load and plays that level's clip. Back on the menu, whose
        // builder makes another Music, only one remains.
        Assert.True(music != null);
        Assert.Equal("TempleTheme", source.clip.name);
        Assert.True(source.isPlaying);
        Application.LoadLevel(0);
        Assert.Single(Host.objects, o => o.name == "Music");
        Assert.Equal("MenuTheme", source.clip.name);
    }

    [Fact]
    public void ThePlatformEasesToBothTargetsAndStartsAgain()
    {
        Fresh(1);
        Transform platform = Find("Platform").transform;
        List<float> heights = new List<float>();
        // This runs twenty seconds of frames. The platform must come near the top target, then
        // return near the bottom, and then rise again past 0.1.
        for (int i = 0; i < 20 * 60; i++)
        {
            Host.Frame();
            heights.Add(platform.position.y);
        }
        int top = heights.FindIndex(y => y > 2.94f);
        int bottom = heights.FindIndex(top, y => y < .05f);
        Assert.True(bottom > top);
        Assert.True(heights.Skip(bottom).Max() > .1f);
    }

    [Fact]
    public void TheDrawerTurnsSixtyDegreesAboutZ()
    {
        Fresh(1);
        // Building the level runs one frame, after which the drawer is turned 60 degrees about z.
        Assert.Equal(new Vector3(0, 0, 60), Find("Drawer").transform.rotation.eulerAngles);
    }

    [Fact]
    public void TheMuralShowsOneOfItsImagesAtRandom()
    {
        HashSet<string> shown = new HashSet<string>();
        // Twenty fresh builds must show at least two of the three images.
        for (int i = 0; i < 20; i++)
        {
            Fresh(1);
            shown.Add(Get<SpriteRenderer>("Mural").sprite.name);
        }
        Assert.InRange(shown.Count, 2, 3);
    }
}
