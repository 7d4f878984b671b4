// Stand-in for the scenes that the Unity editor would save, not the game's
// code: the host builds "menu" and the ten battle scenes from code, fills the
// scripts' fields as a scene file would, and gives blank placeholder art
// (Sprites named for what they show).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code and fills their public fields. register hands the builders
/// to engine.scenes, and the engine runs one after the previous scene's objects are gone.
/// </summary>
public static class scenes
{
    // each kind of fighter, each melee skill and bounce in some fighter
    static readonly string[] _kinds = { "melee", "double", "hammer", "area", "red", "accelerate", "bounce", "shoot", "sorceress", "female", "mage", "shoot", "double", "sorceress", "female", "mage" };
    /// <summary>
    /// Skill text by kind, copied into each fighter's _skill while the kind itself becomes
    /// _skill_en; melee and shoot map to the same text.
    /// </summary>
    static readonly Dictionary<string, string> _skills = new Dictionary<string, string> {
        { "melee", "无" }, { "double", "双倍攻击" }, { "hammer", "真理之锤" }, { "area", "范围攻击" }, { "red", "血红" },
        { "accelerate", "兵越多打的越快" }, { "bounce", "反弹" }, { "shoot", "无" }, { "sorceress", "金箍" }, { "female", "多重射击" }, { "mage", "连锁" } };
    // the skill's value at every grade: a part of the damage, or a count of bullets or hops
    static readonly Dictionary<string, float> _reserves = new Dictionary<string, float> {
        { "hammer", 0.1f }, { "red", 0.5f }, { "bounce", 0.3f }, { "female", 2 }, { "mage", 3 } };

    public static void register()
    {
        engine.scenes["menu"] = menu;
        // scene1 to scene10 all get the same battle builder, so the ten battle scenes come out
        // alike; only menu differs.
        for (int i = 1; i <= 10; i++)
            engine.scenes["scene" + i] = battle;
    }

    /// <summary>
    /// A sprite with only a name, which is enough for show to print which sprite an Image holds.
    /// </summary>
    static Sprite png(string f_name) => new Sprite { name = f_name };

    /// <summary>
    /// Adds the types in the order given; with a null f_parent, null goes to SetParent and the
    /// object has no parent.
    /// </summary>
    static GameObject make(string f_name, GameObject f_parent, params Type[] f_types)
    {
        var gb = new GameObject(f_name);
        gb.transform.SetParent(f_parent?.transform);
        foreach (Type t in f_types)
            gb.AddComponent(t);
        return gb;
    }

    /// <summary>
    /// Image and Button go on before the script, because the button scripts look up their Button in
    /// Start.
    /// </summary>
    static GameObject button(string f_name, GameObject f_parent, Type f_script) => make(f_name, f_parent, typeof(Image), typeof(Button), f_script);
    static Image image(string f_name, GameObject f_parent) => make(f_name, f_parent, typeof(Image)).GetComponent<Image>();

    // a field by its name, as a scene file sets it
    static void set(object f_o, string f_field, object f_value) => f_o.GetType().GetField(f_field).SetValue(f_o, f_value);

    /// <summary>
    /// The sources come back in the order they were added, and that order is the index the scripts
    /// play by.
    /// </summary>
    static AudioSource[] sounds(GameObject f_gb, int f_n)
    {
        var au = new AudioSource[f_n];
        for (int i = 0; i < f_n; i++)
            au[i] = f_gb.AddComponent<AudioSource>();
        return au;
    }

    /// <summary>
    /// Both builders call this, so every scene has a root object named sound with five sources.
    /// </summary>
    static void sound_object()
    {
        GameObject gb = make("sound", null, typeof(sound));
        gb.GetComponent<sound>()._sound = sounds(gb, 5);
    }

