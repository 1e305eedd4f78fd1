/*
 * Places the Camera object at the Player's position plus the Extraposition offset, once at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraFoto : MonoBehaviour {
    public Vector3 Extraposition;

    private void Start()
    {
        Vector3 PlayerPosition = GameObject.Find("Player").transform.position;
        Transform cameraObject = GameObject.Find("Camera").transform;
        cameraObject.position = PlayerPosition + Extraposition;
    }
    
    
}
