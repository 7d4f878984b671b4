using UnityEngine;

public class gui_rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0,0,100*Time.deltaTime);
	}
}
