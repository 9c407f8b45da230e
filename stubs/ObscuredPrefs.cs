// Stand-in for the CodeStage Anti-Cheat Toolkit's ObscuredPrefs and ObscuredBool, written for this
// project from the calls in src/. It is not the toolkit maker's code: nothing is obscured or encrypted;
// values are stored as they are through UnityEngine.PlayerPrefs (bools as the ints 1 and 0).
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes {

    /// <summary>Prefs through PlayerPrefs; a missing key reads 0, 0f, false or "".</summary>
    public static class ObscuredPrefs {
        public static bool HasKey(string key) { return PlayerPrefs.HasKey(key); }
        public static void DeleteKey(string key) { PlayerPrefs.DeleteKey(key); }

        public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }

        public static float GetFloat(string key) { return PlayerPrefs.GetFloat(key); }
        public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }

        public static string GetString(string key) { return PlayerPrefs.GetString(key); }
        public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value); }

        public static bool GetBool(string key) { return PlayerPrefs.GetInt(key) != 0; }
        public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }
    }

    /// <summary>A bool field type; converts to and from bool.</summary>
    public struct ObscuredBool {
        readonly bool value;
        ObscuredBool(bool v) { value = v; }
        public static implicit operator ObscuredBool(bool v) { return new ObscuredBool(v); }
        public static implicit operator bool(ObscuredBool o) { return o.value; }
        public override string ToString() { return value.ToString(); }
    }
}
