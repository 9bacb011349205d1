/*
 * On click, opens the Android store page for Ana.mygames_adres at index Ana.rek5_no, counts the
 * click in Ana.tiklar, and sends an analytics event.
 */
using UnityEngine;
using System;
public class rek5_tik_sc : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
    void OnClick()
    {
		string striklm = "market://details?id=" + Ana.mygames_adres[Ana.rek5_no];
		Ana.tiklar[Ana.rek5_no]++;
		Application.OpenURL(striklm);
	    // An analytics failure is only logged; the click count and page opening have already
	    // happened.
	    try { SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("myrek_5", Ana.mygames_adres[Ana.rek5_no] + Ana.lev_i.ToString(), SystemInfo.deviceModel); } catch (Exception e) { Debug.Log(e.ToString()); }
    }
}
