/*
 * Runs one client battle session: it loads battle assets in staged batches, turns server actor
 * notifications into scene role controllers, tracks teams, chooses camera settings, accumulates
 * the main player's hit combo, and sequences the end-of-battle UI and music. The constructor
 * subscribes handlers to the MsgHandler singleton, which feed actors, damage, buffs and end or
 * kick messages in, while events such as battleStart, damageCombo and cameraSettingsChange push
 * state out. The expected order is LoadBattleAsset, then StartBattle, then CloseBattle and
 * ClearData. LoadBattleAsset runs the first loader and debuts the waiting roles, and StartBattle
 * runs the second loader. Long-running steps are coroutines started through ScriptThread, and they
 * share mAllRoles, the three batch loaders and the combo counters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// This class has no base type, so none of its coroutines run on their own: every wait loop is
/// started through ScriptThread.
/// </summary>
public class BattleManager {
    /// <summary>
    /// Resources path of the combo direction table, which LoadAssetWorker loads and
    /// GetComboDirTurnData reads.
    /// </summary>
    private const string COMBO_DIR_TURN_ASSERT_PATH = "Assets/ScriptableObject/Combo/ComboDirTurnTable";
    public event System.Action battleStart;
    /// <summary>
    /// The first argument is the win flag from BattleResult; the second is true when the battle
    /// ended with no time left (battleLeftTime &lt;= 0).
    /// </summary>
    public event System.Action<bool, bool> battleEnd;
    public event System.Action playerDeathAnimaEnd;
    public event System.Action enemyDeathAnimaEnd;
    public event System.Action<CameraSettings> cameraSettingsChange;
    /// <summary>
    /// The damage total is reported as a positive number, because AddDamage negates each incoming
    /// HPValue.
    /// </summary>
    public event System.Action<int, int> damageCombo; //目前連段數，目前累計傷害
    /// <summary>
    /// Raised only by FireSkillDamageCombo, and only when the damage accumulated since the last
    /// skill report is above zero.
    /// </summary>
    public event System.Action<int> SkillDamageCombo;
    /// <summary>
    /// Raised whenever StopBreakHitComboTime resets the combo, including when the break timer runs
    /// out.
    /// </summary>
    public event System.Action damageComboStop;

    /// <summary>
    /// Seconds allowed between two main-player hits before the combo resets. Every hit sets the
    /// timer back to zero.
    /// </summary>
    public const float BREAK_HIT_COMBO_TIME = 2.0f;
    #region Value

    private Battle battle = null;

    #region 角色相關
    /// <summary>
    /// Maps each server actor to its scene component. Values are RoleControllers or, for broken
    /// objects, MapObjectControls. AddActor ignores keys that already exist.
    /// </summary>
    private Dictionary<GameActor, MonoGameActor> mAllRoles = new Dictionary<GameActor, MonoGameActor>();
    /// <summary>
    /// Enemy-team subset of mAllRoles, excluding the main actor, kept in step by AddActor and
    /// RemoveActor. Its insertion order decides which enemy's camera settings win in
    /// GetCurrentCameraSetting.
    /// </summary>
    private List<GameActor> mEnemyActors = new List<GameActor>();
    /// <summary>
    /// Set in InitRoleObject when the actor is the battle's HeroLeader; mainPlayer and mainActor
    /// read it.
    /// </summary>
    private RoleController mSelfPlayer = null;
    #endregion

    #region MapObjectControl相關
    /// <summary>
    /// Keyed by MapObjectControl.ID and filled by RegistMapObject. InitBroken finds a broken actor
    /// here by BrokenID, so the map object must be registered first or that actor is never tracked.
    /// </summary>
    public Dictionary<int, MapObjectControl> mMapObjects = new Dictionary<int, MapObjectControl>();
    #endregion

    #region 攝影機相關
    /// <summary>
    /// The settings list in use; null means none. RefreshCamreaSettings compares it by reference to
    /// decide whether to reset the index.
    /// </summary>
    private List<CameraSettings> mCurrentCameraSettings = null;
    private int mCurrentUseCameraSetttingIndex = 0;
    public ThirdPersonCamera mThirdPersonCamera = null;
    #endregion

    #region 加載 戰鬥所需要的素材
    
    /// <summary>
    /// Non-null while LoadAssetWorker runs, so a second LoadBattleAsset call during loading starts
    /// nothing.
    /// </summary>
    private IEnumerator mAsycLoadingBattleAssetTask = null;
    /// <summary>
    /// The loader most recently handed to StartLoader; currentAssetLoadProgress reads it.
    /// </summary>
    private BatchAssetLoader mNowWorkingAssetLoadre = null;    
    /// <summary>
    /// Batch run by LoadAssetWorker before the battle: fixed early assets, monster models, and
    /// roles that arrived before isBattleLoad was set.
    /// </summary>
    private BatchAssetLoader mFirstAssetLoader = new BatchAssetLoader();
    /// <summary>
    /// Batch started by StartBattle. It holds models for roles that arrive after asset loading has
    /// begun but before the battle starts.
    /// </summary>
    private BatchAssetLoader mSecondAssetLoader = new BatchAssetLoader();
    /// <summary>
    /// Effect assets queued by InitRoleObject. StartLoadAndRunOtherLoader runs it after each main
    /// batch and then empties it.
    /// </summary>
    private BatchAssetLoader mOtherAssetLoader = new BatchAssetLoader();
    private ComboDirTurnTable mComboDirTurnTable = null;
    /// <summary>
    /// Controllers initialised during the first batch. They are held here until LoadAssetWorker
    /// debuts them after all loading finishes.
    /// </summary>
    private List<RoleController> mJoinToSceneRoles = new List<RoleController>();
    /// <summary>
    /// Objects that are still initialising, keyed by GetHashCode; LoadAssetWorker waits until this
    /// is empty.
    /// </summary>
    private Dictionary<int, MonoBehaviour> mWaitForInitFinish = new Dictionary<int, MonoBehaviour>();
    #endregion

    #region 連擊相關
    /// <summary>
    /// Damage since the last FireSkillDamageCombo call; it also resets when the combo breaks.
    /// </summary>
    private int mSkillTotalDamage = 0;
    /// <summary>
    /// Damage in the current combo, kept as a positive sum.
    /// </summary>
    private int mTotalDamage = 0;
    private int mTotalHit = 0;
    private int mMaxDamage = 0;

    /// <summary>
    /// Non-null while the break-timer coroutine runs, so each combo starts only one worker.
    /// </summary>
    private IEnumerator mBreakHitComboTimeWorker = null;
    /// <summary>
    /// Seconds since the last main-player hit. BreakHitComboTimeWorker advances it and AddDamage
    /// sets it back to zero.
    /// </summary>
    private float mBreakHitTimer = 0;
    #endregion

    #region 戰鬥狀態相關
    public bool isBattleLoad { get; private set; } //戰鬥素材加載完成
    public bool isBattleStart { get; private set; } //戰鬥已經開始
    public bool battleUIOpen { get; private set; } //戰鬥的UI已經打開
    /// <summary>
    /// Keeps ShowBattleResultUI from starting the result coroutine twice, whether it is reached
    /// from the 15-second wait or called directly.
    /// </summary>
    bool mShowBattleResultUI { get; set; } //戰鬥結果的UI已經顯示
    public bool isBattleResult { get; private set; } //戰鬥結果已經收到，背景需要開始播放音樂
    #endregion
    #endregion

    /// <summary>
    /// Message handlers are attached here at construction and are detached only in CloseBattle.
    /// </summary>
    public BattleManager(Battle _battle) {
        //初始化
        battle = _battle;        

        //註冊event
        RegisterEvent(true);
    }


    #region 角色管理
    /// <summary>
    /// A duplicate actor is ignored outright. An enemy is added to the enemy list only when it is
    /// not the main actor; while no main player exists, mainActor is null, so every enemy passes
    /// that test.
    /// </summary>
    private void AddActor(GameActor iGameActor, MonoGameActor iMonoGameActor) {
        if (!mAllRoles.ContainsKey(iGameActor)) {
            mAllRoles.Add(iGameActor, iMonoGameActor);
            if (iGameActor.GetBattleTeam() == e_type_battle_team.enemy && iGameActor != mainActor)
            {
                mEnemyActors.Add(iGameActor);
            }
        }
    }
    /// <summary>
    /// Removes the actor from the enemy list too, and returns whether the actor was removed from
    /// the main map.
    /// </summary>
    private bool RemoveActor(GameActor iGameActor) {
        if (mAllRoles.ContainsKey(iGameActor)) {
            mEnemyActors.Remove(iGameActor);
            return mAllRoles.Remove(iGameActor);
        }
        return false;
    }
    /// <summary>
    /// Returns null for actors mapped to a MapObjectControl, since the cast to RoleController fails
    /// for them.
    /// </summary>
    public RoleController GetAcotrGameObject(GameActor iActor) {
        return GetMonoAcotrGameObject(iActor) as RoleController;
    }
    public MonoGameActor GetMonoAcotrGameObject(GameActor iActor) {
        if (iActor == null) return null;
        if (mAllRoles.ContainsKey(iActor))
        {
            return mAllRoles[iActor];
        }
        return null;
    }

    public RoleController mainPlayer {
        get { return mSelfPlayer; }
    }
    public GameActor mainActor {
        // Null until InitRoleObject has created the MainPlayerController.
        get { return mSelfPlayer != null ? mSelfPlayer.gameActor : null; }
    }
    /// <summary>
    /// Both values come straight from the Battle passed to the constructor.
    /// </summary>
    public int battleLeftTime {
        get { return battle.RemainTime; }
    }
    public bool isBattleEnd {
        get { return battle.IsBattleEnd; }
    }
    #endregion

    #region 攝影機管理
    /// <summary>
    /// A null list counts as zero, so the callers can test the count without a separate null check.
    /// </summary>
    public int mCurrentCameraSettingCount {
        get {
            return mCurrentCameraSettings == null ? 0 : mCurrentCameraSettings.Count;
        }
    }
    public int currentUseCameraSetttingIndex {
        get {
            return mCurrentUseCameraSetttingIndex;
        }
        // The setter clamps to a valid index of the current list and forces 0 when there is no
        // list. Example: with 3 settings, setting 5 stores 2.
        private set {
            mCurrentUseCameraSetttingIndex = value;
            if (mCurrentCameraSettings == null) {
                mCurrentUseCameraSetttingIndex = 0;
                return;
            }

            mCurrentUseCameraSetttingIndex = Mathf.Clamp(mCurrentUseCameraSetttingIndex, 0, mCurrentCameraSettings.Count - 1);
        }
    }
    /// <summary>
    /// Set to the most recently initialised NPC-type actor's controller; a later NPC replaces an
    /// earlier one.
    /// </summary>
    public RoleController mainEnemyRoleController { get; private set; }
    #endregion

    #region 戰鬥combo管理
    /// <summary>
    /// Returns null until LoadAssetWorker has loaded the table, or if the resource is missing.
    /// </summary>
    public ComboDirTurnData GetComboDirTurnData(int iComboID) {
        if (mComboDirTurnTable == null)
            return null;
        return mComboDirTurnTable.GetComboDirTurnData(iComboID);
    }

    #endregion

    #region part等待加載完成
    /// <summary>
    /// Adds without a duplicate check. Every entry is debuted once when LoadAssetWorker reaches the
    /// end.
    /// </summary>
    public void JoinToSceneWhitInitFinish(RoleController iRole) {
        mJoinToSceneRoles.Add(iRole);
    }

    /// <summary>
    /// Keyed on GetHashCode. A second object with the same hash is not added again, and
    /// FinishedLoading removes it by the same key.
    /// </summary>
    public void WaitForFinishedLoading(MonoBehaviour iMonoBehaviour) {
        if (iMonoBehaviour == null) return;
        int tKey = iMonoBehaviour.GetHashCode();
        if (!mWaitForInitFinish.ContainsKey(tKey)) {
            mWaitForInitFinish.Add(tKey, iMonoBehaviour);
        }
    }

    /// <summary>
    /// Removing the last entry lets LoadAssetWorker's wait loop end on its next frame.
    /// </summary>
    public void FinishedLoading(MonoBehaviour iMonoBehaviour) {
        if (iMonoBehaviour == null) return;
        int tKey = iMonoBehaviour.GetHashCode();
        if (mWaitForInitFinish.ContainsKey(tKey)) {
            mWaitForInitFinish.Remove(tKey);
        }
    }
    #endregion

    #region 資料讀取情況
    /// <summary>
    /// Reports only the first batch's overall progress, and 0 until that loader has an asset in
    /// flight.
    /// </summary>
    public float allAssetLoadProgress {
        get {
            if (mFirstAssetLoader == null || mFirstAssetLoader.currentLoading == null) {
                return 0;
            }
            return mFirstAssetLoader.progress;
        }
    }

    /// <summary>
    /// Per-asset progress of whichever batch StartLoader last began, so the value restarts for each
    /// asset.
    /// </summary>
    public float currentAssetLoadProgress {
        get {
            if (mNowWorkingAssetLoadre == null || mNowWorkingAssetLoadre.currentLoading == null) {
                return 0;
            }
            return mNowWorkingAssetLoadre.currentLoading.progress;
        }
    }
    #endregion

    /// <summary>
    /// Pass true once to attach and false once to detach. Both kick and leave results route to the
    /// same handler, which ends the battle.
    /// </summary>
    void RegisterEvent(bool register) {
        if (register) {
            Singleton<MsgHandler>.Instance.RoleAddToScene += this.OnRoleWaitForAddToScene;
            Singleton<MsgHandler>.Instance.BattlePlayerExitResult += this.OnRemoveRole;
            Singleton<MsgHandler>.Instance.AnimationDamage += this.OnAnimationDamage;
            Singleton<MsgHandler>.Instance.BattleBuff += this.OnBattleBuff;
            Singleton<MsgHandler>.Instance.BattleEndResult += this.OnReciveBattleEnd;
            Singleton<MsgHandler>.Instance.BattleKickNotify += this.OnReciveBattleKick;
            Singleton<MsgHandler>.Instance.BattleLeaveResult += this.OnReciveBattleKick;
        } else {
            Singleton<MsgHandler>.Instance.RoleAddToScene -= this.OnRoleWaitForAddToScene;
            Singleton<MsgHandler>.Instance.BattlePlayerExitResult -= this.OnRemoveRole;
            Singleton<MsgHandler>.Instance.AnimationDamage -= this.OnAnimationDamage;
            Singleton<MsgHandler>.Instance.BattleBuff -= this.OnBattleBuff;
            Singleton<MsgHandler>.Instance.BattleEndResult -= this.OnReciveBattleEnd;
            Singleton<MsgHandler>.Instance.BattleKickNotify -= this.OnReciveBattleKick;
            Singleton<MsgHandler>.Instance.BattleLeaveResult -= this.OnReciveBattleKick;
        }
    }


    #region 戰鬥流程管理

    /// <summary>
    /// Sets up fog and the camera, resets the UI and result flags, starts a random BGM, switches to
    /// the battle view, schedules opening the battle UI, fires battleStart, and finally loads the
    /// second batch in the background.
    /// </summary>
    public void StartBattle() {
        PerformanceManager.LoadFogSetting();
        SendCameraSettingChanhed();
        isBattleStart = true;
        battleUIOpen = false;
        mShowBattleResultUI = false;
        isBattleResult = false;

        //撥放背景音樂
        AssetManager.ObjectCallback tPlayerBGM = delegate(int iAssetID, Object iSound, object iCallbackData) {
            // The sound loads asynchronously, so this plays only if the loaded object really is an
            // AudioClip.
            if (iSound != null && iSound is AudioClip) {
                SoundManager.Instance.PlayBGM(iSound as AudioClip, 2.0f, null, false);                                
            }
        };

        MapVisualSetting tMapVisualSetting = GameObject.FindObjectOfType<MapVisualSetting>();
        if (tMapVisualSetting != null) {
            // The int overload of Random.Range excludes the upper bound; with three tracks it
            // picks index 0, 1 or 2.
            int tChoiceIndex = Random.Range(0, tMapVisualSetting.BGMList.Count);
            Singleton<AssetManager>.Instance.LoadObject(tMapVisualSetting.BGMList[tChoiceIndex], tPlayerBGM, null);
        }
        Singleton<UIManager>.Instance.SwitcView(eUIView.Battle);
        ScriptThread.Start(WaitForShowBattleUI());
        if (battleStart != null) {
            battleStart();
        }
        // Roles queued into the second batch are created and debuted as their models finish, after
        // the battle has already started.
        ScriptThread.Start(StartLoadAndRunOtherLoader(mSecondAssetLoader));        
    }
    /// <summary>
    /// Does nothing unless the battle started. It stops every ScriptThread coroutine, including
    /// combo and loader workers, and detaches the message handlers, but it leaves actors in place
    /// for ClearData.
    /// </summary>
    public void CloseBattle() {
        if (!isBattleStart) {
            return;
        }
        ScriptThread.StopAll();
        isBattleStart = false;
        isBattleLoad = false;
        RegisterEvent(false);
        GameWorld.ExitBattle();
    }
    /// <summary>
    /// Releases effects, preloads and audio, then destroys every role's GameObject before emptying
    /// both actor collections.
    /// </summary>
    public void ClearData() {
        Singleton<EffectManager>.Instance.Clera();
        Singleton<AssetManager>.Instance.CleraPreload();
        SoundManager.Instance.StopAllAudio();
        SoundManager.Instance.ClearBattleSECache();
        mMapObjects.Clear();
        foreach (KeyValuePair<GameActor, MonoGameActor> it in mAllRoles) {
            if (it.Value != null) {
                GameObject.Destroy(it.Value.gameObject);
            }
        }
        mAllRoles.Clear();
        mEnemyActors.Clear();
    }
    #endregion    
    

    #region 戰鬥環境相關
    /// <summary>
    /// 將攝影機指向到一個角色身上
    /// </summary>
    /// <param name="controller"></param>
    public void SetCameraToPlayer(RoleController controller) {
        //關閉上一個控制者的攝影機
        if (mThirdPersonCamera != null) {
            // Disables the previous target's camera script first, so only one ThirdPersonCamera
            // stays enabled.
            this.mThirdPersonCamera.enabled = false;
        }
        //獲取或者添加一個攝影機控制腳本
        mThirdPersonCamera = controller.gameObject.GetComponent<ThirdPersonCamera>();
        if (mThirdPersonCamera == null) {
            mThirdPersonCamera = controller.gameObject.AddComponent<ThirdPersonCamera>();
        }

        //啟用攝影機
        mThirdPersonCamera.enabled = true;
    }

    /// <summary>
    /// Preloads the map bundle first and switches to the battle state only in its callback; if no
    /// asset info exists for the ID, it logs and stays in the current state.
    /// </summary>
    public void LoadBattleScene(int iMapID) {
        AssetManager.LoadAssetCallback tLoadAssetCallback = delegate(int assetID, bool seccessful, object data) {
            //加載場景data
            AssetInfo tMapInfo = Singleton<AssetManager>.Instance.GetAssetInfo(iMapID);
            if (tMapInfo == null) {
                Debug.LogError("載入地圖失敗，不存在這個素材ID : " + iMapID);
                return;
            }
            //切換到場景
            Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_BATTLE, tMapInfo.assetName, StateTransform.TransformType.FadeAndLoading);
        };
        Singleton<AssetManager>.Instance.PreloadAssetBundle(iMapID, tLoadAssetCallback, null);
    }

    /// <summary>
    /// Ignored while a load is already running. iFinishCallback runs after every waiting role has
    /// been debuted.
    /// </summary>
    public void LoadBattleAsset(System.Action iFinishCallback) {
        if (mAsycLoadingBattleAssetTask == null) {
            mAsycLoadingBattleAssetTask = LoadAssetWorker(iFinishCallback);
            ScriptThread.Start(mAsycLoadingBattleAssetTask);
        }
    }

    /// <summary>
    /// The count is passed through to the batch loader as the preload count for that asset.
    /// </summary>
    AssetLoader AddToFirstLoader(int iAssetID, int iPreloadCount) {
        return mFirstAssetLoader.AddAssetID(iAssetID, iPreloadCount, null);
    }

    AssetLoader AddToOtherLoader(int iAssetID, int iPreloadCount) {
        return mOtherAssetLoader.AddAssetID(iAssetID, iPreloadCount, null);
    }

    /// <summary>
    /// Clears unused assets, loads the combo table, queues the early and monster assets, runs the
    /// first batch plus effects, waits for pending initialisation, then debuts the joined roles.
    /// </summary>
    IEnumerator LoadAssetWorker(System.Action iFinishCallback) {
        Singleton<AssetManager>.Instance.UnloadUnusedAssets();
        // Set before loading starts, so roles arriving from now on go to the second batch rather
        // than the one already running.
        isBattleLoad = true;
        mComboDirTurnTable = Resources.Load(COMBO_DIR_TURN_ASSERT_PATH, typeof(ComboDirTurnTable)) as ComboDirTurnTable;
        //加入early loading
        AddToFirstLoader(3110430, 18);
        AddToFirstLoader(3110100, 18);
        AddToFirstLoader(3110090, 8);
        AddToFirstLoader(3110090, 3);
        
        //加入怪物素材
        List<int> tMonsterAssetIDs = GameWorld.GlobalBattle.MapObjectsHandler != null ? GameWorld.GlobalBattle.MapObjectsHandler.GetMonsterAssertIDList() : new List<int>();
        foreach (var iAssetID in tMonsterAssetIDs) {
            AddToFirstLoader(iAssetID, 1);
        }
        // Effects queued by the roles created in this batch load before the wait below.
        yield return ScriptThread.Start(StartLoadAndRunOtherLoader(mFirstAssetLoader));
        // Polls once per frame until every WaitForFinishedLoading registration has been matched by
        // FinishedLoading.
        while (mWaitForInitFinish.Count != 0) {
            yield return null;
        }
        foreach (RoleController _Role in mJoinToSceneRoles) {
            RoleDebut(_Role);
        }
        // Cleared before the callback, so a later LoadBattleAsset can start a new load.
        mAsycLoadingBattleAssetTask = null;
        if (iFinishCallback != null) {
            iFinishCallback();
        }
    }

    /// <summary>
    /// The other batch must run after the given one, because InitRoleObject queues effect IDs into
    /// it from that batch's loading callbacks.
    /// </summary>
    IEnumerator StartLoadAndRunOtherLoader(BatchAssetLoader iBatchAssetLoader) {
        yield return ScriptThread.Start(StartLoader(iBatchAssetLoader));
        yield return ScriptThread.Start(StartLoader(mOtherAssetLoader));
        // Emptied so a later batch does not load the same effects again.
        this.mOtherAssetLoader.Clear();
    }
    /// <summary>
    /// Records the loader for progress reporting, then polls isDone once per frame.
    /// </summary>
    IEnumerator StartLoader(BatchAssetLoader iBatchAssetLoader) {
        if (iBatchAssetLoader == null) yield break;
        mNowWorkingAssetLoadre = iBatchAssetLoader;
        iBatchAssetLoader.StartLoad();
        while (!iBatchAssetLoader.isDone) {
            yield return null;
        }
    }


    /// <summary>
    /// Only GameBroken actors with a registered map object are linked; any others are ignored.
    /// </summary>
    void InitBroken(GameActor iServerActor) {
        if (iServerActor == null) return;
        GameBroken _GameBroken = iServerActor as GameBroken;
        if (_GameBroken == null) return;
        MapObjectControl _MapObjectControl = null;
        if (mMapObjects.TryGetValue(_GameBroken.BrokenID, out _MapObjectControl)) {
            _MapObjectControl.SetGameBrokenData(_GameBroken);
            AddActor(iServerActor, _MapObjectControl);
        }
    }

    /// <summary>
    /// Acquire expects the model to be loaded already; if it returns nothing, the error is logged
    /// and null is returned.
    /// </summary>
    RoleController InitActor(GameActor iServerActor) {
        if (iServerActor == null) return null;
        GameObject _RoleObject = Singleton<AssetManager>.Instance.Acquire(iServerActor.GetModelID());
        if (_RoleObject != null) {
            return InitRoleObject(iServerActor, _RoleObject);
        } else {
            Debug.LogError(string.Format("無法載入角色的形象 AssetID = {0}", iServerActor.GetModelID()));
        }
        return null;
    }

    /// <summary>
    /// Each effect is queued with a preload count of 1 into the other batch.
    /// </summary>
    void PreloadEffectAsset(int[] iEffectAssetID) {
        foreach (var tID in iEffectAssetID) {
            AddToOtherLoader(tID, 1);
        }
    }

    /// <summary>
    /// Chooses the controller type: HeroLeader gets MainPlayerController and becomes the main
    /// player, other players get PlayerController when AI-driven and NPCController otherwise, and
    /// NPC actors get NPCController and become mainEnemyRoleController.
    /// </summary>
    RoleController InitRoleObject(GameActor iActor, GameObject iRoleObject) {
        RoleController _RoleController = null;
        if (iActor.RoleType == ACTOR_TYPE.TYPE_PLAYER) {
            if (iActor == GameWorld.GlobalBattle.HeroLeader) {
                _RoleController = iRoleObject.AddComponent<MainPlayerController>();
                mSelfPlayer = _RoleController;
            } else {
                bool tIsAIPlayer = GameWorld.GlobalBattle.IsAIPlayer(iActor);
                if (tIsAIPlayer) {
                    _RoleController = iRoleObject.AddComponent<PlayerController>();
                } else {
                    _RoleController = iRoleObject.AddComponent<NPCController>();
                }
            }
        } else if (iActor.RoleType == ACTOR_TYPE.TYPE_NPC) {
            _RoleController = iRoleObject.AddComponent<NPCController>();
            mainEnemyRoleController = _RoleController;
        } else {
            Debug.LogError("暂时抛个错误警告一下，看看是什么问题");
        }
        // Registered in mAllRoles before effects are queued, so damage and buff handlers can find
        // it right away.
        _RoleController.gameActor = iActor;
        AddActor(iActor, _RoleController);

        {
            //加入角色使用的特效素材
            int[] tAssetID = _RoleController.GetRoleUseEffectIDs();
            // Queued into the other batch, so these effects load after the current model batch.
            PreloadEffectAsset(tAssetID);
        }

        {
            //加入角色自身使用的特效素材
            List<int> tAssetID = iActor.GetUseEmitterAssetList();
            if (tAssetID != null) {
                PreloadEffectAsset(tAssetID.ToArray());
            }
        }
        return _RoleController;
    }
    /// <summary>
    /// 伺服器AOI呼叫，當有玩家進入視野時
    /// </summary>
    /// <param name="serverPlayer">進入視野的玩家</param>
    void OnRoleWaitForAddToScene(GameActor serverPlayer) {
        if (serverPlayer == null)
            return;
        if (serverPlayer is GameBroken) {
            InitBroken(serverPlayer);
            return;
        }
        if (isBattleStart) {
            //扮演角色已经加入场景
            RoleJoinTheBattleAfterStart(serverPlayer);
        } else {
            //扮演角色在开始前加入场景
            RoleJoinTheBattleBeforeStart(serverPlayer);
        }
    }
    /// <summary>
    ///   扮演角色在开始前加入场景
    /// </summary>
    void RoleJoinTheBattleBeforeStart(GameActor serverPlayer) {
        // Each arriving role gets its own single-asset loader for its model.
        AssetLoader _AssetLoader = AssetLoader.CreateAssetLoader(serverPlayer.GetModelID(), 1, null);

        // If the first batch is already running, the model goes to the second batch and the role
        // debuts on its own once initialised.
        if (isBattleLoad) {
            // A failed load leaves the actor without a scene object.
            _AssetLoader.loadingFinish = delegate(AssetLoader loader) {
                if (!string.IsNullOrEmpty(loader.error)) return;
                RoleController _RoleController = InitActor(serverPlayer);
                ScriptThread.Start(WaitRoleInitFinish(_RoleController));
            };
            mSecondAssetLoader.AddAssetLoader(_AssetLoader);
        } else {
            // Before asset loading has begun, the model joins the first batch and the role waits
            // there for the group debut at the end of LoadAssetWorker.
            _AssetLoader.loadingFinish = delegate(AssetLoader loader) {
                if (!string.IsNullOrEmpty(loader.error)) return;
                RoleController _RoleController = InitActor(serverPlayer);
                JoinToSceneWhitInitFinish(_RoleController);
            };
            mFirstAssetLoader.AddAssetLoader(_AssetLoader);
        }
    }

    /// <summary>
    /// 扮演角色已经加入场景
    /// </summary>
    /// <param name="serverPlayer"></param>
    void RoleJoinTheBattleAfterStart(GameActor serverPlayer) {
        var tModelID = serverPlayer.GetModelID();
        // A model that is already preloaded is created at once; otherwise it is loaded on its own,
        // outside the batch loaders.
        if (Singleton<AssetManager>.Instance.HasPreload(tModelID)) {
            RoleController _RoleController = InitActor(serverPlayer);
            ScriptThread.Start(WaitRoleInitFinish(_RoleController));
        } else {
            AssetLoader _AssetLoader = AssetLoader.CreateAssetLoader(tModelID, 1, null);
            _AssetLoader.loadingFinish = delegate(AssetLoader loader) {
                if (!string.IsNullOrEmpty(loader.error)) return;
                RoleController _RoleController = InitActor(serverPlayer);
                ScriptThread.Start(WaitRoleInitFinish(_RoleController));
            };
            // This loader is started here directly, because after the battle starts no batch will
            // pick it up.
            _AssetLoader.StartLoadAsset();
        }
    }

    /// <summary>
    /// Polls once per frame until the controller reports isInitFinish. A null controller skips the
    /// wait, and the camera is still refreshed.
    /// </summary>
    IEnumerator WaitRoleInitFinish(RoleController iRoleController) {
        while (iRoleController != null && !iRoleController.isInitFinish) {
            yield return null;
        }
        RoleDebut(iRoleController);
    }

    /// <summary>
    /// Cycles through the settings with wraparound: with three settings, index 2 goes back to 0.
    /// Zero or one settings leave it unchanged and send no event.
    /// </summary>
    public void UseNextCameraSetting() {
        //當攝影機設定沒有任何一個時函式返回
        if (mCurrentCameraSettingCount == 0) {
            return;
        }

        //當只有一個攝影機設定時函式返回
        if (mCurrentCameraSettingCount == 1) {
            return;
        }

        //將使用相機設置下一個
        if (currentUseCameraSetttingIndex == mCurrentCameraSettingCount - 1) {
            currentUseCameraSetttingIndex = 0;
        } else {
            currentUseCameraSetttingIndex++;
        }

        //刷新相機設置
        SendCameraSettingChanhed();
    }

    /// <summary>
    /// 抓取當前鎖定目標的攝影機設置
    /// </summary>
    /// <returns></returns>
    List<CameraSettings> GetCurrentCameraSetting() {
        //獲取所有敵人 如果沒有敵人返回空值 如果有敵人就用敵人的設定值
        var tEnemyRoles = GetEvemyTeamMembers();
        //敵人素材為空 返回空值
        if (tEnemyRoles == null || tEnemyRoles.Count == 0) {
            // With no enemies, null is returned without trying the main player's settings, so the
            // camera list becomes null.
            return null;
        }

        //遍歷所有敵人
        foreach (var tItem in tEnemyRoles) {
            //獲取角色
            var tNpc = GetMonoAcotrGameObject(tItem) as RoleController;
            //獲取角色攝影機素材
            var tCameraSetting = GetRoleCamerasettings(tNpc);
            //摄影机素材为空 遍历下一个敌人
            if (tCameraSetting == null) {
                // The first enemy, in enemy-list order, that has non-empty settings wins; the main
                // player is used only when no enemy has any.
                continue;
            }
            //敵人素材存在 返回出來
            return tCameraSetting;
        }
        //獲取當前主角攝影機素材
        return GetRoleCamerasettings(mainPlayer);
    }

    /// <summary>
    /// 獲取當前角色的攝影機素材
    /// </summary>
    /// <param name="iRole"></param>
    /// <returns></returns>
    List<CameraSettings> GetRoleCamerasettings(RoleController iRole) {
        //角色为空返回空值
        if (iRole == null)
            return null;
        //素材为空返回空值
        if (iRole.scriptableObjectCollect == null)
            return null;
        //攝影機素材
        var tCameraSetting = iRole.scriptableObjectCollect.cameraSettings;
        // An empty list is reported as null, so any list stored as current has at least one entry
        // for the clamped index.
        if (tCameraSetting == null || tCameraSetting.Count == 0) {
            return null;
        }
        return tCameraSetting;
    }

    /// <summary>
    /// 刷新相机设置
    /// </summary>
    public void RefreshCamreaSettings() {
        var tCameraSettings = GetCurrentCameraSetting();
        // Compared by reference. Recomputing the same list object keeps the current index instead
        // of resetting it.
        if (tCameraSettings == mCurrentCameraSettings) {
            return;
        }
        //刷新當前相機所使用的素材
        mCurrentCameraSettings = tCameraSettings;
        //相機使用的素材Index歸零
        currentUseCameraSetttingIndex = 0;

        //刷新相機
        SendCameraSettingChanhed();
    }

    /// <summary>
    /// Sends nothing when there is no list or no subscriber. The index is always within range
    /// because of the setter's clamp.
    /// </summary>
    void SendCameraSettingChanhed() {
        //攝影機素材為空 返回空值
        if (mCurrentCameraSettings == null) {
            return;
        }

        if (cameraSettingsChange != null) {
            var tCameraSetting = mCurrentCameraSettings[mCurrentUseCameraSetttingIndex];
            cameraSettingsChange(tCameraSetting);
        }
    }
    #endregion

    #region 收集战斗中的信息

    /// <summary>
    /// Highest combo total seen in this manager. It is not reset when a combo breaks.
    /// </summary>
    public int maxDamage {
        get { return mMaxDamage; }
        private set { mMaxDamage = value; }
    }
    #endregion

    #region 玩家传过来的战斗事件
    /// <summary>
    /// Example: hits at 0s and 1.5s set the timer back to zero, so the combo ends at about 3.5s,
    /// once two seconds pass with no hit.
    /// </summary>
    private IEnumerator BreakHitComboTimeWorker() {
        while (mBreakHitTimer < BREAK_HIT_COMBO_TIME) {
            mBreakHitTimer += Time.deltaTime;
            yield return null;
        }
        StopBreakHitComboTime();
    }

    /// <summary>
    /// HPValue is negated, so a result of -120 adds 120 to both totals. maxDamage keeps the largest
    /// combo total, and each hit counts once.
    /// </summary>
    void AddDamage(int iDamageValue) {
        mTotalDamage += -iDamageValue;
        mSkillTotalDamage += -iDamageValue;
        maxDamage = Mathf.Max(maxDamage, mTotalDamage);
        mTotalHit++;
        mBreakHitTimer = 0;
        if (damageCombo != null) {
            damageCombo(mTotalHit, mTotalDamage);
        }
        // Only the first hit of a combo starts the timer coroutine. Later hits just reset
        // mBreakHitTimer.
        if (mBreakHitComboTimeWorker == null) {
            mBreakHitComboTimeWorker = BreakHitComboTimeWorker();
            ScriptThread.Start(mBreakHitComboTimeWorker);
        }
    }

    /// <summary>
    /// Clears every combo counter except maxDamage, stops the timer coroutine if one is running,
    /// and announces the stop.
    /// </summary>
    void StopBreakHitComboTime() {
        mTotalDamage = 0;
        mTotalHit = 0;
        mBreakHitTimer = 0;
        mSkillTotalDamage = 0;
        if (mBreakHitComboTimeWorker != null){
            ScriptThread.Stop(mBreakHitComboTimeWorker);
        }
        mBreakHitComboTimeWorker = null;
        if (damageComboStop != null) {
            damageComboStop();
        }
    }

    /// <summary>
    /// Reports the skill total only when it is positive, then zeroes it so the next skill starts
    /// from nothing.
    /// </summary>
    public void FireSkillDamageCombo() {
        if (mSkillTotalDamage <= 0)
            return;
        if (SkillDamageCombo != null) {
            SkillDamageCombo(mSkillTotalDamage);
        }
        mSkillTotalDamage = 0;
    }
    #endregion

    /// <summary>
    /// Every debut, even with a null controller, rechecks camera settings, since a new enemy may
    /// bring its own.
    /// </summary>
    void RoleDebut(RoleController iRoleController) {
        if (iRoleController != null) {
            iRoleController.Debut();
        }
        RefreshCamreaSettings();
    }

    public void NotifyPlayerDeathAnimeEnd() {
        if (playerDeathAnimaEnd != null)
            playerDeathAnimaEnd();
    }

    public void NotifyEnemyDeathAnimeEnd() {
        if (enemyDeathAnimaEnd != null)
            enemyDeathAnimaEnd();
    }

    #region 地图物件管理
    /// <summary>
    /// A second object with the same ID is ignored; the first registration stays.
    /// </summary>
    public void RegistMapObject(MapObjectControl iMapObjectControl) {
        if (mMapObjects.ContainsKey(iMapObjectControl.ID)) return;
        mMapObjects.Add(iMapObjectControl.ID, iMapObjectControl);
    }
    #endregion

    #region 戰鬥結果管理
    /// <summary>
    /// The flag makes open and close idempotent, so the "PlayGame" animation group plays only on a
    /// real change.
    /// </summary>
    public void OpenBattleUI() {
        if (battleUIOpen)
            return;
        Singleton<UIAnimationManager>.Instance.PlayAnimationGroup("PlayGame", true);
        battleUIOpen = true;
    }

    public void CloseBattleUI() {
        if (!battleUIOpen)
            return;
        Singleton<UIAnimationManager>.Instance.PlayAnimationGroup("PlayGame", false);
        battleUIOpen = false;
    }

    /// <summary>
    /// Kick and leave messages both end the battle through CloseBattle's own guard.
    /// </summary>
    void OnReciveBattleKick() {
        CloseBattle();
    }

    /// <summary>
    /// isBattleResult is set first, so WaitForReceiveBattleResult stops waiting even if the result
    /// singleton turns out to be missing.
    /// </summary>
    void OnReciveBattleEnd() {
        isBattleResult = true;
        BattleResult tBattleResult = Singleton<BattleResult>.Instance;
        if (tBattleResult == null) {
            Debug.LogError("收到一個null的戰鬥結束通知");
            return;
        }
        #region 關閉攝影機
        if (mThirdPersonCamera != null) {
            mThirdPersonCamera.enabled = false;
        }
        #endregion
        CloseBattleUI();
        SoundManager.Instance.StopBGM(2.0f, null);
        // With time left, the result UI waits 15 seconds unless ShowBattleResultUI is called
        // sooner; on time-out it shows immediately.
        if (battleLeftTime > 0) {
            ScriptThread.Start(WaitForShowBattleResultUI());
        } else {
            ShowBattleResultUI();
        }
        bool isWin = tBattleResult.IsWin();
        if (battleEnd != null) {
            battleEnd(isWin, battleLeftTime <= 0);
        }
    }

    /// <summary>
    /// Shows results only once; the victory or failure branch waits for isBattleResult.
    /// </summary>
    public void ShowBattleResultUI() {
        if (mShowBattleResultUI)
            return;
        mShowBattleResultUI = true;
        ScriptThread.Start(WaitForReceiveBattleResult());
    }
    #endregion

    #region 處理角色
    /// <summary>
    /// Only RoleController entries are removed here; actors linked to map objects return early at
    /// the cast.
    /// </summary>
    void OnRemoveRole(GameActor serverPlayer) {
        if (serverPlayer == null) {
            return;
        }
        RoleController tRole = GetAcotrGameObject(serverPlayer);
        if (tRole == null) {
            return;
        }
        GameObject.Destroy(tRole.gameObject);
        RemoveActor(tRole.gameActor);
    }
    #endregion

    #region 播放勝利失敗音樂/動畫分支
    void OnPlayerFailure() {
        // A loss with no time left shows the time-up view instead of the ordinary failure view.
        if (battleLeftTime <= 0) {
            Singleton<UIManager>.Instance.SwitcView(eUIView.BattleTimeUp);
        } else {
            Singleton<UIManager>.Instance.SwitcView(eUIView.BattleFail);
        }
        AssetManager.ObjectCallback tFailBGM = delegate(int iAssetID, Object iSound, object iCallbackData) {
            if (iSound != null && iSound is AudioClip) {
                SoundManager.Instance.PlayBGM(iSound as AudioClip, 2.0f, null, true);
            }
        };
        Singleton<AssetManager>.Instance.LoadObject(7100066, tFailBGM, null);
    }

    void OnPlayerVictory() {
        Singleton<UIManager>.Instance.SwitcView(eUIView.BattleVictory);
        AssetManager.ObjectCallback tPlayerBGM = delegate(int iAssetID, Object iSound, object iCallbackData) {
            if (iSound != null && iSound is AudioClip) {
                SoundManager.Instance.PlayBGM(iSound as AudioClip, 2.0f, null, true);
            }
        };
        Singleton<AssetManager>.Instance.LoadObject(7100056, tPlayerBGM, null);
    }
    #endregion

    /// <summary>
    /// Applies stiffness only to living role controllers whose fight object reports IsStiff,
    /// passing the attacker along.
    /// </summary>
    void OnBattleBuff(GameActor target, GameActor attacker) {
        if (target == null) {
            return;
        }
        RoleController tRole = GetAcotrGameObject(target);
        if (tRole == null) {
            return;
        }
        if (tRole.isDeath) {
            return;
        }
        //判斷是否硬直
        if (target.FightGameObj.IsStiff) {
            tRole.RoleStiff(attacker);
        }
    }

    /// <summary>
    /// For each effect result, it adds damage to the combo when the attacker is the main player,
    /// notifies the target, shows a HUD number, and spawns hurt and blood effects, either at the
    /// struck NPC part or at the whole target.
    /// </summary>
    void OnAnimationDamage(AttackHandleData iAttackHandleData) {
        if (iAttackHandleData == null) {
            return;
        }
        if (iAttackHandleData.GetTargetEffectResult == null || iAttackHandleData.GetTargetEffectResult.Count <= 0) {
            return;
        }
        foreach (var tEffectResult in iAttackHandleData.GetTargetEffectResult) {

            #region 如果攻擊者是自己的話加入到統計中
            MonoGameActor attackerMonoActor = GetMonoAcotrGameObject(tEffectResult.Attacker);
            // Checked for each result, so only hits whose attacker is mapped to the main player's
            // controller count toward the combo.
            bool isMainplayer = attackerMonoActor == mainPlayer;
            if (isMainplayer) {
                AddDamage(tEffectResult.HPValue);
            }
            #endregion

            GameActor tTarget = tEffectResult.HitTarget;
            if (tTarget == null) {
                continue;
            }
            MonoGameActor tMonoGameActor = GetMonoAcotrGameObject(tTarget);
            if (tMonoGameActor == null) {
                continue;
            }

            tMonoGameActor.NotifyActorHurt();
            // Every actor that is not an NPC is treated as a player for HUD number styling.
            bool isHitPlayer = !(tMonoGameActor.gameActor.RoleType == ACTOR_TYPE.TYPE_NPC);
            GameObject tHitObject = tMonoGameActor.gameObject;
            // If the named part is not found, the whole result is skipped: no HUD number, no shock
            // and no effects.
            if (tEffectResult.NpcPart != null) {
                RolePartRegister part_register = tMonoGameActor.GetFirstPart(tEffectResult.NpcPart.PartID);
                if (part_register == null)
                    continue;
                part_register.Shock();
                part_register.Hit();
                #region 產生由js上獲的受傷特效
                ScriptableObjectCollect tHostScriptableObjectCollect = tHitObject.GetComponent<ScriptableObjectCollect>();
                //產生HUD數值
                Singleton<EffectManager>.Instance.CreateHUDNumber(part_register.gameObject, tEffectResult.HPValue, tEffectResult.Critical, isHitPlayer);

                if (attackerMonoActor != null) {
                    // Places the hurt effect halfway along the attacker's facing. Example:
                    // attacker at the origin facing +z with the part 4 units away gives (0, 0, 2).
                    Vector3 hurtEffectPos = attackerMonoActor.Position + attackerMonoActor.transform.forward * (
                        Vector3.Distance(part_register.transform.position, attackerMonoActor.Position)/2);
                    Singleton<EffectManager>.Instance.CreateEffect(tHostScriptableObjectCollect.modelMotionNameData.hurtEffectID, hurtEffectPos);
                }
                Vector3 bloodEffectPos = part_register.gameObject.transform.position;
                // Blood is placed on the ground plane under the hit point by zeroing the height.
                bloodEffectPos.y = 0;
                Singleton<EffectManager>.Instance.CreateEffect(tHostScriptableObjectCollect.modelMotionNameData.bloodEffectID, bloodEffectPos);
                #endregion
            } else {
                //產生HUD數值
                Singleton<EffectManager>.Instance.CreateHUDNumber(tHitObject, tEffectResult.HPValue, tEffectResult.Critical, isHitPlayer);

                // Targets without this component get only the HUD number and HitEffect, with no
                // hurt or blood effects.
                ScriptableObjectCollect tHostScriptableObjectCollect = tHitObject.GetComponent<ScriptableObjectCollect>();
                if (tHostScriptableObjectCollect != null) {
                    if (attackerMonoActor != null) {
                        Vector3 hurtEffectPos = attackerMonoActor.Position + attackerMonoActor.transform.forward * (
                            Vector3.Distance(tHitObject.transform.position, attackerMonoActor.Position)/2);
                        Singleton<EffectManager>.Instance.CreateEffect(tHostScriptableObjectCollect.modelMotionNameData.hurtEffectID, hurtEffectPos);
                    }
                    Vector3 bloodEffectPos = tHitObject.transform.position;
                    bloodEffectPos.y = 0;
                    Singleton<EffectManager>.Instance.CreateEffect(tHostScriptableObjectCollect.modelMotionNameData.bloodEffectID, bloodEffectPos);
                }
                tMonoGameActor.HitEffect();
            }


        }
    }

    //等待accpet戰鬥結果异步讀取
    IEnumerator WaitForReceiveBattleResult() {
        // Polls once per frame until OnReciveBattleEnd sets isBattleResult, then plays victory or
        // failure.
        BattleResult battleResultData = Singleton<BattleResult>.Instance;
        //等待服务器发送战斗结果
        while (!isBattleResult) {
            yield return null;
        }
        bool _Win = battleResultData.IsWin();
        if (_Win) {
            OnPlayerVictory();
        } else {
            OnPlayerFailure();
        }
    }

    /// <summary>
    /// Opens the battle UI one second after start, and only once the main player is no longer in a
    /// stopped action.
    /// </summary>
    IEnumerator WaitForShowBattleUI() {
        yield return new WaitForSeconds(1);
        while (mainPlayer.isStopAction) {
            yield return null;
        }
        OpenBattleUI();
    }

    /// <summary>
    /// A fallback that shows results after 15 seconds if nothing has shown them yet.
    /// </summary>
    IEnumerator WaitForShowBattleResultUI() {
        yield return new WaitForSeconds(15);
        if (!mShowBattleResultUI) {
            ShowBattleResultUI();
        }
    }

    /// <summary>
    /// Returns -1 when either actor has no RoleController, which no real distance can equal.
    /// </summary>
    public float GetDistanceByTwoActor(GameActor actor1, GameActor actor2) {
        MonoGameActor actor1mono = GetAcotrGameObject(actor1);
        MonoGameActor actor2mono = GetAcotrGameObject(actor2);

        if (actor1mono == null || actor2mono == null)
            return -1;
        var distance = Vector3.Distance(actor1mono.transform.position, actor2mono.transform.position);
        return distance;
    }
    #region 隊員相關
    /// <summary>
    /// Builds a new array of player-team actors, leaving out the main actor.
    /// </summary>
    public GameActor[] GetPlayerTeamMembers() {
        List<GameActor> tList = new List<GameActor>();
        foreach (var tItem in mAllRoles) {
            if (tItem.Key.GetBattleTeam() == e_type_battle_team.player && tItem.Key != mainActor) {
                tList.Add(tItem.Key);
            }
        }
        return tList.ToArray();
    }
    /// <summary>
    /// Returns the live tracking list, so changes made by a caller also change the enemy tracking.
    /// </summary>
    public List<GameActor> GetEvemyTeamMembers() {
        return mEnemyActors;
    }
    /// <summary>
    /// 獲得敵方的第一個人
    /// </summary>
    /// <returns></returns>
    public GameActor GetFirstEnemy() {
        // Follows Dictionary enumeration order, whose order is not specified, so the result may
        // differ from the first entry in mEnemyActors.
        foreach (var tItem in mAllRoles) {
            if (tItem.Key.GetBattleTeam() == e_type_battle_team.enemy && tItem.Key != mainActor) {
                return tItem.Key;
            }
        }
        return null;
    }
    #endregion

    private struct RoleLoadInfo {
        public System.Action iFinishCallback;
        public GameActor roleActor;
    }
}
