// The host example: loads a scene (TitleScreen, or the one named by the first argument) and plays it
// from typed commands, one a line; see the README for the commands.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Game time per command: seconds given to wait and hold become frames at this rate, so "wait
    /// 0.1" runs 5 frames and "wait 1" runs 50.
    /// </summary>
    const int FramesPerSecond = 50;

    public static void Main(string[] args)
    {
        // Parsing and printing use the invariant culture, so "0.5" parses and numbers print with a
        // period whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // DoNotVerify gives the path even when that folder does not exist yet.
        string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "RagingBoss", "PlayerPrefs");
        EngineHost.LoadPrefs(prefs);
        Start(args.Length > 0 ? args[0] : "TitleScreen");
        string line;
        // Reading stops at end of input, at a line "quit" or once the game asks to quit; prefs are
        // saved in all three cases.
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Console.Write(Command(line));
        EngineHost.SavePrefs(prefs);
        if (EngineHost.QuitRequested)
            Console.WriteLine("Application.Quit");
    }

    public static void Start(string scene)
    {
        // Registers the layers and scene builders before Load, which builds the scene named here.
        Scenes.Register();
        EngineHost.MouseAt(Screen.width / 2, Screen.height / 2);
        EngineHost.Load(scene);
    }

    // runs one command and gives back what it prints
    public static string Command(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // rest keeps everything after the command word, spaces included, so "aim Main Camera"
        // looks up "Main Camera".
        string rest = words.Length == 0 ? "" : line.Trim().Substring(words[0].Length).Trim();
        try
        {
            switch (words.Length == 0 ? "" : words[0])
            {
                case "": return "";
                case "wait": Frames(Seconds(words[1])); return "";
                case "click":
                    // Coordinates are typed from the top of the screen and flipped to Unity's
                    // bottom-up screen space: y 280 becomes Screen.height - 280. With no
                    // coordinates the click lands at the centre.
                    if (words.Length > 1)
                        EngineHost.MouseAt(float.Parse(words[1]), Screen.height - float.Parse(words[2]));
                    else
                        EngineHost.MouseAt(Screen.width / 2, Screen.height / 2);
                    Hold("mouse0", 1);
                    return "";
                case "hold":
                    // Only mouse0 and mouse1 are accepted; any other button number is reported
                    // like a malformed command.
                    if (words[1] != "0" && words[1] != "1")
                        throw new FormatException();
                    Hold("mouse" + words[1], Seconds(words[2]));
                    return "";
                case "press":
                    KeyCode key;
                    // "Exit" is let through though it is no KeyCode name; every other name must
                    // parse as one, and the text goes to Hold unchanged.
                    if (rest != "Exit" && !Enum.TryParse(rest, out key))
                        return "no key or button named " + rest + "\n";
                    Hold(rest, 1);
                    return "";
                case "aim":
                    EngineHost.Aimed = rest == "" ? null : Named(rest);
                    return "";
                case "goto": Goto(Named(rest)); return "";
                case "mouse":
                    EngineHost.MoveMouse(float.Parse(words[1]), float.Parse(words[2]));
                    Frames(1);
                    return "";
                case "show": return Show();
                case "inspect": return Inspect(Named(rest));
                default: return "unknown command: " + line.Trim() + "\n";
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            return "cannot take: " + line.Trim() + "\n";
        }
        catch (MissingMemberException e)
        {
            return e.Message + "\n";
        }
    }

    static int Seconds(string seconds)
    {
        // Rounds to the nearest whole frame: 0.005 s gives 0.25, so no frame runs; a negative time
        // also runs none, as the loop in Frames never starts.
        return (int)Math.Round(float.Parse(seconds) * FramesPerSecond);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !EngineHost.QuitRequested; i++)
            EngineHost.Frame();
    }

    // held for the frames given, then released on the next one
    static void Hold(string button, int frames)
    {
        EngineHost.Hold(button, true);
        // At least one frame pressed, even for a hold of zero seconds; with the release frame a
        // click costs two frames.
        Frames(Math.Max(frames, 1));
        EngineHost.Hold(button, false);
        Frames(1);
    }

    static GameObject Named(string name)
    {
        GameObject obj = GameObject.Find(name);
        if (obj == null)
            throw new MissingMemberException("no active object named " + name);
        return obj;
    }

    // the player walks up to the object and stands beside it; the contact is reported as Unity would
    static void Goto(GameObject target)
    {
        Transform player = Named("Player").transform;
        // The stand spot keeps the player's height and lies one unit before the target on z.
        Vector3 to = new Vector3(target.transform.position.x, player.position.y, target.transform.position.z - 1);
        Vector3 way = to - player.position;
        // Only x and z differ between to and the start, so this is the horizontal distance;
        // Contact gets that unit direction, or the zero vector when the player did not move.
        float length = (float)Math.Sqrt(way.x * way.x + way.z * way.z);
        player.position = to;
        if (target.collider != null && target.collider.enabled)
            EngineHost.Contact(player.gameObject, target.collider, length > 0 ? way * (1 / length) : way);
    }

    static string Show()
    {
        StringBuilder text = new StringBuilder("scene " + EngineHost.Scene + "\n");
        foreach (GUIControl control in EngineHost.Drawn)
            text.Append(control).Append('\n');
        // Inactive objects are skipped; each object can add up to three lines: TextMesh, GUIText
        // and a playing AudioSource.
        foreach (GameObject obj in EngineHost.Objects.Where(g => g.activeInHierarchy))
        {
            TextMesh mesh = obj.GetComponent<TextMesh>();
            GUIText guiText = obj.guiText;
            AudioSource sound = obj.GetComponent<AudioSource>();
            if (mesh != null)
                text.Append("TextMesh " + obj.name + ": \"" + mesh.text.Replace("\n", "\\n") + "\"\n");
            if (guiText != null)
                text.Append("GUIText " + obj.name + ": \"" + guiText.text + "\"\n");
            if (sound != null && sound.isPlaying)
                text.Append("playing " + obj.name + " (volume " + Format(sound.volume) + ")\n");
        }
        return text.ToString();
    }

    static string Inspect(GameObject obj)
    {
        StringBuilder text = new StringBuilder(obj.name + ": active " + obj.activeInHierarchy + ", position " + obj.transform.position
            + ", local rotation " + obj.transform.localEulerAngles + ", local scale " + obj.transform.localScale + "\n");
        if (obj.renderer != null)
            text.Append("renderer enabled " + obj.renderer.enabled + ", colour " + obj.renderer.material.color + "\n");
        // Transform is left out since its position, rotation and scale are in the first line.
        foreach (Component component in EngineHost.Components(obj).Where(c => !(c is Transform)))
        {
            string type = component.GetType().Name;
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                text.Append(type + "." + field.Name + " = " + Format(field.GetValue(component)) + "\n");
            // DeclaredOnly keeps to the component class's own properties, leaving out inherited
            // ones such as gameObject and transform; the fields above include inherited public
            // ones.
            foreach (PropertyInfo property in component.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                text.Append(type + "." + property.Name + " = " + Format(property.GetValue(component)) + "\n");
        }
        return text.ToString();
    }

    static string Format(object value)
    {
        if (value == null)
            return "null";
        if (value is string)
            return "\"" + ((string)value).Replace("\n", "\\n") + "\"";
        if (value is Material)
            return ((Material)value).color.ToString();
        if (value is UnityEngine.Object)
            return ((UnityEngine.Object)value).name ?? value.GetType().Name;
        // Strings are caught above although they are IEnumerable, so only other collections print
        // as bracketed lists, each element formatted by this same method.
        if (value is IEnumerable)
            return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
