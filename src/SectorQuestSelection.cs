/*
 * Empty marker component that SectorQuestView looks up on its loaded selection prefab.
 */
using UnityEngine;

public class SectorQuestSelection : MonoBehaviour
{
}
