/*
 * Requests that the application quit on start and again every frame.
 */
using UnityEngine;

public class ExitGameQuick : MonoBehaviour 
{
    void Start () 
    {
        Application.Quit();
    }
    void Update()
    {
        Application.Quit();
    }
}
