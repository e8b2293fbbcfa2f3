/*
 * Draws a stat as pips: the first value sprites become active, the rest passive, so value 3 on
 * five pips lights three.
 */
using UnityEngine;

public class TQPlayerParsView : MonoBehaviour 
{
    [SerializeField]
    SpriteRenderer[] values;

    [SerializeField]
    Sprite active;

    [SerializeField]
    Sprite passive;

    public void UpdateView(int value)
    {
        for (int a = 0; a < values.Length; a++)
        {
            if (a < value) values[a].sprite = active;
            else values[a].sprite = passive;
        }
    }
}
