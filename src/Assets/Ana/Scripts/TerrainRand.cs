/*
 * Inspector settings only: object count, prefab and per-axis rotation; no methods.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour{

	public int count = 1000;
	public GameObject prefab;
	public float randomRotationX;
	public float randomRotationY;
	public float randomRotationZ;
}
