/*
 * Counts the displayed score up by 10 per frame toward myCurScore, which the b key or releasing
 * the Tembak button raises by 100.
 */
using UnityEngine;

[System.Serializable]
public class scoring : MonoBehaviour
{
    public UnityEngine.UI.Text score1;
    public int myScore;
    public int myCurScore = 500;
    public GameObject scoreobject;
    public virtual void  Update()
    {
        // Going from 0 to the default 500 takes 50 frames.
        if ((myScore < myCurScore))
            myScore += 10;
        score1.text = string.Empty + myScore;
        if (Input.GetKeyDown("b"))
        {
            myCurScore += (100);
        }
        if (Input.GetButtonUp("Tembak"))
        {
            myCurScore += (100);
        }

    }

}
