/*
 * Maps each pop-up message type to a sprite-and-value entry, built in Initialize after the asset
 * holder has initialized.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Словарь спрайтов для всплывающих сообщений
/// </summary>
public class PopUpMessageDictionary : MonoBehaviour
{
    [SerializeField] private PoUpAssets assets;

    private IDictionary<PopUpMessageType, sPopUpMessage> dictionary;

    public void Initialize()
    {
        assets.Initialize();
        InitializeDictionary();
    }

    void InitializeDictionary()
    {
        dictionary = new Dictionary<PopUpMessageType, sPopUpMessage>();
        // Only Health is registered, so GetStructure with any other type throws
        // KeyNotFoundException, and the same entry object is returned on every call.
        dictionary.Add(PopUpMessageType.Health, new sPopUpMessage(assets.Health,0));
    }

    public sPopUpMessage GetStructure(PopUpMessageType type)
    {
        return dictionary[type];
    }
}

public class PoUpAssets : MonoBehaviour
{
    public Sprite Health;//Здоровье
    public void Initialize()
    {

    }
}

public class sPopUpMessage : MonoBehaviour
{
    public Sprite sprite { get; private set; }
    public int value;

    public sPopUpMessage(Sprite sprite, int value)
    {
        this.sprite = sprite;
        this.value = value;
    }
}
