/*
 * Places a troll on the map. It tracks the sector the troll stands on, registers itself with that
 * sector's walk place, and passes visual work to TrollWalkerView. Combat hooks read attack,
 * defense, health and web state from the troll's parameters, and damage goes through the troll
 * itself. Die moves the troll to the central sector and plays the death animation. ActionAfterDie
 * then resets the position, stops the animations and hides the view, and Resurrect moves the troll
 * back to the center and shows it.
 */
using System;
using UnityEngine;

public class TrollWalker : IMapWalker
{
    [SerializeField] private TrollWalkerView view;

    public ITroll troll {get;private set;}
    public Sector sector{get;private set;}
    public WalkerStates state{get;private set;}

	public bool isSelected;

	/// <summary>
	/// The walker starts hidden and in the STAY state; the view is initialized before the troll is
	/// stored here.
	/// </summary>
	public void Initialize(ITroll troll){
		walkerType=WalkerTypes.Troll;
		view.Initialize(this, troll);
        view.Hide();
        this.troll = troll;
		state=WalkerStates.STAY;
	}

    public void MoveFind(Vector3 globalPositionStart, Vector3 globalPositionFinish, Action AfterAction)
    {
        view.MoveFind(globalPositionStart, globalPositionFinish, AfterAction);
    }

    public void Die()
    {
        // Relocates through troll.walker rather than through this instance, and the death
        // animation plays after the move.
        troll.walker.SetSector(MapManager.Instance.sectorsStructure.GetCentralSector());
        view.GetAnimations().PlayDeath();
    }

    public void ActionAfterDie()
    {
        SetSector(MapManager.Instance.sectorsStructure.GetCentralSector());
        MoveToStartPosition();
        view.CloseAnimations();
        view.Hide();
    }

	public override void CheckDead(){
		if(troll.parameters.health<=0){
			troll.parameters.Die();
		}
	}

    public void UpdateVisivilityAfterSetup(){
        view.UpdateAfterSetup();
    }

	public void MoveToStartPosition(){
        view.MoveToStartPositionInMoment();
	}

	public override void UpdateView(){
		view.UpdateView();
	}

	public void FreeFromCocoon(Action ActionAfterHide){
		view.FreeFromCocoon(ActionAfterHide);
	}

	public void SetSector(Sector sector){
        // Unregistering from the old walk place first keeps the walker from being listed in two
        // sectors. On the first call sector is null, so nothing is cleared.
        ClearPrevSector();
		this.sector=sector;
        this.sector.walkPlace.AddWalker(this);
        view.SetSector(this.sector);
	}

    private void ClearPrevSector()
    {
        if (sector != null && sector.walkPlace.IsWalkerAtSector(this))
        {
            sector.walkPlace.ClearWalker(this);
        }
    }

    public bool IsAtVillage(){
		// False before the first SetSector.
		return sector!=null && sector.surface.surfaceType==SurfaceTypes.Village;
	}

	public TrollWalkerView GetView(){
		return view;
	}

	public void Resurrect(){
        SetSector(MapManager.Instance.sectorsStructure.GetCentralSector());
        MoveToStartPosition();
        view.Show();
	}

    public Vector3 GetTrollMapCoord()
    {
        // Returns the sector view's local position, not the walker's own, and needs a sector to be
        // set.
        Vector3 v = sector.view.transform.localPosition;
        return v;
    }
    //---Attack---
    public override void PlayReflectionAttackOnSector(Sector sector)
    {
        view.GetAnimations().PlayAttackEnemy(sector);
    }

    public override bool IsOpponentForWalker(IMapWalker walker)
    {
        // A walker is an opponent only if both are alive and it is either a den, or an Enemy or
        // Winterella walker whose enemy is a predator and neither a slave nor a trader. Both of
        // those types are cast to EnemyWalker.
        return walker!=null && walker.IsAlive() && IsAlive() && (
                (
                    (walker.walkerType == WalkerTypes.Enemy || walker.walkerType == WalkerTypes.Winterella) && (!((EnemyWalker)walker).enemy.properties.isSlave && !((EnemyWalker)walker).enemy.properties.isTrader && ((EnemyWalker)walker).enemy.properties.isPredator)
                ) || 
                walker.walkerType == WalkerTypes.Den);
    }

    public override bool IsAlive()
    {
        return !troll.parameters.IsDead();
    }

    public override int GetAttack()
    {
        return troll.parameters.attack;
    }

    public override int GetDefend()
    {
        return troll.parameters.defend;
    }

    public override void Hurt(int hurt)
    {
        troll.Hurt(hurt, false);
    }

    public override bool IsInWeb()
    {
        return troll.parameters.isWeb;
    }

    public override void ShowMovingMessage(PopUpMessageType type, int value, float delay)
    {
        MapManager.Instance.popUpMessagesManager.CreatePopUpMessage(view.transform, type, value, delay);
    }
}
