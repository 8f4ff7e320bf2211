// The host's API, for Program's typed commands and for tests: build the scene, find objects by path (inactive
// included), call what a scene-wired button calls, and show what the UI holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
    private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// A fresh scene: the engine reset, the project's statics back to their first values (Unity reloads the script
    /// domain on each play), the templates registered, then the scene objects activated in the order the scripts
    /// expect (services before the menu that uses them); then the entrance the launcher gave, the default tab.
    /// Frames are not run.
    /// </summary>
    public static void BuildScene()
    {
        EngineLoop.Reset();
        Quitting = false;
        ReloadStatics();
        // A desktop run without a headset: the keyboard stands in for the controllers.
        UserRuntimeData._2D_MODE = true;
        RegisterTemplates();
        foreach (GameObject root in BuildRoots())
        {
            root.SetActive(true);
        }
        Get<MainPagePanel>("Menu/UICenter/MainPage").SetEntrance(0, UserRuntimeData.ALL_VIDEO_CATEID);
    }

    /// <summary>
    /// The object at a path from a root ("Menu/UICenter/MainPage"), inactive ones included; a part "#N" is the
    /// N-th child. Null when absent.
    /// </summary>
    public static GameObject Obj(string path)
    {
        string[] parts = path.Trim('/').Split('/');
        foreach (GameObject root in EngineLoop.SceneRoots())
        {
            if (root.name != parts[0])
            {
                continue;
            }
            Transform t = root.transform;
            for (int i = 1; i < parts.Length && t != null; i++)
            {
                t = Child(t, parts[i]);
            }
            if (t != null)
            {
                return t.gameObject;
            }
        }
        return null;
    }

    public static T Get<T>(string path)
    {
        GameObject o = Obj(path);
        return o == null ? default(T) : o.GetComponent<T>();
    }

    /// <summary>
    /// What a click on a scene-wired button does: METHOD (any access level) on the first component of the object
    /// at PATH that has it, with ARG parsed to the parameter's type. Returns what the method returns.
    /// </summary>
    public static object Call(string path, string method, string arg = null)
    {
        GameObject o = Obj(path);
        if (o == null)
        {
            throw new ArgumentException("no object at " + path);
        }
        foreach (Component c in o.GetComponents<Component>())
        {
            foreach (MethodInfo m in c.GetType().GetMethods(AnyInstance))
            {
                ParameterInfo[] ps = m.GetParameters();
                object[] args;
                // Of overloads (SetSelect(int), SetSelect(TabItem)), the one the argument parses to.
                if (m.Name != method || ps.Length != (arg == null ? 0 : 1) || !TryParse(arg, ps, out args))
                {
                    continue;
                }
                try
                {
                    return m.Invoke(c, args);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
        throw new ArgumentException("no " + method + " on " + path);
    }

    /// <summary>
    /// The active objects below PATH (all roots without one), indented, each with its Text's text and its Image's
    /// sprite name.
    /// </summary>
    public static string Show(string path = null)
    {
        StringBuilder sb = new StringBuilder();
        if (path == null)
        {
            foreach (GameObject root in EngineLoop.SceneRoots())
            {
                Show(root.transform, 0, sb);
            }
        }
        else if (Obj(path) != null)
        {
            Show(Obj(path).transform, 0, sb);
        }
        else
        {
            sb.AppendLine("no object at " + path);
        }
        return sb.ToString();
    }

    /// <summary>The texts of the active Texts below PATH, in hierarchy order.</summary>
    public static List<string> Texts(string path)
    {
        List<string> texts = new List<string>();
        GameObject o = Obj(path);
        if (o != null && o.activeSelf)
        {
            CollectTexts(o.transform, texts);
        }
        return texts;
    }

    /// <summary>
    /// One typed command: wait S, key K [K...], gui TEXT, mouse X Y, call PATH METHOD [ARG], show [PATH], quit. Returns
    /// what it prints; after quit, Quitting is true.
    /// </summary>
    public static string Execute(string line)
    {
        string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
        {
            return string.Empty;
        }
        switch (w[0])
        {
            case "wait":
                EngineLoop.RunFor(float.Parse(w[1], CultureInfo.InvariantCulture));
                return string.Empty;
            case "key":
                // Keys pressed together ("key P Alpha2"): all down in the next frame.
                for (int i = 1; i < w.Length; i++)
                {
                    Input.PressKey(Enum.Parse<KeyCode>(w[i]));
                }
                return string.Empty;
            case "gui":
                // A click on the on-screen (OnGUI) button with this text.
                GUI.Press(string.Join(" ", w, 1, w.Length - 1));
                return string.Empty;
            case "mouse":
                Input.SetMousePosition(new Vector3(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture), 0));
                return string.Empty;
            case "call":
                // The argument is the rest of the line, so it may hold spaces (a folder path, a name).
                object result = Call(w[1], w[2], w.Length > 3 ? string.Join(" ", w, 3, w.Length - 3) : null);
                return result == null ? string.Empty : result + Environment.NewLine;
            case "show":
                return Show(w.Length > 1 ? w[1] : null);
            case "quit":
                EngineLoop.Quit();
                Quitting = true;
                return string.Empty;
            default:
                return "commands: wait S | key K [K...] | gui TEXT | mouse X Y | call PATH METHOD [ARG] | show [PATH] | quit" + Environment.NewLine;
        }
    }

    public static bool Quitting { get; private set; }

    private static Transform Child(Transform t, string part)
    {
        if (part.StartsWith("#"))
        {
            int index = int.Parse(part.Substring(1));
            return index < t.childCount ? t.GetChild(index) : null;
        }
        foreach (Transform child in t)
        {
            if (child.name == part)
            {
                return child;
            }
        }
        return null;
    }

    private static bool TryParse(string arg, ParameterInfo[] ps, out object[] args)
    {
        args = new object[ps.Length];
        if (arg == null)
        {
            return true;
        }
        Type type = ps[0].ParameterType;
        GameObject o = typeof(UnityEngine.Object).IsAssignableFrom(type) ? Obj(arg) : null;
        if (type == typeof(string))
        {
            args[0] = arg;
        }
        else if (type == typeof(GameObject))
        {
            args[0] = o;
        }
        else if (typeof(Component).IsAssignableFrom(type))
        {
            args[0] = o == null ? null : new List<Component>(o.GetComponents<Component>()).Find(c => type.IsInstanceOfType(c));
        }
        else
        {
            try
            {
                args[0] = type.IsEnum ? Enum.Parse(type, arg) : Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return false;
            }
        }
        return args[0] != null;
    }

    private static void Show(Transform t, int depth, StringBuilder sb)
    {
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        sb.Append(' ', depth * 2).Append(t.name);
        Text text = t.GetComponent<Text>();
        if (text != null)
        {
            sb.Append(" \"").Append(text.text).Append('"');
        }
        Image image = t.GetComponent<Image>();
        if (image != null && image.sprite != null)
        {
            // A sprite made from loaded bytes has no name.
            sb.Append(" [").Append(image.sprite.name == string.Empty ? "sprite" : image.sprite.name).Append(']');
        }
        sb.AppendLine();
        foreach (Transform child in t)
        {
            Show(child, depth + 1, sb);
        }
    }

    private static void CollectTexts(Transform t, List<string> texts)
    {
        Text text = t.GetComponent<Text>();
        if (text != null)
        {
            texts.Add(text.text);
        }
        foreach (Transform child in t)
        {
            if (child.gameObject.activeSelf)
            {
                CollectTexts(child, texts);
            }
        }
    }

    // Unity reloads the script domain when play starts: every static field of the project's classes is back to its
    // first value. Taken once, before any scene ran: fields that started null go back to null, strings and values to
    // their first value, and collections that started empty are emptied; other objects are kept. Code run before the
    // first scene (a test) may have emptied a table by removes: one holding only nulls (EventManager's) counts as empty.
    private static List<(FieldInfo field, object value, bool empty)> firstStatics;

    private static bool NullsOnly(System.Collections.IDictionary table)
    {
        if (table == null)
        {
            return false;
        }
        foreach (object value in table.Values)
        {
            if (value != null)
            {
                return false;
            }
        }
        return true;
    }

    private static void ReloadStatics()
    {
        if (firstStatics == null)
        {
            firstStatics = new List<(FieldInfo, object, bool)>();
            foreach (Type type in typeof(UIResourceLoader).Assembly.GetTypes())
            {
                if (type.ContainsGenericParameters || type.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))
                {
                    continue;
                }
                try
                {
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!f.IsLiteral)
                        {
                            object value = f.GetValue(null);
                            PropertyInfo count = value == null ? null : value.GetType().GetProperty("Count");
                            bool empty = count != null && value.GetType().GetMethod("Clear", Type.EmptyTypes) != null
                                && ((int)count.GetValue(value) == 0 || NullsOnly(value as System.Collections.IDictionary));
                            firstStatics.Add((f, value, empty));
                        }
                    }
                }
                catch (Exception)
                {
                    // A class whose static initializer fails fails again when the scripts use it.
                }
            }
            return;
        }
        foreach ((FieldInfo f, object value, bool empty) in firstStatics)
        {
            if (empty)
            {
                value.GetType().GetMethod("Clear", Type.EmptyTypes).Invoke(value, null);
            }
            if (!f.IsInitOnly && (empty || value == null || value is string || f.FieldType.IsValueType))
            {
                f.SetValue(null, value);
            }
        }
    }
}
