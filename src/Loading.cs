/*
 * Resets timeScale to 1, waits two and then five seconds of scaled time (seven in total), and then
 * loads "Startmenu".
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        StartCoroutine(LoadMainMenu());
    }


    IEnumerator LoadMainMenu()
    {
        yield return new WaitForSeconds(2);

      
     
        yield return new WaitForSeconds(5);
        Application.LoadLevel("Startmenu");
    }
}
