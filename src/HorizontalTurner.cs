/*
 * Turns this object about its vertical axis each frame by the cross-platform Horizontal axis times
 * kecepatanrotate.
 */
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using UnityEngine.UI;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class HorizontalTurner : MonoBehaviour
{
    public float kecepatanrotate = 2.3f;
    public Rigidbody peluru;
    public Transform laras;
    public float shotForce = 1000.0f;
    public AudioClip ledakanpeluru;
    public virtual void  Update()
    {
        kontrol();
    }
    public virtual void  kontrol()
    {
        // The turn is per frame, not scaled by deltaTime: a full axis of 1 turns 2.3 degrees every
        // frame.
        transform.Rotate(0, CFInput.GetAxis("Horizontal") * kecepatanrotate, 0);
    }
}
