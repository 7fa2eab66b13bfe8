/*
 * Reveals judul, with each textlain line appended on a new line, one character per Delay seconds
 * into this object's UI Text. When gamelimit drops to zero or hancurtext is set, Update swaps
 * prologsumber for proloselanjutnya and, if nextlevell is set, loads nextlevel. gamelimit only
 * counts down once Main starts CountDown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TypewriterText : MonoBehaviour
{
    public string judul = "judul isikan disini";
    public string[] textlain;
    public int currentPosition = 0;
    public float Delay = 0.1f;
    public bool hancurtext = false;
    public bool nextlevell = false;
    public string nextlevel;
    public GameObject prologsumber;
    public GameObject proloselanjutnya;
    public float gamelimit = 60.0f;

    /// <summary>
    /// Resetting currentPosition restarts the reveal with aText, since the running Start loop keeps
    /// reading judul.
    /// </summary>
    public virtual void  WriteText(string aText)
    {
        GetComponent<UnityEngine.UI.Text>().text = "";
        currentPosition = 0;
        judul = aText;
    }
    public virtual IEnumerator Start()
    {
        foreach (string s in textlain)
        {
            judul += "\n" + s;
        }
		
        // Runs for the object's life; once every character is shown it just keeps waiting.
        while (true)
        {
            if ((currentPosition < judul.Length))
            {
                GetComponent<UnityEngine.UI.Text>().text = GetComponent<UnityEngine.UI.Text>().text + judul[currentPosition++];
            }
            yield return new WaitForSeconds(Delay);
        }

    }
    public virtual void  Update()
    {
        if ((gamelimit <= 0))
            hancurtext = true;
        if (hancurtext)
        {
            prologsumber.SetActive(false);
            proloselanjutnya.SetActive( true);
            hancurtext = false;
            if (nextlevell)
            {
                Application.LoadLevel(nextlevel);
                proloselanjutnya.SetActive( false);
            }
        }
		
    }


    public virtual void  CountDown()
    {
        // Cancels only at exactly zero, e.g. the default 60 takes sixty one-second ticks.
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
