/*
 * Holds one map event's type, kind, good or bad flag, allowed surfaces, and localized name and
 * description. The effect, the sector availability check, the description text and the preparation
 * step are all handed to an IMapEventScript. Do records the troll it ran for before calling the
 * script, and PlaySound picks the sound from the good flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MapEvent
{
	private LocalStrings name;

	private LocalStrings description;

	private ITroll troll;

	public List<SurfaceTypes> surfaces;

	public bool isGood;

	public MapEventKinds kind;

	public MapEventTypes eventType { get; private set; }

	public string Name => LSM.S(name);

	public string Description => LSM.S(description);

	public IMapEventScript script { get; private set; }

	public MapEvent(MapEventTypes eventType, MapEventKinds kind, IMapEventScript script, LocalStrings name, LocalStrings description, bool isGood, SurfaceTypes[] surfaces)
	{
		this.description = description;
		this.eventType = eventType;
		this.script = script;
		this.name = name;
		// Copies the surface array into a new list, so later changes to the caller's array don't
		// alter this event.
		this.surfaces = new List<SurfaceTypes>(surfaces);
		this.isGood = isGood;
		this.kind = kind;
	}

	public void Do(Sector sector, ITroll troll)
	{
		this.troll = troll;
		script.Do(sector, troll);
	}

	public void PlaySound()
	{
		if (isGood)
		{
			SoundManager.Instance.Play(Sounds.EventGood);
		}
		else
		{
			SoundManager.Instance.Play(Sounds.EventBad);
		}
	}

	/// <summary>
	/// The two availability checks differ: this one asks the script about a sector and troll, while
	/// the overload below only tests the surface list.
	/// </summary>
	public bool IsAv(Sector sector, ITroll troll)
	{
		return script.IsAv(sector, troll);
	}

	public bool IsAv(SurfaceTypes surface)
	{
		return surfaces.Contains(surface);
	}

	public string GetDescription(ITroll troll)
	{
		return script.GetDescription(troll);
	}

	public void Prepare()
	{
		script.Prepare();
	}
}
