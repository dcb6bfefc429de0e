/*
 * Deletes each listed save file from the persistent data folder when the component starts.
 */
using UnityEngine;
using System.IO;

public class RemoveData : MonoBehaviour 
{
    public string[] dataFiles;
    public string fileFormat;

    private string filePath;

    void Start () 
    {
        filePath = Application.persistentDataPath;        
        DeleteSaves();
    }

    void DeleteSaves()
    {
        for(int i=0; i<dataFiles.Length;i++)
        {
             // The path is folder/name+format, so name save with format .txt gives save.txt.
             File.Delete(filePath + "/" + dataFiles[i] + fileFormat);
        }
    }
}
