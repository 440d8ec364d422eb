// The player: stands where the engine's player stands. It loads the first scene, turns typed
// commands into input, contacts and movement, runs the frames and prints what happened. The same
// calls are the API the tests use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each action method ends with exactly one Step, so a test can count frames: one per click, type,
/// back, pointer event, contact or put, and n + 1 for a Draw through n points. Show and Prefs run
/// no frame.
/// </summary>
public class GamePlayer
{
    /// <summary>
    /// One frame is 0.02 seconds, so 50 frames make one second of game time.
    /// </summary>
    public const float FrameSeconds = 1f / 50;
    public readonly List<string> output = new List<string>();

    /// <summary>prefsFile: where the saved preferences last between runs; null keeps them in memory.</summary>
    public GamePlayer(Action<string> echo = null, string prefsFile = null)
    {
        Engine.Reset(prefsFile);
        // Set after Reset and before the scenes register and the first scene loads, so lines
        // printed during that first load already reach the list and the echo.
        Engine.output = line => { output.Add(line); echo?.Invoke(line); };
        Scenes.Register();
        Engine.LoadFirstScene("StartScene");
    }

    public string scene => SceneManager.GetActiveScene().name;

    public void Step() => Engine.Frame(FrameSeconds);

    public void Wait(float seconds)
    {
        // The frame count is rounded, not truncated: 1 second runs 50 frames and 0.1 runs 5. Zero
        // or a negative time runs none.
        for (int i = 0; i < Math.Round(seconds / FrameSeconds); i++) Step();
    }

    GameObject Require(string name)
    {
        GameObject obj = GameObject.Find(name);
        // This prints but still returns null, so every caller has to check the result itself.
        if (obj == null) Engine.Print("no object: " + name);
        return obj;
    }

    public void Click(string name)
    {
        // Looked up without Require, so a missing object prints only the button message, not a
        // second "no object" line.
        Button button = GameObject.Find(name)?.GetComponent<Button>();
        if (button == null || !button.Click()) Engine.Print("no active button: " + name);
        // The frame runs even when the click failed, so the frame count never depends on the
        // outcome.
        Step();
    }

    public void Type(string name, string text)
    {
        InputField field = Require(name)?.GetComponent<InputField>();
        // The text is replaced outright, and a missing field still costs its frame.
        if (field != null) field.text = text;
        Step();
    }

    public void Back()
    {
        Input.PressKey(KeyCode.Escape);
        Step();
    }

    public void Down(float x, float y) { Input.SetMouse(new Vector3(x, y), true, true, false); Step(); }
    public void Move(float x, float y) { Input.SetMouse(new Vector3(x, y), false, true, false); Step(); }
    public void Up(float x, float y) { Input.SetMouse(new Vector3(x, y), false, false, true); Step(); }

    /// <summary>A press, a drag through the points and a release, one frame each.</summary>
    public void Draw(params (float x, float y)[] points)
    {
        Down(points[0].x, points[0].y);
        foreach ((float x, float y) in points.Skip(1)) Move(x, y);
        Up(points[points.Length - 1].x, points[points.Length - 1].y);
    }

    void Contact(string a, string b, string message, bool trigger)
    {
        // Both names are looked up before either is checked, so two missing objects give two
        // messages.
        GameObject first = Require(a), second = Require(b);
        if (first != null && second != null)
        {
            // Each side gets the message naming the other. A trigger passes the other's
            // Collider2D, which is null if it has none. A collision passes a new Collision2D built
            // from the other object.
            Engine.Send(first, message, trigger ? (object)second.GetComponent<Collider2D>() : new Collision2D(second));
            Engine.Send(second, message, trigger ? (object)first.GetComponent<Collider2D>() : new Collision2D(first));
        }
        Step();
    }

    public void Hit(string a, string b) => Contact(a, b, "OnCollisionEnter2D", false);
    public void Stay(string a, string b) => Contact(a, b, "OnCollisionStay2D", false);
    public void Part(string a, string b) => Contact(a, b, "OnCollisionExit2D", false);
    public void Enter(string a, string b) => Contact(a, b, "OnTriggerEnter2D", true);
    public void Leave(string a, string b) => Contact(a, b, "OnTriggerExit2D", true);

    /// <summary>Moves an object to world x, y (and z angle), as the physics engine would.</summary>
    public void Put(string name, float x, float y, float? angle = null)
    {
        GameObject obj = Require(name);
        if (obj != null)
        {
            // The old z is kept so the object stays on its depth plane. The transform is set
            // directly, without going through the body.
            obj.transform.position = new Vector3(x, y, obj.transform.position.z);
            if (angle.HasValue) obj.transform.rotation = Quaternion.Euler(0, 0, angle.Value);
        }
        Step();
    }

    /// <summary>
    /// One "key = value" line per saved preference, in the order All yields them. Nothing saved
    /// gives an empty string.
    /// </summary>
    public string Prefs() => string.Join("\n", PlayerPrefs.All.Select(p => p.Key + " = " + p.Value));

