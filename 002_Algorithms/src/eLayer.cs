////Top level attribute  界面层级
public enum eLayer
{
    Camera_3D_Depth_0,        //背景0
    Camera_2D_Depth_1,        //界面
    Camera_3D_Depth_2,        //模型
    Camera_2D_Depth_3,        //黑屏1
    Camera_3D_Depth_4,
    Camera_2D_Depth_10,       //黑屏2
}
