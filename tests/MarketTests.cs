/*
 * Drives the market scene: buying time and level passes with gold, the spending achievements sent
 * to Google Play Games, ball skins, and the way back from the market. OpenMarket sets the gold,
 * signs in when asked, and builds eight Value texts and the Scripts object holding
 * SpendAchievements and RefreshValues. It then adds BuyScripts and starts everything. Results are
 * checked in the game data reloaded from disk and in the progress the platform records under each
 * achievement id.
 */
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MarketTests : SceneTest
{
    /// <summary>
    /// The sign-in object starts before StartAll, so the market scripts start with the player
    /// already signed in.
    /// </summary>
    BuyScripts OpenMarket(int gold, bool signedIn)
    {
        NewGameData().Gold = gold;
        if (signedIn)
        {
            Add<SingInGoogleGames>("SignIn").gameObject.SendMessage("Start");
        }
        Make("Values", null, o =>
        {
            for (int i = 0; i < 8; i++)
            {
                Add<Text>("Value" + i, o);
            }
        });
        Make("Scripts", null, o =>
        {
            o.AddComponent<SpendAchievements>();
            o.AddComponent<RefreshValues>();
        });
        BuyScripts buy = Add<BuyScripts>("Buy");
        Program.StartAll();
        return buy;
    }

    /// <summary>
    /// Index 4 shows the gold, 6 the extra time and 7 the level passes.
    /// </summary>
    static string Value(int index)
    {
        return GameObject.Find("Values").transform.GetChild(index).GetComponent<Text>().text;
    }

    [Fact]
    public void GoldBuysTimeAndLevelPassesOnlyWhenThereIsEnoughAndReportsTheSpending()
    {
        BuyScripts buy = OpenMarket(560, true);
        Assert.Equal("560", Value(4));
        // Two of each are tried. One pass and one time go through, taking 550 of the 560, and the
        // second of each is refused.
        buy.BuyLevePass();
        buy.BuyLevePass();
        buy.BuyTime();
        buy.BuyTime();

        DataControl.control.Load();
        Assert.Equal(new[] { 10, 1, 1 }, new[] { DataControl.control.Gold, DataControl.control.ExtraTime, DataControl.control.LevelPass });
        Assert.Equal(new[] { "10", "1", "1" }, new[] { Value(4), Value(6), Value(7) });
        // The total spent is kept in SpendAchData.dat, apart from the game data.
        Assert.Contains("\"SpendGold\":550", File.ReadAllText(Application.persistentDataPath + "/SpendAchData.dat"));
        // Key Master: 1 of 30 keys; Ruler of time: 1 of 200; King: 500 of 25000 gold, reported once.
        Assert.Equal(100.0 / 30, PlayGamesPlatform.Instance.Reported[TDMBGPS.achievement_key_master], 3);
        Assert.Equal(0.5, PlayGamesPlatform.Instance.Reported[TDMBGPS.achievement_ruler_of_time], 3);
        Assert.Equal(2.0, PlayGamesPlatform.Instance.Reported[TDMBGPS.achievement_king], 3);
    }

    [Fact]
    public void AchievementsWaitForSignInAndAMalformedRecordKeepsTheStartValues()
    {
        // The record is not valid JSON.
        File.WriteAllText(Application.persistentDataPath + "/SpendAchData.dat", "{not json");
        BuyScripts buy = OpenMarket(100, false);
        SpendAchievements spent = GameObject.Find("Scripts").GetComponent<SpendAchievements>();
        // The unreadable record is ignored, so spending starts at 0 and HaveBall at 1.
        Assert.Equal(new[] { 0, 1 }, new[] { spent.SpendGold, spent.HaveBall });
        buy.BuyTime();
        Assert.Empty(PlayGamesPlatform.Instance.Reported);

        Add<SingInGoogleGames>("SignIn").gameObject.SendMessage("Start");
        buy.BuyTime();
        // 1.0 percent is 2 of 200 time buys, so the buy made before sign-in still counts toward
        // the report.
        Assert.Equal(1.0, PlayGamesPlatform.Instance.Reported[TDMBGPS.achievement_ruler_of_time], 3);
    }

    [Fact]
    public void BallSkinsKeepTheFirstOpenSizeTheirCardsAndSaveTheSelection()
    {
        // Skin 1 is selected, and the saved record opens skin 1 only.
        NewGameData().SelectedMaterial = 1;
        File.WriteAllText(Application.persistentDataPath + "/Materials.dat", "{\"Materials\":[false,true,false]}");
        Screen.height = 1080;
        RectTransform content = Add<RectTransform>("Content");
        for (int i = 0; i < 3; i++)
        {
            Make("MaterialBuyPre (" + i + ")", null, o =>
            {
                o.AddComponent<LayoutElement>();
                o.AddComponent<Animator>();
                Add<Image>("Image", Make("MaterialBI", o));
            });
        }
        Sprite[] pngs = { new Sprite(), new Sprite(), new Sprite() };
        BallMaterialsControl skins = Make("Market", null, o =>
        {
            BallMaterialsControl control = o.AddComponent<BallMaterialsControl>();
            control.MaterialPngs = pngs;
            // An all-closed array of three, the size the loaded record keeps.
            control.Materials = new bool[3];
        }).GetComponent<BallMaterialsControl>();

        // Skin 0 is open as well as the saved skin 1, though the record has it closed.
        Assert.Equal(new[] { true, true, false }, skins.Materials);
        // (1080 x 0.825 - 17) x 0.7407407 = 647 a card, three in a row.
        Assert.Equal(647 * 3, content.size[(int)RectTransform.Axis.Horizontal]);
        GameObject card2 = GameObject.Find("MaterialBuyPre (2)");
        Assert.Equal(647, card2.GetComponent<LayoutElement>().preferredWidth);
        // Each card shows the sprite with its own index.
        Assert.Same(pngs[2], card2.transform.Find("MaterialBI").Find("Image").GetComponent<Image>().sprite);

        // Start marks the selected card's Animator.
        skins.gameObject.SendMessage("Start");
        Animator card1 = GameObject.Find("MaterialBuyPre (1)").GetComponent<Animator>();
        Assert.True(card1.GetBool("Selected"));
        // SelectedChange moves the mark to card 2 and writes the choice to Gamedata.dat.
        skins.SelectedChange(2);
        Assert.False(card1.GetBool("Selected"));
        Assert.True(card2.GetComponent<Animator>().GetBool("Selected"));
        Assert.Contains("\"SelectedMaterial\":2", File.ReadAllText(Application.persistentDataPath + "/Gamedata.dat"));
    }

    [Fact]
    public void TheMarketReturnsToTheSceneLeftOrElseToMain()
    {
        NewGameData();
        SceneManager.LoadScene("LevelChose");
        // The player goes to the market from LevelChose, and coming back returns there.
        Add<ToMarket>("ToMarket").Tomarket();
        Assert.Equal("Market", SceneManager.GetActiveScene().name);
        BackFromMarket back = Add<BackFromMarket>("Back");
        back.Backfrommarket();
        Assert.Equal("LevelChose", SceneManager.GetActiveScene().name);

        // With no scene recorded, going back ends in Main.
        DataControl.control.LastScene = "";
        back.Backfrommarket();
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
    }
}
