// Stand-in for 2D Toolkit's button (tk2dButton) and its namespace tk2dRuntime. The scene wires a
// target, a message for a tap (or a press and a release message for a held control) and an optional
// value; the button sends them with SendMessage while it is enabled. Not 2D Toolkit's code.
using Stubs;
using UnityEngine;

namespace tk2dRuntime
{
    internal static class Namespace
    {
    }
}

public class tk2dButton : MonoBehaviour
{
    internal GameObject target;
    internal string message, pressMessage, releaseMessage;
    internal object value;

    void OnMouseDown()
    {
        if (pressMessage != null) Engine.Send(target, pressMessage, value, false);
    }

    void OnMouseUp()
    {
        if (releaseMessage != null) Engine.Send(target, releaseMessage, value, false);
        if (message != null) Engine.Send(target, message, value, false);
    }
}
