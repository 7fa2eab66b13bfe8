/*
 * Fires one prefabBullet from this position along the object's forward during each odd whole
 * second of Time.time.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class ShootAtTarget : MonoBehaviour
{
    public Transform prefabBullet;
    public float ShootingForce = 1000.0f;
    public Transform target;
    public int savedTime;
    public float jaraktembakmusuh = 5.0f;
    public virtual void  Update()
    {
	 	int seconds = (int) Time.time;
		// Only odd seconds such as 1, 3 and 5 reach shoot, which fires once in each of them.
		if(seconds%2!=0)
		{
        	shoot(seconds);
		
	 	}
	}


    public virtual void shoot(object seconds)
    {



        // savedTime holds the last second fired, so later frames in that second skip; the boxed
        // int compares by value.
        if (!object.Equals(seconds, savedTime))
        {
       	 Transform bulletinstance = (Transform) Instantiate(prefabBullet, transform.position, Quaternion.identity);
            
       	 bulletinstance.GetComponent<Rigidbody>().AddForce(transform.forward * ShootingForce);
            
            savedTime = System.Convert.ToInt32(seconds);
            
       	}

    }
}
