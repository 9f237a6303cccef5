/*
 * Keeps loaded AssetBundles in memory, keyed by AssetInfo. Each entry is stamped with
 * Time.realtimeSinceStartup when it is cached and again whenever GetAssetBundle returns it.
 * ClearCache evicts the single least recently used entry. ClearAllCache unloads and drops every
 * entry. Both pass unloadAllLoadedObjects on to AssetBundle.Unload.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssetBundleCacheManager : Singleton<AssetBundleCacheManager>
{
    /// <summary>
    /// This is a struct stored by value, so changing lastUseTime only takes effect once the
    /// modified copy is written back into the dictionary.
    /// </summary>
    struct AssetCache
    {
        public AssetBundle assetBundle;
        public float lastUseTime;
    }

    Dictionary<AssetInfo, AssetCache> mCacheTable = new Dictionary<AssetInfo, AssetCache>();

    public bool ContainsKey(AssetInfo iAssetInfo)
    {
        if (iAssetInfo == null)
        {
            return false;
        }

        return mCacheTable.ContainsKey(iAssetInfo);
    }

    public bool Cache(AssetInfo iAssetInfo, AssetBundle iAssetBundle)
    {
        if (iAssetInfo == null || iAssetBundle == null)
        {
            return false;
        }

        // The indexer assignment replaces any bundle already stored under the same key and
        // restarts its use time.
        mCacheTable[iAssetInfo] = CreateCache(iAssetBundle);
        return true;
    }

    public bool RemoveCache(AssetInfo iAssetInfo)
    {
        if (iAssetInfo == null)
        {
            return false;
        }

        if (mCacheTable.ContainsKey(iAssetInfo))
        {
            return mCacheTable.Remove(iAssetInfo);
        }

        return false;
    }

    private AssetCache CreateCache(AssetBundle iAssetBundle)
    {
        AssetCache newCache = new AssetCache();
        newCache.assetBundle = iAssetBundle;
        newCache.lastUseTime = Time.realtimeSinceStartup;

        return newCache;
    }

    public AssetBundle GetAssetBundle(AssetInfo iAssetInfo)
    {
        AssetCache _AssetCache;
        if (mCacheTable.TryGetValue(iAssetInfo, out _AssetCache))
        {
            _AssetCache.lastUseTime = Time.realtimeSinceStartup;
            // The struct returned by TryGetValue is a copy. Without this write-back the refreshed
            // timestamp would be lost, and eviction would see stale times.
            mCacheTable[iAssetInfo] = _AssetCache;
            return _AssetCache.assetBundle;
        }

        return null;
    }

    public void ClearCache(bool unloadAllLoadedObjects = false)
    {
        // This is a linear scan for the smallest lastUseTime. Starting at float.MaxValue lets any
        // entry win the first comparison. An empty table leaves both locals null, so nothing is
        // removed.
        float _LastUseTime = float.MaxValue; 
        AssetInfo _NeedRemoveAssetInfo = null;
        AssetBundle _AssetBundle = null;
        
        foreach (var iter in mCacheTable)
        {
            if (iter.Value.lastUseTime < _LastUseTime)
            {
                _LastUseTime = iter.Value.lastUseTime;
                _NeedRemoveAssetInfo = iter.Key;
                _AssetBundle = iter.Value.assetBundle;
            }
        }

        if (_AssetBundle != null && _NeedRemoveAssetInfo != null)
        {
            _AssetBundle.Unload(unloadAllLoadedObjects);
            mCacheTable.Remove(_NeedRemoveAssetInfo);            
        }
    }
	
	public void ClearAllCache(bool unloadAllLoadedObjects = false)
    {		
        foreach (var iter in mCacheTable)
        {
            AssetCache ac = iter.Value;
           
           
            AssetBundle _AssetBundle = ac.assetBundle;
            if (_AssetBundle != null)
            {
					_AssetBundle.Unload(unloadAllLoadedObjects);
            }
        }
        mCacheTable.Clear();
		
    }
}
