/*
 * Returns horizontal and vertical axis values read from an IW2AxisInput source given through
 * SetAxisInput, and returns 0 for both until a source is set.
 */
using UnityEngine;

public class InputAxis : W2Input
{
    IW2AxisInput mAxisInput = null;

    public InputAxis()
    {

    }

    public float HorizontalAxis()
    {
        return GetHorizontalAxis();
    }

    public float VerticalAxis()
    {
        return GetVerticalAxis();
    }

    public void SetAxisInput(IW2AxisInput iAxisInput)
    {
        mAxisInput = iAxisInput;
    }

    /// <summary>
    /// Subclasses can override this to read the axis another way; the null check lets it return 0
    /// before a source is set.
    /// </summary>
    protected virtual float GetHorizontalAxis()
    {
        return mAxisInput == null ? 0.0f : mAxisInput.horizontalAxis;
    }

    protected virtual float GetVerticalAxis()
    {
        return mAxisInput == null ? 0.0f : mAxisInput.verticalAxis;
    }
}
