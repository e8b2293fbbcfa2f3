/*
 * Holds one troll type's per-level stat arrays, its allowed actions, its map-event bonuses and its
 * bag size. Levels index the arrays directly, so a level must lie within their length. Health also
 * adds the current level of the village TREE building, which is read on every call. The name is
 * localized each time it is read.
 */
using System;
using System.Collections.Generic;

public class sTrollSettings
{
 public int[] power;
 public int[] health;
 public int[] attack;
 public int[] defence;
 public List<ActionTypes> actions;
 public IDictionary<MapEventTypes,int> mapEventBonuses;
 public int bagSize;
 private LocalStrings name;
 /// <summary>
 /// The constructor takes defence before attack. The actions are copied into a new list, but the
 /// arrays and the bonuses map are kept as given.
 /// </summary>
 public sTrollSettings(LocalStrings name, int[] power, int[] health, int[] defence, int[] attack, ActionTypes[] actions, IDictionary<MapEventTypes,int> mapEventBonuses, int bagSize)
 {
  this.name = name;
  this.power = power;
  this.health = health;
  this.defence = defence;
  this.attack = attack;
  this.actions = new List<ActionTypes>(actions);
  this.mapEventBonuses = mapEventBonuses;
  this.bagSize = bagSize;
 }

 public string Name
 {
  get
  {
   return LSM.S(name);
  }
 }

 /// <summary>
 /// The result is the per-level value plus the TREE level. For example, health[2] of 3 with a TREE
 /// at level 1 gives 4.
 /// </summary>
 public int GetHealth(int level)
 {
  return health[level] + GetHealthTreeBonus();
 }

 public int GetPower(int level)
 {
  return power[level];
 }

 public int GetAttack(int level)
 {
  return attack[level];
 }

 public int GetDefence(int level)
 {
  return defence[level];
 }

 private int GetHealthTreeBonus()
 {
  return WorldManager.Instance.village.GetBuilding(BuildingTypes.TREE).GetLevel();
 }

 private int GetSpeedTreeBonus()
 {
  return 0;
 }

 private int GetDefenceTreeBonus()
 {
  return WorldManager.Instance.village.GetBuilding(BuildingTypes.TREE).GetLevel() > 1 ? 1 : 0;
 }

 private int GetAttackTreeBonus()
 {
  return WorldManager.Instance.village.GetBuilding(BuildingTypes.TREE).GetLevel() > 2 ? 1 : 0;
 }

 public bool ContainsAction(ActionTypes action)
 {
  return actions.Contains(action);
 }
}
