/*
 * Turns the object about its z axis by rotationSpeed degrees each frame.
 */
using UnityEngine;

public class Rotation : MonoBehaviour 
{
    public float rotationSpeed;
    void Update()
    {
        transform.Rotate(new Vector3(0, 0, rotationSpeed));
    }
}
