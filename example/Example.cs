// Does the engine's part for the scripts in src/.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Runs the scripts in src/ by hand as a tiny engine loop. Create puts each script on its own
// GameObject and records it in scripts. Frame sends Start once to every script not yet started,
// then sends Update to the enabled ones. The top-level steps set fields, send events, call Frame
// and print the results. At the end, frames loop until Application.quitting clears running.
List<MonoBehaviour> scripts = new List<MonoBehaviour>();
int started = 0;
bool running = true;
// The last while loop stops only through this handler.
Application.quitting += () => running = false;
// A fixed step keeps rotations the same from run to run, for example 90 degrees per second gives 9
// degrees per Frame.
Time.deltaTime = 0.1f;

T Create<T>() where T : MonoBehaviour, new()
{
    T script = new GameObject(typeof(T).Name).AddComponent<T>();
    scripts.Add(script);
    return script;
}

void Frame()
{
    // The started counter carries over between calls, so each script gets Start exactly once, and
    // scripts created since the last Frame get it before their first Update.
    for (; started < scripts.Count; started++)
    {
        scripts[started].gameObject.SendMessage("Start");
    }
    // FindAll copies the list before looping, so a script that changes enabled during Update does
    // not alter this frame's pass.
    foreach (MonoBehaviour script in scripts.FindAll(s => s.enabled))
    {
        script.gameObject.SendMessage("Update");
    }
}

Create<LoadingScreen>().levelToLoad = "Level1";
Frame();
Console.WriteLine("Level loaded: " + Application.loadedLevelName);

SaveLoadScript savePoint = Create<SaveLoadScript>();
savePoint.playerName = "Player";
savePoint.fileName = "save";
savePoint.fileFormat = ".dat";
savePoint.CubeLoad = new GameObject("CubeLoad");
SimpleRotate cube = Create<SimpleRotate>();
cube.speedY = 90;
Create<URLObject>().url = "https://example.com/";
Frame();

// The collider's object is named like playerName set above, unlike the "Enemy" case in the tests.
savePoint.gameObject.SendMessage("OnTriggerEnter", new GameObject("Player").AddComponent<Collider>());
Frame();
void ShowSave() => Console.WriteLine("Saved: " + File.Exists(Application.persistentDataPath + "/save.dat") + ", CubeLoad: " + savePoint.CubeLoad.activeSelf);
ShowSave();

cube.gameObject.SendMessage("OnBecameVisible");
Frame();
Console.WriteLine("Cube visible: " + cube.transform.rotation);
cube.gameObject.SendMessage("OnBecameInvisible");
Frame();
Console.WriteLine("Cube hidden: " + cube.transform.rotation);

RemoveData remover = Create<RemoveData>();
remover.dataFiles = new[] { "save" };
remover.fileFormat = ".dat";
Frame();
ShowSave();

Create<ExitGameQuick>();
while (running)
{
    Frame();
}
