/*
 * While Ana.game_b is set, bobs the object between Ana.su_y and Ana.su_y plus LIM, rising by
 * random small steps and sinking three times faster.
 */
using UnityEngine;

public class sudalga : MonoBehaviour
{

    const float LIM = 0.05f; // yukseklik limiti
    float f;
    bool yon;
    int c;
    Material mat;
    float b;
    // Use this for initialization
    void Start()
    {

    }



    // Update is called once per frame
    void Update()
    {
        if (!Ana.game_b) return; // game durmus

        // Integer Random.Range excludes its upper bound, so this runs every frame.
        if (++c > UnityEngine.Random.Range(0, 1))
        {
            c = 0;
            float g = UnityEngine.Random.Range(0.0001f, 0.001f);
            if (yon) f += g; else f -= g * 3;
            if (f <= 0) { yon = true; f = 0; }
            if (f >= LIM) { yon = false; f = LIM; }
            transform.position = new Vector3(transform.position.x, Ana.su_y + f, transform.position.z);
        }

        IsikDegis(b += 0.01f);
    }

    private void IsikDegis(float rr)
    {
    }
}
