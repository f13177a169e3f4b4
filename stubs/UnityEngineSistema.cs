// Stand-in for Unity's platform parts (UnityEngine: Time, Input, Screen, PlayerPrefs, Debug,
// Application) and its UI and SceneManagement modules, as much as the game's scripts call. Not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow
    }

    /// <summary>
    /// Keys and the mouse as the host sets them for one frame.
    /// </summary>
    public static class Input
    {
        public static KeyCode? keyDown;
        public static bool mouseButtonDown;
        public static bool mouseButtonUp;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseButtonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseButtonUp;
        }
    }

    public static class Screen
    {
        public static int width = 720;
        public static int height = 1280;
    }

    /// <summary>
    /// Int values by key, kept across starts in a file beside the program once saved.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly string arquivo = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static readonly Dictionary<string, int> valores = File.Exists(arquivo)
            ? File.ReadAllLines(arquivo).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return valores.TryGetValue(key, out int valor) ? valor : 0;
        }

        public static void SetInt(string key, int value)
        {
            valores[key] = value;
        }

        public static void DeleteAll()
        {
            valores.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(arquivo, valores.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static bool quitRequested;

        /// <summary>
        /// Saves PlayerPrefs, as quitting does, and asks the host to end the program.
        /// </summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[URL opened] " + url);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene replaces the current one at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            PlayerLoop.cenaPedida = sceneBuildIndex;
        }
    }
}
