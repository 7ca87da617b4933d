// Stand-in for the Unity engine, the device's Java classes and the sign-in service; Frame plays a frame.
using System.Collections;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public static implicit operator bool(Object obj) => obj is { destroyed: false } and not MonoBehaviour { gameObject.destroyed: true };

    public static void DestroyImmediate(Object obj) => obj.destroyed = true;

    /// <summary>
    /// Does nothing here, whereas Unity keeps the object alive across scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    List<MonoBehaviour> components = [];

    public bool activeSelf = true;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        SetActive(activeSelf);
        return component;
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
        foreach (var component in components)
            if (value && component && !MonoBehaviour.all.Contains(component))
            {
                MonoBehaviour.all.Add(component);
                MonoBehaviour.starting.Add(component);
                component.Call("Awake");
            }
    }
}

public class MonoBehaviour : Object
{
    internal static List<MonoBehaviour> all = [], starting = [];
    internal static List<IEnumerator> coroutines = [];
    public GameObject gameObject;

    /// <summary>
    /// Finds only non-public Awake, Start and Update methods, while Unity also calls public ones.
    /// </summary>
    internal object Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add(routine);
    }

    public static void Frame(float length)
    {
        Time.deltaTime = Time.unscaledDeltaTime = length;
        var running = coroutines.ToArray();
        foreach (var behaviour in all.FindAll(behaviour => behaviour && behaviour.gameObject.activeSelf))
        {
            if (starting.Remove(behaviour) && behaviour.Call("Start") is IEnumerator routine)
                behaviour.StartCoroutine(routine);
            behaviour.Call("Update");
        }
        // Coroutines keep running after their behaviour is deactivated or destroyed, unlike Unity,
        // which stops them.
        foreach (var routine in running)
            if (routine.Current is not AsyncOperation { isDone: false } && !routine.MoveNext())
                coroutines.Remove(routine);
    }
}

public class AsyncOperation
{
    public float progress;
    public bool isDone, allowSceneActivation = true;

    internal IEnumerator Load(int scene)
    {
        for (; !allowSceneActivation; progress = Math.Min(.9f, progress + Time.deltaTime))
            yield return null;
        isDone = true;
        SceneManagement.SceneManager.activeScene = scene;
        Debug.Log("Scene " + scene + " is active");
    }
}

public class ResourceRequest : AsyncOperation
{
    public Object asset;
}

public class TextAsset : Object
{
    public string text;
}

public static class Resources
{
    /// <summary>
    /// Finishes at once and reads the path plus .json from beside the program, whereas Unity loads
    /// a TextAsset from the build's Resources folders.
    /// </summary>
    public static ResourceRequest LoadAsync<T>(string path) => new() { isDone = true, asset = new TextAsset { text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, path + ".json")) } };
}

public static class JsonUtility
{
    public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
}

public static class Time
{
    public static float deltaTime, unscaledDeltaTime;
}

public static class Application
{
    public static int targetFrameRate;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = [];

    /// <summary>
    /// Values live only in memory, while Unity's PlayerPrefs persist across runs.
    /// </summary>
    public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => ints[key] = value;
}

public struct Color
{
    public float a;
}

public class AudioClip : Object;

public class AudioSource : MonoBehaviour
{
    public int played;

    public void PlayOneShot(AudioClip clip) => Debug.Log("AudioSource.PlayOneShot " + ++played);
}

public class AndroidJavaObject(string className)
{
    public static List<string> calls = [];

    public override string ToString() => className;

    public void CallStatic(string methodName, params object[] args) => CallStatic<object>(methodName, args);

    public T CallStatic<T>(string methodName, params object[] args)
    {
        calls.Add($"{className}.{methodName}({string.Join(", ", args)})");
        Debug.Log(calls[^1]);
        // Returns default without calling into Java, which Unity would do.
        return default;
    }

    public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject($"{className}.{fieldName}");
}

public class AndroidJavaClass(string className) : AndroidJavaObject(className);

public static class Social
{
    public static LocalUser localUser = new();
    public static Dictionary<string, double> progress = [];
    public static string shown;

    public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
    {
        Social.progress[achievementID] = progress;
        callback?.Invoke(true);
    }

    public static void ShowAchievementsUI() => Debug.Log(shown = "Achievements: " + string.Join(", ", progress));
}

public class LocalUser
{
    public bool authenticated, signInSucceeds;

    public void Authenticate(Action<bool> callback) => callback(authenticated = signInSucceeds);
}
