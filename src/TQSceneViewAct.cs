/*
 * Coordinates the action part of a quest scene across three sub-panels: parameters, result and
 * details. Choosing an action replaces the parameters panel with the result panel and remembers
 * the choice. ProcessAction sends that remembered action to the scene and switches back. Hide only
 * closes the sub-panels, while SwitchOff deactivates the whole object.
 */
using UnityEngine;

public class TQSceneViewAct : MonoBehaviour
{
 [SerializeField]
 private TQSceneView scene;
 [SerializeField]
 private TQSceneViewActPars pars;
 [SerializeField]
 private TQSceneViewActRes res;
 [SerializeField]
 private TQSceneViewActDetails details;
 /// <summary>
 /// Holds the enum's default value until ShowRes runs, so ProcessAction called before any selection
 /// sends that default.
 /// </summary>
 private TQActionKinds selectedAction;
 public void Initialize()
 {
  this.pars.Initialize();
  this.res.Initialize();
  this.details.Initialize();
 }
 public void OnActionSelect(TQActionKinds action)
 {
  this.ShowRes(action);
 }
 public void ProcessAction()
 {
  this.scene.ProcessAction(this.selectedAction);
  this.res.Hide();
  this.pars.Show();
 }
 public void Show()
 {
  base.gameObject.SetActive(true);
 }
 public void Hide()
 {
  this.pars.Hide();
  this.res.Hide();
  this.details.Hide();
 }
 public void SwitchOff()
 {
  base.gameObject.SetActive(false);
 }
 public void ShowDetails(TQQuest quest)
 {
  this.details.UpdateView(quest);
  this.details.Show();
 }
 public void ShowPars(TQQuest quest)
 {
  this.pars.UpdateView(quest);
  this.pars.Show();
  this.res.Hide();
 }
 public void ShowRes(TQActionKinds action)
 {
  this.res.UpdateView(action);
  this.selectedAction = action;
  this.res.Show();
  this.pars.Hide();
 }
 /// <summary>
 /// Details are filled in first. ShowPars then leaves the parameters panel visible and closes the
 /// result panel.
 /// </summary>
 public void UpdateView(TQQuest quest)
 {
  this.ShowDetails(quest);
  this.ShowPars(quest);
 }
}
