/*
 * Copies the child slider's value into Ana.set_sound and the settings slider, applies it through
 * Ana.SetSound, marks settings for saving, and plays a click when pressed.
 */
using UnityEngine;

public class pause_sound_sc : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    public void Degisti()
    {
        UISlider componentInChildren = base.gameObject.GetComponentInChildren<UISlider>();
        Ana.set_sound = componentInChildren.value;
        Ana.Slider_sound_sets.value = componentInChildren.value;
        Ana.SetSound();
        Ana.pause_set_b = true;
    }

    public void Tiklandi()
    {
        Ana.as_click1.Play();
    }
}
