// Stand-in for Unity's UI and event types: plain holders of what the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        private readonly List<Action<T0>> listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Action<T0> call in listeners)
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    /// <summary>
    /// Has no onClick event, unlike Unity's Button; the console player holds each button's action
    /// itself.
    /// </summary>
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class InputField : Component
    {
        public class SubmitEvent : Events.UnityEvent<string>
        {
        }

        public SubmitEvent onEndEdit = new SubmitEvent();
    }
}
