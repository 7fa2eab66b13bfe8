/*
 * Eases this object's rotation toward facing target, but only while target is set and at least
 * posisi units away.
 */
using UnityEngine;

[System.Serializable]
public class LookAtTarget : MonoBehaviour
{
    public Transform target;
    public float posisi = 10.0f;
    public float damp = 6.0f;
    public virtual void  Update()
    {
        if (target && (Vector3.Distance(target.position, transform.position) >= posisi))
            lihat();
    }

    public virtual void  lihat()
    {
        if (target)
        {
            Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
            // Slerp by deltaTime times damp closes part of the remaining angle each frame, giving
            // a damped turn.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
        }
    }
}
