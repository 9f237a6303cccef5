// Stand-in for the Unity player: the program a user starts; it hosts the engine stand-in and runs the frame loop.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

namespace UnityPlayer
{
    /// <summary>
    /// Points the engine at 002_Algorithms/Resources, puts the scene's start object (a GameObject carrying Main) and its
    /// main camera in the scene and runs about 60 frames a second of real time. Commands typed on standard input, one a line, are applied
    /// on this loop between frames (see Commands); at the end of input the player quits like a closed window.
    /// </summary>
    public static class Program
    {
        const string USAGE = "usage: UnityPlayer [--resources DIR] [--data DIR]";
        const double FRAME_SECONDS = 1.0 / 60;

        public static int Main(string[] iArgs)
        {
            string _resources = null;
            string _data = null;
            for (int i = 0; i < iArgs.Length; i++)
            {
                if (iArgs[i] == "--resources" && i + 1 < iArgs.Length)
                    _resources = iArgs[++i];
                else if (iArgs[i] == "--data" && i + 1 < iArgs.Length)
                    _data = iArgs[++i];
                else
                {
                    Console.Error.WriteLine(USAGE);
                    return 2;
                }
            }

            _resources = _resources ?? FindResources();
            if (_resources == null || !Directory.Exists(_resources))
            {
                Console.Error.WriteLine("UnityPlayer: no Resources folder (002_Algorithms/Resources); give it with --resources DIR");
                return 1;
            }
            EngineHost.ResourcesPath = Path.GetFullPath(_resources);
            EngineHost.PersistentDataPath = Directory.CreateDirectory(_data ?? DefaultDataPath()).FullName;
            Console.WriteLine("UnityPlayer: resources " + EngineHost.ResourcesPath + ", data " + EngineHost.PersistentDataPath);

            // The scene holds its start object, a GameObject carrying Main filled as a placeholder prefab, and its main camera.
            GameObject _main = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Main"));
            _main.name = "Main";
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();

            Run(StartReader());
            return 0;
        }

        // Frames at the real-time pace; after each, one command if one is there, none while a wait runs.
        static void Run(ConcurrentQueue<string> iInput)
        {
            Commands _commands = new Commands();
            Stopwatch _clock = Stopwatch.StartNew();
            double _next = 0;
            while (true)
            {
                double _now = _clock.Elapsed.TotalSeconds;
                if (_now < _next)
                    Thread.Sleep(TimeSpan.FromSeconds(_next - _now));
                else if (_now - _next > 0.25)
                    _next = _now;
                EngineHost.Frame();
                _next += FRAME_SECONDS;
                if (_commands.waitFrames > 0)
                    _commands.waitFrames--;
                if (EngineHost.QuitRequested)
                    break;

                string _line;
                if (_commands.waitFrames == 0 && iInput.TryDequeue(out _line) && (_line == null || !_commands.Apply(_line)))
                    break;
            }
            // Closing the window: OnApplicationQuit reaches Main, then the scene goes.
            EngineHost.Quit();
        }

        // Standard input is read on a background thread; null marks its end.
        static ConcurrentQueue<string> StartReader()
        {
            ConcurrentQueue<string> _queue = new ConcurrentQueue<string>();
            Thread _reader = new Thread(() =>
            {
                string _line;
                while ((_line = Console.In.ReadLine()) != null)
                    _queue.Enqueue(_line);
                _queue.Enqueue(null);
            });
            _reader.IsBackground = true;
            _reader.Start();
            return _queue;
        }

        // 002_Algorithms/Resources in the working folder or the program's folder, or in one above them.
        static string FindResources()
        {
            foreach (string _start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo _dir = new DirectoryInfo(_start); _dir != null; _dir = _dir.Parent)
                {
                    string _path = Path.Combine(_dir.FullName, "002_Algorithms", "Resources");
                    if (Directory.Exists(_path))
                        return _path;
                }
            }
            return null;
        }

        static string DefaultDataPath()
        {
            string _root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (string.IsNullOrEmpty(_root))
                _root = Path.GetTempPath();
            return Path.Combine(_root, "UnityPlayer");
        }
    }
}
