/*
 * Moves the object up its local y at speed units per second and destroys it hancur seconds later.
 */
using UnityEngine;

[System.Serializable]
public class UpwardMover : MonoBehaviour
{
    public float speed = 10.0f;
    public float hancur = 3.0f;
    public AudioClip ledakanpeluru;
    public virtual void  Update()
    {
        transform.Translate(Vector3.up * speed * Time.deltaTime);
        Destroy(this.gameObject, hancur);
    }
}
