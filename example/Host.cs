// The host: it does Unity's part for the game's scripts. It builds each scene that loads (the scene
// files are not shipped, so it puts the scripts on the objects that the code expects and sets their
// Inspector references), turns typed commands into mouse, key, button and trigger events, and runs
// frames of game time. What the game prints comes out on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Host keeps two pieces of state between commands: the scene last built and the object under a
/// pressed mouse. It drives the engine through the BuildScene hook and Engine.Frame.
/// </summary>
public class Host
{
    /// <summary>The store page that the title screen opens.</summary>
    const string StorePage = "http://itunes.com/apps/SolmeZa";

    /// <summary>Inspector references, by field name, to objects that start inactive.</summary>
    static readonly Dictionary<string, string> InactiveReferences = new Dictionary<string, string>
    {
        ["nextScene"] = "nextscene", ["duck11"] = "duck11",
        ["duck1A"] = "Duck 1 Anima", ["duck2A"] = "Duck 2 Anima", ["duck3A"] = "Duck 3 Anima",
    };

    /// <summary>
    /// Click tries the scripts on the object with this name before any other. The field is set even
    /// for a scene name that Build does not know.
    /// </summary>
    string loaded;
    /// <summary>
    /// This is the object that got OnMouseDown. Drag and release go to it until release clears it,
    /// and it stays null when the press hit nothing touchable.
    /// </summary>
    GameObject pressed;

    /// <summary>
    /// Application.Quit raises quitting, which sets the flag. The loop then stops before reading
    /// another line, so commands after a quit are never run.
    /// </summary>
    public static void Main()
    {
        var host = new Host();
        bool quit = false;
        Application.quitting += () => quit = true;
        string line;
        while (!quit && (line = Console.ReadLine()) != null) host.Run(line);
    }

