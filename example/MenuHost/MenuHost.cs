// The host's part: what Unity does for Menu.cs, on the stand-in engine in stubs/UnityEngine.
// It loads the scene, calls Start, then runs 30 frames of Update and OnGUI for each line read
// from standard input, where a line that names an object clicks it on the first of those frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class MenuHost
{
    public static List<GameObject> scene = new List<GameObject>();
    public static Menu menu;
    public static bool quit;

    static MenuHost()
    {
        Application.quitting += () => quit = true;
    }

    static void Main()
    {
        Console.WriteLine("PlayerPrefs are kept in " + PlayerPrefs.path);
        LoadScene();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(RunLine(line.Trim()));
    }

    // Replaces the objects of the last scene, builds the menu's scene and calls Start.
    public static void LoadScene()
    {
        foreach (var old in scene)
            UnityEngine.Object.Destroy(old);
        scene.Clear();
        quit = false;

        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        var holder = new GameObject("Menu");
        menu = holder.AddComponent<Menu>();
        menu.Click = new AudioClip { name = "Click" };
        menu.main = new GUISkin { name = "main" };
        scene.Add(camera);
        scene.Add(holder);

        foreach (var field in typeof(Menu).GetFields())
        {
            if (field.FieldType != typeof(GameObject))
                continue;
            var gameObject = new GameObject(field.Name);
            gameObject.AddComponent<Renderer>();
            gameObject.AddComponent<Collider>();
            gameObject.transform.position = new Vector3(scene.Count, 0, 0);
            field.SetValue(menu, gameObject);
            scene.Add(gameObject);
        }
        for (int n = 2; n <= 6; n++)
            Find("AREA_" + n + "_LOCK").transform.parent = Find("AREA_" + n).transform;
        foreach (var gameObject in scene)
        {
            // What Menu only shows on a later screen starts inactive, as the scene holds it.
            if (gameObject.name.StartsWith("LEVEL_") || gameObject.name.StartsWith("COINS") || gameObject.name == "Exit_AREA" || gameObject.name == "Exit_LEVELS")
                gameObject.SetActive(false);
        }
        Call("Start");
    }

    // Runs one line's 30 frames and returns what is shown after them.
    public static string RunLine(string line)
    {
        GameObject clicked = Find(line);
        if (line != "" && clicked == null)
            Console.WriteLine("No object is named " + line + "; nothing is clicked.");
        for (int frame = 0; frame < 30 && !quit; frame++)
        {
            Input.buttonUp = frame == 0 && clicked != null ? 0 : -1;
            if (clicked != null)
                Input.mousePosition = clicked.transform.position;
            Time.frameCount++;
            Call("Update");
            Call("OnGUI");
        }
        return "Shown: " + Shown() + " | quality: " + QualitySettings.currentLevel;
    }

    // The names of the objects shown: active in the hierarchy, with their Renderer enabled.
    public static string Shown()
    {
        var names = new List<string>();
        foreach (var gameObject in scene)
        {
            var renderer = gameObject.GetComponent<Renderer>();
            if (gameObject.activeInHierarchy && renderer != null && renderer.enabled)
                names.Add(gameObject.name);
        }
        return string.Join(" ", names);
    }

    static GameObject Find(string name)
    {
        return scene.Find(gameObject => gameObject.name == name);
    }

    static void Call(string method)
    {
        typeof(Menu).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
    }
}
