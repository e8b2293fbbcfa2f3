/*
 * Tracks a level goal that is met once the princess takes a seed, or, failing that, once a turn
 * ends with a tree seed in her inventory. It also counts sector changes and stops allowing them
 * after a fixed maximum. The count is the only value exported by GetTargetValues, and
 * SetupTargetValues reads it back when a game is loaded.
 */
using UnityEngine;

public class Level29Target : ILevelTarget {
    private int changedSectorsNum;
    private int changedSectorsMax = 15;

    public Level29Target() {
        description = LocalStrings.LEVELTARGET_29;
        changedSectorsNum = 0;
    }

    /// <summary>
    /// The reached flag and the sector count are cleared here; a loaded game restores the count
    /// through SetupTargetValues.
    /// </summary>
    public override void Reset() {
        isReached = false;
        changedSectorsNum = 0;
    }

    public override void CheckTarget(LevelTargetActions action) {
        if (action == LevelTargetActions.TakeSeed) {
            isReached = true;
        }
        // The inventory check runs at the end of each turn until the goal is met, so a seed gained
        // without a TakeSeed action still counts.
        if (action == LevelTargetActions.EndTurn && !isReached) {
            isReached = TrollsManager.Instance.princess.inventory.HasFind(FindKinds.TreeSeed);
        }
        if (action == LevelTargetActions.ChangeSector) {
            changedSectorsNum++;
        }
    }

    public override bool IsAllowedChangingSector() {
        // With a maximum of 15, changes are allowed while the count is 0 through 14; after the
        // fifteenth change this returns false.
        return changedSectorsNum < changedSectorsMax;
    }

    public override int[] GetTargetValues() {
        return new int[] { changedSectorsNum };
    }

    public override void SetupTargetValues(int[] targetValues) {
        // A null or empty array leaves the current count untouched.
        if ((targetValues != null) && (targetValues.Length > 0)) {
            changedSectorsNum = targetValues[0];
        }
    }

}
