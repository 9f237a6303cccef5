/*
 * Holds named string parameters set up in the Inspector; an animation event passes only a name,
 * and the effect player looks the value up here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动画事件的参数表: 动画事件只传参数名, 参数内容配置在这里(FXPlayer读取)
/// </summary>
public class TweenEventData : MonoBehaviour
{
    [Serializable]
    public class Parameter
    {
        public string name;
        public string value;
    }

    public List<Parameter> parameters = new List<Parameter>();

    /// <summary>
    /// 取参数内容, 没有该参数时返回空字符串
    /// </summary>
    public string GetParameter(string iName)
    {
        // This is a linear scan: with duplicate names the first entry wins, and an unknown name
        // yields an empty string rather than null.
        foreach (Parameter _Parameter in parameters)
        {
            if (_Parameter.name == iName)
            {
                return _Parameter.value;
            }
        }
        return string.Empty;
    }
}
