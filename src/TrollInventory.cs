/*
 * Holds a troll's finds in a fixed array of slots and keeps the troll's derived stats in step with
 * it. After any slot changes, the code recomputes weapon bonuses, instrument actions and find
 * mods. Instruments can break at random each turn, which puts a Garbage find in their slot.
 * Contents save to and load from an int array of find kinds, with 42 written for an empty slot.
 */
using UnityEngine;

public class TrollInventory : MonoBehaviour
{
 private ITroll troll;
 private Find[] finds;
 [SerializeField]
 private BuildingCitizenInventory view;

 public void Initialize(ITroll troll)
 {
  // On re-initialisation, the finds held for the previous troll are destroyed before the array is
  // replaced.
  if (finds != null)
  {
   Clear();
  }
  this.troll = troll;
  finds = new Find[troll.GetInvSize()];
 }

 /// <summary>
 /// Destroys every find except quest finds, which stay in their slots, and then recomputes the
 /// derived stats.
 /// </summary>
 public void RemoveFindsOfDeath()
 {
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null && !finds[i].structure.isQuest)
   {
    FindMenu.DestroyFind(finds[i]);
    finds[i] = null;
   }
  }
  CalcWeaponEffects();
  SetupInstrumentActions();
  CalcMods();
 }

 public void Clear()
 {
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null)
   {
    FindMenu.DestroyFind(finds[i]);
   }
  }
  finds = new Find[troll.GetInvSize()];
  CalcWeaponEffects();
  SetupInstrumentActions();
  CalcMods();
 }

 /// <summary>
 /// Only the first GetInvAvSize slots are checked, so the inventory can count as full while later
 /// slots are empty.
 /// </summary>
 public bool IsFull()
 {
  for (int i = 0; i < troll.GetInvAvSize(); i++)
  {
   if (finds[i] == null)
   {
    return false;
   }
  }
  return true;
 }

 public int GetSize()
 {
  return finds.Length;
 }

 public int GetFindsCount()
 {
  int count = 0;
  for (int i = 0; i < troll.GetInvAvSize(); i++)
  {
   if (finds[i] != null)
   {
    count++;
   }
  }
  return count;
 }

 /// <summary>
 /// Find bonuses are cleared and rebuilt from every slot. The troll's base parameters are refreshed
 /// after that, so they see the new bonuses.
 /// </summary>
 public void CalcMods()
 {
  troll.modsAndBonuses.ClearFindBonuses();
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null)
   {
				if (finds[i].mod != null) {
             troll.modsAndBonuses.SetupFindBonus(finds[i].mod.structure);
				}
   }
  }
  troll.UpdateBaseParameters();
 }

 /// <summary>
 /// Uses the first empty slot in the whole array. If there is none, the find is dropped without
 /// being stored or destroyed.
 /// </summary>
 public void AddFindAtFreeCell(Find f)
 {
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] == null)
   {
    AddFind(i, f);
    PlaceFindAtTempCell(i, f);
    break;
   }
  }
 }

 private void PlaceFindAtTempCell(int index, Find f)
 {
  view.PlaceFindAtTemporaryCell(index, f);
 }

 public Find GetFind(int index)
 {
  return finds[index];
 }

 /// <summary>
 /// This check is bounds-safe, unlike GetFind, which throws for an index outside the array.
 /// </summary>
 public bool IsFind(int index)
 {
  return finds.Length > index && index >= 0 && finds[index] != null;
 }

 public void AddFind(int index, Find find)
 {
  finds[index] = find;
  CalcWeaponEffects();
  CalcMods();
  SetupInstrumentActions();
 }

 /// <summary>
 /// Clears only the first slot holding that kind and does not destroy the find object. DeleteFind
 /// destroys it as well.
 /// </summary>
 public void EatFind(FindKinds f)
 {
  for (int i = 0; i < finds.Length; i++)
  {
	  if (finds[i] != null)
	  {
			if (finds[i].kind == f) {
      RemoveFind(i);
      break;
			}
	  }
  }
 }

 public void DeleteFind(FindKinds f)
 {
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null)
   {
    if (finds[i].kind == f)
    {
     FindMenu.DestroyFind(finds[i]);
     RemoveFind(i);
				break;
    }
   }
  }
 }

 public void RemoveFind(int index)
 {
  finds[index] = null;
  CalcWeaponEffects();
  CalcMods();
  SetupInstrumentActions();
 }

 /// <summary>
 /// The strongest item wins rather than the values being summed. For example, weapons with attack 2
 /// and 3 give an attack bonus of 3.
 /// </summary>
 public void CalcWeaponEffects()
 {
  int attack = 0;
  int defence = 0;
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null)
   {
    if (finds[i].weapon != null && IsAvWeapon(finds[i]))
    {
     attack = Mathf.Max(finds[i].weapon.structure.GetAttack(troll.trollType), attack);
     defence = Mathf.Max(finds[i].weapon.structure.GetDefence(troll.trollType), defence);
    }
   }
  }
  troll.parameters.SetupWeaponAttackBonus(attack);
  troll.parameters.SetupWeaponDefendBonus(defence);
 }

 /// <summary>
 /// Any weapon counts except one that is also a Bow instrument the troll cannot currently use.
 /// </summary>
 private bool IsAvWeapon(Find f)
 {
  return f.instrument == null || f.instrument.structure.action != ActionTypes.Bow || IsAvInstrument(f);
 }

 public void SetupInstrumentActions()
 {
  troll.actions.ClearInstrumentActions();
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null)
   {
    if (IsAvInstrument(finds[i]))
    {
     troll.actions.AddInstrumentAction(finds[i].instrument.structure.action);
    }
   }
  }
 }

 /// <summary>
 /// An instrument is usable only when its action's minimum level is at or below the troll's level
 /// and the troll type's settings list that action.
 /// </summary>
 private bool IsAvInstrument(Find f)
 {
  if (f.instrument == null)
  {
   return false;
  }
  sAction sAction = MapManager.Instance.actionDictionary.GetSAction(f.instrument.structure.action);
  sTrollSettings trollSettings = TrollsManager.Instance.GetTrollSettings(troll.trollType);
  return f.instrument != null && sAction.minLevel <= troll.parameters.level && trollSettings.ContainsAction(sAction.actionType);
 }

 public void ProcessTurn()
 {
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null)
   {
    if (finds[i].instrument != null)
    {
     CheckBroke(i);
    }
   }
  }
  CalcWeaponEffects();
  SetupInstrumentActions();
  CalcMods();
 }

 /// <summary>
 /// The roll lies between 0.5 and 100. If probBroke is 5, a roll from 0.5 to 5 breaks the item,
 /// which is about 4.5% of the range.
 /// </summary>
 private void CheckBroke(int index)
 {
  float roll = Random.Range(0.5f, 100f);
  if (roll <= finds[index].instrument.structure.probBroke)
  {
   BrokeFind(index);
  }
 }

 /// <summary>
 /// The slot is cleared before the Garbage find goes in, and the old find is destroyed only after
 /// that. The message is queued for the troll.
 /// </summary>
 private void BrokeFind(int index)
 {
  Find find = finds[index];
  RemoveFind(index);
  troll.messageProcessor.Add(MessageTypes.GARBAGE);
  Find garbage = FindsManager.Instance.CreateFind(FindKinds.Garbage);
  AddFind(index, garbage);
  PlaceFindAtTempCell(index, garbage);
  FindMenu.DestroyFind(find);
 }

 /// <summary>
 /// Breaks every slot holding that kind, not just the first.
 /// </summary>
 public void BrokeFind(FindKinds findKind)
 {
  for (int i = 0; i < finds.Length; i++)
  {
   if (finds[i] != null)
   {
    if (finds[i].kind == findKind)
    {
     BrokeFind(i);
    }
   }
  }
  CalcWeaponEffects();
  SetupInstrumentActions();
  CalcMods();
 }

 public int[] GetSaveStructure()
 {
  int[] array = new int[troll.GetInvSize()];
  for (int i = 0; i < troll.GetInvSize(); i++)
  {
   // 42 marks an empty slot. Setup skips that same value when loading.
   array[i] = ((finds[i] != null) ? ((int)finds[i].kind) : 42);
  }
  return array;
 }

 public void Setup(int[] inventory)
 {
  // Clear resets every slot first, so slots missing from the array stay empty.
  Clear();
  for (int i = 0; i < inventory.Length; i++)
  {
   if (inventory[i] != 42)
   {
    Find find = FindsManager.Instance.CreateFind((FindKinds)inventory[i]);
    AddFind(i, find);
    PlaceFindAtTempCell(i, find);
   }
  }
 }

 public bool HasFind(FindKinds findKind)
 {
  for (int i = 0; i < finds.Length; i++)
  {
	  if (finds[i] != null)
	  {
	   if (finds[i].kind == findKind)
	   {
	    return true;
	   }
	  }
  }
  return false;
 }
}
