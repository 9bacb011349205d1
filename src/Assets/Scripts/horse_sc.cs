/*
 * Gathers the object's animation clip names at startup, then each frame replays the clip chosen by
 * index whenever it stops, keeping it looping.
 */
using UnityEngine;
using System.Collections.Generic;



public class horse_sc : MonoBehaviour
{
    /// <summary>
    /// Index into sanim; must stay within its range.
    /// </summary>
    public int anim_i;
    public List<string> sanim;

    // Use this for initialization
    void Start()
    {
        sanim.Clear();
        foreach (AnimationState s in (Animation) GetComponent<Animation>())
        {
            sanim.Add(s.name);
        }
    }
	
    // Update is called once per frame
    void Update()
    {
        if (!GetComponent<Animation>().IsPlaying(sanim[anim_i]))
        {
            GetComponent<Animation>().Play(sanim[anim_i]);
        }
    }
}
