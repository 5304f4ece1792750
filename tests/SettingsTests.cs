/*
 * Exercises the settings scripts in the shared scene harness. Each test builds GameObjects, passes
 * references to the scripts through Host.Set by field name, then steps frames or seconds and
 * checks panel positions, fade alpha, PlayerPrefs keys and audio state. BuildPanel, Fade, Music
 * and Button build the pieces that several tests share. Button reads the panel field, so it must
 * run after BuildPanel in the same test. Saved sound settings go into PlayerPrefs before the first
 * frame, because the volume scripts pick them up when they start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The settings panel and fades, the language, the music and sound volume.
public class SettingsTests : SceneTest
{
    /// <summary>
    /// Set by BuildPanel and read by Button and the assertions; if BuildPanel has not run, Button
    /// passes a null panel.
    /// </summary>
    GameObject panel;
    GameObject[] panelItems;

    /// <summary>The settings panel, parked off-screen, with the two items SetingDisableScript shows.</summary>
    void BuildPanel()
    {
        // The tests treat local x -500 as the closed, off-screen place and zero as open on screen.
        panel = UiImage("SettingPanel");
        panel.transform.localPosition = new Vector3(-500, 0, 0);
        // These two children are the objects SetingDisableScript gets; after the first frame they
        // are expected to be hidden.
        panelItems = new[] { UiImage("VolumeGroup", panel.transform), UiImage("LanguageGroup", panel.transform) };
        Host.Set(panel.AddComponent<SetingDisableScript>(), "targetObject", panelItems);
    }

    /// <summary>
    /// Starts fully transparent, so a test can watch alpha rise from 0 to 1 and fall back.
    /// </summary>
    static Image Fade(string name)
    {
        GameObject go = UiImage(name);
        go.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        go.AddComponent<FadeInOutScript>();
        return go.GetComponent<Image>();
    }

    /// <summary>
    /// volume is the base level that BGMVolumeCtrlScript scales by the saved settings. For example,
    /// base 0.8 with a saved Volume of 0.5 plays at 0.4. stageLoop adds the script that keeps stage
    /// music alive under the BGM_Loop key.
    /// </summary>
    static AudioSource Music(string name, float volume, bool stageLoop = false)
    {
        GameObject go = Make(name, null, typeof(AudioSource));
        go.GetComponent<AudioSource>().volume = volume;
        go.AddComponent<BGMVolumeCtrlScript>();
        if (stageLoop) go.AddComponent<StageBGMLoopPlaybackScript>();
        return go.GetComponent<AudioSource>();
    }

    /// <summary>
    /// The two silence flags use 1 for sound on and 0 for muted, as the mute tests below show.
    /// </summary>
    static void SavedSound(float volume, int volumeSilence, float effect, int soundSilence)
    {
        PlayerPrefs.SetFloat("Volume", volume);
        PlayerPrefs.SetInt("VolumeSilence", volumeSilence);
        PlayerPrefs.SetFloat("SoundEffect", effect);
        PlayerPrefs.SetInt("SoundSilence", soundSilence);
    }

    /// <summary>
    /// Each click sound is a separate AudioSource, so a test can tell which one played. bgm may be
    /// empty when no music needs fading.
    /// </summary>
    SettingButton Button(Image fade, Image fadeAll, params AudioSource[] bgm)
    {
        SettingButton b = Add<SettingButton>("SettingButton");
        Host.Set(b, "settingPanel", panel);
        Host.Set(b, "fade", fade.GetComponent<FadeInOutScript>());
        Host.Set(b, "fadeAll", fadeAll.GetComponent<FadeInOutScript>());
        foreach (string s in new[] { "ClickButtonSound", "yesButtonSound", "noButtonSound" })
            Host.Set(b, s, Add<AudioSource>(s));
        Host.Set(b, "BGM", bgm);
        return b;
    }

    [Fact]
    public void SettingButtonOpensPanelWithFadeAndCloseParksItAndFadesOut()
    {
        BuildPanel();
        Image fade = Fade("Fade");
        SettingButton button = Button(fade, Fade("FadeAll"));
        // One frame lets SetingDisableScript hide the panel items before the first click.
        EngineLoop.Frame();
        Assert.False(panelItems[0].activeSelf || panelItems[1].activeSelf);

        button.SettingButtonClick();
        Assert.Equal(Vector3.zero, panel.transform.localPosition);
        Assert.Equal(1, PlayerPrefs.GetInt("IsSettingOpen"));
        Assert.True(Host.Get<AudioSource>(button, "ClickButtonSound").isPlaying);
        // The fade takes about a second: alpha is partway up at 0.5 s and opaque by 1.1 s, when
        // the items show.
        Seconds(0.5f);
        Assert.InRange(fade.color.a, 0.3f, 0.99f);
        Seconds(0.6f);
        Assert.Equal(1f, fade.color.a);
        Assert.True(panelItems[0].activeSelf && panelItems[1].activeSelf);

        button.SettingWindowClose();
        Assert.Equal(new Vector3(-500, 0, 0), panel.transform.localPosition);
        Assert.Equal(0, PlayerPrefs.GetInt("IsSettingOpen"));
        Assert.True(Host.Get<AudioSource>(button, "noButtonSound").isPlaying);
        // After 1.1 s the fade is back to 0 and the items are hidden again.
        Seconds(1.1f);
        Assert.Equal(0f, fade.color.a);
        Assert.False(panelItems[0].activeSelf || panelItems[1].activeSelf);
    }

    [Fact]
    public void InStagePanelPausesAndResumesAndExitFadesMusicAndLoadsMapAfterTwoSeconds()
    {
        // Build index 2 is the stage scene; the exit below returns to index 1, the map.
        Application.LoadLevel(2);
        EngineLoop.Frame();
        // Saves full volume with neither channel muted, so the music plays at its base volume of
        // 1.
        SavedSound(1, 1, 1, 1);
        BuildPanel();
        Image fadeAll = Fade("FadeAll");
        AudioSource bgm = Music("BGM", 1, stageLoop: true);
        SettingButton button = Button(Fade("Fade"), fadeAll, bgm);
        EngineLoop.Frame();
        Assert.True(bgm.isPlaying);

        button.SettingButtonClickGameStage();
        // The in-stage button pauses with timeScale 0, while the panel still moves on screen.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(Vector3.zero, panel.transform.localPosition);
        // Time.time stays frozen through a second of frames, yet the panel items still show.
        float t = Time.time;
        Seconds(1);
        Assert.Equal(t, Time.time);
        Assert.True(panelItems[0].activeSelf);

        button.SettingWindowCloseGameStage();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(-500f, panel.transform.localPosition.x);

        // Exit while paused restores timeScale 1, parks the panel and writes 2 to BGM_Loop, the
        // fade-out signal for stage music.
        button.SettingButtonClickGameStage();
        button.ExutButton();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(-500f, panel.transform.localPosition.x);
        Assert.Equal(2, PlayerPrefs.GetInt("BGM_Loop"));
        Assert.True(Host.Get<AudioSource>(button, "yesButtonSound").isPlaying);
        Seconds(0.2f);
        // Both the exit and the stage music fade it; the volume controller is switched off.
        Assert.False(bgm.GetComponent<BGMVolumeCtrlScript>().enabled);
        // From volume 1, after 0.2 s the level is between 0.01 and 0.5, and by 0.4 s it reaches 0.
        Assert.InRange(bgm.volume, 0.01f, 0.5f);
        Seconds(0.2f);
        Assert.Equal(0f, bgm.volume);
        // The full-screen fade is opaque by about 1.1 s, but the scene only changes to index 1
        // about a second later.
        Seconds(0.7f);
        Assert.Equal(1f, fadeAll.color.a);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Seconds(1);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // The fade object goes with the old scene, while the music lives one more frame before it
        // is removed.
        Assert.True(fadeAll == null);
        // The kept stage music leaves on the map and frees the key.
        EngineLoop.Frame();
        Assert.True(bgm == null);
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
    }

    [Fact]
    public void LanguageButtonsCycleBothWaysAndLabelsFollow()
    {
        BuildPanel();
        // On screen is needed because English is written only while the panel is shown.
        panel.transform.localPosition = Vector3.zero;
        Text[] labels = new Text[6];
        string[] fields = { "textVolume1", "textVolume2", "SoundEffect1", "SoundEffect2", "Language1", "Language2" };
        SettingPanelLanguageText texts = Add<SettingPanelLanguageText>("LanguageText");
        // Each label is stored by its field name; index 0 is the volume label, 2 the sound effect
        // label and 5 the language name.
        for (int i = 0; i < 6; i++) Host.Set(texts, fields[i], labels[i] = Add<Text>(fields[i]));
        LanguageButtonSelect select = Add<LanguageButtonSelect>("LanguageButtons");
        AudioSource click = Add<AudioSource>("Click");
        Host.Set(select, "audio", click);
        EngineLoop.Frame();
        // With no saved Language key, language 0 gives the English labels.
        Assert.Equal("BGM volume", labels[0].text);
        Assert.Equal("English", labels[5].text);

        // R steps forward 0 to 1 to 2 and wraps to 0; each press plays the click and writes the
        // key at once. The labels follow on the next frame.
        select.LanguageButtonR();
        Assert.True(click.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        EngineLoop.Frame();
        Assert.Equal("简体中文", labels[5].text);
        Assert.Equal("   音量", labels[0].text);
        select.LanguageButtonR();
        EngineLoop.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("Language"));
        Assert.Equal("にほんご", labels[5].text);
        Assert.Equal("サウンド", labels[2].text);
        select.LanguageButtonR();
        Assert.Equal(0, PlayerPrefs.GetInt("Language"));

        // L steps backward: 0 wraps to 2, then 1, then 0.
        select.LanguageButtonL();
        Assert.Equal(2, PlayerPrefs.GetInt("Language"));
        select.LanguageButtonL();
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        select.LanguageButtonL();
        Assert.Equal(0, PlayerPrefs.GetInt("Language"));

        // English is written only while the panel is on screen; a value out of range is left alone.
        panel.transform.localPosition = new Vector3(-500, 0, 0);
        labels[5].text = "";
        EngineLoop.Frame();
        Assert.Equal("", labels[5].text);
        // With the out-of-range value 5, neither button changes the key, but the click still
        // plays.
        PlayerPrefs.SetInt("Language", 5);
        click.Stop();
        select.LanguageButtonL();
        select.LanguageButtonR();
        Assert.Equal(5, PlayerPrefs.GetInt("Language"));
        Assert.True(click.isPlaying);
    }

    /// <summary>
    /// The widget type picks the field; modeName picks which setting the control loads and saves.
    /// </summary>
    VolumeUIScript Control(string mode, UnityEngine.EventSystems.UIBehaviour widget)
    {
        VolumeUIScript c = Add<VolumeUIScript>(mode);
        Host.Set(c, "modeName", mode);
        Host.Set(c, widget is Slider ? "slider" : "toggle", widget);
        return c;
    }

    [Fact]
    public void VolumeControlsLoadAndSaveAndMusicAndEffectsPlayAtSavedVolumeOrMuted()
    {
        // Saves music 0.5 and effects 0.4, neither muted, before anything starts.
        SavedSound(0.5f, 1, 0.4f, 1);
        BuildPanel();
        panel.transform.localPosition = Vector3.zero;
        Slider musicSlider = Add<Slider>("MusicSlider"), effectSlider = Add<Slider>("EffectSlider");
        Toggle musicMute = Add<Toggle>("MusicMute"), effectMute = Add<Toggle>("EffectMute");
        VolumeUIScript volumeS = Control("VolumeS", musicSlider), volumeT = Control("VolumeT", musicMute);
        Control("SoundEffectS", effectSlider);
        Control("SoundEffectT", effectMute);
        SoundEffectUIScript effectUI = Add<SoundEffectUIScript>("EffectUI");
        Host.Set(effectUI, "slider", effectSlider);
        Host.Set(effectUI, "toggle", effectMute);
        AudioSource effect = Add<AudioSource>("Jump");
        effect.volume = 0.5f;
        Host.Set(effect.gameObject.AddComponent<SoundEffectCtrlScript>(), "audio", effect);
        AudioSource music = Music("BGM", 0.8f);
        EngineLoop.Frame();

        // The sliders load the saved values. The effect plays at 0.5 × 0.4 = 0.2 and the music at
        // 0.8 × 0.5 = 0.4.
        Assert.Equal(0.5f, musicSlider.value);
        Assert.Equal(0.4f, effectSlider.value);
        Assert.False(musicMute.isOn || effectMute.isOn);
        Assert.Equal(0.2f, effect.volume, 5);
        Assert.Equal(0.4f, music.volume, 5);

        // Saving music 0.25 gives 0.8 × 0.25 = 0.2; effects at 1 give the effect its base 0.5.
        musicSlider.value = 0.25f;
        volumeS.SetVolume();
        effectSlider.value = 1;
        effectUI.SetSoundEffect();
        EngineLoop.Frame();
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("Volume"));
        Assert.Equal(0.2f, music.volume, 5);
        Assert.Equal(0.5f, effect.volume, 5);

        // Mute on saves 0, which silences both; off saves 1 and brings them back.
        musicMute.isOn = effectMute.isOn = true;
        volumeT.SetVolumeSilence();
        effectUI.SetSoundEffectSilence();
        EngineLoop.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("VolumeSilence"));
        Assert.Equal(0f, music.volume);
        Assert.Equal(0f, effect.volume);
        musicMute.isOn = effectMute.isOn = false;
        volumeT.SetVolumeSilence();
        effectUI.SetSoundEffectSilence();
        EngineLoop.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("SoundSilence"));
        // Unmuting restores the earlier levels: music 0.2 and effect 0.5.
        Assert.Equal(0.2f, music.volume, 5);
        Assert.Equal(0.5f, effect.volume, 5);

        // Off screen the panel's changes wait for the next Start of a sound effect.
        panel.transform.localPosition = new Vector3(-500, 0, 0);
        PlayerPrefs.SetInt("SoundSilence", 0);
        EngineLoop.Frame();
        // Even with SoundSilence saved as 0, the effect keeps 0.5 while the panel is off screen.
        Assert.Equal(0.5f, effect.volume, 5);
    }

    [Fact]
    public void SavedMuteAppliesAtStartAndShowsInToggles()
    {
        // Both silence flags saved as 0 mean muted.
        SavedSound(1, 0, 1, 0);
        Toggle musicMute = Add<Toggle>("MusicMute"), effectMute = Add<Toggle>("EffectMute");
        // The toggles start off, so turning on at start shows the saved mute was read.
        musicMute.isOn = effectMute.isOn = false;
        Control("VolumeT", musicMute);
        Control("SoundEffectT", effectMute);
        AudioSource effect = Add<AudioSource>("Jump");
        Host.Set(effect.gameObject.AddComponent<SoundEffectCtrlScript>(), "audio", effect);
        AudioSource music = Music("BGM", 1);
        EngineLoop.Frame();
        Assert.True(musicMute.isOn && effectMute.isOn);
        Assert.Equal(0f, effect.volume);
        Assert.Equal(0f, music.volume);
    }

    [Fact]
    public void ReduceBGMFadesMusicOutInTwoSecondsDestroysItAndFreesLoop()
    {
        SavedSound(1, 1, 1, 1);
        // BGM_Loop 1 stays set while the music fades and is cleared only when the music is
        // destroyed.
        PlayerPrefs.SetInt("BGM_Loop", 1);
        AudioSource music = Music("StageBGM", 0.8f);
        Host.Set(Add<ReduceBGMScript>("Reduce"), "bgmName", "StageBGM");
        // Base 0.8 falls evenly over two seconds, so it sits near 0.4 after one second.
        Seconds(1);
        Assert.InRange(music.volume, 0.35f, 0.45f);
        Assert.Equal(1, PlayerPrefs.GetInt("BGM_Loop"));
        Seconds(1.1f);
        Assert.True(music == null);
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
    }

    [Fact]
    public void TalkFadeOutStopsAtExactlyZeroAndAngryFireBringsMusicBack()
    {
        SavedSound(1, 1, 1, 1);
        AudioSource music = Music("BGM", 0.8f);
        BGMVolumeCtrlScript ctrl = music.GetComponent<BGMVolumeCtrlScript>();
        EngineLoop.Frame();
        // adjustVolume falls from 1 to 0 over two seconds, so it is near 0.5 after one second and
        // stops at 0 exactly.
        ctrl.isBGMFadeOut = true;
        Seconds(1);
        Assert.InRange(ctrl.adjustVolume, 0.45f, 0.55f);
        Seconds(1.1f);
        Assert.Equal(0f, ctrl.adjustVolume);
        Assert.Equal(0f, music.volume);

        // AngryFire raises the factor again over two seconds: music is near 0.4 after one second,
        // then about 0.8 with the factor no higher than 1.01.
        Host.Set(Add<AngryFireStartScript>("AngryFire"), "bGMVolumeCtrlScript", ctrl);
        Seconds(1);
        Assert.InRange(music.volume, 0.35f, 0.45f);
        Seconds(1.1f);
        Assert.InRange(ctrl.adjustVolume, 1f, 1.01f);
        Assert.InRange(music.volume, 0.8f, 0.81f);
    }

    [Fact]
    public void StageMusicSurvivesRetryStopsOnResetAndLeavesOnMap()
    {
        SavedSound(1, 1, 1, 1);
        Application.LoadLevel(2);
        EngineLoop.Frame();
        AudioSource music = Music("BGM", 1, stageLoop: true);
        EngineLoop.Frame();
        Assert.True(music.isPlaying);
        // Starting in the stage sets BGM_Loop to 1 and plays the music.
        Assert.Equal(1, PlayerPrefs.GetInt("BGM_Loop"));

        // A retry reloads the stage: its fresh copy removes itself and the first plays on.
        Application.LoadLevel(2);
        EngineLoop.Frame();
        AudioSource copy = Music("BGM", 1, stageLoop: true);
        EngineLoop.Frame();
        Assert.True(copy == null);
        Assert.True(music.isPlaying);

        // 2 fades it out by 1 a second past the volume controller.
        PlayerPrefs.SetInt("BGM_Loop", 2);
        // Starting from 1, half a second at one unit a second leaves about 0.5.
        Seconds(0.5f);
        Assert.InRange(music.volume, 0.45f, 0.55f);
        // M frees the key, which stops the music.
        Tap(KeyCode.M);
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
        Assert.False(music.isPlaying);

        Application.LoadLevel(1);
        // After two frames on the map, the kept stage music is destroyed.
        EngineLoop.Frames(2);
        Assert.True(music == null);
        // On the map a scene copy only frees the key.
        PlayerPrefs.SetInt("BGM_Loop", 1);
        AudioSource mapCopy = Music("BGM", 1, stageLoop: true);
        EngineLoop.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
        // The copy on the map does not play and clears the key to 0.
        Assert.False(mapCopy.isPlaying);
    }
}
