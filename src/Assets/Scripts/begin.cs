/*
 * Main-menu button: a click turns challenge mode off in game_common, then asks the gui component
 * on the Main Camera to load a scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 主菜单
/// </summary>
public class begin : MonoBehaviour {

    void Start () {
        //绑定事件
        Button bt = this.GetComponent<Button>();
        bt.onClick.AddListener( click );
	}
	
	void Update () {
		
	}

    //单击事件
    void click() {
        //关闭挑战模式开关
        game_common._challenge = false;
        //切换场景
        GameObject.Find( "Main Camera" ).transform.GetComponent<gui>().load_scene();
    }
}
