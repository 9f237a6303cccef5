/*
 * Wraps an AudioSource that is created on first use. Playback follows the sound-effect mute
 * setting at the moment Play is called.
 */
using UnityEngine;

/// <summary>
/// 对象池里的音效播放器(W2SoundManagerExpansion使用), 音效静音时播放也是静音
/// </summary>
public class AudioPlayer : MonoBehaviour
{
    private AudioSource mSource;

    /// <summary>
    /// Every property below goes through this getter, so the first access of any kind creates the
    /// AudioSource.
    /// </summary>
    private AudioSource source
    {
        get
        {
            if (mSource == null)
            {
                mSource = Utility.AddComponent<AudioSource>(gameObject);
            }
            return mSource;
        }
    }

    public AudioClip clip
    {
        get { return source.clip; }
        set { source.clip = value; }
    }

    public float volume
    {
        get { return source.volume; }
        set { source.volume = value; }
    }

    public bool loop
    {
        get { return source.loop; }
        set { source.loop = value; }
    }

    public bool playOnAwake
    {
        get { return source.playOnAwake; }
        set { source.playOnAwake = value; }
    }

    public void Play()
    {
        // Mute is reapplied on each Play, so a mute change takes effect on the next play, not on a
        // clip already playing.
        source.mute = SoundManager.Instance.isSEMute;
        source.Play();
    }

    public void Stop()
    {
        source.Stop();
    }
}
