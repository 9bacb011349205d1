using UnityEngine;

public class howto_x : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// NGUI sends OnClick by name, so this private method is reached without any visible caller.
	/// </summary>
	void OnClick ()
	{
		NGUITools.SetActive (Ana.sprite_howtoplay, false);
		Ana.as_click1.Play ();
	}
}
