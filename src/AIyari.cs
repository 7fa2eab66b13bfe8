using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class AIyari : MonoBehaviour
{
    public Transform target = null;
    public int moveSpeed = 3;
    public int rotationSpeed = 3;
    public int attackRange = 3;
    public int chaseRange = 10;
    public int giveUpRange = 20;
    public float attackRepeatTime = 1.5f;
    public float maximumHitPoints = 5.0f;
    public float hitPoints = 5.0f;
    public AudioClip attack;
    bool chasing = false;
    float attackTime = 0.0f;
    private Transform myTransform; // holds the World Transform (i.e. provides the location information) of the script's gameObject
    public bool checkRay = false;
    public int dontComeCloserRange = 4;
    public float speed = 10.0f;
    public Transform hancur;
    public AudioClip ledakanpeluru;
    public AudioClip ledakanpeluru1;
    public Transform start;
    public Transform[] end;
    public virtual void  Awake()
    {
        // cache the Transform for quicker access ("caching" simply means to pre-reference by using a variable instead of referencing the object every time)
        myTransform = transform;

        
    }
    /// <summary>
    /// Needs an object tagged Player to exist at start, because Update reads target every frame.
    /// </summary>
    public virtual void  Start()
    {
        target = GameObject.FindWithTag("Player").transform;
    }

    // Update is called once per frame
    public virtual void  Update()
    {
        // Recomputed each frame to decide speed, starting or stopping the chase, and attack
        // timing.
        float distanceToTarget = (target.position - myTransform.position).magnitude;
        
        // Outside dontComeCloserRange the int Random.Range(4,6) picks 4 or 5 again every frame.
        // Inside that range the enemy stands still.
        if (distanceToTarget >= dontComeCloserRange)
        { 
	  moveSpeed = Random.Range(4,6);
	  
	}
	 else
	 {
	    moveSpeed = 0;
	 }
		// Chasing starts inside chaseRange and stops only beyond giveUpRange. With 10 and 20, an
		// enemy at 15 keeps whatever state it had.
		if (chasing) {       // chasing the player
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;

			// Rotate to face the target
			myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target.position - myTransform.position), rotationSpeed * Time.deltaTime);
       // Keeps only yaw, so the enemy stays upright when the target is above or below it.
       transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
         
			// Should it give in?
			if (distanceToTarget > giveUpRange)
				chasing = false;

			// Check "attack" mode
			if (distanceToTarget < attackRange && Time.time > attackTime)
				attackTime = Time.time + attackRepeatTime;
		} else {
			if (distanceToTarget < chaseRange)      // Is he close enough to chase?
				chasing = true;
		}
        
    }
    /// <summary>
    /// Editor only: yellow shows attackRange and red shows chaseRange around the selected enemy.
    /// </summary>
    public virtual void  OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(this.transform.position, attackRange);

        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(this.transform.position, chaseRange);
    }

    public virtual void  OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "benteng") //your object that collides with
        {
            // The explosion spawns at the hit point before the reset. The clip below then plays at
            // the new position.
            Instantiate(hancur, transform.position, transform.rotation);
           resetmusuh();
	 AudioSource.PlayClipAtPoint(ledakanpeluru, transform.position);
           GetComponent<AudioSource>().Play();
        }
        if (other.gameObject.tag == "peluru") //your object that collides with
        {
            Instantiate(hancur, transform.position, transform.rotation);
           resetmusuh();
	 AudioSource.PlayClipAtPoint(ledakanpeluru1, transform.position);
           GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Lerp clamps t to 0..1, so after the first second this lands exactly on a randomly picked end
    /// point. end needs at least one entry.
    /// </summary>
    public virtual void  resetmusuh()
    {
        transform.position = Vector3.Lerp(start.position,end[Random.Range(0, (end).Length)].position,Time.time);
    }
}
