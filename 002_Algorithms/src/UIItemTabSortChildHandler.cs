/*
 * Holds one sort tab's toggle with its tip object and tip label, and logs each of the three that
 * is left unassigned.
 */
using UnityEngine;

public class UIItemTabSortChildHandler : UIHandler
{
    public UIToggle toggle;
    public GameObject tip;
    public UILabel tipText;

	public override void CheckUIObject()
	{
		if(!toggle)   LogNullField(this, "toggle");
        if(!tip)      LogNullField(this , "tip");
        if(!tipText)  LogNullField(this , "tipText");
	}
}
