/*
 * On every frame, sets this object's UITexture to the entry of Ana.mygames_texs at index
 * Ana.rek6_no.
 */
using UnityEngine;

public class rek6_t_sc : MonoBehaviour
{
  	UITexture uit;int gameno;
    void Start()
    {
		uit = gameObject.GetComponent<UITexture>();
    }
   void Update()
    {
		gameno = Ana.rek6_no;
  
		uit.mainTexture = Ana.mygames_texs[gameno];
    }
}
