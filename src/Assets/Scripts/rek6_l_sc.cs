/*
 * On every frame, shows the entry of Ana.mygames_labels at index Ana.rek6_no on this object's
 * UILabel.
 */
using UnityEngine;

public class rek6_l_sc : MonoBehaviour
{
  	UILabel uit;int gameno;
    void Start()
    {
		uit = gameObject.GetComponent<UILabel>();
    }
   void Update()
    {
		gameno = Ana.rek6_no;

        uit.text = Ana.mygames_labels[gameno];
    }
}
