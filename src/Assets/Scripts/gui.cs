/*
 * Drives the menu scene, where each of four pages is a set of UI pieces that slide in or out
 * through their gui_base fade settings. Each page is refilled from PlayerPrefs and game_common
 * when it is shown. Progress lives in PlayerPrefs strings created on first run: one digit per
 * fighter grade, one digit per level unlock, and six digits per level for a saved lineup of three
 * fighters. Page 2 lists 30 levels of the chosen set, page 3 shows one fighter's stats and upgrade
 * cost, and page 4 pairs three enemy fighters with the player's three. load_scene saves the lineup
 * and starts an async scene load, which Update holds back for at least three seconds while a bar
 * fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class gui : MonoBehaviour {

    //page1,page2,page3,page4
    public GameObject _page1_gui1;
    public GameObject _page1_gui2;
    public GameObject _page1_gui3;
    public GameObject _page1_gui4;
    public GameObject _page1_gui5;
    public GameObject _page1_gui6;
    public GameObject _page1_gui7;
    public GameObject _page1_gui8;
    public GameObject _page1_gui9;

    public GameObject _page2_gui1;
    public GameObject _page2_gui2;
    public GameObject _page2_gui3;
    public GameObject _page2_gui4;
    public GameObject _page2_gui5;
    public GameObject _page2_gui6;
    public GameObject _page2_gui7;

    public GameObject _page3_gui1;
    public GameObject _page3_gui2;
    public GameObject _page3_gui3;
    public GameObject _page3_gui4;
    public GameObject _page3_gui5;
    public GameObject _page3_gui6;
    public GameObject _page3_gui7;
    public GameObject _page3_exp;

    public GameObject _page4_gui1;
    public GameObject _page4_gui2;
    public GameObject _page4_gui3;
    public GameObject _page4_gui4;

    public Image _page4_ai_png1;
    public Image _page4_ai_png2;
    public Image _page4_ai_png3;
    public Image _page4_ai_grade1;
    public Image _page4_ai_grade2;
    public Image _page4_ai_grade3;
    public Image[] _page4_player_png;
    public Image[] _page4_player_grade;
    public GameObject _page4_begin;
    public GameObject _page4_unbegin;

    public GameObject[] _page3_button;
    
    /// <summary>
    /// This index selects the same fighter in _show_fighters, in fighters_list._flighters and in
    /// the fighters_grades string; grade_button reads it to know which fighter to upgrade.
    /// </summary>
    public int _show_fighter_n;//表示当前出来展示的战士
    public GameObject[] _show_fighters;
    public GameObject _select;
    public GameObject _page4_select;
    public GameObject[] _gades;
    public GameObject[] _gades1;
    /// <summary>
    /// Grade sprites are indexed by the grade value itself (1 to 5). Entry 0 is shown for an empty
    /// lineup slot on page 4.
    /// </summary>
    public Sprite[] _grades_pngs;

    public GameObject _fighters_list;
    public Text _name;
    public Text _speed;
    public Text _attack_spped;
    public Text _attack;
    public Text _avoid;
    public Text _exp;
    public Text _build_time;
    public Text _skill;
    public Text _skill_exp;
    public Text _hp;

    public levels_scene[] _levels_scene;

    /// <summary>
    /// Holds 1-based fighter numbers, where 0 marks an empty slot; Start recreates it with three
    /// zeroed entries.
    /// </summary>
    public int[] _player_fighters;//记录玩家选中的关卡战士
    public Image[] _level_fighters;
    public int _page4_n;

    public GameObject _read;
    public GameObject _read_fighter;
    public GameObject _ui;
    public GameObject _fighter;
    /// <summary>
    /// Stays null until load_scene runs, so Update does nothing before a load is started.
    /// </summary>
    private AsyncOperation _async;
    public GameObject _text;
    /// <summary>
    /// Counts down in Update from 3. It both delays scene activation and caps how far the loading
    /// bar may fill.
    /// </summary>
    private float _read_click = 3;//最少维持3秒

	// Use this for initialization
	void Start ()
    {
        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // GetInt returns 0 for a missing key, so a fresh install takes this branch once and then
        // marks vf_v as 1.
        int _f = PlayerPrefs.GetInt("vf_v");//0为第一次玩
        if(_f == 0)
        {
            PlayerPrefs.SetInt("vf_v",1);
            // Sixteen grade digits, all starting at 1. set_grade replaces single characters, so
            // each grade must stay one digit.
            PlayerPrefs.SetString("fighters_grades","1111111111111111");
           
            // Builds "1" followed by 89 zeros, 90 characters in all: only the first level starts
            // unlocked. flash_page2 reads these as three sets of 30.
            string _l="1";
            for (int i = 1; i < 90; i++)
            {
                _l = _l + "0";
            }
            PlayerPrefs.SetString("levels", _l);
            PlayerPrefs.SetInt("exp", 0);
            _l = string.Empty;
            // 540 zeros give 90 levels × 6 digits, the layout that set_levels_fighters writes
            // into.
            for(int i = 0; i < 540; i++)
            {
                _l = _l + '0';
            }
            PlayerPrefs.SetString("levels_fighters", _l);
            PlayerPrefs.SetInt("language", 2);//1为英文，2为中文
            PlayerPrefs.SetInt("difficulty", 1);
        }
        // The lineup always starts empty here. Page 4 reloads the saved lineup for the chosen
        // level.
        _player_fighters = new int[3];
        _page4_n = 0;
        game_common._gaming = true;

        // When game_common._return_flag is 2, page 2 is faded in and filled as soon as the scene
        // starts.
        if(game_common._return_flag == 2)
            switch_page(2);

        // Read after the first-run block, so a new install picks up the value 2 just written.
        game_common._language = PlayerPrefs.GetInt("language");
	}

    void Update()
    {
        if(_async != null)
        {
            if (!_async.isDone)
            {
                // _time is the share of the three-second minimum already used, and the bar shows
                // the smaller of it and the real progress. After 1.5 s, _read_click is 1.5 and
                // _time is 0.5, so a load at 0.9 still shows 0.5. Unity holds progress at 0.9
                // while activation is blocked.
                float _time = (3f - _read_click) / 3f;
                if (_async.progress > _time)
                {
                    _read.GetComponent<Image>().fillAmount = _time;
                }
                else
                {
                    _read.GetComponent<Image>().fillAmount = _async.progress;
                }
                _read_click -= Time.deltaTime;
                // Once three seconds have passed, activation is allowed. isDone then turns true
                // and the else branch fills the bar to 1.
                if (_read_click <= 0)
                    _async.allowSceneActivation = true;
            }
            else
            { 
                _read.GetComponent<Image>().fillAmount = 1;               
            }
        }
    }

    public void switch_page(int f_case)
    {
        // _text is hidden on every call, even for a value that matches no page.
        _text.active = false;

        // Each valid case fades one page in and the other three out. Only pages 2 to 4 also
        // refresh their content.
        switch (f_case)
        {
            case 1:
                page1(true);
                page2(false);
                page3(false);
                page4(false);
                break;
            case 2:
                page1(false);
                page2(true);
                page3(false);
                page4(false);
                flash_page2();
                break;
            case 3:
                page1(false);
                page2(false);
                page3(true);
                page4(false);
                flash_page3();
                break;
            case 4:
                page1(false);
                page2(false);
                page3(false);
                page4(true);
                flash_page4();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Each piece gets a slide direction plus _fade_f, and gui_base does the movement. Hiding uses
    /// the opposite direction of showing (down/up, left/right), so a page leaves the way it came
    /// in. page2, page3 and page4 follow the same pattern.
    /// </summary>
    private void page1(bool f_b)
    {
        if (f_b)
        {
            _page1_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.down;
            _page1_gui1.GetComponent<gui_base>()._fade_f = true;
            _page1_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page1_gui2.GetComponent<gui_base>()._fade_f = true;
            _page1_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page1_gui3.GetComponent<gui_base>()._fade_f = true;
            _page1_gui4.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page1_gui4.GetComponent<gui_base>()._fade_f = true;
            _page1_gui5.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page1_gui5.GetComponent<gui_base>()._fade_f = true;
            _page1_gui6.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page1_gui6.GetComponent<gui_base>()._fade_f = true;
            _page1_gui7.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.up;
            _page1_gui7.GetComponent<gui_base>()._fade_f = true;
            _page1_gui8.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.up;
            _page1_gui8.GetComponent<gui_base>()._fade_f = true;
            _page1_gui9.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.up;
            _page1_gui9.GetComponent<gui_base>()._fade_f = true;
        }
        else
        {
            _page1_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.up;
            _page1_gui1.GetComponent<gui_base>()._fade_f = false;
            _page1_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page1_gui2.GetComponent<gui_base>()._fade_f = false;
            _page1_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page1_gui3.GetComponent<gui_base>()._fade_f = false;
            _page1_gui4.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page1_gui4.GetComponent<gui_base>()._fade_f = false;
            _page1_gui5.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page1_gui5.GetComponent<gui_base>()._fade_f = false;
            _page1_gui6.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page1_gui6.GetComponent<gui_base>()._fade_f = false;
            _page1_gui7.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.down;
            _page1_gui7.GetComponent<gui_base>()._fade_f = false;
            _page1_gui8.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.down;
            _page1_gui8.GetComponent<gui_base>()._fade_f = false;
            _page1_gui9.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.down;
            _page1_gui9.GetComponent<gui_base>()._fade_f = false;
        }
    }

    private void page2(bool f_b)
    {
        if (f_b)
        {
            _page2_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page2_gui1.GetComponent<gui_base>()._fade_f = true;
            _page2_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page2_gui2.GetComponent<gui_base>()._fade_f = true;
            _page2_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page2_gui3.GetComponent<gui_base>()._fade_f = true;
            _page2_gui4.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page2_gui4.GetComponent<gui_base>()._fade_f = true;
            _page2_gui5.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page2_gui5.GetComponent<gui_base>()._fade_f = true;
            _page2_gui6.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page2_gui6.GetComponent<gui_base>()._fade_f = true;
            _page2_gui7.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.up;
            _page2_gui7.GetComponent<gui_base>()._fade_f = true;
        }
        else
        {
            _page2_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page2_gui1.GetComponent<gui_base>()._fade_f = false;
            _page2_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page2_gui2.GetComponent<gui_base>()._fade_f = false;
            _page2_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page2_gui3.GetComponent<gui_base>()._fade_f = false;
            _page2_gui4.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page2_gui4.GetComponent<gui_base>()._fade_f = false;
            _page2_gui5.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page2_gui5.GetComponent<gui_base>()._fade_f = false;
            _page2_gui6.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page2_gui6.GetComponent<gui_base>()._fade_f = false;
            _page2_gui7.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.down;
            _page2_gui7.GetComponent<gui_base>()._fade_f = false;
        }
    }

    private void page3(bool f_b)
    {
        if (f_b)
        {
            _page3_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page3_gui1.GetComponent<gui_base>()._fade_f = true;
            _page3_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page3_gui2.GetComponent<gui_base>()._fade_f = true;
            _page3_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.up;
            _page3_gui3.GetComponent<gui_base>()._fade_f = true;
        }
        else
        {
            _page3_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page3_gui1.GetComponent<gui_base>()._fade_f = false;
            _page3_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page3_gui2.GetComponent<gui_base>()._fade_f = false;
            _page3_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.down;
            _page3_gui3.GetComponent<gui_base>()._fade_f = false;
        }
    }

    private void page4(bool f_b)
    {
        if (f_b)
        {
            _page4_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page4_gui1.GetComponent<gui_base>()._fade_f = true;
            _page4_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page4_gui2.GetComponent<gui_base>()._fade_f = true;
            _page4_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page4_gui3.GetComponent<gui_base>()._fade_f = true;
            _page4_gui4.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.up;
            _page4_gui4.GetComponent<gui_base>()._fade_f = true;
        }
        else
        {
            _page4_gui1.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page4_gui1.GetComponent<gui_base>()._fade_f = false;
            _page4_gui2.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.right;
            _page4_gui2.GetComponent<gui_base>()._fade_f = false;
            _page4_gui3.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.left;
            _page4_gui3.GetComponent<gui_base>()._fade_f = false;
            _page4_gui4.GetComponent<gui_base>()._fade_direct = (int)gui_base.fade_direction.down;
            _page4_gui4.GetComponent<gui_base>()._fade_f = false;
        }
    }

    public void flash_page2()
    {
        // One character per level, where '1' means unlocked. The string must hold at least 30 ×
        // (_levels_n + 1) digits or indexing fails.
        string _sz = PlayerPrefs.GetString("levels");

        // Covers the 30 levels of the selected set. With _levels_n = 1, i runs from 30 to 59,
        // button slots get 0 to 29, and their _n values become the 1-based level numbers 31 to 60.
        for (int i = 30 * game_common._levels_n; i < 30 + 30 * game_common._levels_n; i++)
        {
            int _n = int.Parse(_sz[i].ToString());
            if(_n == 1)
                _page3_button[i - 30 * game_common._levels_n].GetComponent<level_button>().set_png(true);
            else
                _page3_button[i - 30 * game_common._levels_n].GetComponent<level_button>().set_png(false);

            _page3_button[i - 30 * game_common._levels_n].GetComponent<level_button>()._n = i + 1;
        }
        // All three set markers are cleared before the current one is lit, so _levels_n must be 0,
        // 1 or 2.
        _levels_scene[0].set_png(false);
        _levels_scene[1].set_png(false);
        _levels_scene[2].set_png(false);
        _levels_scene[game_common._levels_n].set_png(true);
    }

    /// <summary>
    /// With f_b false the shown model is left alone and only the stats and cost are redrawn;
    /// grade_button calls it this way after an upgrade.
    /// </summary>
    public void flash_page3(bool f_b = true)
    {
        if (f_b)
        {
            //显示战士模型
            _show_fighters[_show_fighter_n].active = true;
            // Every other model is hidden so only the selected fighter stays visible. Null entries
            // are skipped.
            foreach (GameObject gb in _show_fighters)
            {
                if (gb != null && gb != _show_fighters[_show_fighter_n])
                    gb.active = false;
            }
        }

        for (int i = 0; i < _gades.Length; i++)//显示战士等级
        {
            // Each icon shows the grade of fighter i, using the grade value directly as the sprite
            // index.
            _gades[i].GetComponent<Image>().sprite = _grades_pngs[game_common.get_grade(i)];
        }
        GameObject gb1 = _fighters_list.GetComponent<fighters_list>()._flighters[_show_fighter_n];//显示战士信息,获得属性战士
        grade _grade;
        // Stats come from the grade1 to grade5 component that matches the fighter's current grade.
        // Any other value falls back to grade1.
        switch (game_common.get_grade(_show_fighter_n))
        {
            case 1:
                _grade = gb1.GetComponent<grade1>();
                break;
            case 2:
                _grade = gb1.GetComponent<grade2>();
                break;
            case 3:
                _grade = gb1.GetComponent<grade3>();
                break;
            case 4:
                _grade = gb1.GetComponent<grade4>();
                break;
            case 5:
                _grade = gb1.GetComponent<grade5>();
                break;
            default:
                _grade = gb1.GetComponent<grade1>();
                break;           
        }
        // Language 1 fills English labels and 2 fills Chinese ones. Any other value leaves the
        // texts as they were but still updates the experience section below.
        if (game_common._language == 1)
        {
            _name.text = gb1.GetComponent<fighter>()._name_en;
            // Text fields are filled by screen position, not by name: _speed receives attack,
            // _attack receives attack speed, and _attack_spped receives accuracy. The Chinese
            // branch uses the same mapping.
            _hp.text = "hp：" + _grade._hp.ToString();
            _speed.text = "attack：" + _grade._attack.ToString();
            _attack.text = "attack speed：" + _grade._attack_speed.ToString();
            _attack_spped.text = "accuracy：" + _grade._accuracy.ToString();
            _avoid.text = "dodge chance：" + _grade._avoid_min.ToString() + "%—" + _grade._avoid_max.ToString() + "%";
            _exp.text = "empiric value：" + _grade._exp.ToString();
            _build_time.text = "build time：" + gb1.GetComponent<fighter>()._build_time.ToString();
            _skill.text = "skill：" + gb1.GetComponent<fighter>()._skill_en;
            _page3_gui4.GetComponent<Text>().text = "exp：" + PlayerPrefs.GetInt("exp").ToString();
            _page3_exp.GetComponent<Text>().text = "(According to accuracy of enemy)";

            _skill_exp.text = _grade._skill_exp_en;
        }
        if (game_common._language == 2)
        {
            _name.text = gb1.GetComponent<fighter>()._name;
            _hp.text = "生命值：" + _grade._hp.ToString();
            _speed.text = "攻击力：" + _grade._attack.ToString();
            _attack.text = "攻击速度：" + _grade._attack_speed.ToString();
            _attack_spped.text = "攻击准度：" + _grade._accuracy.ToString();
            _avoid.text = "闪避率：" + _grade._avoid_min.ToString() + "%—" + _grade._avoid_max.ToString() + "%";
            _exp.text = "携带经验值：" + _grade._exp.ToString();
            _build_time.text = "建造时间：" + gb1.GetComponent<fighter>()._build_time.ToString();
            _skill.text = "技能：" + gb1.GetComponent<fighter>()._skill;
            _page3_gui4.GetComponent<Text>().text = "经验值：" + PlayerPrefs.GetInt("exp").ToString();
            _page3_exp.GetComponent<Text>().text = "（与对方攻击准度成反比）";

            _skill_exp.text = _grade._skill_exp;
        }
        
        //显示下级经验
        game_common._use_exp = _grade._next_exp;//用于升级使用的经验值
        // A _next_exp of 0 marks the top grade. The cost bar and _page3_gui7 are hidden and
        // _page3_gui6 is shown instead.
        if (_grade._next_exp == 0)
        {
            _page3_gui5.active = false;
            _page3_gui6.active = true;
            _page3_gui7.active = false;
        }
        else
        {
            _page3_gui5.active = true;
            _page3_gui6.active = false;
            _page3_gui7.active = true;
            // Fill shows the part of the cost still missing. With 30 exp stored and a cost of 120,
            // it is 1 − 30/120 = 0.75. It drops to 0 once stored experience covers the cost.
            if (_grade._next_exp > PlayerPrefs.GetInt("exp"))
            {
                _page3_gui5.GetComponent<Image>().fillAmount = 1-((float)PlayerPrefs.GetInt("exp") / _grade._next_exp);
            }
            else
            {
                _page3_gui5.GetComponent<Image>().fillAmount = 0;
            }
        }
    }

    public void flash_page4(bool f_b = true)
    {
        // With f_b true, new enemies are generated and the saved lineup is reloaded. With false,
        // the page is only redrawn from the current state.
        if (f_b)
        {
            //随机产生敌方战士
            game_common.level_information();
        }
        //显示敌方战士头像
        _page4_ai_png1.sprite = _fighters_list.GetComponent<fighters_list>()._flighters_png[game_common._ai_fighters[0]-1];
        _page4_ai_png2.sprite = _fighters_list.GetComponent<fighters_list>()._flighters_png[game_common._ai_fighters[1]-1];
        _page4_ai_png3.sprite = _fighters_list.GetComponent<fighters_list>()._flighters_png[game_common._ai_fighters[2]-1];

        if (f_b)
        {
            game_common.get_levels_fighters(_player_fighters);//获取出战战士
        }
        // Start is offered only when all three slots hold a fighter; any 0 shows _page4_unbegin
        // instead.
        bool _can_begin = true;
        foreach (int _n in _player_fighters)
        {
            if (_n == 0)
                _can_begin = false;
        }
        if (_can_begin)
        {
            _page4_begin.active = true;
            _page4_unbegin.active = false;
        }
        else
        {
            _page4_begin.active = false;
            _page4_unbegin.active = true;
        }

        // An empty slot shows fighters_list._none_png in place of a portrait.
        for (int i = 0; i < 3; i++)//显示我方战士头像
        {
            if (_player_fighters[i] != 0)
            {
                _page4_player_png[i].sprite = _fighters_list.GetComponent<fighters_list>()._flighters_png[_player_fighters[i] - 1];
            }
            else
            {
                _page4_player_png[i].sprite = _fighters_list.GetComponent<fighters_list>()._none_png;
            }
        }

        //显示我发战士战力
        for (int i = 0; i < _gades.Length; i++)
        {
            _gades1[i].GetComponent<Image>().sprite = _grades_pngs[game_common.get_grade(i)];
        }

        //显示敌方战力
        _page4_ai_grade1.sprite = _grades_pngs[game_common._ai_grades[0]];
        _page4_ai_grade2.sprite = _grades_pngs[game_common._ai_grades[1]];
        _page4_ai_grade3.sprite = _grades_pngs[game_common._ai_grades[2]];

        // Empty slots get the blank grade sprite at index 0. Filled slots use the grade of fighter
        // number − 1.
        for (int i = 0; i < 3; i++)//刷新战斗界面
        {
            if (_player_fighters[i] == 0)
                _page4_player_grade[i].sprite = _grades_pngs[0];
            else
                _page4_player_grade[i].sprite = _grades_pngs[game_common.get_grade(_player_fighters[i] - 1)];
        }

        // Every portrait in the picker is reset to full opacity first, so dimming from an earlier
        // refresh does not carry over.
        for (int i = 0; i < _level_fighters.Length; i++)
        {
            _level_fighters[i].color = new Color(_level_fighters[i].color.r, _level_fighters[i].color.g, _level_fighters[i].color.b, 1);
        }

        // The three enemy fighters are dimmed to 0.2 alpha with their colour kept. Enemies 3, 7
        // and 12 would dim portraits 2, 6 and 11.
        _level_fighters[game_common._ai_fighters[0] - 1].color = new Color(_level_fighters[game_common._ai_fighters[0] - 1].color.r, _level_fighters[game_common._ai_fighters[0] - 1].color.g, _level_fighters[game_common._ai_fighters[0] - 1].color.b, 0.2f);
        _level_fighters[game_common._ai_fighters[1] - 1].color = new Color(_level_fighters[game_common._ai_fighters[1] - 1].color.r, _level_fighters[game_common._ai_fighters[1] - 1].color.g, _level_fighters[game_common._ai_fighters[1] - 1].color.b, 0.2f);
        _level_fighters[game_common._ai_fighters[2] - 1].color = new Color(_level_fighters[game_common._ai_fighters[2] - 1].color.r, _level_fighters[game_common._ai_fighters[2] - 1].color.g, _level_fighters[game_common._ai_fighters[2] - 1].color.b, 0.2f);

        // Fighters already in the lineup are dimmed as well, but their colour is reset to white.
        for (int i = 0; i < _player_fighters.Length; i++)
        {
            if (_player_fighters[i] != 0)
            {
                _level_fighters[_player_fighters[i] - 1].color = new Color(1, 1, 1, 0.2f);
            }
        }
    }

    /// <summary>
    /// Replaces character f_n of fighters_grades with the first digit of f_g. Setting fighter 2 to
    /// grade 3 turns "1111…" into "1131…". f_n must be below the string length, and only
    /// single-digit grades keep their full value.
    /// </summary>
    public void set_grade(int f_n,int f_g)
    {
        string _sz = PlayerPrefs.GetString("fighters_grades");

        char[] _c = _sz.ToCharArray();
        _c[f_n] = f_g.ToString()[0];

        _sz = new string(_c);

        PlayerPrefs.SetString("fighters_grades",_sz);
    }

    /// <summary>
    /// Subtracts f_n from the stored experience and writes it back. No lower limit is applied here;
    /// the caller decides when spending is allowed.
    /// </summary>
    public void use_exp(int f_n)
    {
        int _n = PlayerPrefs.GetInt("exp");
        _n = _n - f_n;
        PlayerPrefs.SetInt("exp", _n);
    }

    /// <summary>
    /// Encodes the three slots as two digits each and writes them at offset (_level_n − 1) × 6. A
    /// lineup {3, 12, 7} becomes "031207", and for level 5 it lands in characters 24 to 29.
    /// </summary>
    public void set_levels_fighters()
    {
        string _sz = PlayerPrefs.GetString("levels_fighters");
        char[] _c = _sz.ToCharArray();
        string _fs = string.Empty;

        for(int i=0;i < 3; i++)
        {
            if(_player_fighters[i] >= 10)
                _fs = _fs + _player_fighters[i].ToString();
            else
            {
                _fs = _fs + "0";
                _fs = _fs + _player_fighters[i].ToString();
            }         
        }
        for (int i = 0; i < 6; i++)
        {
            _c[(game_common._level_n-1) * 6 + i] = _fs[i];
        }
        _sz = new string(_c);
        PlayerPrefs.SetString("levels_fighters", _sz);
    }

    public void load_scene()
    {
        // Sound 4 plays as the battle is started.
        GameObject.Find("sound").GetComponent<sound>()._sound[4].Play(); //开始

        // In challenge mode the current lineup is not saved to the level.
        if (!game_common._challenge)//挑战的战士不存入关卡
            set_levels_fighters();

        // Switches from the menu to the loading view, whose _read bar Update fills.
        _read_fighter.active = true;
        _ui.active = false;
        _read.active = true;
        _fighter.active = false;//显示战士面板

        // Activation is held back so that Update can enforce the three-second minimum before the
        // new scene appears.
        _async = Application.LoadLevelAsync(game_common._scene);
        _async.allowSceneActivation = false;
    }
}
