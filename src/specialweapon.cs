/*
 * Special attack with a cooldown: tembak spawns a bullet and a bomb, plays sound and vibrates,
 * sets gamelimit to 20 and hides bomtextur. CountDown then lowers gamelimit each second, Update
 * shows the value in waktumundur, and bomtextur reappears once it reaches zero.
 */
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


[System.Serializable]
public class specialweapon : MonoBehaviour
{
    public GameObject peluru;
    public Transform laras;
    public GameObject peluruBOM;
    public Transform larasBOM;
    public AudioClip ledakanpeluru;
    public float gamelimit;
    public GameObject waktumundur;
    public GameObject bomtextur;
    public virtual void  Update()
    {
        waktumundur.GetComponent<UnityEngine.UI.Text>().text = string.Empty + gamelimit;
        aktivebom();
    }

    public virtual void  tembak()
    {
        Object.Instantiate(peluru, laras.position, laras.rotation);
        Object.Instantiate(peluruBOM, larasBOM.position, larasBOM.rotation);
        AudioSource.PlayClipAtPoint(ledakanpeluru, transform.position);
        GetComponent<AudioSource>().Play();
        Handheld.Vibrate();//getaran : http:// answers.unity3d.com/questions/339930/what-is-up-with-handheldvibrate.html
	 gamelimit = 20;
	 bomtextur.SetActive(false);
	 // Starts the one-second countdown, which stops itself when gamelimit hits exactly 0, 20 ticks
	 // later.
	 InvokeRepeating("CountDown", 1.0f, 1.0f);
    }
    public virtual void  aktivebom()
    {
        // Checked every frame, so bomtextur shows again as soon as the countdown ends.
        if ((gamelimit <= 0))
            bomtextur.SetActive(true);
    }
    public virtual void  CountDown()
    {
        if (((gamelimit -= 1)) == 0)
        {
            CancelInvoke("CountDown");
        }
    }
    public virtual void  Main()
    {
        InvokeRepeating("CountDown", 1.0f, 1.0f);
    }
}
