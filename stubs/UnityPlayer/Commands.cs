// Stand-in for the Unity player: the typed commands that stand for the user's touch and eyes (screen, click, type, key, gui, wait, quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace UnityPlayer
{
    /// <summary>
    /// One command a line, applied on the main loop between frames. Objects are named by their path from the scene's
    /// root, names joined by '/', as `screen` prints them; the end of a path (whole names, e.g. "handleInputAccount/btnOK"
    /// or just "btnOK") will do when one active object alone ends so.
    /// </summary>
    public class Commands
    {
        /// <summary>Frames still to run before the next command (`wait`).</summary>
        public int waitFrames;

        /// <summary>Applies one line; false when the player should quit.</summary>
        public bool Apply(string iLine)
        {
            string _line = iLine.Trim();
            if (_line.Length == 0)
                return true;
            int _space = _line.IndexOf(' ');
            string _name = _space < 0 ? _line : _line.Substring(0, _space);
            string _rest = _space < 0 ? "" : _line.Substring(_space + 1).Trim();
            try
            {
                switch (_name)
                {
                    case "screen": ShowScreen(); break;
                    case "click": Click(_rest); break;
                    case "type": TypeText(_rest); break;
                    case "key": Key(_rest); break;
                    case "gui": EngineHost.PressGuiButton(_rest); break;
                    case "wait": Wait(_rest); break;
                    case "quit": return false;
                    default: Console.WriteLine("unknown command: " + _name + " (screen, click, type, key, gui, wait, quit)"); break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(_name + " failed: " + e);
            }
            return true;
        }

        // Every active widget with its path and what it shows, then the texts of the last OnGUI pass.
        void ShowScreen()
        {
            foreach (GameObject _go in ActiveObjects())
            {
                string _path = PathOf(_go);
                foreach (MonoBehaviour _mb in _go.GetComponents<MonoBehaviour>())
                {
                    string _shows = Shows(_mb);
                    if (_shows != null)
                        Console.WriteLine(_path + ": " + _mb.GetType().Name + " " + _shows);
                }
            }
            foreach (string _text in EngineHost.GuiTexts)
                Console.WriteLine("GUI: " + OneLine(_text));
        }

        static string Shows(MonoBehaviour iWidget)
        {
            if (iWidget is UIButton)
                return ((UIButton)iWidget).isEnabled ? "enabled" : "disabled";
            if (!iWidget.enabled)
                return null;
            if (iWidget is UILabel)
                return Quote(((UILabel)iWidget).text);
            if (iWidget is UISprite)
                return Quote(((UISprite)iWidget).spriteName);
            if (iWidget is UITexture)
            {
                Texture _texture = ((UITexture)iWidget).mainTexture;
                return _texture == null ? "none" : Quote(_texture.name);
            }
            if (iWidget is UIToggle)
                return ((UIToggle)iWidget).value ? "on" : "off";
            if (iWidget is UIInput)
                return Quote(((UIInput)iWidget).value);
            if (iWidget is UIProgressBar)
                return ((UIProgressBar)iWidget).value.ToString("0.##", CultureInfo.InvariantCulture);
            if (iWidget is UIEventListener && ((UIEventListener)iWidget).onClick != null && iWidget.GetComponent<UIButton>() == null)
                return "onClick";
            return null;
        }

        // A touch on the object: pressed, released, clicked, with UICamera pointing at it meanwhile.
        void Click(string iPath)
        {
            GameObject _go = Find(iPath);
            if (_go == null)
                return;
            UICamera.hoveredObject = _go;
            UICamera.lastWorldPosition = _go.transform.position;
            try
            {
                _go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                _go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                _go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
            finally
            {
                UICamera.hoveredObject = null;
            }
        }

        // `type PATH TEXT`: the longest start of the line that names an active UIInput is the path, the rest the text.
        void TypeText(string iRest)
        {
            string[] _words = iRest.Split(' ');
            for (int n = _words.Length; n > 0; n--)
            {
                string _path = string.Join(" ", _words, 0, n);
                List<GameObject> _found = Matches(_path).Where(g => g.GetComponent<UIInput>() != null).ToList();
                if (_found.Count == 0)
                    continue;
                if (_found.Count > 1)
                {
                    Ambiguous(_path, _found);
                    return;
                }
                UIInput _input = _found[0].GetComponent<UIInput>();
                _input.value = string.Join(" ", _words, n, _words.Length - n);
                _input.Submit();
                return;
            }
            Console.WriteLine("no active UIInput at " + iRest);
        }

        static void Key(string iName)
        {
            KeyCode _key;
            if (Enum.TryParse(iName, true, out _key) && Enum.IsDefined(typeof(KeyCode), _key))
                EngineHost.PressKey(_key);
            else
                Console.WriteLine("unknown key: " + iName);
        }

        void Wait(string iSeconds)
        {
            double _seconds;
            if (double.TryParse(iSeconds, NumberStyles.Float, CultureInfo.InvariantCulture, out _seconds) && _seconds >= 0)
                waitFrames = (int)Math.Ceiling(_seconds * 60);
            else
                Console.WriteLine("wait SECONDS: not a number: " + iSeconds);
        }

        // The one active object at that path or ending so; says why when there is none or more than one.
        static GameObject Find(string iPath)
        {
            List<GameObject> _found = Matches(iPath);
            if (_found.Count == 1)
                return _found[0];
            if (_found.Count == 0)
                Console.WriteLine("no active object at " + iPath);
            else
                Ambiguous(iPath, _found);
            return null;
        }

        static List<GameObject> Matches(string iPath)
        {
            string _path = iPath.Trim().Trim('/');
            if (_path.Length == 0)
                return new List<GameObject>();
            List<GameObject> _all = ActiveObjects().ToList();
            List<GameObject> _exact = _all.Where(g => PathOf(g) == _path).ToList();
            return _exact.Count > 0 ? _exact : _all.Where(g => PathOf(g).EndsWith("/" + _path, StringComparison.Ordinal)).ToList();
        }

        static void Ambiguous(string iPath, List<GameObject> iFound)
        {
            Console.WriteLine(iPath + " names " + iFound.Count + " objects:");
            foreach (GameObject _go in iFound)
                Console.WriteLine("  " + PathOf(_go));
        }

        // The scene's active objects, each before its children.
        static IEnumerable<GameObject> ActiveObjects()
        {
            Stack<Transform> _stack = new Stack<Transform>();
            foreach (GameObject _root in EngineHost.RootObjects.Reverse())
                _stack.Push(_root.transform);
            while (_stack.Count > 0)
            {
                Transform _t = _stack.Pop();
                if (_t == null || !_t.gameObject.activeSelf)
                    continue;
                yield return _t.gameObject;
                for (int i = _t.childCount - 1; i >= 0; i--)
                    _stack.Push(_t.GetChild(i));
            }
        }

        static string PathOf(GameObject iGo)
        {
            string _path = iGo.name;
            for (Transform _t = iGo.transform.parent; _t != null; _t = _t.parent)
                _path = _t.name + "/" + _path;
            return _path;
        }

        static string Quote(string iText)
        {
            return "\"" + OneLine(iText) + "\"";
        }

        static string OneLine(string iText)
        {
            return (iText ?? "").Replace("\r", "").Replace("\n", "\\n");
        }
    }
}
