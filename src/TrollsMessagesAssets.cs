using UnityEngine;

public class TrollsMessagesAssets : MonoBehaviour
{
    [SerializeField]
    private Sprite imageGood;
    [SerializeField]
    private Sprite imageGarbage;
    [SerializeField]
    private Sprite imageBad;

    /// <summary>
    /// Maps a message kind to its sprite, and any other kind gives null.
    /// </summary>
    public Sprite GetSprite(MessageTypes type)
    {
        switch(type)
        {
            case MessageTypes.GOOD:
                return imageGood;
            case MessageTypes.GARBAGE:
                return imageGarbage;
            case MessageTypes.BAD:
                return imageBad;
            default:
                return null;
        }
    }
}
