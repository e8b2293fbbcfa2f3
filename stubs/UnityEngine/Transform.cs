// Stand-in for the Unity engine (not the engine itself): Transform as a real hierarchy with local
// and world position, rotation and scale, and RectTransform.
using System.Collections.Generic;

namespace UnityEngine
{
  public class Transform : Component
  {
    [NoClone] internal Transform parentField;
    [NoClone] internal readonly List<Transform> children = new List<Transform>();
    internal Vector3 localPositionField = Vector3.zero;
    internal Quaternion localRotationField = Quaternion.identity;
    internal Vector3 localScaleField = Vector3.one;

    public Transform parent {
      get { return parentField; }
      set { SetParent(value); }
    }

    // Unity keeps the world position, rotation and scale by default.
    public void SetParent(Transform newParent) {
      if (ReferenceEquals(newParent, parentField)) return;
      for (Transform t = newParent; t != null; t = t.parentField)
        if (ReferenceEquals(t, this)) {
          Debug.LogError("Can't make a transform a child of itself or of its children.");
          return;
        }
      Vector3 pos = position;
      Quaternion rot = rotation;
      Vector3 scale = lossyScale;
      AttachTo(newParent);
      rotation = rot;
      position = pos;
      Vector3 ps = parentField == null ? Vector3.one : parentField.lossyScale;
      localScaleField = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
      if (gameObject != null) gameObject.RefreshActiveState();
    }

    // Links without keeping the world values and without messages.
    internal void AttachTo(Transform newParent) {
      if (parentField != null) parentField.children.Remove(this);
      parentField = newParent;
      if (newParent != null) newParent.children.Add(this);
    }

    // Used when a RectTransform replaces the plain Transform of an object.
    internal void TakeOver(Transform old) {
      localPositionField = old.localPositionField;
      localRotationField = old.localRotationField;
      localScaleField = old.localScaleField;
      parentField = old.parentField;
      if (parentField != null) parentField.children[parentField.children.IndexOf(old)] = this;
      children.AddRange(old.children);
      foreach (Transform c in children) c.parentField = this;
      old.children.Clear();
      old.parentField = null;
    }

    internal Transform root {
      get {
        Transform t = this;
        while (t.parentField != null) t = t.parentField;
        return t;
      }
    }

    public int childCount {
      get { return children.Count; }
    }

    // ---- local values ----

    public Vector3 localPosition {
      get { return localPositionField; }
      set { localPositionField = value; }
    }

    public Vector3 localScale {
      get { return localScaleField; }
      set { localScaleField = value; }
    }

    public Vector3 localEulerAngles {
      get { return localRotationField.eulerAngles; }
      set { localRotationField = Quaternion.Euler(value); }
    }

    // ---- world values ----

    public Vector3 position {
      get { return parentField == null ? localPositionField : parentField.TransformPoint(localPositionField); }
      set { localPositionField = parentField == null ? value : parentField.InverseTransformPoint(value); }
    }

    /// <summary>
    /// The stub makes rotation, lossyScale, root, TransformPoint and InverseTransformPoint
    /// internal; all of them are public in Unity.
    /// </summary>
    internal Quaternion rotation {
      get { return parentField == null ? localRotationField : parentField.rotation * localRotationField; }
      set { localRotationField = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
    }

    public Vector3 eulerAngles {
      get { return rotation.eulerAngles; }
      set { rotation = Quaternion.Euler(value); }
    }

    internal Vector3 lossyScale {
      get {
        if (parentField == null) return localScaleField;
        Vector3 p = parentField.lossyScale;
        return new Vector3(p.x * localScaleField.x, p.y * localScaleField.y, p.z * localScaleField.z);
      }
    }

    internal Vector3 TransformPoint(Vector3 p) {
      Vector3 local = localRotationField * new Vector3(p.x * localScaleField.x, p.y * localScaleField.y,
                                                       p.z * localScaleField.z) + localPositionField;
      return parentField == null ? local : parentField.TransformPoint(local);
    }

    internal Vector3 InverseTransformPoint(Vector3 p) {
      Vector3 q = parentField == null ? p : parentField.InverseTransformPoint(p);
      Vector3 r = Quaternion.Inverse(localRotationField) * (q - localPositionField);
      return new Vector3(Div(r.x, localScaleField.x), Div(r.y, localScaleField.y), Div(r.z, localScaleField.z));
    }

    static float Div(float a, float b) {
      return b == 0f ? 0f : a / b;
    }

    // Moves in the object's own axes, as Unity's default Space.Self.
    public void Translate(Vector3 translation) {
      position = position + rotation * translation;
    }
  }

  public class RectTransform : Transform
  {
    internal Vector2 sizeDeltaField = new Vector2(100f, 100f);

    public Vector2 sizeDelta {
      get { return sizeDeltaField; }
      set { sizeDeltaField = value; }
    }

    // Kept together with localPosition, as with anchors at the parent's centre.
    public Vector2 anchoredPosition {
      get { return new Vector2(localPositionField.x, localPositionField.y); }
      set { localPositionField = new Vector3(value.x, value.y, localPositionField.z); }
    }
  }
}
