/*
 * Logs the time, waits five seconds, logs it again, then loads the scene named namalevel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class opening : MonoBehaviour
{
    public string namalevel;
    public virtual IEnumerator Start()
    {
        print(Time.time);
        yield return new WaitForSeconds(5);
        print(Time.time);
        Application.LoadLevel(namalevel);
    }
}
