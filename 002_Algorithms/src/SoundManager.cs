/*
 * Plays one background track through a lazily created child AudioSource and effects through a
 * growing pool of child sources. Starting and stopping the track both go through one fade
 * coroutine, so a new fade cancels the old one along with its callback. Mute flags are stored, so
 * sources created later start with the current setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音管理: 一个背景音乐(淡入淡出), 多个音效, 背景音乐与音效可分别静音
/// </summary>
public class SoundManager : MonoSingleton<SoundManager>
{
    private class SEPlayer
    {
        public AudioSource source;
        /// <summary>
        /// The Time.time at which the clip should end. StopSE sets it to 0 so the player counts as
        /// free.
        /// </summary>
        public float endTime;
    }

    private AudioSource mBGMSource;
    private List<SEPlayer> mSEPlayers = new List<SEPlayer>();
    private IEnumerator mBGMFadeWork;
    private bool mBGMMute;
    private bool mSEMute;

    public bool isSEMute
    {
        get { return mSEMute; }
    }

    private AudioSource bgmSource
    {
        get
        {
            if (mBGMSource == null)
            {
                GameObject _Object = new GameObject("BGM");
                _Object.transform.parent = transform;
                mBGMSource = _Object.AddComponent<AudioSource>();
                mBGMSource.playOnAwake = false;
                // Copying the stored flag lets a mute set before the first track still take
                // effect.
                mBGMSource.mute = mBGMMute;
            }
            return mBGMSource;
        }
    }

    public void SetBGMMute(bool iMute)
    {
        mBGMMute = iMute;
        bgmSource.mute = iMute;
    }

    public void SetSEMute(bool iMute)
    {
        mSEMute = iMute;
        foreach (SEPlayer _Player in mSEPlayers)
        {
            _Player.source.mute = iMute;
        }
    }

    /// <summary>
    /// 播放背景音乐: 在iFadeTime秒内淡入, 之后回调iOnFinish; iPlayOnce为true时只播一次(胜利失败音乐)
    /// </summary>
    public void PlayBGM(AudioClip iClip, float iFadeTime, Action iOnFinish = null, bool iPlayOnce = false)
    {
        if (iClip == null)
        {
            return;
        }
        AudioSource _Source = bgmSource;
        _Source.Stop();
        _Source.clip = iClip;
        _Source.loop = !iPlayOnce;
        // With a fade, the track starts silent and BGMFade raises it to 1. With no fade, it starts
        // at full volume and the fade loop is skipped.
        _Source.volume = iFadeTime > 0 ? 0 : 1;
        _Source.Play();
        StartBGMFade(1, iFadeTime, iOnFinish, false);
    }

    /// <summary>
    /// 在iFadeTime秒内淡出后停止背景音乐, 之后回调iOnFinish
    /// </summary>
    public void StopBGM(float iFadeTime, Action iOnFinish = null)
    {
        StartBGMFade(0, iFadeTime, iOnFinish, true);
    }

    private void StartBGMFade(float iTargetVolume, float iFadeTime, Action iOnFinish, bool iStopAtEnd)
    {
        if (mBGMFadeWork != null)
        {
            // The stopped fade's callback is never invoked.
            StopCoroutine(mBGMFadeWork);
        }
        mBGMFadeWork = BGMFade(iTargetVolume, iFadeTime, iOnFinish, iStopAtEnd);
        StartCoroutine(mBGMFadeWork);
    }

    private IEnumerator BGMFade(float iTargetVolume, float iFadeTime, Action iOnFinish, bool iStopAtEnd)
    {
        AudioSource _Source = bgmSource;
        // Fades from the current volume, so a stop issued mid fade-in fades down from wherever the
        // volume reached.
        float _From = _Source.volume;
        float _Timer = 0;
        while (_Timer < iFadeTime)
        {
            _Timer += Time.deltaTime;
            // Linear interpolation: fading from 0.4 toward 0 over 2 s gives a volume of 0.3 after
            // 0.5 s.
            _Source.volume = _From + (iTargetVolume - _From) * Mathf.Clamp01(_Timer / iFadeTime);
            yield return null;
        }
        _Source.volume = iTargetVolume;
        if (iStopAtEnd)
        {
            _Source.Stop();
        }
        // Cleared before the callback, so a callback that starts another fade keeps its new
        // coroutine reference.
        mBGMFadeWork = null;
        if (iOnFinish != null)
        {
            iOnFinish();
        }
    }

    /// <summary>
    /// 播放音效, iTarget不为空时在它的位置播放
    /// </summary>
    public void PlaySE(AudioClip iClip, float iVolumeScale = 1, GameObject iTarget = null)
    {
        if (iClip == null)
        {
            return;
        }
        SEPlayer _Player = GetFreeSEPlayer();
        if (iTarget != null)
        {
            // Without a target, the source keeps the position from its previous use.
            _Player.source.transform.position = iTarget.transform.position;
        }
        _Player.source.clip = iClip;
        _Player.source.volume = iVolumeScale;
        _Player.source.loop = false;
        _Player.source.mute = mSEMute;
        _Player.source.Play();
        // GetFreeSEPlayer also reclaims a player once this time passes, even if isPlaying still
        // reports true.
        _Player.endTime = Time.time + iClip.length;
    }

    /// <summary>
    /// 停止所有音效
    /// </summary>
    public void StopSE()
    {
        foreach (SEPlayer _Player in mSEPlayers)
        {
            _Player.source.Stop();
            _Player.endTime = 0;
        }
    }

    /// <summary>
    /// 取一个播完的音效播放器, 都在播时新建一个
    /// </summary>
    private SEPlayer GetFreeSEPlayer()
    {
        foreach (SEPlayer _Player in mSEPlayers)
        {
            // A player is free when it is stopped or past its end time. The first match in list
            // order is reused.
            if (!_Player.source.isPlaying || Time.time >= _Player.endTime)
            {
                _Player.source.Stop();
                return _Player;
            }
        }
        GameObject _Object = new GameObject("SE");
        _Object.transform.parent = transform;
        SEPlayer _New = new SEPlayer();
        _New.source = _Object.AddComponent<AudioSource>();
        _New.source.playOnAwake = false;
        mSEPlayers.Add(_New);
        return _New;
    }
}
