/*
 * A Unity component type declaring no fields or methods of its own.
 */
using UnityEngine;

public class SectorPosition : MonoBehaviour
{
}
