// Stand-in for the Unity scene files: builds the Logo and GamePlay scenes in code, each object with
// the name, components, children and settings that the scripts look up, in the order they need
// (SaveGame before MyAds and PlayGame, the icons before PlayGame). Sizes and places are in world
// units; the camera shows x -6.8 to 12.8 and y -5.5 to 5.5.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Stores builders, not objects: Engine.LoadScene deletes the old scene's objects and then
    /// calls the builder, so each load makes a fresh set. Register must run before the first
    /// LoadScene, which looks the name up in Engine.scenes.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["Logo"] = () =>
        {
            // The camera is made first in each scene, so Camera.main, the first active object with
            // a Camera, finds it.
            Camera();
            Make("Logo", 0, 0, 1, 1, null, typeof(Logo));
        };
        Engine.scenes["GamePlay"] = GamePlay;
    }

    // A sprite object at an offset from its parent, with the given scripts.
    static GameObject Make(string name, float x, float y, float width, float height, GameObject parent, params Type[] scripts)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        // World position is the parent's position plus the offset, taken once at creation: Dan at
        // (-6, 2) puts Dan1 at (-6, 2.5).
        g.transform.position = (parent == null ? new Vector3() : parent.transform.position) + new Vector3(x, y);
        // Scale is the size. SpriteRenderer.bounds is one unit square at scale 1 and uses only
        // this object's own localScale, so a child's size does not follow its parent's.
        g.transform.localScale = new Vector3(width, height, 1f);
        // Every object gets a renderer, since scripts such as MyAds and ControlSkill set its
        // sprite through GetComponent<SpriteRenderer>.
        g.AddComponent<SpriteRenderer>();
        foreach (Type script in scripts) g.AddComponent(script);
        return g;
    }

    // Pool prefabs stay inactive, out of play; the pool makes active copies.
    static GameObject Prefab(string name, params Type[] scripts)
    {
        GameObject g = Make(name, 0, 0, 1, 1, null, scripts);
        // Made inactive, so LoadScene wakes none of the prefab's scripts and GameObject.Find does
        // not see it.
        g.SetActive(false);
        // The prefab's only child, so cActor.UpdateBarBlood, which scales the first child, finds
        // this bar.
        Make("Blood", 0, 0.6f, 1, 0.1f, g);
        return g;
    }

    static void Camera()
    {
        var camera = new GameObject("Main Camera");
        // With x 3 the view is centred right of the origin. At z -10, objects at z 0 come out 10
        // in front in WorldToScreenPoint. orthographicSize 5.5 gives a view 11 units high.
        camera.transform.position = new Vector3(3f, 0f, -10f);
        camera.AddComponent<Camera>().orthographicSize = 5.5f;
    }

    static void GamePlay()
    {
        Camera();
        Make("SaveGame", 0, 0, 1, 1, null, typeof(SaveGame));
        Make("AllGame", 0, 0, 1, 1, null, typeof(AllGame)).GetComponent<AllGame>().f = new Font { name = "font" };
        Sound sound = Make("Sound", 0, 0, 1, 1, null, typeof(Sound)).GetComponent<Sound>();
        // One music clip, so PlaySoundBG takes only index 0; PlaySoundFX takes 0 to 16.
        sound._ClipBG = new[] { new AudioClip { name = "music0" } };
        sound._ClipFX = Enumerable.Range(0, 17).Select(i => new AudioClip { name = "sfx" + i }).ToArray();
        // Array order is the pool slot: 0 Player, 1 Enemy, 2 Blank, 3 Worker.
        Make("PoolPlayer", 0, 0, 1, 1, null, typeof(PoolPlayer)).GetComponent<PoolPlayer>().Pool = new[]
        {
            Prefab("Player", typeof(Animator), typeof(Cung)),
            Prefab("Enemy", typeof(cActor)),
            Prefab("Blank"),
            Prefab("Worker", typeof(Worker)),
        };
        // Six unit types by four tiers, at index type * 4 + tier as ControlSkill reads it, so type
        // 2 tier 3 is index 11, named Skill_2_3.
        Make("ControlSkill", 0, 0, 1, 1, null, typeof(ControlSkill)).GetComponent<ControlSkill>()._IconSkill =
            Enumerable.Range(0, 24).Select(i => new Sprite { name = "Skill_" + i / 4 + "_" + i % 4 }).ToArray();

        Make("Map", 3f, -0.4f, 14f, 4.2f, null);
        Make("Movang", -5.5f, 3.5f, 1.5f, 1.5f, null);
        Make("Cho", -5.5f, -3.5f, 1.5f, 1.5f, null);
        // PlayerTemp sits at y -10, below the camera's lowest y of -5.5; Ring is its child.
        Make("Ring", 0, 0, 1, 1, Make("PlayerTemp", 0f, -10f, 1, 1, null, typeof(Animator), typeof(Cung)));
        Make("Effect", -5.5f, 0f, 1, 1, null);
        GameObject dan = Make("Dan", -6f, 2f, 1, 1, null);
        Make("Dan1", 0f, 0.5f, 0.5f, 0.5f, dan);
        Make("Dan2", 0f, -0.5f, 0.5f, 0.5f, dan);
        Make("BG_TranMain", 0f, -20f, 30f, 20f, null);
        // TayTutorial starts at y -20, out of view like BG_TranMain, and its child TextTuto lands
        // at y -18.8.
        Make("TextTuto", 0f, 1.2f, 6f, 1.5f, Make("TayTutorial", 0f, -20f, 0.8f, 0.8f, null), typeof(MenuPauseGame));

        GameObject ads = Make("ImageAds", 3f, 0f, 9f, 6f, null, typeof(MyAds));
        Make("Ads", 0f, 0.5f, 6f, 3.5f, ads, typeof(MenuPauseGame));
        Make("IconCloseAds", 4f, 2.6f, 0.8f, 0.8f, ads, typeof(MenuPauseGame));
        Make("KimCuongAds", -2f, -2.3f, 0.8f, 0.8f, ads, typeof(MenuPauseGame));
        Make("IconNext", 4f, -2.3f, 0.8f, 0.8f, ads, typeof(MenuPauseGame));

        Make("IconMain", -6f, -4.6f, 0.8f, 0.8f, null, typeof(IconGame));
        // Icon1_1 to Icon1_6 step 1.2 from x -4.8; i = 6 gives -6 + 7.2 = 1.2.
        for (int i = 1; i <= 6; i++) Make("Icon1_" + i, -6f + 1.2f * i, -4.6f, 0.8f, 0.8f, null, typeof(IconGame));
        Make("Icon1_9", 2.8f, -4.6f, 0.8f, 0.8f, null, typeof(IconGame));
        Make("Icon_Update", 11.5f, -4.6f, 0.8f, 0.8f, null, typeof(IconGame));
        Make("Pause", 12f, 4.8f, 0.8f, 0.8f, null, typeof(IconGame));
        // CostText carries a tk2dTextMesh, whose shown text the host prints in each report while
        // it is active.
        GameObject cost = Make("CostText", 4.2f, -4.6f, 1, 1, null, typeof(tk2dTextMesh));
        // hud and place pair up by index, so place needs a row for every name; Icon_Dan, the
        // seventh, goes to (7, -4.6).
        string[] hud = { "Speed", "Icon_Level", "Icon_Gold", "Icon_Cash", "Icon_Time", "FreeDiamon1", "Icon_Dan", "FreeDiamon" };
        float[,] place = { { 9f, 4.8f }, { -4.5f, 4.8f }, { -0.5f, 4.8f }, { 2.5f, 4.8f }, { 5.5f, 4.8f }, { 10.5f, 4.8f }, { 7f, -4.6f }, { 10.5f, 3.6f } };
        for (int i = 0; i < hud.Length; i++) Make(hud[i], place[i, 0], place[i, 1], 0.8f, 0.8f, null, typeof(IconMenuInGame));

        GameObject update = Make("bg_update", 3f, 0f, 13f, 10f, null);
        string[] units = { "IconLao2", "IconCung", "IconNo", "IconSung", "IconChot", "IconNgua" };
        // Offsets are from bg_update at (3, 0): the unit icons run from x -1 (i = 0) to x 7 (i =
        // 5) at y 3.2.
        for (int i = 0; i < units.Length; i++) Make(units[i], -4f + 1.6f * i, 3.2f, 1.2f, 1.2f, update, typeof(IconUpdatePlayer));
        string[] stats = { "IconAtt", "IconAttSpeed", "IconAmor", "IconRange", "IconBlood" };
        for (int i = 0; i < stats.Length; i++) Make(stats[i], -5.5f, 1.6f - 0.7f * i, 0.5f, 0.5f, update, typeof(IconText));
        // ControlSkill looks up Skill0 to Skill3 by these exact names to set their sprites.
        for (int i = 0; i < 4; i++) Make("Skill" + i, -4.5f + 3f * i, -3f, 1.2f, 1.2f, update, typeof(LevelEachSkill));
        Make("IconClose", 5.8f, 4.3f, 0.8f, 0.8f, update, typeof(IconGame));
        Make("Coin1", 4f, 1.6f, 0.4f, 0.4f, update);
        Make("Coin2", 4f, 0.2f, 0.4f, 0.4f, update);
        GameObject coin = Make("BG_Shop_Coin", 3f, 0f, 12f, 8f, null);
        for (int i = 1; i <= 4; i++) Make("CashToCoin" + i, -7.5f + 3f * i, 0f, 2f, 2f, coin, typeof(IconNotInGame));
        Make("IconCloseCoin", 5.5f, 3.5f, 0.8f, 0.8f, coin, typeof(IconGame));
        Make("IconCloseDiamon", 5.5f, 3.5f, 0.8f, 0.8f, Make("BG_Shop_Cash", 3f, 0f, 12f, 8f, null), typeof(IconGame));
        GameObject igm = Make("IGM", 3f, 0f, 8f, 9f, null);
        string[] menu = { "Icon_Music", "Icon_Sfx", "Leaderboard", "Restart", "Exit", "Rating" };
        for (int i = 0; i < menu.Length; i++) Make(menu[i], -2.5f, 3f - 1.2f * i, 0.8f, 0.8f, igm, typeof(MenuPauseGame));
        Make("IconClose_IGM", 3.5f, 4f, 0.8f, 0.8f, igm, typeof(MenuPauseGame));
        Make("bg_confirm", 3f, 0f, 8f, 5f, null, typeof(MenuPauseGame));
        Make("bg_win", 3f, 0f, 8f, 5f, null, typeof(MenuPauseGame));

        // Made last. LoadScene sends Awake only after this builder returns, so the CostText
        // reference is in place by then.
        Make("PlayGame", 0, 0, 1, 1, null, typeof(PlayGame)).GetComponent<PlayGame>()._CostGameObject = cost;
    }
}
