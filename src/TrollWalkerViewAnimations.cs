/*
 * Gathers the troll walker's animation components, initializes them for one TrollWalkerView, and
 * offers play, break and stop commands. The death, go-to-sector, go-to-position and attack
 * commands first break every go-to, move-to-center and attack animation, so only one of those runs
 * at a time; wiggle stays outside that group. PlayMoveToCenter is the exception: it gives way to a
 * running attack and breaks only go-to-sector.
 */
using System;
using UnityEngine;
public class TrollWalkerViewAnimations : MonoBehaviour
{

    [SerializeField] private TrollWalkerViewAnimationGoToSector goToSector;
    [SerializeField] private TrollWalkerViewAnimationAttackEnemy attackEnemy;
    [SerializeField] private TrollWalkerViewAnimationAttackEnemyBow attackEnemyBow;
    [SerializeField] private TrollWalkerViewAnimationAttackEnemyWand attackEnemyWand;
    [SerializeField] private TrollWalkerViewAnimationMoveToCenter moveToCenter;
    [SerializeField] private TrollWalkerViewAnimationWiggle wiggle;
    [SerializeField] private TrollWalkerViewAnimationDeath death;
    [SerializeField] private GriblerBomb bomb;


	private TrollWalkerView trollView;

	public void Initialize(TrollWalkerView trollView){
        this.trollView = trollView;
		// Wiggle and death are initialized without the view, and the bomb is not initialized here.
		goToSector.Initialize(trollView);
        attackEnemy.Initialize(trollView);
        moveToCenter.Initialize(trollView);
        attackEnemyBow.Initialize(trollView);
        attackEnemyWand.Initialize(trollView);
        wiggle.Initialize();
        death.Initialize();
	}

	public void PlayBomb(Sector sFrom,Sector sTo,Action After){
		bomb.Play(trollView.transform, sFrom, sTo, After);
	}
	//---anim play command---------


	public void PlayDeath(){
		BreakGoAnimations();
		death.Play();
	}

	public void PlayGoToSector(){
		BreakGoAnimations();
		// This overload passes true for isChangeLook; the attack finishers in TrollWalkerView pass
		// false through the other overload.
		goToSector.Play(true);
	}

	public void PlayGoToSector(bool isChangeLook){
		BreakGoAnimations();
		goToSector.Play(isChangeLook);
	}

    public void PlayGoToPosition()
    {
        BreakGoAnimations();
        goToSector.Play();
    }

    public void PlayMoveToCenter(){
        // Skipped while a melee, bow or wand attack is playing, so centering cannot cut that attack
        // short.
        if (attackEnemy.isActiveAndEnabled||attackEnemyBow.isActiveAndEnabled||attackEnemyWand.isActiveAndEnabled) { return; }
        goToSector.Break();
		moveToCenter.Play();
	}
    public void BreakMoveToCenter()
    {
        moveToCenter.Break();
    }
    public void PlayAttackEnemy(Sector sector){
		BreakGoAnimations();
		attackEnemy.Play(sector);
	}

    public void PlayAttackEnemyBow(Sector sector)
    {
        BreakGoAnimations();
        attackEnemyBow.Play(sector);
    }

    public void PlayAttackEnemyWand(Sector sector)
    {
        BreakGoAnimations();
        attackEnemyWand.Play(sector);
    }

    public void PlayWiggle(int dir)
    {
        wiggle.Play(dir);
    }
    public void StopWiggle()
    {
        wiggle.Stop();
    }
    //---anim break-----

    private void BreakGoAnimations()
    {
		// Break is used before starting another movement. StopAnimations instead also reaches
		// wiggle and death and is called from CloseAnimations.
		attackEnemy.Break();
		goToSector.Break();
		moveToCenter.Break();
        attackEnemyBow.Break();
        attackEnemyWand.Break();
    }

 //---anim stop-----
 public void StopDeath(){
		death.Stop();
	}

	public void StopAnimations(){
		attackEnemy.Stop();
		goToSector.Stop();
		moveToCenter.Stop();
        attackEnemyBow.Stop();
        attackEnemyWand.Stop();
        // The wiggle's Stop lets the current swing reach its target before it deactivates.
        wiggle.Stop();
        death.Stop();
    }
}
