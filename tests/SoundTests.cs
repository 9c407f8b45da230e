/*
 * Reads the "audio" lines the engine prints to check the sound pool loaded at splash, the volumes
 * of played clips, muting and the music source. Plays lists the SoundManager play methods, some
 * with a volume argument. MuteSilencesEveryPlayMethod calls them all, mutes, and calls them again,
 * and expects only the first round to print. Volume parses the number after the last space of a
 * play line with the invariant culture, so the decimal point is read the same under any locale.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class SoundTests {

    static readonly string[] Plays = {
        "PlayClick", "PlayStar1", "PlayStar2", "PlayStar3", "PlayJump 0.5", "PlayJumpWater 0.5",
        "PlayJuggleKick 0.5", "PlayGreen", "PlayWhite", "PlayRed", "PlayComplete", "PlayPing 1",
        "PlayPingWater 1", "PlayRespawn" };

    static List<string> Audio(List<string> lines) { return lines.FindAll(l => l.StartsWith("audio play ")); }

    static float Volume(string line) { return float.Parse(line.Substring(line.LastIndexOf(' ') + 1), CultureInfo.InvariantCulture); }

    [Fact]
    public void SoundAndMusicRunThroughTheGame()
    {
        List<string> lines = Script.Run("load splash");
        // Splash loads fourteen clips, and a reloaded splash loads none.
        Assert.Equal(14, lines.FindAll(l => l.StartsWith("audio load ana_")).Count);
        AudioSource music = Script.Get<AudioSource>("MusicManager");
        Assert.True(music.isPlaying);
        // A copy in a reloaded splash makes no second pool.
        Assert.DoesNotContain(JuggleTests.More("load splash"), l => l.StartsWith("audio load"));

        lines = Audio(Script.Run("load splash", "load 0-menu", "click ClassicButton", "load 1-1",
            "click Canvas/PauseButton",
            "click Canvas/PauseButton",
            "hit Player Target/disc 5",
            "call SoundManager SoundManager.muteAll",
            "click Canvas/PauseButton", "hit Player Target/disc 5",
            "call SoundManager SoundManager.muteAll",
            "call SoundManager SoundManager.muteMusic"));
        // There are five plays: the two pause clicks, the ping at full volume, a click on the
        // second muteAll and a fifth sound on muteMusic. Nothing plays between the two muteAll
        // calls.
        Assert.Equal(5, lines.Count);
        foreach (int i in new[] { 0, 1, 3, 4 })
            Assert.InRange(Volume(lines[i]), 0.2f, 0.25f);
        Assert.Equal("audio play ana_ping.wav volume 1.00", lines[2]);
        Assert.StartsWith("audio play ana_click.wav", lines[3]);
        Assert.False(Script.Get<SoundManager>("SoundManager").isMuted);
        // muteMusic stops only the music, and sound effects stay unmuted.
        music = Script.Get<AudioSource>("MusicManager");
        Assert.False(music.isPlaying);

        Host.Execute("call SoundManager SoundManager.muteMusic");
        Assert.True(music.isPlaying);
        float v = music.volume;
        Host.Execute("frames 30");
        // Once unmuted, the music restarts near silent and rises to between 0.5 and 0.6 within 30
        // frames.
        Assert.InRange(v, 0.01f, 0.05f);
        Assert.InRange(music.volume, 0.5f, 0.6f);
    }

    [Fact]
    public void MuteSilencesEveryPlayMethod()
    {
        List<string> script = new List<string> { "load splash" };
        foreach (string p in Plays)
            script.Add("call SoundManager SoundManager." + p);
        script.Add("call SoundManager SoundManager.muteAll");
        // The copy skips the splash load, so after the mute only the play calls are repeated.
        script.AddRange(script.GetRange(1, Plays.Length));
        List<string> lines = Audio(Script.Run(script.ToArray()));
        Assert.Equal(Plays.Length, lines.Count);
        for (int i = 0; i < Plays.Length; i++)
            Assert.StartsWith("audio play ana_" + Plays[i].Split(' ')[0].Substring(4).ToLowerInvariant(), lines[i].ToLowerInvariant());
    }

    [Fact]
    public void MusicMuteKeptAfterSceneLoad()
    {
        List<string> lines = Script.Run("load splash", "call SoundManager SoundManager.muteMusic",
            "load 0-menu", "click ClassicButton", "load 1-1", "pref musicIsMutedPref");
        // The music mute is stored as 1 and survives a scene load, and unmuting afterwards
        // restarts the music.
        Assert.Contains("pref musicIsMutedPref = 1", lines);
        Assert.False(Script.Get<AudioSource>("MusicManager").isPlaying);
        Assert.True(Script.Get<SoundManager>("SoundManager").musicIsMuted);

        Host.Execute("call SoundManager SoundManager.muteMusic");
        Assert.True(Script.Get<AudioSource>("MusicManager").isPlaying);
    }
}
