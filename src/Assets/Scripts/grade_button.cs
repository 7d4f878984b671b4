/*
 * Runs the upgrade button for the fighter that the Main Camera's gui component is showing. A click
 * is refused with a sound while _rate still has fill. Otherwise the fighter's grade goes up by
 * one, up to 5, and the grade animation plays. A coroutine then spends the experience stored in
 * game_common._use_exp and refreshes the page.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class grade_button : MonoBehaviour {

    public Image _rate;

	// Use this for initialization
	void Start () {
        Button bt = this.GetComponent<Button>();
        bt.onClick.AddListener(grade_fuction);     
	}
	
	// Update is called once per frame
	void Update () {

	}

    private void grade_fuction()
    {
        if (_rate.fillAmount > 0)
        {
            GameObject.Find("sound").GetComponent<sound>()._sound[1].Play(); 
        }
        else
        {
            GameObject.Find("sound").GetComponent<sound>()._sound[3].Play(); 

            int grade_n = GameObject.Find("Main Camera").GetComponent<gui>()._show_fighter_n;
            // A fighter already at grade 5 stops here after the click sound has played, so nothing
            // is written and no experience is spent.
            if (game_common.get_grade(grade_n) > 4)//再分级，范围为[1,5]
            {
                return;
            }

            GameObject.Find("Main Camera").GetComponent<gui>().set_grade(grade_n, game_common.get_grade(grade_n) + 1);
            _rate.fillAmount = 1;//经验已用，刷新前不能再升级
            Animator an = GameObject.Find("Main Camera").GetComponent<gui>()._show_fighters[grade_n].GetComponent<Animator>();
            an.SetBool("grade", true);

            StartCoroutine(set_grade(an));
        }
    }

    private IEnumerator set_grade(Animator f_a)
    {
        // The 0.1 s wait lets the Animator see "grade" set to true before it is cleared. The
        // amount spent is whatever the last flash_page3 call left in _use_exp.
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("Main Camera").GetComponent<gui>().use_exp(game_common._use_exp);
        f_a.SetBool("grade", false);
        GameObject.Find("Main Camera").GetComponent<gui>().flash_page3(false);
    }
}
