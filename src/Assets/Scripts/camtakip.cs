using UnityEngine;

public class camtakip : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Follows Ana.aaaa every frame, offset 8 up and 10 back along z.
        transform.position = new Vector3(Ana.aaaa.transform.position.x,
                Ana.aaaa.transform.position.y + 8,
                Ana.aaaa.transform.position.z - 10);
    }
}
