// A plain stand-in for the Unity engine, which can't run here: only the members the game's scripts call,
// and SendMessage, with which a host sends them the engine's messages. There is no sound device, so Play
// only marks a source playing; PlayerPrefs are kept in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Calls the script's method of that name, private ones included, as the engine does.
        public void SendMessage(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new MissingMethodException(GetType().Name, methodName);
            method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class GameObject
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class SpriteRenderer
    {
        public Sprite sprite;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
