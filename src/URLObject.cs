/*
 * Opens the address in url once, when this component starts.
 */
using UnityEngine;

public class URLObject : MonoBehaviour 
{
    public string url;

    void Start () 
    {
        Application.OpenURL(url);
    }

    void Update () 
    {
        
    }
}
