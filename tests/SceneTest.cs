using System;
using System.Collections.Generic;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new launch of the game: an empty scene, a new save folder, the player
/// signed out and no ad handlers left from an earlier test.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly List<string> loaded = new List<string>();

    protected SceneTest()
    {
        GameObject oldData = GameObject.Find("GameData");
        if (oldData != null)
        {
            UnityEngine.Object.Destroy(oldData);
        }
        DataControl.control = null;
        SceneManager.LoadScene("Test");
        SceneManager.sceneLoaded += Loaded;
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "maze-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Application.persistentDataPath);
        Time.deltaTime = 0.02f;
        Time.timeScale = 1f;
        PlayGamesPlatform.Instance.SignOut();
        PlayGamesPlatform.Instance.Reported.Clear();
        Program.built.Clear();
    }

    public void Dispose()
    {
        SceneManager.sceneLoaded -= Loaded;
    }

    void Loaded(Scene scene, LoadSceneMode mode)
    {
        loaded.Add(scene.name);
    }

    protected static GameObject Make(string name, GameObject parent = null, Action<GameObject> setup = null)
    {
        return Program.Make(name, parent, setup);
    }

    /// <summary>
    /// GameData as the first scene holds it, with the save folder's progress loaded by Awake.
    /// </summary>
    protected static DataControl NewGameData(int stage = 1, int level = 1)
    {
        return Make("GameData", null, o =>
        {
            o.AddComponent<AudioSource>();
            DataControl data = o.AddComponent<DataControl>();
            data.Sensitivity_control = 1;
            data.CurrentStage = stage;
            data.CurrentLevel = level;
            data.LastScene = "";
        }).GetComponent<DataControl>();
    }

    protected static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Make(name, parent, o => o.AddComponent<T>()).GetComponent<T>();
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.True(Math.Abs(expected.x - actual.x) < 1e-3 && Math.Abs(expected.y - actual.y) < 1e-3 && Math.Abs(expected.z - actual.z) < 1e-3, "expected " + expected + ", got " + actual);
    }
}
