/*
 * Lets the object be dragged under the pointer and always snaps it back to where the drag began on
 * release. It raises down, move and up events so listeners can react at each stage.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 position;

    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        this.position = this.transform.position;
        // The offset keeps the grab point under the pointer, so the object does not jump to center
        // on the cursor.
        offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        colliderscript.instance.stop = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 pos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is pinned to -1 while dragging.
        this.gameObject.transform.position = new Vector3(pos.x, pos.y, -1.0f);

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }
    void OnMouseUp()
    {
        // The position is restored before ActionUpEvent fires, so up listeners see the start
        // position and may move the object elsewhere.
        this.gameObject.transform.position = this.position;
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
