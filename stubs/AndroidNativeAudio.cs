// Stand-in for the Android Native Audio plug-in, written for this project from the calls in src/. It is
// not the plug-in maker's code. No sound is played: load gives each file name an id and prints
// "audio load <file> -> <id>"; play prints "audio play <file> volume <v:0.00>".
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class AndroidNativeAudio {
    static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
    static readonly Dictionary<int, string> files = new Dictionary<int, string>();
    static int nextStream = 1;

    /// <summary>Forgets every loaded file (ids start from 1 again).</summary>
    public static void HostReset() {
        ids.Clear();
        files.Clear();
        nextStream = 1;
    }

    /// <summary>Makes the sound pool; the stand-in keeps no pool state.</summary>
    public static void makePool(int maxStreams) { }

    /// <summary>Gives the file an id (the same file name keeps its id).</summary>
    public static int load(string audioFile, bool usePersistentDataPath) {
        int id;
        if (!ids.TryGetValue(audioFile, out id)) {
            id = ids.Count + 1;
            ids[audioFile] = id;
            files[id] = audioFile;
        }
        Engine.Print("audio load " + audioFile + " -> " + id);
        return id;
    }

    /// <summary>Prints the file and the (left) volume; returns a stream id.</summary>
    public static int play(int fileID, float leftVolume, float rightVolume, int priority, int loop, float rate) {
        string file;
        if (!files.TryGetValue(fileID, out file)) file = "#" + fileID;
        Engine.Print("audio play " + file + " volume " + leftVolume.ToString("0.00", CultureInfo.InvariantCulture));
        return nextStream++;
    }
}
