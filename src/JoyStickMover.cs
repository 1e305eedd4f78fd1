/*
 * Drives the Player's Rigidbody from cross-platform joystick axes every physics step and keeps
 * CameraBehind at a fixed offset from the player, while TurnAround reverses both the input
 * direction and that offset.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
public class JoyStickMover : MonoBehaviour {

    /// <summary>
    /// Camera offset from the player; TurnAround negates its z.
    /// </summary>
    public Vector3 position;

    public int multipilier;

    private Rigidbody myBody;


    private float sens;
    private GameObject camera_behind;
    

    private GameObject Player;

    private int lookfrontNum;

    private Transform target;

    private Vector3 sensor;
    private Vector3 moveVec;


    // Use this for initialization
    void Start () {
        lookfrontNum = 1;
        Player= GameObject.Find("Player");
        myBody= Player.GetComponent<Rigidbody>();

        sens = GameObject.Find("GameData").GetComponent<DataControl>().Sensitivity_control;

        camera_behind =GameObject.Find("CameraBehind");



        target = camera_behind.transform;

    }
	
	// Update is called once per frame
	void FixedUpdate () {
        sensor = lookfrontNum*new Vector3(CrossPlatformInputManager.GetAxis("Vertical"), 0f, CrossPlatformInputManager.GetAxis("Horizontal"));
        // Velocity is set outright, with a downward term lookfrontNum does not flip: sens 2,
        // multipilier 3 and full Vertical input give (6, -6, 0), or (-6, -6, 0) after turning.
        moveVec = sens * multipilier *(sensor + new Vector3(0f, -1f, 0f));
        myBody.velocity = moveVec;
   

        target.position = position+Player.transform.position;
        
    }

    public void TurnAround()
    {
        // Changes the component on the object named PlayerController, which need not be this one.
        GameObject.Find("PlayerController").GetComponent<JoyStickMover>().lookfrontNum *= -1;
        GameObject.Find("PlayerController").GetComponent<JoyStickMover>().position.z *= -1;
     
        GameObject.Find("CameraBehind").transform.eulerAngles += new Vector3(0f, 180f, 0f);
    }
	
}
