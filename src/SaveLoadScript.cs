/*
 * Writes a save file when the object named playerName enters this trigger, and shows CubeLoad only
 * while that file exists. The trigger only sets a flag, and Update does the write on the next
 * frame.
 */
using UnityEngine;
using System.IO;
using System.Text;

public class SaveLoadScript : MonoBehaviour 
{
    public string playerName;

    public string fileFormat;
    public string fileName;

    public GameObject CubeLoad;

    private string filePath;
    private bool save;
   
    private string textInfo = string.Empty;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == playerName)
        {
            save = true;
        }

    }

    void Start () 
    {
        filePath = Application.persistentDataPath;
    }
    
    void Update () 
    {
        if (save == true)
        {
            // File.Create overwrites any existing save, so each save replaces the previous one.
            using (FileStream fs = File.Create(filePath + "/" + fileName + fileFormat))
            {
                AddText(fs, textInfo);
            }

            save = false;
        }
        
        if (File.Exists(filePath + "/" + fileName + fileFormat)) //if there is a save
        {
            CubeLoad.SetActive(true);
        }
        else
        {
            CubeLoad.SetActive(false);
        }
    }

    private static void AddText(FileStream fs, string value)
    {
        // GetBytes adds no byte order mark even though the flag is true, so an empty textInfo
        // writes an empty file.
        byte[] info = new UTF8Encoding(true).GetBytes(value);
        fs.Write(info, 0, info.Length);
    }

    private static void RemoveSave(string path)
    {
        if(File.Exists(path))
        {
            File.Delete(path);
        }
    }
}
