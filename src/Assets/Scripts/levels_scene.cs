/*
 * A group tab on the level page: set_png shows the chosen or the plain sprite, and a press plays
 * sound 0, stores _n as game_common._levels_n and has gui redraw through flash_page2.
 */
using UnityEngine;
using UnityEngine.UI;

public class levels_scene : MonoBehaviour {

    public int _n;//关卡组，0到2，每组30关
    public Sprite _png1;//选中
    public Sprite _png2;//未选中

	// Use this for initialization
	void Start () {
        Button bt = this.GetComponent<Button>();
        bt.onClick.AddListener(click);
	}

    public void set_png(bool f_b)
    {
        if (f_b)
            this.GetComponent<Image>().sprite = _png1;
        else
            this.GetComponent<Image>().sprite = _png2;
    }

    private void click()
    {
        GameObject.Find("sound").GetComponent<sound>()._sound[0].Play();
        game_common._levels_n = _n;
        GameObject.Find("Main Camera").GetComponent<gui>().flash_page2();
    }
}
