/*
 * Follows the object named "czehir1" every LateUpdate and sends it "Exp" when OnTriggerEnter
 * reports a collider whose first five name characters match none of the listed prefixes.
 */
using UnityEngine;

public class czmini_sc : MonoBehaviour 
{
	private GameObject z;
	
	// Use this for initialization
	void Start () 
	{
		z = GameObject.Find("czehir1");
	}
	
	void LateUpdate()
	{
		transform.position = z.transform.position;
	}
	
	void OnTriggerEnter(Collider col) 
	{
		string t;
		t = col.name;
		t += "12345";
		t = t.Substring(0,5);
		
		if(t != "yilan" && t != "aaaaB" && t != "Capsu" && t != "Terra" && t != "czehi") 
		{
			z.SendMessage("Exp"); 
		}
	}
}
