/*
 * One per-level tip in the godhood view. It lights its icon for levels already passed, shows elite
 * counts only at the hero's current level, and reports its position when clicked.
 */
using UnityEngine;

public class UIHeroGodhoodTipHandler : UIHandler
{
    public int postion;
    public UISprite sprIcon;


    public UISprite sprIconActive;


    public UILabel labCurNum;
    public UILabel labTotalNum;


    public BoxCollider BtnGem;

    public System.Action<int> OnClickInfo
    {
        // The click passes this tip's postion to the handler, and the main screen uses it to open
        // the prayer dialog.
        set { SetOnClick(BtnGem, ()=>{value(postion);}); }
    }

	void Start () {
	}


    public void Display(GameHero iHero)
    {
        // At godhood level 3, tips 1 and 2 light up; tip 3 shows the counts and tips 4 and up show
        // neither.
        if (postion < iHero.GodhoodLevel)
        {
            sprIconActive.gameObject.SetActive(true);
        }
        else
        {
            sprIconActive.gameObject.SetActive(false);
        }


        if (postion != iHero.GodhoodLevel)
        {
            labCurNum.gameObject.SetActive(false);
            labTotalNum.gameObject.SetActive(false);
        }

        else
        {
            SetText(labCurNum, iHero.GodhoodElite);
            // The total shows the current level's threshold, with a slash in front.
            SetText(labTotalNum, "/" + iHero.GetGodhoodEliteByLevel(iHero.GodhoodLevel));
            labCurNum.gameObject.SetActive(true);
            labTotalNum.gameObject.SetActive(true);
        }
        
    }
}
