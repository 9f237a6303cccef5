/*
 * Loads one asset identified by assetID, trying three sources in order: a bundle already held by
 * AssetBundleCacheManager, a bundle file under persistentDataPath, and finally Resources. A cache
 * hit finishes synchronously inside StartLoadAsset. The other two sources run as coroutines
 * started through ScriptThread and report progress while they wait. Every path ends in Done, which
 * records the result, may ask AssetManager to preload, and then invokes loadingFinish. To load
 * again, call Clear first, because a finished loader only re-reports its earlier asset.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class AssetLoader
{
    public int assetID { get; private set; }
    public object userData { get; private set; }
    public bool isDone { get; private set; }
    public bool isLoading { get; private set; }
    public float progress { get; private set; }
    public string error { get; private set; }
    public UnityEngine.Object asset;
    public Action<AssetLoader> loadingFinish;
    private int mPreloadCount { get; set; }
    public int preloadCount { get { return mPreloadCount; } private set { mPreloadCount = value; } }

    IEnumerator asycLoadingTask;

    private AssetInfo mAssetInfo { get; set; }
    /// <summary>
    /// Looked up lazily from AssetManager and kept once found. While the lookup returns null, it is
    /// retried on every access.
    /// </summary>
    public AssetInfo assetInfo
    {
        get
        {
            if (mAssetInfo == null)
            {
                if (Singleton<AssetManager>.Instance == null)
                {
                    return null;
                }
                mAssetInfo = Singleton<AssetManager>.Instance.GetAssetInfo(assetID);
            }
            return mAssetInfo;
        }
    }
    
    public static AssetLoader CreateAssetLoader(int iAssetID, int iPreloadCount = 0, object iUserData = null)
    {
        AssetLoader newAssetLoader = new AssetLoader();
        newAssetLoader.assetID = iAssetID;
        newAssetLoader.preloadCount = iPreloadCount;
        newAssetLoader.userData = iUserData;
      
        return newAssetLoader;
    }

    /// <summary>
    /// Resets only when no coroutine is pending, so a load in progress cannot have its result wiped
    /// before Done runs.
    /// </summary>
    public void Clear()
    {
        if (asycLoadingTask == null)
        {
            error = string.Empty;
            isDone = false;
            progress = 0;
            asset = null;
        }
    }
 
 
    public void StartLoadAsset()
    {
        if (isDone)
        {
            // Fires Done again with the asset already held, plus a message in error.
            Done(asset, string.Format("AssetID {0} 已經載入完成。如果要重新載入，先呼叫Clear", assetID));
            return;
        }

        if (assetInfo == null)
        {
            Done(null, string.Format("無法取得ID:{0}的AssetInfo", assetID));
            return;
        }

        if (Singleton<AssetBundleCacheManager>.Instance.ContainsKey(assetInfo))
        {
            AssetBundle _AssetBundle = Singleton<AssetBundleCacheManager>.Instance.GetAssetBundle(assetInfo);
            // The bundle is already cached, so the asset is read from it synchronously and
            // loadingFinish fires before StartLoadAsset returns.
            UnityEngine.Object _Asset = _AssetBundle.Load(assetInfo.assetName);

            if (_Asset == null)
            {
                Done(_Asset, string.Format("無法在 {0} 這個AssetBundle載入 {1} Asset", assetInfo.assetBundleName, assetInfo.assetName));
            }
            else
            {
                Done(_Asset);
            }
        }
        else
        {
            if (File.Exists(assetInfo.assetBundleFullPath))
            {
                asycLoadingTask = LoadAssetBundleIntoCache();
            }
            else
            {
                asycLoadingTask = LoadAssetFormResource();
            }

            ScriptThread.Start(asycLoadingTask);
        }
    }

    IEnumerator LoadAssetBundleIntoCache()
    {
         
        isLoading = true;
        WWW www = WWW.LoadFromCacheOrDownload("file://" + assetInfo.assetBundleFullPath, 0);
       
        while (!www.isDone)
        {
            progress = www.progress;
			
            yield return null;
        }
       
        bool _Successful = String.IsNullOrEmpty(www.error);
        if (_Successful)
        {
            AssetBundle _AssetBundle = www.assetBundle;
            // The bundle is cached before its contents are checked, so it stays cached even when
            // the named asset is missing from it.
            Singleton<AssetBundleCacheManager>.Instance.Cache(assetInfo, _AssetBundle);
           
            if (_AssetBundle.Contains(assetInfo.assetName))
            {
                UnityEngine.Object _Asset = _AssetBundle.Load(assetInfo.assetName);
                Done(_Asset);
            }
            else
            {
                Done(null, string.Format("從 {0} AssetBundle 找不到 {1} 這個Asset，檢查AssetTable是否正確", assetInfo.assetBundleName, assetInfo.assetName));
            }
        }
        else
        {
            Done(null, string.Format("載入 {0} AssetBundle失敗。錯誤內容如下 \n {1}", assetInfo.assetBundleFullPath, www.error));
        }
        www.Dispose();

        // Done has already invoked loadingFinish by this point, so those handlers still see
        // isLoading as true; the same holds in the Resources coroutine.
        isLoading = false;
    }


    IEnumerator LoadAssetFormResource()
    {
        isLoading = true;

        ResourceRequest _ResourceRequest = Resources.LoadAsync(assetInfo.resourcePath);
        while (!_ResourceRequest.isDone)
        {
            progress = _ResourceRequest.progress;
            yield return null;
        }

        UnityEngine.Object _Asset = _ResourceRequest.asset;
        if (_Asset == null)
        {
            Done(_Asset, string.Format("Resource載入失敗，找不到指定的素材 {0}", assetInfo.resourcePath));
        }
        else
        {
            Done(_Asset);
        }

        isLoading = false;
		
    }

    void Done(UnityEngine.Object iAsset, string iErrorMessage = "")
    {
        error = iErrorMessage;
        isDone = true;
        progress = 1;
        asset = iAsset;
        asycLoadingTask = null;
        // A non-zero preloadCount hands this loader to AssetManager.PreloadAsset, with that count
        // passed for both count arguments.
        if (preloadCount != 0)
        {
            if (Singleton<AssetManager>.Instance != null)
            {
                Singleton<AssetManager>.Instance.PreloadAsset(this, preloadCount, preloadCount);
            }
        }
        if (loadingFinish != null)
        {
            loadingFinish.Invoke(this);
        }
		
    }


}
