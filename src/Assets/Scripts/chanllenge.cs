/*
 * Challenge button: a click reads the saved fighter grades and starts challenge mode only when
 * every grade digit is at least 5; otherwise it plays the second sound clip and shows a message.
 * Starting a challenge sets the challenge flag and deals the player six distinct random fighter
 * ids. The computer gets the first three of those ids at grade 5, with 10 in each of its three
 * chance slots. Finally a random scene is chosen, the fighter panel is hidden, and the gui
 * component loads the scene.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 挑战
/// </summary>
public class chanllenge : MonoBehaviour {

    //预备战士
    public GameObject _fighter;
    //文本
    public Text _text;

    void Start () {
        //绑定事件
        Button bt = this.GetComponent<Button>();
        bt.onClick.AddListener( click );
	}
	
	void Update () {
		
	}

    //单击事件
    void click() {
        //获取战士等级
        string grades = PlayerPrefs.GetString( "fighters_grades" );
        //判断是否都到5级
        bool all_5 = true;
        // Each character of the saved string is read as one fighter's grade digit. An empty or
        // missing string leaves all_5 true, and a non-digit character makes int.Parse throw.
        foreach ( char c in grades ) {
            if ( int.Parse( c.ToString() ) < 5 ) {
                all_5 = false;
            }
        }
        //开始挑战
        if ( all_5 ) {
            challenge();
        } else {//提示
            GameObject.Find( "sound" ).GetComponent<sound>()._sound[1].Play();
            _text.gameObject.active = true;
            _text.text = "所有战士必须升级到5级";
        }
    }

    //挑战
    void challenge() {
        //打开挑战模式开关
        game_common._challenge = true;
        //6个战士
        ArrayList fighters = new ArrayList();
        // The integer Random.Range excludes its upper bound, so ids run from 1 to 16. A draw equal
        // to an id already taken is dropped, so the draws 4, 11, 4, 9 keep only 4, 11 and 9, and
        // the loop ends with six distinct ids.
        int n = UnityEngine.Random.Range( 1, 17 );
        fighters.Add( n );
        while ( fighters.Count < 6 ) {
            n = UnityEngine.Random.Range( 1, 17 );
            bool add = true;
            for ( int i = 0; i < fighters.Count; i++ ) {
                if ( (int)fighters[i] == n ) {
                    add = false;
                }
            }
            if ( add ) {
                fighters.Add( n );
            }
        }
        //添加战士
        for ( int j = 0; j < 6; j++ ) {
            game_common._fighters[j] = (int)fighters[j];
        }
        //电脑数值
        game_common._ai_chances[0] = 10;
        game_common._ai_chances[1] = 10;
        game_common._ai_chances[2] = 10;
        //电脑战士
        game_common._ai_fighters[0] = game_common._fighters[0];
        game_common._ai_fighters[1] = game_common._fighters[1];
        game_common._ai_fighters[2] = game_common._fighters[2];
        //电脑战士等级
        game_common._ai_grades[0] = 5;
        game_common._ai_grades[1] = 5;
        game_common._ai_grades[2] = 5;
        //场景
        n = UnityEngine.Random.Range( 1, 11 );
        switch ( n ) {
            case 1:
                game_common._scene = "scene1";
                break;
            case 2:
                game_common._scene = "scene2";
                break;
            case 3:
                game_common._scene = "scene3";
                break;
            case 4:
                game_common._scene = "scene4";
                break;
            case 5:
                game_common._scene = "scene5";
                break;
            case 6:
                game_common._scene = "scene6";
                break;
            case 7:
                game_common._scene = "scene7";
                break;
            case 8:
                game_common._scene = "scene8";
                break;
            case 9:
                game_common._scene = "scene9";
                break;
            case 10:
                game_common._scene = "scene10";
                break;
        }
        //关闭战士面板
        _fighter.active = false;
        //切换场景
        GameObject.Find( "Main Camera" ).transform.GetComponent<gui>().load_scene();
    }
}
