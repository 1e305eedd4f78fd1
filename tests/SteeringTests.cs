/*
 * Checks the four ways of steering the ball: console buttons, their animated version, the joystick
 * and tilt. Each test builds or makes the objects the mover looks up and sets input through the
 * mover's methods, CrossPlatformInputManager or Input.acceleration. It then sends FixedUpdate by
 * hand and reads the ball's Rigidbody velocity and the camera's place and turn. Input set through
 * the static classes is put back to zero at the end of a test.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class SteeringTests : SceneTest
{
    /// <summary>
    /// The stop-go button's colours, both at alpha 0.6.
    /// </summary>
    static readonly Color Green = new Color(0f, 1f, 0f, 0.6f), Red = new Color(1f, 0f, 0f, 0.6f);

    Rigidbody Ball()
    {
        return GameObject.Find("Player").GetComponent<Rigidbody>();
    }

    [Fact]
    public void ConsoleButtonsStartStopTurnAndBoostTheBall()
    {
        NewGameData(3, 31).Sensitivity_control = 0.5f;
        Program.BuildLevel();
        GameObject controller = GameObject.Find("PlayerController");
        ConsoleMover mover = controller.GetComponent<ConsoleMover>();
        controller.SendMessage("Start");
        // The ball starts stopped, shown red.
        Assert.Equal(Red, GameObject.Find("StopGo").GetComponent<Image>().color);

        mover.GoStop();
        controller.SendMessage("FixedUpdate");
        Assert.Equal(Green, GameObject.Find("StopGo").GetComponent<Image>().color);
        // position (8, 6, 8), multipilier 2, sensitivity 0.5: away from the camera behind, one down.
        AssertNear(new Vector3(0f, -1f, 2f), Ball().velocity);
        // The camera behind sits 6 up and 8 back from the ball.
        AssertNear(new Vector3(0f, 6f, -8f), GameObject.Find("CameraBack").transform.position - GameObject.Find("Player").transform.position);

        mover.Left();
        controller.SendMessage("FixedUpdate");
        // Left turns the heading 90 degrees: speed 2 now runs along +x, and the camera's yaw is
        // 90.
        AssertNear(new Vector3(2f, -1f, 0f), Ball().velocity);
        Assert.Equal(90f, GameObject.Find("CameraBack").transform.eulerAngles.y);
        mover.Back();
        controller.SendMessage("FixedUpdate");
        // Back reverses it to -x.
        AssertNear(new Vector3(-2f, -1f, 0f), Ball().velocity);
        mover.Right();
        controller.SendMessage("FixedUpdate");
        AssertNear(new Vector3(0f, -1f, -2f), Ball().velocity);
        // Right leaves the ball heading -z. A yaw of 540 faces as 180 does, the way the ball now
        // goes.
        Assert.Equal(540f, GameObject.Find("CameraBack").transform.eulerAngles.y);

        CrossPlatformInputManager.SetButtonDown("Boost");
        controller.SendMessage("FixedUpdate");
        CrossPlatformInputManager.SetButtonUp("Boost");
        // Boost doubles the whole velocity, the downward part too.
        AssertNear(new Vector3(0f, -2f, -4f), Ball().velocity);

        mover.GoStop();
        controller.SendMessage("FixedUpdate");
        // GoStop again stops the ball.
        AssertNear(new Vector3(0f, 0f, 0f), Ball().velocity);
    }

    [Fact]
    public void AnimatedConsoleFiresItsTurnClipsAndCameraBackMoverJumps()
    {
        NewGameData(3, 31);
        Program.BuildLevel();
        Make("Cameras");
        ConsoleMoverAnimated animated = Add<ConsoleMoverAnimated>("AnimatedController");
        animated.position = new Vector3(8f, 6f, 8f);
        animated.multipilier = 1;
        animated.gameObject.SendMessage("Start");
        Animator clips = GameObject.Find("CameraBack").GetComponent<Animator>();
        animated.Left();
        // Left sets the Animator's Exit and BR flags. After GoStop, a second Left sets FR.
        Assert.True(clips.GetBool("Exit") && clips.GetBool("BR"));
        animated.GoStop();
        animated.gameObject.SendMessage("FixedUpdate");
        // Here view 1 puts the camera at +x, so the ball goes to -x.
        AssertNear(new Vector3(-2f, -1f, 0f), Ball().velocity);
        animated.Left();
        Assert.True(clips.GetBool("FR"));

        CameraBackMover jumper = GameObject.Find("Player").AddComponent<CameraBackMover>();
        jumper.gameObject.SendMessage("Start");
        jumper.Jump();
        // Jump turns the downward -1 into 1 upward and keeps x.
        AssertNear(new Vector3(-2f, 1f, 0f), Ball().velocity);
    }

    [Fact]
    public void TheJoystickSteersAndTurnsAround()
    {
        NewGameData(1, 1).Sensitivity_control = 2f;
        Add<Rigidbody>("Player");
        Make("CameraBehind");
        Make("Cameras");
        JoyStickMover mover = Add<JoyStickMover>("PlayerController");
        GameObject controller = mover.gameObject;
        mover.multipilier = 3;
        mover.position = new Vector3(0f, 4f, -6f);
        controller.SendMessage("Start");
        CrossPlatformInputManager.SetAxis("Vertical", 1f);
        CrossPlatformInputManager.SetAxis("Horizontal", 0.5f);
        controller.SendMessage("FixedUpdate");
        AssertNear(new Vector3(6f, -6f, 3f), Ball().velocity);
        // The camera behind stays at the mover's position (0, 4, -6).
        AssertNear(new Vector3(0f, 4f, -6f), GameObject.Find("CameraBehind").transform.position);

        mover.TurnAround();
        controller.SendMessage("FixedUpdate");
        // TurnAround reverses x and z and keeps y. It moves the camera to the other side, z 6, at
        // yaw 180.
        AssertNear(new Vector3(-6f, -6f, -3f), Ball().velocity);
        AssertNear(new Vector3(0f, 4f, 6f), GameObject.Find("CameraBehind").transform.position);
        Assert.Equal(180f, GameObject.Find("CameraBehind").transform.eulerAngles.y);

        Make("CameraBehindPivot", null, o => o.AddComponent<Animator>());
        JoyStickMoverAnimated animated = Add<JoyStickMoverAnimated>("AnimatedController");
        animated.multipilier = 3;
        animated.gameObject.SendMessage("Start");
        animated.TurnAround();
        Assert.True(GameObject.Find("CameraBehindPivot").GetComponent<Animator>().GetBool("Turn"));
        // The animated mover only toggles Turn, so a second TurnAround clears it. After two turns
        // the velocity is back to (6, -6, 3).
        animated.TurnAround();
        Assert.False(GameObject.Find("CameraBehindPivot").GetComponent<Animator>().GetBool("Turn"));
        animated.gameObject.SendMessage("FixedUpdate");
        AssertNear(new Vector3(6f, -6f, 3f), Ball().velocity);
        // The axes are static input, reset so later tests start with none.
        CrossPlatformInputManager.SetAxis("Vertical", 0f);
        CrossPlatformInputManager.SetAxis("Horizontal", 0f);
    }

    [Fact]
    public void TiltPushesTheBallAlongTheFloorAndDown()
    {
        NewGameData(5, 61);
        Add<Rigidbody>("Player");
        Make("BoundriesOfWO_OR");
        TiltMover tilt = Add<TiltMover>("TiltController");
        tilt.multipilier = 2;
        tilt.gameObject.SendMessage("Start");
        // Start puts the ball at (0, 0, 10) and turns the boundaries over by 180 degrees about x.
        Assert.Equal(new Vector3(0f, 0f, 10f), GameObject.Find("Player").transform.position);
        Assert.Equal(180f, GameObject.Find("BoundriesOfWO_OR").transform.eulerAngles.x);

        // Device tilted right and forward: force (0.5, 0, 0.25) x 8, and a constant -1 down.
        Input.acceleration = new Vector3(0.5f, 0.25f, -1f);
        tilt.gameObject.SendMessage("FixedUpdate");
        // The tilt is reset so later tests read none.
        Input.acceleration = new Vector3(0f, 0f, 0f);
        // After one FixedUpdate, the velocity is that force applied over one fixedDeltaTime.
        AssertNear(new Vector3(4f, -1f, 2f) * Time.fixedDeltaTime, Ball().velocity);
    }
}
