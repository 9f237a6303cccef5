/*
 * Holds an audio event: which sound to play and at what volume. Volume defaults to 1 when not
 * configured.
 */
using System;
using UnityEngine;

/// <summary>
/// 动作音效事件: 在动作的eventTime时播放音效
/// </summary>
[Serializable]
public class AudioEventData : AnimationEventData
{
    public int audioAssetID;
    public float volume = 1;

    public AudioEventData() : base(eAnimationEventType.Audio)
    {
    }
}
