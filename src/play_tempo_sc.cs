/*
 * Awake hands its popup list to Ana; each change, unless Ana.ilk_frame_b holds, stores the picked
 * item's index in set_tempo (-1 if absent) and saves.
 */
using UnityEngine;

public class play_tempo_sc : MonoBehaviour
{
    private void Awake()
    {
        Ana.uipoplist_play_tempo = base.gameObject.GetComponent<UIPopupList>();
    }

    public void XChange()
    {
        if (Ana.ilk_frame_b)
        {
            return;
        }
        Ana.set_tempo = UIPopupList.current.items.IndexOf(UIPopupList.current.value);
        Ana.as_click1.Play();
        Ana.SaveSet();
    }
}
