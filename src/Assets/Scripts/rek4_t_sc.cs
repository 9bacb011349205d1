/*
 * On every frame, sets this object's UITexture to the entry of Ana.mygames_texs at index
 * Ana.rek4_no.
 */
using UnityEngine;

public class rek4_t_sc : MonoBehaviour
{
  	UITexture uit;int gameno;
    void Start()
    {
		uit = gameObject.GetComponent<UITexture>();
    }
   void Update()
    {
		gameno = Ana.rek4_no;
  
		uit.mainTexture = Ana.mygames_texs[gameno];
    }
}
