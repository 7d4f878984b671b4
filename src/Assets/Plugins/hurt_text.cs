/*
 * Floating text sized to a fraction of the screen drifts vertically each frame, fades, and
 * destroys itself after three seconds. _direct true makes it rise in green, false makes it fall in
 * red.
 */
using UnityEngine;
using UnityEngine.UI;

public class hurt_text : MonoBehaviour {

	public bool _direct;
	float _click_destory;

	public float _x;
	public float _y;

	public float _w;
	public float _h;

	private float _y_v;
	private float _a;
	// Use this for initialization
	void Start () {
		transform.GetComponent<RectTransform> ().sizeDelta = new Vector2 (_w*Screen.width,_h*Screen.height);
		_y_v = 0.1f;
		_a = 1.0f;
		_click_destory = 3.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (_click_destory > 0.0f) {
			_click_destory -= Time.deltaTime;
		} else {
			Destroy (transform.gameObject);
		}
		if (_direct) {
			_y += _y_v * Screen.height * Time.deltaTime;
		} else {
			_y -= _y_v * Screen.height * Time.deltaTime;
		}
		transform.GetComponent<RectTransform> ().localPosition =new Vector3 (_x,_y,0.0f);

		// Alpha falls one unit per second, so the text is invisible after one second.
		_a -= 1.0f * Time.deltaTime;
		if (_direct) {
			GetComponent<Text> ().color = new Vector4 (0.0f, 1.0f, 0.0f, _a);
		} else {
			GetComponent<Text> ().color = new Vector4 (1.0f, 0.0f, 0.0f, _a);
		}
	}

	public void flash(){
	}
}
