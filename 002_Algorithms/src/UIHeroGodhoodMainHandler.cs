/*
 * Runs the hero godhood screen: guild currency and elite counts, the hero's godhood model and
 * power text, a reset dialog and per-level info. Holding the prayer button grows a pending elite
 * amount every frame, shown as a preview. Releasing it sends that amount to the server. Result
 * messages for reset and level-up reset the pending amount and redraw the screen.
 */
using UnityEngine;

public class UIHeroGodhoodMainHandler : UIHandler
{
    public BoxCollider btnClose;

    public UILabel labCoinGold;
    public UILabel labCoinSilver;
    public UILabel labEliteCount;
    public UILabel labFightValue;
    public UILabel labGodName;
    public UILabel labPowerValue;
    public UILabel labPowerValuePlus;

    public BoxCollider btnChange;
    public BoxCollider btnPrayer;



    public UIHeroGodhoodChangeHandler hdlChangeDialog;
    public UIHeroGodhoodPrayerHandler hdlPrayerDialog;

    public GameObject Target_Godhead;


    private UIHeroGodhoodHandler hdlGodhoodHandler;

    /// <summary>
    /// Rate at which held elite grows, scaled by Time.deltaTime. Holding for 0.5 s adds about 50.
    /// </summary>
    private float ElitePerSecond = 100.0f;

    /// <summary>
    /// Elite gathered during the current press; it is reset on every redraw.
    /// </summary>
    private float EliteTemp = 0.0f;
    private bool EliteAddCrtl = false;
    /// <summary>
    /// Elite still needed to reach the current level's threshold; it caps EliteTemp.
    /// </summary>
    private float EliteNextLv = 0.0f;

    private GameHero mCacheHero;

    public delegate void OnPrayerPress();

    public event System.Action OnClickClose;


    // Use this for initialization
	void Start () {

        Singleton<MsgHandler>.Instance.HeroGodhoodResetResult += new MsgHandler.OnHeroGodhoodResetResult(OnChangeFinish);
        hdlChangeDialog.OnClickConfirm = new System.Action(HeroGodhoodChangeHandler_ChanggeGodhood);
        Singleton<MsgHandler>.Instance.HeroGodhoodUpResult += new MsgHandler.OnHeroGodhoodUpResult(OnPrayerFinish);
        OnClickClose += new System.Action(Disable);
        
        SetOnClick(btnClose, OnClickClose);
        SetOnClick(btnChange, new System.Action(OnClickChange));


        UIEventListener.Get(btnPrayer.gameObject).onPress += delegate(GameObject go, bool bo)
        {
            // Pressing and releasing both do nothing but show a message while the hero cannot
            // raise its godhood.
            if (mCacheHero.IsCanGodhoodUp())
            {
                if (bo)
                {
                    // Accumulation starts only if the guild has some elite.
                    if (GameWorld.MyGuild.Elite != 0)
                    {
                        EliteAddCrtl = true;
                    }
                    else
                    {

                        DisplayMessageDialog("精華不足", string.Empty);
                    }
                }
                else
                {
                    EliteAddCrtl = false;
                    // On release, the gathered amount is rounded and sent, whatever its size.
                    EliteImport(Mathf.RoundToInt(EliteTemp));
                }
            }
            else
            {

                DisplayMessageDialog("角色等級不足，無法升級神格", string.Empty);
            }
        };

        Disable();
	}

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.HeroGodhoodResetResult -= new MsgHandler.OnHeroGodhoodResetResult(OnChangeFinish);
        Singleton<MsgHandler>.Instance.HeroGodhoodUpResult -= new MsgHandler.OnHeroGodhoodUpResult(OnPrayerFinish);
    }

	// Update is called once per frame
	void Update () {
        // Runs every frame; EliteAdd does nothing unless the prayer button is held.
        EliteAdd(EliteAddCrtl);
	}


    public void Disable()
    {
        gameObject.SetActive(false);
    }

    public void Display(GameHero iHero)
    {
        if (IsNull(iHero))
        {
            return;
        }

        if (mCacheHero != iHero)
        {
            mCacheHero = iHero;
        }


        // Example: a threshold of 300 with 160 elite owned leaves 140 to gain.
        EliteNextLv = mCacheHero.GetGodhoodEliteByLevel(mCacheHero.GodhoodLevel) - mCacheHero.GodhoodElite;

        Display();
    }

    private void Display()
    {
        SetText(labCoinGold, GameWorld.MyGuild.Money1_2);
        SetText(labCoinSilver, GameWorld.MyGuild.Money3);
        SetText(labEliteCount, GameWorld.MyGuild.Elite);

        EliteTemp = 0;

        SetText(labFightValue, mCacheHero.GetCombatAmount());

        // The godhood prefab loads into Target_Godhead. Its handler is bound in
        // OnUpdateGodhoodFinish, which EliteAdd relies on.
        UpdateGameObject(mCacheHero.GetGodhoodPrefab(), Target_Godhead, OnUpdateGodhoodFinish);




        SetText(labGodName, mCacheHero.GetGodhoodName());
        SetText(labPowerValue, mCacheHero.GetGodhoodInfo());
        SetText(labPowerValuePlus, string.Empty);

        gameObject.SetActive(true);
    }

    void showNext(int position)
    {
        // Only the current level and those above it open the prayer dialog.
        if (position >= mCacheHero.GodhoodLevel)
        {
            hdlPrayerDialog.Display(mCacheHero, position);
        }
    }


    public void HeroGodhoodChangeHandler_ChanggeGodhood()
    {
        CClientSendMessage.SendHeroGodhoodReset(mCacheHero);
    }

    private void OnUpdateGodhoodFinish(GameObject iGO)
    {
        // Stops if the loaded object was not applied; then hdlGodhoodHandler stays as before.
        if (!OnUpdateGameObjectFinish(ref Target_Godhead, iGO))
        {
            return;
        }

        hdlGodhoodHandler = Target_Godhead.GetComponent<UIHeroGodhoodHandler>();
        hdlGodhoodHandler.OnClickInfo = showNext;
        hdlGodhoodHandler.Display(mCacheHero);
    }

    void OnClickChange()
    {
        hdlChangeDialog.Display();
    }

    void EliteImport(int Elite)
    {
        CClientSendMessage.SendHeroGodhoodUp(mCacheHero, Elite);
    }

    void OnChangeFinish()
    {
        hdlChangeDialog.Disable();
        Display();
    }

    void OnPrayerFinish()
    {
        EliteTemp = 0;
        EliteNextLv = mCacheHero.GetGodhoodEliteByLevel(mCacheHero.GodhoodLevel) - mCacheHero.GodhoodElite;
        Display();
    }

    private void EliteAdd(bool EliteAddCrtl)
    {
        if (EliteAddCrtl)
        {

            // The parameter hides the field of the same name, but Update passes in the field's
            // value.
            EliteTemp = EliteTemp + ElitePerSecond * Time.deltaTime;

            // Clamped first to what the level still needs, then to the guild's stock. With 140
            // needed but only 90 owned, the result is 90.
            if (EliteTemp >= EliteNextLv)
            {
                EliteTemp = EliteNextLv;
            }
            if (EliteTemp > GameWorld.MyGuild.Elite)
            {
                EliteTemp = GameWorld.MyGuild.Elite;
            }
            // The label shows the guild's elite minus the rounded pending amount. The godhood view
            // previews the same amount.
            SetText(labEliteCount, GameWorld.MyGuild.Elite - Mathf.Round(EliteTemp));
            hdlGodhoodHandler.Display(Mathf.Round(EliteTemp));
            
        }
    }
}
