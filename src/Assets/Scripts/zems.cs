/*
 * Holds a public texture array that Unity serializes, so it can be filled in the Inspector.
 */
using UnityEngine;
public class zems : MonoBehaviour {
	public Texture[] tx;
}
