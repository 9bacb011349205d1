/*
 * Exp disables the collider and moves the object to a fixed point; Imp only turns the collider
 * back on and leaves the position there.
 */
using UnityEngine;

public class agac_dene : MonoBehaviour {
    int c;
	void Start () {
	    
	}
	
	void Update () {
    
	}
    void Exp()
    {
        GetComponent<Collider>().enabled = false;
        transform.position = new Vector3(0, 1234567, 0);
    }
    void Imp()
    {
        GetComponent<Collider>().enabled = true;
    }
}
