// Stand-in for NGUI: UIPlayTween (records what it played; the host wires what follows it), UILabel, TweenPosition
// and NGUITools.SetActive/SetActiveSelf.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    public int playCount;
    public bool lastForward;
    /// <summary>What the scene makes follow the tween (e.g. a fade that ends in a call); the host sets it.</summary>
    public System.Action<bool> onPlay;

    public void Play(bool forward)
    {
        playCount++; lastForward = forward;
        Engine.Report("play " + name + (forward ? " forward" : " back"));
        if (onPlay != null) onPlay(forward);
    }
}

public class UILabel : MonoBehaviour { public string text; }

/// <summary>Once enabled, moves localPosition from `from` to `to` over duration seconds, then disables itself.</summary>
public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;
    public float duration = 1f;
    float elapsed;

    void Update()
    {
        elapsed += Time.deltaTime;
        float f = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
        transform.localPosition = Vector3.Lerp(from, to, f);
        if (f >= 1) enabled = false;
    }
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state) { if (go) go.SetActive(state); }
    public static void SetActiveSelf(GameObject go, bool state) { if (go) go.SetActive(state); }
}
