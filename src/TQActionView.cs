/*
 * Shows one selectable action as a sprite and a text label, both tinted by the action's danger
 * level. Setup stores the action kind and redraws at once. UpdateView looks the action up in the
 * dictionary held by TQManager and fills in the localized name, colour and sprite. A click plays a
 * page sound and passes the stored kind to the parent TQActionsView.
 */
using UnityEngine;
using UnityEngine.UI;

public class TQActionView : MonoBehaviour
{
 /// <summary>
 /// Set only by Setup. UpdateView and OnClick read it, so Setup must run before either.
 /// </summary>
 private TQActionKinds action;
 [SerializeField]
 private Color colorNorm;
 [SerializeField]
 private Color colorDanger;
 [SerializeField]
 private Color colorSneak;
 [SerializeField]
 private Sprite spriteNorm;
 [SerializeField]
 private Sprite spriteDanger;
 [SerializeField]
 private Sprite spriteSneak;
 [SerializeField]
 private TQActionsView actionsView;
 [SerializeField]
 private SpriteRenderer image;
 [SerializeField]
 private Text text;
 public void Setup(TQActionKinds action)
 {
  this.action = action;
  this.UpdateView();
 }
 public void UpdateView()
 {
  // The action is looked up again on every redraw, so calling UpdateView later picks up changes to
  // its name or danger level.
  TQsAction action = TQManager.Instance.actionsDictionary.GetAction(this.action);
  this.text.text = LSMTQ.S(action.name);
  this.text.color = this.GetColor(action.dangerLevel);
  this.image.sprite = this.GetSprite(action.dangerLevel);
 }
 private Sprite GetSprite(TQActionDangerLevel dangerLevel)
 {
  switch (dangerLevel)
  {
  case TQActionDangerLevel.normal:
   return this.spriteNorm;
  case TQActionDangerLevel.danger:
   return this.spriteDanger;
  case TQActionDangerLevel.sneak:
   return this.spriteSneak;
  // Any danger level other than the three listed falls back to the normal sprite.
  default:
   return this.spriteNorm;
  }
 }
 private Color GetColor(TQActionDangerLevel dangerLevel)
 {
  switch (dangerLevel)
  {
  case TQActionDangerLevel.normal:
   return this.colorNorm;
  case TQActionDangerLevel.danger:
   return this.colorDanger;
  case TQActionDangerLevel.sneak:
   return this.colorSneak;
  // Any level not listed falls back to the normal colour, which matches GetSprite.
  default:
   return this.colorNorm;
  }
 }
 public void Hide()
 {
  base.gameObject.SetActive(false);
 }
 public void Show()
 {
  base.gameObject.SetActive(true);
 }
 public void OnClick()
 {
  SoundManager.Instance.Play(Sounds.BookLookPage);
  this.actionsView.OnActionSelect(this.action);
 }
}
