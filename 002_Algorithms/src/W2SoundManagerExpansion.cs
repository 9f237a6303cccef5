/*
 * Extends SoundManager with a cache of clips keyed by asset ID and with up to 20 players reserved
 * for one-shot clips. PlaySE plays from the cache or loads the clip through AssetManager, storing
 * it under a tag so that ClearCache can drop one tag at a time, as battle sounds do with
 * BATTLE_SOUND. PlaySingleSE keeps one player per clip and restarts it when the same clip plays
 * again; once 20 clips hold players, it takes the player of the earliest mapped clip. The static
 * constructor creates the persistent root and fills the pool before first use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class W2SoundManagerExpansion
{
    private class AudioCache
    {
        public int assetID;
        public AudioClip audio;
        public string tag;
    }

    /// <summary>
    /// Size of the pool and also the cap on how many clips may hold a single-SE player at once.
    /// </summary>
    private const int AUDIO_SOURCE_POOL_MAX_SIZE = 20;
    private const string BATTLE_SOUND = "BATTLE_SOUND";

    private static Dictionary<int, AudioCache> mAudioClipCache = new Dictionary<int, AudioCache>();
    private static GameObject mAudioSourceRoot = null;
    private static ObjectPool<AudioPlayer> mAudioSourcePool = null;
    /// <summary>
    /// This map and mSingleSEOrder must stay in step: each new key is also enqueued, and a dequeued
    /// clip is removed from the map.
    /// </summary>
    private static Dictionary<AudioClip, AudioPlayer> mSingleSEPlayer = new Dictionary<AudioClip, AudioPlayer>();
    private static Queue<AudioClip> mSingleSEOrder = new Queue<AudioClip>();

    static W2SoundManagerExpansion()
    {
        // 创建挂点
        mAudioSourceRoot = new GameObject("AudioSourceRoot");
        // Keeps the root, and with it every pooled player parented under it, alive across scene
        // loads.
        GameObject.DontDestroyOnLoad(mAudioSourceRoot);
        // 创建对象池
        mAudioSourcePool = new ObjectPool<AudioPlayer>(AUDIO_SOURCE_POOL_MAX_SIZE, AUDIO_SOURCE_POOL_MAX_SIZE);
        mAudioSourcePool.createObjectCallback = () =>
        {
            GameObject obj = new GameObject("AudioSource");
            obj.transform.parent = mAudioSourceRoot.transform;
            AudioPlayer audioSource = obj.AddComponent<AudioPlayer>();
            return audioSource;
        };
        mAudioSourcePool.destroyObjectCallback = (AudioPlayer audioSource) =>
        {
            if (audioSource != null)
            {
                GameObject.Destroy(audioSource.gameObject);
            }
        };
        // Creates all 20 players up front.
        mAudioSourcePool.AddFreeItems(AUDIO_SOURCE_POOL_MAX_SIZE, false);
    }

    public static void PlayBattleSE(this SoundManager iSoundManager, int iAssetID, float iVolumeScale = 1, GameObject iTarget = null)
    {
        iSoundManager.PlaySE(iAssetID, BATTLE_SOUND, iVolumeScale, iTarget);
    }
    
    public static void PlayBattleSE(this SoundManager iSoundManager, AudioClip iAudio, float iVolumeScale = 1, GameObject iTarget = null)
    {
        SoundManager.Instance.PlaySingleSE(iAudio, iVolumeScale, iTarget);
    }
    
    public static void ClearBattleSECache(this SoundManager iSoundManager)
    {
        iSoundManager.ClearCache(BATTLE_SOUND);
    }

    /// <summary>
    /// A clip that already has a player is stopped and restarted on that same player, so one clip
    /// never overlaps itself. Example: with 20 clips mapped, a 21st clip dequeues the clip mapped
    /// earliest, takes over its player and is enqueued at the back.
    /// </summary>
    public static void PlaySingleSE(this SoundManager iSoundManager, AudioClip iAudio, float iVolumeScale, GameObject iTarget)
    {
        if (iAudio == null)
        {
            return;
        }
        AudioPlayer player = null;        
        if (mSingleSEPlayer.ContainsKey(iAudio))
        {
            player = mSingleSEPlayer[iAudio];
            player.Stop();
        }
        else
        {
            if (mSingleSEPlayer.Count >= AUDIO_SOURCE_POOL_MAX_SIZE)
            {
                // 达到上限时复用最早的播放器
                AudioClip oldClip = mSingleSEOrder.Dequeue();
                player = mSingleSEPlayer[oldClip];
                mSingleSEPlayer.Remove(oldClip);
                player.Stop();
            }
            else
            {
                player = mAudioSourcePool.Acquire();
            }
            mSingleSEPlayer[iAudio] = player;
            mSingleSEOrder.Enqueue(iAudio);
        }
        player.clip = iAudio;
        player.volume = iVolumeScale;
        player.loop = false;
        player.playOnAwake = false;
        player.Play();
    }

    /// <summary>
    /// Returns a player to the pool without removing it from mSingleSEPlayer.
    /// </summary>
    public static void ReleaseAudioPlayer(this SoundManager iSoundManager, AudioPlayer iAudioPlayer)
    {
        mAudioSourcePool.Release(iAudioPlayer);
    }

    /// <summary>
    /// Passes 2.0f to StopBGM and stops the manager's SEs, then stops every single-SE player while
    /// leaving each one mapped to its clip.
    /// </summary>
    public static void StopAllAudio(this SoundManager iSoundManager)
    {
        iSoundManager.StopBGM(2.0f, null);
        iSoundManager.StopSE();
        foreach (var pair in mSingleSEPlayer)
        {
            if (pair.Value != null)
            {
                pair.Value.Stop();
            }
        }
    }

    /// <summary>
    /// Loads the asset and plays it as BGM, bypassing the clip cache. A loaded object that is not
    /// an AudioClip is ignored.
    /// </summary>
    public static void PlayBGM(this SoundManager iSoundManager, int iAssetID, string iTag = "", float iVolumeScale = 1, GameObject iTarget = null)
    {
        AssetManager.ObjectCallback callback = (int id, UnityEngine.Object audioClip, object data) =>
        {
            if (!(audioClip is AudioClip))
            {
                return;
            }
            // 撇开缓存系统，直接播放背景音乐
            SoundManager.Instance.PlayBGM(audioClip as AudioClip, 2f, null, false);
        };
        Singleton<AssetManager>.Instance.LoadObject(iAssetID, callback, null);
    }

    /// <summary>
    /// A cached clip plays at once. On a miss the clip is loaded, cached under iTag and then
    /// played. A clip already cached keeps the tag it was first stored with.
    /// </summary>
    public static void PlaySE(this SoundManager iSoundManager, int iAssetID, string iTag = "", float iVolumeScale = 1, GameObject iTarget = null)
    {
        Action<AudioClip> loadFinish = (iAudio) =>
        {
            SoundManager.Instance.PlaySE(iAudio, iVolumeScale, iTarget);
        };

        AudioCache audioCache = GetAudioCache(iAssetID);
        if (audioCache == null)
        {
            LoadAndCache(iAssetID, iTag, loadFinish);
        }
        else
        {
            loadFinish(audioCache.audio);
        }
    }

    /// <summary>
    /// A result that is not an AudioClip is neither cached nor passed to iLoadFinish.
    /// </summary>
    private static void LoadAndCache(int iAssetID, string iTag, Action<AudioClip> iLoadFinish)
    {
        AssetManager.ObjectCallback callback = (int id, UnityEngine.Object audioClip, object data) =>
        {
            if (!(audioClip is AudioClip))
            {
                return;
            }
            AudioClip clip = audioClip as AudioClip;
            CacheAudio(iAssetID, clip, iTag);
            if (iLoadFinish != null)
            {
                iLoadFinish(clip);
            }
        };
        Singleton<AssetManager>.Instance.LoadObject(iAssetID, callback, null);
    }
    
    private static AudioCache GetAudioCache(int iAssetID)
    {
        if (mAudioClipCache.ContainsKey(iAssetID))
        {
            return mAudioClipCache[iAssetID];
        }
        return null;
    }
    
    private static void CacheAudio(int iAssetID, AudioClip iClip, string iTag)
    {
        AudioCache cache = new AudioCache();
        cache.assetID = iAssetID;
        cache.audio = iClip;
        cache.tag = iTag;
        // The indexer overwrites an existing entry, so if two loads of one ID finish, the later
        // clip and tag stay cached.
        mAudioClipCache[iAssetID] = cache;
    }
    
    /// <summary>
    /// An empty or null tag clears the whole cache. Otherwise the matching keys are collected first
    /// and removed afterwards, because removing entries from a Dictionary while enumerating it
    /// throws InvalidOperationException.
    /// </summary>
    public static void ClearCache(this SoundManager iSoundManager, string iTag = "")
    {
        if (string.IsNullOrEmpty(iTag))
        {
            mAudioClipCache.Clear();
        }
        else
        {
            List<int> keyList = new List<int>();
            foreach (var pair in mAudioClipCache)
            {
                AudioCache audioCache = pair.Value;
                if (audioCache.tag == iTag)
                {
                    keyList.Add(pair.Key);
                }
            }
            foreach (var key in keyList)
            {
                mAudioClipCache.Remove(key);
            }
        }
    }
}
