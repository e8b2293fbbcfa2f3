/*
 * A single-method contract: implementers answer IsAttention with a bool and take no arguments.
 */
using UnityEngine;

public interface IAttentionChecker
{
    bool IsAttention();
}
