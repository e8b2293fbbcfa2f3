/*
 * String product keys for purchases: three dollar amounts, three gameplay boosts and premium, all
 * public static fields.
 */
using UnityEngine;


public class DonateKeysGP
{
    public static string dollar_05 = "dollar_05";
    public static string dollar_1 = "dollar_1";
    public static string dollar_5 = "dollar_5";

    public static string findersBag = "finders_bag";
    public static string warriorSpeed = "warrior_speed";
    public static string scoutView = "scout_view";

    public static string premium = "premium";
}
