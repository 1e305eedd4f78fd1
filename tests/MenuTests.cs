/*
 * Checks the menus between the main screen and a level: stage cards, level buttons, the pause
 * button and the scene loader. StagePre builds a stage card with the children its script looks up
 * by name. The tests then start everything and read which parts are shown and what they say. Scene
 * changes are checked through the active scene's name and the list of loaded scenes, which stays
 * empty when a locked card or button is pressed.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Progress and HighScore start hidden and ToLevelChose starts not interactable, so each part
    /// shown or button working comes from the script. stage_info is set last, once the children
    /// exist.
    /// </summary>
    static StagePreScript StagePre(int stage)
    {
        return Make("StagePre" + stage, null, o =>
        {
            GameObject progress = Make("Progress", o, p => p.AddComponent<Slider>());
            Add<Text>("SumStarStage", Make("Panel", progress));
            progress.SetActive(false);
            Make("ToLevelChose", o, p => p.AddComponent<Button>().interactable = false);
            Add<Text>("StarNumber", Make("Locks", o));
            Make("Time", o);
            GameObject highScore = Make("HighScore", o);
            Add<Text>("SumStarStage", Make("Panel", highScore));
            highScore.SetActive(false);
            o.AddComponent<StagePreScript>().stage_info = stage;
        }).GetComponent<StagePreScript>();
    }

    static string PanelText(StagePreScript stage, string part)
    {
        return stage.transform.Find(part).Find("Panel").Find("SumStarStage").GetComponent<Text>().text;
    }

    [Fact]
    public void StagesOpenByTheStarTotalAndShowProgressOrHighScore()
    {
        DataControl data = NewGameData(1, 0);
        data.SumStar = 12;
        // Stages holds one total per stage: stars for stage 1 and a time score of 300 for stage 2.
        data.Stages = new[] { 12, 300, 0, 0, 0, 0 };
        StagePreScript star = StagePre(1), time = StagePre(2), locked = StagePre(3);
        Program.StartAll();

        Assert.False(star.transform.Find("Locks").gameObject.activeSelf);
        // The bar is 12 stars out of 45.
        Assert.Equal(12f / 45f, star.transform.Find("Progress").GetComponent<Slider>().value);
        Assert.Equal("12", PanelText(star, "Progress"));
        Assert.True(time.transform.Find("Time").gameObject.activeSelf);
        Assert.Equal("300", PanelText(time, "HighScore"));
        Assert.True(time.transform.Find("ToLevelChose").GetComponent<Button>().interactable);
        // Stage 3 needs 15 stars.
        Assert.True(locked.transform.Find("Locks").gameObject.activeSelf);
        Assert.Equal("15", locked.transform.Find("Locks").Find("StarNumber").GetComponent<Text>().text);
        Assert.False(locked.transform.Find("ToLevelChose").GetComponent<Button>().interactable);

        // The locked card loads no scene. The open time card records stage 2 and opens LevelChose.
        locked.ToLC();
        Assert.Empty(loaded);
        time.ToLC();
        Assert.Equal(2, data.CurrentStage);
        Assert.Equal("LevelChose", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AnOpenLevelButtonStartsItsLevelAndALockedOneDoesNot()
    {
        DataControl data = NewGameData(2, 0);
        // Place 2 of stage 2 is level 15 + 2 = 17, and its saved record is open with a high score
        // of 70. Place 3, level 18, has no record.
        File.WriteAllText(Application.persistentDataPath + "/Level17ChosePres.dat", "{\"highscore\":70,\"lock_level\":false,\"stars\":0,\"star123\":[false,false,false]}");
        LevelChosePreScript open = null, locked = null;
        foreach (int place in new[] { 2, 3 })
        {
            GameObject button = Make("LevelChosePre (" + place + ")", null, o =>
            {
                for (int i = 0; i < 6; i++)
                {
                    // Six parts start hidden, so the ones ChangeView shows can be told apart.
                    Make("Part" + i, o).SetActive(false);
                }
                LevelChosePreScript script = o.AddComponent<LevelChosePreScript>();
                script.prefab_number = place;
                script.lock_level = true;
                o.AddComponent<ChangeView>();
            });
            button.SendMessage("Start");
            if (place == 2) open = button.GetComponent<LevelChosePreScript>(); else locked = button.GetComponent<LevelChosePreScript>();
        }
        // The saved record opens level 17; ChangeView shows the open level's part 5 and the time part 1.
        Assert.False(open.lock_level);
        Assert.True(open.transform.GetChild(5).gameObject.activeSelf && open.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(locked.transform.GetChild(5).gameObject.activeSelf);

        // The locked button does nothing. The open one loads Game, stores 17 as the current level
        // and saves it.
        locked.ToGame();
        Assert.Empty(loaded);
        open.ToGame();
        Assert.Equal(new[] { "Game" }, loaded);
        Assert.Equal(17, data.CurrentLevel);
        // A new CurrentLevelObje reads the high score from the current level's record.
        Assert.Equal(70, Add<CurrentLevelObje>("CurrentLevelObje").highscore);
        Assert.Contains("\"CurrentLevel\":17", File.ReadAllText(Application.persistentDataPath + "/Gamedata.dat"));
    }

    [Fact]
    public void PauseReturnsToTheLevelsAndTheGameSceneLoadsBesideTheCurrentOne()
    {
        NewGameData();
        // Time is stopped, as in a pause. Going back sets the time scale to 1 and opens
        // LevelChose.
        Time.timeScale = 0f;
        Add<BackFromPause>("Pause").Back_From_Pause();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("LevelChose", SceneManager.GetActiveScene().name);

        GameObject loader = Make("Loader", null, o => o.AddComponent<SceneLoading>());
        // Starting the loader keeps LevelChose active and the loader alive, with Game last in the
        // loaded list, so Game loads beside the current scene.
        loader.SendMessage("Start");
        Assert.Equal("LevelChose", SceneManager.GetActiveScene().name);
        Assert.Same(loader, GameObject.Find("Loader"));
        Assert.Equal("Game", loaded[loaded.Count - 1]);
    }
}
