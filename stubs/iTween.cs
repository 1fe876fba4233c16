// Stand-in for the iTween plug-in: Hash, MoveTo, ScaleTo, RotateTo, RotateBy and Stop as PLAN.md
// describes them, drawn linearly over scaled time by the engine stand-in. Not iTween's code.
using System;
using System.Collections;
using Stubs;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeOutElastic, easeInOutBack, easeOutQuad, easeOutSine, easeInOutBounce, easeOutBounce }

    public enum LoopType { none, loop, pingPong }

    /// <summary>Name and value pairs; names are read without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        bool local = args["islocal"] is true;
        Run(target, args, "move", false, () => local ? target.transform.localPosition : target.transform.position,
            v => { if (local) target.transform.localPosition = v; else target.transform.position = v; });
    }

    public static void ScaleTo(GameObject target, Hashtable args) =>
        Run(target, args, "scale", false, () => target.transform.localScale, v => target.transform.localScale = v);

    public static void RotateTo(GameObject target, Hashtable args) =>
        Run(target, args, "rotate", false, () => target.transform.rotation, v => target.transform.rotation = v);

    /// <summary>Turns by the given degrees.</summary>
    public static void RotateBy(GameObject target, Hashtable args) =>
        Run(target, args, "rotate", true, () => target.transform.rotation, v => target.transform.rotation = v);

    public static void Stop(GameObject target) => Engine.tweens.RemoveAll(t => t.target == target);

    static float Number(object value) => Convert.ToSingle(value);

    /// <summary>Axes not named keep their value from the tween's start; with "speed" the time is the
    /// distance over the speed.</summary>
    static void Run(GameObject target, Hashtable args, string kind, bool by, Func<Vector3> get, Action<Vector3> set)
    {
        if (target == null) throw new NullReferenceException("iTween's target is null");
        Vector3 from = default, to = default;
        var tween = new Tween
        {
            target = target,
            kind = kind,
            delay = args["delay"] == null ? 0 : Number(args["delay"]),
            duration = args["time"] == null ? 1 : Number(args["time"]),
            loop = args["looptype"] is LoopType.loop,
            pingPong = args["looptype"] is LoopType.pingPong,
        };
        tween.begin = () =>
        {
            from = get();
            to = args["position"] is Vector3 p ? p : by ? default : from;
            if (args["x"] != null) to.x = Number(args["x"]);
            if (args["y"] != null) to.y = Number(args["y"]);
            if (args["z"] != null) to.z = Number(args["z"]);
            if (by) to = from + to;
            Vector3 d = to - from;
            if (args["speed"] != null) tween.duration = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number(args["speed"]);
        };
        tween.apply = f => set(Tween.Lerp(from, to, f));
        if (args["oncomplete"] is string message && message.Length > 0)
            tween.done = () => Engine.Send(args["oncompletetarget"] as GameObject ?? target, message, null, false);
        Engine.AddTween(tween);
    }
}
