// Does the engine's part for the menu scene: builds it, then runs one frame a typed line.
using System.Linq;
using System.Reflection;
using CoverShooter;
using UnityEngine;
using UnityEngine.UI;

public static class Menu
{
    /// <summary>
    /// Parents the new object so that the canvas's BroadcastMessage and the root-based
    /// FindObjectsOfType reach it.
    /// </summary>
    static GameObject Make(string name, Transform parent)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        return gameObject;
    }

    /// <summary>
    /// Builds the scene once, sends Start, then treats each console line as one command followed by
    /// one frame, until input ends.
    /// </summary>
    public static void Main()
    {
        // A new scene replaces the one loaded before.
        GameObject.all.Clear();
        var canvas = new GameObject("Canvas");
        var root = canvas.transform;
        var mainScript = canvas.AddComponent<MainScript>();
        Make("Start", root).AddComponent<Button>();
        var main = Make("Main", root).transform;
        Make("select character", main).AddComponent<Button>();
        Make("weapselect", main).AddComponent<Button>();
        // Only the game-mode button gets a listener here, and it points at the script's mode
        // stepper.
        Make("gamemode", main).AddComponent<Button>().onClick.AddListener(mainScript.NextSelectMode);
        var money = Make("Money Panel", root).transform;
        Make("Get More", money).AddComponent<Button>();
        Make("Daily reward", money).AddComponent<Button>();
        mainScript.GameModeText = Make("GameModeText", root).AddComponent<Text>();
        mainScript.RecordText = Make("RecordText", root).AddComponent<Text>();
        // Six single-object entries named "Mode 0" to "Mode 5". The printed list of active names
        // shows which mode is displayed.
        mainScript.ModeElements = Enumerable.Range(0, 6).Select(i => new MainScript.Elements { e = new[] { Make("Mode " + i, root) } }).ToArray();
        var nameField = Make("Name", root);
        var input = nameField.AddComponent<InputField>();
        var inputFieldName = nameField.AddComponent<InputFieldName>();
        var healthBar = Make("Health", root);
        var healthGui = healthBar.AddComponent<HealthGui>();
        var healthText = Make("Text", healthBar.transform).AddComponent<Text>();
        var slider = Make("Slider", healthBar.transform).AddComponent<RectTransform>();
        // sizeDelta is a struct field, so this writes into the slider itself. The starting width
        // of 200 is what the health bar scales from.
        slider.sizeDelta.x = 200;
        // Set as Unity sets serialized fields.
        var flags = BindingFlags.Instance | BindingFlags.NonPublic;
        // GetField gives null if the private field is renamed, and SetValue then throws.
        typeof(HealthGui).GetField("text", flags).SetValue(healthGui, healthText);
        typeof(HealthGui).GetField("Slider", flags).SetValue(healthGui, slider);

        var player = new GameObject("Player");
        var health = player.AddComponent<CharacterHealth>();
        var motor = player.AddComponent<CharacterMotor>();

        // The player object is not under the canvas, so its components get no Start or Update.
        canvas.BroadcastMessage("Start");
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            // The limit of 2 keeps the rest of the line whole, so "click Get More" names the
            // button "Get More". An empty line yields only "" and matches no branch.
            var words = line.Split(' ', 2);
            if (words[0] == "click")
            {
                // A name with no matching active button gives null, and the click is skipped.
                GameObject.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == words[1])?.onClick.Invoke();
            }
            else if (words[0] == "type")
            {
                input.text = words[1];
                // The text is set first, then the change handler is called with it, as a UI edit
                // would do.
                inputFieldName.OnValueChanged(words[1]);
            }
            else if (words[0] == "player")
            {
                CharacterMotor.myPlayer = motor;
                // "player 50 200" sets Health to 50 and MaxHealth to 200.
                var values = words[1].Split(' ');
                health.Health = float.Parse(values[0]);
                health.MaxHealth = float.Parse(values[1]);
            }
            // Runs after every line, including empty or unknown ones, so each input line prints
            // exactly one status line.
            canvas.BroadcastMessage("Update");
            var shown = mainScript.ModeElements.Where(m => m.e[0].activeSelf).Select(m => m.e[0].name);
            // The fields are mode text, record text, name field, health text, slider width and the
            // active mode names joined by commas, separated by " ; ".
            System.Console.WriteLine(string.Join(" ; ", mainScript.GameModeText.text, mainScript.RecordText.text, input.text, healthText.text, slider.sizeDelta.x, string.Join(",", shown)));
        }
    }
}
