/*
 * Drives the battle loading screen. Each frame, Update copies the global battle manager's asset
 * load progress into a slider and a percent label. On start it loads an object into goBoss's
 * place: a trailer ID from GetTrailerID in local mode, or the current raid's icon otherwise. The
 * animation group plays once that object has been swapped in. GetTrailerID keeps a play counter in
 * the UIManager cache, so successive loads alternate between a fixed first trailer and a rotating
 * list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[AddComponentMenu("UIHandler/預載畫面/UILoadingBattleHandler (戰鬥載入頁)")]
public class UILoadingBattleHandler : UIHandler {

    //記錄被播到第幾個動畫
#region Const

    private const string Play_Trailer_Time = "Play_Trailer_Time";

#endregion Const

    [SerializeField]
    public UILabel labProgress;

    [SerializeField]
    public UISlider barProgress;

    [SerializeField]
    public UIAnimationGroup anim;

    [SerializeField]
    public GameObject goBoss;

    private UITexture mTexture;

    /// <summary>
    /// Found among the children on first use and cached for later reads.
    /// </summary>
    private UITexture texture
    {
        get
        {
            if (mTexture == null)
            {
                mTexture = GetComponentInChildren<UITexture>();
            }

            return mTexture;
        }
    }

    private int[] mAssestID;

    //以陣列保存，播影片量有變可以增加
#region Enum

    public enum eTrailer
    {
        Trailer_1 = 3150010,
        Trailer_2 = 3150020,
        Trailer_3 = 3150030,
        Trailer_4 = 3150040,
        Trailer_5 = 3150050,
        Trailer_6 = 3150060,
        Trailer_7 = 3150070,
        Trailer_8 = 3150110,//AIPAI 版本使用的第8支影片
    }//enum eTrailer

    private int[] assestID
    {
        get 
        {
            // Built once per instance. When IsAiPaiSdk is set, Trailer_8 goes first, giving seven
            // IDs; otherwise there are six, Trailer_2 to Trailer_7. Trailer_1 stays out because
            // GetTrailerID returns it directly for even counts.
            if (mAssestID == null)
            {
                List<int> list = new List<int>();

                if (SettingManager.IsAiPaiSdk)
                {
                    list.Add((int)eTrailer.Trailer_8);
                }

                list.Add((int)eTrailer.Trailer_2);
                list.Add((int)eTrailer.Trailer_3);
                list.Add((int)eTrailer.Trailer_4);
                list.Add((int)eTrailer.Trailer_5);
                list.Add((int)eTrailer.Trailer_6);
                list.Add((int)eTrailer.Trailer_7);

                mAssestID = list.ToArray();
            }

            return mAssestID;
        }
    }//int[] assestID
    
#endregion Enum

    protected override bool DoStart()
    {
        if (base.DoStart())
        {
            return true;
        }

        // Local mode shows a trailer and so advances the shared counter; otherwise the boss comes
        // from the global battle's raid.
        if (SettingManager.Local)
        {
            this.UpdateGameObject(this.GetTrailerID(), this.goBoss, OnUpdateBossFinish);
        }
        else
        {
            this.DisplayRaid(GameWorld.GlobalBattle.Raid);
        }

        return false;
    }//bool DoStart()

    void Update()
    {
        this.DisplayProgress();
    }//void Update()

    /// <summary>
    /// 顯示 Raid
    /// </summary>
    /// <param name="iRaid"></param>
    private void DisplayRaid(Raid iRaid)
    {
        // With no raid, nothing is loaded and the animation plays straight away instead of waiting
        // for OnUpdateBossFinish.
        if (iRaid == null)
        {
            this.anim.Play(true);
            return;
        }
        this.UpdateGameObject(iRaid.Icon, this.goBoss, OnUpdateBossFinish);
    }//void DisplayRaid(Raid iRaid)

    private int GetTrailerID()
    {
        // The counter is read with default 0 and stored back incremented before it is used, so the
        // next call, from this or a later screen using the same cache key, sees the next value.
        int index = (int)Singleton<UIManager>.Instance.GetCacheObject(Play_Trailer_Time, 0);

        //偶數為行進，奇數為登幕
        Singleton<UIManager>.Instance.SetCacheObject(Play_Trailer_Time, index + 1);

        // Example with six IDs: counts 0, 2 and 4 give Trailer_1. Count 1 halves to 0 and gives
        // Trailer_2, count 3 halves to 1 and gives Trailer_3, and count 13 halves to 6, which the
        // modulo wraps to 0.
        if (index % 2 == 0)
        {
            return (int)eTrailer.Trailer_1;
        }
        else
        {
            index = Mathf.FloorToInt(index / 2.0f);
        }
        
        index %= assestID.Length;

        return this.assestID[index];
    }//int GetTrailerID()

    /// <summary>
    /// Swaps the loaded object into goBoss through the base helper and only then starts the
    /// animation, so it plays after the new object exists.
    /// </summary>
    private void OnUpdateBossFinish(GameObject iNewGO)
    {
        this.OnUpdateGameObjectFinish(ref this.goBoss, iNewGO);
        this.anim.Play(true);
    }//void OnUpdateBossFinish()

    /// <summary>
    /// 顯示進度
    /// </summary>
    public void DisplayProgress()
    {
        if (GameWorld.GlobalBattleManager != null)
        {
            float progress = GameWorld.GlobalBattleManager.allAssetLoadProgress;

            this.barProgress.value = progress;
            // Progress is treated as a 0 to 1 fraction: 0.456 sets the slider to 0.456 and passes
            // 45 to the Perctnt text, since the int cast truncates.
            this.labProgress.text = Singleton<GameText>.Instance.GetText(eGameText.Perctnt, (int)(progress * 100));
        }
        else
        {
            this.barProgress.value = 0;
            this.labProgress.text = string.Empty;
        }
    }//void DisplayProgress()

}//class UILoadingBattleHandler : UIHandler
