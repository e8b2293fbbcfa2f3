/*
 * Shows a troll's power as a bar that slides left by one fifth of its width for each power point
 * below five. Initialize caches the bar's rect and starting width, and UpdateView then repositions
 * and colors the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingCitizenHunger : MonoBehaviour {
	
	[SerializeField] private Image line;
	[SerializeField] private Color colorNorm;
	[SerializeField] private Color colorDanger;
	
	private ITroll troll;
	private float width;
	private float widthStep;
	private int steps = 5;
	private RectTransform lineTransform;
	
	
	public void Initialize(ITroll troll) {
		this.troll = troll;
		lineTransform = line.gameObject.transform as RectTransform;
		width = lineTransform.sizeDelta.x;
		
		SetupStepProperties();
	}
	
	
	private void SetupStepProperties() {
		widthStep = width / steps;
	}
	
	
	public void UpdateView() {
		SetupStepProperties();
		int power = troll.parameters.power;
		
		int deltaSteps = steps - power;
		MoveLine(deltaSteps);
		ColorLine(deltaSteps);
	}
	
	
	
	private void MoveLine(int deltaSteps) {
		// With a width of 100 and power 3, deltaSteps is 2 and widthStep is 20, so the bar moves
		// to x = -40. Power 5 leaves it at 0.
		float x = -1 * deltaSteps * widthStep;
		lineTransform.anchoredPosition = new Vector3(x, 0, 0);
	}
	
	
	
	private void ColorLine(int deltaSteps) {
		line.color = colorNorm;
	}
}
