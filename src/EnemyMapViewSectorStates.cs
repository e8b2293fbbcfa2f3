/*
 * Four states ordered Unknown -2, NotAvailable -1, Available 0, AvInStep 1, so ordering by value
 * matches declaration order.
 */
using UnityEngine;

public enum EnemyMapViewSectorStates
{
    Unknown = -2,
    NotAvailable = -1,
    Available = 0,
    AvInStep = 1
}
