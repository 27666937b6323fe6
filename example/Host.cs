// Plays the engine: starts each loaded scene's script and calls the button each input line names.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// Keeps the active script in one variable that Call swaps whenever a scene is requested, so a
// button can change screens before the next line is read.
MonoBehaviour script = new GDPRHandler();
Call("Start", BindingFlags.NonPublic);
string button;
while (!Application.QuitAsked && (button = Console.ReadLine()) != null)
    if (!Call(button, 0))
        Console.WriteLine("No such button: " + button);

bool Call(string name, BindingFlags hidden)
{
    // Buttons pass 0, so only public methods respond; Start is also found when private.
    var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly | hidden);
    method?.Invoke(script, null);
    // Loops because the new script's Start may itself request another scene.
    while (SceneManager.Requested is string scene)
    {
        SceneManager.Requested = null;
        script = scene.Equals("GDPR", StringComparison.OrdinalIgnoreCase) ? new ExampleEEARegionDetector() : new GameController();
        Call("Start", BindingFlags.NonPublic);
    }
    return method != null;
}
