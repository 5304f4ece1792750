using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine and an empty save file, and builds in code what its scene would hold.</summary>
public abstract class SceneTest : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Host.Reset();
    }

    public void Dispose()
    {
        Host.Reset();
        File.Delete(prefsFile);
    }

    /// <summary>An object with the given components, under parent if one is given.</summary>
    protected static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    protected static T Add<T>(string name, Transform parent = null) where T : Component => Make(name, parent).AddComponent<T>();

    /// <summary>A UI object: a RectTransform with an Image.</summary>
    protected static GameObject UiImage(string name, Transform parent = null)
    {
        GameObject go = Make(name, parent, typeof(RectTransform), typeof(Image));
        return go;
    }

    /// <summary>The main camera, as the scene's camera object carries it.</summary>
    protected static Camera MainCamera(Vector3 position)
    {
        Camera c = Add<Camera>("Main Camera");
        c.tag = "MainCamera";
        c.transform.position = position;
        return c;
    }

    protected static void Seconds(float s) => EngineLoop.Frames((int)Math.Ceiling(s / EngineLoop.FrameTime));

    /// <summary>Steps frames until done, failing if that takes longer than the given seconds.</summary>
    protected static void Until(Func<bool> done, float seconds = 60)
    {
        for (int i = 0; !done(); i++)
        {
            Assert.True(i < seconds / EngineLoop.FrameTime, "timed out");
            EngineLoop.Frame();
        }
    }

    protected static void Tap(KeyCode key)
    {
        Host.Press(key);
        EngineLoop.Frame();
        Host.Release(key);
        EngineLoop.Frame();
    }
}
