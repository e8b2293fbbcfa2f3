/*
 * Draws a troll walker and settles what happens when its move and attack animations end. It owns
 * the image, the animation set, the cocoon overlay and the item-flight child. It is visible only
 * while the troll's building is on and its own isActive flag is set. When a go-to-sector animation
 * finishes, FinishGoToSector applies the landing sector's hazards in priority order: web, then
 * poison, then death at zero health, then a chance of freezing on snow. Attack finishers run the
 * battle through the battle manager and check the defender for death.
 */
using System;
using UnityEngine;

public class TrollWalkerView : MonoBehaviour
{
    [SerializeField] private TrollWalkerViewImage image;
    [SerializeField] private TrollWalkerViewAnimations animations;
    [SerializeField] private TrollWalkerViewCocoon cocoon;
    [SerializeField] private TrollWalkerFind find;

    private float speed = 0.01f;

    public ITroll troll{get;private set;}
    public bool isActive;
    public TrollWalker trollWalker{get;private set;}
    public Sector sector{get;private set;}

    public void Initialize(TrollWalker trollWalker,ITroll troll)
    {
        this.trollWalker = trollWalker;
        this.troll = troll;
        image.Initialize(troll);
        animations.Initialize(this);
        cocoon.Initialize();
    }
    public void UpdateAfterSetup()
    {
        // After loading, a dead troll is hidden with no cocoon. A living troll shows the web
        // cocoon first, then ice, otherwise none, so web wins when both flags are set.
        if (troll.parameters.isDead)
        {
            Hide();
            cocoon.HideInMoment();
        }
        else
        {
            Show();         //TrollVisible
            if (troll.parameters.isWeb) cocoon.ShowWeb();
            else if (troll.parameters.isFrozen) cocoon.ShowIce();
            else cocoon.HideInMoment();
        }
    }
    public void MoveFind(Vector3 globalPositionStart, Vector3 globalPositionFinish, Action AfterAction)
    {
        find.Move(globalPositionStart, globalPositionFinish,AfterAction);
    }
    public void UpdateView()
    {
        // Hide and Show change only isActive, so a troll stays hidden while its building is off,
        // even after Show.
        gameObject.SetActive(troll.building.isOn && isActive);
        image.UpdateView();
    }

    public void Hide(){
        isActive = false;
        UpdateView();
    }

    public void Show(){
        isActive = true;
        UpdateView();
    }

    //---Start---
    public void FinishAttackEnemyBow(Sector sector)
    {
        // When the sector has a storm, no battle is fought: the storm is damaged and the sector
        // redrawn instead. The bow battle passes true where melee passes false.
        if (!sector.storm.isStorm)
        {
            MapManager.Instance.battleManager.ProcessBattle(troll.walker, sector.walkPlace.walker, true);
            animations.PlayGoToSector(false);
            sector.walkPlace.walker.CheckDead();
        }
        else
        {
            SoundManager.Instance.Play(Sounds.ActionClearFog);
            SoundManager.Instance.Play(Sounds.BuildingUpgrade, 0.5f);
            animations.PlayGoToSector(false);
            sector.storm.Hurt();
            sector.UpdateView();
        }
    }

	public void FinishAttackEnemy(Sector sector){
		// Melee checks the defender for death before playing the step back, whereas the bow path
		// plays it first.
		MapManager.Instance.battleManager.ProcessBattle(troll.walker,sector.walkPlace.walker,false);
		sector.walkPlace.walker.CheckDead();
		animations.PlayGoToSector(false);
	}

	public void MoveToStartPositionInMoment(){
		// Local zero is the center of the walk-place transform set as parent in SetWalkPlace.
		transform.localPosition=Vector3.zero;
	}

	public void MoveToStartPosition(){
        animations.PlayGoToSector();
	}

    public void MoveToStartPositionNoStep()
    {
        animations.PlayMoveToCenter();
    }

    public void SetSector(Sector sector)
    {
        this.sector = sector;
        // Reparents the view under the sector's slot for this walker, so its local position now
        // follows that sector.
        SetWalkPlace(sector.view.GetParentPlaceForWalker(trollWalker));
    }

