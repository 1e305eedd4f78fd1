/*
 * Declares an empty component that adds no behavior to its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class RemainHeart : MonoBehaviour
{
}
