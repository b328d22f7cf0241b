/*
 * When the scene starts, waits six seconds of scaled game time and then loads the DisplayLevel
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class WinController : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(Next());
    }
    IEnumerator Next()
    {
        yield return new WaitForSeconds(6);
        SceneManager.LoadScene("DisplayLevel");

    }
}
