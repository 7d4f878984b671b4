/*
 * Homing projectile that flies toward its target each frame, damages it through the target's
 * fighter component on contact, and then destroys itself; it also destroys itself once the target
 * is gone.
 */
using UnityEngine;

/// <summary>
/// 通用 - 子弹
/// </summary>
public class bullet : MonoBehaviour {

    public GameObject _target;
    public float _attack;
    public float _accuracy;
    public float _speed;
    public bool _lookat = true;

    void Start () {
		
	}
	
	void Update () {
        //子弹锁定
        if ( _target == null ) {
            Destroy( this.gameObject );
            return;
        }
        //子弹对准
        Vector3 pos = new Vector3( _target.transform.position.x, _target.transform.position.y + 0.5f, _target.transform.position.z );
        //朝向敌人
        if ( _lookat ) {
            this.transform.LookAt( pos );
        }
        //接触敌人
        if ( Vector3.Distance( this.transform.position, pos ) <= 0.1 ) {
            _target.GetComponent<fighter>().hurt( this.gameObject, _attack, _accuracy, false, true, false );
            Destroy( this.gameObject );
        } else {//向敌人飞行
            this.transform.position = Vector3.MoveTowards( this.transform.position, pos, _speed * Time.deltaTime );
        }
	}
}
