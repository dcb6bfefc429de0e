/*
 * xUnit tests that drive each src script by hand. They send Start, Update and event messages
 * through GameObject.SendMessage in the order an engine would. They then check files, GameObject
 * flags, the rotation, console output or the quitting event. Each test gets a new class instance,
 * so each points the static Application.persistentDataPath at its own new temporary folder before
 * running.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// Assigning the static path and keeping a copy means saved files land where the asserts look.
    /// </summary>
    private string folder = Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;

    [Fact]
    public void SaveLoadScriptSavesOnThePlayersTouch()
    {
        GameObject savePoint = new GameObject("SavePoint");
        SaveLoadScript script = savePoint.AddComponent<SaveLoadScript>();
        script.playerName = "Player";
        script.fileName = "save";
        script.fileFormat = ".dat";
        script.CubeLoad = new GameObject("CubeLoad");
        string path = folder + "/save.dat";
        savePoint.SendMessage("Start");
        // "Enemy" does not match playerName, so this touch is expected to leave no file and
        // CubeLoad hidden.
        savePoint.SendMessage("OnTriggerEnter", new GameObject("Enemy").AddComponent<Collider>());
        savePoint.SendMessage("Update");
        Assert.False(File.Exists(path) || script.CubeLoad.activeSelf);

        savePoint.SendMessage("OnTriggerEnter", new GameObject("Player").AddComponent<Collider>());
        savePoint.SendMessage("Update");
        Assert.True(File.Exists(path) && script.CubeLoad.activeSelf);

        // After the save is removed, one more Update is expected to hide CubeLoad again, so the
        // script must recheck the file on Update.
        File.Delete(path);
        savePoint.SendMessage("Update");
        Assert.False(script.CubeLoad.activeSelf);
    }

    [Fact]
    public void RemoveDataDeletesTheListedSaves()
    {
        File.WriteAllText(folder + "/a.sav", "");
        File.WriteAllText(folder + "/c.sav", "");
        // "b" has no file, so the script is expected to skip it, delete a.sav and leave the
        // unlisted c.sav.
        Start<RemoveData>(script => { script.dataFiles = new[] { "b", "a" }; script.fileFormat = ".sav"; });
        Assert.Equal(new[] { folder + "/c.sav" }, Directory.GetFiles(folder));
    }

    [Fact]
    public void SimpleRotateSpinsOnlyWhileVisible()
    {
        SimpleRotate script = new GameObject("Cube").AddComponent<SimpleRotate>();
        script.speedY = 90;
        Time.deltaTime = 0.5f;
        script.gameObject.SendMessage("OnBecameInvisible");
        Assert.False(script.enabled);
        script.gameObject.SendMessage("OnBecameVisible");
        script.gameObject.SendMessage("Update");
        Assert.True(script.enabled);
        // A single visible Update turns speedY 90 times deltaTime 0.5 into 45 degrees about Y, and
        // the quaternion Y part is sin(45°/2), which is sin(π/8).
        Assert.Equal(MathF.Sin(MathF.PI / 8), script.transform.rotation.Y);
    }

    [Fact]
    public void LoadingScreenLoadsItsLevel()
    {
        Start<LoadingScreen>(script => script.levelToLoad = "Level2");
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void URLObjectOpensItsUrl()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Start<URLObject>(script => script.url = "https://example.com/");
        // The stub's OpenURL prints to the console, which this test has redirected into output.
        Assert.Contains("example.com", output.ToString());
    }

    [Fact]
    public void ExitGameQuickQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Start<ExitGameQuick>(script => { });
        Assert.True(quit);
    }

    /// <summary>
    /// The fields are set before Start because the scripts act on them there; no Update is sent.
    /// </summary>
    private static void Start<T>(Action<T> setUp) where T : MonoBehaviour, new()
    {
        T script = new GameObject("Script").AddComponent<T>();
        setUp(script);
        script.gameObject.SendMessage("Start");
    }
}