    /// <summary>
    /// gui on the Main Camera gets its fields from the objects made here, and the page buttons
    /// reach it by finding Main Camera.
    /// </summary>
    public static void menu()
    {
        gui g = make("Main Camera", null, typeof(Camera), typeof(gui)).GetComponent<gui>();
        sound_object();
        GameObject music = make("music", null, typeof(game_music));
        music.GetComponent<game_music>()._au = sounds(music, 6);
        g._fighters_list = fighters();
        // list supplies the sixteen fighter icons on pages 3 and 4.
        fighters_list list = g._fighters_list.GetComponent<fighters_list>();
        g._grades_pngs = new Sprite[6];
        for (int i = 0; i < 6; i++)
            g._grades_pngs[i] = png("grade" + i);

        GameObject canvas = make("Canvas", null);
        g._ui = make("ui", canvas);
        g._read = make("read", canvas, typeof(Image));
        g._read_fighter = make("read_fighter", canvas, typeof(Image), typeof(gui_rotate));
        g._text = make("text", g._ui, typeof(Text));
        // _fighter holds model1 to model16, each with an Animator; challenge gets this holder too.
        g._fighter = make("fighter", null);
        g._show_fighters = new GameObject[16];
        for (int i = 0; i < 16; i++)
            g._show_fighters[i] = make("model" + (i + 1), g._fighter, typeof(Animator));
        foreach (GameObject gb in new[] { g._read, g._read_fighter, g._text })
            gb.SetActive(false);

        // the four pages: each page's parts slide in from the side that gui names, and the first one shows the page
        var page = new GameObject[4];
        // Each string is one page: its length is that page's count of parts (9, 7, 3, 4), and each
        // letter is the side that part uses.
        string[] directions = { "dllllluuu", "rlrlrlu", "rlu", "rlru" };
        for (int p = 0; p < 4; p++)
        {
            // Pages and their parts are siblings under ui, not nested, and only page 1 starts
            // active.
            page[p] = make("page" + (p + 1), g._ui);
            page[p].SetActive(p == 0);
            for (int i = 0; i < directions[p].Length; i++)
            {
                gui_base b = make("page" + (p + 1) + "_gui" + (i + 1), g._ui, typeof(gui_base)).GetComponent<gui_base>();
                // l and d give 1, r and u give -1; page 1's first part, d, gets 1 and its last, u,
                // gets -1.
                float _out = "ld".Contains(directions[p][i]) ? 1 : -1;
                b._fade_out_pos = _out;
                b._speed = 1;
                b._w = 0.5f;
                b._h = 0.2f;
                b._index = i;
                // On pages 2 to 4 a sideways letter puts _out in _x and the others put it in _y;
                // page 1's parts keep their defaults.
                if (p > 0 && "lr".Contains(directions[p][i]))
                    b._x = _out;
                else if (p > 0)
                    b._y = _out;
                // Only a page's first part carries the page object; the rest carry an empty array.
                b._gbs = i == 0 ? new[] { page[p] } : new GameObject[0];
                set(g, "_page" + (p + 1) + "_gui" + (i + 1), b.gameObject);
            }
        }

        // page 1: the ways on
        bn_sjzs levels = button("bn_levels", page[0], typeof(bn_sjzs)).GetComponent<bn_sjzs>();
        levels._n = 2;
        language_text label = levels.gameObject.AddComponent<Text>().gameObject.AddComponent<language_text>();
        label._text1 = "Levels";
        label._text2 = "关卡";
        button("bn_fighters", page[0], typeof(bn_sjzs)).GetComponent<bn_sjzs>()._n = 3;
        chanllenge challenge = button("bn_challenge", page[0], typeof(chanllenge)).GetComponent<chanllenge>();
        challenge._fighter = g._fighter;
        // The challenge button shares the text object, which starts hidden.
        challenge._text = g._text.GetComponent<Text>();
        language_png title = make("title", page[0], typeof(Image), typeof(language_png)).GetComponent<language_png>();
        title._png1 = png("title_en");
        title._png2 = png("title_zh");
        // qq is handed below to page 2's back button as its _text.
        Text qq = make("qq", page[0], typeof(Text)).GetComponent<Text>();

        // page 2: three groups of thirty levels
        bn_sjzs back = button("bn_back2", page[1], typeof(bn_sjzs)).GetComponent<bn_sjzs>();
        back._n = 1;
        back._text = qq;
        // Thirty buttons, level1 to level30; each Image has no sprite until set_png gives it open
        // or closed.
        g._page3_button = new GameObject[30];
        for (int i = 0; i < 30; i++)
        {
            level_button l = button("level" + (i + 1), page[1], typeof(level_button)).GetComponent<level_button>();
            l._png1 = png("open");
            l._png2 = png("closed");
            g._page3_button[i] = l.gameObject;
        }
        // Three group tabs with _n 0 to 2, kept by gui in _levels_scene.
        g._levels_scene = new levels_scene[3];
        for (int i = 0; i < 3; i++)
        {
            g._levels_scene[i] = button("levels" + (i + 1), page[1], typeof(levels_scene)).GetComponent<levels_scene>();
            g._levels_scene[i]._n = i;
            g._levels_scene[i]._png1 = png("group_chosen");
            g._levels_scene[i]._png2 = png("group");
        }

        // page 3: the fighters, their grades and the upgrade
        button("bn_back3", page[2], typeof(bn_sjzs)).GetComponent<bn_sjzs>()._n = 1;
        g._gades = new GameObject[16];
        for (int i = 0; i < 16; i++)
        {
            // Icon i shows sprite i from the menu's list and carries _n = i, from 0 to 15; its
            // grade image starts with no sprite.
            GameObject icon = button("show" + (i + 1), page[2], typeof(show_fighter_button));
            icon.GetComponent<show_fighter_button>()._n = i;
            icon.GetComponent<Image>().sprite = list._flighters_png[i];
            g._gades[i] = image("grade_show" + (i + 1), page[2]).gameObject;
        }
        // Each Text is named after its field without the underscore, so _hp gets an object named
        // hp; a name that matches no public field of gui makes set throw.
        foreach (string field in new[] { "_name", "_speed", "_attack_spped", "_attack", "_avoid", "_exp", "_build_time", "_skill", "_skill_exp", "_hp" })
            set(g, field, make(field.Substring(1), page[2], typeof(Text)).GetComponent<Text>());
        // Page 3's loop filled only gui1 to gui3, so gui4 to gui7 are given here as the exp text,
        // the bar, max and the upgrade button.
        g._page3_gui4 = make("exp_text", page[2], typeof(Text));
        g._page3_exp = make("exp_note", page[2], typeof(Text));
        g._page3_gui5 = image("exp_bar", page[2]).gameObject;
        g._page3_gui6 = make("max", page[2], typeof(Text));
        g._page3_gui7 = button("bn_grade", page[2], typeof(grade_button));
        // The upgrade button holds the exp bar's Image, whose fillAmount show prints.
        g._page3_gui7.GetComponent<grade_button>()._rate = g._page3_gui5.GetComponent<Image>();

        // page 4: the level's two line-ups
        button("bn_back4", page[3], typeof(bn_sjzs)).GetComponent<bn_sjzs>()._n = 2;
        g._level_fighters = new Image[16];
        g._gades1 = new GameObject[16];
        for (int i = 0; i < 16; i++)
        {
            GameObject icon = button("pick" + (i + 1), page[3], typeof(level_fighter_button));
            // Pick buttons carry 1 to 16, one more than their index, while the show buttons count
            // from 0.
            icon.GetComponent<level_fighter_button>()._n = i + 1;
            g._level_fighters[i] = icon.GetComponent<Image>();
            g._level_fighters[i].sprite = list._flighters_png[i];
            g._gades1[i] = image("grade_pick" + (i + 1), page[3]).gameObject;
        }
        g._page4_player_png = new Image[3];
        g._page4_player_grade = new Image[3];
        // The AI's three slots are separate fields, _page4_ai_png1 to 3 and _page4_ai_grade1 to 3,
        // reached by name; the player's slots are arrays.
        for (int i = 0; i < 3; i++)
        {
            set(g, "_page4_ai_png" + (i + 1), image("ai" + (i + 1), page[3]));
            set(g, "_page4_ai_grade" + (i + 1), image("ai_grade" + (i + 1), page[3]));
            g._page4_player_png[i] = image("player" + (i + 1), page[3]);
            g._page4_player_grade[i] = image("player_grade" + (i + 1), page[3]);
        }
        g._page4_begin = button("bn_begin", page[3], typeof(begin));
        g._page4_unbegin = image("unbegin", page[3]).gameObject;
    }

