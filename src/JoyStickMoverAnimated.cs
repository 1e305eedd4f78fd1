/*
 * Moves the player the same way JoyStickMover does, but snaps the Cameras object onto the player
 * each step and turns the view by toggling a Turn bool on the CameraBehindPivot Animator.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
public class JoyStickMoverAnimated : MonoBehaviour {
    public int multipilier;

    private Rigidbody myBody;


    private float sens;
    private GameObject camera_behind;


    private GameObject Player;
    private Transform PlayerT;
    private Transform CamerasT;
    private int lookfrontNum;

    private Vector3 sensor;
    private Vector3 moveVec;

  


    // Use this for initialization
    void Start()
    {
        lookfrontNum = 1;
        Player = GameObject.Find("Player");
        myBody = Player.GetComponent<Rigidbody>();
        PlayerT = Player.GetComponent<Transform>();

        sens = GameObject.Find("GameData").GetComponent<DataControl>().Sensitivity_control;

        camera_behind = GameObject.Find("CameraBehindPivot");

        CamerasT = GameObject.Find("Cameras").GetComponent<Transform>();

    }

    // Update is called once per frame
    void FixedUpdate()
    {
    
        
        // Vertical input drives world x and Horizontal drives z; lookfrontNum flips both.
        sensor = lookfrontNum * new Vector3(CrossPlatformInputManager.GetAxis("Vertical"), 0f, CrossPlatformInputManager.GetAxis("Horizontal"));
        // The -1 y term keeps a downward push scaled by the same factors.
        moveVec = sens * multipilier * (sensor + new Vector3(0f, -1f, 0f));
        myBody.velocity = moveVec;

        CamerasT.position = PlayerT.position;
        

    }

    public void TurnAround()
    {
        lookfrontNum *= -1;
        // Toggles rather than sets Turn, so each call alternates the animated view in step with
        // lookfrontNum's sign.
        camera_behind.GetComponent<Animator>().SetBool("Turn", !camera_behind.GetComponent<Animator>().GetBool("Turn"));
    }
}
