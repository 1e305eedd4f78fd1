/*
 * Drives the player Rigidbody away from the CameraBack offset, so the player moves where the
 * camera looks, and puts the camera back at that offset after every physics step. Start reads the
 * sensitivity from GameData and leaves the player stopped. FixedUpdate turns the current offset
 * into a velocity. Back, Left and Right keep one active view index out of four, rotate the camera
 * by quarter turns and rebuild the offset, which also changes the direction of travel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Characters.FirstPerson;

public class ConsoleMover : MonoBehaviour {
    public Vector3 position;
    public int multipilier;
    public float BoostAmount;

    private GameObject CameraBack;
    private GameObject Player;

    private Rigidbody player;
    private Transform cameraTr;

    private float sens;
    private bool Go_Stop;
    private Vector3 cameraposition;
    private int TurnAmount;
    private bool[] View_direction;
    private bool Boost;
    private int View;

    private void Start()
    {
        Player = GameObject.Find("Player");
        CameraBack = GameObject.Find("CameraBack");
        cameraTr = CameraBack.transform;
        player = Player.GetComponent <Rigidbody>();
        // Set to true only so that the GoStop call below flips it to false: the player starts
        // stopped and StopGo shows red.
        Go_Stop = true;
        GoStop();
        sens = GameObject.Find("GameData").GetComponent<DataControl>().Sensitivity_control;
        // View 0 places the camera behind the player on the negative z side.
        cameraposition = new Vector3(0, position.y, -position.z);
        View_direction = new bool[] { true, false, false, false };
        View = 0;
        TurnAmount = 1;
    }

    public void GoStop () {
        Go_Stop = !Go_Stop;
	    Debug.Log("GoStop :"+ Go_Stop.ToString());
        GameObject.Find("StopGo").GetComponent<Image>().color = Go_Stop ? new Color(0f,1f,0f,0.6f) : new Color(1f,0f,0f,0.6f);
    }
    public void Jump()
    {
    }

    void FixedUpdate()
    {
            if (Go_Stop)
            {
                // Forcing y to 4 and dividing by -4 turns the offset into a heading away from the
                // camera: with position (0,5,8) in view 0, (0,5,-8) becomes (0,4,-8) and then
                // (0,-1,2).
                Vector3 direction = cameraposition + new Vector3(0, -position.y + 4, 0);
                direction = direction / (-4);

                Boost = CrossPlatformInputManager.GetButton("Boost");
                // While "Boost" is held, the speed is also multiplied by BoostAmount.
                player.velocity = Boost ? (direction * multipilier * sens) * BoostAmount : (direction * multipilier * sens);

            }
            else
            {
                player.velocity = new Vector3(0,0,0);
            }
            
     Positioner();
    }
    void CameraPositioner()
    {
        // Only one entry is true at a time, so the order of these checks never matters.
        if (View_direction[3])
        {
            cameraposition = new Vector3(position.x, position.y, 0);
        }
        else if (View_direction[2])
        {
            cameraposition = new Vector3(0, position.y, position.z);
        }
        else if (View_direction[0])
        {
            cameraposition = new Vector3(0, position.y, -position.z);
        }
        else
        {
            cameraposition = new Vector3(-position.x, position.y, 0);
        }
    }


    void Positioner()
    {
        // Looks CameraBack up by name each step and does nothing if it is gone.
        if (GameObject.Find("CameraBack") != null)
        {
            Transform cameraT = GameObject.Find("CameraBack").transform;
            cameraT.position = Player.transform.position + cameraposition;
        }   
    }
    void ViewChanger()
    {
        // Adds 90, 180 or 270 degrees of yaw, and 270 has the same effect as a 90-degree turn the
        // other way.
        cameraTr.eulerAngles += TurnAmount * new Vector3(0f, 90, 0f);
    }

    public void Back()
    {
        TurnAmount = 2;
        View_direction[View] = false;
        // Wraps within 0 to 3: from view 2, adding 2 gives 4, which wraps to 0.
        View += TurnAmount;
        View = View % 4;
        View_direction[View] = true;
        ViewChanger();
        CameraPositioner();
    }
    public void Left()
    {
        TurnAmount = 1;
        View_direction[View] = false;
        View += TurnAmount;
        View = View % 4;
        View_direction[View] = true;
        ViewChanger();
        CameraPositioner();
    }
    public void Right()
    {
        // Three quarter turns forward are the same as one turn back, so view 0 goes to 3.
        TurnAmount = 3;
        View_direction[View] = false;
        View += TurnAmount;
        View = View % 4;
        View_direction[View] = true;
        ViewChanger();
        CameraPositioner();
    }
}
