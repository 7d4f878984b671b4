/*
 * Marks a level open or closed through set_png, which also picks its sprite. A press on an open
 * level plays sound 0, stores _n in game_common._level_n and has gui switch to page 4. A closed
 * level only plays sound 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_button : MonoBehaviour {

    public int _n;//关卡，1到90
    public Sprite _png1;//已开启
    public Sprite _png2;//未开启
    private bool _open;

	// Use this for initialization
	void Start () {
        Button bt = this.GetComponent<Button>();
        bt.onClick.AddListener(click);
	}

    public void set_png(bool f_b)
    {
        _open = f_b;
        if (f_b)
            this.GetComponent<Image>().sprite = _png1;
        else
            this.GetComponent<Image>().sprite = _png2;
    }

    private void click()
    {
        if (_open)
        {
            GameObject.Find("sound").GetComponent<sound>()._sound[0].Play();
            game_common._level_n = _n;
            GameObject.Find("Main Camera").GetComponent<gui>().switch_page(4);
        }
        else
        {
            GameObject.Find("sound").GetComponent<sound>()._sound[1].Play();
        }
    }
}
