/*
 * drives the whole game as a player would, through host clicks and timed waits and the play
 * helpers, then checks PlayerPrefs, which pages are active, sprite names, texts and how often each
 * sound played. Each test begins with play.new_game, which clears the save, resets the game_common
 * statics and restarts the host. This keeps a test from depending on the ones before it. Waits of
 * 1 s let a page slide finish. Waits of 3 s plus two frames cover the loading screen and the scene
 * load that follows it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// one test a job of shared/jobs.md, through the host's scenes: clicks and frames
public class job_tests
{
    [Fact]
    public void first_run_makes_a_new_save_and_opens_page_1_or_page_2_after_a_battle()
    {
        play.new_game();
        // a new save has every fighter at grade 1, only level 1 of 90 open, no exp and no saved
        // line-ups; language 2 gives the Chinese texts the later tests expect.
        Assert.Equal(new string('1', 16), PlayerPrefs.GetString("fighters_grades"));
        Assert.Equal("1" + new string('0', 89), PlayerPrefs.GetString("levels"));
        Assert.Equal(0, PlayerPrefs.GetInt("exp"));
        Assert.Equal(new string('0', 540), PlayerPrefs.GetString("levels_fighters"));
        Assert.Equal(2, PlayerPrefs.GetInt("language"));
        Assert.True(play.active("page1"));
        Assert.False(play.active("page2"));

        // exp is set before host.start and is still 7 afterwards, so a restart keeps an existing
        // save, and _return_flag 2 makes the menu open on page 2.
        PlayerPrefs.SetInt("exp", 7);
        game_common._return_flag = 2;
        host.start();
        host.wait(1);
        Assert.False(play.active("page1"));
        Assert.True(play.active("page2"));
        Assert.Equal(7, PlayerPrefs.GetInt("exp"));
    }

    [Fact]
    public void a_page_button_slides_its_page_in_and_the_others_out()
    {
        play.new_game();
        host.click("bn_levels");
        // at 0.2 s the slide is still under way: page 2 is between -0.9 and -0.1, and neither page
        // counts as active yet.
        host.wait(0.2f);
        Assert.Equal(1, play.sound(0));
        float x = host.find("page2_gui1").GetComponent<gui_base>()._x;
        Assert.InRange(x, -0.9f, -0.1f);
        Assert.False(play.active("page1"));
        Assert.False(play.active("page2"));

        host.wait(1);
        // when the slide is done, the new page sits at x 0 and the old one has moved out to x 1.
        Assert.Equal(0, host.find("page2_gui1").GetComponent<gui_base>()._x);
        Assert.Equal(1, host.find("page1_gui2").GetComponent<gui_base>()._x);
        Assert.True(play.active("page2"));

        host.click("bn_back2");
        host.wait(1);
        Assert.True(play.active("page1"));
        Assert.Equal("欢迎加qq群 123456789", play.text("qq"));
    }

    [Fact]
    public void a_level_group_shows_its_thirty_levels_and_an_open_level_opens_page_4()
    {
        play.new_game();
        // characters 1 and 31 are '1', so only levels 1 and 31 are open.
        PlayerPrefs.SetString("levels", "1" + new string('0', 29) + "1" + new string('0', 59));
        host.click("bn_levels");
        host.wait(1);
        Assert.Equal("open", play.sprite("level1"));
        Assert.Equal("closed", play.sprite("level2"));
        // a closed level only plays sound 1 and opens nothing.
        host.click("level2");
        Assert.Equal(1, play.sound(1));

        host.click("levels2");
        // after group 2 is chosen, the first button stands for level (2 - 1) * 30 + 1 = 31.
        Assert.Equal(31, host.find("level1").GetComponent<level_button>()._n);
        Assert.Equal("open", play.sprite("level1"));
        Assert.Equal("group_chosen", play.sprite("levels2"));
        Assert.Equal("group", play.sprite("levels1"));
        host.click("level1");
        host.wait(1);
        // opening a level sets _level_n to the button's _n and brings in page 4.
        Assert.Equal(31, game_common._level_n);
        Assert.True(play.active("page4"));
    }

    [Fact]
    public void a_fighter_icon_shows_that_fighter_at_its_grade_in_the_save_language()
    {
        play.new_game();
        // the fifth character gives fighter 5 grade 2, while the rest stay at 1.
        PlayerPrefs.SetString("fighters_grades", "1111211111111111");
        host.click("bn_fighters");
        host.wait(1);
        host.click("show5");
        // the count is 2 because the page button also plays sound 0.
        Assert.Equal(2, play.sound(0));
        Assert.True(play.active("model5"));
        Assert.False(play.active("model1"));
        Assert.Equal("战士5", play.text("name"));
        Assert.Equal("生命值：200", play.text("hp"));
        Assert.Equal("技能：血红", play.text("skill"));
        Assert.Equal("grade2", play.sprite("grade_show5"));
        Assert.Equal("grade1", play.sprite("grade_show1"));
        Assert.Equal(1, host.find("exp_bar").GetComponent<Image>().fillAmount);

        // a language change only takes effect after the host restarts, so the page is opened
        // again.
        PlayerPrefs.SetInt("language", 1);
        host.start();
        host.click("bn_fighters");
        host.wait(1);
        host.click("show5");
        Assert.Equal("fighter 5", play.text("name"));
        Assert.Equal("hp：200", play.text("hp"));
    }

    [Fact]
    public void upgrading_spends_the_exp_with_enough_refuses_without_and_stops_at_grade_5()
    {
        play.new_game();
        PlayerPrefs.SetInt("exp", 60);
        host.click("bn_fighters");
        host.wait(1);
        // with no icon clicked, the first fighter is selected; going from grade 1 to 2 costs 50,
        // so 60 exp leaves 10.
        host.click("bn_grade");
        host.wait(0.2f);
        Assert.Equal(1, play.sound(3));
        Assert.Equal(2, game_common.get_grade(0));
        Assert.Equal(10, PlayerPrefs.GetInt("exp"));
        Assert.Equal("grade2", play.sprite("grade_show1"));
        Assert.Equal("经验值：10", play.text("exp_text"));

        // 10 exp is not enough, so the press only plays sound 1.
        host.click("bn_grade");
        host.wait(0.2f);
        Assert.Equal(1, play.sound(1));
        Assert.Equal(2, game_common.get_grade(0));

        // a second press before page 3 is refreshed spends nothing
        PlayerPrefs.SetInt("exp", 110);
        // two quick presses on fighter 2 with 110 exp make one upgrade, 110 - 50 = 60.
        host.click("show2");
        host.click("bn_grade");
        host.click("bn_grade");
        host.wait(0.2f);
        Assert.Equal(2, game_common.get_grade(1));
        Assert.Equal(60, PlayerPrefs.GetInt("exp"));

        // grade 4 to 5 costs 200, so 1000 exp leaves 800; after that "max" is shown and the button
        // takes no more clicks.
        PlayerPrefs.SetString("fighters_grades", "4111111111111111");
        PlayerPrefs.SetInt("exp", 1000);
        host.click("show1");
        host.click("bn_grade");
        host.wait(0.2f);
        Assert.Equal(5, game_common.get_grade(0));
        Assert.Equal(800, PlayerPrefs.GetInt("exp"));
        Assert.True(play.active("max"));
        Assert.False(host.click("bn_grade"));
    }

    [Fact]
    public void page_4_shows_the_computers_three_and_picks_fill_the_players_three()
    {
        play.new_game();
        play.open_level(1);
        Assert.Equal(new[] { "fighter14", "fighter1", "fighter4" }, new[] { play.sprite("ai1"), play.sprite("ai2"), play.sprite("ai3") });
        // the slot sprites come from level_information: fighters 14, 1, 4 at grade 1, with the
        // player's slots empty.
        Assert.Equal("grade1", play.sprite("ai_grade1"));
        Assert.Equal("none", play.sprite("player1"));
        // pick14 is dimmed to alpha 0.2, and clicking it only plays sound 1.
        Assert.Equal(0.2f, host.find("pick14").GetComponent<Image>().color.a);
        host.click("pick14");
        Assert.Equal(1, play.sound(1));

        host.click("pick2");
        host.click("pick3");
        // picking fighter 2 a second time is refused with sound 1, and begin stays hidden until
        // all three slots are filled.
        host.click("pick2");
        Assert.Equal(2, play.sound(1));
        Assert.True(play.active("unbegin"));
        Assert.False(play.active("bn_begin"));
        host.click("pick5");
        Assert.Equal(new[] { "fighter2", "fighter3", "fighter5" }, new[] { play.sprite("player1"), play.sprite("player2"), play.sprite("player3") });
        Assert.Equal("grade1", play.sprite("player_grade3"));
        Assert.True(play.active("bn_begin"));
        Assert.False(play.active("unbegin"));

        // with all three slots full, a new pick replaces the first slot.
        host.click("pick6");
        Assert.Equal("fighter6", play.sprite("player1"));
    }

    [Fact]
    public void begin_saves_the_line_up_shows_the_loading_screen_and_loads_the_levels_scene()
    {
        play.new_game();
        play.open_level(1);
        host.click("pick2");
        host.click("pick3");
        host.click("pick16");
        host.click("bn_begin");
        Assert.Equal(1, play.sound(4));
        // level 1 takes the first six characters: 02, 03, 16.
        Assert.StartsWith("020316", PlayerPrefs.GetString("levels_fighters"));
        Assert.True(play.active("read"));
        Assert.True(play.active("read_fighter"));
        Assert.False(play.active("ui"));
        Assert.False(play.active("fighter"));

        // the loading screen stays at least 3 s, its bar held back to the time gone
        host.wait(1);
        // after 1 s the bar is near 1/3, held to the time gone out of 3 s.
        Assert.Equal("menu", Application.loadedLevelName);
        Assert.InRange(host.find("read").GetComponent<UnityEngine.UI.Image>().fillAmount, 0.3f, 0.35f);
        host.wait(2 + 2 * host._frame);
        Assert.Equal("scene5", Application.loadedLevelName);
        // the names are sorted as strings, so fighter16 comes before fighter2.
        Assert.Equal(new[] { "fighter16(Clone)", "fighter2(Clone)", "fighter3(Clone)" }, play.side("fighter2").Select(f => f.name).OrderBy(n => n));
    }

    [Fact]
    public void challenge_is_refused_below_grade_5_and_else_loads_six_random_fighters()
    {
        play.new_game();
        // new-save grades are all 1, so the challenge shows the refusal text and _challenge stays
        // false.
        host.click("bn_challenge");
        Assert.Equal(1, play.sound(1));
        Assert.True(play.active("text"));
        Assert.Equal("所有战士必须升级到5级", play.text("text"));
        Assert.False(game_common._challenge);

        PlayerPrefs.SetString("fighters_grades", new string('5', 16));
        PlayerPrefs.SetString("levels_fighters", "020305" + new string('0', 534));
        host.click("bn_challenge");
        Assert.True(game_common._challenge);
        // the challenge does not overwrite the line-up saved for level 1.
        Assert.StartsWith("020305", PlayerPrefs.GetString("levels_fighters"));
        Assert.False(play.active("fighter"));
        Assert.Equal(6, game_common._fighters.Distinct().Count(n => n >= 1 && n <= 16));
        Assert.Contains(game_common._scene, Enumerable.Range(1, 10).Select(n => "scene" + n));
        host.wait(3 + 2 * host._frame);
        Assert.Equal(game_common._scene, Application.loadedLevelName);
        // the tag fighter1 side gets the first three of _fighters and the fighter2 side gets the
        // last three, matching get_levels_fighters in a challenge.
        Assert.Equal(game_common._fighters.Take(3).Select(n => "fighter" + n + "(Clone)").OrderBy(n => n), play.side("fighter1").Select(f => f.name).OrderBy(n => n));
        Assert.Equal(game_common._fighters.Skip(3).Select(n => "fighter" + n + "(Clone)").OrderBy(n => n), play.side("fighter2").Select(f => f.name).OrderBy(n => n));
        Assert.All(play.side("fighter1"), f => Assert.Equal(500, f._hp_n));

        // once it is over, a level shows its own line-up again
        play.fight_on();
        host.wait(1);
        // the battle returns to page 2, so the level button can be clicked without opening the
        // page first.
        host.click("level1");
        host.wait(1);
        Assert.Equal(new[] { "fighter2", "fighter3", "fighter5" }, new[] { play.sprite("player1"), play.sprite("player2"), play.sprite("player3") });
    }

    [Fact]
    public void both_sides_fight_on_their_own_until_one_is_gone_and_kills_give_exp()
    {
        play.new_game();
        play.begin(1, 2, 3, 5);
        Vector3 start = play.side("fighter2")[0].transform.position;
        Assert.Equal(3, play.side("fighter1").Length);
        bool moved = false, hit = false, body = false, weapon = false;
        // runs at most 3600 frames, stopping once the battle returns to the menu.
        for (int i = 0; i < 3600 && Application.loadedLevelName != "menu"; i++)
        {
            // both sides are read before the frame; a fighter destroyed during it turns null, and
            // only that frame may add exp.
            fighter[] ai = play.side("fighter1");
            fighter[] player = play.side("fighter2");
            int exp = GameObject.Find("Main Camera").GetComponent<game_main>()._exp_n;
            host.wait(host._frame);
            if (Application.loadedLevelName == "menu")
                break;
            int gained = GameObject.Find("Main Camera").GetComponent<game_main>()._exp_n - exp;
            // exp rises in steps of 10, and only in a frame where a computer fighter was
            // destroyed.
            Assert.True(gained % 10 == 0 && (gained > 0) == ai.Any(f => f == null));
            moved |= player.Any(f => f != null && f.transform.position.z > start.z + 1);
            hit |= player.Concat(ai).Any(f => f != null && f._hp < f._hp_n) && GameObject.Find("hurt_text(Clone)") != null;
            body |= GameObject.Find("body(Clone)") != null;
            weapon |= GameObject.Find("sword(Clone)") != null;
        }
        Assert.Equal("menu", Application.loadedLevelName);
        Assert.True(moved && hit && body && weapon);

        // a fighter hit twice in the frame it dies dies once
        fighter killer = play.arena(1, 1);
        fighter dying = play.side("fighter1")[0];
        dying._hp = 5;
        dying.hurt(killer.gameObject, 10, 100, false, false);
        dying.hurt(killer.gameObject, 10, 100, false, false);
        // the second hit on a dead fighter adds no exp and leaves no second body.
        Assert.Equal(10, GameObject.Find("Main Camera").GetComponent<game_main>()._exp_n);
        Assert.Single(engine.objects, gb => gb.name == "body(Clone)");
    }

    [Fact]
    public void a_win_opens_the_next_level_and_adds_the_exp_a_loss_does_neither()
    {
        play.new_game();
        // the first five fighters are at grade 5, so 2, 3 and 5 should win level 1.
        PlayerPrefs.SetString("fighters_grades", "5555511111111111");
        play.begin(1, 2, 3, 5);
        int exp = play.fight_on();
        // three kills at 10 exp each give at least 30 exp, and since the save started at 0 the
        // saved exp equals the battle's.
        Assert.True(exp >= 30);
        Assert.Equal(exp, PlayerPrefs.GetInt("exp"));
        Assert.Equal("110", PlayerPrefs.GetString("levels").Substring(0, 3));
        host.wait(1);
        Assert.True(play.active("page2"));
        Assert.Equal("open", play.sprite("level2"));

        PlayerPrefs.SetString("levels", new string('1', 89) + "0");
        // grade-1 fighters at level 89 are expected to lose: level 90 stays closed and the exp
        // stays the same.
        play.begin(89, 7, 8, 9);
        play.fight_on();
        Assert.Equal(new string('1', 89) + "0", PlayerPrefs.GetString("levels"));
        Assert.Equal(exp, PlayerPrefs.GetInt("exp"));
        host.wait(1);
        Assert.True(play.active("page2"));
    }

    [Fact]
    public void effects_damage_numbers_bodies_spinner_music_and_language()
    {
        play.new_game();
        // the menu starts one music track, and title and buttons follow language 2.
        Assert.Equal(1, host.find("music").GetComponent<game_music>()._au.Sum(a => a.play_count));
        Assert.Equal("title_zh", play.sprite("title"));
        Assert.Equal("关卡", play.text("bn_levels"));
        host.find("read_fighter").SetActive(true);
        host.wait(0.5f);
        // the loading spinner turns while it is active, so after 0.5 s its rotation is no longer
        // the identity.
        Assert.NotEqual(1, host.find("read_fighter").transform.rotation.w, 3);

        fighter player = play.arena(1, 1);
        fighter ai = play.side("fighter1")[0];
        ai.hurt(player.gameObject, 10, 100, false, false);
        player.hurt(ai.gameObject, 10, 100, false, false);
        ai.dead(player.transform.position);
        hurt_text[] texts = engine.objects.Where(gb => gb.name == "hurt_text(Clone)").Select(gb => gb.GetComponent<hurt_text>()).ToArray();
        // one damage number rises in green and the other sinks in red; at 0.6 s both are fading,
        // with alpha between 0.3 and 0.5.
        hurt_text up = texts.Single(t => t._direct), down = texts.Single(t => !t._direct);
        float up_y = up._y, down_y = down._y;
        host.wait(0.6f);
        Assert.True(up._y > up_y && down._y < down_y);
        Assert.Equal(1, up.GetComponent<Text>().color.g);
        Assert.Equal(1, down.GetComponent<Text>().color.r);
        Assert.InRange(up.GetComponent<Text>().color.a, 0.3f, 0.5f);
        body body = GameObject.Find("body(Clone)").GetComponent<body>();
        Assert.False(body._blood.activeInHierarchy);

        // at 3.2 s the numbers are gone and the body still rests at y 0.
        host.wait(2.6f);
        Assert.True(up == null && down == null);
        Assert.Equal(0, body.transform.position.y);
        // by 5.6 s the body has sunk below ground, and by 7.2 s it has been destroyed.
        host.wait(2.4f);
        Assert.True(body.transform.position.y < 0);
        host.wait(1.6f);
        Assert.True(body == null);
    }
}
