/*
 * Homing projectile that can hit several enemies in turn. On each contact it passes its
 * AudioSource to game_common.sound_play, damages the target and uses up one of its _n hits. While
 * hits remain, it jumps to a random opposing fighter near it; it destroys itself when the hits run
 * out, no other target is near, or its target disappears.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 通用 - 子弹
/// </summary>
public class mage_bullet : MonoBehaviour {

    public GameObject _target ;
    public float _attack;
    public float _accuracy;
    public float _speed;
    public int _n;
    public string _tag;

    private AudioSource _au;

    public bool _lookat = true;

    void Start () {
        _au = this.GetComponent<AudioSource>();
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
            //音效
            game_common.sound_play( _au );
            //杀伤
            _target.GetComponent<fighter>().hurt( this.gameObject, _attack, _accuracy, false, true, false );
            //数量
            _n--;
            // _n counts hits. With _n 3 the bullet can strike up to three times, and any starting
            // value of 1 or less ends it after the first hit.
            if ( _n <= 0 ) {
                Destroy( this.gameObject );
            } else {
                //附近目标
                GameObject[] gos = GameObject.FindGameObjectsWithTag( _tag );
                ArrayList targets = new ArrayList();
                if ( gos.Length != 0 ) {
                    for ( int i = 0; i < gos.Length; i++ ) {
                        // Only the target just hit is excluded, so an earlier target can be chosen
                        // again, for example A, then B, then A.
                        if ( Vector3.Distance( this.transform.position, gos[i].transform.position ) < 3f && gos[i] != _target ) {
                            targets.Add( gos[i] );
                        }
                    }
                }
                //判断
                if ( targets.Count == 0 ) {
                    Destroy( this.gameObject );
                } else {
                    //随机
                    int n = UnityEngine.Random.Range( 0, targets.Count );
                    //获得目标
                    _target = (GameObject)targets[n];
                    //获得攻击力
                    _attack = _target.GetComponent<fighter>()._attack * 0.3f;
                }
            }
        //向敌人飞行
        } else {
            this.transform.position = Vector3.MoveTowards( this.transform.position, pos, _speed * Time.deltaTime );
        }
	}
}
