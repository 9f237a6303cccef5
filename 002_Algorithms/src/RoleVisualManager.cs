/*
 * Loads the role visual setting asset from Resources once, in the singleton constructor, and
 * indexes its entries by middleAssetID; Get returns the entry for an ID, or a newly constructed
 * RoleVisualStruct when the ID is absent.
 */
using System.Collections.Generic;

public class RoleVisualManager:Singleton<RoleVisualManager>
{
	public const string AssetPath = "Assets/ScriptableObject/RoleVisualSetting/RoleVisualSetting";
	
    private Dictionary<int, RoleVisualStruct> mDict = new Dictionary<int,RoleVisualStruct>();

    public RoleVisualManager()
    {
		RoleVisualSetting config = UnityEngine.Resources.Load(AssetPath, typeof(RoleVisualSetting)) as RoleVisualSetting;
		
		foreach (RoleVisualStruct mData in config.datas)
        {
            // Dictionary.Add throws on a repeated middleAssetID, so IDs in the asset must be
            // unique.
            mDict.Add(mData.middleAssetID, mData);
        }
    }

    public RoleVisualStruct Get (int iID)
    {
        if (mDict.ContainsKey(iID))
        {
			return mDict[iID];        	
        }
        return new RoleVisualStruct();
    }
}