    /// <summary>
    /// Every battle scene gets game_main on the Main Camera, the sound object, its own fighter
    /// prefabs and two start points.
    /// </summary>
    public static void battle()
    {
        game_main m = make("Main Camera", null, typeof(Camera), typeof(game_main)).GetComponent<game_main>();
        make("Canvas", null);
        sound_object();
        m._fighters_list = fighters();
        // The sides start 10 apart on z, so Camera.WorldToScreenPoint puts the player at screen y
        // 360 - 5 * 50 = 110 and the AI at 610.
        m._player_pos = make("start_player", null).transform;
        m._player_pos.position = new Vector3(0, 0, -5);
        m._ai_pos = make("start_ai", null).transform;
        m._ai_pos.position = new Vector3(0, 0, 5);
        // The AI faces -z, toward the player's start, while the player's start keeps its default
        // rotation.
        m._ai_pos.rotation = Quaternion.LookRotation(new Vector3(0, 0, -1));
    }

    // the sixteen fighters' prefabs, in an inactive holder: out of play until Instantiate copies them
    public static GameObject fighters()
    {
        GameObject prefabs = make("prefabs", null);
        prefabs.SetActive(false);
        // body and sword both carry the body script and a Rigidbody, but only body has a blood
        // child and an AudioSource; every fighter shares this body, and every melee fighter shares
        // the sword.
        GameObject body = make("body", prefabs, typeof(body), typeof(Rigidbody), typeof(AudioSource));
        body.GetComponent<body>()._rig = body.GetComponent<Rigidbody>();
        body.GetComponent<body>()._blood = make("blood", body);
        GameObject sword = make("sword", prefabs, typeof(body), typeof(Rigidbody));
        sword.GetComponent<body>()._rig = sword.GetComponent<Rigidbody>();
        hurt_text hurt = make("hurt_text", prefabs, typeof(Text), typeof(hurt_text)).GetComponent<hurt_text>();
        hurt._w = 0.1f;
        hurt._h = 0.05f;
        // The three projectiles differ in script and speed: arrow 10, hoop and magic 8; magic also
        // gets an AudioSource.
        GameObject arrow = make("arrow", prefabs, typeof(bullet));
        arrow.GetComponent<bullet>()._speed = 10;
        GameObject hoop = make("hoop", prefabs, typeof(jingu));
        hoop.GetComponent<jingu>()._speed = 8;
        GameObject magic = make("magic", prefabs, typeof(mage_bullet), typeof(AudioSource));
        magic.GetComponent<mage_bullet>()._speed = 8;

        // fighters_list sits at the root rather than under prefabs, so it stays active while the
        // prefabs stay out of play.
        fighters_list list = make("fighters_list", null, typeof(fighters_list)).GetComponent<fighters_list>();
        list._flighters = new GameObject[16];
        list._flighters_png = new Sprite[16];
        list._none_png = png("none");
        for (int i = 0; i < 16; i++)
        {
            string kind = _kinds[i];
            // The five grade components go on in order, grade1 to grade5, with the nav agent,
            // Animator and sound.
            GameObject gb = make("fighter" + (i + 1), prefabs, typeof(fighter), typeof(grade1), typeof(grade2), typeof(grade3), typeof(grade4), typeof(grade5), typeof(NavMeshAgent), typeof(Animator), typeof(AudioSource));
            fighter f = gb.GetComponent<fighter>();
            f._blood = make("blood", gb);
            f._body = body;
            f._hurt_text = hurt.gameObject;
            f._name = "战士" + (i + 1);
            f._name_en = "fighter " + (i + 1);
            f._skill = _skills[kind];
            f._skill_en = kind;
            f._speed = 2;
            // _build_time cycles 3, 4, 5, 6 over the sixteen fighters; fighter 6 (i = 5) gets 3 +
            // 1 = 4.
            f._build_time = 3 + i % 4;
            f._bounce = kind == "bounce";
            // Kinds missing from _reserves get 0, so their English skill text reads "skill: 0".
            float reserve = _reserves.GetValueOrDefault(kind);
            grade[] grades = f.GetComponentsInChildren<grade>();
            // Grades are taken by position, so grades[n - 1] gets grade n's numbers; grade 3, for
            // example, has hp 300, attack 60, accuracy 65, avoid 5 to 13, exp 30 and next_exp 150,
            // and grade 5 has next_exp 0.
            for (int n = 1; n <= 5; n++)
            {
                grade g = grades[n - 1];
                g._hp = 100 * n;
                g._attack = 20 * n;
                g._attack_speed = 100;
                g._accuracy = 50 + 5 * n;
                g._avoid_min = 5;
                g._avoid_max = 10 + n;
                g._exp = 10 * n;
                g._next_exp = n < 5 ? 50 * n : 0;
                g._reserve = reserve;
                g._skill_exp = "技能：" + reserve;
                g._skill_exp_en = "skill: " + reserve;
            }

            // Assembly.GetType returns null for a name with no type, so such kinds fall back to
            // melee.
            Type script = typeof(fighter).Assembly.GetType(kind) ?? typeof(melee);
            Component k = gb.AddComponent(script);
            set(k, "_attack_delay", 0.2f);
            set(k, "_attack_distance", script == typeof(melee) ? 1.5f : 6f);
            // Melee fighters get the shared sword with _weapen_n 1, and the check below sets a
            // flag named after the kind, such as _hammer, only where melee has that field.
            if (script == typeof(melee))
            {
                f._weapens = sword;
                f._weapen_n = 1;
                if (k.GetType().GetField("_" + kind) != null)
                    set(k, "_" + kind, true);
            }
            else
            {
                // Ranged fighters get a child weapen_tra at local (0, 1, 0.5); sorceress gets the
                // hoop, mage the magic and every other ranged kind the arrow.
                GameObject tra = make("weapen_tra", gb);
                tra.transform.localPosition = new Vector3(0, 1, 0.5f);
                set(k, "_weapen_tra", tra.transform);
                set(k, "_weapen", kind == "sorceress" ? hoop : kind == "mage" ? magic : arrow);
            }
            // Prefab and icon share index i, so icon i pairs with fighter i.
            list._flighters[i] = gb;
            list._flighters_png[i] = png("fighter" + (i + 1));
        }
        // Callers get the list's object, while the prefabs hang under the separate inactive
        // holder.
        return list.gameObject;
    }
}
