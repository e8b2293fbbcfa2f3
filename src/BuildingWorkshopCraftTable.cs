/*
 * Runs crafting on the workshop table. UpdateState asks the recipe cells which find their current
 * items make and refreshes the crystal preview. Craft starts the animation only when there is a
 * result and no animation is running. The animation later calls FinishCraft, which reports certain
 * results to the level manager, replaces the cell contents with the new find and recomputes the
 * state. Close stops the animation, which can cancel a pending FinishCraft.
 */
using UnityEngine;

public class BuildingWorkshopCraftTable : MonoBehaviour {

	[SerializeField]
	private BuildingWorkshopRecipeCells recipeCells;
	[SerializeField]
	private BuildingWorkshopCrystalCraft craftImage;
	[SerializeField]
	private ButtonBookController buttonBookOfRecipes;
	[SerializeField]
	private BuildingWorkshopCraftAnimation craftAnimation;

	private Building building;
	/// <summary>
	/// Result kind for the current recipe cell contents, FindKinds.None when they form no recipe.
	/// </summary>
	private FindKinds newFindKind;
	private bool isCrafting;

	public void Initialize(Building building){
		this.building = building;
		recipeCells.Initialize();
		newFindKind = FindKinds.None;
		craftImage.Initialize();
		buttonBookOfRecipes.Initialize();
		UpdateView();
    }

	public void UpdateView(){
		craftImage.Setup(newFindKind);
		buttonBookOfRecipes.Setup(LevelManager.Instance.IsAvBookOfRecipes(), true);
	}

	public void UpdateState(){
		newFindKind = recipeCells.GetFindForRecipe();
		UpdateView();
	}
	public void Craft(){
		if(newFindKind != FindKinds.None && !craftAnimation.isOn){
			craftImage.SetInactiveButtonCraft();
			craftAnimation.Play();
			isCrafting = true;
		}
	}
	public void FinishCraft(){
		isCrafting = false;
		if(newFindKind != FindKinds.None){
			NotificateAboutCreationActions(newFindKind);
			recipeCells.Craft(newFindKind);
			newFindKind = FindKinds.None;
		}
		UpdateState();
	}
	public void Close(){
		isCrafting = false;
		craftAnimation.Stop();
	}

	private void NotificateAboutCreationActions(FindKinds findKind){
		if(findKind == FindKinds.StoneAxe){
			LevelManager.Instance.ProcessAction(LevelTargetActions.StoneAxeCreated);
		} else 	if(findKind == FindKinds.BowSaphire){
			LevelManager.Instance.ProcessAction(LevelTargetActions.CreateSaphireBow);
		}

	}

	public int[] GetFindsForSave(){
		return recipeCells.GetFindsForSave();
	}

	public void Setup(lWorkshopInventory lWorkshopInventory){
		recipeCells.Setup(lWorkshopInventory);
	}

	public void Clear(){
		recipeCells.Clear();
	}

	public bool IsCrafting(){
		return isCrafting;
	}
		
}
