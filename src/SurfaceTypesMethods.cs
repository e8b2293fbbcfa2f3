/*
 * Picks a random surface type among enum values 1 through 5, since the integer Range excludes 6.
 */
using System;
using UnityEngine;

internal static class SurfaceTypesMethods
{
	public static SurfaceTypes GetRandomType()
	{
		return (SurfaceTypes)UnityEngine.Random.Range(1, 6);
	}
}
