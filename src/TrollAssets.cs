/*
 * Picks a troll's portrait sprite from its mood, with death taking priority. The parameterless
 * overload reads the troll given to Initialize, so Initialize must come first.
 */
using UnityEngine;

public class TrollAssets : MonoBehaviour
{
 [SerializeField]
 private Sprite ImageDead;
 [SerializeField]
 private Sprite ImageM1;
 [SerializeField]
 private Sprite ImageM2;
 [SerializeField]
 private Sprite ImageM3;
 public Sounds soundVoicePress;
 private ITroll troll;

 public void Initialize(ITroll troll)
 {
  this.troll = troll;
 }

 /// <summary>
 /// The level argument is not used. Only moods 1 to 3 map to sprites, and any other mood returns
 /// null.
 /// </summary>
 public Sprite GetSprite(int level, int mood, bool isDead = false)
 {
  if (isDead)
  {
   return ImageDead;
  }
  switch (mood)
  {
  case 1:
   return ImageM1;
  case 2:
   return ImageM2;
  case 3:
   return ImageM3;
  }
  return null;
 }
 public Sprite GetSprite()
 {
  return GetSprite(troll.parameters.level, troll.parameters.mood, troll.parameters.IsDead());
 }
}
