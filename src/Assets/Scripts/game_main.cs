/*
 * Runs one battle. Start spawns three fighters a side, each sent toward the other side's spawn
 * point, and Update ends the battle once either tag has no active object left. A win also opens
 * the next level outside a challenge and adds _exp_n to the saved exp. Both endings go through
 * game_over, which loads the menu.
 */
using UnityEngine;

public class game_main : MonoBehaviour {

    public GameObject _fighters_list;
    public Transform _player_pos;//玩家出生点，fighter2
    public Transform _ai_pos;//电脑出生点，fighter1
    public int _exp_n;//本局杀敌经验

	// Use this for initialization
	void Start () {
        _exp_n = 0;
        game_common._gaming = true;

        int[] _player_fighters = new int[3];
        game_common.get_levels_fighters(_player_fighters);
        for (int i = 0; i < 3; i++)
        {
            create(_player_fighters[i], game_common.get_grade(_player_fighters[i] - 1), "fighter2", _player_pos, _ai_pos, i);
            create(game_common._ai_fighters[i], game_common._ai_grades[i], "fighter1", _ai_pos, _player_pos, i);
        }
	}

	// Update is called once per frame
	void Update () {
        if (!game_common._gaming)
            return;
        // The win is tested first, so both sides emptied in the same frame count as a win.
        if (GameObject.FindGameObjectsWithTag("fighter1").Length == 0)//胜利
        {
            if (!game_common._challenge)
                game_common.game_win();
            game_common.set_exp(game_common.get_exp() + _exp_n);
            game_over();
        }
        else if (GameObject.FindGameObjectsWithTag("fighter2").Length == 0)//失败
        {
            game_over();
        }
	}

    private void create(int f_id, int f_grade, string f_tag, Transform f_pos, Transform f_destination, int f_i)
    {
        // i = 0, 1, 2 places the three fighters at x - 1, x and x + 1 of the spawn point.
        Vector3 _pos = f_pos.position + new Vector3(f_i - 1, 0, 0);//三人并排
        // Ids count from 1, so id 1 is the list's first prefab.
        GameObject gb = Instantiate(_fighters_list.GetComponent<fighters_list>()._flighters[f_id - 1], _pos, f_pos.rotation);
        gb.tag = f_tag;
        gb.GetComponent<fighter>().set_grade(f_grade);
        gb.GetComponent<fighter>()._destination_pos = f_destination.position;
    }

    private void game_over()
    {
        // Clearing _gaming makes Update return at once, so the ending runs only once while the
        // menu loads.
        game_common._gaming = false;
        game_common._challenge = false;//挑战结束
        game_common._return_flag = 2;//回到关卡页
        Application.LoadLevelAsync("menu");
    }
}
