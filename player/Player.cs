// The console player does the Unity engine's part: it builds each scene's objects when the scene
// loads, runs the frames at 60 a second, and turns typed commands into button presses and keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Assets.Scripts;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Each frame hands this to Engine.Frame as Time.deltaTime, so 60 frames advance the scripts'
    /// clock by one second, and wait 2 runs 120 of them.
    /// </summary>
    private const float FrameTime = 1f / 60;
    /// <summary>
    /// The action for each pressable button of the loaded scene; AddButton fills it and Build
    /// empties it, so only objects made as buttons in the current scene can be clicked.
    /// </summary>
    private static readonly Dictionary<GameObject, Action> clicks = new Dictionary<GameObject, Action>();

    /// <summary>
    /// Prints the screen after loading and after each command; the loop ends once a script has
    /// called Application.Quit, when input runs out and ReadLine gives null, or on quit.
    /// </summary>
    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string line;
        while (!Engine.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Execute(line);
            Console.WriteLine(Screen());
        }
    }

    /// <summary>
    /// Loads the first scene, the main menu, as the engine does when the game starts.
    /// </summary>
    public static void Start()
    {
        // Engine.Frame calls BuildScene when it loads the pending scene, so this must be set
        // before the first frame runs.
        Engine.BuildScene = Build;
        // Cleared so that Start can run again after a script quit, because RunFrames runs no frame
        // while quitting is set.
        Engine.quitting = false;
        SceneManager.LoadScene("mainMenu");
        // LoadScene only records the name; this frame builds the menu and runs its behaviours'
        // Start and first Update before the first screen is printed.
        RunFrames(1);
    }

    /// <summary>
    /// Runs one typed command, then at least one frame.
    /// </summary>
    public static void Execute(string line)
    {
        // Splits at the first space only: type 12 5 gives the command type with the argument 12 5,
        // and an empty line falls to the help text.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        int frames = 1;
        switch (words[0])
        {
            case "click":
                Click(argument);
                break;
            case "type":
                GameObject field = Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<InputField>() != null);
                if (field == null)
                {
                    Console.WriteLine("No input field is shown.");
                }
                else
                {
                    field.GetComponent<InputField>().onEndEdit.Invoke(argument);
                }
                break;
            // A wait whose number cannot be read falls to the help text; the invariant culture
            // makes the separator a dot on every machine.
            case "wait" when double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds):
                // Seconds become frames at 60 a second, rounded and at least 1: wait 2.5 gives 150
                // frames, and wait 0 or wait -3 gives 1.
                frames = Math.Max(1, (int)Math.Round(seconds * 60));
                break;
            case "back":
                // The key counts in the next frame only: Engine.Frame clears pressed keys after
                // its Updates, so a script sees it once through Input.GetKeyDown.
                Engine.PressKey(KeyCode.Escape);
                break;
            default:
                Console.WriteLine("Commands: click NAME, type TEXT, wait SECONDS, back, quit");
                break;
        }
        RunFrames(frames);
    }

    /// <summary>
    /// Presses a button that is shown and interactable. While the pop-up is shown it covers the
    /// rest of the scene.
    /// </summary>
    private static void Click(string name)
    {
        // Find skips inactive objects, so a button under a hidden parent counts as missing. While
        // an active PopUp exists, only it and objects below it pass: backButton is refused, but
        // PopUp itself can be pressed.
        GameObject button = GameObject.Find(name);
        GameObject popup = GameObject.Find("PopUp");
        if (button == null || !clicks.ContainsKey(button) || !button.GetComponent<Button>().interactable
            || (popup != null && !Inside(button.transform, popup.transform)))
        {
            Console.WriteLine("No button \"" + name + "\" can be pressed now.");
            return;
        }
        clicks[button]();
    }

    private static bool Inside(Transform child, Transform parent)
    {
        // Walks up from child until a root, whose parent is null; true when parent is child itself
        // or any ancestor.
        return child == parent || (child.parent != null && Inside(child.parent, parent));
    }

    /// <summary>
    /// A scene asked for during a frame loads in the next one, so frames go on until it has.
    /// </summary>
    private static void RunFrames(int frames)
    {
        // Runs at least the asked frames, then goes on while a load is pending, so a click that
        // changes scene ends with the new scene built and started; a quit stops it at once, even
        // mid-wait.
        for (int frame = 0; (frame < frames || Engine.ScenePending) && !Engine.quitting; frame++)
        {
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>
    /// The scene's name and each object shown, indented under its parent.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("== " + Engine.sceneName + " ==\n");
        // Objects come in the order they were made, which is Build's order; an inactive object and
        // everything under it are left out.
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            // Depth counts ancestors, two spaces each: ButtonOption1Text, a child of
            // ButtonOption1, is indented by two.
            int depth = 0;
            for (Transform parent = o.transform.parent; parent != null; parent = parent.parent)
            {
                depth++;
            }
            string indent = new string(' ', 2 * depth);
            Button button = o.GetComponent<Button>();
            Text text = o.GetComponent<Text>();
            Image image = o.GetComponent<Image>();
            AudioSource music = o.GetComponent<AudioSource>();
            if (button != null)
            {
                screen.AppendLine(indent + "[" + o.name + "]" + (button.interactable ? "" : " (disabled)"));
            }
            if (text != null)
            {
                // Later lines of a multi-line text get two more spaces, so they sit under the
                // object's line rather than at the margin.
                screen.AppendLine(indent + o.name + ": " + text.text.Replace("\n", "\n" + indent + "  "));
            }
            if (image != null)
            {
                screen.AppendLine(indent + o.name + ": picture " + (image.sprite != null ? image.sprite.name : "none"));
            }
            if (o.GetComponent<InputField>() != null)
            {
                screen.AppendLine(indent + o.name + ": number field (type NUMBER)");
            }
            if (music != null && music.isPlaying)
            {
                screen.AppendLine(indent + "music: " + (music.clip != null ? music.clip.name : "none"));
            }
            if (o.GetComponent<CreditsManager>() != null)
            {
                // The y of the object that holds CreditsManager, with at most two decimals and a
                // dot: 12.50 prints as 12.5, and 3 as 3.
                screen.AppendLine(indent + "credits risen: " + o.transform.position.y.ToString("0.##", CultureInfo.InvariantCulture));
            }
        }
        return screen.ToString();
    }

    /// <summary>
    /// Builds the objects of a scene, all active, as the scene file would; names are compared
    /// without case, as Unity does.
    /// </summary>
    private static void Build(string scene)
    {
        // Engine.Frame has just emptied its object list; emptying the actions too keeps the last
        // scene's buttons from being pressed.
        clicks.Clear();
        switch (scene.ToLowerInvariant())
        {
            case "mainmenu":
                MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
                AddButton("levelsButton", menu.GoToLevels);
                AddButton("statisticsButton", menu.GoToStatistics);
                AddButton("creditsButton", menu.GoToCredits);
                AddButton("achievmentsButton", menu.ShowAchievements).interactable = false;
                AddButton("rankingButton", menu.ShowLeaderBoard).interactable = false;
                AddButton("facebookButton", menu.OpenFacebook);
                AddButton("googlePlayButton", menu.OpenGooglePlay);
                AddButton("quitButton", menu.Quit);
                break;
            case "levelselector":
                MenuSelector selector = Make("MenuSelector").AddComponent<MenuSelector>();
                GameObject panel = Make("Level Panel");
                for (int level = 1; level <= 7; level++)
                {
                    // Each lambda needs its own copy: the for variable is shared by every
                    // iteration, so capturing level would make all seven buttons call
                    // ChangeScene(8).
                    int chosen = level;
                    AddButton("Button Level " + level, () => selector.ChangeScene(chosen), panel);
                }
                AddButton("Button Level 8", selector.InConstruction, panel);
                AddButton("backButton", selector.Back);
                break;
            case "explanation":
                ExplanationManager explanation = Make("ExplanationManager").AddComponent<ExplanationManager>();
                explanation.levelText = AddText("levelText");
                explanation.explanationText = AddText("explanationText");
                AddButton("startButton", explanation.ChangeScene);
                break;
            case "basicquestions":
                QuestionManager quiz = Make("QuestionManager").AddComponent<QuestionManager>();
                AddText("NumberText");
                AddText("pointsText");
                AddText("timeText");
                GameObject vertical = Make("DescriptionPanelVertical");
                AddText("DescriptionTextVertical", vertical);
                Make("ImageQuestionVertical", vertical).AddComponent<Image>();
                GameObject horizontal = Make("DescriptionPanelHorizontal");
                AddText("DescriptionTextHorizontal", horizontal);
                Make("ImageQuestionHorizontal", horizontal).AddComponent<Image>();
                for (int option = 1; option <= 4; option++)
                {
                    int chosen = option;
                    // Each option's text is a child of its button, so it is listed under it and
                    // hides with it; chosen passes 1 to 4.
                    AddText("ButtonOption" + option + "Text", AddButton("ButtonOption" + option, () => quiz.Answer(chosen)).gameObject);
                }
                Make("InputField").AddComponent<InputField>();
                AddButton("ButtonAceptar", () => quiz.Answer(0));
                AddButton("backButton", quiz.Back);
                // The pop-up is itself a button that calls HideDialog; its text, explanation and
                // answer picture are built below it, so hiding it hides them all.
                quiz.popup = AddButton("PopUp", quiz.HideDialog).gameObject;
                AddText("PopUpText", quiz.popup);
                quiz.explanationInPopup = Make("PopUpExplanation", quiz.popup);
                AddText("PopUpExplanationText", quiz.explanationInPopup);
                Make("ImageAnswer", quiz.explanationInPopup).AddComponent<Image>();
                break;
            case "success":
                Sucess success = Make("Sucess").AddComponent<Sucess>();
                AddText("Mensaje").text = "¡Has superado el nivel!\n{X}";
                AddButton("menuButton", success.GoToMenu);
                AddButton("facebookButton", success.OpenFacebook);
                AddButton("googlePlayButton", success.OpenGooglePlay);
                break;
            case "statistics":
                StatisticsViewer statistics = Make("StatisticsViewer").AddComponent<StatisticsViewer>();
                statistics.playerName = AddText("playerName");
                statistics.correctAnswers = AddText("correctAnswers");
                statistics.wrongAnswers = AddText("wrongAnswers");
                statistics.percentage = AddText("percentage");
                AddButton("backButton", statistics.Back);
                break;
            case "credits":
                Text credits = AddText("Credits");
                credits.text = "Créditos";
                // CreditsManager sits on the Credits text's own object, so the height Screen
                // reports as credits risen is that text's position.
                CreditsManager crawl = credits.gameObject.AddComponent<CreditsManager>();
                AddButton("menuButton", crawl.GoToMenu);
                break;
        }
    }

    private static GameObject Make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent?.transform;
        return made;
    }

    private static Text AddText(string name, GameObject parent = null)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    private static Button AddButton(string name, Action click, GameObject parent = null)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        clicks[button.gameObject] = click;
        return button;
    }
}
