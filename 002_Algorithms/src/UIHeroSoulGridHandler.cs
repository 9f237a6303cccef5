/*
 * Fills a grid with hero soul cards, one per hero in list order, then scrolls back to the start.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroSoulGridHandler : UIGridHandler<UIHeroSoulHandler>
{
	public void Display(List<GameHero> iHeroList)
	{
		UIHeroSoulHandler[] handlers = base.Display<GameHero> (iHeroList);
	
		for (int i = 0; i < handlers.Length; i++)
		{
			handlers[i].Display (iHeroList[i]);
		}

		ResetBarValue (0);
	}
}
