/*
 * A fighter icon on page 3: a press plays sound 0, sets gui._show_fighter_n to _n and has
 * flash_page3 redraw the details.
 */
using UnityEngine;
using UnityEngine.UI;

public class show_fighter_button : MonoBehaviour {

    public int _n;//战士，0到15

	// Use this for initialization
	void Start () {
        Button bt = this.GetComponent<Button>();
        bt.onClick.AddListener(click);
	}

    private void click()
    {
        GameObject.Find("sound").GetComponent<sound>()._sound[0].Play();
        gui _gui = GameObject.Find("Main Camera").GetComponent<gui>();
        _gui._show_fighter_n = _n;
        _gui.flash_page3();
    }
}
