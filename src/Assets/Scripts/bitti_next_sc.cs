/*
 * A tap plays Ana's click sound, increments Ana.lev_i and sets Ana.m to 4.
 */
using UnityEngine;

public class bitti_next_sc : MonoBehaviour
{
	void OnClick()
	{
	Ana.as_click1.Play();
	Ana.lev_i++;
	Ana.m = 4;
	Ana.re_b = true;
	Ana.m4a = 0;
	}
}
