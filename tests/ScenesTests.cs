using System.Collections.Generic;
using Xunit;

/// <summary>
/// Every scene loads after splash and runs two seconds without an exception, holes in each mode.
/// </summary>
public class ScenesTests {

    [Fact]
    public void EverySceneRunsInEveryMode()
    {
        List<string> script = new List<string> { "load splash" };
        foreach (string scene in new[] { "0-menu", "0-options", "0-console", "0-themes", "0-courses", "0-adverts", "0-juggle", "launcher" })
            script.AddRange(new[] { "load " + scene, "frames 120" });
        foreach (int mode in new[] { 1, 2, 3, 5, 6 })
        {
            script.Add("call MySceneManager MySceneManager.SetGameMode " + mode);
            foreach (string hole in new[] { "1-1", "8-5", "15-9" })
                script.AddRange(new[] { "load " + hole, "frames 120" });
        }
        // A reloaded splash in free play: its copies of the managers stop at once.
        script.AddRange(new[] { "call MySceneManager MySceneManager.SetGameMode 3", "load splash" });
        List<string> lines = Script.Run(script.ToArray());
        Assert.DoesNotContain(lines, l => l.StartsWith("exception") || l.StartsWith("host") || l.StartsWith("no scene"));
        // splash, 8 menus, 4 course lists and a free-play hole from the mode choices, 15 holes, then
        // a free-play hole and splash again
        Assert.Equal(31, lines.FindAll(l => l.StartsWith("scene ")).Count);
    }
}
