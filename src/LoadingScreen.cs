/*
 * Loads the scene named in levelToLoad as soon as this component starts.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour 
{
    public string levelToLoad;

    void Start () 
    {
        Application.LoadLevel(levelToLoad);
        
    }
    
    void Update () 
    {
        
    }
}
