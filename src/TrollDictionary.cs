/*
 * Builds the fixed settings for the four troll types, keyed by type. Each entry gives per-level
 * arrays for power, health, defence and attack, followed by the allowed action types, an empty
 * map-event bonus map and a bag size. GetTrollSettings is a plain dictionary lookup, so it throws
 * for a type that was never added.
 */
using System.Collections.Generic;

public class TrollDictionary
{
 private IDictionary<TrollTypes,sTrollSettings> dictionary;
 public TrollDictionary()
 {
  dictionary = new Dictionary<TrollTypes, sTrollSettings>();

  // A new empty map is made for each type, so no two entries share one bonuses instance.
  IDictionary<MapEventTypes,int> bonuses = new Dictionary<MapEventTypes, int>();
  // The arrays are passed in the constructor's order: power, health, defence, attack. Here defence
  // reaches 1 from level index 3, and attack is a zero-filled array of five. The last argument,
  // 12, is the bag size.
  dictionary.Add(TrollTypes.FINDER, new sTrollSettings(LocalStrings.GRIBLER_FINDER_NAME, new int[]
  {
   2,
   2,
   3,
   3,
   3
  }, new int[]
  {
   1,
   2,
   3,
   3,
   4
  }, new int[]
  {
   0,
   0,
   0,
   1,
   1
  }, new int[5], new ActionTypes[]
  {
   ActionTypes.Hack,
   ActionTypes.Mine,
   ActionTypes.Fish,
   ActionTypes.Go,
   ActionTypes.BlindResearch,
   ActionTypes.Hand,
   ActionTypes.GoToFog,
   ActionTypes.Bomb,
   ActionTypes.ResearchQuest
  }, bonuses, 12));

  bonuses = new Dictionary<MapEventTypes, int>();
  // With a bag size of 6, this entry gets the same five-level arrays. For example, at index 4 the
  // health is 4, the defence is 2 and the attack is 1.
  dictionary.Add(TrollTypes.SCOUT, new sTrollSettings(LocalStrings.GRIBLER_SCOUT_NAME, new int[]
  {
   2,
   3,
   3,
   3,
   3
  }, new int[]
  {
   2,
   2,
   3,
   4,
   4
  }, new int[]
  {
   0,
   0,
   0,
   1,
   2
  }, new int[]
  {
   0,
   0,
   1,
   1,
   1
  }, new ActionTypes[]
  {
   ActionTypes.Research,
   ActionTypes.RemWeb,
   ActionTypes.Bow,
   ActionTypes.Torch,
   ActionTypes.Hand,
   ActionTypes.Go,
   ActionTypes.ResearchQuest
  }, bonuses, 6));

  bonuses = new Dictionary<MapEventTypes, int>();
  // Health rises by one per level, from 2 to 6, and attack from 1 to 5.
  dictionary.Add(TrollTypes.WARRIOR, new sTrollSettings(LocalStrings.GRIBLER_WARRIOR_NAME, new int[]
  {
   2,
   2,
   3,
   3,
   3
  }, new int[]
  {
   2,
   3,
   4,
   5,
   6
  }, new int[]
  {
   1,
   1,
   2,
   2,
   3
  }, new int[]
  {
   1,
   2,
   3,
   4,
   5
  }, new ActionTypes[]
  {
   ActionTypes.Attack,
   ActionTypes.Hill,
   ActionTypes.Tame,
   ActionTypes.BlindResearch,
   ActionTypes.Hand,
   ActionTypes.Go,
   ActionTypes.GoToFog,
   ActionTypes.HeavyArmor,
   ActionTypes.ResearchQuest
  }, bonuses, 6));

  bonuses = new Dictionary<MapEventTypes, int>();
  // These arrays hold only four entries, so valid level indices for this type are 0 to 3.
  dictionary.Add(TrollTypes.PRINCESS, new sTrollSettings(LocalStrings.GRIBLER_PRINCESS_NAME, new int[]
  {
   2,
   2,
   3,
   3
  }, new int[]
  {
   2,
   3,
   4,
   4
  }, new int[]
  {
   0,
   1,
   2,
   3
  }, new int[]
  {
   0,
   0,
   1,
   2
  }, new ActionTypes[]
  {
   ActionTypes.BlindResearch,
   ActionTypes.Go,
   ActionTypes.GoToFog,
   ActionTypes.Trap,
   ActionTypes.Terramorph,
   ActionTypes.Fireball,
   ActionTypes.ResearchQuest,
   ActionTypes.PrincessArmor
  }, bonuses, 6));
 }

 public sTrollSettings GetTrollSettings(TrollTypes type)
 {
  return dictionary[type];
 }
}
