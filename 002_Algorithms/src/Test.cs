/*
 * Cheat helper for testing: loads the item shop UI prefab from Resources and attaches it as a
 * child of the game's UI root.
 */
using UnityEngine;

/// <summary>
/// 測試用功能(作弊按鈕)
/// </summary>
public static class Test
{
    private const string ITEM_SHOP_UI_PATH = "Assets/UI/TestItemShopUIController";

    /// <summary>
    /// 開啟測試用的道具商店
    /// </summary>
    public static void OpenItemShopUI()
    {
        NGUITools.AddChild(GameWorld.uiRoot, Resources.Load(ITEM_SHOP_UI_PATH) as GameObject);
    }
}
