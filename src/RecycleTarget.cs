/*
 * Moves a target along its local forward at a speed rolled anew each frame, and wraps it back to z
 * -100.1 with a random x once z reaches 82.42919. A "peluru" trigger hit spawns the target prefab
 * at its pose and applies the same wrap through resetposisi.
 */
using UnityEngine;

[System.Serializable]
public class RecycleTarget : MonoBehaviour
{
    public Transform target;
    public virtual void  Update()
    {
        // Integer Range excludes 16, so the speed is 12, 13, 14 or 15 units per second.
        var randomspeed = Random.Range(12, 16);
        if ((transform.position.z >= 82.42919f))
        {
            Vector3 posisi = transform.position;
            posisi.z = -100.1f;
            transform.position = posisi;
            posisi = transform.position;
            posisi.x = Random.Range(-60, 60);
            transform.position = posisi;
            posisi = transform.position;
            // The range is so narrow that y stays at about 0.84688.
            posisi.y = Random.Range(0.84688f, 0.84689f);
            transform.position = posisi;
        }
        transform.Translate(Vector3.forward * randomspeed * Time.deltaTime);
        Debug.Log("Hello" + randomspeed);
    }
    public virtual void  OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.tag == "peluru"))
        {
            rapdoolku();
            resetposisi();
        }
    }
    public virtual void  rapdoolku()
    {
        Instantiate(target, transform.position, transform.rotation);
    }
    public virtual void  resetposisi()
    {
        Vector3 posisi = transform.position;
        posisi.z = -100.1f;
        transform.position = posisi;
        posisi = transform.position;
        posisi.x = Random.Range(-60, 60);
        transform.position = posisi;
        posisi = transform.position;
        posisi.y = Random.Range(0.84688f, 0.84689f);
        transform.position = posisi;
    }
}
