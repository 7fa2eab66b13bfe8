/*
 * Flies along its local forward at speed units per second and is destroyed once z reaches 32.
 */
using UnityEngine;

[System.Serializable]
public class pelurubom : MonoBehaviour
{
    public float speed = 10.0f;
    public virtual void  Update()
    {
        if (transform.position.z >= 32)
            Destroy(this.gameObject);
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }
}
