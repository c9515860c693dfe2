// The start: the player's part. It opens the first scene of the build's list, then reads typed
// commands from standard input, each followed by one frame of 1/60 s (the README lists them).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// One frame of simulated time; every command advances the scenes by whole frames of this
    /// length.
    /// </summary>
    const float FrameSeconds = 1 / 60f;

    public static void Main()
    {
        // Show joins floats such as timeScale and the heading into text, and those follow the
        // current culture, so the invariant one keeps a dot as the decimal mark on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Boot();
        string line;
        // Stops at the end of input, or once a script has called Application.Quit, which sets
        // SceneManager.quit.
        while (!SceneManager.quit && (line = Console.ReadLine()) != null)
            Command(line);
    }

    /// <summary>
    /// Fills the scene list and opens its first scene, as pressing play does.
    /// </summary>
    public static void Boot()
    {
        Scenes.Register();
        // SceneManager's fields are static, so a quit left over from an earlier boot in the same
        // process would otherwise end the loop at once.
        SceneManager.quit = false;
        // Open builds the scene at once and runs Awake on its active scripts; their Start waits
        // for the first Frame.
        SceneManager.Open(0);
    }

    /// <summary>
    /// Every command, even an empty, unknown or failing one, is followed by one frame, so "wait
    /// 0.2" advances 12 + 1 = 13 frames in all.
    /// </summary>
    public static void Command(string line)
    {
        // Only the first space splits, so "click Menu play" gives the word "click" and the rest
        // "Menu play"; a blank line gives one empty word.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            switch (words[0])
            {
                case "wait":
                    // 1.9 s gives Round(1.9 × 60) = 114 frames; zero or negative seconds run none,
                    // and text that is not a number throws a FormatException, which is reported
                    // below.
                    for (int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / FrameSeconds); frames > 0; frames--)
                        SceneManager.Frame(FrameSeconds);
                    break;
                case "click":
                    string[] button = rest.Split(' ');
                    // The rest is the object name, then the method name; without a method name
                    // button[1] throws and is reported, and a missing object only prints a notice.
                    Find(button[0])?.SendMessage(button[1]);
                    break;
                case "key":
                    // Only names in KeyCode parse; the key stays held for this command's frame
                    // alone, because the Clear below ends it.
                    Input.held.Add(Enum.Parse<KeyCode>(rest));
                    break;
                case "enter":
                    // The first active Player-tagged object's Collider is the other party; if none
                    // is active, the null reference is reported below.
                    Find(rest)?.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>());
                    break;
                case "exit":
                    Find(rest)?.SendMessage("OnTriggerExit", GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>());
                    break;
                case "hit":
                    // The collision's object is the first object made on layer 9; First throws
                    // when there is none.
                    Find(rest)?.SendMessage("OnCollisionEnter", new Collision { gameObject = SceneManager.objects.First(o => o.layer == 9) });
                    break;
                case "load":
                    // Unlike a script's LoadScene, which waits for the frame's end, Open replaces
                    // the scene at once, so this command's frame is already the new scene's first.
                    int index = SceneManager.buildScenes.FindIndex(scene => scene.Key == rest);
                    if (index < 0)
                        Console.WriteLine("no scene " + rest);
                    else
                        SceneManager.Open(index);
                    break;
                case "show":
                    Show();
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("commands: wait SECONDS, click OBJECT METHOD, key Escape, enter OBJECT, exit OBJECT, hit OBJECT, load SCENE, show");
                    break;
            }
        }
        catch (Exception e)
        {
            // The scripts' own exceptions are caught in the player loop; these are a command's.
            Console.WriteLine("cannot do \"" + line.Trim() + "\": " + e.Message);
        }
        bool loaded = SceneManager.Frame(FrameSeconds);
        // Cleared after the frame, so GetKeyDown reports the key in exactly one frame.
        Input.held.Clear();
        // A scene loaded in that frame runs its first frame too, before the player can act on it.
        if (loaded)
            SceneManager.Frame(FrameSeconds);
    }

    /// <summary>
    /// GameObject.Find sees only objects active in the hierarchy, so a hidden object reads as
    /// missing here.
    /// </summary>
    static GameObject Find(string name)
    {
        var obj = GameObject.Find(name);
        if (obj == null)
            Console.WriteLine("no active object " + name);
        return obj;
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.buildScenes[SceneManager.activeIndex].Key + ", timeScale " + Time.timeScale + ", skybox " + RenderSettings.skybox?.name);
        // The prefs file's key=value lines joined by commas, or nothing when the file does not
        // exist yet.
        Console.WriteLine("PlayerPrefs: " + (File.Exists(PlayerPrefs.path) ? string.Join(", ", File.ReadAllLines(PlayerPrefs.path)) : ""));
        Console.WriteLine("RCC_Settings: useAccelerometerForSteering " + RCC_Settings.Instance.useAccelerometerForSteering + ", useSteeringWheelForSteering " + RCC_Settings.Instance.useSteeringWheelForSteering);
        // All objects in creation order, hidden ones too; "on" and "off" follow each object's own
        // flag, not its parents'.
        foreach (var obj in SceneManager.objects)
        {
            string line = "  " + obj.name + (obj.activeSelf ? " on" : " off") + " at " + obj.transform.position + " heading " + obj.transform.rotation.eulerAngles.y;
            if (obj.GetComponent<Text>() is Text text)
                line += " text \"" + text.text + "\"";
            if (obj.GetComponent<Renderer>() is Renderer renderer)
                line += " textures " + string.Join(", ", renderer.materials.Select(material => material.mainTexture?.name ?? "none"));
            if (obj.GetComponent<Rigidbody>() is Rigidbody body)
                line += " kinematic " + body.isKinematic;
            Console.WriteLine(line);
        }
    }
}
