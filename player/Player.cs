// The player: does the host's part. It loads TITLE, then takes the typed commands that README.md
// lists (click, drag, enter, exit, wait, show, prefs, quit), one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Options --platform and --prefs each take the next argument, and a platform name that is not
    /// a RuntimePlatform member makes Enum.Parse throw before anything loads. Scenes must be
    /// registered before the load, and the Frame call completes it at its end, so the title objects
    /// exist before the first command, though their Start first runs on the next frame.
    /// </summary>
    public static void Main(string[] args)
    {
        int platform = Array.IndexOf(args, "--platform"), prefs = Array.IndexOf(args, "--prefs");
        if (platform >= 0)
            Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[platform + 1]);
        PlayerPrefs.FilePath = prefs >= 0 ? args[prefs + 1] : "playerprefs.txt";
        Scenes.Register();
        Engine.LoadScene("TITLE");
        Engine.Frame();
        string line;
        // Reading stops at the end of input or at a line that trims to quit; every other line goes
        // to Command.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Command(line);
    }

    public static void Command(string line)
    {
        // Splitting on single spaces with empty entries dropped lets a name keep its inner spaces;
        // a first word starting with # makes the line a comment.
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        // Up to two trailing words that parse as invariant floats become numbers, in their order:
        // for "drag PanelIS (3) 100 300" the reversed scan takes 300 and 100, stops at "(3)", and
        // yields [100, 300].
        float[] numbers = words.Skip(1).Reverse().TakeWhile(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
            .Take(2).Reverse().Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
        // The words between the command and the numbers, rejoined with single spaces, form the
        // name, here "PanelIS (3)".
        string name = string.Join(" ", words.Skip(1).Take(words.Length - 1 - numbers.Length));
        GameObject target = name.Length > 0 ? GameObject.Find(name) : null;
        // A missing object, or one without Handlers, gets an empty Handlers whose null actions
        // Engine.Run skips.
        Handlers handlers = target?.GetComponent<Handlers>() ?? new Handlers();
        switch (words[0])
        {
            case "wait":
                // The count is truncated, so wait 2.7 runs two frames and wait 0 runs none; with
                // no number it runs one.
                for (int i = 0; i < (numbers.Length > 0 ? (int)numbers[0] : 1); i++)
                    Engine.Frame();
                return;
            case "show":
                Console.WriteLine("scene " + Engine.SceneName);
                foreach (Transform t in name.Length > 0 ? Tree(target?.transform) : Engine.All())
                    Console.WriteLine(Describe(t));
                return;
            case "prefs":
                foreach (var pair in PlayerPrefs.All)
                    Console.WriteLine(pair.Key + "=" + pair.Value);
                return;
        }
        // The remaining commands need the object, so an unknown command with no object found
        // reports the object rather than the command.
        if (target == null)
        {
            Console.WriteLine("no active object " + name);
            return;
        }
        Vector3 at = ScreenPoint(target.transform.position);
        switch (words[0])
        {
            case "click":
                // Explicit x and y override the object's screen point; the handlers run before the
                // OnMouseDown messages, and the closing frame lets Update see the press and
                // release before EndOfFrame clears them.
                Engine.Mouse(numbers.Length == 2 ? new Vector3(numbers[0], numbers[1], 0f) : at, true, true);
                Engine.Run(handlers.Down);
                Engine.Run(handlers.Up);
                foreach (Action action in handlers.Click)
                    Engine.Run(action);
                foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
                    Engine.Call(behaviour, "OnMouseDown");
                Engine.Frame();
                return;
            // Needs exactly two numbers, the start and end x at the object's screen y, or it falls
            // through as unknown; the press and the release land in separate frames.
            case "drag" when numbers.Length == 2:
                Engine.Mouse(new Vector3(numbers[0], at.y, 0f), true, false);
                Engine.Run(handlers.Down);
                Engine.Run(handlers.Drag);
                Engine.Frame();
                Engine.Mouse(new Vector3(numbers[1], at.y, 0f), false, true);
                Engine.Run(handlers.Up);
                Engine.Frame();
                return;
            case "enter":
                Engine.Run(handlers.Enter);
                return;
            case "exit":
                Engine.Run(handlers.Exit);
                return;
        }
        Console.WriteLine("unknown command " + line.Trim());
    }

    /// <summary>
    /// Maps world units to pixels for the orthographic main camera, taken as centred at world x 0,
    /// y 0 where Canvas puts it: if Screen.height is 1136 and orthographicSize 5, one unit is 113.6
    /// px, so world y -2 lands at 568 - 227.2 = 340.8.
    /// </summary>
    static Vector3 ScreenPoint(Vector3 world)
    {
        float pixelsPerUnit = Screen.height / (2f * Camera.main.orthographicSize);
        return new Vector3(Screen.width / 2f + world.x * pixelsPerUnit, Screen.height / 2f + world.y * pixelsPerUnit, 0f);
    }

    static System.Collections.Generic.IEnumerable<Transform> Tree(Transform t)
    {
        return t == null ? new Transform[0] : new[] { t }.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Tree(t.GetChild(i))));
    }

    /// <summary>
    /// One line per object: the path from its root joined with "/", then fields only for an Image,
    /// Text or AudioSource present; two-decimal invariant numbers and escaped newlines keep each
    /// object on one line.
    /// </summary>
    static string Describe(Transform t)
    {
        string path = t.name;
        for (Transform p = t.parent; p != null; p = p.parent)
            path = p.name + "/" + path;
        string line = path + " pos=" + t.position + " scale=" + t.localScale + (t.gameObject.activeInHierarchy ? "" : " inactive");
        Image image = t.GetComponent<Image>();
        if (image != null)
            line += " sprite=" + (image.sprite == null ? "none" : image.sprite.name) + " alpha=" + image.color.a.ToString("0.00", CultureInfo.InvariantCulture) + (image.enabled ? "" : " hidden");
        Text text = t.GetComponent<Text>();
        if (text != null)
            line += " text=\"" + text.text.Replace("\n", "\\n") + "\"";
        AudioSource audio = t.GetComponent<AudioSource>();
        if (audio != null)
            line += " muted=" + audio.mute + " loop=" + audio.loop + " time=" + audio.time.ToString("0.00", CultureInfo.InvariantCulture);
        return line;
    }
}
