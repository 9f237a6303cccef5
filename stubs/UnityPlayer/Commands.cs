// Stand-in for the Unity player: the typed commands that stand for the user's touch and eyes (screen, click, type, key, axis, gui, npc, area, wait, quit)
// and the editor's menu items of a script (menu).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityPlayer
{
    /// <summary>
    /// One command a line, applied on the main loop between frames. Objects are named by their path from the scene's
    /// root, names joined by '/', as `screen` prints them; the end of a path (whole names, e.g. "handleInputAccount/btnOK"
    /// or just "btnOK") will do when one active object alone ends so; "PATH#N" picks the Nth (from 1) of the active objects
    /// that PATH names, in `screen` order, among those that `screen` shows (cloned cells share a path).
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
                    case "axis": Axis(_rest); break;
                    case "gui": EngineHost.PressGuiButton(_rest); break;
                    case "npc": Npc(_rest); break;
                    case "area": Area(_rest); break;
                    case "menu": Menu(_rest); break;
                    case "wait": Wait(_rest); break;
                    case "quit": return false;
                    default: Console.WriteLine("unknown command: " + _name + " (screen, click, type, key, axis, gui, npc, area, menu, wait, quit)"); break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(_name + " failed: " + e);
            }
            return true;
        }

        // Every active widget with its path and what it shows, each role of the 3D scene with where it stands and its HP,
        // then the texts of the last OnGUI pass.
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
            if (iWidget is UIEventListener && ((UIEventListener)iWidget).onClick != null && iWidget.GetComponents<UIButton>().Length == 0)
                return "onClick";
            if (iWidget is MonoGameActor && ((MonoGameActor)iWidget).gameActor != null)
                return At(iWidget.transform.position) + " hp " + ((MonoGameActor)iWidget).gameActor.CurHP;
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
                List<GameObject> _found = Matches(_path).Where(g => g.GetComponents<UIInput>().Length > 0).ToList();
                if (_found.Count == 0)
                    continue;
                if (_found.Count > 1 || IndexOf(_path) > 0)
                {
                    _found = new List<GameObject> { Pick(_path, _found) };
                    if (_found[0] == null)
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

        // `axis NAME VALUE`: what Input.GetAxis(NAME) reads until set again (a stick, trigger or D-pad held).
        static void Axis(string iRest)
        {
            int _space = iRest.LastIndexOf(' ');
            float _value;
            if (_space > 0 && float.TryParse(iRest.Substring(_space + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out _value))
                EngineHost.SetAxis(iRest.Substring(0, _space).Trim(), _value);
            else
                Console.WriteLine("axis NAME VALUE: " + iRest);
        }

        // `npc VIEW`: the touch on the guild's NPC or menu button for that eUIView, which only the guild's scene holds:
        // the guild controller's own SwitchViewByGuildNpcOrMenu, reached by name as Unity reaches a MonoBehaviour's method.
        static void Npc(string iView)
        {
            eUIView _view;
            if (!Enum.TryParse(iView, true, out _view) || !Enum.IsDefined(typeof(eUIView), _view))
            {
                Console.WriteLine("unknown view: " + iView);
                return;
            }
            UIGuildController _guild = UnityEngine.Object.FindObjectOfType<UIGuildController>();
            if (_guild == null)
                Console.WriteLine("npc: no guild scene is active; the guild's NPCs are in the guild home");
            else
                _guild.SendMessage("SwitchViewByGuildNpcOrMenu", _view);
        }

        // `area N`: the touch on area N of the world map that the guild's scene shows beside the hero search screen,
        // which only the scene holds: the search screen's own OnClickSearch.
        static void Area(string iPos)
        {
            int _pos;
            UIHeroQuestHandler _quest = UnityEngine.Object.FindObjectOfType<UIHeroQuestHandler>();
            if (_quest == null || !int.TryParse(iPos, out _pos))
                Console.WriteLine("area N: needs the hero search screen (npc HeroQuest) and a number: " + iPos);
            else
                _quest.OnClickSearch(_pos);
        }

        // `menu CLASS [ITEM]`: the editor's part for a script of the client run from it. The first time, CLASS goes on the
        // object that Main sets going (where Main adds TestScene) and runs there as a scene object does; ITEM runs its
        // method marked [ContextMenu(ITEM)], and without one its fields show as the inspector shows them (in its debug mode,
        // which shows what the script keeps for itself too).
        static void Menu(string iRest)
        {
            int _space = iRest.IndexOf(' ');
            string _class = _space < 0 ? iRest : iRest.Substring(0, _space);
            string _item = _space < 0 ? "" : iRest.Substring(_space + 1).Trim();
            Type _type = typeof(Main).Assembly.GetType(_class);
            Main _main = UnityEngine.Object.FindObjectOfType<Main>();
            if (_type == null || !typeof(MonoBehaviour).IsAssignableFrom(_type) || _main == null)
            {
                Console.WriteLine("menu CLASS [ITEM]: needs Main and a MonoBehaviour of the client: " + _class);
                return;
            }
            Component _script = _main.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType() == _type) ?? _main.gameObject.AddComponent(_type);
            if (_item.Length == 0)
            {
                foreach (FieldInfo _field in _type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!_field.Name.StartsWith("<"))
                        Console.WriteLine(_class + "." + _field.Name + ": " + Inspect(_field.GetValue(_script)));
                return;
            }
            MethodInfo[] _methods = _type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            MethodInfo _method = _methods.FirstOrDefault(m => m.GetCustomAttributes<ContextMenu>().Any(a => a.menuItem == _item));
            if (_method == null)
            {
                Console.WriteLine(_class + " has no menu item " + _item + "; it has: "
                    + string.Join(", ", _methods.SelectMany(m => m.GetCustomAttributes<ContextMenu>()).Select(a => a.menuItem)));
                return;
            }
            // what the item throws goes to the console, as the editor logs it
            try
            {
                _method.Invoke(_script, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        // A field's value as the inspector shows it: None for nothing, a list's elements.
        static string Inspect(object iValue)
        {
            if (iValue == null)
                return "None";
            if (iValue is System.Collections.IEnumerable && !(iValue is string))
                return "[" + string.Join(", ", ((System.Collections.IEnumerable)iValue).Cast<object>().Select(Inspect)) + "]";
            return iValue.ToString();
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
            if (_found.Count == 0)
                Console.WriteLine("no active object at " + iPath);
            else if (_found.Count == 1 && IndexOf(iPath) <= 1)
                return _found[0];
            else
                return Pick(iPath, _found);
            return null;
        }

        // PATH#N: the Nth of what PATH names that `screen` shows (all of them where it shows none); none given where more
        // than one is found.
        static GameObject Pick(string iPath, List<GameObject> iFound)
        {
            int _index = IndexOf(iPath);
            List<GameObject> _shown = iFound.Where(g => g.GetComponents<MonoBehaviour>().Any(c => Shows(c) != null)).ToList();
            if (_shown.Count > 0)
                iFound = _shown;
            if (_index == 0)
                Ambiguous(iPath, iFound);
            else if (_index > iFound.Count)
                Console.WriteLine(iPath + ": only " + iFound.Count + " objects there");
            else
                return iFound[_index - 1];
            return null;
        }

        // N of "PATH#N", 0 without it.
        static int IndexOf(string iPath)
        {
            int _hash = iPath.LastIndexOf('#');
            int _index;
            return _hash > 0 && int.TryParse(iPath.Substring(_hash + 1), NumberStyles.None, CultureInfo.InvariantCulture, out _index) ? _index : 0;
        }

        static List<GameObject> Matches(string iPath)
        {
            string _path = iPath.Trim();
            if (IndexOf(_path) > 0)
                _path = _path.Substring(0, _path.LastIndexOf('#'));
            _path = _path.Trim().Trim('/');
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

        // Where a role of the 3D scene stands on the ground (x, z).
        static string At(Vector3 iPosition)
        {
            return string.Format(CultureInfo.InvariantCulture, "at ({0:0.#}, {1:0.#})", iPosition.x, iPosition.z);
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
