// The engine host's part for the scripts in src/, on the Unity stand-in (stubs/UnityEngine): builds the
// three levels, feeds typed input to the player loop and prints what GUI drew. See the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
    /// <summary>
    /// Start(0) builds the menu and reports before any input is read. Application.Quit sets
    /// Host.quit, and the flag is checked before each read, so no line after a quitting command
    /// runs. An exception from a command, such as a bad number, a missing word or an unknown name,
    /// is printed and the next line is read.
    /// </summary>
    static void Main()
    {
        Start(0);
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Do(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    /// <summary>
    /// The builders are registered anew on each call, so the tests can call Start again and again.
    /// The single Frame gives the new level's scripts Awake, Start, Update and OnGUI, so Report
    /// already shows what the level draws.
    /// </summary>
    public static void Start(int level)
    {
        Host.levels[0] = Menu;
        Host.levels[1] = Temple;
        Host.levels[2] = Altar;
        Application.LoadLevel(level);
        Host.Frame();
        Report();
    }

    // One command a line; each but show and prefs runs the loop, then reports.
    public static void Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case "key":
                // Keys map by offset: "key 3" gives Alpha1 + 2, which is Alpha3 (51), while "key
                // 5" gives 53, which has no name in the enum. Frame clears the set at its end, so
                // the key counts for one frame.
                Input.released.Add(KeyCode.Alpha1 + int.Parse(w[1]) - 1);
                Host.Frame();
                break;
            case "click":
                // Also cleared when the frame ends, so a click reads as a press for one frame
                // only.
                Input.clicked = true;
                Host.Frame();
                break;
            case "touch":
            case "part":
                // Touch sends nothing when either side lacks an enabled collider or is inactive.
                // "part" sends OnTriggerExit instead.
                Host.Touch(Find(w[1]), Find(w[2]), w[0] == "touch");
                Host.Frame();
                break;
            case "button":
                MenuSelect menu = Find("Menu").GetComponent<MenuSelect>();
                // Reflection calls the public MenuSelect method named by the second word, with the
                // rest parsed as ints: "button QuitConfirmation 1" calls QuitConfirmation(1). An
                // unknown name or a wrong argument count throws, and Main prints the message.
                typeof(MenuSelect).GetMethod(w[1]).Invoke(menu, w.Skip(2).Select(a => (object)int.Parse(a)).ToArray());
                Host.Frame();
                break;
            case "wait":
                // The invariant culture parses "3.1" the same way on any locale. Run steps the
                // frames itself, 60 of them for "wait 1".
                Host.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                break;
            case "show":
                Show(Find(w[1]));
                return;
            case "prefs":
                Console.WriteLine(w[1] + " = " + PlayerPrefs.GetInt(w[1]));
                return;
            default:
                Console.WriteLine("commands: key N, click, touch A B, part A B, button Method [N], wait S, show Name, prefs Key");
                return;
        }
        Report();
    }

    static GameObject Find(string name)
    {
        // Unlike GameObject.Find, this also finds inactive objects. When several objects share a
        // name, the first one created wins.
        return Host.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    static void Report()
    {
        // GUI.drawn holds what OnGUI drew in the last frame; a null texture prints as an empty
        // name.
        Console.WriteLine("level " + Application.loadedLevel + "; drawn: " + string.Join(", ", GUI.drawn.Select(d => d.texture?.name + " " + d.rect)));
    }

    static void Show(GameObject o)
    {
        Transform t = o.transform;
        string s = o.name + (o.activeSelf ? " active" : " inactive") + " at " + t.position + " turned " + t.rotation.eulerAngles + (t.parent == null ? "" : " under " + t.parent.gameObject.name);
        foreach (Component c in o.components)
        {
            // Transform and any other unlisted type match the empty arm. For scripts, only public
            // fields of primitive or enum type are listed, so object references such as a
            // pedestal's platform are left out.
            s += c switch
            {
                MeshRenderer r => "; renderer " + (r.enabled ? "on " : "off ") + r.material.color,
                Collider k => "; collider " + (k.enabled ? "on" : "off"),
                Animator a => "; animator " + a.state + " at " + a.time.ToString("0.00") + "s, speed " + a.speed,
                AudioSource a => "; audio " + a.clip?.name + (a.isPlaying ? " playing" : " stopped"),
                SpriteRenderer r => "; sprite " + r.sprite?.name,
                MonoBehaviour b => "; " + b.GetType().Name + string.Concat(b.GetType().GetFields().Where(f => f.FieldType.IsPrimitive || f.FieldType.IsEnum).Select(f => " " + f.Name + "=" + f.GetValue(b))),
                _ => ""
            };
        }
        Console.WriteLine(s);
    }

    /// <summary>
    /// Positions are world coordinates, and SetParent does not move the object, so a child's x and
    /// y are absolute: the torch sits at (0.5, 1.5) wherever its parents are.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        o.transform.SetParent(parent == null ? null : parent.transform);
        return o;
    }

    // An object that others touch: it has a collider and a tag.
    static GameObject Solid(string name, string tag = "Untagged", float x = 0)
    {
        GameObject o = Obj(name, x);
        o.tag = tag;
        o.AddComponent<Collider>();
        return o;
    }

    static void Menu()
    {
        MenuSelect menu = Obj("Menu").AddComponent<MenuSelect>();
        menu.startScreen = Obj("StartScreen");
        menu.mainMenu = Obj("MainMenu");
        menu.selectLevel = Obj("SelectLevel");
        menu.quit = Obj("Quit");
        foreach (GameObject panel in new[] { menu.mainMenu, menu.selectLevel, menu.quit })
            panel.SetActive(false);
        GameObject music = Obj("Music");
        music.AddComponent<AudioSource>();
        // The clips are listed in level order, 0 to 2; the music test expects TempleTheme once
        // level 1 loads.
        music.AddComponent<MusicManager>().levelMusic = new[] { "MenuTheme", "TempleTheme", "AltarTheme" }.Select(n => new AudioClip { name = n }).ToArray();
    }

    static void Temple()
    {
        GameObject player = Solid("Player", "Player");
        // The torch hangs three levels below the player. Its collider starts off, so touching it
        // has no effect until a click starts a swing.
        GameObject torch = Obj("Antorcha", 0.5f, 1.5f, Obj("GameObject", 0, 1.5f, Obj("FirstPersonCharacter", 0, 1.5f, player)));
        torch.AddComponent<Collider>().enabled = false;
        torch.AddComponent<Swing>();
        GameObject prefabs = Obj("Prefabs");
        // Under this inactive root the flame prefabs never run. Keys 1 to 4 pick them in the
        // array's order, red to purple, as the flame test checks.
        prefabs.SetActive(false);
        torch.AddComponent<Flame>().flamas = new[] { "FlameRed", "FlameBlue", "FlameGreen", "FlamePurple" }.Select(n => Obj(n, 0, 0, prefabs)).ToArray();
        GameObject hud = Obj("HUD");
        foreach (Type t in new[] { typeof(Changue1), typeof(Changue2), typeof(Changue3), typeof(Changue4), typeof(TorchRed), typeof(TorchBlue), typeof(TorchGreen), typeof(TorchPurple) })
            hud.AddComponent(t);
        // The door's default reacts only to blue, and its secret only to green and purple.
        Burnable("Door", new() { Flame.FlameColors.Blue }, new() { Flame.FlameColors.Green, Flame.FlameColors.Purple });
        Burnable("Vines", null, null);
        Burnable("Vines2", null, null);
        GameObject invisible = Solid("InvisibleTorch", "AntorchaInvisible");
        invisible.AddComponent<MeshRenderer>().enabled = false;
        invisible.AddComponent<AntorchaInvisible>();
        // Pedestals 1 to 3 stand at x 11 to 13. Each has its platform at the same x and an
        // inactive flame child one unit up; only pedestals 1 and 2 are marked correct.
        for (int i = 1; i <= 3; i++)
        {
            Pedestal p = Solid("Pedestal" + i, "Pedestal", 10 + i).AddComponent<Pedestal>();
            p.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "Solved" };
            p.plataforma = Obj("PedestalPlatform" + i, 10 + i);
            p.flama = Obj("PedestalFlame" + i, 10 + i, 1, p.gameObject);
            p.flama.SetActive(false);
            p.distancia = 2;
            p.tiempo = 1;
            p.correcta = i < 3;
        }
        // The two fires differ by tag. The spawn test reads WoodFire back as 0 and WoodFire2 as 1.
        Solid("WoodFire", "WoodFire", 20);
        Solid("WoodFire2", "WoodFire2", 25);
        Plataformac1 platform = Obj("Platform", 30).AddComponent<Plataformac1>();
        // The platform moves between Target at height 3 and Target2 at height 0.
        platform.target = Obj("Target", 30, 3).transform;
        platform.target2 = Obj("Target2", 30).transform;
        Obj("Drawer", 35).AddComponent<Cajon>();
        GameObject mural = Obj("Mural", 40, 2);
        mural.AddComponent<SpriteRenderer>();
        mural.AddComponent<MuralesRandom>().images = new[] { "Mural1", "Mural2", "Mural3" }.Select(n => new Sprite { name = n }).ToArray();
        Solid("Portal", "Untagged", 50).AddComponent<Portal>().nextLevel = 2;
    }

    // With no colour list, the default object reacts to every colour; with no secret list, there is no
    // secret object.
    static void Burnable(string name, List<Flame.FlameColors> colors, List<Flame.FlameColors> secretColors)
    {
        GameObject o = Solid(name);
        o.AddComponent<Animator>();
        BurnableObject b = o.AddComponent<BurnableObject>();
        b.defaultObject = Obj(name + "Default", 0, 0, o);
        b.defaultObject.AddComponent<MeshRenderer>();
        if (colors != null)
            b.defaultObject.AddComponent<ColorInteractions>().interactsWithFlameColors = colors;
        if (secretColors != null)
        {
            b.secretObject = Obj(name + "Secret", 0, 0, o);
            b.secretObject.SetActive(false);
            b.secretObject.AddComponent<ColorInteractions>().interactsWithFlameColors = secretColors;
        }
        b.desintegrateParticles = new[] { Obj(name + "Fire", 0, 0, o) };
        b.desintegrateParticles[0].SetActive(false);
    }

    static void Altar()
    {
        Solid("FPSController", "Player");
        Solid("Item1").AddComponent<Items>().numero = 1;
        Solid("Item2").AddComponent<Item_2>();
        Solid("Item3").AddComponent<Items_3>();
        Solid("Item4").AddComponent<Items_4>();
        foreach (Type offering in new[] { typeof(pan), typeof(copal), typeof(kalaka), typeof(foto) })
        {
            // Each offering is named after its script's type, so the tests find it as pan or
            // copal. Its renderer starts off.
            GameObject o = Solid(offering.Name);
            o.AddComponent<MeshRenderer>().enabled = false;
            o.AddComponent(offering);
        }
        GameObject hud = Obj("HUD");
        foreach (Type t in new[] { typeof(Display), typeof(Pickup), typeof(Pickup2), typeof(Pickup3), typeof(Pickup4) })
            hud.AddComponent(t);
        Solid("Return").AddComponent<Return>();
    }
}

// Stands in for the torch's animation controller: a swing (GoAntorcha) reaches state "Antorcha" after
// half a second, and the torch is idle again once Flame ends the swing.
class Swing : MonoBehaviour
{
    float t;

    void Update()
    {
        Animator a = GetComponent<Animator>();
        // While the flag holds, t grows by each frame's step and passes 0.5 after about 30 frames
        // at 1/60 s. It drops back to 0 on the first frame the flag is clear.
        t = a.GetBool("GoAntorcha") ? t + Time.deltaTime : 0;
        // A swing's first frame already has t equal to deltaTime, so "Swing" starts at once.
        // Replaying the current state each frame keeps its time running.
        a.Play(t == 0 ? "Idle" : t < .5f ? "Swing" : "Antorcha");
    }
}
