/*
 * Moves a unit toward the nearest opposing-tag fighter on the NavMesh. When the target is in range
 * with a clear line, the unit faces it and casts on a cooldown. Once it holds a target that is out
 * of range or blocked, it keeps chasing that same one rather than searching again. The attack
 * coroutine spawns a jingu projectile directly after the delay, using the target, attack and
 * accuracy held at that moment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class sorceress : MonoBehaviour {

	fighter _fighter;

	NavMeshAgent _nav_agent;
	Animator _ac;
	GameObject _enemy;
	public float _attack_delay;
	float _click;
	float _n=0.1f;
	public float _attack_distance;
	float _perpare_click;
	public GameObject _weapen;
	public Transform _weapen_tra;
	AudioSource _au;

	// Use this for initialization
	void Start () {
		_fighter = GetComponent<fighter> ();
		_nav_agent = GetComponent<NavMeshAgent> ();
		_nav_agent.destination = _fighter._destination_pos;
		_ac = GetComponent<Animator> ();
		// There are 100 / attack speed seconds between casts, so a speed of 25 gives 4 s.
		_perpare_click = 100.0f / _fighter._attack_speed;
		_au = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (_enemy != null) {
			
			// Out of range or blocked falls through to walking after the same target; no new
			// search runs while one is held.
			if (Vector3.Distance (transform.position, _enemy.transform.position) <= _attack_distance && obstacle_test (transform.position,_enemy.transform.position)) {
				
				_nav_agent.speed = 0.0f;

				Vector3 t_enemy_v = _enemy.transform.position - transform.position;
				// Turns up to 1 radian per second; the cooldown pauses until the target is within
				// 15°.
				if (Vector3.Angle (transform.forward, t_enemy_v) > 15.0f) {
					_ac.SetBool ("walk_f", true);
					float step = 1.0f * Time.deltaTime;
					Vector3 t_r = Vector3.RotateTowards (transform.forward, t_enemy_v, step, 0.0f);
					transform.rotation = Quaternion.LookRotation (t_r);
				} else {
					transform.LookAt (_enemy.transform);
					_ac.SetBool ("walk_f", false);
					if (_perpare_click > 0.0f) {
						_perpare_click -= Time.deltaTime;
					} else {
						_perpare_click = 100.0f / _fighter._attack_speed;

						_ac.SetBool ("attack_f", true);
						StartCoroutine(attack(_attack_delay));
					}

				}
				return;
			}

		} else {
			// Searches for a new target only every _n seconds, and only among fighters with a
			// clear line, taking the nearest within 1000 units.
			if (_click > 0.0f) {
				_click -= Time.deltaTime;
				return;
			} else {
				_click = _n;
				string t_tag;
				if (tag == "fighter1") {
					t_tag = "fighter2";
				} else {
					t_tag = "fighter1";
				}
				GameObject[] t_gb = GameObject.FindGameObjectsWithTag (t_tag);
				if (t_gb.Length != 0) {

					GameObject t_enemy = null;
					float t_d = 1000.0f;
					for (int i = 0; i < t_gb.Length; i++) {
						float t_n = Vector3.Distance (transform.position, t_gb [i].transform.position);
						if (t_n < t_d && obstacle_test (transform.position,t_gb [i].transform.position)) {
							t_d = t_n;
							t_enemy = t_gb [i];
						}
					}

					if (t_enemy != null) {
						_enemy = t_enemy;

					}
				}
			}
		}
			
		_nav_agent.speed = _fighter._speed;
		_ac.SetBool ("walk_f", true);
		// Null also covers a target destroyed since it was chosen, which sends the unit back to
		// _destination_pos.
		if (_enemy == null) {
			_nav_agent.destination = _fighter._destination_pos;
			return;
		} else {
			_nav_agent.destination = _enemy.transform.position;
			return;
		}
	}

	IEnumerator attack(float f_t){
		yield return new WaitForSeconds (f_t);
		_ac.SetBool ("attack_f", false);
		game_common.sound_play (_au);
		// The projectile spawns at _weapen_tra and takes the target held when the delay ends.
		GameObject t_gb = Instantiate (_weapen, _weapen_tra.position, _weapen_tra.rotation);
		t_gb.GetComponent<jingu> ()._target = _enemy;
		t_gb.GetComponent<jingu> ()._attack = _fighter._attack;
		t_gb.GetComponent<jingu> ()._accuracy = _fighter._accuracy;
	}

	/// <summary>
	/// Returns true when no obstacle-layer collider lies between the two points, each raised 0.5
	/// units.
	/// </summary>
	bool obstacle_test(Vector3 f_p1,Vector3 f_p2){
		Vector3 f_shoot_pos1 = new Vector3 (f_p1.x, f_p1.y + 0.5f, f_p1.z);
		Vector3 f_shoot_pos2 = new Vector3 (f_p2.x, f_p2.y + 0.5f, f_p2.z);
		float f_distance = Vector3.Distance (f_shoot_pos1, f_shoot_pos2);
		return !Physics.Raycast (f_shoot_pos1, f_shoot_pos2 - f_shoot_pos1, f_distance, LayerMask.GetMask("obstacle"));
	}
}
