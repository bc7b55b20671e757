/*
 * Runs the whole program once per case and checks a regex against everything it printed plus the
 * saved file. Each case writes the saved values, redirects console input and output, resets
 * Player.quit and calls Program.Main, which reads the newline-separated commands until input runs
 * out. MainMenu covers the menu scene, and LevelSelection covers the level scene, which each of
 * its cases reaches with load.
 */
using Xunit;

public class GameTests
{
    // Plays the commands through the start on the saved values given; matches the pattern against
    // what was printed, followed by the values saved at the end.
    static void Play(string prefs, string commands, string expected)
    {
        // Overwrites the file before Main runs, so each case starts with only the keys it gives.
        File.WriteAllText("PlayerPrefs.txt", prefs);
        // Player is static, so a quit left over from an earlier case would end the loop before any
        // command is read.
        UnityEngine.Player.quit = false;
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(commands));
        Program.Main();
        // Assert.Matches searches rather than anchoring, so only a $ ties a pattern to the end of
        // the saved file, as in TimerValue=5$; (?s) lets .* cross lines.
        Assert.Matches(expected, output + File.ReadAllText("PlayerPrefs.txt"));
    }

    [Theory]
    [InlineData("", "wait 29\nwait 1\n", "music volume 0\n(?s).*NameScreen music tap Spinner@70\nscreen: Mainmenu PanelYes PanelNo music")]
    [InlineData("sound=1", "", "music volume 1")]
    [InlineData("", "SettingPanelMethod\nGoBack\n", "screen: Mainmenu SettingPanel .*\nad: interstitial\ntap plays\nscreen: Mainmenu PanelYes")]
    [InlineData("sound=1", "soundyes\nsoundno\n", "volume 1\nscreen: Mainmenu PanelYes NameScreen (?s).*volume 0\nscreen: Mainmenu PanelNo .*sound=0")]
    [InlineData("", "rateus\nMore_Apps\n", "open https://play.google.com/store/apps/details.*\n.*\n.*\nopen https://play.google.com/store/apps/developer")]
    [InlineData("", "load\n", "ad: interstitial\nscene LevelSelection")]
    [InlineData("", "Escape\nsoundyes\n", "quit\n$")]
    [InlineData("", "wait 1\n", "Spinner@350")]
    public void MainMenu(string prefs, string commands, string expected) => Play(prefs, commands, expected);

    [Theory]
    [InlineData("Number_Of_Level=3", "load\nLevel_btn 3\nLevel_btn 4\n", "LevelSelection Lock4 .*\ntap plays\nscreen: .*LetGo NextButton\nlevel 4 is locked(?s).*CurrentLevel=3")]
    [InlineData("Number_Of_Level=10", "load\nLevel_btn 0\n", "error: Index was outside the bounds of the array.\n.*\nlevel 0 is locked")]
    [InlineData("Number_Of_Level=9", "load\nLevel_Slection 5\n", " Loading .*\nNumber_Of_Level=9\nCurrentLevel=5")]
    [InlineData("Number_Of_Level=9", "load\nLevel_btn 4\nused\n", "ad: interstitial\nscreen: .* Loading (?s).*TimerValue=170")]
    [InlineData("CurrentLevel=12\nTimerValue=5", "load\nused\n", "TimerValue=5$")]
    [InlineData("", "load\nback\nwait 2\nwait 1\n", "ad: incentivized\nscreen: .* Loading .*\nscreen: LevelSelection .*\nscene Mainmenu\n")]
    [InlineData("", "load\nEscape\n", "quit\n$")]
    public void LevelSelection(string prefs, string commands, string expected) => Play(prefs, commands, expected);
}
