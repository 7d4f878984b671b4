/*
 * Panel button: a click plays the first clip of the sound object's list, tells the Main Camera's
 * gui component to switch to panel _n, and sets the optional _text label when one is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 按钮--设计战士
/// </summary>
public class bn_sjzs : MonoBehaviour {

    //面板编号
    public int _n;
    //文本
    public Text _text;

    void Start () {
        //绑定事件
        Button bt = transform.GetComponent<Button>();
        bt.onClick.AddListener( onClick );
	}
	
	void Update () {
		
	}

    //单击事件
    void onClick() {
        //播放音效
        GameObject.Find( "sound" ).GetComponent<sound>()._sound[0].Play();
        //切换面板
        GameObject.Find( "Main Camera" ).transform.GetComponent<gui>().switch_page( _n );
        //设置文本
        if ( _text != null ) {
            _text.text = "欢迎加qq群 123456789";
        }
    }
}
