/*
 * A hero icon button that finds its key-hint object "UI_Key" and that object's "Label" child under
 * its own transform, and keeps them once found.
 */
using UnityEngine;

[AddComponentMenu( "UIHandler/英雄/UIHeroIconHandler (頭像圖示)" )]
public class UIHeroIconHandler2 : UIBtnHandler<UIHeroIconHandle>
{
    private GameObject mGoKeyCode;
    public GameObject goKeyCode
    {
        get
        {
            // Only a successful lookup is cached, so a missing "UI_Key" is searched for again on
            // each read.
            if ( mGoKeyCode == null )
            {
                var trans = Utility.FindByName( transform, "UI_Key" );
                if ( trans != null ) mGoKeyCode = trans.gameObject;
            }

            return mGoKeyCode;
        }
    }

    private UILabel mLabKeyCode;
    public UILabel labKeyCode
    {
        get
        {
            // Null whenever goKeyCode can't be found, which also skips this lookup.
            if ( mLabKeyCode == null && goKeyCode != null )
            {
                var trans = Utility.FindByName( goKeyCode.transform, "Label" );
                if ( trans != null ) mLabKeyCode = trans.GetComponent<UILabel>();
            }

            return mLabKeyCode;
        }
    }
   
}
