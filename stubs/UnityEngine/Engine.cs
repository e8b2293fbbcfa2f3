// Stand-in for the Unity engine (not the engine itself): the frame loop for the host (EngineHost),
// coroutines, Time, Application with scene loading, Resources, QualitySettings, Debug and Input
// (the mouse and keys that the host sets).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
  /// <summary>
  /// The host's entry to the stand-in: steps frames, registers scenes, forgets everything between games.
  /// </summary>
  public static class EngineHost
  {
    /// <summary>The fixed time of one frame, in seconds.</summary>
    internal const float deltaTime = 0.02f;

    /// <summary>Every error logged (Debug.LogError and exceptions thrown inside engine messages).</summary>
    public static readonly List<string> errors = new List<string>();

    /// <summary>Where the host puts the mouse, in screen pixels (Input.mousePosition).</summary>
    public static Vector3 mousePosition;

    internal static double time;
    internal static KeyCode keyDown;
    static KeyCode keyPressed;
    internal static int building;
    internal static long frame;
    internal static readonly List<GameObject> objects = new List<GameObject>();
    static readonly List<Coroutine> coroutines = new List<Coroutine>();
    static readonly List<Object> destroyQueue = new List<Object>();
    static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    static readonly List<AsyncOperation> pendingLoads = new List<AsyncOperation>();

    public static int frameCount {
      get { return (int)frame; }
    }

    /// <summary>The live root GameObjects of the scene (prefabs left out).</summary>
    public static GameObject[] rootObjects {
      get {
        List<GameObject> list = new List<GameObject>();
        foreach (GameObject g in objects)
          if (!g.destroyed && g.transform.parentField == null && !g.isPrefab) list.Add(g);
        return list.ToArray();
      }
    }

    /// <summary>Registers the builder that loading the scene of that name calls.</summary>
    public static void RegisterScene(string name, Action build) {
      scenes[name] = build;
    }

    /// <summary>
    /// A GameObject that stands for a prefab asset: neither it nor anything under it gets messages or
    /// frames, and loading a scene keeps it. Instantiate makes live copies.
    /// </summary>
    public static GameObject CreatePrefab(string name) {
      GameObject go = new GameObject(name);
      MarkPrefab(go);
      return go;
    }

    /// <summary>Turns a root GameObject into a prefab asset (see CreatePrefab).</summary>
    internal static void MarkPrefab(GameObject go) {
      go.transform.parent = null;
      go.isPrefab = true;
      go.RefreshActiveState();
    }

    /// <summary>
    /// Runs the builder as a scene load does: Awake and OnEnable of everything it creates wait until
    /// it has returned, so the fields it sets are in place first.
    /// </summary>
    internal static void Build(Action build) {
      building++;
      try {
        build();
      } finally {
        building--;
      }
      if (building == 0)
        foreach (GameObject g in objects.ToArray())
          if (!g.destroyed && g.transform.parentField == null) g.RefreshActiveState();
    }

    /// <summary>Loads a registered scene now: the old scene's objects go (see LoadLevelAsync), then the builder runs.</summary>
    public static void LoadScene(string name) {
      if (!scenes.ContainsKey(name)) throw new ArgumentException("No scene registered as " + name);
      LoadNow(name);
    }

    /// <summary>One frame: time, Start where due, Update, coroutines, animators, scene loads, destroys.</summary>
    public static void Step() {
      keyDown = keyPressed;
      keyPressed = KeyCode.None;
      frame++;
      time += deltaTime;

      foreach (MonoBehaviour mb in LiveBehaviours())
        if (mb.InScene && mb.enabled && mb.awoken && !mb.started) {
          mb.started = true;
          Messages.Send(mb, "Start");
        }
      foreach (MonoBehaviour mb in LiveBehaviours())
        if (mb.InScene && mb.enabled && mb.started)
          Messages.Send(mb, "Update");

      foreach (Coroutine co in coroutines.ToArray()) {
        if (co.finished) continue;
        if (!co.owner.InScene) co.finished = true;
        else co.Tick();
      }
      coroutines.RemoveAll(c => c.finished);

      foreach (GameObject g in objects.ToArray())
        if (!g.destroyed && g.lastActive)
          foreach (Component c in g.components.ToArray()) {
            Animator a = c as Animator;
            if (a != null && !a.destroyed && a.enabled) a.Tick(deltaTime);
          }

      ProcessLoads();
      ProcessDestroyQueue();
      keyDown = KeyCode.None;
    }

    /// <summary>Presses the key for the next frame: Input.GetKeyDown reports it during that frame.</summary>
    public static void PressKey(KeyCode key) {
      keyPressed = key;
    }

    public static void Step(int frames) {
      for (int i = 0; i < frames; i++) Step();
    }

    /// <summary>Forgets every object, coroutine, scene, resource and setting; time starts again at 0.</summary>
    public static void Reset() {
      foreach (GameObject g in objects) {
        g.destroyed = true;
        foreach (Component c in g.components) c.destroyed = true;
      }
      objects.Clear();
      coroutines.Clear();
      destroyQueue.Clear();
      scenes.Clear();
      pendingLoads.Clear();
      errors.Clear();
      building = 0;
      Resources.Clear();
      frame = 0;
      time = 0;
      Camera.mainField = null;
      mousePosition = Vector3.zero;
      keyPressed = KeyCode.None;
      QualitySettings.level = 0;
      Application.loadedLevelName = "";
    }

    static List<MonoBehaviour> LiveBehaviours() {
      List<MonoBehaviour> list = new List<MonoBehaviour>();
      foreach (GameObject g in objects.ToArray()) {
        if (g.destroyed || !g.lastActive) continue;
        foreach (Component c in g.components) {
          MonoBehaviour mb = c as MonoBehaviour;
          if (mb != null) list.Add(mb);
        }
      }
      return list;
    }

    internal static void RegisterTree(GameObject go) {
      if (!go.registered) {
        go.registered = true;
        objects.Add(go);
      }
      foreach (Transform child in go.transform.children)
        RegisterTree(child.gameObject);
    }

    internal static void ReportException(Exception e) {
      Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
    }

    // ---- coroutines ----

    internal static void AddCoroutine(Coroutine co) {
      coroutines.Add(co);
      co.Tick();
    }

    internal static void StopCoroutinesOf(MonoBehaviour mb) {
      foreach (Coroutine co in coroutines)
        if (ReferenceEquals(co.owner, mb)) co.finished = true;
    }

    // ---- destroy ----

    internal static void QueueDestroy(Object o) {
      if (!destroyQueue.Contains(o)) destroyQueue.Add(o);
    }

    static void ProcessDestroyQueue() {
      while (destroyQueue.Count > 0) {
        Object o = destroyQueue[0];
        destroyQueue.RemoveAt(0);
        DestroyNow(o);
      }
    }

    internal static void DestroyNow(Object o) {
      if (o.destroyed) return;
      GameObject g = o as GameObject;
      if (g != null) {
        List<GameObject> tree = new List<GameObject>();
        Collect(g, tree);
        foreach (GameObject x in tree)
          if (x.lastActive) {
            x.lastActive = false;
            foreach (Component c in x.components.ToArray()) {
              MonoBehaviour mb = c as MonoBehaviour;
              if (mb != null && !mb.destroyed) mb.OnObjectDeactivated();
            }
          }
        foreach (GameObject x in tree)
          foreach (Component c in x.components.ToArray()) {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && !mb.destroyed && mb.awoken) Messages.Send(mb, "OnDestroy");
          }
        foreach (GameObject x in tree) {
          x.destroyed = true;
          x.registered = false;
          foreach (Component c in x.components) {
            c.destroyed = true;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) StopCoroutinesOf(mb);
          }
          objects.Remove(x);
        }
        g.transform.AttachTo(null);
        return;
      }
      Component comp = o as Component;
      if (comp != null) {
        if (comp is Transform) {
          Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
          return;
        }
        MonoBehaviour mb = comp as MonoBehaviour;
        if (mb != null) {
          if (mb.enableState) {
            mb.enableState = false;
            Messages.Send(mb, "OnDisable");
          }
          if (mb.awoken) Messages.Send(mb, "OnDestroy");
          StopCoroutinesOf(mb);
        }
        if (comp.gameObject != null) comp.gameObject.components.Remove(comp);
      }
      o.destroyed = true;
    }

    static void Collect(GameObject g, List<GameObject> list) {
      list.Add(g);
      foreach (Transform t in g.transform.children) Collect(t.gameObject, list);
    }

    // ---- scenes ----

    internal static AsyncOperation QueueLoad(string sceneName) {
      if (!scenes.ContainsKey(sceneName)) {
        Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been registered.");
        return null;
      }
      AsyncOperation op = new AsyncOperation();
      op.sceneName = sceneName;
      pendingLoads.Add(op);
      return op;
    }

    static void ProcessLoads() {
      foreach (AsyncOperation op in pendingLoads.ToArray()) {
        if (!op.allowSceneActivation) {
          continue;
        }
        pendingLoads.Remove(op);
        LoadNow(op.sceneName);
        op.isDoneField = true;
      }
    }

    // As Unity's single-scene load: the old scene's objects go, except DontDestroyOnLoad ones and prefabs.
    static void LoadNow(string sceneName) {
      foreach (GameObject g in rootObjects)
        if (!g.dontDestroyOnLoad) DestroyNow(g);
      Application.loadedLevelName = sceneName;
      Debug.Log("Loading scene " + sceneName);
      Build(scenes[sceneName]);
    }
  }

  public sealed class Coroutine
  {
    internal readonly MonoBehaviour owner;
    internal bool finished;
    readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
    object wait;
    bool waiting;
    long waitFrame;
    double resumeTime;
    Coroutine waiter;

    internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
      this.owner = owner;
      stack.Push(routine);
    }

    // Runs the routine up to its next wait that is not over yet.
    internal void Tick() {
      while (!finished) {
        if (waiting && !WaitOver()) return;
        if (finished) return;
        waiting = false;
        wait = null;
        IEnumerator top = stack.Peek();
        bool moved;
        try {
          moved = top.MoveNext();
        } catch (Exception e) {
          EngineHost.ReportException(e);
          finished = true;
          return;
        }
        if (finished) return;
        if (!moved) {
          stack.Pop();
          if (stack.Count == 0) {
            finished = true;
            // The coroutine that waits on this one goes on in the same frame.
            if (waiter != null && !waiter.finished && waiter.owner.InScene) waiter.Tick();
            return;
          }
          continue;
        }
        object y = top.Current;
        if (y is IEnumerator) {
          stack.Push((IEnumerator)y);
          continue;
        }
        waiting = true;
        wait = y;
        Coroutine other = y as Coroutine;
        if (other != null) other.waiter = this;
        waitFrame = EngineHost.frame;
        WaitForSeconds ws = y as WaitForSeconds;
        if (ws != null) resumeTime = EngineHost.time + ws.seconds;
      }
    }

    bool WaitOver() {
      Coroutine other = wait as Coroutine;
      if (other != null) return other.finished;
      AsyncOperation op = wait as AsyncOperation;
      if (op != null) return op.isDone;
      if (EngineHost.frame <= waitFrame) return false;
      if (wait is WaitForSeconds) return EngineHost.time + 1e-5 >= resumeTime;
      WaitUntil wu = wait as WaitUntil;
      if (wu != null) {
        try {
          return wu.predicate();
        } catch (Exception e) {
          EngineHost.ReportException(e);
          finished = true;
          return false;
        }
      }
      return true;
    }
  }

  public sealed class WaitForSeconds
  {
    internal readonly float seconds;

    public WaitForSeconds(float seconds) {
      this.seconds = seconds;
    }
  }

  public sealed class WaitUntil
  {
    internal readonly Func<bool> predicate;

    public WaitUntil(Func<bool> predicate) {
      this.predicate = predicate;
    }
  }

  public class AsyncOperation
  {
    internal string sceneName;
    internal bool isDoneField;

    public bool isDone {
      get { return isDoneField; }
    }

    public bool allowSceneActivation { get; set; } = true;
  }

  public static class Time
  {
    public static float deltaTime {
      get { return EngineHost.deltaTime; }
    }
  }

  public enum SystemLanguage
  {
    English = 10, Russian = 30
  }

  public static class Application
  {
    internal static string loadedLevelName = "";

    /// <summary>The folder in GAME_DATA_PATH, else ./data under the working directory (created if missing).</summary>
    public static string persistentDataPath {
      get {
        string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
        if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "data");
        Directory.CreateDirectory(path);
        return path;
      }
    }

    /// <summary>From GAME_LANGUAGE (a SystemLanguage name such as "Russian"), else English.</summary>
    public static SystemLanguage systemLanguage {
      get {
        string s = Environment.GetEnvironmentVariable("GAME_LANGUAGE");
        SystemLanguage lang;
        if (!string.IsNullOrEmpty(s) && Enum.TryParse(s.Trim(), true, out lang)) return lang;
        return SystemLanguage.English;
      }
    }

    [Obsolete("Use SceneManager.LoadSceneAsync")]
    public static AsyncOperation LoadLevelAsync(string levelName) {
      return EngineHost.QueueLoad(levelName);
    }

    public static void OpenURL(string url) {
      Debug.Log("Application.OpenURL: " + url);
    }

    public static void Quit() {
      Debug.Log("Application.Quit");
    }
  }

  public static class QualitySettings
  {
    internal static int level;

    public static void SetQualityLevel(int index) {
      level = index;
    }

    public static int GetQualityLevel() {
      return level;
    }
  }

  public static class Debug
  {
    public static void Log(object message) {
      Console.WriteLine(message);
    }

    public static void LogWarning(object message) {
      Console.WriteLine("Warning: " + message);
    }

    public static void LogError(object message) {
      EngineHost.errors.Add(message == null ? "null" : message.ToString());
      Console.WriteLine("Error: " + message);
    }
  }

  public static class Resources
  {
    static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

    /// <summary>For the host: what Load gives for that path (a prefab, Sprite, AudioClip...).</summary>
    public static void Register(string path, Object asset) {
      GameObject go = asset as GameObject;
      if (go != null && !go.isPrefab) EngineHost.MarkPrefab(go);
      assets[path] = asset;
    }

    internal static void Clear() {
      assets.Clear();
    }

    public static Object Load(string path, Type systemTypeInstance) {
      Object o;
      assets.TryGetValue(path, out o);
      return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
    }

    public static T Load<T>(string path) where T : Object {
      return Load(path, typeof(T)) as T;
    }

    public static AsyncOperation UnloadUnusedAssets() {
      AsyncOperation op = new AsyncOperation();
      op.isDoneField = true;
      return op;
    }
  }

  public enum KeyCode
  {
    None = 0,
    Escape = 27
  }

  /// <summary>The mouse stands where the host put it and a key is down in the frame the host pressed it for; no touches.</summary>
  public static class Input
  {
    public static Vector3 mousePosition {
      get { return EngineHost.mousePosition; }
    }

    public static int touchCount {
      get { return 0; }
    }

    public static bool GetKeyDown(KeyCode key) {
      return key == EngineHost.keyDown;
    }
  }
}

namespace UnityEngine.SceneManagement
{
  internal class NamespaceMarker
  {
  }
}

namespace UnityEngine.Networking
{
  internal class NamespaceMarker
  {
  }
}

namespace UnityEngine.Serialization
{
  internal class NamespaceMarker
  {
  }
}
