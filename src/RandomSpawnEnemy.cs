/*
 * Moves an enemy along its local -z each frame and re-rolls its x whenever its z is at or below
 * -26. A "benteng" or "peluru" trigger spawns the hancur effect, moves it to z 26 with a random x,
 * and plays an explosion clip plus this object's AudioSource; a "peluru" hit also spawns a random
 * score prefab at larascore and uses the second clip.
 */
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class RandomSpawnEnemy : MonoBehaviour
{
    public float speed = 10.0f;
    public Transform hancur;
    public Transform larascore;
    public GameObject[] score;
    public AudioClip ledakanpeluru;
    public AudioClip ledakanpeluru1;
    public virtual void  Update()
    {
        if ((transform.position.z <= -26))
        {
            Vector3 posisi = transform.position;
            // Integer Random.Range excludes the maximum, so x is a whole number from -25 to 24.
            posisi.x = Random.Range(-25, 25);
            transform.position = posisi;
            posisi = transform.position;
            // Both bounds are equal, so y is always 2.83.
            posisi.y = Random.Range(2.83f, 2.83f);
            transform.position = posisi;
        }
        // Translate works in local space by default, so back is along this object's own -z.
        transform.Translate(Vector3.back * speed * Time.deltaTime);
    }
    public virtual void  OnTriggerEnter(Collider other)
    {

        Vector3 posisi;
        if ((other.gameObject.tag == "benteng"))
        { //your object that collides with
            Instantiate(hancur, transform.position, transform.rotation);
            posisi = transform.position;
            posisi.z = 26;
            transform.position = posisi;
            posisi = transform.position;
            posisi.x = Random.Range(-25, 25);
            transform.position = posisi;
            posisi = transform.position;
            posisi.y = Random.Range(2.83f, 2.83f);
            transform.position = posisi;
            AudioSource.PlayClipAtPoint(ledakanpeluru, transform.position);
            GetComponent<AudioSource>().Play();
        }
        if ((other.gameObject.tag == "peluru"))
        { //your object that collides with
             Instantiate(score[(Random.Range(0,score.Length))], larascore.position, larascore.rotation );
            Instantiate(hancur, transform.position, transform.rotation);
            posisi = transform.position;
            posisi.z = 26;
            transform.position = posisi;
            posisi = transform.position;
            posisi.x = Random.Range(-25, 25);
            transform.position = posisi;
            posisi = transform.position;
            posisi.y = Random.Range(2.83f, 2.83f);
            transform.position = posisi;
            AudioSource.PlayClipAtPoint(ledakanpeluru1, transform.position);
            GetComponent<AudioSource>().Play();
        }

    }
}
