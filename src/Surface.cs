/*
 * Holds a sector's surface type and image variant and resolves its sprite from the map's sector
 * assets. A new surface picks variant 0 or 1 at random; a loaded one restores both values from
 * save data.
 */
using System;
using UnityEngine;

public class Surface
{
	private Sector sector;

	public int imageNum
	{
		get;
		protected set;
	}

	public SurfaceTypes surfaceType
	{
		get;
		protected set;
	}

	public Surface(Sector sector)
	{
		this.sector = sector;
	}

	public void Setup(SurfaceTypes newSurface)
	{
		surfaceType = newSurface;
		// The integer overload of Random.Range excludes the upper bound, so this yields 0 or 1.
		imageNum = UnityEngine.Random.Range(0, 2);
	}

	public void Setup(lSector loadedSector)
	{
		surfaceType = (SurfaceTypes)loadedSector.sectorType;
		imageNum = loadedSector.imageNum;
	}

	public Sprite GetImage()
	{
		return MapManager.Instance.sectorAssets.GetImage(surfaceType, imageNum);
	}

	public bool IsAvForGriblerMoving()
	{
		// Blocked on SnowFire surfaces and while the sector has a storm.
		return surfaceType != SurfaceTypes.SnowFire && !sector.storm.isStorm;
	}
}
