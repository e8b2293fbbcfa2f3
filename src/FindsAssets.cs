/*
 * Keeps a fixed set of Sprite references as public fields on a Unity component, so Unity
 * serializes them and they can be assigned in the Inspector on whatever GameObject carries the
 * component. Code that reads one of these fields gets the asset assigned there, or null if nothing
 * was assigned.
 */
using UnityEngine;

/// <summary>
/// Because the class derives from MonoBehaviour, instances exist only as components attached to a
/// GameObject. They are created through Unity, for example with AddComponent or by placing the
/// component in a scene, and not with new.
/// </summary>
public class FindsAssets : MonoBehaviour {
    /// <summary>
    /// Each public Sprite field is serialized on its own, so the values assigned in a scene or
    /// prefab are restored when it loads. A field left empty there stays null at runtime, so
    /// callers reading it must allow for null.
    /// </summary>
    public Sprite spriteAcorn;
    public Sprite spriteWater;
    public Sprite spriteBlueberry;
    public Sprite spriteBlueberryJam;
    public Sprite spriteCowberry;
    public Sprite spriteCowberryJam;
    public Sprite spriteFish;
    public Sprite spriteSeaBuckthorn;
    public Sprite spriteSeaBuckthornJam;
    public Sprite spriteCandy;
    public Sprite spriteIceBerry;
    public Sprite spriteGoldenNecklace;
    public Sprite spriteGoldenNecklaceWithSapphire;
    public Sprite spritePick;
    public Sprite spriteFishingRod;
    public Sprite spriteStoneAxe;
    public Sprite spriteTorch;
    public Sprite spriteTorchCrystal;
    public Sprite spriteLoupe;
    public Sprite spriteBoots;
    public Sprite spriteSpyGlass;
    public Sprite spriteStoneOfHealth;
    public Sprite spriteScroll;
    public Sprite spriteBoard;
    public Sprite spriteGoldBar;
    public Sprite spriteGarbage;
    public Sprite spriteGoldenCoin;
    public Sprite spriteSteelBar;
    public Sprite spriteRope;
    public Sprite spriteSpice;
    public Sprite spriteGlass;
    public Sprite spriteInkOfEternity;
    public Sprite spritePotionAttack;
    public Sprite spritePotionDefend;
    public Sprite spritePotionHealth;
    public Sprite spriteQuartz;
    public Sprite spriteGoldenOre;
    public Sprite spriteGrass;
    public Sprite spriteIronOre;
    public Sprite spriteFlower;
    public Sprite spriteRoot;
    public Sprite spriteSapphire;
    public Sprite spriteStone;
    public Sprite spriteWood;
    public Sprite spriteSand;
    public Sprite spriteSpiderBlood;
    public Sprite spriteFireIce;
    public Sprite spriteIce;
    public Sprite spriteTreeSeed;
    public Sprite spriteSunStone;
    public Sprite spriteBow;
    public Sprite spriteCudgel;
    public Sprite spriteShieldSapphire;
    public Sprite spriteSwordSapphire;
    public Sprite spriteShieldSteel;
    public Sprite spriteSwordSteel;
    public Sprite spriteShieldWooden;
    public Sprite spriteBowSapphire;
    public Sprite spriteWinterSpiderCoat;
    public Sprite spriteQuartzBomb;
    public Sprite spriteSling;
    public Sprite spriteCrossbow;
    public Sprite spriteArmor;
    public Sprite spriteMagicWand;
    public Sprite spriteSunMagigWand;
    public Sprite spriteQuartzAxe;
    public Sprite spriteTrap;
    public Sprite spriteMace;
    public Sprite spritePrincessArmor;
    public Sprite spritePearl;
    public Sprite spriteBook;
    public Sprite spriteQuestion;

    public void Initialize() {
    }
}
