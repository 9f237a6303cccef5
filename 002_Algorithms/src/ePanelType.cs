/// <summary>
/// A None, Ascend or Descend choice, plus fixed numeric IDs for specific 3D assets.
/// </summary>
public enum eAscend
{
	None,
	Ascend,
	Descend,
}

public enum eAsset
{
	Guild3D = 2300017, // 云
	WorldMap3D = 2300027, // 极光

	Guild3D_StandAlone = 2300047, // 单机版 云极光（选角界面）
}
