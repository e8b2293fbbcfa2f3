/*
 * A single farm garden plot that turns a planted seed into produce after a number of turns.
 * PlaceSeed clears both cells, stores the seed and sets growTime to Settings.farmGrowTime. Each
 * ProcessTurn counts the timer down, and at zero Produce grows one find in the first cell, places
 * another in the second, flags farm news and clears the seed. The plot's state is saved to and
 * restored from an lGarden record.
 */
using UnityEngine;

public class BuildingFarmGarden : MonoBehaviour {
	
	[Header("elements")]
	[SerializeField] private CellControllerFarmSeed cell1;
	[SerializeField] private CellControllerFarmProduce cell2;
	[SerializeField] private SpriteRenderer BG;
	[SerializeField] private BuildingFarmRoom farmRoom;
	[SerializeField] private SpriteRenderer seedView;
	
	[Header("sprites")]
	[SerializeField] private Sprite spriteBGOff;
	[SerializeField] private Sprite spriteBGOn;
	[SerializeField] private Sprite spriteBGGrow;
	
	private FindKinds seed;
	private bool isAv;
	public int growTime;
	
	
	private lGarden lGarden = new lGarden();
	
	
	public void Initialize() {
		cell1.Initialize();
		cell2.Initialize();
		Clear();
		ResetSeed();
	}
	
	
	private void ResetSeed() {
		seed = FindKinds.None;
	}
	
	
	
	public void UpdateView() {
		UpdateCellsView();
		UpdateSeedImage();
	}
	
	
	private void UpdateSeedImage() {
		seedView.sprite = FindsManager.Instance.dictionary.GetSFind(seed).mainSprite;
	}
	
	
	private void UpdateCellsView() {
		// A planted seed takes priority over availability: the cells hide and the growing
		// background shows until produce appears.
		if (seed != FindKinds.None) {
			HideCells();
			BG.sprite = spriteBGGrow;
		}
		
		else if (isAv) {
			ShowCells();	
			BG.sprite = spriteBGOn;
		}
		
		else {
			HideCells();
			BG.sprite = spriteBGOff;
		}
	}
	
	
	
	public void Show() {
		isAv = true;
		UpdateView();
	}
	
	
	public void Hide() {
		// Hiding discards any finds and seed in the plot.
		Clear();
		ResetSeed();
		isAv = false;
		UpdateView();
	}
	
	
	private void HideCells() {
		cell1.gameObject.SetActive(false);
		cell2.gameObject.SetActive(false);
	}
	
	
	private void ShowCells() {
		cell1.gameObject.SetActive(true);
		cell2.gameObject.SetActive(true);
	}
	
	
	public void Clear() {
		cell1.DestroyFind();
		cell1.SetState(CellStates.FREE);
		cell2.DestroyFind();
		UpdateView();
	}
	
	
	public void ProcessProduce() {
		// Produces only when a seed is planted and the second cell is empty. Unlike ProcessTurn,
		// it ignores growTime.
		if (seed != FindKinds.None && cell2.IsFree()) {
			Produce();
		}
	}
	
	
	private void Produce() {
		cell1.GrowFind(FindsManager.Instance.CreateFind(seed));
		cell2.PlaceFind(FindsManager.Instance.CreateFind(seed));
		farmRoom.isNews = true;
		ResetSeed();
		UpdateView();
	}
	
	
	public void PlaceSeed(FindKinds seed) {
		Clear();
		this.seed = seed;
		UpdateView();
		growTime = Settings.farmGrowTime;
	}
	
	
	
	public void ProcessTurn() {
		// With a timer of 3, turns take it to 2, 1 and then 0, producing on the third turn. A zero
		// timer or no seed does nothing.
		if (growTime > 0 && seed != FindKinds.None) {
			growTime--;
			
			if (growTime == 0) {
				Produce();
			}
		}
	}
	
	
	
	
	public lGarden GetSaveStructure() {
		// Empty cells are saved as FindKinds.None cast to int.
		lGarden.find1 = (int) (cell1.IsFree() ? FindKinds.None : cell1.GetFind().kind);
		lGarden.find2 = (int) (cell2.IsFree() ? FindKinds.None : cell2.GetFind().kind);
		lGarden.growTime = growTime;
		lGarden.isAv = isAv;
		lGarden.seed = (int) seed;
		return lGarden;
	}
	
	
	public void Setup(lGarden lGarden) {
		// Clearing first makes the restored finds replace whatever the cells held rather than add
		// to it.
		Clear();
		
		if (lGarden.find1 != (int) FindKinds.None) {
			cell1.GrowFind(FindsManager.Instance.CreateFind((FindKinds) lGarden.find1));
		}
		
		if (lGarden.find2 != (int) FindKinds.None) {
			cell2.PlaceFind(FindsManager.Instance.CreateFind((FindKinds) lGarden.find2));
		}
		
		growTime = lGarden.growTime;
		seed = (FindKinds) lGarden.seed;
		isAv = lGarden.isAv;
		UpdateView(); 
	}
}
