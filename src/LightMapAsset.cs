/*
 * Asset holding parallel arrays of far and near lightmap textures.
 */
using UnityEngine;

public class LightMapAsset : ScriptableObject
{
	public Texture2D[] lightMapFar;

	public Texture2D[] lightMapNear;
}
