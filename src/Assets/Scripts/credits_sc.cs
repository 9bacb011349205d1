/*
 * A click sets Ana.m to 2 and raises Ana.re_b, plays the click sound, sets Ana.gecis_ilk_m to 1 if
 * it is still 0, and sends an analytics event.
 */
using System;
using UnityEngine;

public class credits_sc : MonoBehaviour {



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
        Ana.m = 2;
        Ana.re_b = true;

        Ana.as_click1.Play();

        if (Ana.gecis_ilk_m == 0)
        {
            Ana.gecis_ilk_m = 1;
        }

        

        //analytics yolla
        try
        {
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent(
                "Category_men", "Action_cre", "tik2");


        }
        catch (Exception e)
        {
            // An analytics failure is only logged, so the menu state set above stays in place.
            Debug.Log(e.ToString());
        }

	}

}
