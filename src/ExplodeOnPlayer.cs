/*
 * Destroys this object on any trigger entry; only a "Player"-tagged collider also spawns the
 * ledakan prefab at its pose.
 */
using UnityEngine;

[System.Serializable]
public class ExplodeOnPlayer : MonoBehaviour
{
    public Transform ledakan;
    public virtual void  OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.tag == "Player"))
            Instantiate(ledakan, transform.position, transform.rotation);
        Destroy(this.gameObject);
    }
}
