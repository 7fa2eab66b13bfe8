/*
 * When a trigger collider tagged "musuh" enters, spawns the hancur prefab at this object's
 * position and rotation, then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class EnemyContactDestroyer : MonoBehaviour
{
    public Transform hancur;
    public virtual void  OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.tag == "musuh"))
        { //your object that collides with
            Instantiate(hancur, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
    }
}
