/*
 * Pans this transform over X and Z while the left button is held. The press frame only records the
 * cursor. Later frames move against the screen delta times speed and clamp to the box, with the
 * Vector2 y limits bounding z.
 */
using UnityEngine;

/// <summary>
/// 按住鼠标拖动时在水平面上平移物体(镜头), 限制在范围内
/// </summary>
public class DragWithMouse : MonoBehaviour
{
    public float speed = 0.02f;
    public Vector2 minPosition = new Vector2(-10, -10);
    public Vector2 maxPosition = new Vector2(10, 10);

    private Vector3 mLastMousePosition;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            mLastMousePosition = Input.mousePosition;
            return;
        }
        if (!Input.GetMouseButton(0))
        {
            return;
        }
        Vector3 _Delta = Input.mousePosition - mLastMousePosition;
        mLastMousePosition = Input.mousePosition;
        // Example: a drag of (10,0) pixels at speed 0.02 moves x by -0.2.
        Vector3 _Position = transform.position - new Vector3(_Delta.x, 0, _Delta.y) * speed;
        _Position.x = Mathf.Clamp(_Position.x, minPosition.x, maxPosition.x);
        _Position.z = Mathf.Clamp(_Position.z, minPosition.y, maxPosition.y);
        transform.position = _Position;
    }
}
