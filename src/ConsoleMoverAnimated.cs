/*
 * Moves the player the same way as the camera offset, but turns the view through the Animator on
 * CameraBack instead of setting its angles. The Cameras rig is snapped to the player at start and
 * each moving physics step. Left and Right fire a direction trigger from Animation_direction
 * alongside the view change, and Back only changes the view index and offset.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Characters.FirstPerson;


public class ConsoleMoverAnimated : MonoBehaviour {
    private Animator animator;
    public Vector3 position;
    public int multipilier;
    public float BoostAmount;

    private GameObject CameraBack;
    private GameObject Player;

    private Rigidbody player;
    private Transform cameraTr;
    private Transform PlayerT;
    private Transform CamerasT;


    private float sens;
    private bool Go_Stop;
    private Vector3 cameraposition;
    private int TurnAmount;
    private bool[] View_direction;
    private bool Boost;
    private int View;
    private string[] Animation_direction;
    // Use this for initialization
    void Start() {
        Player = GameObject.Find("Player");
        PlayerT = Player.GetComponent<Transform>();
        CameraBack = GameObject.Find("CameraBack");
        animator = CameraBack.GetComponent<Animator>();
        cameraTr = CameraBack.transform;
        player = Player.GetComponent<Rigidbody>();
        // Set to true so that the GoStop call flips it to false, leaving the player stopped with
        // StopGo shown red.
        Go_Stop = true;
        GoStop();
        sens = GameObject.Find("GameData").GetComponent<DataControl>().Sensitivity_control;
        // This value is replaced by the button state in every moving FixedUpdate.
        Boost = CrossPlatformInputManager.GetButton("Boost");
        cameraposition = new Vector3(0, position.y, -position.z);
        View_direction = new bool[] { true, false, false, false };
        View = 0;
        TurnAmount = 1;
        // Triggers are indexed by view: Left uses the index before turning (view 0 fires "BR"),
        // and Right uses it after turning (view 0 becomes 3 and fires "BL").
        Animation_direction = new string[4] { "BR", "FR", "FL", "BL" };
        CamerasT = GameObject.Find("Cameras").GetComponent<Transform>();
        CamerasT.position = PlayerT.position;
    }
    public void GoStop() {
        Go_Stop = !Go_Stop;
        Debug.Log("GoStop :" + Go_Stop.ToString());
        GameObject.Find("StopGo").GetComponent<Image>().color = Go_Stop ? new Color(0f, 1f, 0f, 0.6f) : new Color(1f, 0f, 0f, 0.6f);
    }
    public void Jump() {
    }

    void FixedUpdate() {
        if (Go_Stop) {
            // Fixes y at 4 and divides by -4 to head away from the camera: offset (0,5,-8) gives
            // (0,-1,2).
            Vector3 direction = cameraposition + new Vector3(0, -position.y + 4, 0);
            direction = direction / (-4);

            Boost = CrossPlatformInputManager.GetButton("Boost");
            player.velocity = Boost ? (direction * multipilier * sens) * BoostAmount : (direction * multipilier * sens);
            // The rig follows only while moving; once stopped, it stays where the player was last
            // seen.
            CamerasT.position = PlayerT.position;

        }
        else {
            player.velocity = new Vector3(0, 0, 0);
        }
    }
    void CameraPositioner() {
        // Here, view 3 puts the camera at -x and view 1 at +x.
        if (View_direction[3]) {
            cameraposition = new Vector3(-position.x, position.y, 0);
        }
        else if (View_direction[2]) {
            cameraposition = new Vector3(0, position.y, position.z);
        }
        else if (View_direction[0]) {
            cameraposition = new Vector3(0, position.y, -position.z);
        }
        else {
            cameraposition = new Vector3(position.x, position.y, 0);
        }
        
    }

   public void Back() {
        TurnAmount = 2;
        View_direction[View] = false;
        View += TurnAmount;
        View = View % 4;
        View_direction[View] = true;
        // Back updates the view and offset but fires no animator trigger.
        CameraPositioner();
    }
    public void Left() {
        // "Exit" is set before the speed and the direction trigger on every turn.
        animator.SetTrigger("Exit");
        animator.SetFloat("Speed", 2.0f);
        animator.SetTrigger(Animation_direction[View]);
        Debug.Log(View.ToString() + "," + Animation_direction[View]);
        TurnAmount = 1;
        View_direction[View] = false;
        View += TurnAmount;
        View = View % 4;
        View_direction[View] = true;
        CameraPositioner();
    }
    /// <summary>
    /// Adding 3 then taking modulo 4 steps the view index back by one: 0 becomes 3.
    /// </summary>
    public void Right() {
        TurnAmount = 3;
        View_direction[View] = false;
        View += TurnAmount;
        View = View % 4;
        View_direction[View] = true;
        CameraPositioner();
        animator.SetTrigger("Exit");
        // Right plays its turn with a negative, slower Speed than Left's 2.0.
        animator.SetFloat("Speed", -0.5f);
        animator.SetTrigger(Animation_direction[View]);
        Debug.Log(View.ToString() + "," + Animation_direction[View]);
    }
}