	public void SetWalkPlace(Transform newWalkPlace){
		transform.parent=newWalkPlace;
	}

	public void FinishGoToSector(){
        // A web traps only trolls that are not web runners; a web runner falls through to the
        // poison check. The web and poison branches skip the health check and do not show the
        // action panel.
        if (sector.walkPlace.isWeb && !troll.IsWebRunner()) Cocoon();

        else if (sector.walkPlace.isPoison) StepToPoison();

        else if (troll.parameters.health <= 0)
        {
            troll.parameters.Die();
            ScreenManager.Instance.mapScreen.CloseActionsIfSelected(troll);
        }
        else
        {
            // Freezing is possible only on Snow or SnowAfterCataclysm, without a WinterSpiderCoat,
            // and when not already webbed. Both branches then show the actions.
            if ((sector.surface.surfaceType == SurfaceTypes.Snow || sector.surface.surfaceType == SurfaceTypes.SnowAfterCataclysm) && 
                !troll.inventory.HasFind(FindKinds.WinterSpiderCoat) && 
                !troll.parameters.isWeb)
            {
                CheckFroze();
                ScreenManager.Instance.mapScreen.ShowActionsIfSelected(troll);
            }
            else ScreenManager.Instance.mapScreen.ShowActionsIfSelected(troll);
        }

        ScreenManager.Instance.mapScreen.UpdateTrollPanel();
	}

    private void CheckFroze()
    {
        // Range gives an integer from 0 to 99, so frozeProb acts as a percent: 30 freezes on the
        // 30 values 0 to 29, 0 never freezes, and 100 or more always does.
        int r = UnityEngine.Random.Range(0, 100);
        if (r < DifficultManager.Instance.difLevel.frozeProb)
        {
            Froze();
        }
    }
    private void StepToPoison()
    {
        LevelManager.Instance.ProcessAction(LevelTargetActions.Poison);
        SoundManager.Instance.Play(Sounds.Web);
        troll.parameters.Poison();
        troll.UpdateView();
        // The poison is used up here, so a later walker on this sector is not poisoned again.
        sector.walkPlace.ClearPoison();
        sector.view.UpdateView();
        ScreenManager.Instance.mapScreen.CenterMap(sector.view.GetLocalPosition());
    }

    private void Cocoon(){
		LevelManager.Instance.ProcessAction(LevelTargetActions.CaughtInWeb);
        SoundManager.Instance.Play(Sounds.Web);
        troll.parameters.Web();
		troll.UpdateView();                         
		// The web is removed from the walk place once it traps a troll.
		sector.walkPlace.ClearWeb();
		sector.view.UpdateView();
		cocoon.ShowWeb();
        ScreenManager.Instance.mapScreen.CenterMap(sector.view.GetLocalPosition());
    }

    private void Froze()
    {
        LevelManager.Instance.ProcessAction(LevelTargetActions.CaughtInWeb);
        SoundManager.Instance.Play(Sounds.Web);
        troll.parameters.Froze();
        troll.UpdateView();
        cocoon.ShowIce();
        ScreenManager.Instance.mapScreen.CenterMap(sector.view.GetLocalPosition());
    }

    public void FreeFromCocoon(Action ActionAfterHide){
		cocoon.Hide(ActionAfterHide);
	}

	//---Animations---
	public TrollWalkerViewAnimations GetAnimations(){
		return animations;
	}

	public void CloseAnimations(){
		animations.StopAnimations();
		// The cocoon stays visible for a troll that is still webbed or frozen.
		if(!troll.parameters.isWeb && !troll.parameters.isFrozen){
			cocoon.HideInMoment();
		}
	}


    //---Look---

    public void LookDir(int dir)
    {
        image.LookDir(dir);
    }
    //---Clicks---

    public void ProcessSelectionOnMap(){
		// Clicks do nothing outside the player's turn.
		if(GameManager.Instance.gameState==GameStates.PlayerTurn){
            SoundManager.Instance.Play(troll.assets.soundVoicePress);
            ScreenManager.Instance.mapScreen.SelectTroll(troll);
        }
	}

}
