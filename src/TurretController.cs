/*
 * Turret that turns while its kanan or kiri flag is set and fires a Rigidbody shell from laras
 * through tembak. The public setter methods switch the flags on and off; Update turns the object
 * each frame by speed degrees per set flag, so with both set the turns cancel out.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class TurretController : MonoBehaviour
{
    public Rigidbody peluru;
    public Transform laras;
    public float shotForce = 1000.0f;
    public AudioClip ledakanpeluru;
    public float kecepatanrotate = 3.0f;
    public float speed = 3.0f;
    public bool kanan = false;
    public bool kiri = false;
    public bool vibration = false;
    public virtual void  Update()
    {
        kontrolkanan();
        kontrolkiri();
    }
    public virtual void  tembak()
    {
        Rigidbody clone;
        clone = (Rigidbody)Instantiate(peluru, laras.position, laras.rotation);
        // A force along the barrel's forward gives the shell its launch speed, scaled by
        // shotForce.
        clone.AddForce(laras.forward * shotForce);
        AudioSource.PlayClipAtPoint(ledakanpeluru, transform.position);
        GetComponent<AudioSource>().Play();
        // Called after every shot, but Getaran only buzzes when vibration is true.
        Getaran();

    }
    public virtual void  aktivekanan()
    {
        kanan = true;
    }
    public virtual void  aktivekanan1()
    {
        kanan = false;
    }
    public virtual void  aktivekiri()
    {
        kiri = true;
    }
    public virtual void  aktivekiri1()
    {
        kiri = false;
    }
    /// <summary>
    /// Clears vibration, so later shots no longer buzz.
    /// </summary>
    public virtual void  Vibrationn()
    {
        vibration = false;
    }



    public virtual void  kontrolkanan()
    {
        if (kanan)
        {
            // The turn is per frame, not per second: at speed 3 it turns 3 degrees every frame.
            transform.Rotate(0, speed, 0);
        }
    }
    public virtual void  kontrolkiri()
    {
        if (kiri)
        {
            transform.Rotate(0, -speed, 0);
        }
    }
    public virtual void  Getaran()
    {
        // Vibrates only while the vibration option is set.
        if (vibration)
        {
            Handheld.Vibrate();//getaran : http:// answers.unity3d.com/questions/339930/what-is-up-with-handheldvibrate.html
        }
    }
}
