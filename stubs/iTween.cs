// Small working replacement of the iTween tweening library, which no registry serves, written from
// the game's calls: MoveTo, ScaleTo, RotateTo, RotateBy and Stop, driven by the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutBounce, easeInExpo, easeInBounce }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Vector3 start, end;
    float duration, elapsed;
    EaseType easeType;
    LoopType loopType;
    bool back;
    string onComplete;
    GameObject onCompleteTarget;

    /// <summary>Pairs of key and value; keys are read ignoring case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "position", false); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", false); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotation", false); }
    /// <summary>Adds the given degrees.</summary>
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotation", true); }

    /// <summary>Ends every tween on the object where it stands.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) tween.End();
    }

    static void Launch(GameObject target, Hashtable args, string kind, bool by)
    {
        foreach (var running in target.GetComponents<iTween>())
            if (running.kind == kind) running.End();
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.start = tween.end = tween.Value;
        tween.end.x = Axis(args["x"], tween.start.x, by);
        tween.end.y = Axis(args["y"], tween.start.y, by);
        tween.end.z = Axis(args["z"], tween.start.z, by);
        // Only time, speed and the listed keys are read. A delay argument is ignored here, unlike
        // iTween, which waits that long before starting.
        if (args["time"] != null) tween.duration = Convert.ToSingle(args["time"]);
        else if (args["speed"] != null) tween.duration = (tween.end - tween.start).magnitude / Convert.ToSingle(args["speed"]);
        else tween.duration = 1;
        // A missing or unknown easetype gives linear here, unlike iTween, whose default ease is
        // easeOutExpo.
        tween.easeType = Parse<EaseType>(args["easetype"]);
        tween.loopType = Parse<LoopType>(args["looptype"]);
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    static float Axis(object value, float from, bool by)
    {
        if (value == null) return from;
        return by ? from + Convert.ToSingle(value) : Convert.ToSingle(value);
    }

    /// <summary>The enum value itself, or its name in any case; anything else is the first value.</summary>
    static T Parse<T>(object value) where T : struct
    {
        if (value is T t) return t;
        return Enum.TryParse(value as string, true, out t) ? t : default(T);
    }

    Vector3 Value
    {
        get { return kind == "position" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles; }
        set
        {
            if (kind == "position") transform.position = value;
            else if (kind == "scale") transform.localScale = value;
            else transform.eulerAngles = value;
        }
    }

    void LateUpdate()
    {
        elapsed += Time.deltaTime;
        float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
        Vector3 from = back ? end : start, to = back ? start : end;
        Value = t >= 1 ? to : from + (to - from) * Ease(t);
        if (t < 1) return;
        elapsed = 0;
        if (loopType == LoopType.pingPong) back = !back;
        if (loopType != LoopType.none) return;
        End();
        if (onComplete != null) onCompleteTarget.SendMessage(onComplete);
    }

    float Ease(float t)
    {
        switch (easeType)
        {
            case EaseType.easeInExpo: return t == 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
            case EaseType.easeInBounce: return 1 - BounceOut(1 - t);
            case EaseType.easeInOutBounce: return t < 0.5f ? (1 - BounceOut(1 - 2 * t)) / 2 : BounceOut(2 * t - 1) / 2 + 0.5f;
            default: return t;
        }
    }

    static float BounceOut(float t)
    {
        if (t < 1 / 2.75f) return 7.5625f * t * t;
        if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
        if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
        return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
    }

    void End()
    {
        enabled = false;
        Destroy(this);
    }
}
