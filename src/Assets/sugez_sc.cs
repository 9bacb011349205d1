/*
 * Each frame keeps this object 300 units ahead of Ana.aaaa along its forward axis, at its starting
 * height, and turned to Ana.aaaa's yaw.
 */
using UnityEngine;

public class sugez_sc : MonoBehaviour {
	
	private float ux;
	private float uy;

	// Use this for initialization
	void Start () {
			ux = gameObject.transform.position.x;
			uy = gameObject.transform.position.y;

	}
	
	// Update is called once per frame
	void Update () {

		Vector3 vc2 = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward*300);

		transform.position= new Vector3(vc2.x,uy,vc2.z);
		
		// Rotating by the yaw gap leaves this object's yaw equal to Ana.aaaa's.
		transform.Rotate( 0 , Ana.aaaa.transform.rotation.eulerAngles.y - transform.rotation.eulerAngles.y , 0);

		
	}
}
