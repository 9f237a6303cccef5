/*
 * Fills a grid of item icons from a list and wires the toggle callbacks by element type. ActorItem
 * cells get OnToggleDelegate and ComposeData cells get OnToggleDelegate2. Lists of any other type
 * get neither the per-cell display nor the callbacks here.
 */
using System.Collections.Generic;

public class UIItemIconGridHandler : UIGridHandler<UIItemIconHandler>
{
	public System.Action<ActorItem, bool> OnToggleDelegate{ get; set;}
    public System.Action<ComposeData, bool> OnToggleDelegate2 { get; set; }
	public void Display<T>(List<T> iCellList)
	{
		UIItemIconHandler[] _des = base.Display<T>(iCellList);

		if (typeof(T) == typeof(ActorItem)) 
		{
			for (int index = 0; index < _des.Length; index++) 
			{
				// Indexes iCellList by cell index, so the base Display must return no more cells
				// than the list holds.
				_des[index].Display ((object)iCellList [index]);
				_des[index].OnToggleDelegate<ActorItem> (OnToggleDelegate);
			}
		}
        else if (typeof(T) == typeof(ComposeData))
        {
            for (int index = 0; index < _des.Length; index++)
            {
                _des[index].Display((object)iCellList[index]);
                _des[index].OnToggleDelegate<ComposeData>(OnToggleDelegate2);
            }
        }
	}
}
