/*
 * Holds a scroll view, its grid and its scroll bar; CheckUIObject logs each reference that is not
 * set, and ResetBarValue moves the bar.
 */
using UnityEngine;

/// <summary>
/// 捲動列表：ScrollView、Grid與捲軸
/// </summary>
public class UIScrollViewHandler : UIHandler
{
    public UIScrollView scrollView;
    public UIGrid grid;
    public UIScrollBar bar;

    public override void CheckUIObject()
    {
        if (!scrollView) LogNullField(this, "scrollView");
        if (!grid) LogNullField(this, "grid");
        if (!bar) LogNullField(this, "bar");
    }

    public void ResetBarValue(float iValue)
    {
        // Does nothing when no bar is assigned.
        if (bar != null)
            bar.value = iValue;
    }
}
