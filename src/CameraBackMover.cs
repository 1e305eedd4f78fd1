/*
 * Drives the player's Rigidbody and keeps the CameraBack object at an offset from it, with the
 * offset chosen by one of four view directions. FixedUpdate sets the velocity from that offset
 * while moving is on, then re-places the camera. Back, Left and Right step the view index modulo
 * 4, turn the camera's yaw by 90 degrees per step and recompute the offset. GoStop switches moving
 * on or off and colors the StopGo image green or red to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraBackMover: MonoBehaviour
{

    Rigidbody player;
    Transform cameraTr;
    public int multipilier; //multipilier
    float sens; //sensitivity
    /// <summary>
    /// True while the player is driven; Start leaves it false.
    /// </summary>
    bool Go_Stop;

    private int amount;
    public Vector3 position;
    private Vector3 cameraposition;
    /// <summary>
    /// One-hot flags kept in step with View, read by CameraPositioner.
    /// </summary>
    bool[] View_direction;
    int View;
    void Start()
    {
        GameObject CamBack = GameObject.Find("CameraBack");
        cameraTr = CamBack.transform;
        player = gameObject.GetComponent<Rigidbody>();
        Go_Stop = true;
        // Flips the true just set, so the scene starts stopped with a red StopGo image.
        GoStop();
        sens = GameObject.Find("GameData").GetComponent<DataControl>().Sensitivity_control;
        View_direction = new bool[] { true, false, false, false };
        View = 0;
        amount = 1;
        Debug.Log("StartCameraMover");
    }
    public void GoStop()
    {
        Go_Stop = !Go_Stop;
        Debug.Log("GoStop :" + Go_Stop.ToString());
        GameObject.Find("StopGo").GetComponent<Image>().color = Go_Stop ? new Color(0.0f, 1.0f, 0.0f, 0.6f) : new Color(1.0f, 0.0f, 0.0f, 0.6f);
    }
    public void Jump()
    {
        player.AddForce(new Vector3(0, 100f, 0));
    }
    void FixedUpdate()
    {
        
        if (Go_Stop)
        {
            // After any turn the offset's y equals position.y, so direction.y is 4 and becomes -1
            // below; e.g. View 0, position (0,5,10): offset (0,5,-10), direction (0,4,-10)/-4 =
            // (0,-1,2.5), moving away from the camera.
            Vector3 direction = cameraposition + new Vector3(0.0f, -position.y + 4.0f, 0.0f);
            direction = direction / -4f;
            player.velocity = direction * multipilier * sens;
        }
        else
        {
            player.velocity = new Vector3(0, 0, 0);
        }
        Positioner();
    }

    /// <summary>
    /// Checks 3, 2, 0, then falls through to View 1, which mirrors x.
    /// </summary>
    private void CameraPositioner()
    {
        if (View_direction[3])
        {
            cameraposition = new Vector3(position.x, position.y, 0.0f);
        }
        else if (View_direction[2])
        {
            cameraposition = new Vector3(0.0f, position.y, position.z);
        }
        else if (View_direction[0])
        {
            cameraposition = new Vector3(0.0f, position.y, -position.z);
        }
        else
        {
            cameraposition = new Vector3(-position.x, position.y, 0.0f);
        }
        Positioner();
    }
    private void Positioner()
    {
        if (GameObject.Find("CameraBack") != null)
        {
            Transform camera = GameObject.Find("CameraBack").transform;
            camera.position = transform.position + cameraposition;
        }
    }
    void ViewChanger()
    {
        cameraTr.eulerAngles += amount * new Vector3(0.0f, 90.0f, 0.0f);
    }
    public void Back()
    {
        Debug.Log(View.ToString());
        // Adding 2 modulo 4 turns half-way round; Left's 3 is one step the other way, Right's 1
        // one step forward.
        amount = 2;
        View_direction[View] = false;
        View = View + amount;
        View = View % 4;
        View_direction[View] = true;
        ViewChanger();
        Debug.Log(View);
        CameraPositioner();
    }

    public void Left()
    {
        Debug.Log(View.ToString());
        amount = 3;
        View_direction[View] = false;
        View = View + amount;
        View = View % 4;
        View_direction[View] = true;
        ViewChanger();
        Debug.Log(View);
        CameraPositioner();
    }

    public void Right()
    {
        Debug.Log(View.ToString());
        amount = 1;
        View_direction[View] = false;
        View = View + amount;
        View = View % 4;
        View_direction[View] = true;
        ViewChanger();
        Debug.Log(View);
        CameraPositioner();
    }

}
