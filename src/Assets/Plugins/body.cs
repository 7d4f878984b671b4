/*
 * Runs the lifetime of a spawned corpse or dropped weapon. If a blood object is assigned, it plays
 * the attached sound and hides the blood after 0.5 s. From 5 s every child Rigidbody turns
 * kinematic and the object sinks, and at 7 s it is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class body : MonoBehaviour {

	public Rigidbody _rig;
	public GameObject _blood;

	AudioSource _au;
	float _blood_click = 0.5f;

	float _down_click=5;
	float _destroy_click=7;
	// Use this for initialization
	void Start () {
		_au = GetComponent<AudioSource> ();
		if (_blood != null) {
			game_common.sound_play (_au);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (_blood != null) {
			if (_blood_click > 0.0f) {
				_blood_click -= Time.deltaTime;
			} else {
				_blood.SetActive (false);
			}
		}

		if (_down_click > 0.0f) {
			_down_click -= Time.deltaTime;
		} else {
			Rigidbody[] t_rigs = GetComponentsInChildren<Rigidbody> ();
			foreach (Rigidbody t_r in t_rigs) {
				t_r.isKinematic = true;
			}
			// At 0.5 units per second, the 2 s before destruction sink it about 1 unit.
			Vector3 t_d = new Vector3 (transform.position.x, transform.position.y - 0.5f * Time.deltaTime, transform.position.z);
			transform.position = t_d;
		}
		if (_destroy_click > 0.0f) {
			_destroy_click -= Time.deltaTime;
		} else {
			Destroy (transform.gameObject);
		}
	}
}
