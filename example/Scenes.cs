/*
 * Builds each named scene's objects and fills their scripts' reference fields. Load hands Build to
 * the engine as its scene builder and then loads the scene. Build creates objects by scene name,
 * or makes a holder for any MonoBehaviour class named instead. Script and BuildVS end in Wire,
 * which gives each empty public reference field a child object, a found or new script, or a
 * gradient. Wire then calls Apply, which copies the Inspector values in. Inspector is static, so
 * values set once stay in force for every scene loaded later.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene table: builds each scene's objects and wires the scripts' reference fields, as the
/// Unity editor's scenes would.
/// </summary>
public static class Scenes
{
    static readonly string[] Pets = { "Pet", "Eagle", "Octopus", "Peacock", "Ant", "Elephant", "Dragon" };

    /// <summary>Values set as in the Inspector, by field name; the scenes built later keep them.</summary>
    public static readonly Dictionary<string, string> Inspector = new Dictionary<string, string>();

    /// <summary>Opens a named scene, or a scene that holds just the script of that class name.</summary>
    public static void Load(string name)
    {
        // The builder is set on every load, before the engine loads the scene.
        Engine.SceneBuilder = Build;
        Engine.LoadScene(name);
    }

    static void Build(string name)
    {
        switch (name)
        {
            case "Login":
                break; // the Login scene is not part of this code
            case "PlayerStatus":
                PlayerStatusMenu status = Script<PlayerStatusMenu>();
                // Wire hides every GameObject field it creates, so the play button is switched
                // back on after wiring.
                status.PlayButton.SetActive(true);
                break;
            case "OpponentSelection":
                Script<ActorManager>();
                break;
            case "VS":
                BuildVS();
                break;
            case "HighscoreRanking":
                Script<LeaderboardController>();
                break;
            case "DorreNorCardGameDetail":
                Script<DorreNorCardGameDetail>();
                break;
            case "DorreNorReport":
                DorreNorReportManager report = Script<DorreNorReportManager>();
                // A field whose name splits into three parts a_b_c goes under the field c_G_b, and
                // a group field a_G_c goes under panel_c.
                foreach (FieldInfo field in typeof(DorreNorReportManager).GetFields())
                {
                    // each pet page (pet_side_language) inside its language group (language_G_side), each group inside its side's panel
                    string[] parts = field.Name.Split('_');
                    if (parts.Length != 3 || field.FieldType != typeof(GameObject)) continue;
                    string parent = parts[1] == "G" ? "panel_" + parts[2] : parts[2] + "_G_" + parts[1];
                    ((GameObject)field.GetValue(report)).transform.SetParent(((GameObject)typeof(DorreNorReportManager).GetField(parent).GetValue(report)).transform);
                }
                break;
            case "Shopping":
                Script<RedeemManagement>();
                break;
            default:
                // Any MonoBehaviour class in the game's assembly can be opened as a scene that
                // holds just that script.
                Type type = typeof(GameManager).Assembly.GetType(name);
                if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
                {
                    throw new ArgumentException("no scene or script named " + name);
                }
                var holder = new GameObject(name);
                // The Renderer is added before the script, so the object has one that Screen
                // prints as a texture.
                if (type == typeof(LoadTextureFromURL)) holder.AddComponent<Renderer>();
                var script = (MonoBehaviour)holder.AddComponent(type);
                if (script is DBManager manager)
                {
                    // img is filled before Wire, and Wire skips fields that are already set, so
                    // this Image child with its placeholder sprite is kept.
                    manager.img = Child(holder, "img").AddComponent<Image>();
                    manager.img.sprite = Resources.Load<Sprite>("Placeholder"); // the picture set in the Inspector
                }
                Wire(script);
                break;
        }
    }

    static T Script<T>() where T : MonoBehaviour
    {
        // The holder object is named after the class.
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        Wire(script);
        return script;
    }

    static void BuildVS()
    {
        // The areas, heroes and card template are assigned first, so the later Wire(gameManager)
        // fills only the fields still left null, such as the HP and mana texts.
        var gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        gameManager.ai = new GameObject("AI").AddComponent<AI>();
        gameManager.playerHandTransform = Area("playerHand", DropPlace.TYPE.SELFHAND, false);
        gameManager.playerFieldTransform = Area("playerField", DropPlace.TYPE.SELFFIELD, true);
        gameManager.enemyHandTransform = Area("enemyHand", DropPlace.TYPE.ENEMYHAND, false);
        gameManager.enemyFieldTransform = Area("enemyField", DropPlace.TYPE.ENEMYFIELD, true);
        gameManager.playerHero = new GameObject("playerHero").transform;
        var enemyHero = new GameObject("enemyHero");
        enemyHero.AddComponent<AttackedHero>();
        enemyHero.AddComponent<SpellDropManager>();
        gameManager.enemyHero = enemyHero.transform;

        GameObject card = Engine.Prefab("Card");
        gameManager.cardPrefab = card.AddComponent<CardController>();
        card.AddComponent<CardMovement>();
        card.AddComponent<AttackedCard>();
        card.AddComponent<SpellDropManager>();
        // Wiring CardView gives the card template its texts and its hidden back and selectable
        // panels.
        Wire(card.AddComponent<CardView>());
        gameManager.resultPanel = Child(gameManager.gameObject, "resultPanel");
        gameManager.resultText = Child(gameManager.resultPanel, "resultText").AddComponent<TextMeshProUGUI>();
        Wire(gameManager);

        Script<ScoreManager>();
        Script<Countdown>();
        var token = new GameObject("Token").AddComponent<Token>();
        token.gameObject.AddComponent<TextMeshProUGUI>();
        var petField = new GameObject("PetField");
        foreach (string pet in Pets)
        {
            GameObject petObject = Child(petField, pet);
            // Only the pet named "Pet" starts active.
            petObject.SetActive(pet == "Pet");
            // Each pet object is stored in the Token field of the same name before Wire runs, so
            // Wire keeps them.
            typeof(Token).GetField(pet).SetValue(token, petObject);
        }
        Wire(token);
        // Wire hid Feed along with the other GameObject fields, so it is shown again here.
        token.Feed.SetActive(true);
    }

    static Transform Area(string name, DropPlace.TYPE type, bool spells)
    {
        var area = new GameObject(name);
        area.AddComponent<DropPlace>().type = type;
        // Only the two field areas get a SpellDropManager.
        if (spells) area.AddComponent<SpellDropManager>();
        return area.transform;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// Each empty reference field gets an object of its own named after the field: panels and
    /// buttons hidden, images and texts shown; a script field points at that script in the scene.
    /// </summary>
    static void Wire(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type type = field.FieldType;
            // Fields already set, whether by hand or by an earlier step, are left as they are.
            if (field.GetValue(script) != null) continue;
            if (type == typeof(Gradient))
            {
                // Red at 0, yellow at 0.5 and green at 1.
                field.SetValue(script, new Gradient
                {
                    colorKeys = new[] { new GradientColorKey(new Color(1f, 0f, 0f), 0f), new GradientColorKey(new Color(1f, 1f, 0f), 0.5f), new GradientColorKey(new Color(0f, 1f, 0f), 1f) }
                });
            }
            else if (type == typeof(GameObject))
            {
                GameObject child = Child(script.gameObject, field.Name);
                // Fields whose names end in "Image", and countryFlag, get an Image and stay
                // visible. Other objects start hidden, like closed panels and buttons.
                if (field.Name.EndsWith("Image") || field.Name == "countryFlag") child.AddComponent<Image>();
                else child.SetActive(false);
                field.SetValue(script, child);
            }
            else if (type == typeof(Transform))
            {
                field.SetValue(script, Child(script.gameObject, field.Name).transform);
            }
            else if (type.IsSubclassOf(typeof(MonoBehaviour)))
            {
                // The same object is searched first, then the whole scene. Only when neither has
                // the script is a new child made and wired recursively.
                Component found = script.gameObject.GetComponent(type) ?? Find(type);
                if (found == null)
                {
                    found = Child(script.gameObject, field.Name).AddComponent(type);
                    Wire(found);
                }
                field.SetValue(script, found);
            }
            else if (type.IsSubclassOf(typeof(Component)))
            {
                // Other components, such as text fields, each get a child object of their own.
                field.SetValue(script, Child(script.gameObject, field.Name).AddComponent(type));
            }
        }
        // Inspector values are applied last, so they override what wiring set.
        Apply(script);
    }

    /// <summary>Gives the script the Inspector's values (or just the named one) for the fields it has.</summary>
    public static void Apply(Component script, string only = null)
    {
        foreach (KeyValuePair<string, string> setting in Inspector)
        {
            // With only given, every other setting is skipped. A key the script has no field for
            // is skipped as well.
            FieldInfo field = only == null || only == setting.Key ? script.GetType().GetField(setting.Key) : null;
            // For example, Inspector["speed"] = "2.5" sets a float field named speed to 2.5.
            if (field != null) field.SetValue(script, Program.Convert(setting.Value, field.FieldType));
        }
    }

    static Component Find(Type type)
    {
        foreach (GameObject root in Engine.Roots)
        {
            foreach (Component component in root.GetComponentsInChildren<Component>())
            {
                // The first match in root order is returned, and a subclass of the type counts as
                // a match.
                if (type.IsInstanceOfType(component)) return component;
            }
        }
        return null;
    }

    /// <summary>A scene object by name, inactive ones too.</summary>
    public static GameObject FindObject(string name)
    {
        foreach (GameObject root in Engine.Roots)
        {
            GameObject found = FindObject(root.transform, name);
            if (found != null) return found;
        }
        return null;
    }

    static GameObject FindObject(Transform transform, string name)
    {
        // The walk goes through transforms, depth first, so inactive objects are found too.
        if (transform.gameObject.name == name) return transform.gameObject;
        foreach (Transform child in transform)
        {
            GameObject found = FindObject(child, name);
            if (found != null) return found;
        }
        return null;
    }
}
