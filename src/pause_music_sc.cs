/*
 * Copies the child slider's value into Ana.set_music and the settings slider, applies it through
 * Ana.SetMusic, marks settings for saving, and plays a click when pressed.
 */
using UnityEngine;

public class pause_music_sc : MonoBehaviour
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
        Ana.set_music = componentInChildren.value;
        Ana.Slider_music_sets.value = componentInChildren.value;
        Ana.SetMusic();
        Ana.pause_set_b = true;
    }

    public void Tiklandi()
    {
        Ana.as_click1.Play();
    }
}
