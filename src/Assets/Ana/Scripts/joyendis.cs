using UnityEngine;

public class joyendis : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Genel.Update shows or hides this object depending on Ana.game_b.
        Ana.go_joy = this.gameObject;
	
	}
	
	// Update is called once per frame
	void Update () {


	
	}
}
