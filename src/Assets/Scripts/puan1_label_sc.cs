using UnityEngine;

public class puan1_label_sc : MonoBehaviour
{
    // Use this for initialization
    void OnEnable()
    {
        // Runs on every enable, so Ana.puan1 tracks the label found on this object or its nearest
        // ancestor.
        Ana.puan1 = gameObject.GetComponentInParent<UILabel>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void FinishX()
    {
        Ana.puan1_b = false;
    }
}
