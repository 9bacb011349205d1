using UnityEngine;

public class radar_aaaa_sc : MonoBehaviour {

	// Use this for initialization

    void Start() {

    }

	// Update is called once per frame
    void Update()
    {
        // Counter-rotates on Z against Ana.aaaa's yaw: a yaw of 90 gives a Z of -90.
        transform.rotation = Quaternion.Euler(0, 0, -1 * Ana.aaaa.transform.rotation.eulerAngles.y);
    }
}
