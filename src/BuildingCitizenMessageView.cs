/*
 * Shows the troll's pending message as a sprite bubble for showTimeBase seconds and then hides it.
 * Each frame, Update polls the troll's message processor first. A new message that is not NONE
 * restarts the countdown; otherwise an open bubble counts down and closes at zero. Initialize must
 * run before Update because it sets the fade control and the troll.
 */
using UnityEngine;

public class BuildingCitizenMessageView : MonoBehaviour {
	
	[SerializeField] private SpriteRenderer bgImage;
	[SerializeField] private SpriteRenderer messageImage;
	[SerializeField] private float showTimeBase;
	
	private SmoothlyShowControl smoothlyShowControl;
	private ITroll troll;
	private float showTime;
	
	private bool isShow;
	
	
	
	
	public void Initialize(ITroll troll) {
		smoothlyShowControl = GetComponent<SmoothlyShowControl>();
		smoothlyShowControl.Initialize();
		this.troll = troll;
		Close();
	}
	
	

	
	void Update() {
		// A waiting message takes priority over the countdown, so it replaces a bubble that is
		// still showing.
		if (IsOtherMessage()) {
			StartNewMessage();
		}
		
		else if (isShow) {
			ProcessShow();
		}
	}
	
	
	
	private bool IsOtherMessage() {
		return troll.messageProcessor.IsMessage();
	}
	
	
	private void ProcessShow() {
		showTime -= Time.deltaTime;
		
		if (showTime <= 0f) {
			Close();
		}
	}
	
	
	private void StartNewMessage() {
		if (troll.messageProcessor.IsMessage()) {
			
			MessageTypes message = troll.messageProcessor.GetMessage();
			
			if (message != MessageTypes.NONE) {
				isShow		= true;
				showTime 	= showTimeBase;
				ShowMessage(message);
			}
			
			else {
				// A NONE message closes the bubble instead of showing it.
				Close();
			}
		}
	}
	
	
	private void ShowMessage(MessageTypes message) {
		smoothlyShowControl.Show();
		bgImage.gameObject.SetActive(true);
		messageImage.gameObject.SetActive(true);
		
		messageImage.sprite = TrollsManager.Instance.messageAssets.GetSprite(
			message
		);
	}
	
	
	public void Close() {
		isShow = false;
		// Hide is passed to the fade control as a callback, and it deactivates both sprites.
		smoothlyShowControl.Hide(Hide);
	}
	
	
	private void Hide() {
		bgImage.gameObject.SetActive(false);
		messageImage.gameObject.SetActive(false);
	}
	
	
}
