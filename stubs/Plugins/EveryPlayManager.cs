// Stand-in for the screen recording SDK: it records nothing, so there is no video and no thumbnail to show.
using System.Collections.Generic;
using UnityEngine;

public class EveryPlayManager
{
    private static EveryPlayManager sInstance;

    public static EveryPlayManager Instance()
    {
        if (sInstance == null)
            sInstance = new EveryPlayManager();
        return sInstance;
    }

    public Texture CurrentThumbnail { get; private set; }
    public bool IsRecording { get; private set; }
    public Dictionary<string, object> Information { get; private set; }

    public void SetInformation(Dictionary<string, object> iDetail)
    {
        Information = iDetail;
    }

    public void StopRecording()
    {
        IsRecording = false;
    }

    public void StartPlayVideo()
    {
        Debug.Log("EveryPlayManager: no recorded video to play");
    }
}
