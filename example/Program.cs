// The start: builds the scenes as their files would, plays frames as Unity's player would, and
// hands typed commands to the scene's script as button clicks.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Each scene is a builder that Player.Load runs after clearing its lists; PrintScreen
        // lists active objects in the order they are made here.
        Player.scenes["Mainmenu"] = () =>
        {
            // Made first, so Mainmenu is scripts[0], the script that Click sends commands to.
            var menu = new GameObject("Mainmenu").AddComponent<Mainmenu>();
            // Starts hidden, so PrintScreen leaves it out until it is activated.
            menu.SettingPanel = new GameObject("SettingPanel") { activeSelf = false };
            menu.PanelYes = new GameObject("PanelYes");
            menu.PanelNo = new GameObject("PanelNo");
            menu.NameSreen = new GameObject("NameScreen");
            menu.mainSound = new GameObject("music").AddComponent<AudioSource>();
            menu.tapSound = new GameObject("tap").AddComponent<AudioSource>();
            new GameObject("Spinner").AddComponent<RotateObject11>();
        };
        Player.scenes["LevelSelection"] = () =>
        {
            var levels = new GameObject("LevelSelection").AddComponent<levelSelection>();
            levels.images = Enumerable.Range(0, 10).Select(i => new GameObject("Lock" + i)).ToArray();
            // Ten buttons at indexes 0 to 9, all made non-interactable next, so Click treats every
            // level as locked until the script enables its button.
            levels.TotalLevels1 = Enumerable.Range(0, 10).Select(i => new GameObject("Level" + i).AddComponent<Button>()).ToList();
            levels.TotalLevels1.ForEach(button => button.interactable = false);
            levels.loading = new GameObject("Loading") { activeSelf = false };
            levels.loadingBar = new GameObject("loadingBar").AddComponent<Slider>();
            levels.mm = new GameObject("music").AddComponent<AudioSource>();
            levels.TapSound = new GameObject("tap").AddComponent<AudioSource>();
            levels.LetGo = new GameObject("LetGo") { activeSelf = false };
            levels.NextButton = new GameObject("NextButton") { activeSelf = false };
        };
        Player.Load("Mainmenu");
        Player.PrintScreen();
        for (string line; !Player.quit && (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // wait N plays N seconds as 10*N frames of 0.1 s, e.g. wait 3 runs 30 frames.
            if (words[0] == "wait")
                for (int i = 0; i < int.Parse(words[1]) * 10; i++) Player.Frame(0.1f);
            else
            {
                // Frame clears the key right after Update, so scripts see Escape for one frame
                // only.
                if (words[0] == "Escape") Player.key = KeyCode.Escape;
                else Click(words);
                // One frame per click, so Invokes now due and any scene change the click asked for
                // happen before the screen is printed.
                Player.Frame(0.1f);
            }
            // After Application.Quit nothing more is printed, so the output ends with quit.
            if (!Player.quit) Player.PrintScreen();
        }
    }

    // The scene's script is the first one it makes; a level's button must be there and interactable.
    static void Click(string[] words)
    {
        var script = Player.scripts[0];
        // GetMethod with no flags finds only public methods, so private ones can't be clicked even
        // though Player.Call could run them.
        var method = script.GetType().GetMethod(words[0]);
        // A method with parameters is taken as a level button: the script is cast to
        // levelSelection, and ElementAtOrDefault gives null past the ten buttons, so Level_btn 12
        // reports locked instead of throwing.
        if (method == null)
            Console.WriteLine($"no button {words[0]} here");
        else if (method.GetParameters().Length == 0)
            Player.Call(script, words[0]);
        else if (((levelSelection)script).TotalLevels1.ElementAtOrDefault(int.Parse(words[1]))?.interactable == true)
            Player.Call(script, words[0], int.Parse(words[1]));
        else
            Console.WriteLine($"level {words[1]} is locked");
    }
}
