/*
 * Saves a full set of progress, then imitates a new launch and a scene that brings a second
 * GameData. It checks that the file restores every field and that only the first GameData
 * survives.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : SceneTest
{
    [Fact]
    public void SavedProgressIsLoadedByTheNextLaunchAndASecondGameDataIsDestroyed()
    {
        DataControl saved = NewGameData(3, 33);
        saved.Gold = 120;
        saved.LevelPass = 2;
        saved.SumStar = 17;
        saved.ExtraTime = 4;
        saved.SelectedMaterial = 5;
        saved.Sensitivity_control = 1.5f;
        saved.LastScene = "Market";
        saved.Stages = new[] { 12, 300, 5, 0, 0, 0 };
        saved.Mute = true;
        saved.WantGPS = true;
        saved.lastTicks = 638000000000000000;
        saved.Save();

        // The next launch: GameData is made anew and loads the file in Awake.
        Object.Destroy(saved.gameObject);
        // Clearing control as well as the object lets the new GameData become the one in use.
        DataControl.control = null;
        // The stage 1, level 1 given here are overwritten by the saved stage 3, level 33.
        DataControl loaded = NewGameData(1, 1);
        Assert.Same(loaded, DataControl.control);
        Assert.Equal(new object[] { 120, 2, 17, 4, 3, 33, 5, 1.5f, "Market", true, true, 638000000000000000L },
            new object[] { loaded.Gold, loaded.LevelPass, loaded.SumStar, loaded.ExtraTime, loaded.CurrentStage, loaded.CurrentLevel,
                loaded.SelectedMaterial, loaded.Sensitivity_control, loaded.LastScene, loaded.Mute, loaded.WantGPS, loaded.lastTicks });
        Assert.Equal(new[] { 12, 300, 5, 0, 0, 0 }, loaded.Stages);
        // Mute saved as true leaves the AudioSource off.
        Assert.False(loaded.GetComponent<AudioSource>().enabled);

        // A scene that holds GameData again keeps the first one.
        NewGameData();
        // Once the first is destroyed, no GameData is left, so the second destroyed itself.
        Object.Destroy(loaded.gameObject);
        Assert.Null(GameObject.Find("GameData"));
        Assert.Same(loaded, DataControl.control);
    }
}
