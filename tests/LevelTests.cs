/*
 * Plays built levels through trigger messages and checks what finishing, stars, the timer and the
 * look from above save and show. PlayLevel makes the game data for a stage and level, builds and
 * starts the level, and keeps its LevelController. Trigger stands in for the ball entering a named
 * object, and Shown tells whether a dialog part exists. Saved records are read back from files
 * under Application.persistentDataPath, such as Level20ChosePres.dat.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    LevelController controller;

    /// <summary>
    /// Must run before any step that uses controller, which it sets from the object named Scripts
    /// after StartAll.
    /// </summary>
    void PlayLevel(int stage, int level)
    {
        NewGameData(stage, level);
        Program.BuildLevel();
        Program.StartAll();
        controller = GameObject.Find("Scripts").GetComponent<LevelController>();
    }

    static void Trigger(string name)
    {
        // The message carries no argument and stands in for the ball entering that object's
        // trigger.
        GameObject.Find(name).SendMessage("OnTriggerEnter");
    }

    static bool Shown(string dialogPart)
    {
        // A part counts as shown only when Find returns it by name.
        return GameObject.Find(dialogPart) != null;
    }

    static LevelChosePreScript LevelButton(int prefabNumber)
    {
        // The button is made locked, so a false lock_level read afterwards comes only from its own
        // code reading saved progress.
        return Make("LevelChosePre", null, o =>
        {
            LevelChosePreScript button = o.AddComponent<LevelChosePreScript>();
            button.prefab_number = prefabNumber;
            button.lock_level = true;
        }).GetComponent<LevelChosePreScript>();
    }

    [Fact]
    public void AFinishedLevelSavesItsStarsAndOpensTheNext()
    {
        PlayLevel(1, 3);
        // Before it is taken, a star of a level not yet played floats.
        Assert.True(GameObject.Find("Star2").GetComponent<AnimationScript>().isFloating);
        Trigger("StartPoint");
        Trigger("Star2");
        Trigger("Star3");
        Assert.Null(GameObject.Find("Star2"));
        Assert.True(GameObject.Find("Cameras").GetComponent<AudioSource>().isPlaying);
        Assert.True(GameObject.Find("StarImages").GetComponent<Animator>().GetBool("Star2"));
        Trigger("BeforeFinish");
        Trigger("FinishPoint");
        Assert.True(Shown("Finished"));
        Assert.False(Shown("TimeUp"));

        // Load reads the saved game data back, so the asserts below check what was written, not
        // only what is in memory.
        DataControl.control.Load();
        Assert.Equal(2, DataControl.control.SumStar);
        // Two stars were taken, so stage 1's total, Stages[0], is 2. Finishing level 3 opens place
        // 4 but not place 5.
        Assert.Equal(2, DataControl.control.Stages[0]);
        Assert.False(LevelButton(4).lock_level);
        Assert.True(LevelButton(5).lock_level);

        // The level played again: its saved stars no longer float, and only a new star counts.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
        PlayLevel(1, 3);
        // star123 holds stars 2 and 3 from the first run.
        Assert.Equal(new[] { false, true, true }, GameObject.Find("CurrentLevelObje").GetComponent<CurrentLevelObje>().star123);
        Time.deltaTime = 0.5f;
        Program.built.ForEach(o => o.SendMessage("Update"));
        // A star saved before no longer floats; a new one turns.
        Assert.Equal(0f, GameObject.Find("Star2").transform.eulerAngles.y);
        // With deltaTime 0.5 a floating star turns 45 degrees, so it turns 90 degrees a second.
        Assert.Equal(45f, GameObject.Find("Star1").transform.eulerAngles.y);
        Trigger("StartPoint");
        Trigger("Star1");
        Trigger("Star2");
        Trigger("BeforeFinish");
        Trigger("FinishPoint");
        // Star2 is taken again, but only Star1 adds: 2 saved plus 1 gives 3, and the level now
        // records all 3.
        Assert.Equal(3, DataControl.control.SumStar);
        Assert.Equal(3, GameObject.Find("CurrentLevelObje").GetComponent<CurrentLevelObje>().stars);
    }

    [Fact]
    public void TheFinishCountsOnlyThroughTheStartAndBeforeFinishAndAWinStays()
    {
        PlayLevel(1, 1);
        // The finish is reached before the before-finish point and without the start, so no dialog
        // opens and level 2 is not opened on disk.
        Trigger("FinishPoint");
        Trigger("BeforeFinish");
        Trigger("FinishPoint");
        Assert.False(Shown("FinishDialog"));
        Assert.False(File.Exists(Application.persistentDataPath + "/Level2ChosePres.dat"));

        Trigger("StartPoint");
        Trigger("BeforeFinish");
        Trigger("FinishPoint");
        // After the win, a call with false does not turn the dialog into TimeUp.
        controller.FinishLevelDialogShaper(false);
        Assert.True(Shown("Finished"));
        Assert.False(Shown("TimeUp"));
    }

    [Fact]
    public void TheTimerCountsDownTheLevelsTimeThenShowsTimeUpAndSavesNothing()
    {
        PlayLevel(2, 20);
        Timer timer = controller.gameObject.AddComponent<Timer>();
        Add<Text>("TimerText", null);
        controller.gameObject.SendMessage("Start");
        // Stage 2 gives 15 seconds a place; level 20 is place 5.
        Assert.Equal(105f, timer.All_time);
        Time.deltaTime = 0.5f;
        controller.gameObject.SendMessage("Update");
        // 105 − 0.5 leaves 104.5 seconds, shown in whole seconds as 1:44.
        Assert.Equal("1:44", GameObject.Find("TimerText").GetComponent<Text>().text);

        // With 0.2 left, the first 0.5 update takes the time below zero. After the second, TimeUp
        // shows and level 21 stays locked on disk.
        timer.All_time = 0.2f;
        controller.gameObject.SendMessage("Update");
        controller.gameObject.SendMessage("Update");
        Assert.True(Shown("TimeUp"));
        Assert.False(Shown("Finished"));
        Assert.False(File.Exists(Application.persistentDataPath + "/Level21ChosePres.dat"));
    }

    [Fact]
    public void AWonTimeLevelScoresTheWholeSecondsLeftAboveItsRecord()
    {
        // Level 20's saved record holds a high score of 40.
        File.WriteAllText(Application.persistentDataPath + "/Level20ChosePres.dat", "{\"highscore\":40,\"star123\":[false,false,false]}");
        PlayLevel(2, 20);
        DataControl.control.Stages[1] = 100;
        controller.gameObject.AddComponent<Timer>().All_time = 61.7f;
        // 61.7 seconds left count as 61 whole seconds, above the record of 40. The high score
        // becomes 61, and the stage total rises by the difference: 100 + (61 − 40) = 121.
        controller.FinishLevelDialogShaper(true);
        Assert.Equal(61, GameObject.Find("CurrentLevelObje").GetComponent<CurrentLevelObje>().highscore);
        Assert.Equal(121, DataControl.control.Stages[1]);
    }

    [Fact]
    public void ThreeLooksFromAboveThenTheButtonHides()
    {
        PlayLevel(1, 1);
        // The look button has its timer text first and its remaining-looks text second, which the
        // asserts read through GetChild(1).
        GameObject button = Make("UpLook", null, o =>
        {
            Add<Text>("UpLookTimer", o);
            Add<Text>("RemainLooks", o);
            o.AddComponent<UpLookRestrictions>();
        });
        button.SendMessage("Start");
        GameObject top = controller.TopCamera;
        UpLookRestrictions upLook = button.GetComponent<UpLookRestrictions>();
        // The first click turns the top camera on and leaves 2 looks.
        upLook.OnClicked();
        Assert.True(top.activeSelf);
        Assert.Equal("2", button.transform.GetChild(1).GetComponent<Text>().text);
        // Five seconds later the look ends by itself.
        Time.deltaTime = 5.5f;
        button.SendMessage("Update");
        button.SendMessage("Update");
        Assert.False(top.activeSelf);
        // Traced from the counts, these three clicks turn the look on (1 left), off again, then on
        // (0 left). A click during a look therefore ends it without using one.
        upLook.OnClicked();
        upLook.OnClicked();
        upLook.OnClicked();
        Assert.True(top.activeSelf);
        Assert.Equal("0", button.transform.GetChild(1).GetComponent<Text>().text);
        // With no look left, the click ends the look and hides the button.
        upLook.OnClicked();
        Assert.False(top.activeSelf);
        Assert.False(button.activeSelf);
    }
}
