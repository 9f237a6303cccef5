/*
 * Layer indices are looked up by name once, when the class is first used; a missing layer gives
 * -1.
 */
using UnityEngine;

/// <summary>
/// 场景用到的层
/// </summary>
public static class UnityDefine
{
    public static readonly int Layer_Hero = LayerMask.NameToLayer("Hero");
    public static readonly int Layer_Enemy = LayerMask.NameToLayer("Enemy");
}
