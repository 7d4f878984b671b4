/*
 * Puts fighter _n into gui's player line-up at slot _page4_n and redraws page 4; an icon drawn
 * translucent only plays sound 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_fighter_button : MonoBehaviour {

    public int _n;//战士，1到16

	// Use this for initialization
	void Start () {
        Button bt = this.GetComponent<Button>();
        bt.onClick.AddListener(click);
	}

    private void click()
    {
        if (this.GetComponent<Image>().color.a < 1)//敌方战士或已选中
        {
            GameObject.Find("sound").GetComponent<sound>()._sound[1].Play();
            return;
        }
        GameObject.Find("sound").GetComponent<sound>()._sound[0].Play();
        gui _gui = GameObject.Find("Main Camera").GetComponent<gui>();
        _gui._player_fighters[_gui._page4_n] = _n;
        // Slots run 0, 1, 2, 0, so a fourth pick overwrites the first.
        _gui._page4_n = (_gui._page4_n + 1) % 3;//下一个位置
        _gui.flash_page4(false);
    }
}
