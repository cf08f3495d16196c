// One test for each thing that the game sets out to do.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a new process through Play (Boot, Launch or Later), drives it only with the
/// host's typed commands, then reads the game's static fields, the saved ints and the texts the GUI
/// drew; tests run one at a time because they share that static state and one prefs file.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Read afresh on each use, so a count taken before a command does not follow later changes.
    /// </summary>
    static int Enemies => AllGame.current._listEnemy.Count;
    static int Units => AllGame.current._listPlayer.Count;
    /// <summary>
    /// True while the Sound object's AudioSource plays; the pause menu's Music toggle is expected
    /// to stop it.
    /// </summary>
    static bool MusicPlays => Sound.Instance.GetComponent<AudioSource>().isPlaying;

    [Fact]
    public void Logo_signs_in_and_opens_GamePlay_after_4_seconds()
    {
        Play.Boot();
        Assert.Contains("GooglePlay.LoginGooglePlay()", Engine.events);
        Play.Do("wait 3.9");
        Assert.Equal("Logo", Engine.scene);
        Play.Do("wait 0.2");
        Assert.Equal("GamePlay", Engine.scene);
    }

    [Fact]
    public void First_launch_saves_10_diamonds_and_starts_the_tutorial_on_the_worker_icon()
    {
        Play.Launch();
        // A first launch writes each int with its check value: Diamon 10 pairs with DiamonEx 10 +
        // _Int.rad, and the best level 0 with ScoreEx _Int.rad alone.
        Assert.Equal(10, Play.Saved("Diamon"));
        Assert.Equal(10 + _Int.rad, Play.Saved("DiamonEx"));
        Assert.Equal(_Int.rad, Play.Saved("ScoreEx"));
        Assert.Equal(2, PlayGame._tutorial);
        Assert.True(Play.Active("Icon1_1") && Play.Active("Icon1_9"));
        // The tutorial pointer must sit exactly on the worker icon, compared as whole Vector3
        // values.
        Assert.Equal(GameObject.Find("Icon1_9").transform.position, GameObject.Find("TayTutorial").transform.position);
        Assert.True(Play.Shows("Buy worker to get Gold. Cooldown will increase after earch."));
    }

    [Fact]
    public void Later_launch_loads_diamonds_and_best_level_and_counts_the_run()
    {
        // The check values equal value + _Int.rad, so the save loads; the saved T17 of 3 becomes 4
        // on this launch, and the tutorial is skipped (state 100).
        Play.Launch("T17=3", "Diamon=25", "DiamonEx=" + (25 + _Int.rad), "Score=4", "ScoreEx=" + (4 + _Int.rad));
        Assert.Equal(25, PlayGame._Diamon.Get());
        Assert.Equal(4, PlayGame._HightLevel.Get());
        Assert.False(_Int.Hack);
        Assert.Equal(4, Play.Saved("T17"));
        Assert.Equal(100, PlayGame._tutorial);
        Assert.False(Play.Active("TayTutorial"));
        Assert.True(Play.Shows("25"));
    }

    [Fact]
    public void Tutorial_runs_worker_unit_placing_upgrade_popup_then_ends_and_saves_the_run()
    {
        Play.Launch();
        // Each step moves the tutorial counter on by one: worker 2→3, unit icon 3→4, placing 4→5,
        // upgrade popup 5→6; closing the popup jumps it to 100.
        Play.Do("tap Icon1_9");
        Assert.Equal(3, PlayGame._tutorial);
        Assert.Equal(1, PlayGame._numberWorker);
        Play.Do("tap Icon1_1");
        Assert.Equal(4, PlayGame._tutorial);
        Play.Do("drag 2 0");
        Assert.Equal(5, PlayGame._tutorial);
        Assert.Equal(1, Units);
        Play.Do("tap Icon_Update");
        Assert.Equal(6, PlayGame._tutorial);
        Assert.True(Play.Active("bg_update"));
        // T17 is written only when the tutorial ends, and then as 1.
        Assert.Equal(0, Play.Saved("T17"));
        Play.Do("tap IconClose");
        Assert.Equal(100, PlayGame._tutorial);
        Assert.Equal(1, Play.Saved("T17"));
        Assert.False(Play.Active("bg_update") || Play.Active("TayTutorial"));
    }

    [Fact]
    public void IconMain_hides_and_shows_the_unit_icons_and_the_worker_icon()
    {
        Play.Later();
        // These five icons are toggled together by IconMain; Icon1_5 is expected to stay hidden
        // throughout.
        string[] icons = { "Icon1_1", "Icon1_2", "Icon1_3", "Icon1_4", "Icon1_9" };
        Assert.All(icons, name => Assert.True(Play.Active(name)));
        Play.Do("tap IconMain");
        Assert.All(icons, name => Assert.False(Play.Active(name)));
        Play.Do("tap IconMain");
        Assert.All(icons, name => Assert.True(Play.Active(name)));
        Assert.False(Play.Active("Icon1_5"));
    }

    [Fact]
    public void A_worker_costs_gold_starts_a_cooldown_and_brings_gold_from_the_mine()
    {
        Play.Later();
        Play.Do("tap Icon1_9");
        // A later launch starts with 2000 gold; a worker costs Define._CostWorker and brings
        // Define._GoldWorker back within 8 seconds.
        Assert.Equal(2000 - Define._CostWorker, PlayGame._Gold.Get());
        Assert.Equal(1, PlayGame._numberWorker);
        // The cooldown starts at its full value, and at most 0.1 s may have run off before the
        // check.
        Assert.InRange(PlayGame._coodDownIcon[6], Define._CoolDown[6] - 0.1f, Define._CoolDown[6]);
        Play.Do("wait 8");
        Assert.Equal(2000 - Define._CostWorker + Define._GoldWorker, PlayGame._Gold.Get());
        // One gold short of a worker, the tap opens the coin shop and hires no one.
        PlayGame._Gold.Set(Define._CostWorker - 1);
        Play.Do("tap Icon1_9");
        Assert.True(Play.Active("BG_Shop_Coin"));
        Assert.Equal(1, PlayGame._numberWorker);
    }

    [Fact]
    public void Placing_units_costs_the_price_which_rises_by_10_and_only_on_the_map()
    {
        Play.Later();
        // Three units cost 300, 310 and 320, so gold ends at 2000 − 930 = 1070 and the next price
        // shown is 330.
        Play.Do("tap Icon1_1", "drag 2 0", "tap Icon1_2", "drag 3 1", "tap Icon1_3", "drag 4 -1");
        Assert.Equal(3, Units);
        Assert.Equal(2000 - 300 - 310 - 320, PlayGame._Gold.Get());
        Assert.Equal("330", GameObject.Find("CostText").GetComponent<tk2dTextMesh>().shown);
        Assert.True(PlayGame._coodDownIcon[0] > 0);
        Play.Do("tap Icon1_1");
        // Tapping a unit icon while its cooldown runs selects nothing (-1).
        Assert.Equal(-1, PlayGame._ChooseTypePlayerGP);
        // x 11 is off the map: the ring turns red, no unit is placed and the price stays 330.
        Play.Do("tap Icon1_4", "drag 11 0");
        Assert.Equal(Color.red, GameObject.Find("Ring").GetComponent<SpriteRenderer>().color);
        Assert.Equal(3, Units);
        Assert.Equal(330, PlayGame._Cost.Get());
        // At 329, one short of 330, the tap opens the coin shop.
        PlayGame._Gold.Set(329);
        Play.Do("tap Icon1_4");
        Assert.True(Play.Active("BG_Shop_Coin"));
    }

    [Fact]
    public void Waves_come_every_10_seconds_and_clearing_a_level_raises_saves_and_posts_it()
    {
        Play.Later();
        // Before the first wave the GUI draws a countdown whose text starts with Next:.
        Assert.Contains(GUI.drawn, d => d.text.StartsWith("Next:"));
        Play.Do("tap Icon1_4", "drag 9 -2", "tap Icon1_3", "drag 9 1", "tap Icon1_2", "drag 8 0");
        // No enemy at 9.5 s and enemies at 10 s: the first wave, numbered 0, arrives on the 10 s
        // mark.
        Play.Do("wait 9.5");
        Assert.Equal(0, Enemies);
        Play.Do("wait 0.5");
        Assert.Equal(0, PlayGame._wav);
        Assert.True(Enemies > 0);
        // Two Speed taps raise the time scale from 1 to 1.5, then to 2, before the long wait.
        Play.Do("tap Speed", "tap Speed", "wait 35");
        Assert.True(PlayGame._currentLevel.Get() >= 2);
        // The saved best level is 1, while the leaderboard is sent 2 and the HUD shows the current
        // level plus one.
        Assert.Equal(1, Play.Saved("Score"));
        Assert.Contains("GooglePlay.PostScore(2)", Engine.events);
        Assert.True(Play.Shows("Level: " + (PlayGame._currentLevel.Get() + 1)));
    }

    [Fact]
    public void An_enemy_reaching_the_city_opens_the_lose_screen_with_the_level_and_restart()
    {
        Play.Later();
        Play.Do("tap Speed", "tap Speed");
        // With no units, an enemy reaches the city within 25 s at double speed and the state
        // becomes 6; the ad service is held off during it.
        Play.WithoutAds("wait 25");
        Assert.Equal(6, PlayGame._stateGame);
        Assert.True(Play.Shows("Enemy in your city !") && Play.Shows("Level : 1"));
        // The button text carries a space on each side, and Click matches texts exactly.
        Play.Click(" Restart ");
        Assert.Contains("scene loaded: GamePlay", Engine.events);
        Assert.Equal(0, Enemies);
    }

    [Fact]
    public void Upgrade_popup_shows_the_chosen_type_and_plus_one_buys_a_level_for_its_units()
    {
        Play.Later();
        // Type 1 is placed and then chosen in the upgrade popup; the chosen icon turns white and
        // the others keep a tint.
        Play.Do("tap Icon1_2", "drag 2 0", "tap Icon_Update", "tap IconCung");
        Assert.Equal(1, PlayGame._IndexUpdateIcon);
        Assert.Equal(Color.white, GameObject.Find("IconCung").GetComponent<SpriteRenderer>().color);
        Assert.NotEqual(Color.white, GameObject.Find("IconLao2").GetComponent<SpriteRenderer>().color);
        Assert.Equal("Skill_1_0", GameObject.Find("Skill0").GetComponent<SpriteRenderer>().sprite.name);
        // GUI.drawn is read after a show so that its texts match the popup's present state.
        Play.Do("show");
        Assert.True(Play.Shows("Attack  :  8") && Play.Shows("1/5") && Play.Shows("500 Coin"));
        // The +1 rect is taken once and clicked one unit inside its corner, because the button
        // keeps the same text and place.
        GUI.Drawn attack = GUI.drawn.First(d => d.text == "+1");
        Play.Do($"click {attack.rect.x + 1} {attack.rect.y + 1}", "show");
        // One level costs Define._CostUpdate, and the placed unit's damage takes the level-1 value
        // from Define.PlayerSkill at once.
        Assert.Equal(2000 - 300 - Define._CostUpdate, PlayGame._Gold.Get());
        Assert.Equal(1, PlayGame._proPlayer[1][Cung._DAME].Get());
        Assert.Equal(1, PlayGame._levelSkill[1].Get());
        Assert.Equal(Define.PlayerSkill[1][1][Cung._DAME], AllGame.current._listPlayer[0]._dame);
        Assert.True(Play.Shows("+ 1") && Play.Shows("2/5") && Play.Shows("750 Coin"));
        // With no gold the click opens the coin shop and the level stays 1.
        PlayGame._Gold.Set(0);
        Play.Do($"click {attack.rect.x + 1} {attack.rect.y + 1}");
        Assert.True(Play.Active("BG_Shop_Coin"));
        Assert.Equal(1, PlayGame._levelSkill[1].Get());
    }

    [Fact]
    public void HUD_cycles_speed_opens_the_shops_and_counts_units_and_workers()
    {
        Play.Later();
        // Speed cycles 1 → 1.5 → 2 → 1; back at 1 the icon sprite is Speed_0.
        foreach (float scale in new[] { 1.5f, 2f, 1f })
        {
            Play.Do("tap Speed");
            Assert.Equal(scale, Time.timeScale);
        }
        Assert.Equal("Speed_0", GameObject.Find("Speed").GetComponent<SpriteRenderer>().sprite.name);
        Play.Do("tap Icon_Gold");
        Assert.True(Play.Active("BG_Shop_Coin"));
        Play.Do("tap IconCloseCoin", "tap Icon_Cash");
        Assert.True(Play.Active("BG_Shop_Cash"));
        // One worker and one unit together are shown as 2/20.
        Play.Do("tap IconCloseDiamon", "tap Icon1_9", "tap Icon1_1", "drag 2 0", "show");
        Assert.True(Play.Shows("2/20"));
    }

    [Fact]
    public void Coin_shop_turns_diamonds_into_gold_and_sends_to_the_diamond_shop_when_short()
    {
        // From 60 diamonds, CashToCoin1 trades 10 for 3000 gold and CashToCoin2 trades the other
        // 50 for 5000 more (8000); with 0 left, CashToCoin1 switches to the diamond shop.
        Play.Launch("T17=1", "Diamon=60", "DiamonEx=" + (60 + _Int.rad));
        Play.Do("tap Icon_Gold", "tap CashToCoin1");
        Assert.Equal(3000, PlayGame._Gold.Get());
        Assert.Equal(50, Play.Saved("Diamon"));
        Play.Do("tap CashToCoin2");
        Assert.Equal(8000, PlayGame._Gold.Get());
        Assert.Equal(0, Play.Saved("Diamon"));
        Play.Do("tap CashToCoin1");
        Assert.True(Play.Active("BG_Shop_Cash") && !Play.Active("BG_Shop_Coin"));
        Play.Do("tap IconCloseDiamon");
        // Closing the diamond shop returns to state 0 with no shop open.
        Assert.Equal(0, PlayGame._stateGame);
        Assert.False(Play.Active("BG_Shop_Cash"));
    }

    [Fact]
    public void Pause_menu_toggles_sound_asks_before_restart_and_exit_and_opens_the_store()
    {
        Play.Later();
        Assert.True(MusicPlays);
        Play.Do("tap Pause");
        // Clicking the label toggles the setting, after which the label reads Off.
        Play.Click("Music : On");
        Assert.False(MusicPlays);
        Play.Click("SFX : On");
        Assert.True(Play.Shows("Music : Off") && Play.Shows("SFX : Off"));
        // The rating tap opens a store-page URL.
        Play.Do("tap Rating");
        Assert.Contains(Engine.events, e => e.StartsWith("URL opened: ") && e.Contains("details?id="));
        Play.Do("tap Restart");
        Assert.True(Play.Shows("Do you want restart ?"));
        // NO leaves the pause menu (IGM) open, and YES reloads GamePlay.
        Play.Click("NO");
        Assert.True(Play.Active("IGM"));
        Play.Do("tap Restart");
        Play.Click("YES");
        Assert.Contains("scene loaded: GamePlay", Engine.events);
        Play.Do("tap Pause", "tap Exit");
        Assert.True(Play.Shows("Do you want exit ?"));
        Play.Click("YES");
        Assert.True(Engine.quit);
        // A new Launch clears Engine.quit and the events before the close-button check.
        Play.Launch("T17=1");
        Play.Do("tap Pause", "tap IconClose_IGM");
        Assert.Equal(0, PlayGame._stateGame);
        Assert.False(Play.Active("IGM"));
    }

    [Fact]
    public void Cheat_sequence_lets_level_and_gold_taps_cheat_and_shows_the_leaderboard()
    {
        Play.Later();
        Play.Do("tap Pause");
        // Five taps each on Music, Sfx, Music and Sfx, 20 in that order, turn the cheat on; after
        // that the SFX label opens the leaderboard.
        foreach (string icon in new[] { "Icon_Music", "Icon_Sfx", "Icon_Music", "Icon_Sfx" })
            for (int i = 0; i < 5; i++) Play.Do("tap " + icon);
        Assert.True(PlayGame._Cheat);
        Assert.True(Play.Shows("Cheat"));
        Play.Click("SFX : On");
        Assert.Contains("GooglePlay.ShowLeaderboardCount()", Engine.events);
        // With the cheat on, two Icon_Level taps take the level from 0 to 2 and save Score 1, and
        // Icon_Gold takes gold from 2000 to 3000.
        Play.Do("tap IconClose_IGM", "tap Icon_Level", "tap Icon_Level", "tap Icon_Gold");
        Assert.Equal(2, PlayGame._currentLevel.Get());
        Assert.Equal(1, Play.Saved("Score"));
        Assert.Equal(3000, PlayGame._Gold.Get());
    }

    [Fact]
    public void Promoted_game_panel_pays_its_reward_once_the_app_is_installed()
    {
        // DbZombieAds=1 makes the promoted-game panel reachable; the first reward click pays
        // nothing because the app is not installed.
        Play.Launch("T17=1", "DbZombieAds=1");
        Play.Do("tap FreeDiamon1");
        Assert.Equal("Maze", GameObject.Find("ImageAds").GetComponent<SpriteRenderer>().sprite.name);
        Play.Click("Get 15 Diamon");
        Assert.Equal(0, PlayGame._Diamon.Get());
        // The launch-intent lookup succeeds only while the package is in installed; the finally
        // clears that static set, so later tests start with nothing installed.
        AndroidJavaObject.installed.Add("com.example.MazeNumber");
        try
        {
            Play.Click("Get 15 Diamon");
        }
        finally
        {
            AndroidJavaObject.installed.Clear();
        }
        Assert.Equal(15, Play.Saved("Diamon"));
        // DbNumberAds=1 is saved, and a relaunch with it hides FreeDiamon1, so the reward is paid
        // once.
        Assert.Equal(1, Play.Saved("DbNumberAds"));
        Play.Do("show");
        Assert.True(Play.Shows("Got it!"));
        // IconNext moves to the next promoted game, and Ads opens its install URL.
        Play.Do("tap IconNext", "tap Ads");
        Assert.Equal("Demo2", GameObject.Find("ImageAds").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Contains("URL opened: " + SaveGame.current._NameInstall[0][2], Engine.events);
        Play.Launch("T17=1", "DbZombieAds=1", "DbNumberAds=1");
        Assert.False(Play.Active("FreeDiamon1"));
    }

    [Fact]
    public void Reaching_the_last_level_wins_and_restart_starts_again_from_level_0()
    {
        Play.Later();
        // The win needs the current level to reach Define.DataEnemy.Length * 5; one less does not
        // win.
        PlayGame._currentLevel.Set(Define.DataEnemy.Length * 5 - 1);
        Play.Do("wait 0.1");
        Assert.False(Play.Shows("YOU ARE WIN :)"));
        PlayGame._currentLevel.Set(Define.DataEnemy.Length * 5);
        Play.WithoutAds("wait 0.1");
        Assert.True(Play.Shows("YOU ARE WIN :)"));
        Assert.Equal(7, PlayGame._stateGame);
        // Restarting after a win sets _lev back to 0 and the HUD back to Level: 1.
        Play.Click(" Restart ");
        Play.Do("show");
        Assert.Equal(0, PlayGame._lev);
        Assert.True(Play.Shows("Level: 1"));
        Assert.Equal(0, PlayGame._stateGame);
    }
}
