// Stand-in for the Unity engine (not the engine itself): GameObject, Component, Behaviour and
// MonoBehaviour with the messages (Awake, OnEnable, OnDisable, Start, Update, OnDestroy) called by
// reflection as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public sealed class GameObject : Object
  {
    [NoClone] internal readonly List<Component> components = new List<Component>();
    [NoClone] internal Transform transformField;
    [NoClone] internal bool activeSelfField = true;
    [NoClone] internal bool isPrefab;
    [NoClone] internal bool dontDestroyOnLoad;
    // Whether the messages have seen this object active (Awake/OnEnable given, OnDisable not yet).
    [NoClone] internal bool lastActive;
    [NoClone] internal bool registered;

    public GameObject(string name) {
      this.name = name;
      SetTransform(new Transform());
      EngineHost.RegisterTree(this);
      lastActive = EngineHost.building == 0 && activeInHierarchy;
    }

    // A GameObject outside the registry, with its transform only (Instantiate fills it).
    internal static GameObject CreateBare(string name, Type transformType) {
      return new GameObject(name, transformType, true);
    }

    GameObject(string name, Type transformType, bool bare) {
      this.name = name;
      SetTransform((Transform)Cloner.CreateBlank(transformType));
    }

    void SetTransform(Transform t) {
      t.gameObjectField = this;
      transformField = t;
      components.Insert(0, t);
    }

    public Transform transform {
      get { return transformField; }
    }

    public GameObject gameObject {
      get { return this; }
    }

    public bool activeSelf {
      get { return activeSelfField; }
    }

    // Active in the scene: this object and all its parents active; prefabs are never active.
    public bool activeInHierarchy {
      get { return !isPrefabRoot && ActiveChain; }
    }

    internal bool ActiveChain {
      get {
        if (destroyed || !activeSelfField) return false;
        Transform p = transformField.parentField;
        return p == null || p.gameObject.ActiveChain;
      }
    }

    bool isPrefabRoot {
      get { return transformField.root.gameObject.isPrefab; }
    }

    public void SetActive(bool value) {
      // A destroyed GameObject ignores SetActive in this stub, unlike Unity, which throws
      // MissingReferenceException when a destroyed GameObject is used.
      if (destroyed) return;
      activeSelfField = value;
      RefreshActiveState();
    }

    // Gives Awake/OnEnable or OnDisable to this object and its children where their active state changed.
    internal void RefreshActiveState() {
      if (!registered || EngineHost.building > 0) return;
      bool now = activeInHierarchy;
      if (now != lastActive) {
        lastActive = now;
        foreach (Component c in components.ToArray()) {
          if (lastActive != now) break;
          Animator animator = c as Animator;
          if (animator != null && now && !animator.destroyed) animator.OnObjectActivated();
          MonoBehaviour mb = c as MonoBehaviour;
          if (mb == null || mb.destroyed) continue;
          if (now) mb.OnObjectActivated();
          else mb.OnObjectDeactivated();
        }
      }
      foreach (Transform child in transformField.children.ToArray())
        child.gameObject.RefreshActiveState();
    }

    // ---- components ----

    public T AddComponent<T>() where T : Component {
      return (T)AddComponent(typeof(T));
    }

    public Component AddComponent(Type componentType) {
      if (typeof(Transform).IsAssignableFrom(componentType)) {
        if (typeof(RectTransform).IsAssignableFrom(componentType) && !(transformField is RectTransform)) {
          Transform old = transformField;
          Transform t = (Transform)Cloner.CreateBlank(componentType);
          t.TakeOver(old);
          components.Remove(old);
          old.destroyed = true;
          SetTransform(t);
          return t;
        }
        Debug.LogError("Can't add component '" + componentType.Name + "' to " + name + ": it has a Transform already.");
        return null;
      }
      Component c = (Component)Cloner.CreateBlank(componentType);
      c.gameObjectField = this;
      components.Add(c);
      MonoBehaviour mb = c as MonoBehaviour;
      if (mb != null && lastActive) mb.OnObjectActivated();
      return c;
    }

    public T GetComponent<T>() {
      return (T)(object)GetComponent(typeof(T));
    }

    public Component GetComponent(Type type) {
      foreach (Component c in components)
        if (!c.destroyed && type.IsInstanceOfType(c)) return c;
      return null;
    }

    public T[] GetComponents<T>() {
      List<T> list = new List<T>();
      foreach (Component c in components)
        if (!c.destroyed && c is T) list.Add((T)(object)c);
      return list.ToArray();
    }

    public T GetComponentInChildren<T>(bool includeInactive) {
      T[] all = GetComponentsInChildren<T>(includeInactive);
      return all.Length > 0 ? all[0] : default(T);
    }

    public T[] GetComponentsInChildren<T>() {
      return GetComponentsInChildren<T>(false);
    }

    public T[] GetComponentsInChildren<T>(bool includeInactive) {
      List<T> list = new List<T>();
      CollectInChildren(this, includeInactive, list);
      return list.ToArray();
    }

    static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> list) {
      if (go.destroyed) return;
      if (!includeInactive && !go.ActiveChain) return;
      foreach (Component c in go.components)
        if (!c.destroyed && c is T) list.Add((T)(object)c);
      foreach (Transform child in go.transformField.children)
        CollectInChildren(child.gameObject, includeInactive, list);
    }

    internal T GetComponentInParent<T>() {
      for (Transform t = transformField; t != null; t = t.parentField) {
        if (!t.gameObject.ActiveChain) continue;
        T c = t.gameObject.GetComponent<T>();
        if (c != null) return c;
      }
      return default(T);
    }

    // ---- messages ----

    public void SendMessage(string methodName) {
      // A destroyed GameObject returns here without a word, unlike Unity, where calling
      // SendMessage on a destroyed GameObject throws MissingReferenceException.
      if (destroyed || !activeInHierarchy) return;
      bool received = false;
      foreach (Component c in components.ToArray()) {
        MonoBehaviour mb = c as MonoBehaviour;
        if (mb == null || mb.destroyed) continue;
        MethodInfo m = Messages.FindForSend(mb.GetType(), methodName);
        if (m == null) continue;
        received = true;
        object[] args = m.GetParameters().Length == 0 ? null : new object[] { null };
        Messages.Invoke(mb, m, args);
      }
      if (!received)
        Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
    }
  }

  public class Component : Object
  {
    [NoClone] internal GameObject gameObjectField;

    public GameObject gameObject {
      get { return gameObjectField; }
    }

    public Transform transform {
      get { return gameObjectField == null ? null : gameObjectField.transformField; }
    }

    public T GetComponent<T>() {
      return gameObjectField == null ? default(T) : gameObjectField.GetComponent<T>();
    }

    public Component GetComponent(Type type) {
      return gameObjectField == null ? null : gameObjectField.GetComponent(type);
    }

    public T[] GetComponents<T>() {
      return gameObjectField == null ? new T[0] : gameObjectField.GetComponents<T>();
    }

    public T GetComponentInChildren<T>() {
      return gameObjectField == null ? default(T) : gameObjectField.GetComponentInChildren<T>(false);
    }

    public T GetComponentInChildren<T>(bool includeInactive) {
      return gameObjectField == null ? default(T) : gameObjectField.GetComponentInChildren<T>(includeInactive);
    }

    public T[] GetComponentsInChildren<T>() {
      return GetComponentsInChildren<T>(false);
    }

    public T[] GetComponentsInChildren<T>(bool includeInactive) {
      return gameObjectField == null ? new T[0] : gameObjectField.GetComponentsInChildren<T>(includeInactive);
    }

    public T GetComponentInParent<T>() {
      return gameObjectField == null ? default(T) : gameObjectField.GetComponentInParent<T>();
    }
  }

  public class Behaviour : Component
  {
    private bool enabledField = true;

    public bool enabled {
      get { return enabledField; }
      set {
        if (enabledField == value) return;
        enabledField = value;
        MonoBehaviour mb = this as MonoBehaviour;
        if (mb != null) mb.OnEnabledChanged();
      }
    }

    public bool isActiveAndEnabled {
      get { return enabledField && gameObjectField != null && gameObjectField.activeInHierarchy; }
    }
  }

  public class MonoBehaviour : Behaviour
  {
    [NoClone] internal bool awoken;
    [NoClone] internal bool started;
    [NoClone] internal bool enableState;

    internal bool InScene {
      get { return !destroyed && gameObjectField != null && gameObjectField.lastActive; }
    }

    internal void OnObjectActivated() {
      if (!awoken) {
        awoken = true;
        Messages.Send(this, "Awake");
        if (destroyed || gameObjectField == null || !gameObjectField.lastActive) return;
      }
      if (enabled && !enableState) {
        enableState = true;
        Messages.Send(this, "OnEnable");
      }
    }

    internal void OnObjectDeactivated() {
      if (enableState) {
        enableState = false;
        Messages.Send(this, "OnDisable");
      }
      EngineHost.StopCoroutinesOf(this);
    }

    internal void OnEnabledChanged() {
      if (!InScene || !awoken) return;
      if (enabled && !enableState) {
        enableState = true;
        Messages.Send(this, "OnEnable");
      } else if (!enabled && enableState) {
        enableState = false;
        Messages.Send(this, "OnDisable");
      }
    }

    // ---- coroutines ----

    public Coroutine StartCoroutine(System.Collections.IEnumerator routine) {
      if (routine == null) throw new NullReferenceException("routine is null");
      if (gameObjectField == null || destroyed || !gameObjectField.activeInHierarchy) {
        Debug.LogError("Coroutine couldn't be started because the game object '" +
                       (gameObjectField == null ? "" : gameObjectField.name) + "' is inactive!");
        return null;
      }
      Coroutine co = new Coroutine(this, routine);
      EngineHost.AddCoroutine(co);
      return co;
    }

    public Coroutine StartCoroutine(string methodName) {
      MethodInfo m = Messages.Find(GetType(), methodName);
      if (m == null || !typeof(System.Collections.IEnumerator).IsAssignableFrom(m.ReturnType)) {
        Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
        return null;
      }
      if (gameObjectField == null || destroyed || !gameObjectField.activeInHierarchy) {
        Debug.LogError("Coroutine couldn't be started because the game object '" +
                       (gameObjectField == null ? "" : gameObjectField.name) + "' is inactive!");
        return null;
      }
      System.Collections.IEnumerator routine = (System.Collections.IEnumerator)m.Invoke(this, null);
      Coroutine co = new Coroutine(this, routine);
      EngineHost.AddCoroutine(co);
      return co;
    }

    public void StopAllCoroutines() {
      EngineHost.StopCoroutinesOf(this);
    }
  }

  /// <summary>Finds and calls the Unity messages by reflection (any visibility, any base class).</summary>
  internal static class Messages
  {
    const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                               BindingFlags.DeclaredOnly;
    static readonly Dictionary<Type, Dictionary<string, MethodInfo>> cache =
      new Dictionary<Type, Dictionary<string, MethodInfo>>();

    // The most derived parameterless method of that name.
    public static MethodInfo Find(Type type, string name) {
      Dictionary<string, MethodInfo> byName;
      if (!cache.TryGetValue(type, out byName)) {
        byName = new Dictionary<string, MethodInfo>();
        cache[type] = byName;
      }
      MethodInfo m;
      if (byName.TryGetValue(name, out m)) return m;
      m = null;
      for (Type t = type; t != null && t != typeof(object) && m == null; t = t.BaseType)
        foreach (MethodInfo mi in t.GetMethods(Flags))
          if (mi.Name == name && mi.GetParameters().Length == 0 && !mi.IsGenericMethodDefinition) {
            m = mi;
            break;
          }
      byName[name] = m;
      return m;
    }

    // The parameterless method, else one that takes an object (given null).
    public static MethodInfo FindForSend(Type type, string name) {
      MethodInfo m = Find(type, name);
      if (m != null) return m;
      for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
        foreach (MethodInfo mi in t.GetMethods(Flags)) {
          if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
          ParameterInfo[] ps = mi.GetParameters();
          if (ps.Length == 1 && !ps[0].ParameterType.IsValueType) return mi;
        }
      return null;
    }

    public static void Send(MonoBehaviour mb, string name) {
      MethodInfo m = Find(mb.GetType(), name);
      if (m == null) return;
      object result = Invoke(mb, m, null);
      System.Collections.IEnumerator routine = result as System.Collections.IEnumerator;
      // Any message whose method returns an IEnumerator is run as a coroutine in this stub, Awake
      // and Update included. Unity runs only some messages, such as Start, as coroutines, and logs
      // a script error for an Awake or Update declared as one.
      if (routine != null && !mb.destroyed) mb.StartCoroutine(routine);
    }

    public static object Invoke(object target, MethodInfo m, object[] args) {
      try {
        return m.Invoke(target, args);
      } catch (TargetInvocationException e) {
        EngineHost.ReportException(e.InnerException ?? e);
        return null;
      }
    }
  }
}
