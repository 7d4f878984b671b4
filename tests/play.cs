using System.Linq;
using UnityEngine;

// the host's scenes and frames, as a player meets them
static class play
{
    /// <summary>
    /// the scenes are registered before the first call into play
    /// </summary>
    static play() { scenes.register(); }

    // a first run: a new save and the menu
    public static void new_game()
    {
        // an empty PlayerPrefs makes start write a new save
        PlayerPrefs.DeleteAll();
        // return flag 1 opens page 1; 2 opens page 2
        game_common._return_flag = 1;
        game_common._challenge = false;
        game_common._levels_n = 0;
        game_common._level_n = 1;
        host.start();
    }

    public static int sound(int f_n) => GameObject.Find("sound").GetComponent<sound>()._sound[f_n].play_count;
    public static bool active(string f_name) => host.find(f_name).activeInHierarchy;
    public static string text(string f_name) => host.find(f_name).GetComponent<UnityEngine.UI.Text>().text;
    public static string sprite(string f_name) => host.find(f_name).GetComponent<UnityEngine.UI.Image>().sprite.name;
    public static fighter[] side(string f_tag) => GameObject.FindGameObjectsWithTag(f_tag).Select(gb => gb.GetComponent<fighter>()).ToArray();

    // page 4 of a level: opens the level's group and the level
    public static void open_level(int f_level)
    {
        host.click("bn_levels");
        host.wait(1);
        // level n is in group (n-1)/30+1 at button (n-1)%30+1: level 31 is group 2, button 1
        host.click("levels" + ((f_level - 1) / 30 + 1));
        host.click("level" + ((f_level - 1) % 30 + 1));
        host.wait(1);
    }

    // a level begun with the player's three
    public static void begin(int f_level, params int[] f_picks)
    {
        open_level(f_level);
        foreach (int n in f_picks)
            host.click("pick" + n);
        host.click("bn_begin");
        // the loading screen holds 3 s, and two frames more let the scene load
        host.wait(3 + 2 * host._frame);
    }

    // runs the battle until the menu is back; gives the exp that the battle had earned
    public static int fight_on()
    {
        int exp = 0;
        for (int i = 0; i < 3600 && Application.loadedLevelName != "menu"; i++)
        {
            // read before each frame, so the value returned is the one of the last frame before
            // the menu, while the battle's count still stands
            exp = GameObject.Find("Main Camera").GetComponent<game_main>()._exp_n;
            host.wait(host._frame);
        }
        return exp;
    }

    // a battle of one player's fighter against three of the computer's that stand still, take every hit, live on and do no harm
    public static fighter arena(int f_player, int f_ai)
    {
        new_game();
        // the player's fighter three times at level 1, then zeros up to 540 digits
        PlayerPrefs.SetString("levels_fighters", f_player.ToString("00") + f_player.ToString("00") + f_player.ToString("00") + new string('0', 534));
        for (int i = 0; i < 3; i++)
        {
            // set directly, so the level's own line-up is not used
            game_common._ai_fighters[i] = f_ai;
            game_common._ai_grades[i] = 1;
        }
        Application.LoadLevelAsync("scene1");
        host.wait(3 * host._frame);
        fighter[] player = side("fighter2");
        // two of the player's three are destroyed so that one fights alone
        Object.Destroy(player[1].gameObject);
        Object.Destroy(player[2].gameObject);
        foreach (fighter f in side("fighter1"))
        {
            f._speed = 0;
            f._avoid_min = f._avoid_max = -100;
            f._hp = f._hp_n = 100000;
            f._attack = 0;
        }
        // Destroy takes effect only at the end of the frame, so one frame passes before the
        // player's side is used
        host.wait(host._frame);
        return player[0];
    }
}
