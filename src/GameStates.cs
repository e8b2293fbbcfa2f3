/*
 * Three states; PlayerTurn is set to 0, so EnemyTurn is 1 and SceneDialog 2.
 */
using UnityEngine;

public enum GameStates
{
    PlayerTurn = 0,
    EnemyTurn,
    SceneDialog
}
