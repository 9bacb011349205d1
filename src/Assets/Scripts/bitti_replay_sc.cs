/*
 * Click handler that plays a click sound, sets Ana.m to 4 and raises Ana.re_b.
 */
using UnityEngine;

public class bitti_replay_sc : MonoBehaviour
{
	void Start()
	{
	}
	void Update()
	{
	}
	void OnClick()
	{
	Ana.as_click1.Play();
	Ana.m = 4;
	Ana.re_b = true;
	Ana.m4a = 0;
	}
}
