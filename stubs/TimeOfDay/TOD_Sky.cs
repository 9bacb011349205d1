// Stand-in for the Time of Day sky asset: the sky's hour is a number the game sets; nothing is drawn.
using UnityEngine;

public class TOD_CycleParameters
{
	public float Hour = 12f;
}

public class TOD_Sky : MonoBehaviour
{
	static TOD_Sky sky;
	static int generation;

	public TOD_CycleParameters Cycle = new TOD_CycleParameters();

	public static TOD_Sky Instance
	{
		get
		{
			if (sky == null || generation != Engine.Generation)
			{
				sky = new GameObject("Sky Dome").AddComponent<TOD_Sky>();
				generation = Engine.Generation;
			}
			return sky;
		}
	}
}
