/*
 * Moves an enemy along its local -z each frame and resets it onto the line from start to a random
 * end once z is at or below -26. A "benteng", "Player" or "peluru" trigger spawns hancur, resets
 * it and plays an explosion; "peluru" also spawns a random score prefab at larascore and uses the
 * second clip.
 */
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class enemyrandomposisi : MonoBehaviour
{
    public float speed = 10.0f;
    public Transform hancur;
    public Transform larascore;
    public GameObject[] score;
    public AudioClip ledakanpeluru;
    public AudioClip ledakanpeluru1;
    public Transform start;
    public Transform[] end;
    public virtual void  Update()
    {
        if ((transform.position.z <= -26))
        {
	 resetmusuh();
        }
        
        transform.Translate(Vector3.back * speed * Time.deltaTime);
	
    }
    public virtual void  OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "benteng") //your object that collides with
        {
		Instantiate(hancur, transform.position, transform.rotation);
	         resetmusuh();
	AudioSource.PlayClipAtPoint(ledakanpeluru, transform.position);
           GetComponent<AudioSource>().Play();
	
        }
	
	if (other.gameObject.tag == "Player") //your object that collides with
        {
		Instantiate(hancur, transform.position, transform.rotation);
	         resetmusuh();
	AudioSource.PlayClipAtPoint(ledakanpeluru, transform.position);
           GetComponent<AudioSource>().Play();
	
        }
        if (other.gameObject.tag == "peluru") //your object that collides with
        {
		// Integer Range excludes score.Length, so the index is valid for any non-empty array.
		Instantiate(score[Random.Range(0,score.Length)], larascore.position, larascore.rotation );
		Instantiate(hancur, transform.position, transform.rotation);
	         resetmusuh();
	AudioSource.PlayClipAtPoint(ledakanpeluru1, transform.position);
          GetComponent<AudioSource>().Play();
	
        }
	
    }
    public virtual void  resetmusuh()
    {
        // Lerp clamps t to 0..1 and Time.time is seconds since start, so after the first second
        // this always lands exactly on the chosen end point.
        transform.position = Vector3.Lerp(start.position,end[Random.Range(0, (end).Length)].position,Time.time);
    }
    

    public virtual void  resetmusuh1()
    {
        transform.position = Vector3.Lerp(start.position,end[Random.Range(0, (end).Length)].position,Time.time);
    }
}
