using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers the scene builders share: an object under a parent, a tagged text.
/// </summary>
static class Kit {

    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        if (tag != null)
            go.tag = tag;
        return go;
    }

    public static Text Label(string name, GameObject parent, string text = "", string tag = null)
    {
        Text t = Obj(name, parent, 0, 0, tag).AddComponent<Text>();
        t.text = text;
        return t;
    }
}
