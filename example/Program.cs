// Plays the Unity engine's part for the scripts in src/: builds the scenes they expect, runs
// frames and hands on the player's pointer events, read as typed lines.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each simulated frame advances time by this many seconds, so "wait 2.5" runs 2.5 / 0.02 = 125
    /// frames.
    /// </summary>
    const float FrameLength = 0.02f;

    public static void Main()
    {
        Start();
        // The first pass uses "wait 0", which runs no frames and only prints the opening screen;
        // the loop ends when ReadLine returns null at the end of input.
        for (string line = "wait 0"; line != null; line = Console.ReadLine())
        {
            Console.WriteLine(Run(line));
        }
    }

    public static void Start()
    {
        // Scene builders run when the scene is loaded, into a fresh object list, so objects from
        // the previous scene are no longer found by name.
        Engine.Scenes["Splash"] = () =>
        {
            GameObject title = new GameObject("title");
            title.AddComponent<Text>();
            title.AddComponent<SplashFader>();
        };
        Engine.Scenes["Game"] = BuildGame;
        Application.LoadLevel("Splash");
    }

    static void BuildGame()
    {
        // The object names matter: Run and Screen find objects by them, Screen reads the label
        // from q4, and pointer lines name their target as q1, q2, q3 or q5.
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        // The clips are blank placeholders: named, with no sound.
        GameManager manager = new GameObject("q").AddComponent<GameManager>();
        manager.NormalClip = new AudioClip { name = "NormalClip" };
        manager.EndingClip = new AudioClip { name = "EndingClip" };
        manager.dianji = new AudioClip { name = "dianji" };
        manager.shibai = new AudioClip { name = "shibai" };
        new GameObject("q1").AddComponent<LeftChoice>();
        new GameObject("q3").AddComponent<RightChoice>();
        new GameObject("q4").AddComponent<Text>();
        new GameObject("q2").AddComponent<ClickStartButton>();
        new GameObject("q5").AddComponent<shibai>();
    }

    /// <summary>
    /// Carries out one line of input and returns what the screen and the speaker give.
    /// </summary>
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        PointerEventData data = new PointerEventData();
        bool found = true;
        // Only lines of exactly two words are accepted; a "wait" whose number does not parse fails
        // its when clause and falls to the usage message, as does any other first word.
        switch (words.Length == 2 ? words[0] : "")
        {
            case "wait" when float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                // A negative or very short wait rounds to zero frames and changes nothing.
                for (int frames = (int)Math.Round(seconds / FrameLength); frames > 0; frames--)
                {
                    Engine.Frame(FrameLength);
                }
                break;
            case "down":
                found = Engine.Send<IPointerDownHandler>(words[1], h => h.OnPointerDown(data));
                break;
            case "up":
                found = Engine.Send<IPointerUpHandler>(words[1], h => h.OnPointerUp(data));
                break;
            case "click":
                found = Engine.Send<IPointerClickHandler>(words[1], h => h.OnPointerClick(data));
                break;
            default:
                return "use: wait SECONDS, down NAME, up NAME or click NAME";
        }
        // Each answer is the screen after the line, or a message naming the loaded scene when the
        // target object does not exist there.
        return found ? Screen() : "no object " + words[1] + " in " + Engine.Loaded;
    }

    static string Screen()
    {
        string screen = "scene " + Engine.Loaded;
        // In the Game scene the label object q4 exists and its text is shown with line breaks
        // removed; in the Splash scene the title's alpha is shown to two decimals instead.
        Text label = GameObject.Find("q4")?.GetComponent<Text>();
        screen += label != null
            ? " | label " + label.text?.Replace("\n", "")
            : " | alpha " + GameObject.Find("title").GetComponent<Text>().color.a.ToString("F2", CultureInfo.InvariantCulture);
        Camera camera = Camera.main;
        if (camera != null)
        {
            AudioSource speaker = camera.GetComponent<AudioSource>();
            // Clips are listed in the order they were played and the list is then cleared, so each
            // answer reports only the sounds started by its own line.
            screen += " | background " + camera.backgroundColor + string.Concat(speaker.played.Select(c => " | played " + c.name));
            speaker.played.Clear();
        }
        return screen;
    }
}
