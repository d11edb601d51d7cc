/*
 * Drives the game from text: Start resets Engine, registers the scene builders, loads build index
 * 0 and runs one frame. Execute splits each command line into words, checks the arguments in the
 * case guards and hands the command to one helper. Each helper returns null when it acts or a
 * one-line reason, which Execute prints. Helpers that act end with Engine.Frame; Wait runs a
 * rounded number of frames and Show runs none. The mouse helpers share mouseDown, so down must
 * come before move or up.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: starts the game at the menu and acts on typed commands, each one or
/// more frames. A command that cannot act says why on one line and changes nothing.
/// </summary>
public static class Host
{
    /// <summary>
    /// True between a down and its up. Down is refused while it is true, and move and up are
    /// refused while it is false; after Start only Mouse changes it.
    /// </summary>
    static bool mouseDown;

    public static void Start()
    {
        Engine.Reset();
        mouseDown = false;
        TsAdsManager.FirstTimeFlag = false;
        // Register adds the builders, including the one for index 0, before the load below asks
        // for that index.
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        string rest = string.Join(" ", words.Skip(1));
        // There is one entry per argument word, with NaN for a word that does not parse, so the
        // counts match the words: 'down 1.5 x' gives [1.5, NaN] and point stays false.
        float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
        bool point = numbers.Length == 2 && !numbers.Any(float.IsNaN);
        string why;
        switch (words[0])
        {
            // NaN fails the >= 0 test, so 'wait abc' falls to the default message.
            case "wait" when numbers.Length == 1 && numbers[0] >= 0:
                why = Wait(numbers[0]);
                break;
            case "down" when point:
                why = mouseDown ? "the mouse is already down" : Mouse(numbers[0], numbers[1], true);
                break;
            case "move" when point:
                why = mouseDown ? Mouse(numbers[0], numbers[1], true) : "the mouse is not down";
                break;
            case "up" when words.Length == 1:
                why = mouseDown ? Mouse(null, null, false) : "the mouse is not down";
                break;
            case "click" when words.Length > 1:
                why = Click(rest);
                break;
            case "hold" when words.Length > 1:
                why = Trigger(rest, true);
                break;
            case "release" when words.Length > 1:
                why = Trigger(rest, false);
                break;
            // The last word is the method and every word between is the object name, so 'event
            // Road Truck Done' sends Done to 'Road Truck'.
            case "event" when words.Length > 2:
                why = Event(string.Join(" ", words.Skip(1).Take(words.Length - 2)), words[words.Length - 1]);
                break;
            case "show" when words.Length > 1:
                why = Show(rest);
                break;
            default:
                why = "unknown command, or wrong arguments: " + line.Trim();
                break;
        }
        // Null means the command acted, so only a failure prints.
        if (why != null)
        {
            Console.WriteLine(why);
        }
    }

    static string Wait(float seconds)
    {
        // The frame count is seconds over Engine.FrameTime, rounded to the nearest whole number
        // with ties to even, so a wait of at most half a frame runs no frame.
        for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--)
        {
            Engine.Frame();
        }
        return null;
    }

    /// <summary>The mouse at a world point of the main camera, or where it was; one frame.</summary>
    static string Mouse(float? x, float? y, bool pressed)
    {
        Camera camera = Camera.main;
        if (!camera)
        {
            return "no main camera";
        }
        // A given point is taken at z 0 in world space and turned into screen coordinates; with no
        // point, as for up, the mouse stays at Input.mousePosition.
        Vector3 screen = x.HasValue ? camera.WorldToScreenPoint(new Vector3(x.Value, y.Value, 0)) : Input.mousePosition;
        mouseDown = pressed;
        Engine.SetMouse(screen, pressed);
        Engine.Frame();
        return null;
    }

    static string Click(string name)
    {
        // The ?. makes a missing object and an object without a Button give the same message.
        Button button = GameObject.Find(name)?.GetComponent<Button>();
        if (button == null)
        {
            return "no active button " + name;
        }
        if (!button.enabled || !button.interactable)
        {
            return name + " is not enabled and interactable";
        }
        button.onClick?.Invoke();
        Engine.Frame();
        return null;
    }

    static string Trigger(string name, bool press)
    {
        EventTrigger trigger = GameObject.Find(name)?.GetComponent<EventTrigger>();
        if (trigger == null)
        {
            return "no active event trigger " + name;
        }
        if (!trigger.enabled)
        {
            return name + " is not enabled";
        }
        (press ? trigger.pointerDown : trigger.pointerUp)?.Invoke();
        Engine.Frame();
        return null;
    }

    /// <summary>An animation event: the method on the animator's object, while the animator runs.</summary>
    static string Event(string name, string method)
    {
        GameObject o = GameObject.Find(name);
        Animator animator = o?.GetComponent<Animator>();
        if (animator == null)
        {
            return "no active animator " + name;
        }
        if (!animator.enabled)
        {
            return "the animator of " + name + " is off";
        }
        // This is checked first, so a method the object lacks is reported instead of sent.
        if (!Engine.Receives(o, method))
        {
            return name + " has no method " + method;
        }
        o.SendMessage(method);
        Engine.Frame();
        return null;
    }

    static string Show(string name)
    {
        // Show takes the first of Engine.FindAll's matches and only prints, so it runs no frame;
        // the line says whether the object is active in the hierarchy.
        GameObject o = Engine.FindAll(name).FirstOrDefault();
        if (o == null)
        {
            return "no object " + name;
        }
        // Transform is left out because its position is already printed.
        string parts = string.Join(", ", o.GetComponents<Component>().Where(c => !(c is Transform)).Select(Describe));
        Console.WriteLine(name + ": " + (o.activeInHierarchy ? "active" : "inactive") + " at " + o.transform.position + (parts.Length > 0 ? "; " + parts : ""));
        return null;
    }

    static string Describe(Component c)
    {
        string type = c.GetType().Name;
        // Cases are tried top to bottom, so the specific types come before Behaviour, which
        // catches the remaining enableable components and notes only when one is disabled. Alpha
        // prints with up to two decimals, so 0.333 shows as 0.33 and 1 as 1.
        switch (c)
        {
            case SpriteRenderer r:
                return type + string.Format(CultureInfo.InvariantCulture, " (sprite {0}, alpha {1:0.##}, order {2})", r.sprite ? r.sprite.name : "none", r.color.a, r.sortingOrder);
            case Image image:
                return type + string.Format(CultureInfo.InvariantCulture, " (alpha {0:0.##})", image.color.a);
            case Animator a:
                return type + " (" + (a.enabled ? "on" : "off") + ", state " + (a.state ?? "none") + ")";
            case AudioSource s:
                return type + (s.isPlaying ? " (playing)" : " (stopped)");
            case ParticleSystem p:
                return type + (p.isPlaying ? " (playing)" : " (stopped)");
            case Button b:
                return type + " (" + (b.enabled ? "enabled" : "disabled") + ", " + (b.interactable ? "interactable" : "not interactable") + ")";
            case Behaviour b:
                return type + (b.enabled ? "" : " (disabled)");
            default:
                return type;
        }
    }
}
