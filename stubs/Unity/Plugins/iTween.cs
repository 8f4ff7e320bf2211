// Stand-in for iTween (a tween plug-in script): Hash, MoveTo and ScaleTo with the keys the code
// passes ("position", "scale", "x", "y", "z", "islocal", "time", "delay"). As iTween does, each
// tween is a component on its target that moves the value over the frames of its time, then
// removes itself; a new tween of the same kind replaces the one running on that object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private string kind;
    private Hashtable args;
    private float elapsed;
    private bool started;
    private Vector3 from;
    private Vector3 to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "position", args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Launch(target, "scale", Hash("scale", scale, "time", time));
    }

    private static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween running in target.GetComponents<iTween>())
        {
            if (running.kind == kind && running.args != null)
            {
                running.args = null;
                Destroy(running);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    private float Number(string key, float otherwise)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    private bool IsLocal()
    {
        return args.Contains("islocal") && (bool)args["islocal"];
    }

    private Vector3 Value()
    {
        if (kind == "scale")
        {
            return transform.localScale;
        }
        return IsLocal() ? transform.localPosition : transform.position;
    }

    private void SetValue(Vector3 v)
    {
        if (kind == "scale")
        {
            transform.localScale = v;
        }
        else if (IsLocal())
        {
            transform.localPosition = v;
        }
        else
        {
            transform.position = v;
        }
    }

    private void Update()
    {
        if (args == null)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0f);
        if (elapsed < delay)
        {
            return;
        }
        if (!started)
        {
            // The start and the end are read when the tween starts, after its delay.
            started = true;
            from = Value();
            to = args.Contains(kind) ? (Vector3)args[kind] : from;
            to.x = Number("x", to.x);
            to.y = Number("y", to.y);
            to.z = Number("z", to.z);
        }
        float time = Number("time", 1f);
        float t = time > 0f ? Math.Min((elapsed - delay) / time, 1f) : 1f;
        SetValue(from + (to - from) * t);
        if (t >= 1f)
        {
            args = null;
            Destroy(this);
        }
    }
}
