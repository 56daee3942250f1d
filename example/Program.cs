/*
 * Drives a scene from text commands. Main sets the invariant culture, loads the first scene and
 * then reads lines until input ends or "quit" comes. Execute sends each line to a reflective
 * method call, a simulated drag, a timed wait, a scene load or a stored setting, then runs frames
 * until idle. Screen walks every active object under the scene roots and prints its text, images
 * and cards. An error is printed and the loop goes on with the next line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: opens a scene, then reads a player's commands from standard input, one a line, runs
/// the frames that follow each and prints the screen.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Numbers then parse and print with a dot on every machine, so "wait 0.5" and printed
        // slider values read the same everywhere.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // With no argument the PlayerStatus scene opens.
        Execute("load " + (args.Length > 0 ? args[0] : "PlayerStatus"));
        Console.Write(Screen());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // Blank lines are skipped here because Execute reads words[0] and would fail on an
            // empty line.
            if (line.Trim().Length == 0) continue;
            try
            {
                Execute(line);
            }
            catch (Exception e)
            {
                // Click runs the script method through MethodInfo.Invoke, which wraps anything it
                // throws in a TargetInvocationException, so the inner message is the useful one.
                Console.WriteLine("error: " + (e is TargetInvocationException { InnerException: { } inner } ? inner.Message : e.Message));
            }
            Console.Write(Screen());
        }
    }

    /// <summary>
    /// One command: click, drag, wait, load, set or pref; then frames run until nothing waits.
    /// </summary>
    public static void Execute(string line)
    {
        // At most three parts, so the third keeps its spaces: "click Buy {\"a\": 1}" gives
        // "click", "Buy" and the whole JSON text.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 2 ? words[2] : null;
        switch (words[0])
        {
            case "click":
                Click(words[1], arg);
                break;
            case "drag":
                Drag(words[1], arg);
                break;
            case "wait":
                // A wait returns here, so RunUntilIdle is not called after it.
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                return;
            case "load":
                Scenes.Load(words[1]);
                break;
            case "set":
                // The value is stored for scenes built later and is also pushed at once into every
                // live script that has a field of that name.
                Scenes.Inspector[words[1]] = arg ?? "";
                foreach (MonoBehaviour script in Scripts()) Scenes.Apply(script, words[1]);
                break;
            case "pref":
                PlayerPrefs.SetString(words[1], arg ?? "");
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
        Engine.RunUntilIdle();
    }

    static IEnumerable<MonoBehaviour> Scripts() =>
        Engine.Roots.SelectMany(root => root.GetComponentsInChildren<MonoBehaviour>());

    static void Click(string method, string arg)
    {
        foreach (MonoBehaviour script in Scripts())
        {
            // DeclaredOnly limits the match to methods the script's own class declares, leaving
            // out inherited members. The first script in root order that has the method is the one
            // called.
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (found == null) continue;
            // Each parameter gets the same single argument, converted to its type; a method with
            // no parameters gets an empty array.
            object[] values = found.GetParameters().Select(p => Convert(arg, p.ParameterType)).ToArray();
            found.Invoke(script, values);
            return;
        }
        throw new ArgumentException("no script here has " + method);
    }

    internal static object Convert(string value, Type type)
    {
        // The checks run in order. A GameObject is found by name, even an inactive one. An enum is
        // parsed by member name. Text starting with "{" is read as JSON for any type but string.
        // Anything else goes through ChangeType, so "3" becomes 3 for an int.
        if (type == typeof(GameObject)) return Scenes.FindObject(value) ?? throw new ArgumentException("no object named " + value);
        if (type.IsEnum) return Enum.Parse(type, value);
        if (value.StartsWith('{') && type != typeof(string)) return JsonUtility.FromJson(value, type); // a serializable class, as the Inspector holds it
        return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    static void Drag(string card, string target)
    {
        // Both names use the Place syntax, for example "drag hand:0 field".
        GameObject dragged = Place(card);
        GameObject dropped = Place(target);
        var eventData = new PointerEventData { pointerDrag = dragged };
        // Begin, drop, end is the order a real drag follows. OnBeginDrag records the card's parent
        // first, a drop handler may then change it, and OnEndDrag reparents the card last. No
        // OnDrag call is made, so the card's position is left alone.
        foreach (IBeginDragHandler handler in dragged.GetComponents<IBeginDragHandler>()) handler.OnBeginDrag(eventData);
        foreach (IDropHandler handler in dropped.GetComponents<IDropHandler>()) handler.OnDrop(eventData);
        foreach (IEndDragHandler handler in dragged.GetComponents<IEndDragHandler>()) handler.OnEndDrag(eventData);
    }

    /// <summary>
    /// "hand" and "field" are short forms of the player's own areas.
    /// </summary>
    static readonly Dictionary<string, Func<GameManager, Transform>> Areas = new Dictionary<string, Func<GameManager, Transform>>
    {
        ["hand"] = g => g.playerHandTransform,
        ["playerHand"] = g => g.playerHandTransform,
        ["field"] = g => g.playerFieldTransform,
        ["playerField"] = g => g.playerFieldTransform,
        ["enemyHand"] = g => g.enemyHandTransform,
        ["enemyField"] = g => g.enemyFieldTransform,
        ["playerHero"] = g => g.playerHero,
        ["enemyHero"] = g => g.enemyHero,
    };

    /// <summary>A card (hand:N, field:N, enemyHand:N, enemyField:N) or an area of the VS scene.</summary>
    static GameObject Place(string name)
    {
        string[] parts = name.Split(':');
        // An unknown area name throws KeyNotFoundException from the dictionary.
        Transform area = Areas[parts[0]](GameManager.instance);
        // "enemyField:1" gives the second child of the enemy field, and a bare "enemyHero" gives
        // the hero object itself.
        return parts.Length == 1 ? area.gameObject : area.GetChild(int.Parse(parts[1])).gameObject;
    }

    /// <summary>
    /// What the player sees: every active object's text, image, slider and dropdown, each active
    /// panel by name, and the cards.
    /// </summary>
    public static string Screen()
    {
        var screen = new System.Text.StringBuilder("== " + Engine.SceneName + " ==\n");
        foreach (GameObject root in Engine.Roots) Show(root, screen);
        return screen.ToString();
    }

    static void Show(GameObject obj, System.Text.StringBuilder screen)
    {
        // An inactive object hides its whole subtree.
        if (!obj.activeInHierarchy) return;
        var card = obj.GetComponent<CardController>();
        // A card prints as one line and its children are not walked.
        if (card != null && card.model != null)
        {
            // The label is an Areas key whose transform is the card's parent, in the same form
            // Place reads, so the printed line can be typed back into a drag command.
            string place = Areas.First(a => a.Value(GameManager.instance) == obj.transform.parent).Key;
            CardModel model = card.model;
            screen.Append($"  {place}:{obj.transform.parent.GetComponentsInChildren<CardController>().ToList().IndexOf(card)} ");
            screen.AppendLine(card.view.hidePanel.activeSelf ? "(face down)"
                : $"{model.name} cost {model.cost} at {model.at} hp {model.hp}{(model.spell != SPELL.NONE ? " spell " + model.spell : "")}{(model.ability2 == ABILITY.SHIELD ? " SHIELD" : "")}{(model.canAttack ? " can attack" : "")}");
            return;
        }
        string name = obj.name;
        foreach (Component component in obj.GetComponents<Component>())
        {
            // The first matching case wins, so SpriteRenderer has to come before the broader
            // Renderer case.
            string shown = component switch
            {
                Text text => text.text,
                TextMeshProUGUI text => text.text,
                TextMesh text => text.text,
                Image image => "image " + Size(image.sprite?.texture) + (image.color.Equals(Color.white) ? "" : " " + image.color),
                SpriteRenderer sprite => "sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name + " " + Size(sprite.sprite.texture)),
                Renderer renderer => "texture " + Size(renderer.material.mainTexture),
                Slider slider => $"slider {slider.value}/{slider.maxValue}",
                Dropdown dropdown => $"dropdown {dropdown.options.Count} options",
                _ => null,
            };
            // Components with no case, and texts that are empty, print nothing.
            if (!string.IsNullOrEmpty(shown)) screen.AppendLine($"  {name}: {shown}");
        }
        // An object holding only its Transform is printed as a bracketed panel name, but a root is
        // not.
        if (obj.GetComponents<Component>().Length == 1 && obj.transform.parent != null)
        {
            screen.AppendLine($"  [{name}]");
        }
        foreach (Transform child in obj.transform) Show(child.gameObject, screen);
    }

    static string Size(Texture texture) => texture == null ? "none" : $"{texture.width}x{texture.height}";
}
