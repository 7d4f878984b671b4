/*
 * Ranged fighter behaviour, run each frame. With no enemy it walks its NavMeshAgent toward the
 * fighter's destination and, at most every 0.1 seconds, locks onto the nearest opposing fighter
 * not hidden by the obstacle layer. Once that enemy is in range with a clear line, it stops, turns
 * to face it and waits out a windup. It then starts a coroutine that, after _attack_delay seconds,
 * fires bullets at enemies grouped around the target. Teams are told apart by the fighter1 and
 * fighter2 tags, and all stats come from the sibling fighter component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏脚本： 远程
/// </summary>
public class female : MonoBehaviour {

    //脚本： 战士
    private fighter _fighter;
    //寻路组件
    private UnityEngine.AI.NavMeshAgent _nav_agent;
    //动画组件
    private Animator _ac;

    //敌人
    private GameObject _enemy;

    //attack动作时间
    public float _attack_delay;
    //计时： 空闲
    private float _click;
    //计算搜索敌人的间隔时间
    private float _n = 0.1f;
    //攻击距离
    public float _attack_distance;
    //计时： 攻击准备
    private float _perpare_click;
    //子弹
    public GameObject _weapen;
    //发射武器的位置
    public Transform _weapen_tra;

    //音源
    private AudioSource _au;

    void Start () {
        //actor's script
        _fighter = this.GetComponent<fighter>();
        //NavMeshAgent
        _nav_agent = this.GetComponent<UnityEngine.AI.NavMeshAgent>();
        //设置目标点
        _nav_agent.destination = _fighter._destination_pos;
        //动画
        _ac = this.GetComponent<Animator>();
        //计算攻击前摇
        _perpare_click = 100 / _fighter._attack_speed;
        //音源
        _au = this.GetComponent<AudioSource>();
    }

    void Update () { 
        //正在攻击
        if ( _enemy != null ) {
            // Attacking needs both range and a clear line. If either fails, the enemy is replaced
            // by the nearest opposing fighter with no sight check, and control falls through to
            // the walking code.
            if ( Vector3.Distance( this.transform.position, _enemy.transform.position ) <= _attack_distance && Obstacle_test( this.transform.position, _enemy.transform.position ) ) {
                //停止移动
                _nav_agent.speed = 0;
                //目标向量
                Vector3 target = _enemy.transform.position - this.transform.position;
                //是否对上敌人
                if ( Vector3.Angle( this.transform.forward, target ) > 15 ) {
                    // While more than 15 degrees off target, the walk animation stays on and the
                    // fighter turns at most 1 radian per second; speed is already 0, so it turns
                    // in place.
                    _ac.SetBool( "walk_f", true );
                    //旋转角度
                    float radians = 1 * Time.deltaTime;
                    //转动向量
                    Vector3 new_f = Vector3.RotateTowards( this.transform.forward , target, radians, 0.0f);
                    //转动
                    this.transform.rotation = Quaternion.LookRotation( new_f );
                //对上了,可以攻击
                } else {
                    //朝向目标
                    this.transform.LookAt( _enemy.transform );
                    //停止走动动画
                    _ac.SetBool( "walk_f", false );
                    //计算攻击前摇
                    if ( _perpare_click > 0 ) {
                        // The windup counts down only while the fighter faces the enemy. At zero
                        // it resets to 100 / attack speed (attack speed 50 gives 2 seconds) and
                        // starts the attack, so shots come one windup apart.
                        _perpare_click -= Time.deltaTime;
                    } else {
                        //计算攻击前摇
                        _perpare_click = 100 / _fighter._attack_speed;
                        //动画
                        _ac.SetBool( "attack_f", true );
                        //协同
                        StartCoroutine( attack( _attack_delay ) );
                    }
                }
                return;
            } else {
                //判断敌人队相
                string tag = null;
                if ( this.tag == "fighter1" ) {
                    tag = "fighter2";
                } else {
                    tag = "fighter1";
                }
                GameObject[] gos = GameObject.FindGameObjectsWithTag( tag );
                if ( gos.Length != 0 ) {
                    GameObject closest = null;
                    // The search starts at distance 1000, so only enemies closer than that can
                    // win. If none does, closest stays null and _enemy is cleared.
                    float distance = 1000;
                    for ( int i = 0; i < gos.Length; i++ ) {
                        float d = Vector3.Distance( this.transform.position, gos[i].transform.position );
                        if ( d < distance ) {
                            distance = d;
                            closest = gos[i];
                        }
                    }
                    _enemy = closest;
                }
            }
        //巡逻
        } else {
            //计算搜索的间隔时间
            if ( _click > 0 ) {
                // Frames between searches return early, which leaves the agent's speed and
                // destination as the last frame set them.
                _click -= Time.deltaTime;
                return;
            } else {
                _click = _n;
                //敌人的相队
                string tag = null;
                if ( this.tag == "fighter1" ) {
                    tag = "fighter2";
                } else {
                    tag = "fighter1";
                }
                GameObject[] gos = GameObject.FindGameObjectsWithTag( tag );
                if ( gos.Length != 0 ) {
                    GameObject closest = null;
                    float distance = 1000;
                    for ( int i = 0; i < gos.Length; i++ ) {
                        float d = Vector3.Distance( this.transform.position, gos[i].transform.position );
                        // This search skips enemies behind the obstacle layer. If none is visible,
                        // _enemy stays null and the fighter keeps walking to its destination.
                        if ( d < distance && Obstacle_test( this.transform.position, gos[i].transform.position ) ) {
                            distance = d;
                            closest = gos[i];
                        }
                    }
                    if ( closest != null ) {
                        _enemy = closest;
                    }
                }
            }
        }
        //走动
        _nav_agent.speed = _fighter._speed;
        _ac.SetBool( "walk_f", true );
        //去目标
        if ( _enemy == null ) {
            // The agent chases the enemy's current position, refreshed on every frame that reaches
            // here, or the fighter's own destination when there is no enemy.
            _nav_agent.destination = _fighter._destination_pos;
        } else {
            _nav_agent.destination = _enemy.transform.position;
        }
    }

    //攻击
    IEnumerator attack( float f_t) {
        //等待
        yield return new WaitForSeconds( f_t );
        //停止攻击姿势
        _ac.SetBool( "attack_f", false );
        //音效
        game_common.sound_play( _au );
        //发射子弹
        hurt();
	}

    //障碍判断
    private bool Obstacle_test( Vector3 f_p1 , Vector3 f_p2 ) {
        // Both ends are raised 0.5 above their positions. Any collider on the obstacle layer
        // between the two points makes the result false, meaning the line is blocked.
        Vector3 p1 = new Vector3( f_p1.x, f_p1.y + 0.5f, f_p1.z );
        Vector3 p2 = new Vector3( f_p2.x, f_p2.y + 0.5f, f_p2.z );
        if ( Physics.Raycast( p1, p2 - p1, Vector3.Distance( p1, p2 ), LayerMask.GetMask( "obstacle" ) ) ) {
            return false;
        } else {
            return true;
        }
    }

    //攻击
    private void hurt() {
        //没有目标
        if ( _enemy == null ) {
            // This runs _attack_delay seconds after the attack started, so the enemy may be
            // destroyed or out of range by now; in either case nothing is fired.
            return;
        }
        //判断敌人是否跑了
        if ( Vector3.Distance( this.transform.position, _enemy.transform.position ) > _attack_distance ) {
            return;
        }
        //判断敌人队相
        string tag = null;
        if ( this.tag == "fighter1" ) {
            tag = "fighter2";
        } else {
            tag = "fighter1";
        }
        //取出敌人周围的战士
        GameObject[] gos = GameObject.FindGameObjectsWithTag( tag );
        ArrayList targets = new ArrayList();
        if ( gos.Length != 0 ) {
            for ( int i = 0; i < gos.Length; i++ ) {
                // Targets are opposing fighters within 1.5 of the locked enemy that this fighter
                // can see, which includes the locked enemy itself when its line is clear.
                if ( gos[i] != null && Vector3.Distance( _enemy.transform.position, gos[i].transform.position ) < 1.5f && Obstacle_test( this.transform.position, gos[i].transform.position ) ) {
                    targets.Add( gos[i] );
                }
            }
        }
        //计算发射数量
        int n;
        // The shot count is capped by _reserve: 4 targets with _reserve 2 gives 2 bullets, aimed
        // at the first two targets in the order FindGameObjectsWithTag returned them.
        if ( targets.Count > _fighter._reserve ) {
            n = (int)_fighter._reserve;
        } else {
            n = targets.Count;
        }
        //发射
        for ( int j = 0; j < n; ++j ) {
            GameObject bullet = Instantiate( _weapen, _weapen_tra.position, _weapen_tra.rotation );
            bullet.GetComponent<bullet>()._target = (GameObject)targets[j];
            bullet.GetComponent<bullet>()._attack = _fighter._attack;
            bullet.GetComponent<bullet>()._accuracy = _fighter._accuracy;
        }
    }
}
