// Stand-in for the minimap package: the minimap keeps the items put on it and counts the hit
// effects played; the example manager holds the active minimap.
using System.Collections.Generic;
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
	public List<Vector3> Items = new List<Vector3>();
	public int HitEffects;

	public void CreateItem(Vector3 position)
	{
		Items.Add(position);
	}

	public void DoHitEffect()
	{
		HitEffects++;
	}
}

public class bl_MMExampleManager : MonoBehaviour
{
	public bl_MiniMap ActiveMiniMap;

	public bl_MiniMap GetActiveMiniMap => ActiveMiniMap;
}
