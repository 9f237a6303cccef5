/*
 * Maps integer asset IDs, read from a comma-separated text table, to AssetInfo records and loads
 * the matching objects from a cached AssetBundle, a bundle file on disk, or Resources, reporting
 * results through callbacks. Init must run first; until it does, ID lookups give null or -1. Batch
 * loads go through a queue, where each completion callback dequeues and starts the next ID, so
 * loads run strictly in sequence. Preloading builds one ObjectPool of RecycleController-tagged
 * instances per asset ID in mPreloadPool. Acquire draws from those pools and Destroy returns to
 * them, while IDs without a pool are instantiated fresh from Resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using Object = UnityEngine.Object;

// 大批量Object載入的Callback
// 每次載入那Group的資源就會呼叫一次
// iAssetID代表當前被完成的資料是哪一個(為AssetTable記錄的ID)
// iFinish代表這批資源都載入完畢了
public class AssetManager : Singleton<AssetManager>
{
    public delegate void BatchObjectCallback(int iAssetID, UnityEngine.Object iGameObject, object iCallbackData, bool iFinish);
    public delegate void LoadAssetCallback(int iAssetID, bool isSuccessful, object iCallbackData);
	public delegate void BatchPreLoadAssetCallback	(BatchAssetLoader iBatchAssetLoader);
	public delegate void ObjectCallback				(int iAssetID, UnityEngine.Object iGameObject, object iCallbackData);

    private const string ASSET_TABLE_PATH = "Assets/AssetTable";

    /// <summary>
    /// Filled only by Init; while null, GetAssetInfo returns null and GetAssetIDWithName returns
    /// -1.
    /// </summary>
    private Dictionary<int, AssetInfo> mAssetTable;

	/// <summary>
	/// 是不是正在載入Resource
	/// </summary>
    public bool isWorking
	{
		// Set true when LoadAssetBundleIntoCache starts and false after its finish callback has
		// run.
		get; private set;
	}

    public AssetManager() {}

    /// <summary>
    /// 寫程式用的
    /// </summary> 
    public UnityEngine.Object LoadAssetFormResourceWithAssetID(int iID)
    {
        // Synchronous path that skips the AssetBundle cache and goes straight to Resources; an
        // unknown ID, a null table entry or a missing resource all give null.
        if (mAssetTable == null)
            return null;

        AssetInfo _AssetInfo;
        if (mAssetTable.TryGetValue(iID, out _AssetInfo))
        {
			if (_AssetInfo == null)
				return null;

            return LoadAssetFormResourceWithAssetID(_AssetInfo);
        }
        else
            return null;
    }
    /// <summary>
    /// A null info gives null, which Acquire relies on when an ID is neither pooled nor in the
    /// table.
    /// </summary>
    private UnityEngine.Object LoadAssetFormResourceWithAssetID(AssetInfo iAssetInfo)
    {
        if (iAssetInfo == null)
            return null;

        UnityEngine.Object _Object = Resources.Load(iAssetInfo.resourcePath);
        return _Object;
    }

    /// <summary>
    /// Drains the queue recursively: each finished load fires the batch callback and then re-enters
    /// here. For IDs {5, 8}, the callback for 5 gets iFinish false and the one for 8 gets true,
    /// because the queue is already empty after 8 was dequeued. A null or empty queue returns
    /// without any callback.
    /// </summary>
    private void LoadBatchObject(Queue<int> iRequestQueue, BatchObjectCallback iCallBack, object callbackData)
    {
		if (iRequestQueue == null || iRequestQueue.Count == 0)
			return;

        ObjectCallback localCallback = delegate(int id, UnityEngine.Object gameObject, object data)
            {
                // 如果iRequestQueue的Count == 0 表示已經處理到最後一個 傳入iFinish = true;
                this.InvokeCallback(iCallBack, id, gameObject, callbackData, iRequestQueue.Count == 0);
                // Re-entry comes after the user callback, so the callback for one ID always runs
                // before the next ID starts loading.
                this.LoadBatchObject(iRequestQueue, iCallBack, callbackData);
            };

        int _ID = iRequestQueue.Dequeue();
        // The ID passed as callbackData is not read by localCallback, which reports the batch's
        // own callbackData instead.
        LoadObject(_ID, localCallback, _ID);
    }

    /// <summary>
    /// 載入一般GameObject
    /// </summary>
    private void LoadGameObject(AssetInfo iAssetInfo, ObjectCallback iCallBack, object callbackData)
    {
		// Sources are tried in order: a bundle already in AssetBundleCacheManager, then a bundle
		// file on disk, then Resources.
		if (Singleton<AssetBundleCacheManager>.Instance.ContainsKey(iAssetInfo))
        {
            AssetBundle _AssetBundle = Singleton<AssetBundleCacheManager>.Instance.GetAssetBundle(iAssetInfo);
            UnityEngine.Object _GameObject = _AssetBundle.Load(iAssetInfo.assetName);

			InvokeCallback(iAssetInfo.id, iCallBack, _GameObject, callbackData);
        }
        else if (File.Exists(iAssetInfo.assetBundleFullPath) == true)
        {
			Action<bool> localCallback =
				delegate(bool successful)
				{
					if (successful)
					{
						// After a successful cache load, re-entering lands in the first branch
						// because the bundle is now cached.
						LoadGameObject(iAssetInfo, iCallBack, callbackData);
					}
					else
					{
						// A bundle that fails to load is reported as a null object rather than
						// falling back to Resources.
						InvokeCallback(iAssetInfo.id, iCallBack, null, callbackData);
					}
				};

			ScriptThread.Start(LoadAssetBundleIntoCache(iAssetInfo, localCallback));
        }
        else
        {
			UnityEngine.Object _Object = LoadAssetFormResourceWithAssetID(iAssetInfo);

			InvokeCallback(iAssetInfo.id, iCallBack, _Object, callbackData);
        }
    }

	/// <summary>
	/// 載入整批素材
	/// </summary>
	private void LoadBatchAsset(Queue<int> iRequestQueue, Action iFinishCallback)
    {
		// This is also the recursion's exit, so iFinishCallback fires once per batch, even when no
		// IDs were given.
		if (iRequestQueue == null || iRequestQueue.Count == 0)
        {
			if (iFinishCallback != null)
				iFinishCallback();
            return;
        }

		Action<bool> localCallback = delegate(bool iResult)
        {
			// The preload result is ignored, so a failed asset does not stop the rest of the
			// batch.
			LoadBatchAsset(iRequestQueue, iFinishCallback);
        };

		int _AssetID = iRequestQueue.Dequeue();
		PreloadAsset(_AssetID, localCallback);
    }

    /// <summary>
	/// 處理callback
    /// </summary>
    private void InvokeCallback(Action<bool> iCallback, bool iResult)
	{
		if (iCallback != null)
			iCallback(iResult);
	}
    private void InvokeCallback(int iAssetID, LoadAssetCallback iCallBack, bool iSuccessful, object callbackData)
    {
		if (iCallBack != null)
			iCallBack(iAssetID, iSuccessful, callbackData);
    }
    private void InvokeCallback(int iAssetID, ObjectCallback iCallBack, UnityEngine.Object iObject, object callbackData)
    {
		if (iCallBack != null)
			iCallBack(iAssetID, iObject, callbackData);
    }
    private void InvokeCallback(BatchObjectCallback iCallBack, int iAssetID, UnityEngine.Object iGameObject, object iCallbackData, bool iFinish)
    {
		if (iCallBack != null)
			iCallBack(iAssetID, iGameObject, iCallbackData, iFinish);
    }

    /// <summary> 
    /// 載入某個Asset完成
    /// </summary> 
    private void OnPreLoadAssetFinish(int iID, UnityEngine.Object iObject, object iData)
    {
        // iData is the Action<bool> that PreloadAsset(int, Action<bool>) passed as callbackData,
        // so failure is reported to that caller as false.
        if (iObject == null)
        {
            InvokeCallback(iData as Action<bool>, false);
            return;
        }

        // Pool items are instances of the loaded object carrying a RecycleController tagged with
        // the asset ID, which Destroy later uses to find this pool again.
        ObjectPool<RecycleController> _Pool = new ObjectPool<RecycleController>();
        _Pool.createObjectCallback = delegate
            {
                Object _Object = GameObject.Instantiate(iObject);
                GameObject _GameObject = _Object as GameObject;
                // Only GameObjects can carry a RecycleController, so any other asset type is
                // destroyed and the pool gets null.
                if (_GameObject == null)
                {
                    UnityEngine.Object.Destroy(_Object);
                    return null;
                }

                _GameObject.name += _GameObject.GetHashCode();
                RecycleController _Controller = _GameObject.AddComponent<RecycleController>();

                _Controller.iAssetID = iID;
                _Controller.Init();
                return _Controller;
            };
        _Pool.destroyObjectCallback =
            delegate(RecycleController iRecycleController)
            {
                GameObject.Destroy(iRecycleController.gameObject);
            };
        // Creates one free item immediately, so the first Acquire for this ID has an instance
        // ready.
        _Pool.AddFreeItems(1, true);

        // The indexer replaces any pool already stored under this ID.
        mPreloadPool[iID] = _Pool;
        InvokeCallback(iData as Action<bool>, true);
    }

	private IEnumerator LoadAssetBundleIntoCache(AssetInfo iAssetInfo, Action<bool> iFinishCallback)
	{
		isWorking = true;

		WWW _WWW = WWW.LoadFromCacheOrDownload("file://" + iAssetInfo.assetBundleFullPath, 0);
		// Polled once per frame until the request completes.
		while (_WWW.isDone == false)
		{
			yield return null;
		}

		// Success means the request reports no error text.
		bool _Successful = string.IsNullOrEmpty(_WWW.error);
		if (_Successful)
		{
			AssetBundle _AssetBundle = _WWW.assetBundle;
			Singleton<AssetBundleCacheManager>.instance.Cache(iAssetInfo, _WWW.assetBundle);
		}
		_WWW.Dispose();

		// The finish callback also runs on failure, receiving false.
		if (iFinishCallback != null)
			iFinishCallback(_Successful);

		isWorking = false;
	}


    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // A missing or empty table logs an error and returns before clearing, leaving any
        // previously loaded table in use.
        TextAsset _AssetTable = Resources.Load(ASSET_TABLE_PATH, typeof(TextAsset)) as TextAsset;
        if (_AssetTable == null || _AssetTable.bytes == null)
		{
			Debug.LogError("無法載入素材資源清單:Assets/AssetTable");
            return;
		}
		
		if (string.IsNullOrEmpty(_AssetTable.text))
		{
			Debug.LogError("素材資源清單異常");
			return;
		}

		if (mAssetTable != null)
		{
			mAssetTable.Clear();
			mAssetTable = null;
		}

        mAssetTable = new Dictionary<int, AssetInfo>();

        StringReader _StringReader = new StringReader(_AssetTable.text);
        // Each line must be id,assetName,bundleName; for example "12,Hero,char_hero" gives id 12,
        // assetName "Hero" and assetBundleName "char/hero".
        while (_StringReader.Peek() != -1)
        {
            string _Line = _StringReader.ReadLine();

            string[] _TableGroup = _Line.Split(',');
            // Blank lines split into one field and, like any line without exactly three fields,
            // are logged and skipped.
            if (_TableGroup.Length != 3)
            {
                Debug.LogError("素材資源清單異常");
                continue;
            }

            AssetInfo _AssetInfo = new AssetInfo();
            if (!int.TryParse(_TableGroup[0], out _AssetInfo.id))
            {
                Debug.LogError("素材資源清單異常");
                continue;
            }
			_AssetInfo.assetBundleName = _TableGroup[2].Replace('_', '/');
			_AssetInfo.assetName = _TableGroup[1];

			// For a duplicate ID, the later line replaces the earlier one.
			if (mAssetTable.ContainsKey(_AssetInfo.id))
			{
				mAssetTable.Remove(_AssetInfo.id);
			}

            mAssetTable.Add(_AssetInfo.id, _AssetInfo);
        }
    }

	/// <summary>
	/// 刪除Unity引擎中，以讀取資源，但未呼叫Destory的Object
	/// 由Unity做垃圾回收
	/// </summary>
	public void UnloadUnusedAssets()
	{
		// Unloads unreferenced assets first, then runs a managed garbage collection.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}

    /// <summary>
    /// 關UI介面釋放資源
    /// </summary> 
    public void UnLoadFromUIClose()
    {
    }

    /// <summary>
    /// 程式自己負責刪除物件
    /// 用這個函式來刪除的話
    /// 有Preload的物件會直接被回收掉
    /// </summary>
	public void Destroy(UnityEngine.Object iObject)
	{
		// GameObjects carrying a RecycleController go back to their pool instead of being
		// destroyed.
		if (iObject is GameObject)
		{
			RecycleController _Controller = (iObject as GameObject).GetComponent<RecycleController>();
			if (_Controller != null)
			{
				ObjectPool<RecycleController> _ObjectPool;
				// The pool is looked up by the controller's asset ID; if no pool exists, for
				// example after CleraPreload, the controller is destroyed but not released
				// anywhere.
				mPreloadPool.TryGetValue(_Controller.iAssetID, out _ObjectPool);
				_Controller.Destroy();
				if (_ObjectPool != null)
				{
					_ObjectPool.Release(_Controller);
				}
				return;
			}
		}

        UnityEngine.Object.Destroy(iObject);
	}

    /// <summary>
	/// 清除所有的預載
    /// </summary>
	public void CleraPreload()
	{
		// Every pool is cleared before the dictionary is emptied, so HasPreload then returns false
		// and PreloadAsset builds new pools.
		foreach (KeyValuePair<int, ObjectPool<RecycleController>> iObjectPool in mPreloadPool)
		{
			iObjectPool.Value.Clear();
		}
		mPreloadPool.Clear();
	}

	/// <summary>
	/// 載入物件
	/// </summary>
	public void LoadObject(int iID, ObjectCallback iCallBack = null, object callbackData = null)
	{
        AssetInfo _AssetInfo = GetAssetInfo(iID);
        if (_AssetInfo == null)
        {
			// An unknown ID is still answered, with a null object.
			InvokeCallback(iID, iCallBack, null, callbackData);
            return;
        }

        LoadGameObject(_AssetInfo, iCallBack, callbackData);
	}

    public void LoadObject(List<int> iID, BatchObjectCallback iCallBack = null, object callbackData = null)
    {
        // Any exception while starting the batch, for example from a null list, is reported as a
        // single finished callback with ID -1.
        try
        {
            LoadObject(iID.ToArray(), iCallBack, callbackData);
        }
        catch
        {
			InvokeCallback(iCallBack, -1, null, callbackData, true);
        }
    }
	/// <summary>
    /// 載入多個素材
    /// </summary>
    public void LoadObject(int[] iID, BatchObjectCallback iCallBack = null, object callbackData = null)
    {
        // IDs are copied into a fresh queue, so the caller's array is never consumed.
        Queue<int> _Queue = new Queue<int>();
		for (int i = 0; i < iID.Length; i++)
        {
            _Queue.Enqueue(iID[i]);
        }

        LoadBatchObject(_Queue, iCallBack, callbackData);
    }

    /// <summary>
    /// 預載入某批素材
    /// </summary> 
    public void PreloadBatchAsset(int[] iAssetID, Action iFinishCallback)
    {
        Queue<int> _Queue = new Queue<int>();
		for (int i = 0; i < iAssetID.Length; i++)
        {
            _Queue.Enqueue(iAssetID[i]);
        }

        LoadBatchAsset(_Queue, iFinishCallback);
    }

	/// <summary>
	/// 將物件預載到場景
	/// </summary>
	public void PreloadAsset(int iAssetID, Action<bool> iSuccessful)
	{
		// An ID that already has a pool reports true without loading; otherwise
		// OnPreLoadAssetFinish receives iSuccessful as callbackData.
		if (mPreloadPool.ContainsKey(iAssetID) == false)
			LoadObject(iAssetID, OnPreLoadAssetFinish, iSuccessful);
		else
			InvokeCallback(iSuccessful, true);
	}

	/// <summary>
	/// 只預載AssetBundle
	/// </summary>
	public void PreloadAssetBundle(int iID, LoadAssetCallback iCallBack = null, object callbackData = null)
	{
		AssetInfo _AssetInfo = GetAssetInfo(iID);
		if (_AssetInfo == null)
		{
			InvokeCallback(iID, iCallBack, false, callbackData);
			return;
		}

        Action<bool> localCallback = delegate(bool iSuccessful)
            {
                InvokeCallback(iID, iCallBack, iSuccessful, callbackData);
            };

        // An already cached bundle reports success at once; otherwise the bundle is loaded by a
        // coroutine, and localCallback forwards its result.
        if (Singleton<AssetBundleCacheManager>.Instance.ContainsKey(_AssetInfo))
        {
            InvokeCallback(iID, iCallBack, true, callbackData);
        }
        else
        {
            ScriptThread.Start(LoadAssetBundleIntoCache(_AssetInfo, localCallback));
        }
	}

    /// <summary>
    /// 預載入物件
    /// </summary>
	public void PreloadAsset(AssetLoader iAssetLoader, int iExtensionCount = 1, int iMaxReleasedObjectCount = 1)
    {
		// Does nothing unless the loader has finished with a non-null asset.
		if (iAssetLoader == null)
			return;

		if (iAssetLoader.isDone == false)
			return;

		if (iAssetLoader.asset == null)
		{
			Debug.LogError("無法為一個asset為NULL的物件進行Preload:" + iAssetLoader.assetID);
			return;
		}

        ObjectPool<RecycleController> _Pool = null;

		// An existing pool for the ID is kept, and the extension and release counts passed here
		// are then ignored.
		if (mPreloadPool.ContainsKey(iAssetLoader.assetID) == false)
		{
			_Pool = new ObjectPool<RecycleController>(iExtensionCount, iMaxReleasedObjectCount);
			_Pool.createObjectCallback = delegate
				{
					if (iAssetLoader == null)
					{
						Debug.LogError("iAssetLoader == null");
					}

					if (iAssetLoader.isDone == false)
					{
						// Falls back to a synchronous Resources load when the loader is no longer
						// marked done at creation time.
						iAssetLoader.asset = AssetManager.instance.LoadAssetFormResourceWithAssetID(iAssetLoader.assetID);
					}

					// New instances are placed at (9999, 9999, 9999), away from the scene's normal
					// area.
					UnityEngine.Object _Object = GameObject.Instantiate(iAssetLoader.asset, Vector3.one * 9999f, Quaternion.identity);
					GameObject _GameObject = _Object as GameObject;
					if (_GameObject == null)
					{
						UnityEngine.Object.Destroy(_Object);
						return null;
					}

					_GameObject.name += _GameObject.GetHashCode();
					RecycleController _Controller = _GameObject.AddComponent<RecycleController>();

					_Controller.iAssetID = iAssetLoader.assetID;
					_Controller.Init();

					return _Controller;
				};
			_Pool.destroyObjectCallback =
				delegate(RecycleController iRecycleController)
				{
					GameObject.Destroy(iRecycleController.gameObject);
				};
			// Pre-fills the pool with iMaxReleasedObjectCount instances.
			_Pool.AddFreeItems(iMaxReleasedObjectCount, true);

			mPreloadPool[iAssetLoader.assetID] = _Pool;
		}
	}

	/// <summary>
	/// 透過ID查詢asset渠道
	/// </summary> 
	public AssetInfo GetAssetInfo(int iID)
	{
		if (mAssetTable == null)
			return null;

		AssetInfo _AssetInfo;
		if (mAssetTable.TryGetValue(iID, out _AssetInfo))
		{
			return _AssetInfo;
		}
		else
			return null;
	}

	/// <summary>
	/// 透過名字查詢ID
	/// 回傳-1表示找不到
	/// 請按照AssetTable中的名稱
	/// </summary>
	public int GetAssetIDWithName(string iAssetName)
	{
		// Linear scan that returns the first name match in dictionary enumeration order.
		if (mAssetTable == null)
			return -1;

		foreach (KeyValuePair<int, AssetInfo> iAssetInfo in mAssetTable)
		{
			if (iAssetInfo.Value.assetName == iAssetName)
				return iAssetInfo.Key;
		}
		return -1;
	}

	/// <summary>
	/// 從倉庫拿出物件
	/// </summary>
	public GameObject Acquire(int iAssetID)
	{
		// 不存在的數值
		if (iAssetID <= 0)
			return null;

		// Pooled IDs are served from their pool; other IDs get a fresh, untracked instance.
		if (mPreloadPool.ContainsKey(iAssetID))
		{
			RecycleController _Controller = mPreloadPool[iAssetID].Acquire();
			if (_Controller != null)
			{
				// Detaches the instance from any parent and resets its controller before handing
				// it out.
				_Controller.transform.parent = null;
				_Controller.Reset();

				return _Controller.gameObject;
			}
			Debug.LogError("Pool沒有正常的產生新的物件來使用:" + iAssetID);
			return null;
		}
		else
		{
			AssetInfo _AssetInfo = GetAssetInfo(iAssetID);
			UnityEngine.Object _Object = LoadAssetFormResourceWithAssetID(_AssetInfo);
			if (_Object == null)
				return null;
			// An asset that is not a GameObject yields null here.
			return GameObject.Instantiate(_Object) as GameObject;
		}
	}

	/// <summary>
	/// 記錄已經Preload的素材
	/// Key:ID
	/// Value:Pool
	/// </summary>
	private Dictionary<int, ObjectPool<RecycleController>> mPreloadPool = new Dictionary<int, ObjectPool<RecycleController>>();

	/// <summary>
	/// 記錄這個ID有沒有預載過
	/// </summary>
	public bool HasPreload(int iAssetID)
	{
		return mPreloadPool.ContainsKey(iAssetID);
	}

	private List<AssetLoader> mRequstPreloadInfo = new List<AssetLoader>();
	private IEnumerator mPreloadTask;
}
