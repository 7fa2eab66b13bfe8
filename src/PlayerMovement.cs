/*
 * Drives the object from the legacy Input axes: Vertical moves it along its local forward at speed
 * units per second, Horizontal yaws it at rotationSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class PlayerMovement : MonoBehaviour
{
    public float speed = 10.0f;
    public float rotationSpeed = 100.0f;
    public virtual void  Update()
    {
        float translation = Input.GetAxis("Vertical") * speed;
        float rotation = Input.GetAxis("Horizontal") * rotationSpeed;
        translation *= Time.deltaTime;
        rotation *= Time.deltaTime;
        transform.Translate(0, 0, translation);
        transform.Rotate(0, rotation, 0);
    }
}
