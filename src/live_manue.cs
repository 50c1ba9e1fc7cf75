/*
 * Draws a main menu with Unity's immediate-mode GUI: play, help and sound buttons over a
 * full-screen title image, a help screen with a back button, and a quit confirmation that Escape
 * opens. Start loads every texture from Resources and builds the rectangles by scaling an 800x480
 * layout to the current screen. Each OnGUI pass draws exactly one of the three screens, chosen by
 * the two dialog flags. The sound flag is static, so every instance reads and writes the same
 * value.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class live_manue : MonoBehaviour
{
    public GUIStyle playStyle;
    public GUIStyle soundon;
    public GUIStyle soundoff;
    public GUIStyle backStyle;
    public Texture2D title;
    public Texture2D aboutUs;
    public Texture2D dialogframe;
    public GUIStyle yes;
    public GUIStyle no;
    public GUIStyle help;
    public Rect playPos;
    /// <summary>
    /// Static, so every instance shares the sound setting; showgui reads it to decide which sound
    /// button to draw.
    /// </summary>
    public static bool IsSound = true;
    public bool Isdialog;
    public bool helpdialog;
    public Rect titlePos;
    public Rect helpose;
    public Rect soundpos;
    public Rect aboutCPos;
    public Rect backPos;

    [NonSerialized] public static bool isMenuAds = true;

    public virtual void Start()
    {
        playStyle.normal.background = ((Texture2D) Resources.Load("MainMenu/menu_Play_N"));
        playStyle.hover.background = ((Texture2D) Resources.Load("MainMenu/menu_Play_H"));
        playStyle.active.background = ((Texture2D) Resources.Load("MainMenu/menu_Play_H"));
        title = ((Texture2D) Resources.Load("MainMenu/Title"));
        dialogframe = ((Texture2D) Resources.Load("dialog_frame"));
        aboutUs = ((Texture2D) Resources.Load("Help"));
        yes.normal.background = ((Texture2D) Resources.Load("Yes_OFF"));
        yes.hover.background = ((Texture2D) Resources.Load("Yes_ON"));
        yes.active.background = ((Texture2D) Resources.Load("Yes_ON"));
        no.normal.background = ((Texture2D) Resources.Load("No_OFF"));
        no.hover.background = ((Texture2D) Resources.Load("No_ON"));
        no.active.background = ((Texture2D) Resources.Load("No_ON"));
        soundon.normal.background = ((Texture2D) Resources.Load("MainMenu/music_on"));
        soundon.hover.background = ((Texture2D) Resources.Load("MainMenu/music_on"));
        soundon.active.background = ((Texture2D) Resources.Load("MainMenu/music_on"));
        soundoff.normal.background = ((Texture2D) Resources.Load("MainMenu/music_off"));
        soundoff.hover.background = ((Texture2D) Resources.Load("MainMenu/music_off"));
        soundoff.active.background = ((Texture2D) Resources.Load("MainMenu/music_off"));
        help.normal.background = ((Texture2D) Resources.Load("MainMenu/menu_Help_N"));
        help.hover.background = ((Texture2D) Resources.Load("MainMenu/menu_Help_H"));
        help.active.background = ((Texture2D) Resources.Load("MainMenu/menu_Help_H"));
        backStyle.normal.background = ((Texture2D) Resources.Load("back"));
        backStyle.hover.background = ((Texture2D) Resources.Load("back-on"));
        backStyle.active.background = ((Texture2D) Resources.Load("back-on"));
        // These rectangles are computed only here, so a screen size change after Start leaves them
        // at the old scale.
        playPos = new Rect(GetWidth(30), GetHeight(230), GetWidth(400), GetHeight(70));
        // The title texture is stretched over the whole screen as the menu background.
        titlePos = new Rect(GetWidth(0), GetHeight(0), Screen.width, Screen.height);
        helpose = new Rect(GetWidth(30), GetHeight(300), GetWidth(400), GetHeight(70));
        soundpos = new Rect(GetWidth(30), GetHeight(370), GetWidth(400), GetHeight(70));
        aboutCPos = new Rect(0, 0, GetWidth(800), GetHeight(480));
        backPos = new Rect(GetWidth(670), GetHeight(5), GetWidth(104), GetHeight(40));
    }

    public virtual void Update()
    {
        // Escape only opens the quit dialog; only its No button clears the flag again.
        if (Input.GetKeyDown(KeyCode.Escape)) Isdialog = true;
    }

    public virtual void OnGUI()
    {
        // The order of checks sets priority: the quit dialog hides help, and help hides the main
        // menu.
        if (Isdialog)
            quitdialog();
        else if (helpdialog)
            showAboutWindow();
        else
            showgui();
    }

    public virtual void showgui()
    {
        GUI.DrawTexture(titlePos, title);
        // The label is empty, so the button's look comes entirely from the style's background
        // textures.
        if (GUI.Button(playPos, string.Empty, playStyle))
        {
            print("level");
            Application.LoadLevel("manue");
            StartCoroutine_Auto(Load());
        }

        if (GUI.Button(helpose, string.Empty, help)) helpdialog = true;
        // Both sound buttons share soundpos, and the flag decides which one shows; clicking
        // toggles the flag and the AudioSource on this object.
        if (IsSound && GUI.Button(soundpos, string.Empty, soundon))
        {
            IsSound = false;
            audio.Stop();
        }

        if (!IsSound && GUI.Button(soundpos, string.Empty, soundoff))
        {
            IsSound = true;
            audio.Play();
        }
    }

    public virtual void quitdialog()
    {
        // The frame and the Yes and No buttons use the same 800x480 reference scaling and are
        // rebuilt on every GUI pass.
        GUI.DrawTexture(new Rect(GetWidth(120), GetHeight(100), GetWidth(550), GetHeight(350)),
            dialogframe);
        if (GUI.Button(new Rect(GetWidth(220), GetHeight(280), GetWidth(80), GetHeight(80)),
            string.Empty, yes)) Application.Quit();
        if (GUI.Button(new Rect(GetWidth(500), GetHeight(280), GetWidth(80), GetHeight(80)),
            string.Empty, no)) Isdialog = false;
    }

    public virtual int GetHeight(float value)
    {
        // The value is converted to a percentage of 480 and then to pixels, for example 240 on a
        // 1080 pixel screen gives 50 percent and then 540; the int cast truncates.
        float percent = value * 100 / 480;
        return (int) (Screen.height * percent / 100);
    }

    public virtual int GetWidth(float value)
    {
        // The value is scaled against an 800 unit width, for example 400 on a 1920 pixel screen
        // gives 50 percent and then 960.
        float percent = value * 100 / 800;
        return (int) (Screen.width * percent / 100);
    }

    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);

        // The large indicator style is set before the indicator starts.
        Handheld.StartActivityIndicator();

        // A zero-second wait only suspends the coroutine until a later frame before it ends.
        yield return new WaitForSeconds(0f);
    }

    public virtual void showAboutWindow()
    {
        GUI.DrawTexture(aboutCPos, aboutUs);
        // Clearing the flag makes the next OnGUI pass draw the main menu again.
        if (GUI.Button(backPos, string.Empty, backStyle)) helpdialog = false;
    }
}
