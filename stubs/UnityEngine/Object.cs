// Stand-in for the Unity engine (not the engine itself): UnityEngine.Object,
// Instantiate (cloning with references remapped into the clone), Destroy (at the end of the frame)
// and the serialization attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
  public class Object
  {
    [NoClone] internal bool destroyed;
    [NoClone] private string objectName;

    // A component's name is its GameObject's name.
    public string name {
      get {
        Component c = this as Component;
        if (c != null && c.gameObjectField != null) return c.gameObjectField.name;
        return objectName ?? "";
      }
      set {
        Component c = this as Component;
        if (c != null && c.gameObjectField != null) c.gameObjectField.name = value;
        else objectName = value;
      }
    }

    static bool IsNull(Object o) {
      return ReferenceEquals(o, null) || o.destroyed;
    }

    public static bool operator ==(Object a, Object b) {
      bool an = IsNull(a), bn = IsNull(b);
      if (an || bn) return an && bn;
      return ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b) {
      return !(a == b);
    }

    public override bool Equals(object other) {
      if (other != null && !(other is Object)) return false;
      return this == (Object)other;
    }

    public override int GetHashCode() {
      return RuntimeHelpers.GetHashCode(this);
    }

    // ---- Instantiate ----

    public static Object Instantiate(Object original) {
      return Cloner.Clone(original);
    }

    public static T Instantiate<T>(T original) where T : Object {
      return (T)Cloner.Clone(original);
    }

    // ---- Destroy ----

    public static void Destroy(Object obj) {
      if (IsNull(obj)) return;
      EngineHost.QueueDestroy(obj);
    }

    public static void DontDestroyOnLoad(Object target) {
      GameObject go = target as GameObject;
      if (go == null && target is Component) go = ((Component)target).gameObject;
      // The stub always marks the root of the object's hierarchy. Unity applies DontDestroyOnLoad
      // only to a root GameObject or to a component on one, and only logs a warning for a child.
      if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
    }
  }

  /// <summary>Marks engine fields that Instantiate must not copy (ownership and life state).</summary>
  [AttributeUsage(AttributeTargets.Field)]
  internal sealed class NoCloneAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class SerializeField : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
  public class HeaderAttribute : Attribute
  {
    /// <summary>
    /// The header text is dropped here. Unity's HeaderAttribute keeps it in its public header
    /// field.
    /// </summary>
    public HeaderAttribute(string header) { }
  }

  /// <summary>
  /// Object cloning as Unity's Instantiate: the GameObject with its children and components.
  /// Engine components copy all their state; the game's components copy the fields Unity would
  /// serialize (public or [SerializeField]); other fields keep the values their initializers give.
  /// References to objects inside the original's hierarchy point to the clone's counterparts.
  /// </summary>
  internal static class Cloner
  {
    static readonly Assembly engineAssembly = typeof(Object).Assembly;
    static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

    public static Object Clone(Object original) {
      if (ReferenceEquals(original, null) || original.destroyed)
        throw new ArgumentException("The Object you want to instantiate is null.");
      GameObject go = original as GameObject;
      Component comp = original as Component;
      if (go == null && comp != null) go = comp.gameObject;
      if (go == null) {
        Object copy = (Object)CreateBlank(original.GetType());
        Dictionary<Object, Object> none = new Dictionary<Object, Object>();
        CopyFields(original, copy, none);
        copy.name = original.name + "(Clone)";
        return copy;
      }

      Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
      List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
      GameObject root = CloneStructure(go, null, map, pairs);
      root.name = go.name + "(Clone)";
      foreach (KeyValuePair<Component, Component> p in pairs)
        CopyFields(p.Key, p.Value, map);
      EngineHost.RegisterTree(root);
      root.RefreshActiveState();
      if (comp != null) return map[comp];
      return root;
    }

    static GameObject CloneStructure(GameObject src, Transform parent, Dictionary<Object, Object> map,
                                     List<KeyValuePair<Component, Component>> pairs) {
      GameObject dst = GameObject.CreateBare(src.name, src.transform.GetType());
      dst.activeSelfField = src.activeSelfField;
      map[src] = dst;
      map[src.transform] = dst.transform;
      pairs.Add(new KeyValuePair<Component, Component>(src.transform, dst.transform));
      foreach (Component c in src.components) {
        if (c is Transform) continue;
        Component nc = (Component)CreateBlank(c.GetType());
        nc.gameObjectField = dst;
        dst.components.Add(nc);
        map[c] = nc;
        pairs.Add(new KeyValuePair<Component, Component>(c, nc));
      }
      if (parent != null) dst.transform.AttachTo(parent);
      foreach (Transform child in src.transform.children)
        CloneStructure(child.gameObject, dst.transform, map, pairs);
      return dst;
    }

    internal static object CreateBlank(Type t) {
      ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                              null, Type.EmptyTypes, null);
      if (ctor != null) return ctor.Invoke(null);
      return RuntimeHelpers.GetUninitializedObject(t);
    }

    static FieldInfo[] FieldsOf(Type t) {
      FieldInfo[] result;
      if (fieldCache.TryGetValue(t, out result)) return result;
      List<FieldInfo> list = new List<FieldInfo>();
      for (Type k = t; k != null && k != typeof(object); k = k.BaseType) {
        bool engine = k.Assembly == engineAssembly;
        foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                            BindingFlags.DeclaredOnly)) {
          if (f.IsDefined(typeof(NoCloneAttribute), false)) continue;
          if (f.IsInitOnly && !engine) continue;
          if (f.IsDefined(typeof(NonSerializedAttribute), false) && !engine) continue;
          if (!engine) {
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
            if (!IsSerializableType(f.FieldType)) continue;
          }
          list.Add(f);
        }
      }
      result = list.ToArray();
      fieldCache[t] = result;
      return result;
    }

    static bool IsSerializableType(Type t) {
      if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
      if (typeof(Object).IsAssignableFrom(t)) return true;
      if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
      if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        return IsSerializableElement(t.GetGenericArguments()[0]);
      if (t.Assembly == engineAssembly) return true;
      if (typeof(Delegate).IsAssignableFrom(t)) return false;
      if (t.IsAbstract || t.IsInterface || t.IsGenericType) return false;
      if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
      return t.IsDefined(typeof(SerializableAttribute), false);
    }

    static bool IsSerializableElement(Type t) {
      if (t.IsArray) return false;
      if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return false;
      return IsSerializableType(t);
    }

    internal static void CopyFields(object from, object to, Dictionary<Object, Object> map) {
      foreach (FieldInfo f in FieldsOf(from.GetType()))
        f.SetValue(to, CloneValue(f.GetValue(from), map, 0));
    }

    internal static object CloneValue(object v, Dictionary<Object, Object> map, int depth) {
      if (v == null) return null;
      Object o = v as Object;
      if (!ReferenceEquals(o, null)) {
        Object mapped;
        if (map.TryGetValue(o, out mapped)) return mapped;
        return o;
      }
      Type t = v.GetType();
      if (t.IsPrimitive || t.IsEnum || v is string) return v;
      if (depth > 10) return v;
      Array arr = v as Array;
      if (arr != null) {
        if (arr.Rank != 1) return arr.Clone();
        Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
        for (int i = 0; i < arr.Length; i++) copy.SetValue(CloneValue(arr.GetValue(i), map, depth + 1), i);
        return copy;
      }
      if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
        IList src = (IList)v;
        IList copy = (IList)Activator.CreateInstance(t, src.Count);
        foreach (object e in src) copy.Add(CloneValue(e, map, depth + 1));
        return copy;
      }
      if (v is IDictionary && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
        return Activator.CreateInstance(t, v);
      if (t.IsValueType) return v;
      if (typeof(Delegate).IsAssignableFrom(t)) return v;
      if (t.Namespace != null && t.Namespace.StartsWith("System")) return v;
      if (!t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != engineAssembly) return v;
      object c = CreateBlank(t);
      for (Type k = t; k != null && k != typeof(object); k = k.BaseType)
        foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                            BindingFlags.DeclaredOnly))
          f.SetValue(c, CloneValue(f.GetValue(v), map, depth + 1));
      return c;
    }
  }
}
