/*
 * Pushes the player with a tilt-driven force on each physics step. Start first shifts the player
 * 10 units along z and flips the walls 180 degrees about x.
 */
using UnityEngine;

public class TiltMover : MonoBehaviour
{
    Rigidbody rigi;
    public int multipilier;
    float sens;
    void Start()
    {
        sens = GameObject.Find("GameData").GetComponent<DataControl>().Sensitivity_control;
        GameObject Player = GameObject.Find("Player");
        Player.GetComponent<Transform>().position += new Vector3(0, 0, 10);
        rigi = Player.GetComponent<Rigidbody>();
        GameObject Walls = GameObject.Find("BoundriesOfWO_OR");
        Walls.transform.eulerAngles += new Vector3(180, 0, 0);
    }

    void FixedUpdate()
    {
        Vector3 dir = Input.acceleration;
        // A 90-degree turn about x maps device (x,y,z) to (x,-z,y), so tilt along device y drives
        // world z.
        dir = Quaternion.Euler(90.0f, 0, 0.0f) * dir * sens * multipilier * 4.0f;
        dir.y = 0;
        dir = dir + new Vector3(0,-1.0f,0);

        rigi.AddForce(dir);

    }
}
