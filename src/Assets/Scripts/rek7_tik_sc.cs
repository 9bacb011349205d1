/*
 * On click, opens the store page for Ana.mygames_adres[Ana.rek7_no], counts the click in
 * Ana.tiklar and sends an analytics event.
 */
using UnityEngine;
public class rek7_tik_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick ()
	{
				string TEMP = ("market://details?id=" + Ana.mygames_adres [Ana.rek7_no]);
				Ana.tiklar [Ana.rek7_no]++;
				Application.OpenURL (TEMP);
				// Analytics errors are only logged, so they cannot undo the count or the page
				// already opened.
				try {
						SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent ("myrek_7", Ana.mygames_adres [Ana.rek7_no] + Ana.lev_i, SystemInfo.deviceModel);
				} 
				catch (System.Exception e) {
						Debug.Log (e.ToString ());
				}
	}
}
