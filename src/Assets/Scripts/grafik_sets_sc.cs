using UnityEngine;
using System.Xml.Serialization;

public class grafik_sets_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Degisti()
	{
		
		// Takes the first UISlider on this object or its children; with none found, the next line
		// throws.
		UISlider nesnem = this.gameObject.GetComponentInChildren<UISlider>();
		
		Ana.set_grafik = nesnem.value;
		Ana.kalite_b = true;
	}
	public void Tiklandi()
	{
		Ana.as_click1.Play();	
	}
}