    /// <summary>Starts in MainScene, build index 0.</summary>
    public Host()
    {
        // Reset runs before the hook is set, so the first scene is built into an empty world with
        // game time at 0.
        Engine.Reset();
        // The hook must be set before the first load, because Frame calls BuildScene for the
        // pending name at the end of the frame.
        Engine.BuildScene = Build;
        // This only records "MainScene" as pending. The Frame below builds it, and the new
        // scripts' Start methods run in the next frame.
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    /// <summary>Runs one command, then one frame.</summary>
    public void Run(string line)
    {
        // The line splits on whitespace, but a double-quoted run counts as one word without its
        // quotes. For example, click "Rate-us" OpenStore gives click, Rate-us and OpenStore.
        var words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        // A blank line runs no frame at all.
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "load":
                SceneManager.LoadScene(words[1]);
                break;
            case "click":
                Click(Named(words[1]), words[2]);
                break;
            // The mouse position is set before OnMouseDown, so the script reads the point of the
            // press.
            case "press":
                Input.mousePosition = Mouse(words[2], words[3]);
                pressed = Named(words[1]);
                // An inactive object, or one with no enabled collider, is not pressed. Later drag
                // and release commands then send nothing.
                if (!Touchable(pressed)) pressed = null;
                pressed?.SendMessage("OnMouseDown");
                break;
            case "drag":
                // The mouse still moves when nothing is pressed, but only a pressed object hears
                // OnMouseDrag.
                Input.mousePosition = Mouse(words[1], words[2]);
                pressed?.SendMessage("OnMouseDrag");
                break;
            case "release":
                pressed?.SendMessage("OnMouseUp");
                pressed = null;
                break;
            case "touch":
                GameObject a = Named(words[1]), b = Named(words[2]);
                // Both objects must be touchable or neither gets the message. Each one receives
                // the other's first enabled collider, a before b.
                if (!Touchable(a) || !Touchable(b)) break;
                Collider colliderA = EnabledCollider(a), colliderB = EnabledCollider(b);
                a.SendMessage("OnTriggerEnter", colliderB);
                b.SendMessage("OnTriggerEnter", colliderA);
                break;
            // The key is held for exactly one frame and released at once. The return skips the
            // closing frame, so key runs one frame in all.
            case "key":
                Input.keysHeld.Add(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                Input.keysHeld.Clear();
                return;
            case "wait":
                // The frame count is seconds divided by 0.02 s, rounded. The loop runs one fewer
                // because the closing frame makes up the last: wait 1 gives 50 frames, 49 here
                // plus 1. A value of 0.02 or less runs only the closing frame.
                for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime); i > 1; i--) Engine.Frame();
                break;
            case "show":
                Show(Named(words[1]));
                break;
            default:
                Console.WriteLine("Unknown command: " + words[0]);
                break;
        }
        // Every other command ends with one frame, so a LoadScene requested by a script during the
        // command is built at its end.
        Engine.Frame();
    }

    /// <summary>A UI button runs the method on the scene's script that has it, the object named after the scene first.</summary>
    void Click(GameObject button, string method)
    {
        // The checks run in order: inactive, then a missing or disabled Button or Image (both
        // count as off). Then the scripts of the object named after the loaded scene come first,
        // since false sorts before true. Any stops at the first live script that has the method,
        // so only one script runs it; a call that threw still counts as found. The array is taken
        // before any call, so scripts added by the call are not searched.
        if (!button.activeSelf) Console.WriteLine(button.name + " is not active");
        else if (button.GetComponent<Button>()?.enabled != true || button.GetComponent<Image>()?.enabled != true) Console.WriteLine(button.name + " is off");
        else if (!Engine.Objects().OrderBy(g => g.name != loaded).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray()
            .Any(script => Engine.Alive(script) && Engine.Call(script, method))) Console.WriteLine("No script has " + method);
    }

    /// <summary>The object of that name: the active one, else an inactive one, else a new placeholder.</summary>
    public static GameObject Named(string name)
    {
        // GameObject.Find gives null for a name that exists only inactive, and Engine.Named then
        // returns that object. Find makes a placeholder for a name never seen, so the result is
        // never null.
        return GameObject.Find(name) ?? Engine.Named(name);
    }

    static Vector3 Mouse(string x, string y)
    {
        // Invariant culture makes "1.5" parse the same on every locale, and z is always 0.
        return new Vector3(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture), 0);
    }

    static Collider EnabledCollider(GameObject gameObject)
    {
        // The result is null when the object has no collider or only disabled ones.
        return gameObject.GetComponents<Collider>().FirstOrDefault(c => c.enabled);
    }

    static bool Touchable(GameObject gameObject)
    {
        if (gameObject.activeSelf && EnabledCollider(gameObject) != null) return true;
        Console.WriteLine(gameObject.name + " is not active with an enabled collider");
        return false;
    }

    static void Show(GameObject o)
    {
        var t = o.transform;
        var sprite = o.GetComponent<SpriteRenderer>();
        // A missing component prints "none". A missing sprite or image leaves the order or colour
        // empty. The collider shows "on" if any one of them is enabled.
        Console.WriteLine(o.name + ": active " + o.activeSelf + ", position " + t.position + ", rotation " + t.eulerAngles
            + ", scale " + t.localScale + ", sprite " + On(sprite) + " order " + sprite?.sortingOrder
            + ", sound " + Playing(o.GetComponent<AudioSource>()?.isPlaying) + ", animator " + On(o.GetComponent<Animator>())
            + ", particles " + Playing(o.GetComponent<ParticleSystem>()?.isPlaying)
            + ", collider " + On(EnabledCollider(o) ?? o.GetComponent<Collider>()) + ", button " + On(o.GetComponent<Button>())
            + ", image " + On(o.GetComponent<Image>()) + " " + o.GetComponent<Image>()?.color);
    }

    static string On(Behaviour behaviour)
    {
        return behaviour == null ? "none" : behaviour.enabled ? "on" : "off";
    }

    static string Playing(bool? playing)
    {
        return playing == null ? "none" : playing.Value ? "playing" : "stopped";
    }

    /// <summary>
    /// Named may create a placeholder, so adding to a new name makes an object that already holds
    /// every placeholder component, with the script added last.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return Named(name).AddComponent<T>();
    }

    static void Off<T>(string name) where T : Behaviour
    {
        // Placeholders carry a SpriteRenderer, Animator, BoxCollider, Image and Button, so a first
        // mention here finds the component.
        Named(name).GetComponent<T>().enabled = false;
    }

    static void Off<T>(IEnumerable<string> names) where T : Behaviour
    {
        foreach (var name in names) Off<T>(name);
    }

    /// <summary>The 11 fence pieces of scene 2, in the order they are built.</summary>
    public static IEnumerable<string> Fence()
    {
        // The names are left-fence (0) to (1), front-fence (0) to (5) and right-fence (0) to (2).
        return Numbered("left-fence", 2).Concat(Numbered("front-fence", 6)).Concat(Numbered("right-fence", 3));
    }

    /// <summary>The hint hand that shows where a fence piece goes: "left-fence (0)" has "left hand (01)".</summary>
    public static string Hint(string fence)
    {
        // The first replacement changes "-fence (" to " hand (", then ")" becomes "1)". For
        // example, front-fence (3) gives front hand (31).
        return fence.Replace("-fence (", " hand (").Replace(")", "1)");
    }

    public static IEnumerable<string> Numbered(string prefix, int count)
    {
        // Numbering starts at 0, so Numbered("hand", 3) gives hand (0), hand (1) and hand (2). A
        // count of 0 gives nothing.
        return Enumerable.Range(0, count).Select(i => prefix + " (" + i + ")");
    }

    /// <summary>Builds what the named scene holds, as listed in shared/DESIGN.md.</summary>
    void Build(string name)
    {
        loaded = name;
        switch (name)
        {
            case "MainScene":
                Add<MainScene>(name);
                // The music source starts out playing.
                Add<BgSoundScript>("bg_music").gameObject.GetComponent<AudioSource>().Play();
                Off<SpriteRenderer>("title");
                break;
            case "LoadingScene":
                Add<LoadingScene>(name);
                break;
            case "scene1":
                Add<scene1>(name);
                Off<SpriteRenderer>(new[] { "net1", "net2", "rope1", "duck traped 2", "r r 1", "r r 2", "leg-rope-front", "leg-rope-back" });
                Off<Animator>(new[] { "duck 1", "duck 2", "duck 3" });
                break;
            case "scene2":
                Add<scene2>(name);
                foreach (var fence in Fence())
                {
                    Add<scene2>(fence);
                    Add<drag2>(fence);
                    // Only the first fence piece keeps its collider on, so it is the only piece
                    // that can be pressed or touched at the start.
                    if (fence != "left-fence (0)") Off<BoxCollider>(fence);
                }
                Add<scene2>("balcha");
                foreach (var grain in Numbered("partical", 31))
                {
                    Add<scene2>(grain).gameObject.tag = "particles";
                    Off<BoxCollider>(grain);
                    Off<SpriteRenderer>(grain);
                }
                Off<SpriteRenderer>(new[] { "left hand (1)", "hand (1)", "balcha" }.Concat(Numbered("front hand", 6)).Concat(Numbered("right hand", 3))
                    .Concat(Fence().Select(Hint)));
                Off<Animator>(new[] { "duck 1", "duck 2", "duck 3", "Duck 1 Anima", "Duck 2 Anima", "Duck 3 Anima" });
                Add<drag2>("bowl-back");
                // Grass objects are bare objects with a Transform only, not placeholders.
                foreach (var grass in Numbered("grass", 67)) new GameObject(grass).tag = "grass";
                break;
            case "scene4":
                Add<scene4>(name);
                // Skip(1) leaves bowl (1) to bowl (5), and of these only bowl (1) keeps its
                // collider on.
                foreach (var bowl in Numbered("bowl", 6).Skip(1))
                {
                    Add<scene4>(bowl);
                    Add<Drag4>(bowl);
                    if (bowl != "bowl (1)") Off<BoxCollider>(bowl);
                }
                Off<Button>("OnBtn");
                // This turns off the sprites of hand (2) to hand (5), plus hand and
                // hand_indicator.
                Off<SpriteRenderer>(Numbered("hand", 6).Skip(2).Concat(new[] { "hand", "hand_indicator" }));
                break;
            case "scene7":
                Add<scene7>(name);
                Off<Button>("OnMachine");
                Off<Button>("OffMachine");
                Off<SpriteRenderer>(new[] { "hand", "hand (1)", "yellow-laser", "yellow-laser (1)", "red-laser", "red-laser (1)", "cracks", "cracks (1)" });
                break;
            case "scene9":
                Add<scene9>(name);
                foreach (var chick in Numbered("chk", 7).Append("chicken-box-front"))
                {
                    Add<scene9>(chick);
                    Off<BoxCollider>(chick);
                }
                Off<BoxCollider>("chicken-box-back");
                Off<Button>("OFF");
                // The names "1" to "22" are plain numbers without brackets.
                Off<SpriteRenderer>(Enumerable.Range(1, 22).Select(day => day.ToString()).Concat(Numbered("crakes", 7)).Concat(Numbered("chk", 7))
                    .Concat(new[] { "hand (1)", "hand (11)", "hand (2)" }));
                // This gives Egg (1) to Egg (7), so Egg (0) keeps its animator.
                Off<Animator>(Numbered("Egg", 8).Skip(1));
                break;
            case "scene10":
                Add<scene10>(name);
                Off<Image>("homebtn");
                break;
            default:
                Console.WriteLine("Scene " + name + " is not in this project");
                // Returning here skips the reference wiring and ExitPopUp. Frame has already
                // cleared the scene's objects, so only objects kept across loads remain.
                return;
        }
        // The snapshot is needed because Named can create placeholders, which adds to the scene
        // list during the loop. Only public GameObject fields whose names are keys are set, on
        // scene and kept scripts alike. Each target is switched off before it is assigned.
        foreach (var script in Engine.Objects().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray())
            foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && InactiveReferences.ContainsKey(f.Name)))
            {
                var target = Named(InactiveReferences[field.Name]);
                target.SetActive(false);
                field.SetValue(script, target);
            }
        // The references are set here, after Add. The ExitPopUp's Start runs in the next frame and
        // sees them.
        var exit = Add<ExitPopUp>("ExitPopUp");
        exit.ExitPopBg = Named("ExitPopBg");
        // Scenes other than MainScene leave the main page button fields unset.
        if (name == "MainScene")
        {
            exit.playOfMainPage = Named("playBtn");
            exit.rateOfMainPage = Named("Rate-us");
            exit.moreFunOfMainPage = Named("More-Fun");
        }
        exit.buttonAudioSource = Named("click_sound").GetComponent<AudioSource>();
        exit.buttonClickSound = new AudioClip();
        exit.RateUs_Android = exit.MoreFun_Android = StorePage;
        // These are seven opaque colours, since the Color constructor sets alpha to 1.
        exit.arrayOfColors = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 0),
            new Color(0, 1, 1), new Color(1, 0, 1), new Color(1, 0.5f, 0) };
        Console.WriteLine("Scene loaded: " + name);
    }
}
