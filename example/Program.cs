using System;
using UnityEngine;
using UnityEngine.UI;

// Plays the host's part for the title menu scene: builds its objects as the scene file would,
// runs about two seconds of frames and prints what the game's scripts did.
class Program
{
    static GameObject Ui(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name, typeof(RectTransform), typeof(Image));
        go.transform.SetParent(parent, false);
        return go;
    }

    static void Main()
    {
        // As a player's desktop leaves it: full screen, and a time scale of 0 from a paused stage.
        Screen.SetResolution(1920, 1080, true);
        Time.timeScale = 0;
        Console.WriteLine($"Before: resolution {Screen.width}x{Screen.height}, fullscreen {Screen.fullScreen}, time scale {Time.timeScale}");
        GameObject[] menuButton = { Ui("StartButton"), Ui("DressButton") };
        Host.Set(new GameObject("Initialization").AddComponent<InitializationScript>(), "menuButton", menuButton);
        new GameObject("Resolution").AddComponent<SetResolution>();
        new GameObject("TimeScale").AddComponent<RecoverTimeScale>();

        GameObject window = Ui("AnnouncementWin");
        window.transform.localPosition = new Vector3(-1000, -1000, 0);
        GameObject[] pages = { Ui("Page1", window.transform), Ui("Page2", window.transform), Ui("Page3", window.transform) };
        pages[1].SetActive(false);
        pages[2].SetActive(false);
        AnnouncementGroupScript notice = new GameObject("AnnouncementGroup").AddComponent<AnnouncementGroupScript>();
        Host.Set(notice, "anWin", window);
        Host.Set(notice, "informationWin", pages);

        LogoSpecularityAnimator logo = new GameObject("LogoShine").AddComponent<LogoSpecularityAnimator>();
        logo.startX = -3;
        logo.endX = 3;
        logo.speed = 4;
        logo.delay = 0.5f;

        EngineLoop.Frames(60);
        Console.WriteLine($"Language {PlayerPrefs.GetInt("Language")}, Volume {PlayerPrefs.GetFloat("Volume")}, SoundEffect {PlayerPrefs.GetFloat("SoundEffect")}, outfit group {PlayerPrefs.GetInt("nellClotherGroup")}, initialization {PlayerPrefs.GetInt("initialization")}");
        foreach (GameObject b in menuButton)
        {
            Image image = b.GetComponent<Image>();
            Console.WriteLine($"{b.name}: alpha {image.color.a}, raycastTarget {image.raycastTarget}");
        }
        Console.WriteLine($"Notice window at {window.transform.localPosition}");
        Console.WriteLine($"Resolution {Screen.width}x{Screen.height}, fullscreen {Screen.fullScreen}, time scale {Time.timeScale}");
        Console.WriteLine($"Logo shine x {logo.transform.position.x:F2}");
        for (int i = 0; i < 3; i++)
        {
            notice.CloseWin();
            EngineLoop.Frames(20);
            int shown = Array.FindIndex(pages, p => p.activeSelf) + 1;
            Console.WriteLine($"CloseWin: page {shown} shown, window at {window.transform.localPosition}, logo shine x {logo.transform.position.x:F2}");
        }
    }
}
