/*
 * Plain data record holding an integer kind, a float value and a world position.
 */
using UnityEngine;

public class radarnesne
{
    public int tur; public float mes; public Vector3 pos;
}
