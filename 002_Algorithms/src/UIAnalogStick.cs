/*
 * Virtual joystick driven by NGUI press and drag messages. While pressed, drag deltas accumulate
 * into an offset clamped to a circle of the given radius. That offset divided by the radius
 * becomes the axis values read through the axis input interface. Releasing snaps everything back
 * to the centre.
 */
using UnityEngine;

/// <summary>
/// 類比搖桿：按住後拖曳，搖桿頭離中心的位移(半徑內)換算成-1~1的headShift
/// </summary>
public class UIAnalogStick : MonoBehaviour, IW2AxisInput
{
    public Transform head;
    public float radius = 80f;

    private Vector2 mOffset;

    /// <summary>
    /// 按住中
    /// </summary>
    public bool enableAnalogStick { get; private set; }

    public Vector2 headShift { get; private set; }

    public float horizontalAxis
    {
        get { return headShift.x; }
    }

    public float verticalAxis
    {
        get { return headShift.y; }
    }

    private void OnPress(bool iIsPressed)
    {
        enableAnalogStick = iIsPressed;
        if (!iIsPressed)
            SetOffset(Vector2.zero);
    }

    private void OnDrag(Vector2 iDelta)
    {
        if (enableAnalogStick)
            SetOffset(mOffset + iDelta);
    }

    private void SetOffset(Vector2 iOffset)
    {
        // Example with radius 80: offset (60, 80) has length 100, so it becomes (48, 64) and
        // headShift becomes (0.6, 0.8). An offset inside the circle passes through unchanged.
        if (iOffset.magnitude > radius)
            iOffset = iOffset.normalized * radius;
        mOffset = iOffset;
        headShift = mOffset / radius;
        if (head != null)
            head.localPosition = new Vector3(mOffset.x, mOffset.y, 0f);
    }
}
