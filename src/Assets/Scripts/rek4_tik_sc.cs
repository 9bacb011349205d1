/*
 * On click, opens the Android store page for Ana.mygames_adres at index Ana.rek4_no, counts the
 * click in Ana.tiklar, and sends an analytics event.
 */
using UnityEngine;
using System;
public class rek4_tik_sc : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
    void OnClick()
    {
		string striklm = "market://details?id=" + Ana.mygames_adres[Ana.rek4_no];
		Ana.tiklar[Ana.rek4_no]++;
		Application.OpenURL(striklm);

        // An analytics failure is only logged, so the click still counts and the page still opens.
        try { SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("myrek_4", Ana.mygames_adres[Ana.rek4_no] + Ana.lev_i.ToString(), SystemInfo.deviceModel); } catch (Exception e) { Debug.Log(e.ToString()); }
    }
}
