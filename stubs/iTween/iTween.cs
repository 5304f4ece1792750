// Replacement of iTween: a component on the moved object that eases its position or scale to the hashed values.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeOutCubic }

    Hashtable args;
    bool scale;
    float elapsed;
    Vector3 from, to;
    bool begun;

    /// <summary>Pairs of name and value; names are read without regard to case.</summary>
    public static Hashtable Hash(params object[] pairs)
    {
        Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < pairs.Length; i += 2) h[pairs[i]] = pairs[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject target, Hashtable args, bool scale)
    {
        iTween t = target.AddComponent<iTween>();
        t.args = args;
        t.scale = scale;
    }

    float Number(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    EaseType Ease()
    {
        object e = args["easetype"];
        if (e is EaseType type) return type;
        // A missing or unknown ease gives linear in this stub, while iTween's own default ease is
        // easeOutExpo.
        return e is string s && Enum.TryParse(s, true, out EaseType parsed) ? parsed : EaseType.linear;
    }

    static float Evaluate(EaseType ease, float k)
    {
        switch (ease)
        {
            case EaseType.easeInQuad: return k * k;
            case EaseType.easeOutQuad: return 1 - (1 - k) * (1 - k);
            case EaseType.easeOutCubic: return 1 - (1 - k) * (1 - k) * (1 - k);
            default: return k;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0), time = Number("time", 1);
        if (elapsed < delay) return;
        if (!begun)
        {
            begun = true;
            from = scale ? transform.localScale : transform.position;
            // Only x, y and z are read, so iTween's position, islocal and oncomplete arguments do
            // nothing here.
            to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
        }
        float k = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
        Vector3 v = from + (to - from) * Evaluate(Ease(), k);
        if (scale) transform.localScale = v;
        else transform.position = v;
        if (k >= 1) Destroy(this);
    }
}
