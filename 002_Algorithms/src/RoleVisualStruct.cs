/*
 * Serializable role visual settings: three asset IDs named low, middle and high, plus two display
 * flags.
 */
using System;
using UnityEngine;

[Serializable]
public struct RoleVisualStruct
{
	[SerializeField]
	public int middleAssetID;
	[SerializeField]
	public int highAssetID;
	[SerializeField]
	public int lowAssetID;
	[SerializeField]
	public bool useMapVictoryPosition;
	[SerializeField]
	public bool isHeroStyle;

}
