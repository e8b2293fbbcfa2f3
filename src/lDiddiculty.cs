/*
 * Save record holding the difficulty level and the isCheckGriblersTurns flag, both filled in by
 * Setup.
 */
using UnityEngine;

using System.Xml.Serialization;

public class lDiddiculty 
{
	public bool isCheckGriblersTurns;
	public int difLevel;

	public lDiddiculty()
	{
	}

	public void Setup(bool isCheckGriblersTurns, int difLevel)
	{
		this.isCheckGriblersTurns = isCheckGriblersTurns;
		this.difLevel = difLevel;
	}
}
