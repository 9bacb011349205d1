using UnityEngine;

public class dhrek_sc : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnClick()
	{
		Application.OpenURL("market://details?id=com.example.game");
		
		Ana.as_click1.Play();
		
		// Only moves gecis_ilk_m from 0 to 1; other values stay.
		if(Ana.gecis_ilk_m == 0)  Ana.gecis_ilk_m = 1;
		//-----------GOOGLE ANALATÝCS
		try
		{
            // Analytics errors are logged and swallowed.
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("myrekb_aohdh",Ana.lev_i.ToString(),SystemInfo.deviceModel );//string + int
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
	}
}
