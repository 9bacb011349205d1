/*
 * Registers its object as Ana.joy_go and, after each frame's updates, clamps its x angle to ±9 and
 * y angle to ±3 degrees, widened by Ana.select_i, zeroes z, and publishes the angles to Ana.joy_x
 * and Ana.joy_y.
 */
using UnityEngine;

public class joytransform_sc : MonoBehaviour
{
    const float XMIN = -9.0f;
    const float XMAX = +9.0f;
    const float YMIN = -3.0f;
    const float YMAX = +3.0f;

    // Use this for initialization
    void Start()
    {
        Ana.joy_go = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {


    }

    void LateUpdate()
    {
        float x, y;
        float minx = XMIN;
        float maxx = XMAX;
        float miny = YMIN;
        float maxy = YMAX;

        
        // select_i 3 gives ±12.6 and ±4.2; 1 or 2 give ±11.16 and ±3.72; other values keep the
        // base limits.
        if (Ana.select_i == 3)
        { minx = XMIN * 1.4f; maxx = XMAX * 1.4f; miny = YMIN * 1.4f; maxy = YMAX * 1.4f; }
        else if (Ana.select_i == 2)
        { minx = XMIN * 1.24f; maxx = XMAX * 1.24f; miny = YMIN * 1.24f; maxy = YMAX * 1.24f; }
        else if (Ana.select_i == 1)
        { minx = XMIN * 1.24f; maxx = XMAX * 1.24f; miny = YMIN * 1.24f; maxy = YMAX * 1.24f; }

        y = this.transform.rotation.eulerAngles.y;
        y = Ana.Aci180(y);
        if (y > maxy) y = maxy;
        if (y < miny) y = miny;

        x = this.transform.rotation.eulerAngles.x;
        x = Ana.Aci180(x);
        if (x > maxx) x = maxx;
        if (x < minx) x = minx;


        this.transform.rotation = Quaternion.Euler(x, y, 0);

        // Read back from the quaternion, so these are 0 to 360 values: a clamped -5 is stored as
        // 355.
        Ana.joy_x = this.transform.rotation.eulerAngles.x;
        Ana.joy_y = this.transform.rotation.eulerAngles.y;
    }
}