    /// <summary>The active scene's objects, one a line, children indented.</summary>
    public string Show()
    {
        StringBuilder text = new StringBuilder("scene " + scene + "\n");
        foreach (GameObject obj in Engine.SceneObjects(true))
        {
            int depth = 0;
            // Depth counts ancestors, so a grandchild is indented by four spaces.
            for (Transform t = obj.transform.parent; t != null; t = t.parent) depth++;
            text.Append(new string(' ', depth * 2)).Append(Describe(obj)).Append('\n');
        }
        return text.ToString().TrimEnd();
    }

    static string Describe(GameObject obj)
    {
        Transform t = obj.transform;
        List<string> parts = new List<string> { obj.name };
        // Only facts that differ from a fresh object are listed, so a plain object shows just its
        // name and position.
        if (!obj.activeSelf) parts.Add("[hidden]");
        if (obj.tag != "Untagged") parts.Add("tag=" + obj.tag);
        parts.Add("at (" + F(t.position.x) + ", " + F(t.position.y) + ")");
        if (t.rotation.eulerAngles.z != 0) parts.Add("angle=" + F(t.rotation.eulerAngles.z));
        if (t.localScale.x != 1 || t.localScale.y != 1) parts.Add("scale=(" + F(t.localScale.x) + ", " + F(t.localScale.y) + ")");
        Text label = obj.GetComponent<Text>();
        if (label != null) parts.Add("text=\"" + label.text + "\"");
        InputField field = obj.GetComponent<InputField>();
        if (field != null) parts.Add("input=\"" + field.text + "\"");
        RectTransform rect = obj.GetComponent<RectTransform>();
        // Only the left and right offsets are shown, offsetMin.x and offsetMax.x.
        if (rect != null) parts.Add("offset=(" + F(rect.offsetMin.x) + ", " + F(rect.offsetMax.x) + ")");
        Image image = obj.GetComponent<Image>();
        if (image?.sprite != null) parts.Add("sprite=" + image.sprite.name);
        Button button = obj.GetComponent<Button>();
        if (button != null) parts.Add(button.interactable ? "button" : "button(locked)");
        Animator animator = obj.GetComponent<Animator>();
        if (animator != null && animator.GetInteger("aa") != 0) parts.Add("animated");
        AudioSource audio = obj.GetComponent<AudioSource>();
        if (audio != null) parts.Add(audio.mute ? "muted" : "sound");
        LineRenderer line = obj.GetComponent<LineRenderer>();
        if (line != null)
            parts.Add("line[" + string.Join(" ", Enumerable.Range(0, line.positionCount).Select(i => "(" + F(line.GetPosition(i).x) + "," + F(line.GetPosition(i).y) + ")")) + "]");
        Collider2D collider = obj.GetComponent<Collider2D>();
        // A disabled collider is left out, as if it were absent.
        if (collider != null && collider.enabled) parts.Add("box=" + F(collider.bounds.size.x) + "x" + F(collider.bounds.size.y));
        Rigidbody2D body = obj.GetComponent<Rigidbody2D>();
        if (body != null)
            parts.Add("body(mass=" + F(body.mass) + (body.isKinematic ? " kinematic" : "") + " v=(" + F(body.velocity.x) + ", " + F(body.velocity.y) + ") com=(" + F(body.centerOfMass.x) + ", " + F(body.centerOfMass.y) + "))");
        return string.Join(" ", parts);
    }

    /// <summary>
    /// Gives at most two decimals with trailing zeros dropped, and always a point as separator: 2
    /// gives "2" and 3.14159 gives "3.14".
    /// </summary>
    static string F(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

    /// <summary>
    /// Parses with a point as separator whatever the machine's locale. Text that isn't a number
    /// throws FormatException, which Run reports.
    /// </summary>
    static float N(string value) => float.Parse(value, CultureInfo.InvariantCulture);

    /// <summary>Runs one typed command.</summary>
    public void Run(string line)
    {
        // Empty entries are dropped, so repeated spaces don't make empty words. A blank line does
        // nothing and runs no frame. Only spaces separate words.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "click": Click(words[1]); break;
                // The text's words are rejoined with single spaces, so runs of spaces collapse.
                // "type name" with no text clears the field.
                case "type": Type(words[1], string.Join(" ", words.Skip(2))); break;
                case "back": Back(); break;
                case "down": Down(N(words[1]), N(words[2])); break;
                case "move": Move(N(words[1]), N(words[2])); break;
                case "up": Up(N(words[1]), N(words[2])); break;
                case "hit": Hit(words[1], words[2]); break;
                case "stay": Stay(words[1], words[2]); break;
                case "part": Part(words[1], words[2]); break;
                case "enter": Enter(words[1], words[2]); break;
                case "leave": Leave(words[1], words[2]); break;
                // The fifth word, when present, is the angle. Any words after it are ignored.
                case "put": Put(words[1], N(words[2]), N(words[3]), words.Length > 4 ? N(words[4]) : (float?)null); break;
                case "wait": Wait(N(words[1])); break;
                case "show": Engine.Print(Show()); break;
                case "prefs": Engine.Print(Prefs()); break;
                default: Engine.Print("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            Engine.Print("bad command: " + line);
        }
    }
}
