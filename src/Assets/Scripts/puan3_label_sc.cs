using UnityEngine;

public class puan3_label_sc : MonoBehaviour {

	// Use this for initialization
	void OnEnable() {
       // Runs on every enable, so Ana.puan3 tracks the label found on this object or its nearest
       // ancestor.
       Ana.puan3 = gameObject.GetComponentInParent<UILabel>();     
	}

    // Update is called once per frame
    void Update()
    {
    }

   public void FinishX()
   {
       Ana.puan3_b = false;
   }
}
