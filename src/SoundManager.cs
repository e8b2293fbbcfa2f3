using UnityEngine;

/// <summary>
/// Plays the game's sounds through one AudioSource, with the clips of SoundAssets on the same
/// object. Nothing plays while sound is off; isSound is saved with the game.
/// </summary>
public class SoundManager : IManager {
  public static SoundManager Instance { get; private set; }

  /// <summary>
  /// Set back from the save on load (SetupManager) and switched on when there is no save.
  /// </summary>
  public bool isSound { get; set; }

  private SoundAssets assets;
  private AudioSource source;

  public override void Initialize() {
    isloaded = false;
    Instance = this;
    DontDestroyOnLoad(transform.gameObject);

    assets = GetComponent<SoundAssets>();
    assets.Initialize();
    source = GetComponent<AudioSource>();
    isSound = true;

    isloaded = true;
  }

  public void Play(Sounds s) {
    Play(s, 1f);
  }

  /// <summary>
  /// Sounds.None has no clip (enemies without a death sound pass it), so it plays nothing.
  /// </summary>
  public void Play(Sounds s, float volume) {
    if (!isSound || s == Sounds.None) {
      return;
    }
    AudioClip clip = assets.GetClip(s);
    if (clip != null) {
      source.PlayOneShot(clip, volume);
    }
  }

  /// <summary>
  /// Without a saved game the sound starts on.
  /// </summary>
  public void PlayOnDefault() {
    isSound = true;
  }
}
