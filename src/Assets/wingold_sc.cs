/*
 * A click plays a sound and logs analytics events. If an ad is ready it is shown with pause on,
 * and a "Finished" result adds 18 to Ana.select_gold. Exceptions raised here are logged.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class wingold_sc : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		
		Ana.as_click1.Play(); 

		try{

		string sonuc=null;
		
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent( "watchvid" , "tik", SystemInfo.deviceModel);
		
		if(Advertisement.isReady()==false)
		{
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent( "watchvidyok" , "yok", SystemInfo.deviceModel);

		}
		else
		{
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent( "watchvidvar" , "var", SystemInfo.deviceModel);
					
			
			

			
			
			
			Ana.gecis_timer_c=0;
			
			ShowOptions o = new ShowOptions();
			o.pause = true;
			o.resultCallback=delegate(ShowResult result) {
				
				
				sonuc=result.ToString();
				
				// The result enum is compared through its string name.
				if(sonuc=="Finished")
				{
					Ana.select_gold+=18;
				}
				
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent( "watchvidresult" , "result", sonuc);
				
				
			};
			
			
			Advertisement.Show(null , o);
			
			
		}
		

		}catch(Exception ex){
			Debug.Log(ex.ToString());
			
			
		}

	}





}
