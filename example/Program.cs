// The start: does the engine's part for level 1 of stage 1, as a scene load and the physics would,
// and prints what came of it. Everything it runs is the game's code in src/ on the stand-ins of stubs/.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The objects of the scene built last, in the order they were made.
    /// </summary>
    public static readonly List<GameObject> built = new List<GameObject>();

    /// <summary>
    /// An object of the scene: made inactive, given its components and inspector values, then made
    /// active, which runs Awake.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, Action<GameObject> setup = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        if (parent != null)
        {
            gameObject.transform.parent = parent.transform;
        }
        setup?.Invoke(gameObject);
        gameObject.SetActive(true);
        built.Add(gameObject);
        return gameObject;
    }

    static void Main()
    {
        // A new save folder each run, so each run starts as a new game.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "maze-example-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Application.persistentDataPath);
        Time.deltaTime = Time.fixedDeltaTime;

        Make("GameData", null, o =>
        {
            o.AddComponent<AudioSource>();
            DataControl data = o.AddComponent<DataControl>();
            data.Sensitivity_control = 1;
            // Stage 1, as the stage select (StagePreScript.ToLC) leaves it.
            data.CurrentStage = 1;
        });
        DataControl GameData = GameObject.Find("GameData").GetComponent<DataControl>();

        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "Game")
            {
                BuildLevel();
            }
        };
        // The level chooser: the button of level 1, open in a new game.
        Make("LevelChosePre (1)", null, o => o.AddComponent<LevelChosePreScript>().prefab_number = 1).GetComponent<LevelChosePreScript>().ToGame();

        StartAll();
        InfiniteLevelCreater creater = GameObject.Find("MazeCreator").GetComponent<InfiniteLevelCreater>();
        int wallsBuilt = (creater.xSize + 1) * creater.ySize + creater.xSize * (creater.ySize + 1);
        Console.WriteLine("level " + GameData.CurrentLevel + ": " + GameObject.Find("Maze").transform.childCount + " of " + wallsBuilt + " maze walls left");

        GameObject controller = GameObject.Find("PlayerController");
        Rigidbody ball = GameObject.Find("Player").GetComponent<Rigidbody>();
        controller.GetComponent<ConsoleMover>().GoStop();
        FixedSteps(controller, 3);
        Console.WriteLine("ball velocity " + ball.velocity);
        controller.GetComponent<ConsoleMover>().Left();
        FixedSteps(controller, 3);
        Console.WriteLine("after Left " + ball.velocity);

        // The triggers that physics would fire along the way.
        GameObject.Find("StartPoint").SendMessage("OnTriggerEnter");
        GameObject.Find("Star1").SendMessage("OnTriggerEnter");
        GameObject.Find("Star3").SendMessage("OnTriggerEnter");
        GameObject.Find("BeforeFinish").SendMessage("OnTriggerEnter");
        GameObject.Find("FinishPoint").SendMessage("OnTriggerEnter");

        CurrentLevelObje level = GameObject.Find("CurrentLevelObje").GetComponent<CurrentLevelObje>();
        Console.WriteLine("level 1 stars saved: " + level.stars + " (" + string.Join(", ", level.star123) + ")");
        Console.WriteLine("SumStar " + GameData.SumStar + ", Stages[0] " + GameData.Stages[0]);

        SceneManager.LoadScene("LevelChose");
        LevelChosePreScript level2 = Make("LevelChosePre (2)", null, o =>
        {
            LevelChosePreScript button = o.AddComponent<LevelChosePreScript>();
            button.prefab_number = 2;
            button.lock_level = true;
        }).GetComponent<LevelChosePreScript>();
        Console.WriteLine("level 2 " + (level2.lock_level ? "locked" : "open"));
    }

    public static void StartAll()
    {
        foreach (GameObject gameObject in built.ToArray())
        {
            gameObject.SendMessage("Start");
        }
    }

    static void FixedSteps(GameObject controller, int steps)
    {
        for (int i = 0; i < steps; i++)
        {
            controller.SendMessage("FixedUpdate");
        }
    }

    /// <summary>
    /// The objects of the Game scene, by the names the scripts look up.
    /// </summary>
    public static void BuildLevel(int xSize = 5, int ySize = 5)
    {
        built.Clear();
        GameObject dialog = Make("FinishDialog");
        Make("Finished", dialog);
        Make("TimeUp", dialog);
        dialog.SetActive(false);
        GameObject topCamera = Make("CameraTop", null, o => o.AddComponent<CameraTopPositioner>());
        topCamera.SetActive(false);
        Make("Scripts", null, o =>
        {
            LevelController controller = o.AddComponent<LevelController>();
            controller.FinishDialog = dialog;
            controller.TopCamera = topCamera;
        });
        Make("CurrentLevelObje", null, o => o.AddComponent<CurrentLevelObje>());
        Make("Player", null, o => o.AddComponent<Rigidbody>());
        Make("StartPoint", null, o => o.AddComponent<StartGamePoint>());
        Make("FinishPoint", null, o => o.AddComponent<FinishLevelPoint>());
        Make("BeforeFinish", null, o => o.AddComponent<BeforeFinish>());
        GameObject stars = Make("Stars");
        for (int i = 1; i <= 3; i++)
        {
            int number = i;
            Make("Star" + i, stars, o =>
            {
                o.AddComponent<AnimationScript>();
                o.AddComponent<ColliderScript>().star_number = number;
            });
        }
        Make("BoundriesOfWO_OR");
        GameObject cameras = Make("Cameras", null, o =>
        {
            o.AddComponent<AudioSource>();
            o.AddComponent<CameraController>();
        });
        foreach (string controls in new[] { "JoystickCamera", "ConsoleCamera", "TiltCamera" })
        {
            Make(controls, cameras).SetActive(false);
        }
        Make("CameraBack", null, o => o.AddComponent<Animator>());
        Make("StopGo", null, o => o.AddComponent<Image>());
        Make("StarImages", null, o => o.AddComponent<Animator>());
        GameObject wall = Make("Wall");
        built.Remove(wall);
        Make("MazeCreator", null, o =>
        {
            InfiniteLevelCreater creater = o.AddComponent<InfiniteLevelCreater>();
            creater.Wall = wall;
            creater.xSize = xSize;
            creater.ySize = ySize;
        });
        Make("PlayerController", null, o =>
        {
            ConsoleMover mover = o.AddComponent<ConsoleMover>();
            mover.position = new Vector3(8f, 6f, 8f);
            mover.multipilier = 2;
            mover.BoostAmount = 2f;
        });
    }
}
