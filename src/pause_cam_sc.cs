/*
 * Registers its popup list with Ana and, on a selection change while Ana.ilk_frame_b is unset,
 * stores the chosen index as Ana.set_cam and marks settings for saving.
 */
using System;
using UnityEngine;

public class pause_cam_sc : MonoBehaviour
{
    private void Awake()
    {
        Ana.uipoplist_pause_cam = base.gameObject.GetComponent<UIPopupList>();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void XChange()
    {
        if (Ana.ilk_frame_b)
        {
            return;
        }
        Ana.set_cam = UIPopupList.current.items.IndexOf(UIPopupList.current.value);
        Ana.as_click1.Play();
        Ana.pause_set_b = true;
    }
}
