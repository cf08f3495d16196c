// The rules that the game rests on, related cases together.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Sets game statics (levels, worker count, skill levels, actor fields) directly between commands
/// to reach edge cases quickly, then checks the outcome after a short wait.
/// </summary>
public class RuleTests
{
    static List<cActor> Enemies => AllGame.current._listEnemy;

    [Fact]
    public void A_save_loads_only_with_its_check_value_unless_it_is_0_or_the_first_run()
    {
        // DiamonEx 25 + _Int.rad does not match Diamon 500, so Diamon loads as -1 and _Int.Hack is
        // set; Score 0 with no ScoreEx still loads 0.
        Play.Launch("T17=1", "Diamon=500", "DiamonEx=" + (25 + _Int.rad), "Score=0");
        Assert.Equal(-1, PlayGame._Diamon.Get());
        Assert.True(_Int.Hack);
        Assert.Equal(0, PlayGame._HightLevel.Get());
        // On a first run a value loads even with no check value.
        Play.Launch();
        PlayerPrefs.SetInt("Score", 7);
        Assert.Equal(7, SaveGame.current.Loaddata("Score").Get());
        Assert.False(_Int.Hack);
    }

    [Fact]
    public void Worker_cooldown_grows_2_s_a_worker_up_to_4_workers_then_5_s_a_worker()
    {
        Play.Later();
        // With 4 workers the cooldown grows by 4 × 2 = 8 s; with 5 it grows by 5 × 5 = 25 s.
        PlayGame._numberWorker = 4;
        PlayGame.SetCoolDown(9);
        Assert.Equal(Define._CoolDown[6] + 8, PlayGame._coodDownIcon[6]);
        PlayGame._numberWorker = 5;
        PlayGame.SetCoolDown(9);
        Assert.Equal(Define._CoolDown[6] + 25, PlayGame._coodDownIcon[6]);
    }

    [Fact]
    public void A_wave_has_its_total_shared_by_types_plus_a_tenth_of_the_level_each_type_a_tier_stronger_and_a_boss_wave_one_strong_enemy()
    {
        Play.Later();
        // Level 11 reads the second row of Define._EnemyWaveLevel: each of two types gets half its
        // total plus 11 / 10 = 1, at tiers 2 and 3, three of each.
        PlayGame._currentLevel.Set(11);
        Play.Do("wait 11.5");
        Assert.Equal(2 * (Define._EnemyWaveLevel[1][0][0] / 2 + 1), Enemies.Count);
        Assert.Equal(3, Enemies.Count(e => e._Maxblood == Define.DataEnemy[2][Cung._BLOOD]));
        Assert.Equal(3, Enemies.Count(e => e._Maxblood == Define.DataEnemy[3][Cung._BLOOD]));
        Play.Later();
        // Level 2 is a boss wave: a single enemy at y 0 with tier-2 blood times Define._BossPower.
        PlayGame._currentLevel.Set(2);
        PlayGame._wav = 0;
        Play.Do("wait 10.5");
        cActor boss = Assert.Single(Enemies);
        Assert.True(boss._isBoss);
        Assert.Equal(0f, boss.transform.position.y);
        Assert.Equal(Define.DataEnemy[2][Cung._BLOOD] * Define._BossPower, boss._Maxblood);
    }

    [Fact]
    public void Cheat_sequence_starts_again_on_a_tap_out_of_turn()
    {
        Play.Later();
        Play.Do("tap Pause");
        for (int i = 0; i < 5; i++) Play.Do("tap Icon_Music");
        Assert.Equal(5, PlayGame._CheatStep);
        // A sixth Music tap is out of turn and resets the step to 0; after five Music taps, Sfx,
        // Sfx, Music resets it too.
        Play.Do("tap Icon_Music");
        Assert.Equal(0, PlayGame._CheatStep);
        for (int i = 0; i < 5; i++) Play.Do("tap Icon_Music");
        Play.Do("tap Icon_Sfx", "tap Icon_Sfx", "tap Icon_Music");
        Assert.Equal(0, PlayGame._CheatStep);
        Assert.False(PlayGame._Cheat);
    }

    [Fact]
    public void Skill_tiers_show_full_current_and_empty_tiers_and_the_next_cost()
    {
        Play.Later();
        // At skill level 7 the row reads 5/5, 3/5, 0, 0 from left to right, found by matching the
        // y of the 3/5 label.
        PlayGame._levelSkill[0].Set(7);
        Play.Do("tap Icon_Update");
        GUI.Drawn current = Play.Drawn("3/5");
        Assert.Equal(new[] { "5/5", "3/5", "0", "0" }, GUI.drawn.Where(d => d.rect.y == current.rect.y).OrderBy(d => d.rect.x).Select(d => d.text));
        Assert.True(Play.Shows(Define.PlayerSkill[0][7][Define._Cost] + " Coin"));
        Assert.Equal(Color.gray, GameObject.Find("Skill2").GetComponent<SpriteRenderer>().color);
        // At level 9 Skill2 turns white and the cost shown is the level-9 entry.
        PlayGame._levelSkill[0].Set(9);
        Play.Do("show");
        Assert.Equal(Color.white, GameObject.Find("Skill2").GetComponent<SpriteRenderer>().color);
        Assert.True(Play.Shows(Define.PlayerSkill[0][9][Define._Cost] + " Coin"));
    }

    [Fact]
    public void A_hit_takes_damage_less_armour_at_least_1_and_the_dead_leave_the_field()
    {
        Play.Later();
        // With unit 1 at x 5 and the first enemy moved to 5.5, after 1.1 s each has struck once:
        // enemy 30 − (10 − 0) = 20, unit 100 − (5 − 1) = 96.
        Play.Do("tap Icon1_1", "drag 5 0", "wait 10.3");
        cActor unit = AllGame.current._listPlayer[0], enemy = Enemies[0];
        enemy.transform.position = new Vector3(5.5f, 0f, 0f);
        Play.Do("wait 1.1");
        Assert.Equal(30 - (10 - 0), enemy._blood);
        Assert.Equal(100 - (5 - 1), unit._blood);
        // Armour 50 exceeds the unit's damage of 10, so the hit does the minimum of 1: 20 → 19.
        enemy._armor = 50;
        Play.Do("wait 1");
        Assert.Equal(19, enemy._blood);
        // A hit at 1 blood kills; the enemy leaves the list and its GameObject is deactivated.
        enemy._blood = 1;
        Play.Do("wait 1");
        Assert.DoesNotContain(enemy, Enemies);
        Assert.False(enemy.gameObject.activeSelf);
        // The same holds for a unit: the next enemy is moved beside it, and the unit dies at 1
        // blood.
        Enemies[0].transform.position = new Vector3(5.5f, 0f, 0f);
        unit._blood = 1;
        Play.Do("wait 1.1");
        Assert.Empty(AllGame.current._listPlayer);
        Assert.False(unit.gameObject.activeSelf);
    }
}
