using UnityEngine;

public class AnimationScript : MonoBehaviour
{
    public bool isFloating;
    /// <summary>
    /// Degrees a second about the vertical axis.
    /// </summary>
    float TurnSpeed = 90f;

    void Update()
    {
        // A star that does not float stays still.
        if (isFloating)
        {
            transform.eulerAngles += new Vector3(0f, TurnSpeed * Time.deltaTime, 0f);
        }
    }
}
