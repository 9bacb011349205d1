/*
 * Each frame, sets the first AudioSource on this object or its children to the shared
 * Ana.set_sound volume.
 */
using UnityEngine;

public class akarsu_ses_sc : MonoBehaviour {
    AudioSource aso;
	void Start () {
        aso = gameObject.GetComponentInChildren<AudioSource>();
	}
	
	void Update () {
        aso.volume = Ana.set_sound;
	}
}
