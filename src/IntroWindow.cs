/*
 * Shows a yellow GUI window holding the penjelasan text and loads scene "level1" after WaitTime
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class IntroWindow : MonoBehaviour
{
    public Rect windowRect1 = new Rect(230,296.2f,360,50);
    public string penjelasan;
    public float WaitTime = 3.0f;
    public virtual void  Update()
    {
        // A new waittime coroutine starts every frame, so the load comes from the first one,
        // WaitTime seconds after the first frame.
        StartCoroutine_Auto(waittime());
    }
    public virtual void  OnGUI()
    {
        GUI.color = Color.yellow;
        // Storing the returned rect keeps the window where it was dragged.
        windowRect1 = GUI.Window(0,windowRect1, DoMyWindow, " Game Demo . Example Town 2013 ");
    }
    public virtual void  DoMyWindow(int windowID)
    {
        GUI.TextArea(new Rect(30, 30, 300, 100), penjelasan + " ");
    }
    public virtual IEnumerator waittime()
    {
        yield return new WaitForSeconds(WaitTime);
        Application.LoadLevel("level1");
    }
}
