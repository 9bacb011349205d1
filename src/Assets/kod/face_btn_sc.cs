/*
 * On click, opens a fixed share URL, plays a click sound, moves Ana.gecis_ilk_m from 0 to 1, and
 * reports an analytics event.
 */
using UnityEngine;

public class face_btn_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	   
	}

	// Update is called once per frame
	void Update () {		
	}

	void OnClick ()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.Cybevex.DragonSimulator");
		Ana.as_click1.Play();
		if(Ana.gecis_ilk_m==0)
		{Ana.gecis_ilk_m=1;}
		// If the analytics call throws, the error is only logged, so the click has already done
		// its work.
		try{
			AndroidGoogleAnalytics.instance.SendEvent("myrek_face",Ana.lev_i.ToString(),SystemInfo.deviceModel);
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
	}
}
