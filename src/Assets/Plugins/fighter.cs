/*
 * Holds a combat unit's stats and resolves damage, death and healing for it. set_grade loads one
 * grade component into the live stats. hurt rolls a hit from the attacker's accuracy, lowers hp,
 * can reflect melee damage and spawns a damage or dodge label. dead spawns body and weapon debris
 * and destroys the unit. Update drives the blood flash and no-dodge timers that hurt sets and
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class fighter : MonoBehaviour {

	public GameObject _blood;
	public float _blood_click;
	public float _hp_n;
	public float _hp;
	public GameObject _body;

	public GameObject _weapens;
	public int _weapen_n;
	public string  _name;
	public string  _name_en;
	public float _speed;
	public float _attack_speed;
	public float _attack;
	public float _accuracy;
	public float _avoid_min;
	public float _avoid_max;
	public int _exp;
	public float _build_time;//造兵時間
	public float _reserve;

	public string _skill;
	public string _skill_en;

	public Vector3 _destination_pos;
	public GameObject _hurt_text;

	float _reduce_attack_speed;

	public bool _bounce;

	/// <summary>
	/// While this is positive, hurt skips the dodge roll so every hit lands; Update counts it down.
	/// </summary>
	public float _un_avoid_n;
	
	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Any grade outside 1–5 falls back to grade1, and the matching component must be on the same
	/// object.
	/// </summary>
	public void set_grade(int f_grade){
		grade t_grade;
		switch (f_grade) {
		case(1):
			t_grade = GetComponent<grade1> ();
			break;
		case(2):
			t_grade = GetComponent<grade2> ();
			break;
		case(3):
			t_grade = GetComponent<grade3> ();
			break;
		case(4):
			t_grade = GetComponent<grade4> ();
			break;
		case(5):
			t_grade = GetComponent<grade5> ();
			break;
		default:
			t_grade = GetComponent<grade1> ();
			break;
		}
		_hp = t_grade._hp;
		_hp_n = _hp;
		_attack = t_grade._attack;
		_attack_speed = t_grade._attack_speed;
		_accuracy = t_grade._accuracy;
		_avoid_min = t_grade._avoid_min;
		_avoid_max = t_grade._avoid_max;
		_exp = t_grade._exp;
		_reserve = t_grade._reserve;
		_reduce_attack_speed = 1.0f;
	}

	// Update is called once per frame
	void Update () {
		if (_blood_click > 0.0f) {
			_blood_click -= Time.deltaTime;
			_blood.SetActive (true);
		} else {
			_blood.SetActive (false);
		}

		if(_un_avoid_n >0.0f){
			_un_avoid_n -= Time.deltaTime;
		}

	}
	public float hurt(GameObject f_gb,float f_attack,float f_ac,bool f_reduce,bool f_avoid,bool f_melee=true){
		if (_hp <= 0.0f) {//このフレームで既に死亡
			return 0.0f;
		}
		string t_attack ="";
		float t_d = 0.0f;
		if (f_avoid && _un_avoid_n<=0.0f ) {
			//敵の命中力と味方の回避力を演算
			float t_av = _avoid_max - (_avoid_max - _avoid_min) / 60.0f * (f_ac - 30);

			// Random.Range on ints returns 0–99, so with t_av 25 the hit lands on 74 of 100 rolls.
			if (Random.Range (0, 100) > t_av) {
				_blood_click = 0.3f;

				if (game_common._challenge && tag == "fighter1") {
					f_attack *= (100 - game_common._difficulty) / 100.0f;
				}
				t_d = f_attack;
				if (t_d > _hp) {
					t_d = _hp;
				}

				t_attack = t_d.ToString ();
				// The full attack comes off hp, so hp can drop below zero, while the returned and
				// shown amount is capped at the hp that was left.
				_hp -= f_attack;
				if (_hp <= 0.0f) {
					dead (f_gb.transform.position);
				}

				if(_bounce && f_melee){
					// Reflects the dealt amount times _reserve back to the attacker as a hit that
					// cannot be dodged; the attacker needs a fighter component.
					f_gb.GetComponent<fighter>().hurt(this.gameObject,t_d*_reserve,0.0f,false,false,true);
				}

			}else{
				if (game_common._language == 1) {
					t_attack = "dodge";
				}
				if (game_common._language == 2) {
					t_attack = "闪避";
				}
			}
		} else {
			_blood_click = 0.3f;

			_hp -= f_attack;
			if (_hp <= 0.0f) {
				dead (f_gb.transform.position);
			}
			t_attack = f_attack.ToString ();
			t_d = f_attack;
		}

		GameObject t_main = GameObject.Find ("Main Camera");
		Vector3 t_v=t_main.GetComponent<Camera>().WorldToScreenPoint (transform.position);

		GameObject t_t=Instantiate (_hurt_text,new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity);
		// Screen coordinates are shifted by half the screen, so the label's _x and _y are relative
		// to the screen centre.
		t_t.GetComponent<hurt_text> ()._x = t_v.x - Screen.width / 2.0f;
		t_t.GetComponent<hurt_text> ()._y = t_v.y - Screen.height / 2.0f;
		if (tag == "fighter2") {
			t_t.GetComponent<hurt_text> ()._direct = false;
		} else {
			t_t.GetComponent<hurt_text> ()._direct = true;
		}
		t_t.GetComponent<Text> ().text = t_attack;
		t_t.transform.SetParent (GameObject.Find ("Canvas").transform);//2dUIは子供しか適用
		return t_d;
	}

	public void dead(Vector3 f_v){
		GameObject t_gb = Instantiate (_body, transform.position, transform.rotation);
		t_gb.GetComponent<body> ()._rig.AddForce ((transform.position - f_v).normalized * 5000.0f);

		// Random.Range(1,3) on ints gives 1 or 2, so all debris pieces fly along one direction
		// aimed 1–2 units above the fighter.
		Vector3 t_w = new Vector3 (transform.position.x + Random.Range(0.0f,1.0f), transform.position.y + Random.Range(1,3),transform.position.z + Random.Range(0.0f,1.0f));
		Vector3 t_d=(t_w-f_v).normalized;
		if (_weapens != null) {
			for (int i = 0; i < _weapen_n; i++) {
				GameObject t_r = Instantiate (_weapens, transform.position, transform.rotation);
				t_r.GetComponent<body> ()._rig.AddForce (t_d * 1000.0f);
			}
		}
		if (tag == "fighter1" && !game_common._challenge) {
			GameObject t_main = GameObject.Find ("Main Camera");		
			// Experience goes to game_main on the camera only for fighter1 units while
			// game_common._challenge is off.
			t_main.GetComponent<game_main> ()._exp_n += _exp;
		}

		Destroy (transform.gameObject);
	}

	public void red(float f_a){
		// Heals f_a scaled by _reserve, capped at _hp_n; for example, 10 with _reserve 0.5 adds 5.
		_hp += f_a*_reserve;
		if (_hp > _hp_n) {
			_hp = _hp_n;
		}
	}
}
