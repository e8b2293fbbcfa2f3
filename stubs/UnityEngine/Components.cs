// Stand-in for the Unity engine (not the engine itself): the built-in components and assets that the
// game uses. Nothing is drawn, played or simulated: renderers keep what is set on them, Sprite and
// AudioClip are blank placeholders with a name, Physics2D hits nothing. The Animator keeps its
// parameters and tells its state machine behaviours when a state that a parameter change started ends.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public sealed class Sprite : Object
  {
    /// <summary>For the host: a blank sprite of 1 x 1 world units.</summary>
    public static Sprite Create(string name) {
      return new Sprite { name = name };
    }
  }

  public sealed class AudioClip : Object
  {
    /// <summary>For the host: a blank clip.</summary>
    public static AudioClip Create(string name) {
      return new AudioClip { name = name };
    }
  }

  /// <summary>Plays nothing.</summary>
  public sealed class AudioSource : Behaviour
  {
    /// <summary>The last clip the game asked this source to play (nothing is heard).</summary>
    public AudioClip lastPlayed { get; private set; }

    public void PlayOneShot(AudioClip clip, float volumeScale) {
      lastPlayed = clip;
    }
  }

  public class Renderer : Component
  {
    private bool enabledField = true;

    public bool enabled {
      get { return enabledField; }
      set { enabledField = value; }
    }
  }

  public sealed class SpriteRenderer : Renderer
  {
    private Sprite spriteField;
    private Color colorField = Color.white;

    public Sprite sprite {
      get { return spriteField; }
      set { spriteField = value; }
    }

    public Color color {
      get { return colorField; }
      set { colorField = value; }
    }

    // The sprite's size (1 x 1) scaled by the object's world scale, centred on its position.
    public Bounds bounds {
      get {
        Vector3 pos = transform == null ? Vector3.zero : transform.position;
        if (spriteField == null) return new Bounds(pos, Vector3.zero);
        Vector3 s = transform == null ? Vector3.one : transform.lossyScale;
        return new Bounds(pos, new Vector3(Math.Abs(s.x) * 0.5f, Math.Abs(s.y) * 0.5f, 0f));
      }
    }
  }

  /// <summary>
  /// An orthographic camera. Camera.main is the one the host set, else the first live camera.
  /// Screen and viewport points map linearly onto the view rectangle.
  /// </summary>
  public sealed class Camera : Behaviour
  {
    internal static Camera mainField;
    const float pixelHeight = 720f;

    private float orthographicSizeField = 5f;
    private float aspectField = 16f / 9f;

    public static Camera main {
      get {
        if (mainField != null) return mainField;
        foreach (GameObject g in EngineHost.objects)
          if (!g.destroyed && g.activeInHierarchy) {
            Camera c = g.GetComponent<Camera>();
            if (c != null && c.enabled) return c;
          }
        return null;
      }
      set { mainField = value; }
    }

    public float orthographicSize {
      get { return orthographicSizeField; }
      set { orthographicSizeField = value; }
    }

    public float aspect {
      get { return aspectField; }
      set { aspectField = value; }
    }

    public Vector3 ViewportToWorldPoint(Vector3 position) {
      Vector3 c = transform.position;
      float h = orthographicSizeField * 2f, w = h * aspectField;
      return new Vector3(c.x + (position.x - 0.5f) * w, c.y + (position.y - 0.5f) * h, c.z + position.z);
    }

    public Vector3 ScreenToWorldPoint(Vector3 position) {
      float pixelWidth = pixelHeight * aspectField;
      return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
    }
  }

  public struct AnimatorStateInfo
  {
  }

  public abstract class StateMachineBehaviour : Object
  {
    public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
    }
  }

  /// <summary>
  /// Keeps its parameters. A Set* that changes a value starts a state; after stateLength seconds of
  /// game time (times speed) the behaviours attached for that state get OnStateExit once. A state cut
  /// short by another change exits at once. When its object becomes active with no state under way (a
  /// parameter set meanwhile starts one), it plays the controller's default state (no parameter).
  /// </summary>
  public sealed class Animator : Behaviour
  {
    /// <summary>How long every state plays, in seconds of game time at speed 1.</summary>
    const float stateLength = 0.5f;

    sealed class Attached
    {
      public StateMachineBehaviour behaviour;
      public string parameter;
      public object value;
    }

    private Dictionary<string, object> parameters = new Dictionary<string, object>();
    private List<Attached> attached = new List<Attached>();
    private float speedField = 1f;
    private bool playing;
    private float stateTime;
    private string stateParameter;
    private object stateValue;

    /// <summary>For the host: the behaviour gets OnStateExit at the end of every state.</summary>
    public void AddBehaviour(StateMachineBehaviour b) {
      attached.Add(new Attached { behaviour = b });
    }

    /// <summary>
    /// For the host: the behaviour gets OnStateExit only at the end of a state started by setting that
    /// parameter to that value (a bool or int), as a controller's state that the parameter leads to.
    /// </summary>
    public void AddBehaviour(StateMachineBehaviour b, string parameter, object value) {
      attached.Add(new Attached { behaviour = b, parameter = parameter, value = value });
    }

    public float speed {
      get { return speedField; }
      set { speedField = value; }
    }

    public void SetBool(string name, bool value) { Set(name, value); }
    public void SetInteger(string name, int value) { Set(name, value); }
    public int GetInteger(string name) { return Get(name) is int ? (int)Get(name) : 0; }

    object Get(string name) {
      object v;
      parameters.TryGetValue(name, out v);
      return v;
    }

    void Set(string name, object value) {
      object old = Get(name);
      parameters[name] = value;
      if (old == null ? IsDefault(value) : old.Equals(value)) return;
      if (playing) ExitState();
      playing = true;
      stateTime = 0f;
      stateParameter = name;
      stateValue = value;
    }

    /// <summary>The object became active: the default state starts unless a state is under way.</summary>
    internal void OnObjectActivated() {
      if (playing) return;
      playing = true;
      stateTime = 0f;
      stateParameter = null;
      stateValue = null;
    }

    static bool IsDefault(object v) {
      return (v is bool && !(bool)v) || (v is int && (int)v == 0);
    }

    internal void Tick(float dt) {
      if (!playing) return;
      stateTime += dt * speedField;
      if (stateTime + 1e-6f >= stateLength) ExitState();
    }

    void ExitState() {
      playing = false;
      string p = stateParameter;
      object v = stateValue;
      foreach (Attached a in attached.ToArray()) {
        if (a.parameter != null && (a.parameter != p || !Same(a.value, v))) continue;
        try {
          a.behaviour.OnStateExit(this, new AnimatorStateInfo(), 0);
        } catch (Exception e) {
          EngineHost.ReportException(e);
        }
      }
    }

    static bool Same(object a, object b) {
      if (a == null || b == null) return a == b;
      if (a.GetType() == b.GetType()) return a.Equals(b);
      return Convert.ToDouble(a) == Convert.ToDouble(b);
    }
  }

  /// <summary>Keeps its values; emits nothing.</summary>
  public sealed class ParticleSystem : Component
  {
    public float startSize { get; set; } = 1f;
    public float startSpeed { get; set; } = 5f;
    public float startLifetime { get; set; } = 5f;
    public float playbackSpeed { get; set; } = 1f;

    public void Clear() {
    }

    public void Play() {
    }
  }

  public class Collider2D : Behaviour
  {
  }

  public sealed class BoxCollider2D : Collider2D
  {
    private Vector2 sizeField = new Vector2(1f, 1f);

    public Vector2 size {
      get { return sizeField; }
      set { sizeField = value; }
    }
  }

  public struct RaycastHit2D
  {
    public Collider2D collider {
      get { return null; }
    }
  }

  /// <summary>No physics: every ray hits nothing.</summary>
  public static class Physics2D
  {
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) {
      return new RaycastHit2D();
    }
  }

  /// <summary>Only declared by the game (an unused field); it fetches nothing.</summary>
  public sealed class WWW
  {
  }
}
