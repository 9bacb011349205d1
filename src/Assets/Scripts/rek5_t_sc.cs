/*
 * On every frame, sets this object's UITexture to the entry of Ana.mygames_texs at index
 * Ana.rek5_no.
 */
using UnityEngine;

public class rek5_t_sc : MonoBehaviour
{
  	UITexture uit;int gameno;
    void Start()
    {
		uit = gameObject.GetComponent<UITexture>();
    }
   void Update()
    {
		gameno = Ana.rek5_no;
  
		uit.mainTexture = Ana.mygames_texs[gameno];
    }
}
