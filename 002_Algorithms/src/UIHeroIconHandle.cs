/*
 * Draws one hero slot, through a HeroIconAdapter, as icon, background, grade colours and an
 * optional text label. It also groups the slots of a battle panel by ePart, so an array of heroes
 * maps onto them by the enum's integer value. Missing heroes become empty slots instead of errors.
 * UIHeroIconGridHandle is a plain grid of the same icon handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class UIHeroIconHandle : UIBtnWithEnumValueHandle<ePart, HeroIconAdapter>
{
    public enum eLabMode : int
    {
        /// <summary>Label欄位不顯示文字</summary>
        NoText = 0,
        /// <summary>在Label欄位顯示英雄Name</summary>
        Name = 1,
        /// <summary>在Label欄位顯示英雄Name和戰力</summary>
        NameAndAmount = 2,
        /// <summary>在Label欄位顯示英雄被一鍵配置時，該英雄的立場文字(前鋒(攻擊)，後援(補助)，中堅(防禦))</summary>
        TeamRelation = 3,
        ///<summary>英雄等级</summary>
        Lv = 4,
    }
    
    public GameObject go;

    public UISprite sprFrame;

    public UISprite sprBg;
    public UISprite sprIcon;

    public eLabMode enumLabMode;
    public UILabel lab;    

    public UISprite sprCaptain;
    public GameObject goCanUpgrade;

    public Transform transPivot;

    public GameObject goIcon;//主将才有的属性,带icon主将
    public GameObject goNull;
    
    private GameObject mGoKeyCode;
    /// <summary>
    /// Looked up lazily under go and cached once found. If "UI_Key" is absent, it is searched for
    /// again on every read.
    /// </summary>
    public GameObject goKeyCode
    {
        get
        {
            if ( mGoKeyCode == null && go != null )
            {
                var trans = Utility.FindByName( go.transform, "UI_Key" );
                if ( trans != null ) mGoKeyCode = trans.gameObject;
            }
            
            return mGoKeyCode;
        }
    }

    private UILabel mLabKeyCode;
    /// <summary>
    /// Depends on goKeyCode; stays null while the key object or its "Label" child can't be found.
    /// </summary>
    public UILabel labKeyCode
    {
        get
        {
            if ( mLabKeyCode == null && goKeyCode != null )
            {
                var trans = Utility.FindByName( goKeyCode.transform, "Label" );
                if ( trans != null ) mLabKeyCode = trans.GetComponent<UILabel>();
            }

            return mLabKeyCode;
        }
    }

    HeroIconAdapter mAdapter
    {
        get { return cacheValue; }
        set { cacheValue = value; }
    }

    /// <summary>
    /// On the first call the adapter is created and drawn. After that the icon is redrawn only when
    /// a different hero is passed, and the label is refreshed every time.
    /// </summary>
    public void Display( GameHero iHero )
    {
        if ( cacheValue == null )
        {
            cacheValue = new HeroIconAdapter( iHero );
            DisplayIcon();
        }

        if ( cacheValue.gameHero != iHero )
        {
            cacheValue.obj = iHero;
            DisplayIcon();
            
            //給主將加上一個Icon
            if (goIcon != null)
				goIcon.SetActive(cacheValue.gameHero != null);
        }

        DisplayLabel();
    }

    /// <summary>
    /// An empty slot shows goNull instead of the icon. Both branches still apply the adapter's
    /// background and grade colour to the button, active sprite and frame.
    /// </summary>
    private void DisplayIcon()
    {
        if (cacheValue.gameHero != null)
        {
			if (goIcon != null)
				goIcon.SetActive(true);
			if (goNull != null)
            	goNull.SetActive(false);
            Utility.SetTexture( sprIcon, mAdapter.GetBagIcon.Invoke() );
        }
        else
        {
			if (goIcon != null)
				goIcon.SetActive(false);
			if (goNull != null)
            	goNull.SetActive(true);
        }

        Utility.SetTexture( sprBg, mAdapter.GetBagIconBgSpriteID.Invoke() );
        Utility.SetColor( btnColor, mAdapter.GetGradeSpriteColor.Invoke() );
        Utility.SetColor( sprActive, mAdapter.GetGradeSpriteColor.Invoke() );
        Utility.SetColor( sprFrame, mAdapter.GetGradeSpriteColor.Invoke() );
    }

    private void DisplayLabel()
    {
        // An empty slot always clears the label, whatever the label mode.
        if (mAdapter.gameHero == null)
        {
            lab.setUILabelText(string.Empty);
            return;
        }
        
        // Only Name and TeamRelation write text here; any other mode leaves the label as it was.
        switch (enumLabMode)
        {
            case eLabMode.Name:

                lab.setUILabelText(mAdapter.GetName.Invoke());

                break;
                
            case eLabMode.TeamRelation:
                lab.setUILabelText(mAdapter.GetTeamRelationText.Invoke());
                break;
        }
    }
}

/// <summary>
/// 4人战斗力界面需要所有英雄的状态显示
/// </summary>
public class UIHeroIconBattleHandle
{
    public Dictionary<ePart, UIHeroIconHandler2> dict;

    /// <summary>
    /// A null parent leaves dict null; GetHandler then returns null.
    /// </summary>
    public UIHeroIconBattleHandle( GameObject iParent )
    {
        if ( iParent == null ) return;

        // Each handler is keyed by the ePart value set on its handle, so the scene's slot objects
        // decide which part each one shows.
        dict = Utility.GetHandlers
            <ePart, UIHeroIconHandler2>( iParent, ( _iHandler ) => { return _iHandler.handle.enumValue; } );
    }

    /// <summary>
    /// The ePart's integer value is used as the array index. For example, with a two-hero array,
    /// parts with values 0 and 1 get heroes and a part with value 3 gets an empty slot.
    /// </summary>
    public void Display( GameHero[] iHeroAry )
    {
        foreach ( var kv1 in dict )
        {
            var value = ( int )kv1.Key;

            if ( value > ( iHeroAry.Length - 1 ) )
            {
                kv1.Value.handle.Display(null);
            }
            else
            {
                kv1.Value.handle.Display(iHeroAry[(int)kv1.Key]);
            }
        }
    }

    ///<summary>调用者应用String.CompareTo和enum.CompareTo来判断点击物</summary>
    public Action<ePart, HeroIconAdapter> onClickWithEnum
    {
        // The same callback goes to every slot; the ePart argument tells the caller which slot was
        // clicked.
        set
        {
            foreach (var kv1 in dict)
            {
                kv1.Value.handle.onClickWithEnum = value;
            }
        }
    }

    ///<summary>调用者应用transform.name.CompareTo来判断点击物</summary>
    public Action<UIHeroIconHandle> onClickWithHandle
    {
        set
        {
            foreach (var kv1 in dict)
            {
                kv1.Value.onClickWithHandle = value;
            }
        }
    }

    public UIHeroIconHandler2 GetHandler( ePart iPart )
    {
        if ( dict == null ) return null;

        if ( dict.ContainsKey( iPart ) ) return dict[iPart];

        return null;
    }
}

[Serializable]
public class UIHeroIconGridHandle : UIGridHandle<UIHeroIconHandler2> { }
