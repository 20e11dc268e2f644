// The example host's scenes, in place of the engine's scene files, which are not written: each builds
// the objects that the scripts find, message or are handed. The art and sound are missing, so each
// public art and sound field gets a blank placeholder named after the field.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
    public static void Register()
    {
        // The main menu adds Sound before the menu script, and hands Main_Menu the splash ad's
        // object rather than its script.
        Engine.scenes["mainmenu"] = () =>
        {
            Ads();
            Add<Sound>("Sound");
            var splash = Add<SplashAd>("startappsplash");
            Add<Main_Menu>("Main_Menu").startappsplash = splash.gameObject;
            Add<cameraMovement>("Main Camera");
        };
        Engine.scenes["selectMode"] = () =>
        {
            Ads();
            Add<SelectMode_Script>("SelectMode");
        };
        // Chained assignment gives the day and night variants one shared builder, so both build
        // the same objects.
        Engine.scenes["mission"] = Engine.scenes["mission_N"] = () =>
        {
            Ads();
            // Four objects named bird1 to bird4 are built and handed over as MissionSelection's
            // birds, index 0 holding bird1.
            Add<MissionSelection>("MissionSelection").birds = Enumerable.Range(1, 4).Select(i => new GameObject("bird" + i)).ToArray();
        };
        // The lambda does not read m, so all four level maps Level1 to Level4 build the same
        // single LevelSelection object.
        for (var m = 1; m <= 4; m++)
            Engine.scenes["Level" + m] = () =>
            {
                Ads();
                Add<LevelSelection>("LevelSelection");
            };
        Engine.scenes["Game"] = Engine.scenes["Game_N"] = () =>
        {
            Ads();
            var handler = Add<Level_Handler>("Level_Handler");
            handler.Mission = Enumerable.Range(1, 4).Select(m => new GameObject("Mission" + m)).ToArray();
            // Builds eight levels for mission m and parents each under Mission[m - 1]; Levels(2)
            // gives Mission2_Level1 to Mission2_Level8 under Mission2, so hiding a mission also
            // hides its levels through activeInHierarchy.
            GameObject[] Levels(int m) => Enumerable.Range(1, 8).Select(l =>
            {
                var level = new GameObject("Mission" + m + "_Level" + l);
                level.transform.parent = handler.Mission[m - 1].transform;
                return level;
            }).ToArray();
            handler.Level_Mission_01 = Levels(1);
            handler.Level_Mission_02 = Levels(2);
            handler.Level_Mission_03 = Levels(3);
            handler.Level_Mission_04 = Levels(4);
            Add<MissionHandler>("MissionHandler");
            Add<mobilebuttons>("mobilebuttons");
        };
    }

    /// <summary>
    /// Every scene calls this first, so each load builds a new "admob" object holding the
    /// interstitial ad script.
    /// </summary>
    static void Ads() => new GameObject("admob").AddComponent(typeof(InterstitialAds));

    static T Add<T>(string name) where T : MonoBehaviour
    {
        var script = (T)new GameObject(name).AddComponent(typeof(T));
        // GetFields without flags gives public fields only, so private art fields stay null; a
        // GUIStyle field gets a style named after it, which is how drawn buttons read as
        // "playStyle" and sounds report as "Play button_Sound".
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(GUIStyle))
                f.SetValue(script, new GUIStyle { name = f.Name });
            else if (f.FieldType == typeof(AudioClip) || typeof(Texture).IsAssignableFrom(f.FieldType))
            {
                // Activator needs a parameterless constructor, which AudioClip and the Texture
                // types used here have.
                var art = (Object)Activator.CreateInstance(f.FieldType);
                art.name = f.Name;
                f.SetValue(script, art);
            }
        return script;
    }
}
