/*
 * Loads a tab-separated text table from Resources on the first lookup and answers key lookups from
 * it, returning the key itself and logging a warning when it is missing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 文字表：Resources/Text/UIText，每行「Key(Tab)文字」，文字中的\n為換行
/// GameText與顏色碼(C1~C43)都由這裡取得
/// </summary>
public class UITextManager : Singleton<UITextManager>
{
    private const string TEXT_PATH = "Text/UIText";

    private Dictionary<string, string> mTexts;

    /// <summary>
    /// 依Key取文字，沒有這個Key時回傳Key
    /// </summary>
    public string Get(string iKey)
    {
        // The dictionary is created before loading, so if the asset is missing it stays empty, is
        // never reloaded, and every lookup returns its key.
        if (mTexts == null)
            Load();

        string _text;
        if (mTexts.TryGetValue(iKey, out _text))
            return _text;

        Debug.LogWarning("UITextManager: no text " + iKey);
        return iKey;
    }

    private void Load()
    {
        mTexts = new Dictionary<string, string>();
        TextAsset _asset = Resources.Load(TEXT_PATH, typeof(TextAsset)) as TextAsset;
        if (_asset == null)
        {
            Debug.LogError("UITextManager: 無法載入文字表 " + TEXT_PATH);
            return;
        }

        StringReader _reader = new StringReader(_asset.text);
        string _line;
        while ((_line = _reader.ReadLine()) != null)
        {
            int _tab = _line.IndexOf('\t');
            // Lines with no tab, or that start with a tab, are skipped; only the first tab splits,
            // so later tabs stay in the text; with duplicate keys the later line wins; a literal
            // backslash-n becomes a newline.
            if (_tab <= 0)
                continue;
            mTexts[_line.Substring(0, _tab)] = _line.Substring(_tab + 1).Replace("\\n", "\n");
        }
    }
}
