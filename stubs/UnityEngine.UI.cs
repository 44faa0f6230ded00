// A plain stand-in for Unity's UI, not Unity: what src/Scripts and example/ use.
using System;

namespace UnityEngine.UI;

public class Text : Component
{
    public string text = "";
}

public class Button : Component
{
    public bool interactable = true;
    /// <summary>
    /// A plain delegate here, whereas Unity's onClick is a UnityEvent taking AddListener.
    /// </summary>
    public Action onClick;
}

public class InputField : Component
{
    public Text textComponent;
    public ChangeEvent onValueChanged = new();

    public string text
    {
        get => textComponent.text;
        set
        {
            textComponent.text = value;
            onValueChanged.listeners?.Invoke(value);
        }
    }

    public class ChangeEvent
    {
        public Action<string> listeners;

        public void AddListener(Action<string> listener) => listeners += listener;
    }
}
