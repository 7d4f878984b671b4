/*
 * Drives battles frame by frame through the host and checks damage and skills by the hp the
 * computer's fighters lose. hits reads each fighter's hp around every frame and keeps only frames
 * with a change, so the tests compare per-frame losses. game_common's statics outlive a test, so
 * the tests that set the challenge flag clear it again themselves.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// the rules of a battle: fighter.hurt, the melee skills, the bullets, the end of a challenge
public class battle_tests
{
    // the hp that the computer's fighters lost, one row a frame in which any was hit
    static List<float[]> hits(float f_seconds)
    {
        fighter[] ai = play.side("fighter1");
        var rows = new List<float[]>();
        // Twenty seconds gives 600 frames of 1/30 s; a heal in a frame shows as a negative loss.
        for (int i = 0; i < f_seconds / host._frame; i++)
        {
            float[] hp = ai.Select(f => f._hp).ToArray();
            host.wait(host._frame);
            float[] lost = ai.Select((f, n) => hp[n] - f._hp).ToArray();
            if (lost.Any(d => d != 0))
                rows.Add(lost);
        }
        return rows;
    }

    [Fact]
    public void accuracy_against_dodge_decides_a_hit_unless_a_hoop_made_the_target_undodging()
    {
        fighter player = play.arena(1, 1);
        fighter ai = play.side("fighter1")[0];
        ai._avoid_min = 0;
        ai._avoid_max = 100;
        for (int i = 0; i < 20; i++)
            Assert.Equal(0, ai.hurt(player.gameObject, 10, 30, false, true));
        Assert.Equal("闪避", GameObject.Find("hurt_text(Clone)").GetComponent<UnityEngine.UI.Text>().text);
        for (int i = 0; i < 20; i++)
            Assert.Equal(10, ai.hurt(player.gameObject, 10, 91, false, true));

        jingu hoop = Object.Instantiate(host.find("hoop"), ai.transform.position + new Vector3(0, 0.6f, 0), Quaternion.identity).GetComponent<jingu>();
        hoop._target = ai.gameObject;
        hoop._attack = 10;
        host.wait(host._frame);
        // After one frame the hoop is destroyed and so compares equal to null. The range allows
        // _un_avoid_n to have run a little below 3 already.
        Assert.True(hoop == null);
        Assert.InRange(ai._un_avoid_n, 2.9f, 3);
        Assert.Equal(10, ai.hurt(player.gameObject, 10, 30, false, true));
    }

    [Fact]
    public void in_a_challenge_the_computers_fighters_take_less_damage()
    {
        fighter player = play.arena(1, 1);
        fighter ai = play.side("fighter1")[0];
        player._avoid_min = player._avoid_max = -100;
        game_common._challenge = true;
        // A 100 hit on the computer's fighter counts 99 in a challenge, while its 50 hit on the
        // player stays 50.
        Assert.Equal(99, ai.hurt(player.gameObject, 100, 50, false, true), 3);
        Assert.Equal(50, player.hurt(ai.gameObject, 50, 50, false, true), 3);
        game_common._challenge = false;
    }

    [Fact]
    public void a_bouncing_fighter_returns_part_of_a_melee_hit_only()
    {
        fighter player = play.arena(1, 7);
        fighter ai = play.side("fighter1")[0];
        ai.hurt(player.gameObject, 50, 50, false, true, true);
        Assert.Equal(85, player._hp, 3);
        ai.hurt(player.gameObject, 50, 50, false, true, false);
        Assert.Equal(85, player._hp, 3);
    }

    [Fact]
    public void melee_skills_double_hammer_area_lifesteal_and_faster_when_outnumbered()
    {
        play.arena(2, 1);
        // Each frame's total is 20 or 40, and both occur in twenty seconds; a doubled hit shows as
        // 40 in one frame.
        Assert.Equal(new float[] { 20, 40 }, hits(20).Select(h => h.Sum()).Distinct().OrderBy(d => d));

        play.arena(3, 1);
        // Every hit sums to 20 + 100000 × 0.1 = 10020, to one decimal.
        Assert.All(hits(6), h => Assert.Equal(20 + 100000 * 0.1f, h.Sum(), 1));

        play.arena(4, 1);
        foreach (fighter f in play.side("fighter1"))
            f.transform.position = new Vector3(0, 0, 5);
        List<float[]> area = hits(6);
        Assert.NotEmpty(area);
        Assert.All(area, h => Assert.Equal(new float[] { 20, 20, 20 }, h));

        fighter red = play.arena(5, 1);
        red._hp = 50;
        // Waits at most 300 frames, ten seconds, for the first hit, after which the attacker is 10
        // hp up from 50.
        for (int i = 0; i < 300 && play.side("fighter1").All(f => f._hp == f._hp_n); i++)
            host.wait(host._frame);
        Assert.Equal(60, red._hp);
        hits(10);
        Assert.Equal(100, red._hp);

        play.arena(6, 1);
        int fast = hits(10).Count;
        play.arena(1, 1);
        int plain = hits(10).Count;
        // Over the same ten seconds, arena(6, 1) must land hits in more than 1.5 times as many
        // frames as arena(1, 1).
        Assert.True(fast > plain * 1.5, fast + " against " + plain);
    }

    [Fact]
    public void a_multi_shot_fires_its_count_of_arrows_at_the_target_and_its_neighbours()
    {
        play.arena(10, 1);
        fighter[] ai = play.side("fighter1");
        for (int i = 0; i < 3; i++)
            ai[i].transform.position = new Vector3(-1 + 0.5f * i, 0, 5);
        int most = 0;
        for (int i = 0; i < 300; i++)
        {
            host.wait(host._frame);
            // Counts the arrow clones alive at once; the busiest frame must hold exactly two.
            most = System.Math.Max(most, engine.objects.Count(gb => gb.name == "arrow(Clone)"));
        }
        Assert.Equal(2, most);
    }

    [Fact]
    public void a_chain_hops_its_count_of_times_to_fighters_nearby_with_a_part_of_their_attack()
    {
        play.arena(11, 1);
        foreach (fighter f in play.side("fighter1"))
            f._attack = 10;
        for (int i = 0; i < 300 && GameObject.Find("magic(Clone)") == null; i++)
            host.wait(host._frame);
        // Over 1.5 s the frames with a hit sum to 20, then 3 and 3: two hops, each 3 against the
        // attack of 10 set above.
        Assert.Equal(new float[] { 20, 3, 3 }, hits(1.5f).Select(h => (float)System.Math.Round(h.Sum(), 3)));
    }

    [Fact]
    public void a_won_challenge_gives_no_exp_and_opens_no_level()
    {
        play.arena(1, 1);
        game_common._challenge = true;
        foreach (fighter f in play.side("fighter1"))
            f.dead(new Vector3());
        Assert.Equal(0, GameObject.Find("Main Camera").GetComponent<game_main>()._exp_n);
        host.wait(3 * host._frame);
        Assert.Equal("menu", Application.loadedLevelName);
        // Only the first of the 90 level flags is open, as before the battle.
        Assert.Equal("1" + new string('0', 89), PlayerPrefs.GetString("levels"));
        Assert.Equal(0, PlayerPrefs.GetInt("exp"));
        game_common._challenge = false;
    }
}
