using UnityEngine;

public class grade : MonoBehaviour {

	public float _hp ;
	public float _attack_speed ;
	public float _attack ;
	public float _avoid_min;
	public float _avoid_max;
	public int _next_exp;
	public int _exp;
	public float _reserve;

	public string _skill_exp;
	public string _skill_exp_en;

	public float _accuracy;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
