using UnityEngine;
using UnityEngine.UI;

public class fighters_list : MonoBehaviour {

	public GameObject[] _flighters;
	public Sprite[] _flighters_png;

	public Sprite _none_png;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
