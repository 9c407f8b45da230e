// Stand-in for Unity's UI package (UnityEngine.UI: Text, Image, Button, Shadow) and the events it
// uses (UnityEngine.Events). Written for this project from the game's calls; it is not the maker's code.
using System.Collections.Generic;

namespace UnityEngine.Events {

    public delegate void UnityAction();

    public class UnityEvent {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }
}

namespace UnityEngine.UI {

    public class Graphic : Behaviour {
        public Color color = Color.white;
    }

    public class Text : Graphic {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic {
        public Sprite sprite;
    }

    public class Button : Behaviour {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Shadow : Behaviour {
        public Color effectColor = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance = new Vector2(1, -1);
    }
}
