/*
 * Checks the three camera scripts a level scene starts with, for stage 3, level 32. The camera
 * controller turns on only the child camera meant for the current stage. The top positioner lifts
 * the overhead camera by the level's place within its stage. The photo camera moves to the
 * player's position plus its Extraposition offset. Each script runs when Start is sent by hand,
 * after the objects it looks up exist.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
    [Fact]
    public void TheStagesCameraIsTurnedOnAndTheTopAndPhotoCamerasArePlaced()
    {
        NewGameData(3, 32);
        GameObject cameras = Add<CameraController>("Cameras").gameObject;
        for (int i = 0; i < 3; i++)
        {
            // All three begin inactive, so any camera found on was turned on by Start.
            Make("Camera" + i, cameras).SetActive(false);
        }
        cameras.SendMessage("Start");
        // Stages 3 and 4 share the console camera, the second.
        Assert.Equal(new[] { false, true, false }, new[] { cameras.transform.GetChild(0).gameObject.activeSelf, cameras.transform.GetChild(1).gameObject.activeSelf, cameras.transform.GetChild(2).gameObject.activeSelf });

        CurrentLevelObje level = Add<CurrentLevelObje>("CurrentLevelObje");
        CameraTopPositioner top = Add<CameraTopPositioner>("CameraTop");
        top.gameObject.SendMessage("Start");
        // Level 32 is place 2 of stage 3: an even place, 16.08 above place 1.
        Assert.Equal(2, level.prefab_number);
        AssertNear(new Vector3(-4f, 72.08f, -4f), top.transform.position);

        Make("Player").transform.position = new Vector3(1f, 0f, -10f);
        Make("Camera");
        CameraFoto foto = Add<CameraFoto>("Foto");
        foto.Extraposition = new Vector3(0f, 3f, -5f);
        foto.gameObject.SendMessage("Start");
        // Player (1, 0, -10) plus offset (0, 3, -5) gives (1, 3, -15).
        AssertNear(new Vector3(1f, 3f, -15f), GameObject.Find("Camera").transform.position);
    }
}
