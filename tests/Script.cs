using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs a host command script from a fresh engine and reads the objects it leaves behind.
/// </summary>
static class Script {

    public static List<string> Run(params string[] lines) { return Host.Run(string.Join("\n", lines)); }

    public static T Get<T>(string path) { return Host.Find(path).GetComponent<T>(); }

    public static string Text(string path) { return Get<Text>(path).text; }
}
