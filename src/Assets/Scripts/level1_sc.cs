/*
 * Publishes this object's x and y position to Ana.lev1pos at start and on every frame while the
 * game is not running.
 */
using UnityEngine;

public class level1_sc : MonoBehaviour
{
    void Start()
    {
        Ana.lev1pos = new Vector2(transform.position.x,transform.position.y);
    }
    void Update()
    {
        if (Ana.game_b) return;
        Ana.lev1pos = new Vector2(transform.position.x, transform.position.y);
    }
    void OnClick()
    {
        
    }
}
