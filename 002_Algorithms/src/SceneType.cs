//*********** SandMapPointType
public enum SandMapPointType
{
    /// <summary>
    /// Zero is None, so an unset value of this type reads as None.
    /// </summary>
    None = 0, //暗地图
    City, 	//传送市
    Country,//传送国家
    Hunting,//传送狩猎场
    Arena,//传送竞技场
}

//******* SceneMapType
public enum SceneMapType
{
    NONE		= 0,
    BUSINESS    = 1,//商业关卡
    PK          = 2,//PK关卡
	TEAM		= 3,
}
