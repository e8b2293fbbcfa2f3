/*
 * Shows one chest tab whose sprite and page follow two flags. Chosen uses the active sprite and
 * unlocks the page; not chosen locks and empties it. Show and Hide set whether the tab object is
 * active, and every setter reruns UpdateView. Initialize must run first to fetch the
 * SpriteRenderer.
 */
using UnityEngine;

public class BuildingWorkshopChestTab : MonoBehaviour {
	
	[SerializeField]
	private Sprite spriteActive;
	[SerializeField]
	private Sprite spriteInactive;
	[SerializeField]
	private BuildingWorkshopChestPage page;

	private bool isChosen;
	private bool isShowed;
	private SpriteRenderer sr;
	private BuildingWorkshopChest chest;

	public void Initialize(BuildingWorkshopChest chest, bool isActive){
		sr = GetComponent<SpriteRenderer>();
		this.chest = chest;
		UpdateView();
	}

	public void OnMouseDown(){
	}
	public void UpdateView(){
		if(isChosen){
			sr.sprite = spriteActive;
			page.DoAvailavle();
		} else {
			page.DoNotAvailable();
			sr.sprite = spriteInactive;			
		}
		gameObject.SetActive(isShowed);
	}
	public void Show(){
		isShowed = true;
		UpdateView();
	}
	public void Hide(){
		isShowed = false;
		page.Clear();
		UpdateView();
	}
	public void Chose(){
		isChosen = true;
		UpdateView();
	}
	public void Unchose(){
		isChosen = false;
		UpdateView();
	}

}
