/*
 * Resolves melee, ranged and trap damage between map walkers. Melee and ranged paths compute an
 * amount with GetHurt and apply it through Hurt, which shows a health pop-up, lowers health and
 * refreshes the view. ProcessBattle exchanges blows in both directions, while ProcessRangeAttack
 * hits one way and then calls CheckDead.
 */
using UnityEngine;

public class BattleManager : MonoBehaviour {
  private float messageDelay = 0.5f;

  public void Initialize() {

  }

  /// <summary>
  /// Both amounts are computed before either Hurt call runs. isDistanceAttack zeroes only the
  /// damage walker1 takes, so walker1 still strikes back normally.
  /// </summary>
  public void ProcessBattle(IMapWalker walker1, IMapWalker walker2, bool isDistanceAttack = false) {
    int hurt1 = GetHurt(walker2.GetAttack(), walker1.GetDefend(), walker2.IsInWeb(), isDistanceAttack);
    int hurt2 = GetHurt(walker1.GetAttack(), walker2.GetDefend(), walker1.IsInWeb(), false);

    Hurt(walker1, hurt1, walker2);
    Hurt(walker2, hurt2, walker1);
  }

  public void ProcessRangeAttack(Enemy ranger, IMapWalker walker) {
    int hurt = GetHurt(ranger.walker.GetAttack(), walker.GetDefend(), false, false);
    Hurt(walker, hurt, ranger.walker);
    walker.CheckDead();
  }

  private void Hurt(IMapWalker walker, int hurt, IMapWalker attacker) {
    
    // A Winterella walker takes no damage unless the attacker is a troll carrying the quartz axe;
    // otherwise a dialog opens and nothing is applied, which can happen once per blocked hit.
    if (walker.walkerType == WalkerTypes.Winterella) {
      if (attacker.walkerType != WalkerTypes.Troll || !((TrollWalker)attacker).troll.inventory.HasFind(FindKinds.QuartzAxe)) {
        ScreenManager.Instance.interfaceBlock.OpenModalDialog(
          LSM.S(LocalStrings.MESSAGE_WinterellaAttackFail_h),
          LSM.S(LocalStrings.MESSAGE_WinterellaAttackFail_d), null);
        return;
      }
    }

    if (hurt > 0) {
	     walker.ShowMovingMessage(PopUpMessageType.Health, -hurt, messageDelay);
      walker.Hurt(hurt);
      walker.UpdateView();
    }
  }

  private int GetHurt(int attack, int defend, bool attackFromWeb, bool isDistanceAttack) {
    if (attackFromWeb || isDistanceAttack) {
      return 0;
    }
    // Example: attack 7 against defend 3 gives 4; attack 2 against defend 5 is clamped to 0, and
    // Hurt then skips the pop-up and view update.
    int hurt = attack - defend;
    if(hurt < 0) {
      hurt = 0;
    }
    return hurt;
  }

  public void ProcessEnemyInTrap(Enemy enemy) {
    // Power is spent even by a Winterella, which then returns before any trap damage.
    enemy.properties.SpendPower(10);
    if (enemy.walker.walkerType == WalkerTypes.Winterella) {
      return;
    }
    // Trap damage is the trap weapon's explosion value, applied without subtracting the enemy's
    // defence.
    int damage = FindsManager.Instance.dictionary.GetSFindWeapon(FindKinds.Trap).explosion;
    enemy.walker.Hurt(damage);
    enemy.walker.UpdateView();
    enemy.walker.ShowMovingMessage(PopUpMessageType.Health, -damage);
  }
}
