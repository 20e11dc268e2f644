/*
 * Draws a level-selection screen at a fixed 1024×768 layout, scaled to the device screen, with
 * eight level buttons whose locked or unlocked state comes from integer PlayerPrefs keys. Start
 * caches a Sound object. OnGUI then picks the day or night key set from the "night" preference and
 * draws level 1 with no key check and levels 2–8 as clickable or locked buttons. On a click it
 * stores the level under "SelectLevel", sends "ShowInterstitial" to the "admob" object, may play a
 * click sound, starts the activity indicator through Loader and loads the game scene.
 * SetPrefernces writes one value into the day-mode unlock keys for missions 0 through 7.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable()]
public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Reference layout width; together with originalHeight it sets the coordinate space every Rect
    /// in OnGUI is written in, so button positions stay in 1024×768 units whatever the real screen
    /// size.
    /// </summary>
    private float originalWidth;

    private float originalHeight;

    /// <summary>
    /// Per-axis factor from reference to real pixels, recomputed on each OnGUI call so a resolution
    /// or orientation change takes effect at once.
    /// </summary>
    private Vector3 scale;

    /// <summary>
    /// Receiver of "Play_FxSound" messages for button clicks; it is found once in Start, not per
    /// click.
    /// </summary>
    private Sound sound;

    /// <summary>
    /// Public fields such as this texture and the GUIStyles below are set in the Unity Inspector;
    /// each style supplies the button's look, since every button is drawn with an empty label.
    /// </summary>
    public Texture bgTexture;

    public GUIStyle backButton;

    /// <summary>
    /// unlockLevel1 to unlockLevel8 style the clickable buttons; each one pairs with the same Rect
    /// that lockLevel uses for that level's locked state.
    /// </summary>
    public GUIStyle unlockLevel1;

    public GUIStyle unlockLevel2;

    public GUIStyle unlockLevel3;

    public GUIStyle unlockLevel4;

    public GUIStyle unlockLevel5;

    public GUIStyle unlockLevel6;

    public GUIStyle unlockLevel7;

    public GUIStyle unlockLevel8;

    /// <summary>
    /// Shared style for every locked button; a locked button still takes clicks, but OnGUI does
    /// nothing with them.
    /// </summary>
    public GUIStyle lockLevel;

    public AudioClip buttonSound;

    /// <summary>
    /// Loop counter for SetPrefernces, kept as a field and reset to 0 at the start of each call.
    /// </summary>
    private int indexs;

    /// <summary>
    /// Value SetPrefernces writes to every unlock key; 1 makes a level clickable in OnGUI and 0
    /// shows it locked.
    /// </summary>
    private int prefValue;
    /// <summary>
    /// Sets the reference resolution before Unity calls Start or OnGUI, so the scale factors never
    /// divide by an unset zero.
    /// </summary>
    public LevelSelection()
    {
        originalWidth = 1024f;
        originalHeight = 768f;
    }

    public virtual void Start()
    {
        // Takes the first active Sound in the scene; if several exist, which one comes back is not
        // defined.
        sound = (Sound)UnityEngine.Object.FindObjectOfType(typeof(Sound));
    }

    /// <summary>
    /// Unity calls this several times per frame, once per GUI event, so every PlayerPrefs read, the
    /// log line and all the button checks run on each event.
    /// </summary>
    public virtual void OnGUI()
    {
        // Example: on a 2048×1536 screen scale is (2, 2, 1), so the level 1 Rect (72, 310, 90, 98)
        // covers (144, 620, 180, 196) in real pixels; on 1280×720 it is (1.25, 0.9375), which
        // stretches the layout unevenly.
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1f;
        // The current GUI matrix is saved here and restored at the end, so GUI code in other
        // scripts that runs later is not drawn with this scale.
        Matrix4x4 _matrix = GUI.matrix;
        // Scale only, with no translation or rotation, so every Rect below is in 1024×768
        // reference units.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        // Drawn first so the buttons after it appear on top of the full-screen background.
        GUI.DrawTexture(new Rect(0f, 0f, originalWidth, originalHeight), bgTexture);
        // Logs the mode value on every GUI event, not only when it changes.
        Debug.Log(RuntimeServices.op_Addition("Selection :", PlayerPrefs.GetInt("night")));
        // 0 (also what GetInt returns when the key was never set) selects day mode with "Game" and
        // unsuffixed keys; any other value selects night mode with "Game_N" and keys ending in
        // "N".
        if (PlayerPrefs.GetInt("night") == 0)
        {
            // Level 1 reads no unlock key, so it is clickable in both modes.
            if (GUI.Button(new Rect(72f, 310f, 90f, 98f), string.Empty, unlockLevel1))
            {
                // The click handler runs in this order: interstitial request, level number,
                // optional sound, activity indicator, then scene load; the game scene reads
                // "SelectLevel" to know which level to start.
                GameObject.Find("admob").SendMessage("ShowInterstitial");
                PlayerPrefs.SetInt("SelectLevel", 1);
                // FX equal to 0 means sound is on, so a missing FX key also plays the click.
                if (PlayerPrefs.GetInt("FX") == 0)
                {
                    sound.SendMessage("Play_FxSound");
                }

                // Starts the spinner before the blocking LoadLevel so it shows while the next
                // scene loads.
                Loader();
                Application.LoadLevel("Game");
            }

            // The key is "Level_" + mission number + "_" + level, e.g. mission 3, level 2 gives
            // "Level_3_2"; only the value 1 draws the clickable button.
            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_2")) == 1)
            {
                if (GUI.Button(new Rect(345f, 335f, 90f, 98f), string.Empty, unlockLevel2))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 2);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_3")) == 1)
            {
                if (GUI.Button(new Rect(400f, 550f, 90f, 98f), string.Empty, unlockLevel3))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 3);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_4")) == 1)
            {
                // Positions are offset from originalWidth, e.g. 1024 − 520 = 504, so they stay in
                // reference units like the fixed ones.
                if (GUI.Button(new Rect(originalWidth - 520f, 365f, 90f, 98f), string.Empty, unlockLevel4))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 4);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_5")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 320f, 280f, 90f, 98f), string.Empty, unlockLevel5))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 5);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_6")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 248f, 130f, 90f, 98f), string.Empty, unlockLevel6))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 6);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_7")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 298f, 450f, 90f, 98f), string.Empty, unlockLevel7))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 7);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_8")) == 1)
            {
                // 1024 − 108 = 916, so this 90-wide button ends at 1006, inside the 1024 reference
                // width.
                if (GUI.Button(new Rect(originalWidth - 108f, 330f, 90f, 98f), string.Empty, unlockLevel8))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 8);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game");
                }
            }

            // The locked buttons are drawn only for the value 0 and reuse the same Rect as the
            // unlocked ones; a stored value other than 0 or 1 draws neither button for that level.
            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_2")) == 0)
            {
                // The empty body makes the locked button purely visual: a click is taken but
                // changes nothing.
                if (GUI.Button(new Rect(345f, 335f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_3")) == 0)
            {
                if (GUI.Button(new Rect(400f, 550f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_4")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 520f, 365f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_5")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 320f, 280f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_6")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 248f, 130f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_7")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 298f, 450f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_8")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 108f, 330f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            // Day-mode back button: it requests an interstitial, may play the click, then loads
            // "mission".
            if (GUI.Button(new Rect(10f, 620f, 124f, 95f), string.Empty, backButton))
            {
                GameObject.Find("admob").SendMessage("ShowInterstitial");
                if (PlayerPrefs.GetInt("FX") == 0)
                {
                    sound.SendMessage("Play_FxSound");
                }

                Application.LoadLevel("mission");
            }
        }
        else
        {
            // Night mode repeats the day layout and handlers, but reads keys ending in "N" and
            // loads "Game_N", so day and night unlocks are stored separately.
            if (GUI.Button(new Rect(72f, 310f, 90f, 98f), string.Empty, unlockLevel1))
            {
                GameObject.Find("admob").SendMessage("ShowInterstitial");
                PlayerPrefs.SetInt("SelectLevel", 1);
                if (PlayerPrefs.GetInt("FX") == 0)
                {
                    sound.SendMessage("Play_FxSound");
                }

                Loader();
                Application.LoadLevel("Game_N");
            }

            // Example: mission 3 in night mode checks "Level_3_2N" for level 2.
            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_2N")) == 1)
            {
                if (GUI.Button(new Rect(345f, 335f, 90f, 98f), string.Empty, unlockLevel2))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 2);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game_N");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_3N")) == 1)
            {
                if (GUI.Button(new Rect(400f, 550f, 90f, 98f), string.Empty, unlockLevel3))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 3);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game_N");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_4N")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 520f, 365f, 90f, 98f), string.Empty, unlockLevel4))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 4);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game_N");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_5N")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 320f, 280f, 90f, 98f), string.Empty, unlockLevel5))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 5);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game_N");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_6N")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 248f, 130f, 90f, 98f), string.Empty, unlockLevel6))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 6);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game_N");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_7N")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 298f, 450f, 90f, 98f), string.Empty, unlockLevel7))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 7);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game_N");
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_8N")) == 1)
            {
                if (GUI.Button(new Rect(originalWidth - 108f, 330f, 90f, 98f), string.Empty, unlockLevel8))
                {
                    GameObject.Find("admob").SendMessage("ShowInterstitial");
                    PlayerPrefs.SetInt("SelectLevel", 8);
                    if (PlayerPrefs.GetInt("FX") == 0)
                    {
                        sound.SendMessage("Play_FxSound");
                    }

                    Loader();
                    Application.LoadLevel("Game_N");
                }
            }

            // Night-mode locked buttons follow the same 0-only rule, using the "N" keys.
            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_2N")) == 0)
            {
                if (GUI.Button(new Rect(345f, 335f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_3N")) == 0)
            {
                if (GUI.Button(new Rect(400f, 550f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_4N")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 520f, 365f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_5N")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 320f, 280f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_6N")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 248f, 130f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_7N")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 298f, 450f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }

            if (PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", Main_Menu.missionNumber), "_8N")) == 0)
            {
                if (GUI.Button(new Rect(originalWidth - 108f, 330f, 90f, 98f), string.Empty, lockLevel))
                {
                }
            }
        }

        // Drawn after the mode branch and in both modes, at the same Rect as the day-mode back
        // button.
        if (GUI.Button(new Rect(10f, 620f, 124f, 95f), string.Empty, backButton))
        {
            // Picks the return scene from the same "night" value that chose the button set, so
            // night mode returns to "mission_N".
            if (PlayerPrefs.GetInt("night") == 0)
            {
                Application.LoadLevel("mission");
            }
            else
            {
                Application.LoadLevel("mission_N");
            }

            // Here the click sound is sent after LoadLevel; the load happens later in the frame,
            // so the message still reaches the Sound object in this scene.
            if (PlayerPrefs.GetInt("FX") == 0)
            {
                sound.SendMessage("Play_FxSound");
            }
        }

        // Restoring the saved matrix undoes the scaling set at the start of OnGUI, including on
        // the events that start a scene load.
        GUI.matrix = _matrix;
    }

    /// <summary>
    /// Shows the device's activity spinner using Android's large style; it is called right before
    /// each game-scene load and never stopped here.
    /// </summary>
    public virtual void Loader()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }

    /// <summary>
    /// Writes prefValue to the day-mode keys for levels 1–8 of missions 0 through 7, so one call
    /// sets 64 entries; night-mode keys ending in "N" are not touched.
    /// </summary>
    public virtual void SetPrefernces()
    {
        indexs = 0;
        // Runs for indexs 0 to 7, which is the number placed between "Level_" and the level suffix
        // in each key.
        while (indexs < 8)
        {
            // Example: indexs 2 writes "Level_2_2" through "Level_2_8", then "Level_2_1", each
            // with prefValue.
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_2"), prefValue);
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_3"), prefValue);
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_4"), prefValue);
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_5"), prefValue);
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_6"), prefValue);
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_7"), prefValue);
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_8"), prefValue);
            // OnGUI draws level 1 without reading the "_1" key, so this write does not change what
            // that button shows.
            PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level_", indexs), "_1"), prefValue);
            indexs++;
        }
    }

    public virtual void Main()
    {
    }
}
