/*
 * Describes one asset by id, bundle name and asset name, and derives three locations from them:
 * the editor Resources path, the bundle file name, and the bundle file under persistentDataPath.
 * For bundle "ui" and asset "icon", path is "ui/icon", resourcePath is "Assets/ui/icon" and
 * assetBundleFullName is "ui.boundle".
 */
using UnityEngine;
using System.IO;

/// <summary>
/// asset info.
/// path = assetBundleName + "/" + assetName
/// 
/// asset 路徑分為兩種
/// 一種是resource，用在在unity編輯器裡面直接讀取，路徑是 Assets/資料夾名子/Asset名子
/// 一種是存放在沙盤裡的AssetBundle，路徑是 沙盤Path/資料夾名子.boundle
/// 
/// Resources.Load的路徑是Assets/之後的完整路徑
/// </summary>
public class AssetInfo
{
    public int id;
    public string assetBundleName;
    public string assetName;

    public string resourcePath
    {
        get
        {
            return Path.Combine("Assets/", path);
        }
    }

    public string path
    {
        get { return assetBundleName + "/" + assetName; }
    }

    public string assetBundleFullPath
    {
        // Resolved on each access, so it follows the Application.persistentDataPath of the running
        // platform.
        get { return Path.Combine(UnityEngine.Application.persistentDataPath, assetBundleFullName); }
    }

    public string assetBundleFullName
    {
        get
        {
            return assetBundleName + ".boundle";
        }
    }

    public override string ToString()
    {
        return string.Format("AssetID:{0}   assetBoundleName:{1}    assetName:{2}", id, assetBundleName, assetName);
    }
}
