/*
 * Initializes a serialized PopUpMessageBuilder and forwards pop-up creation requests to it
 * unchanged.
 */
using UnityEngine;

public class PopUpMessagesManager : MonoBehaviour {

  [SerializeField]
  private PopUpMessageBuilder builder;

  public void Initialize() {
    builder.Initialize();
  }

  public void CreatePopUpMessage(Transform parent, PopUpMessageType type, int value, float delay) {
    builder.CreatePopUpMessage(parent, type, value, delay);
  }
}
