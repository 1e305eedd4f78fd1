/*
 * Checks the rewarded ads and the Google Play Games services. The gift ad pays 500 gold and starts
 * a two-hour wait shown on its button. The ad after a level finishes that level, and each ad
 * handler pays only while its scene is shown. Sign-in switches on and off, and leaderboard scores
 * are sent only while signed in.
 */
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : SceneTest
{
    [Fact]
    public void TheGiftAdGives500GoldOnceAndRestartsTheTwoHourWait()
    {
        NewGameData();
        Add<RefreshValues>("Scripts");
        RewardedBasedAdmob gift = Add<RewardedBasedAdmob>("Gift");
        GameObject panel = Make("LoadingAddPanel", gift.gameObject, o => o.AddComponent<ShowAddFromPanel>());
        GameObject button = Make("AddButton", null, o => o.AddComponent<Button>().enabled = false);
        GameObject addText = Make("AddText", button, o =>
        {
            o.AddComponent<Text>();
            o.AddComponent<RewardedAddTime>();
        });
        gift.gameObject.SendMessage("Start");
        panel.SendMessage("Start");
        addText.SendMessage("Start");
        addText.SendMessage("Update");
        // No ad watched before: the wait is over and the button works.
        Assert.True(button.GetComponent<Button>().enabled);
        Assert.False(addText.GetComponent<Text>().enabled);

        panel.SendMessage("Update");
        gift.ShowRewardBasedAdd();
        Assert.Equal(500, DataControl.control.Gold);
        Assert.False(panel.activeSelf);
        addText.SendMessage("Update");
        Assert.False(button.GetComponent<Button>().enabled);
        // Just after the ad, the wait reads two hours less a second.
        Assert.Equal("1:59:59", addText.GetComponent<Text>().text);
        // Reloaded from disk, the 500 gold has been saved.
        DataControl.control.Load();
        Assert.Equal(500, DataControl.control.Gold);
    }

    [Fact]
    public void TheNextLevelAdFinishesTheLevelAndEachAdHandlerLeavesWithItsScene()
    {
        NewGameData(1, 4);
        PlayLevelAd();
        // Finishing level 4 through the ad opens place 5.
        Assert.False(Make("LevelChosePre", null, o => o.AddComponent<LevelChosePreScript>().prefab_number = 5).GetComponent<LevelChosePreScript>().lock_level);

        // Main's gift ad after a level, then a level after the gift ad: only the handler of the
        // scene shown takes the reward.
        SceneManager.LoadScene("Main");
        Add<RefreshValues>("Scripts");
        RewardedBasedAdmob gift = Add<RewardedBasedAdmob>("Gift");
        gift.Start();
        gift.RequestRewardBasedVideo();
        RewardBasedVideoAd.Instance.Show();
        Assert.Equal(500, DataControl.control.Gold);
        // The level ad plays in Game after Main's gift ad. Gold staying at 500 shows that the gift
        // handler, whose scene is gone, took no part.
        PlayLevelAd();
        Assert.Equal(500, DataControl.control.Gold);
    }

    /// <summary>
    /// Loads, builds and starts a level, then shows the next-level ad; the reward must open the
    /// Finished dialog.
    /// </summary>
    static void PlayLevelAd()
    {
        SceneManager.LoadScene("Game");
        Program.BuildLevel();
        Program.StartAll();
        AddForNextLevel ad = Add<AddForNextLevel>("NextLevelAd");
        ad.Start();
        ad.ShowRewardBasedAdd();
        Assert.NotNull(GameObject.Find("Finished"));
    }

    [Fact]
    public void SignInTogglesAndLeaderboardsGetTheTimeStagesScoresOnlyWhenSignedIn()
    {
        NewGameData().Stages = new[] { 1, 2, 3, 4, 5, 6 };
        SingInGoogleGames signIn = Add<SingInGoogleGames>("SignIn");
        // Start signs the player in, and each SignIn call then switches the state.
        signIn.Start();
        Assert.True(Social.localUser.authenticated);
        signIn.SignIn();
        Assert.False(Social.localUser.authenticated);
        Add<LeaderBoardSendScore>("Boards").gameObject.SendMessage("Start");
        Assert.Empty(PlayGamesPlatform.Instance.Reported);

        signIn.SignIn();
        Assert.True(Social.localUser.authenticated);
        Add<LeaderBoardSendScore>("Boards").gameObject.SendMessage("Start");
        // Only stages 2, 4 and 6 go to leaderboards, each sent with its Stages entry: 2, 4 and 6.
        Assert.Equal(new[] { 2.0, 4.0, 6.0 }, new[] { PlayGamesPlatform.Instance.Reported[Maze.leaderboard_joystick_time_levels__stage_2], PlayGamesPlatform.Instance.Reported[Maze.leaderboard_console_time_levels__stage_4], PlayGamesPlatform.Instance.Reported[Maze.leaderboard_tilt_time_levels__stage_6] });
    }
}
