// Stand-in for the NGUI widget kit: UIGrid, UITable, UIScrollView, SpringPanel (layout by plain positions).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow;

    // Active children, ordered by name, one cell each: along a line of maxPerLine (0: one line), lines stacked.
    public void Reposition()
    {
        repositionNow = false;
        int x = 0, y = 0;
        foreach (Transform t in NGUITools.ActiveChildren(transform).OrderBy(c => c.name, System.StringComparer.Ordinal))
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (maxPerLine > 0 && ++x >= maxPerLine) { x = 0; ++y; }
        }
    }

    void Update() { if (repositionNow) Reposition(); }
}

public class UITable : MonoBehaviour
{
    public int columns;
    public Vector2 padding = Vector2.zero;

    // Active children, ordered by name, laid out in rows of columns (0: one row) by their widgets' sizes.
    public void Reposition()
    {
        float x = 0f, y = 0f, rowHeight = 0f;
        int col = 0;
        foreach (Transform t in NGUITools.ActiveChildren(transform).OrderBy(c => c.name, System.StringComparer.Ordinal))
        {
            // Only the child's own widget gives its size here, whereas NGUI's UITable measures the
            // bounds of all the widgets under each child.
            UIWidget w = t.GetComponent<UIWidget>();
            float width = w != null ? w.width : 0f, height = w != null ? w.height : 0f;
            t.localPosition = new Vector3(x + padding.x, y - padding.y, t.localPosition.z);
            x += width + padding.x * 2f;
            rowHeight = Mathf.Max(rowHeight, height + padding.y * 2f);
            if (columns > 0 && ++col >= columns) { col = 0; x = 0f; y -= rowHeight; rowHeight = 0f; }
        }
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted }

    public Movement movement = Movement.Horizontal;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;

    Vector3 mStart;
    bool mStartKept;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; } }
    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted; } }

    void Awake() { KeepStart(); }

    void KeepStart()
    {
        if (mStartKept) return;
        mStartKept = true;
        mStart = transform.localPosition;
    }

    // Back to the start of the content: the view where it began, the scroll bars at 0.
    public void ResetPosition()
    {
        KeepStart();
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
        // The view returns to the local position kept at the first Awake or reset, whereas NGUI
        // works the start out again from the content bounds and the content pivot.
        transform.localPosition = mStart;
        if (horizontalScrollBar != null) horizontalScrollBar.value = 0f;
        if (verticalScrollBar != null) verticalScrollBar.value = 0f;
    }
}

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    // Moves the object's local position towards pos, faster with a higher strength.
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Transform t = transform;
        // Only the transform moves here, whereas NGUI's SpringPanel also shifts the panel's clip
        // offset against each step, so the clipped area stays in place on screen.
        float k = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
        Vector3 pos = Vector3.Lerp(t.localPosition, target, k);
        if ((pos - target).sqrMagnitude < 0.01f)
        {
            t.localPosition = target;
            enabled = false;
            if (onFinished != null) onFinished();
        }
        else t.localPosition = pos;
    }
}
