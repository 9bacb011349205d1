/*
 * On click, zeroes Ana.m, m4a, m5a, m5b and m7a, sets re_b, restores the time scale, disables the
 * play camera, and saves settings only when pause_set_b was raised.
 */
using UnityEngine;

public class pause_main_sc : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnClick()
    {
        Ana.m = 0;
        Ana.m7a = (Ana.m5b = (Ana.m5a = (Ana.m4a = 0)));
        Ana.re_b = true;
        Time.timeScale = 1f;
        Ana.play_cam.enabled = false;
        Ana.gecis_timer_c = 30f;
        if (Ana.pause_set_b)
        {
            Ana.pause_set_b = false;
            Ana.SaveSet();
        }
    }
}
