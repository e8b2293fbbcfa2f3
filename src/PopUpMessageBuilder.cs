/*
 * Spawns a pop-up message from a prefab and fills it with the dictionary entry for its type plus
 * the given value. Initialize must run first, since it builds that dictionary.
 */
using UnityEngine;

public class PopUpMessageBuilder : MonoBehaviour
{
    [SerializeField] private PopUpMessage messagePrefab;
    [SerializeField] private PopUpMessageDictionary dictionary;

    public void Initialize()
    {
        dictionary.Initialize();
    }

    public void CreatePopUpMessage(Transform parent, PopUpMessageType type, int value, float delay)
    {
        var message = Instantiate(messagePrefab);
        message.Initialize();
        var structure = dictionary.GetStructure(type);
        structure.value = value;
        message.Setup(structure, parent, delay);
    }
}
