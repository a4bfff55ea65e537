// Stand-in for the iTween plug-in: Hash, MoveTo, ScaleBy, RotateBy, RotateTo. Each call adds an iTween component to
// the target that eases it from its start to the end value over "time" seconds ("delay" first), once, in a loop or
// back and forth, with the Robert Penner easing equations.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>The tween's kind (MoveTo, ScaleBy, RotateBy, RotateTo), loop type (none, loop, pingPong) and ease.</summary>
    public string method, loopType, easeType;
    public float time = 1f, delay;
    public Vector3 start, end;
    Hashtable args;
    bool begun, back;
    float p;

    public static Hashtable Hash(params object[] a)
    {
        var h = new Hashtable();
        // With an odd count the last key is silently dropped here; iTween's Hash logs an error and
        // returns null.
        for (int i = 0; i + 1 < a.Length; i += 2) h[a[i]] = a[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "MoveTo"); }
    public static void ScaleBy(GameObject target, Hashtable args) { Launch(target, args, "ScaleBy"); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "RotateBy"); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "RotateTo"); }

    static float F(Hashtable a, string k, float d) => a.Contains(k) && a[k] != null ? Convert.ToSingle(a[k]) : d;

    static void Launch(GameObject target, Hashtable a, string m)
    {
        var t = target.AddComponent<iTween>();
        t.method = m; t.args = a;
        // Only time, delay, easeType and loopType are read here; keys iTween also honours, such as
        // speed, islocal or oncomplete, have no effect in this stub.
        t.time = F(a, "time", 1); t.delay = F(a, "delay", 0);
        t.easeType = a["easeType"] != null ? a["easeType"].ToString() : "easeOutExpo";
        t.loopType = a["loopType"] != null ? a["loopType"].ToString() : "none";
    }

    void Begin()
    {
        var tr = transform;
        switch (method)
        {
            case "MoveTo": start = tr.position; end = (Vector3)args["position"]; break;
            case "ScaleBy":
                start = tr.localScale;
                end = Vector3.Scale(start, args["amount"] != null ? (Vector3)args["amount"] : new Vector3(F(args, "x", 1), F(args, "y", 1), F(args, "z", 1)));
                break;
            case "RotateBy": start = tr.localEulerAngles; end = start + (Vector3)args["amount"] * 360f; break;
            default: // RotateTo (world angles, as iTween by default): the shorter way round on each axis
                start = tr.eulerAngles; var r = (Vector3)args["rotation"];
                end = start + new Vector3(Turn(r.x - start.x), Turn(r.y - start.y), Turn(r.z - start.z)); break;
        }
    }
    static float Turn(float d) => Mathf.Repeat(d + 180, 360) - 180;

    void Update()
    {
        if (delay > 0 && (delay -= Time.deltaTime) > 0) return;
        if (!begun) { begun = true; Begin(); }
        p += time > 0 ? Time.deltaTime / time : 1;
        if (p >= 1)
        {
            if (loopType == "loop" || loopType == "pingPong") { p -= Mathf.Floor(p); if (loopType == "pingPong") back = !back; }
            else { Apply(1); Destroy(this); enabled = false; return; }
        }
        Apply(back ? 1 - p : p);
    }

    void Apply(float f)
    {
        var v = start + (end - start) * Ease(easeType, f);
        if (method == "MoveTo") transform.position = v;
        else if (method == "ScaleBy") transform.localScale = v;
        else if (method == "RotateBy") transform.localEulerAngles = v;
        else transform.eulerAngles = v;
    }

    /// <summary>Eased fraction for t in 0..1 (0 at 0, 1 at 1); Out and InOut are made from In as Penner's are.</summary>
    public static float Ease(string name, float t)
    {
        if (name == "linear") return t;
        if (name == "spring") return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1 - t, 2.2f) + t) * (1 + 1.2f * (1 - t));
        if (name == null || !name.StartsWith("ease")) name = "easeOutExpo";
        if (name.StartsWith("easeInOut")) { string f = name.Substring(9); return t < 0.5f ? In(f, 2 * t, true) / 2 : 1 - In(f, 2 - 2 * t, true) / 2; }
        if (name.StartsWith("easeIn")) return In(name.Substring(6), t, false);
        return 1 - In(name.Substring(7), 1 - t, false);
    }

    static float In(string f, float t, bool io)
    {
        switch (f)
        {
            case "Quad": return t * t;
            case "Cubic": return t * t * t;
            case "Quart": return t * t * t * t;
            case "Quint": return t * t * t * t * t;
            case "Sine": return 1 - Mathf.Cos(t * Mathf.PI / 2);
            case "Expo": return t == 0 ? 0 : Mathf.Pow(2, 10 * (t - 1));
            case "Circ": return 1 - Mathf.Sqrt(1 - t * t);
            case "Back": { float s = io ? 1.70158f * 1.525f : 1.70158f; return t * t * ((s + 1) * t - s); }
            case "Bounce": return 1 - BounceOut(1 - t);
            case "Elastic":
                {
                    if (t == 0 || t == 1) return t;
                    float per = io ? 0.45f : 0.3f;
                    return -Mathf.Pow(2, 10 * (t - 1)) * Mathf.Sin((t - 1 - per / 4) * 2 * Mathf.PI / per);
                }
            default: return In("Expo", t, io);
        }
    }

    static float BounceOut(float t)
    {
        const float n = 7.5625f, d = 2.75f;
        if (t < 1 / d) return n * t * t;
        if (t < 2 / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
        if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
        t -= 2.625f / d; return n * t * t + 0.984375f;
    }
}
