/*
 * checks game_common's static rules directly, without scenes: each test sets the statics and
 * PlayerPrefs keys it reads, calls level_information, set_levels_fighters, get_levels_fighters or
 * game_win, then reads the result back. job_tests uses the same statics, so the tests put
 * _challenge and _levels_n back to false and 0 when done.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// the game keeps its state in statics and PlayerPrefs, as Unity does: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// the rules of game_common that the jobs rest on
public class common_tests
{
    [Fact]
    public void every_level_names_three_fighters_their_grades_and_one_of_the_ten_scenes()
    {
        for (int n = 1; n <= 90; n++)
        {
            game_common._level_n = n;
            // cleared first, so a scene left over from the level before cannot pass the Contains
            // check for this level.
            game_common._scene = "";
            game_common.level_information();
            Assert.All(game_common._ai_fighters, f => Assert.InRange(f, 1, 16));
            Assert.All(game_common._ai_grades, g => Assert.InRange(g, 1, 5));
            Assert.Contains(game_common._scene, Enumerable.Range(1, 10).Select(i => "scene" + i));
        }
        // level 1 is fixed at computer fighters 14, 1, 4 in scene5, which page 4 and the battle in
        // job_tests also expect.
        game_common._level_n = 1;
        game_common.level_information();
        Assert.Equal(new[] { 14, 1, 4 }, game_common._ai_fighters);
        Assert.Equal("scene5", game_common._scene);
    }

    [Fact]
    public void a_line_up_is_saved_as_six_digits_at_its_level_and_a_challenge_takes_the_last_three_fighters()
    {
        // 540 zeros are 90 levels of six digits, two for each of three fighters.
        PlayerPrefs.SetString("levels_fighters", new string('0', 540));
        game_common._challenge = false;
        game_common._level_n = 2;
        gui g = new GameObject().AddComponent<gui>();
        g._player_fighters = new[] { 12, 3, 16 };
        g.set_levels_fighters();
        // level 2 takes characters 6 to 11, at offset (level - 1) * 6, so 12, 3, 16 are stored as
        // 12, 03, 16.
        Assert.Equal("000000120316000000", PlayerPrefs.GetString("levels_fighters").Substring(0, 18));
        var lineup = new int[3];
        game_common.get_levels_fighters(lineup);
        Assert.Equal(new[] { 12, 3, 16 }, lineup);

        // with _challenge set, the player's three come from _fighters[3..5] and not from the save.
        game_common._challenge = true;
        game_common._fighters = new[] { 1, 2, 3, 4, 5, 6 };
        game_common.get_levels_fighters(lineup);
        Assert.Equal(new[] { 4, 5, 6 }, lineup);
        game_common._challenge = false;
    }

    [Fact]
    public void a_win_opens_the_next_level_in_any_group_and_the_last_level_opens_nothing()
    {
        // levels 1 to 61 are open and _levels_n is 2; a win at 61 sets character 62.
        PlayerPrefs.SetString("levels", new string('1', 61) + new string('0', 29));
        game_common._levels_n = 2;
        game_common._level_n = 61;
        game_common.game_win();
        Assert.Equal(new string('1', 62) + new string('0', 28), PlayerPrefs.GetString("levels"));

        // level 90 has no next character, so the string stays as it was.
        PlayerPrefs.SetString("levels", new string('1', 90));
        game_common._level_n = 90;
        game_common.game_win();
        Assert.Equal(new string('1', 90), PlayerPrefs.GetString("levels"));
        game_common._levels_n = 0;
    }
}
