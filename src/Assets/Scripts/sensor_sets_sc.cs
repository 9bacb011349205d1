using UnityEngine;
	
	public class sensor_sets_sc : MonoBehaviour {
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {	
		}
		
		public void Degisti() {
			// Reads the first UISlider found among this object's children.
			UISlider slider = gameObject.GetComponentInChildren<UISlider>();
			Ana.set_sensor = slider.value;
		}
		
		public void Tiklandi() {
			Ana.as_click1.Play();
		}
}
