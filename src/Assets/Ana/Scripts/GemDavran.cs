using UnityEngine;

public class GemDavran : MonoBehaviour
{
    private float yr;

    // Use this for initialization
    void Start()
    {
        // Spin step in degrees per frame, fixed per object, between 2 and 15.
        yr = Random.Range(2f, 15f);
    }

    // Update is called once per frame
    void Update()
    {
        if (this.transform.rotation.eulerAngles.x == 90.0f)
            this.transform.Rotate(0.0f, 0.0f, 0.0f);
        else
            this.transform.Rotate(0.0f, yr, 0.0f);
    }

}
