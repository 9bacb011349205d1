using UnityEngine;
	
	public class sets_sound_slider_sc : MonoBehaviour {
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {	
		}
		
		public void Degisti() {
			UISlider slider = gameObject.GetComponentInChildren<UISlider>();
			Ana.set_sound = slider.value;
			// Keeps the second sound slider in step before Ana.SetSound runs.
			Ana.Slider_sound2_sets.value = slider.value;
			Ana.SetSound();
		}
		
		public void Tiklandi() {
			Ana.as_click1.Play();
		}
}
