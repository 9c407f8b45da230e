/*
 * Drives the juggle scene through host commands and checks the puck's controller, its Rigidbody2D
 * and the score, record and last-score texts. More swaps Engine.Output for a list while its
 * commands run, so the caller can read what they printed, and the other test classes reuse it.
 * Each test starts a fresh engine with Script.Run and then stays in that engine through More or
 * direct Engine calls, so state builds from step to step.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Juggle (0-juggle): the puck's flings, the score and record, and the balls the spikes take.
/// </summary>
public class JuggleTests {

    /// <summary>Runs more host commands on the running engine and hands back what they printed.</summary>
    internal static List<string> More(params string[] lines)
    {
        List<string> printed = new List<string>();
        // The old output sink is kept and put back in finally, so a command that throws cannot
        // leave later output going into a list no caller reads.
        System.Action<string> output = Engine.Output;
        Engine.Output = printed.Add;
        try { foreach (string line in lines) Host.Execute(line); }
        finally { Engine.Output = output; }
        return printed;
    }

    static JugglePlayerController Puck() { return Script.Get<JugglePlayerController>("Player"); }

    [Fact]
    public void Juggle()
    {
        Script.Run("load splash", "load 0-juggle");
        JugglePlayerController p = Puck();
        Rigidbody2D rb = Script.Get<Rigidbody2D>("Player");
        Assert.Equal(2, p.balls.Count);
        Assert.Equal("0", Script.Text("ScoreUI"));
        Assert.Equal("0", Script.Text("RecordUI"));
        Assert.True(Host.Find("LeftCollider").activeSelf && Host.Find("RightCollider").activeSelf);

        // Down and right on the screen flings the puck up and left; a tiny drag does nothing.
        Assert.Contains(More("drag 540 1500 600 1200"), l => l.StartsWith("audio play ana_jump.wav"));
        // The drag moves 60 pixels sideways and 300 vertically, and the fling is -2.75 by 13.75:
        // the same 1 to 5 ratio as the drag.
        Assert.Equal(-2.75f, rb.velocity.x, 3);
        Assert.Equal(13.75f, rb.velocity.y, 3);
        // The 5-pixel drag is checked two ways: no jump sound is played, and the vertical velocity
        // is still the 13.75 from the first fling.
        Assert.DoesNotContain(More("drag 540 1500 540 1495"), l => l.Contains("ana_jump"));
        Assert.Equal(13.75f, rb.velocity.y, 3);

        // Each ball hit adds one point, and a new record is written to PlayerPrefs straight away,
        // while the run is still going.
        More("hit Player JuggleBall(Clone) 5");
        Assert.Equal("1", Script.Text("ScoreUI"));
        Assert.Equal("1", Script.Text("RecordUI"));
        Assert.Equal(1, PlayerPrefs.GetInt("juggleRecordPref"));
        for (int i = 2; i <= 20; i++)
            More("hit Player JuggleBall(Clone) 5");
        // After twenty hits in all, a third ball has joined the two the scene starts with.
        Assert.Equal(3, p.balls.Count);

        GameObject[] old = p.balls.ToArray();
        // The spikes end the run: the score moves to LastScoreUI, partly faded, and resets to 0,
        // while the record stays at 20.
        More("hit Player Spikes 5");
        UnityEngine.UI.Text last = Script.Get<UnityEngine.UI.Text>("LastScoreUI");
        Assert.Equal("20", last.text);
        Assert.InRange(last.color.a, 0.5f, 0.75f);
        Assert.Equal("0", Script.Text("ScoreUI"));
        Assert.Equal("20", Script.Text("RecordUI"));
        // Unity's == treats a destroyed object as null, which is how each old ball is seen to be
        // gone.
        Assert.All(old, b => Assert.True(b == null));
        Assert.Equal(2, p.balls.Count(b => b != null));
        // Over 200 frames the last score fades out fully.
        More("frames 200");
        Assert.Equal(0f, last.color.a);
    }

    [Fact]
    public void RecordSavedOnlyWhenBeaten()
    {
        Script.Run("load splash");
        PlayerPrefs.SetInt("juggleRecordPref", 2);
        // The record is stored before the scene loads, so these two hits only tie it.
        More("load 0-juggle", "hit Player JuggleBall(Clone) 5", "hit Player JuggleBall(Clone) 5");
        Assert.Equal("2", Script.Text("ScoreUI"));
        Assert.Equal("2", Script.Text("RecordUI"));
        // The third hit beats the record to 3; after the spikes reset the score, one more hit
        // shows 1 while the record keeps 3.
        More("hit Player JuggleBall(Clone) 5", "hit Player Spikes 5", "hit Player JuggleBall(Clone) 5");
        Assert.Equal("1", Script.Text("ScoreUI"));
        Assert.Equal("3", Script.Text("RecordUI"));
        Assert.Equal(3, PlayerPrefs.GetInt("juggleRecordPref"));
    }

    /// <summary>A lost ball goes; one comes when one is left, two when none, none when two are.</summary>
    [Fact]
    public void BallCountsAfterABallIsLost()
    {
        Script.Run("load splash", "load 0-juggle", "frames 1");
        JugglePlayerController p = Puck();
        GameObject spikes = Host.Find("Spikes");
        GameObject lost = p.balls[0], kept = p.balls[1];
        Engine.Collide(lost, spikes, 5);
        Engine.Frame();
        Assert.True(lost == null);
        Assert.Equal(2, p.balls.Count);
        Assert.Contains(kept, p.balls);

        // One new ball plus a frame makes three, so losing the next one leaves two and none is
        // added.
        p.OneNewBall();
        Engine.Frame();
        Engine.Collide(kept, spikes, 5);
        Engine.Frame();
        Assert.Equal(2, p.balls.Count);

        GameObject only = p.balls[0];
        // Removing the second entry by hand leaves one tracked ball, and losing that ball brings
        // two new ones.
        p.balls.RemoveAt(1);
        Engine.Collide(only, spikes, 5);
        Engine.Frame();
        Assert.Equal(2, p.balls.Count);
        Assert.DoesNotContain(only, p.balls);
    }
}
