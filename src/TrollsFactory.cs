/*
 * Builds fresh level-0 troll records for TrollsManager. Starting health is the first entry of the
 * type's settings health table, and power starts at 5. Poison and web start cleared, and the name
 * comes from the settings.
 */
using UnityEngine;

public class TrollsFactory : MonoBehaviour
{

    public TrollsFactory()
    {
    }


    public void Initialize()
    {

    }

    public lTroll CreateNewTroll(TrollTypes trollType)
    {
        lTroll sData = new lTroll();
        sTrollSettings sSettings = TrollsManager.Instance.GetTrollSettings(trollType);

        sData.level = 0;
        sData.health = sSettings.health[0];
        sData.trollType = (int)trollType;
        sData.power = 5;
        sData.isPoison = false;
        sData.isWeb = false;
        sData.trollName = sSettings.Name;

        return sData;
    }
}
