using UnityEngine;

public class puan2_label_sc : MonoBehaviour {

	// Use this for initialization
	void OnEnable() {
        // Runs on every enable, so Ana.puan2 tracks the label found on this object or its nearest
        // ancestor.
        Ana.puan2 = gameObject.GetComponentInParent<UILabel>();	
	}

    // Update is called once per frame
    void Update()
    {
    }

   public void FinishX()
   {
       Ana.puan2_b = false;
   }
}
