// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts,
// the example and the tests call. It plays the engine's part on a plain .NET runtime: objects and
// their components, the Awake / Start / OnApplicationQuit messages, coroutines, logging, PlayerPrefs
// kept in a file, and WWW fetching for real. There is no renderer, no frame loop and no audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(GameObject gameObject)
        {
            gameObject.destroyed = true;
            MonoBehaviour.Remove(gameObject);
        }

        // There is only one scene here and it is never unloaded, so every object outlives it.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        public string name;

        internal bool destroyed;

        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public bool activeSelf
        {
            get { return active; }
        }

        // Objects have no parents here, so an object is active in the hierarchy when it is active itself.
        public bool activeInHierarchy
        {
            get { return active && !destroyed; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                MonoBehaviour.Add(behaviour);
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        static List<MonoBehaviour> live = new List<MonoBehaviour>();

        bool started;

        // WWW fetches in its constructor, so a coroutine runs through at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }

        // The engine's first frame: Start runs once on each component that has not run it yet.
        public static void StartAll()
        {
            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            live.Add(behaviour);
            behaviour.Send("Awake");
        }

        internal static void Remove(GameObject gameObject)
        {
            live.RemoveAll(behaviour => behaviour.gameObject == gameObject);
        }

        // The application ends: each component hears OnApplicationQuit, then every object is gone.
        internal static void Quit()
        {
            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                behaviour.Send("OnApplicationQuit");
            }
            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                Destroy(behaviour.gameObject);
            }
        }

        // Calls the script's own method of that name, public or not, as the engine does.
        void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class Time
    {
        // Seconds since the program started.
        public static float time
        {
            get { return (float)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalSeconds; }
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        WindowsPlayer,
        IPhonePlayer,
        Android,
        LinuxPlayer
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public class Application
    {
        // The platform this runs on; a .NET runtime here is never Android.
        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsMacOS())
                {
                    return RuntimePlatform.OSXPlayer;
                }
                return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        public static void Quit()
        {
            MonoBehaviour.Quit();
            PlayerPrefs.Save();
        }
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Debug.Log("AudioSource.Play on " + gameObject.name + " (no audio device here)");
        }
    }

    // Each key holds one int or one string. The values are kept in PlayerPrefs.json in the working
    // folder: read at first use, written by Save, which Application.Quit calls.
    public class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.json";

        static Dictionary<string, object> values = Load();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
        }

        public static void Save()
        {
            JsonSerializerOptions options = new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
            File.WriteAllText(FileName, JsonSerializer.Serialize(values, options));
        }

        static Dictionary<string, object> Load()
        {
            Dictionary<string, object> loaded = new Dictionary<string, object>();
            if (File.Exists(FileName))
            {
                foreach (KeyValuePair<string, JsonElement> pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FileName)))
                {
                    loaded[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? (object)pair.Value.GetInt32() : pair.Value.GetString();
                }
            }
            return loaded;
        }
    }

    // Fetches the URL (http, https or file) in its constructor and keeps the text, or the error.
    public class WWW
    {
        static HttpClient client = new HttpClient();

        public string text { get; private set; }

        public string error { get; private set; }

        public WWW(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                text = uri.IsFile ? File.ReadAllText(uri.LocalPath) : client.GetStringAsync(uri).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                text = string.Empty;
                error = e.Message;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
    }
}

// Named only in a using line of the game's scripts.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}
