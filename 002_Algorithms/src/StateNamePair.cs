/*
 * Serializable pair linking a state name to a motion name.
 */
using System;
using UnityEngine;

[Serializable]
public struct StateNamePair
{
    public string stateName;
    public string motionName;
};
